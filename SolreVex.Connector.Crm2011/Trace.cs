using System;
using System.Reflection;
using NLog;

namespace SolreVex.Connector.Crm2011
{
    static class Trace
    {
        /// <summary>
        ///     Reads the info from the nlog configuration load
        ///     from the file App.config as a property
        /// </summary>
        public static readonly Logger Default = LogManager.GetLogger(typeof(Trace).Namespace);

        /// <summary>
        /// Runs once, on first use, and logs the assembly name and version.
        /// </summary>
        static Trace()
        {
            Default.Info($"Assembly {Assembly.GetExecutingAssembly().GetName().Name} v{Assembly.GetExecutingAssembly().GetName().Version}");
        }

        /// <summary>
        /// Logs the exception, then each inner exception in turn, outermost first.
        /// </summary>
        public static void LogException(this Logger exceptionLogger, Exception exception)
        {
            exceptionLogger.Error(exception);

            if (exception.InnerException != null)
            {
                LogException(exceptionLogger, exception.InnerException);
            }
        }
    }
}
