using System;
using System.IO;
using Xunit;

namespace SolreVex.Tests
{
    /// <summary>
    /// Points the CRM stand-in (SOLREVEX_CRM_DATA) at a fresh copy of its seed data, so tests
    /// never change the data shipped with the build. Tests that reach the stand-in join this
    /// collection, so they do not run in parallel over the process-wide setting.
    /// </summary>
    public class CrmDataFixture : IDisposable
    {
        public const string ConnectionString = "Server=http://crm.example.local/solrevexdev;User ID=developer;Password=Pass@word1;Domain=EXAMPLE;AuthenticationType=AD;";

        public CrmDataFixture()
        {
            DataFolder = Path.Combine(Path.GetTempPath(), "CrmData-" + Guid.NewGuid().ToString("N"));
            var seed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CrmData");
            foreach (var file in Directory.GetFiles(seed, "*", SearchOption.AllDirectories))
            {
                var target = Path.Combine(DataFolder, file.Substring(seed.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            Environment.SetEnvironmentVariable("SOLREVEX_CRM_DATA", DataFolder);
        }

        public string DataFolder { get; }

        public string OrganizationFile => Path.Combine(DataFolder, "crm.example.local", "solrevexdev.xml");

        public void Dispose()
        {
            Directory.Delete(DataFolder, true);
        }
    }

    [CollectionDefinition("CRM data")]
    public class CrmDataCollection : ICollectionFixture<CrmDataFixture>
    {
    }
}
