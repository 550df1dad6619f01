/*
 * Drives SolreVex.Model's Project end to end. TempProject writes a throwaway .seproj file into a
 * fresh temp folder and opens it. The connect helper then attaches a CrmOrganization and selects
 * the one seeded solution, which fills the caller's BindingList with a WorkspaceItem per web
 * resource. Tests check each item's sync state, file path and active flag, and drive downloads,
 * uploads, publishes and the file watcher, polling with WaitFor where work completes in the
 * background. Because the "CRM data" fixture is shared by the whole collection, content that one
 * test uploads stays in place for the tests run after it.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using SolreVex.Connector.Crm2011;
using SolreVex.Model;
using SolreVex.Model.FileSystem;
using Xunit;

namespace SolreVex.Tests
{
    /// <summary>
    /// A temporary project folder with a .seproj file, opened through SolreVex.Model's Project as the view
    /// model opens it.
    /// </summary>
    public sealed class TempProject : IDisposable
    {
        /// <summary>
        /// This is the data contract namespace the project file's root element needs. The static
        /// mapping test swaps its last segment to get the namespace of the mapping file.
        /// </summary>
        public const string Namespace = "xmlns=\"http://schemas.datacontract.org/2004/07/SolreVex\"";

        /// <summary>
        /// By default the project uses the base folder "web" and turns off both auto flags, so only
        /// explicit calls upload or publish.
        /// </summary>
        public TempProject(string elements = "<BaseDirectory>web</BaseDirectory><AutoUpdate>false</AutoUpdate><AutoPublish>false</AutoPublish>")
        {
            // A new GUID per instance keeps each test's folder separate.
            Directory = Path.Combine(Path.GetTempPath(), "SolreVexProject-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(Directory);
            FilePath = Path.Combine(Directory, "Demo.seproj");
            File.WriteAllText(FilePath, "<ProjectConfiguration " + Namespace + ">" + elements + "</ProjectConfiguration>");
        }

        public string Directory { get; }
        public string FilePath { get; }
        /// <summary>
        /// This assumes the project's BaseDirectory element is "web", which every caller here
        /// passes.
        /// </summary>
        public string BaseDirectory => Path.Combine(Directory, "web");

        /// <summary>
        /// Joins the web resource name under the base folder unchanged. This is the path Project
        /// gives an item when no mapping or prefix removal applies.
        /// </summary>
        public string LocalFile(string webResourceName) => Path.Combine(BaseDirectory, webResourceName);

        /// <summary>
        /// The project is built around the caller's list and opened with a file-based configuration
        /// provider; selecting a solution later fills that same list.
        /// </summary>
        public Project Open(BindingList<WorkspaceItem> items)
        {
            var project = new Project(items);
            project.Open(Directory, new ProjectFileConfigurationProvider(FilePath));
            return project;
        }

        /// <summary>
        /// Polls every 100 ms until the condition holds or the deadline passes. The final Assert
        /// evaluates the condition once more, so success just after the deadline still passes.
        /// </summary>
        public static void WaitFor(Func<bool> condition, int seconds = 20)
        {
            var until = DateTime.Now.AddSeconds(seconds);
            while (!condition() && DateTime.Now < until) Thread.Sleep(100);
            Assert.True(condition(), "condition not met in time");
        }

        /// <summary>
        /// Downloads can write read-only files, such as the managed XSL, and a recursive
        /// Directory.Delete fails on read-only files. The attributes are therefore cleared first.
        /// </summary>
        public void Dispose()
        {
            foreach (var file in System.IO.Directory.GetFiles(Directory, "*", SearchOption.AllDirectories))
                File.SetAttributes(file, FileAttributes.Normal);
            System.IO.Directory.Delete(Directory, true);
        }
    }

    [Collection("CRM data")]
    public class ModelTests
    {
        /// <summary>
        /// These are names of seeded web resources; the data resource's name is written inline
        /// where it is used.
        /// </summary>
        const string Script = "new_/scripts/main.js";
        const string Css = "new_/styles/site.css";
        const string Page = "new_/pages/index.html";
        const string ManagedXsl = "new_/xsl/transform.xslt";

        /// <summary>
        /// Sets the organization before selecting the solution, the same order the sync-state test
        /// uses. Single throws unless exactly one solution is visible.
        /// </summary>
        static Project connect(TempProject temp, BindingList<WorkspaceItem> items)
        {
            var project = temp.Open(items);
            project.CrmOrganization = new CrmOrganization(CrmDataFixture.ConnectionString, "SolreVex");
            var solution = project.CrmOrganization.GetSolutions().Single();
            project.SelectSolution(new CrmSolution(solution.Id, solution.FriendlyName, solution.UniqueName));
            return project;
        }

        /// <summary>
        /// Single throws when the name is missing or appears twice, so a wrong list fails the test
        /// right at the lookup.
        /// </summary>
        static WorkspaceItem find(BindingList<WorkspaceItem> items, string name) => items.Single(i => i.WebResourceName == name);

        [Fact]
        public void Open_ReadsDataDirectoriesAndStaticMappingFile()
        {
            using (var temp = new TempProject("<MappingFileName>map.xml</MappingFileName><BaseDirectory>web</BaseDirectory>"))
            using (var project = temp.Open(new BindingList<WorkspaceItem>()))
            {
                // The project name is the project file name without its extension: "Demo.seproj"
                // gives "Demo".
                Assert.Equal("Demo", project.ProjectName);
                Assert.Equal(temp.Directory, project.ProjectDirectory);
                // The mapping file name is resolved against the project directory.
                Assert.Equal(Path.Combine(temp.Directory, "map.xml"), project.StaticMappingFilePath);
                // The file sets no IncludeManaged element, yet the value reads true.
                Assert.True(project.Data.IncludeManaged);
                // Opening the project creates the base folder.
                Assert.True(Directory.Exists(temp.BaseDirectory));
            }
        }

        [Fact]
        public void NewProject_FromTemplateIsSavedAndReopened()
        {
            using (var temp = new TempProject())
            {
                IProjectConfigurationProvider template = new ProjectDefaultConfigurationProvider();
                // The template is found next to the binary, whatever the current directory.
                var cwd = Directory.GetCurrentDirectory();
                // Moving the process-wide current directory shows that the template lookup does
                // not depend on it. The finally block restores the directory even if
                // GetConfiguration throws.
                Directory.SetCurrentDirectory(temp.Directory);
                ProjectConfiguration config;
                try { config = template.GetConfiguration(); }
                finally { Directory.SetCurrentDirectory(cwd); }
                // The template hands out a non-empty ConnectionId, which must survive the save and
                // reopen.
                Assert.NotEqual(Guid.Empty, config.ConnectionId);
                var fileName = Path.Combine(temp.Directory, "Fresh.seproj");
                // After reopening, BaseDirectory is the project name followed by "_scripts", and
                // that folder exists on disk.
                ProjectFileConfigurationProvider.Save(config, fileName);

                using (var project = new Project(new BindingList<WorkspaceItem>()))
                {
                    project.Open(temp.Directory, new ProjectFileConfigurationProvider(fileName));
                    Assert.Equal("Fresh", project.ProjectName);
                    Assert.Equal("Fresh_scripts", project.Data.BaseDirectory);
                    Assert.Equal(config.ConnectionId, project.Data.ConnectionId);
                    Assert.True(Directory.Exists(Path.Combine(temp.Directory, "Fresh_scripts")));
                }
            }
        }

        [Fact]
        public void Open_AProjectFileThatDoesNotParseThrows()
        {
            using (var temp = new TempProject())
            {
                // Overwrites the project file with unclosed elements.
                File.WriteAllText(temp.FilePath, "<ProjectConfiguration " + TempProject.Namespace + "><AutoUpdate>yes");
                // ThrowsAny accepts any exception type, because the test pins no particular parser
                // error.
                Assert.ThrowsAny<Exception>(() => temp.Open(new BindingList<WorkspaceItem>()));
            }
        }

        [Fact]
        public void SelectSolution_ListsItemsWithTheirSyncState()
        {
            using (var temp = new TempProject())
            {
                var items = new BindingList<WorkspaceItem>();
                using (var project = temp.Open(items))
                {
                    project.CrmOrganization = new CrmOrganization(CrmDataFixture.ConnectionString, "SolreVex");
                    // The local CSS file is given the server's own content, so it reads as
                    // Published. The page gets different text, so it reads as Conflict, and the
                    // script has no file, so it reads as FileNotDownloaded.
                    var cssContent = FileEncoding.UTF8DecodeFrom64(project.CrmOrganization.DownloadAllWebResources(true, true)
                        .Values.Single(w => w.Name == Css).Content);
                    Directory.CreateDirectory(Path.GetDirectoryName(temp.LocalFile(Css)));
                    File.WriteAllText(temp.LocalFile(Css), cssContent);
                    Directory.CreateDirectory(Path.GetDirectoryName(temp.LocalFile(Page)));
                    File.WriteAllText(temp.LocalFile(Page), "<html>changed locally</html>");

                    var solution = project.CrmOrganization.GetSolutions().Single();
                    project.SelectSolution(new CrmSolution(solution.Id, solution.FriendlyName, solution.UniqueName));

                    Assert.Equal(FileSyncState.FileNotDownloaded, find(items, Script).SyncState);
                    Assert.Equal(FileSyncState.Published, find(items, Css).SyncState);
                    Assert.Equal(FileSyncState.Conflict, find(items, Page).SyncState);
                    // FilePath is set even though no file exists yet.
                    Assert.Equal(temp.LocalFile(Script), find(items, Script).FilePath);
                    // In the solution and editable, or outside it / not customizable.
                    Assert.True(find(items, Script).IsActive);
                    // Per the comment above, config.xml is downloaded but lies outside the
                    // solution, while ManagedXsl is in the solution but not customizable; both are
                    // inactive.
                    Assert.False(find(items, "new_/data/config.xml").IsActive);
                    Assert.False(find(items, ManagedXsl).IsActive);

                    // Selecting no solution clears the item list.
                    project.SelectSolution(null);
                    Assert.Empty(items);
                }
            }
        }

        [Fact]
        public void Download_OverwriteWritesFilesAndMergeLeavesConflicts()
        {
            using (var temp = new TempProject())
            {
                var items = new BindingList<WorkspaceItem>();
                using (var project = connect(temp, items))
                {
                    // true asks for overwrite, and Wait blocks until the download task ends.
                    project.DownloadFromCrmAsync(new[] { find(items, Script), find(items, ManagedXsl) }, true).Wait();
                    Assert.Equal(find(items, Script).GetWebResourceContentUTF8(), File.ReadAllText(temp.LocalFile(Script)));
                    Assert.False(new FileInfo(temp.LocalFile(Script)).IsReadOnly);
                    // Managed with ReadonlyManaged (the default) and not customizable: written read-only.
                    Assert.True(new FileInfo(temp.LocalFile(ManagedXsl)).IsReadOnly);
                    // Overwriting the read-only file again works.
                    project.DownloadFromCrmAsync(new[] { find(items, ManagedXsl) }, true).Wait();

                    // After a local edit, a download with overwrite off marks the item Conflict
                    // and leaves the local text in place.
                    File.WriteAllText(temp.LocalFile(Script), "// mine");
                    project.DownloadFromCrmAsync(new[] { find(items, Script) }, false).Wait();
                    Assert.Equal(FileSyncState.Conflict, find(items, Script).SyncState);
                    Assert.Equal("// mine", File.ReadAllText(temp.LocalFile(Script)));
                }
            }
        }

        [Fact]
        public void UpdateCrm_UploadsThenPublishAndNotCustomizableIsNotUploaded()
        {
            using (var temp = new TempProject())
            {
                var items = new BindingList<WorkspaceItem>();
                using (var project = connect(temp, items))
                {
                    var css = find(items, Css);
                    Directory.CreateDirectory(Path.GetDirectoryName(css.FilePath));
                    File.WriteAllText(css.FilePath, "body { color: green; }\n");
                    // The upload finishes in the background, and PendingPublish means it is
                    // uploaded but not yet published.
                    project.UpdateCrm(css);
                    TempProject.WaitFor(() => css.SyncState == FileSyncState.PendingPublish);

                    // Publishing moves the item to Published, and a fresh connection confirms the
                    // new content.
                    project.Publish(css);
                    TempProject.WaitFor(() => css.SyncState == FileSyncState.Published);
                    using (var organization = new CrmOrganization(CrmDataFixture.ConnectionString, "SolreVex"))
                        Assert.Equal("body { color: green; }\n", FileEncoding.UTF8DecodeFrom64(organization.DownloadWebResource(css.WebResourceId).Content));

                    var xsl = find(items, ManagedXsl);
                    Directory.CreateDirectory(Path.GetDirectoryName(xsl.FilePath));
                    File.WriteAllText(xsl.FilePath, "<xsl/>");
                    // The managed XSL is not customizable. Right after the call it is not in the
                    // Updating state, and the server keeps its old content.
                    project.UpdateCrm(xsl);
                    Assert.NotEqual(FileSyncState.Updating, xsl.SyncState);
                    using (var organization = new CrmOrganization(CrmDataFixture.ConnectionString, "SolreVex"))
                        Assert.NotEqual("<xsl/>", FileEncoding.UTF8DecodeFrom64(organization.DownloadWebResource(xsl.WebResourceId).Content));
                }
            }
        }

        [Fact]
        public void AutoUpdateAndAutoPublish_UploadANewlyCreatedLocalFile()
        {
            // With both auto flags on, a watched file change should upload and then publish
            // without explicit calls.
            using (var temp = new TempProject("<BaseDirectory>web</BaseDirectory><AutoUpdate>true</AutoUpdate><AutoPublish>true</AutoPublish>"))
            {
                // Files are watched in folders that exist when the solution is selected.
                Directory.CreateDirectory(Path.GetDirectoryName(temp.LocalFile(Page)));
                var items = new BindingList<WorkspaceItem>();
                using (var project = connect(temp, items))
                {
                    // No file exists yet. Writing the file starts update and publish in turn, and
                    // the 30-second wait covers both steps.
                    var page = find(items, Page);
                    Assert.Equal(FileSyncState.FileNotDownloaded, page.SyncState);
                    File.WriteAllText(page.FilePath, "<html>new</html>");
                    TempProject.WaitFor(() => page.SyncState == FileSyncState.Published, 30);
                    using (var organization = new CrmOrganization(CrmDataFixture.ConnectionString, "SolreVex"))
                        Assert.Equal("<html>new</html>", FileEncoding.UTF8DecodeFrom64(organization.DownloadWebResource(page.WebResourceId).Content));
                }
            }
        }

        [Fact]
        public void RemovingAnItem_KeepsTheFilesOfTheOthersWatched()
        {
            using (var temp = new TempProject())
            {
                // Every resource's folder is created before connecting, so each file can be
                // watched.
                foreach (var name in new[] { Script, Css, Page, ManagedXsl, "new_/data/config.xml" })
                    Directory.CreateDirectory(Path.GetDirectoryName(temp.LocalFile(name)));
                var items = new BindingList<WorkspaceItem>();
                using (var project = connect(temp, items))
                {
                    // The second item is taken before the first is removed, and its state leaving
                    // FileNotDownloaded shows that its file is still watched.
                    var second = items[1];
                    items.RemoveAt(0);
                    File.WriteAllText(second.FilePath, "changed");
                    TempProject.WaitFor(() => second.SyncState != FileSyncState.FileNotDownloaded);
                }
            }
        }

        [Fact]
        public void FileObserver_AHandlerThatUnsubscribesItselfLeavesTheNextNotified()
        {
            using (var temp = new TempProject())
            using (var observer = new FileObserver())
            {
                var seen = false;
                // The delegate is first declared as null so the lambda can refer to itself when
                // unsubscribing.
                FileObserver.FileChangedHandler once = null;
                // This handler unsubscribes itself during the notification; the second handler
                // must still be called.
                once = (sender, e) => observer.UnSubscribe(once);
                observer.Subscribe(once);
                observer.Subscribe((sender, e) => seen = true);
                observer.RegisterFile(temp.FilePath);
                // Appending a space to the registered file raises a change notification.
                File.AppendAllText(temp.FilePath, " ");
                TempProject.WaitFor(() => seen);
            }
        }

        [Fact]
        public void StaticMapping_SendsAWebResourceToTheFileItNames()
        {
            using (var temp = new TempProject("<MappingFileName>map.xml</MappingFileName><BaseDirectory>web</BaseDirectory>"))
            {
                // The mapping file uses the SolreVex.Model namespace. Its web resource name is
                // written as "NEW_" yet still maps Script, so name matching ignores case.
                // "mapped/app.js" resolves under the base folder.
                File.WriteAllText(Path.Combine(temp.Directory, "map.xml"),
                    "<LocalWorkspace " + TempProject.Namespace.Replace("SolreVex\"", "SolreVex.Model\"") + "><Mappings><WorkspaceMapping><LocalFileName>mapped/app.js</LocalFileName>" +
                    "<WebResourceName>NEW_/scripts/main.js</WebResourceName></WorkspaceMapping></Mappings></LocalWorkspace>");
                var items = new BindingList<WorkspaceItem>();
                using (connect(temp, items))
                {
                    Assert.Equal(Path.Combine(temp.BaseDirectory, "mapped", "app.js"), find(items, Script).FilePath);
                    // Resources absent from the mapping keep the default path.
                    Assert.Equal(temp.LocalFile(Css), find(items, Css).FilePath);
                }
            }
        }

        [Fact]
        public void RemovePublisherPrefixes_DropsOnlyAWholeLeadingFolder()
        {
            // "new_" is the whole first folder of the name, so it is dropped, giving
            // web/scripts/main.js.
            using (var temp = new TempProject("<BaseDirectory>web</BaseDirectory><RemovePublisherPrefixes>new_</RemovePublisherPrefixes>"))
            {
                var items = new BindingList<WorkspaceItem>();
                using (connect(temp, items))
                    Assert.Equal(temp.LocalFile(Path.Combine("scripts", "main.js")), find(items, Script).FilePath);
            }
            // "ne" is no folder of "new_/scripts/main.js", so the name keeps its folders.
            using (var temp = new TempProject("<BaseDirectory>web</BaseDirectory><RemovePublisherPrefixes>ne</RemovePublisherPrefixes>"))
            {
                var items = new BindingList<WorkspaceItem>();
                using (connect(temp, items))
                    Assert.Equal(temp.LocalFile(Script), find(items, Script).FilePath);
            }
        }
    }
}
