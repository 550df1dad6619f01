/*
 * Creates one NLog logger named after the namespace, which logs the assembly name and version on
 * first use. It also adds an extension that logs just an exception's message, using the inner
 * exception's message when there is one.
 */
using System;
using System.Reflection;
using NLog;

namespace Brinefen.Crm.Connect
{
    internal static class Trace
    {
        public static readonly Logger Default;

        static Trace()
        {
            Default = LogManager.GetLogger(typeof(Trace).Namespace);
            Default.Info("Assembly {0} v{1}",
                Assembly.GetExecutingAssembly().GetName().Name,
                Assembly.GetExecutingAssembly().GetName().Version);
        }

        public static void LogException(this Logger exceptionLogger, Exception exception)
        {
            exceptionLogger.Error(exception.InnerException == null ? exception.Message : exception.InnerException.Message);
        }
    }
}
