/*
 * Builds a project configuration from a template file in the binary directory. The template is
 * loaded through ProjectFileConfigurationProvider, and each call gives the result a new connection
 * id.
 */
using System;
using System.IO;
using Brinefen.Core;

namespace SolreVex.Model
{
    public class ProjectDefaultConfigurationProvider : IProjectConfigurationProvider
    {
        ProjectConfiguration IProjectConfigurationProvider.GetConfiguration()
        {
            // The template is looked up in the binary directory, whatever the current directory is.
            var templateFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SolreVex.DefaultTemplate.seproj");
            if (!File.Exists(templateFile))
            {
                throw new FileNotFoundException("Default configuration file cannot be found in SolreVex binary directory!");
            }
            IProjectConfigurationProvider provider = new ProjectFileConfigurationProvider(templateFile);
            ProjectConfiguration config = provider.GetConfiguration();
            // The file provider generates an id only when the template's id is empty, so the id is
            // replaced here. Otherwise configurations built from the same template would share it.
            config.ConnectionId = Guid.NewGuid();
            return config;
        }

        private void save(ProjectConfiguration configuration)
        {
            throw new ApplicationException("Cannot save project file with default provider.");
        }
    }
}
