using System;
using System.Reflection;
using NLog;

namespace SolreVex
{
    /// <summary>
    /// Shared application logger, with a helper that logs an exception together with its inner exceptions.
    /// </summary>
    internal static class Trace
    {
        public static readonly Logger Default;

        static Trace()
        {
            // The logger is named after the namespace, "SolreVex".
            Default = LogManager.GetLogger(typeof(Trace).Namespace);
            
            // The static constructor runs on first use, so this is logged once before any other
            // message.
            Default.Info("Assembly {0} v{1}", Assembly.GetExecutingAssembly().GetName().Name,
                Assembly.GetExecutingAssembly().GetName().Version);
        }

        /// <summary>
        /// Logs outermost first, one Error entry per level of the InnerException chain.
        /// </summary>
        public static void LogException(this Logger exceptionLogger, Exception exception)
        {
            exceptionLogger.Error(exception);

            // If there is an inner exception, show it as well
            if (exception.InnerException != null)
            {
                LogException(exceptionLogger, exception.InnerException);
            }

        }
    }
}
