/*
 * Sends leveled messages to a named NLog logger and, when one is given, to the CRM tracing
 * service, dropping any message below the minimum level. Level defaults to Warn, so Debug and Info
 * calls are ignored until it is lowered.
 */
namespace Brinefen.Crm.Core.Plugin
{
    using Brinefen.Core;
    using Microsoft.Xrm.Sdk;
    using NLog;
    using System;

    public class PluginLogger : IPluginLogger
    {
        private readonly ITracingService _tracingService;

        internal PluginLogger(ITracingService tracingService, string nLoggerName)
        {
            this._tracingService = tracingService;
            this.Name = nLoggerName;
            this.Level = NLog.LogLevel.Warn;
        }

        public NLog.LogLevel Level { get; set; }
        public string Name { get; set; }

        void IPluginLogger.Info(string message, params object[] args)
        {
            this.trace(NLog.LogLevel.Info, message, args);
        }

        void IPluginLogger.Warn(string message, params object[] args)
        {
            this.trace(NLog.LogLevel.Warn, message, args);
        }

        void IPluginLogger.Debug(string message, params object[] args)
        {
            this.trace(NLog.LogLevel.Debug, message, args);
        }

        void IPluginLogger.Exception(Exception ex)
        {
            // Exceptions use Fatal, the highest level, so they pass every threshold below Off.
            this.trace(NLog.LogLevel.Fatal, ex.GetBetterMessage());
        }

        private void trace(LogLevel level, string message, params object[] args)
        {
            // NLog levels compare by ordinal. With Level at Warn, Info and Debug return here,
            // while Warn and Fatal pass.
            if (level < this.Level) { return; }

            if (this.Name != null)
            {
                var logger = NLog.LogManager.GetLogger(this.Name);
                logger.Log(level, message, args);
            }

            if (this._tracingService != null)
                this._tracingService.Trace(this.renderMessage(level, message), args);
        }

        private string renderMessage(LogLevel level, string message)
        {
            // The 24-hour "HH" format tells 1 AM (01) from 1 PM (13).
            return string.Format("{0} [{1}]: {2}", DateTime.Now.ToString("HH:mm:ss,fff"), level, message);
        }
    }
}
