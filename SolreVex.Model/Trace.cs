/*
 * Provides one NLog logger named after the namespace, and logs the assembly name and version when
 * the type is first used. Its extension method logs an exception's inner exception when there is
 * one, otherwise the exception itself.
 */
using System;
using System.Reflection;
using NLog;

namespace SolreVex.Model
{
    internal static class Trace
    {
        public static readonly Logger Default;

        static Trace()
        {
            Default = LogManager.GetLogger(typeof(Trace).Namespace);
            Default.Info($"Assembly {Assembly.GetExecutingAssembly().GetName().Name} v{Assembly.GetExecutingAssembly().GetName().Version}");
        }


        public static void LogException(this Logger exceptionLogger, Exception exception)
        {
            exceptionLogger.Error(exception.InnerException ?? exception);
        }
    }
}
