/*
 * Leveled logger with a settable minimum level and name; Info, Warn and Debug take format
 * arguments.
 */
namespace Brinefen.Crm.Core.Plugin
{
    using System;

    public interface IPluginLogger
    {
        NLog.LogLevel Level { get; set; }
        string Name { get; set; }

        void Info(string message, params object[] args);
        void Warn(string message, params object[] args);
        void Debug(string message, params object[] args);
        void Exception(Exception ex);
    }
}
