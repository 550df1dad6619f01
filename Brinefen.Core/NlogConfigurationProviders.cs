/*
 * Providers hand an NLog LoggingConfiguration to TraceHost.ConfigureNLog, or return null to leave
 * NLog's own lookup in place. AlreadyConfigured is called instead of GetConfiguration when logging
 * has already been set up. The file-based provider resolves an XML config file relative to a given
 * file or directory.
 */
namespace Brinefen.Core
{
    using System.IO;
    using NLog;
    using NLog.Config;

    public interface INLogConfigurationProvider
    {
        string ConfigurationSourceInfo{get;}
        LoggingConfiguration GetConfiguration();
        void AlreadyConfigured();
    }

    /// <summary>
    /// GetConfiguration returns null, so ConfigureNLog leaves LogManager.Configuration to NLog's
    /// own file discovery.
    /// </summary>
    public class NlogDefaultConfiguration:INLogConfigurationProvider
    {
        string INLogConfigurationProvider.ConfigurationSourceInfo
        {
            get
            {
                return "NLog Default Configuration (nlog.config, web.config, app.config)";
            }
        }

        LoggingConfiguration INLogConfigurationProvider.GetConfiguration()
        {
            return null; // do nothing
        }

        public void AlreadyConfigured()
        {
            // do nothing...
        }

    }

    public class NlogFileConfiguration : INLogConfigurationProvider
    {
        private readonly string _configFileRelativeToFileOrDirectory;
        private readonly string _configFileName;

        public NlogFileConfiguration(string configFileRelativeToFileOrDirectory, string configFileName)
        {
            this._configFileRelativeToFileOrDirectory = configFileRelativeToFileOrDirectory;
            this._configFileName = configFileName;

            // These lines reach the temp file only when BeforeNLog's opt-in file exists and NLog
            // has no configuration yet.
            BeforeNLog.Trace("ConfigDir={0}", this._configFileRelativeToFileOrDirectory);
            BeforeNLog.Trace("ConfigFile={0}", this._configFileName);
        }

        /// <summary>
        /// This stays null until GetConfiguration runs, and it is set even when the resolved file
        /// turns out not to exist.
        /// </summary>
        public virtual string ConfigurationSourceInfo { get; private set; }

        public virtual LoggingConfiguration GetConfiguration()
        {
            var configFile = this.getConfigFilePath();
            if (configFile == null)
            {
                return null;
            }

            var exists = File.Exists(configFile);
            // It is set before the existence check, so the caller can report which path was probed
            // even when null is returned.
            ConfigurationSourceInfo = "Path: " + configFile;
            if (!exists)
            {
                return null;
            }

            return new XmlLoggingConfiguration(configFile); 
        }

        public virtual void AlreadyConfigured()
        {
            // This re-resolves the path only to name it in the warning and loads nothing.
            Trace.Default.Warn("Logging is already enabled and configuration file '{0}' will not be used!", this.getConfigFilePath());
        }

        private string getConfigFilePath()
        {
            string configDir;
            // A file path yields its directory and a directory is used as is. Anything else
            // becomes empty, which resolves against the current working directory. For example, a
            // base of app\host.exe with nlog.xml gives the full path of app\nlog.xml.
            if (File.Exists(this._configFileRelativeToFileOrDirectory))
            {
                configDir = Path.GetDirectoryName(this._configFileRelativeToFileOrDirectory);
            }
            else if (Directory.Exists(this._configFileRelativeToFileOrDirectory))
            {
                configDir = this._configFileRelativeToFileOrDirectory;
            }
            else
            {
                configDir = string.Empty;
            }

            BeforeNLog.Trace("Resolved ConfigDir={0}", configDir);
            var configFilePath = Path.GetFullPath(Path.Combine(configDir, this._configFileName));
            BeforeNLog.Trace("ConfigFilePath={0}",configFilePath);
            return configFilePath;
        }

 
    }
}
