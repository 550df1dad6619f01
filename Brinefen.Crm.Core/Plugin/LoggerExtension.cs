namespace Brinefen.Crm.Core.Plugin
{
    using NLog;
    using System;

    public static class LoggerExtension
    {
        /// <summary>
        /// Logs the exception as an error, then, when asked, each inner exception in turn,
        /// outermost first.
        /// </summary>
        public static void LogException2(this Logger exceptionLogger, Exception exception, bool logInnerExceptions)
        {
            exceptionLogger.Error(exception, exception.Message);

            if (logInnerExceptions && exception.InnerException != null)
                LogException2(exceptionLogger, exception.InnerException, true);
        }
    }
}
