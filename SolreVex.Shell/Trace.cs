/*
 * Shared NLog logger named after this namespace. The static constructor logs the assembly name and
 * version once, on first use of Trace.
 */
using System;
using System.Reflection;
using NLog;

namespace SolreVex.Shell
{
    internal static class Trace
    {
        public static readonly Logger Default;

        static Trace()
        {
            Default = LogManager.GetLogger(typeof(Trace).Namespace);

            Assembly thisAssembly = Assembly.GetExecutingAssembly();
            Default.Info("Assembly {0} v{1}", thisAssembly.GetName().Name, thisAssembly.GetName().Version);
        }

        /// <summary>
        /// Extension method that logs each exception's message at Error, outermost first, then
        /// recurses into the inner exception chain.
        /// </summary>
        public static void LogException(this Logger exceptionLogger, Exception exception)
        {
            exceptionLogger.Error(exception.Message);
            if (exception.InnerException != null)
            {
                exceptionLogger.LogException(exception.InnerException);
            }
        }
    }
}
