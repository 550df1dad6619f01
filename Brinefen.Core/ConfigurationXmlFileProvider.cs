/*
 * Loads a typed configuration object from the XML file path given at construction. It reads the
 * file as UTF-8 and deserializes it with SerializationHelper.DeserializeDc.
 */
namespace Brinefen.Core
{
    using System.IO;
    using System.Text;
    using NLog;

    public class ConfigurationXmlFileProvider : IConfigurationProvider
    {
        private readonly string _configurationFile;

        public ConfigurationXmlFileProvider(string configurationFile)
        {
            this._configurationFile = configurationFile;
        }
        
        public string ConfigurationSourceInfo
        {
            get
            {
                return this._configurationFile;
            }
        }
        public TConfigData GetConfiguration<TConfigData>()
        {
            Trace.Default.Info("Loading config data from {0}..", _configurationFile);
            // The file is read again on every call, so later changes are picked up; a missing file
            // or a contract mismatch throws to the caller.
            return SerializationHelper.DeserializeDc<TConfigData>(File.ReadAllText(_configurationFile, Encoding.UTF8));
        }
    }
}
