/*
 * Tests shared helpers of the program: the most-recently-used project list and its stored copy,
 * reading SolreVexConfig from an XML file, the data-contract round trip of ProjectConfiguration
 * with defaults for absent elements, expanding variables in paths and making paths relative, and a
 * missing NLog file. Inputs come from temp paths and fresh GUIDs. MruList.Current is shared across
 * the process, so the class runs in the CRM data collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using Brinefen.Core;
using SolreVex;
using Xunit;

namespace SolreVex.Tests
{
    // Shares MruList.Current with the view model tests, so it does not run beside them.
    [Collection("CRM data")]
    public class CommonTests
    {
        [Fact]
        public void MruList_KeepsMostRecentFirstBoundedAndSurvivesReload()
        {
            // The stamp keeps these paths apart from entries left by other runs. Adding 0 to 9
            // keeps 9 down to 2, and re-adding 5 in other casing moves it first, giving 5, 9, 8,
            // 7, 6, 4, 3, 2: eight entries, the new spelling, and no 1.
            var stamp = Guid.NewGuid().ToString("N");
            for (var i = 0; i < 10; i++) MruList.Current.Add(@"C:\p\" + stamp + i + ".seproj");
            MruList.Current.Add(@"c:\P\" + stamp + "5.SEPROJ");

            Assert.Equal(@"c:\P\" + stamp + "5.SEPROJ", MruList.Current.MostRecent);
            // Reading the file right after Add shows each Add already wrote the list to isolated
            // storage.
            var stored = IsolatedStorage.ReadFromDisc<List<string>>("SolreVex.Projects.MRU.xml");
            Assert.Equal(8, stored.Count);
            Assert.Equal(MruList.Current.MostRecent, stored[0]);
            Assert.Equal(@"C:\p\" + stamp + "9.seproj", stored[1]);
            Assert.DoesNotContain(@"C:\p\" + stamp + "5.seproj", stored);
            Assert.DoesNotContain(@"C:\p\" + stamp + "1.seproj", stored);
        }

        [Fact]
        public void SolreVexConfig_ReadsLikeBootstrapperAndRejectsMissingElement()
        {
            var file = Path.GetTempFileName();
            const string ns = "xmlns=\"http://schemas.datacontract.org/2004/07/SolreVex\"";
            File.WriteAllText(file, "<SolreVexConfig " + ns + "><MergeTool>merge</MergeTool><MergeToolArgs>%1 %2</MergeToolArgs><Editor>edit</Editor></SolreVexConfig>");
            var config = new ConfigurationXmlFileProvider(file).GetConfiguration<SolreVexConfig>();
            Assert.Equal("merge", config.MergeTool);
            Assert.Equal("%1 %2", config.MergeToolArgs);
            Assert.Equal("edit", config.Editor);

            // Without Editor the read must throw, so Editor is a required member; File.Delete runs
            // only if every assertion passed.
            File.WriteAllText(file, "<SolreVexConfig " + ns + "><MergeTool>merge</MergeTool><MergeToolArgs>x</MergeToolArgs></SolreVexConfig>");
            Assert.Throws<SerializationException>(() => new ConfigurationXmlFileProvider(file).GetConfiguration<SolreVexConfig>());
            File.Delete(file);
        }

        [Fact]
        public void ProjectConfiguration_RoundTripsAndKeepsDefaultsForAbsentElements()
        {
            var config = new ProjectConfiguration { BaseDirectory = @".\web(res)", AutoPublish = false, MappingFileName = "map.xml" };
            config.SetKnownConnection("http://crm/org");
            config.SetKnownConnection("HTTP://CRM/ORG");

            var read = SerializationHelper.DeserializeDc<ProjectConfiguration>(SerializationHelper.SerializeDc(config));
            // The parentheses come back as underscores, and the two URLs that differ only in case
            // leave one known organization.
            Assert.Equal(@".\web_res_", read.BaseDirectory);
            Assert.False(read.AutoPublish);
            Assert.Equal("map.xml", read.MappingFileName);
            Assert.Single(read.KnownOrganizations);
            Assert.False(read.IsKnownConnection("http://other/org"));

            // With only BaseDirectory given, AutoUpdate and IncludeManaged stay true and any
            // connection counts as known; the next document, lacking BaseDirectory, must throw.
            var sparse = SerializationHelper.DeserializeDc<ProjectConfiguration>(
                "<ProjectConfiguration xmlns=\"http://schemas.datacontract.org/2004/07/SolreVex\"><BaseDirectory>web</BaseDirectory></ProjectConfiguration>");
            Assert.True(sparse.AutoUpdate);
            Assert.True(sparse.IncludeManaged);
            Assert.True(sparse.IsKnownConnection("http://any/org"));
            Assert.Throws<SerializationException>(() => SerializationHelper.DeserializeDc<ProjectConfiguration>(
                "<ProjectConfiguration xmlns=\"http://schemas.datacontract.org/2004/07/SolreVex\"><AutoUpdate>false</AutoUpdate></ProjectConfiguration>"));
        }

        [Fact]
        public void Paths_ExpandVariablesAndAreRelativeOnlyInsideTheRoot()
        {
            var root = Path.GetTempPath();
            Environment.SetEnvironmentVariable("SOLREVEX_SUB", "sub");

            Assert.Equal(Path.Combine(root, "sub", "a.txt"), PublicFunc.GetFullFilePath(Path.Combine("%SOLREVEX_SUB%", "a.txt"), root, false));
            var web = Path.Combine(root, "web");
            Assert.Equal(Path.Combine("js", "a.js"), FileNDirectory.GetRelativePath(Path.Combine(web, "js", "a.js"), web));
            // web2 starts with the text of web but is not inside it, so the full path comes back
            // unchanged.
            Assert.Equal(Path.Combine(web + "2", "a.js"), FileNDirectory.GetRelativePath(Path.Combine(web + "2", "a.js"), web));
        }

        [Fact]
        public void NlogFileConfiguration_MissingFileGivesNoConfiguration()
        {
            Assert.Null(new NlogFileConfiguration(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".config").GetConfiguration());
        }
    }
}
