/*
 * Holds one shared NLog logger for this namespace and writes the executing assembly's name and
 * version to it once, when the class is first used. LogException is an extension method that logs
 * an exception at Error level.
 */
using System;
using System.Reflection;
using NLog;
using NLog.Config;
using NLog.Targets;

namespace Crm2011.Framework.Core
{
    /// <summary>
    /// Default tracer containing diagnostic info
    /// </summary>
    // ReSharper disable once InconsistentNaming
    internal static class Trace
    {
        #region Public properties

        /// <summary>
        /// Default trace logger
        /// </summary>
        public static readonly Logger Default;

        #endregion

        #region Constructors

        static Trace()
        {
            // The logger is named after the namespace, so every caller logs under that one name.
            Default = LogManager.GetLogger(typeof(Trace).Namespace);

            Default.Info("Assembly {0} v{1}", 
                Assembly.GetExecutingAssembly().GetName().Name, 
                Assembly.GetExecutingAssembly().GetName().Version);
        }

        #endregion

        #region Public methods

        public static void LogException(this Logger exceptionLogger, Exception exception)
        {
            // Only one level of InnerException is unwrapped, and only its message string is
            // logged; when an inner exception exists, the outer message is dropped.
            exceptionLogger.Error(exception.InnerException == null ? exception.Message : exception.InnerException.Message);
        }

        #endregion
    }
}
