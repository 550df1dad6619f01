using System;
using System.Reflection;
using NLog;

namespace SolreVex
{
    internal static class Trace
    {
        public static readonly Logger Default;

        static Trace()
        {
            // The logger is named after the namespace, so NLog rules must target "SolreVex". The
            // version line is logged once, on first use.
            Default = LogManager.GetLogger(typeof(Trace).Namespace);

            Default.Info("Assembly {0} v{1}", Assembly.GetExecutingAssembly().GetName().Name, Assembly.GetExecutingAssembly().GetName().Version);
        }

        /// <summary>
        /// Logs the outer exception first, then follows only the InnerException chain, one level at
        /// a time.
        /// </summary>
        public static void LogException(this Logger exceptionLogger, Exception exception)
        {
            exceptionLogger.Error(exception);
            if (exception.InnerException != null) LogException(exceptionLogger, exception.InnerException);
        }
    }
}
