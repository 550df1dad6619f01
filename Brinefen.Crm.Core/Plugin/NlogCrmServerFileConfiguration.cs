namespace Brinefen.Crm.Core.Plugin
{
    using Brinefen.Core;
    using NLog.Config;
    using System.IO;

    /// <summary>
    /// Reads the NLog configuration from NLog.config in the CRM server's trace folder.
    /// </summary>
    public class NlogCrmServerFileConfiguration : NlogFileConfiguration
    {
        private const string ConfigFileName = "NLog.config";

        public NlogCrmServerFileConfiguration()
            : base(CrmServer.TraceDirectory, ConfigFileName)
        {
        }

        /// <summary>
        /// Without the file, NLog stays unconfigured instead of failing the plugin's creation.
        /// </summary>
        public override LoggingConfiguration GetConfiguration()
        {
            if (!File.Exists(Path.Combine(CrmServer.TraceDirectory, ConfigFileName)))
                return null;

            return base.GetConfiguration();
        }
    }
}
