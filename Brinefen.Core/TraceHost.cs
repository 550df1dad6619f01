namespace Brinefen.Core
{
    using System;
    using System.Linq;
    using System.Reflection;
    using NLog;
    using NLog.Config;

    public static class TraceHost
    {
        static TraceHost()
        {
            if (LogManager.Configuration != null)
            {
                Trace.Default.Info("NLog tracing configured using NLog default mechanism!");
                traceAssemblyInfo();
            }
        }

        public static void ConfigureNLog(INLogConfigurationProvider configProvider)
        {
            if (LogManager.Configuration != null)
            {
                // Someone else has already setup logging.
                configProvider.AlreadyConfigured();
                return;
            }
            else
            {
                var newconfig = configProvider.GetConfiguration();                
                Trace.Default.Debug("Configuration Source: {0}", configProvider.ConfigurationSourceInfo);
                if (newconfig != null)
                {
                    LogManager.Configuration = configProvider.GetConfiguration();
                }
            }

            traceLoggingConfiguration(LogManager.Configuration);
            traceAssemblyInfo();
        }

        private static void traceAssemblyInfo()
        {
            var asm = Assembly.GetExecutingAssembly();
            var mode =
#if DEBUG
                "DEBUG";
#else
                "RELEASE";
#endif
            Trace.Default.Info("Assembly {0} Isx64={1} Build={2}", asm.GetName().FullName, Environment.Is64BitProcess, mode);
        }

        private static void traceLoggingConfiguration(LoggingConfiguration configuration)
        {
            if (configuration == null)
            {
                return;
            }

            var targets = configuration.AllTargets.Select(t => t.Name);
            Trace.Default.Debug("Nlog Targets: {0}", string.Join(",", targets));
            foreach (var loggingRule in configuration.LoggingRules)
            {
                Trace.Default.Debug("Nlog Rule: {0}", loggingRule.ToString());
            }
        }
    }
}
