/*
 * Reads and writes a project configuration as a UTF-8 data-contract file. Loading records the
 * source path in FilePath and fills in an empty connection id. The one-argument Save writes back
 * to FilePath. The two-argument Save first substitutes the project name into BaseDirectory and
 * sets FilePath.
 */
using System;
using System.IO;
using System.Text;
using Brinefen.Core;

namespace SolreVex.Model
{
    public sealed class ProjectFileConfigurationProvider : IProjectConfigurationProvider
    {
        private readonly string _configFilePath;

        public ProjectFileConfigurationProvider(string configFilePath)
        {
            _configFilePath = configFilePath;
        }
     
        public ProjectConfiguration GetConfiguration()
        {
            Trace.Default.Info($"Loading Project from {_configFilePath}");
            var fileContent = File.ReadAllText(_configFilePath, Encoding.UTF8);
            var configuration = fileContent.DeserializeDc<ProjectConfiguration>();
            configuration.FilePath = _configFilePath;
            // An empty Guid means the file stored no connection id, so one is generated. It
            // reaches the file only when the configuration is saved.
            if (configuration.ConnectionId == Guid.Empty)
            {
                configuration.ConnectionId = Guid.NewGuid();
            }
            return configuration;
        }

        public static void Save(ProjectConfiguration configuration)
        {
            File.WriteAllText(configuration.FilePath, configuration.SerializeDc(), Encoding.UTF8);
        }

        public static void Save(ProjectConfiguration data, string fileName)
        {
            // E.g. BaseDirectory "C:\src\{ProjectName}" saved as "D:\p\Sales.seproj" becomes
            // "C:\src\Sales". A null or empty BaseDirectory is left as it is.
            if (!string.IsNullOrEmpty(data.BaseDirectory) && data.BaseDirectory.Contains("{ProjectName}"))
            {
                var projectName = Path.GetFileNameWithoutExtension(fileName);
                // ReSharper disable once PossibleNullReferenceException
                data.BaseDirectory = data.BaseDirectory.Replace("{ProjectName}", projectName);
            }
            data.FilePath = fileName;
            Save(data);
        }
    }
}
