/*
 * Drives the shell and web resource grid view models end to end against the shared CRM data, with
 * no real UI. xUnit builds a fresh instance per test: the constructor creates a temp project and a
 * shell bound to the grid. It also writes a small shell script that appends its arguments to a
 * record file. That script stands in for the editor, the merge tool and the programs found on
 * PATH, so tests check launches by reading the record file. Tests call commands through CanExecute
 * and Execute and poll background state changes with TempProject.WaitFor. Dispose closes the
 * project and deletes the files.
 */
using System;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Brinefen.Core.WinForm;
using Brinefen.Crm.Connect;
using SolreVex.Model;
using SolreVex.ViewModel;
using SolreVex.ViewModel.Commands;
using Xunit;

namespace SolreVex.Tests
{
    /// <summary>
    /// Settings view double: confirms at once after switching AutoUpdate off.
    /// </summary>
    [Export("TestProjectConfigurationView", typeof(IView))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class SettingsViewDouble : Form, IView
    {
        /// <summary>
        /// Assumes the view model is a ProjectConfigurationViewModel; any other type makes the cast
        /// throw. AutoUpdate is cleared here, before the form is shown, so the saved project
        /// carries false.
        /// </summary>
        public void Initialize(IViewModel viewModel, Control parentControl)
        {
            ((ProjectConfigurationViewModel)viewModel).Configuration.AutoUpdate = false;
            // Setting DialogResult on a form shown modally closes it, so the dialog confirms
            // itself as soon as it appears.
            Shown += (sender, args) => DialogResult = DialogResult.OK;
        }

        public void CloseView()
        {
        }
    }

    /// <summary>
    /// Tests in one xUnit collection run one at a time; these share the CRM data, and one test also
    /// changes the process-wide PATH.
    /// </summary>
    [Collection("CRM data")]
    public class ViewModelTests : IDisposable
    {
        /// <summary>
        /// Names of two web resources in the fixture solution; item() looks them up by these exact
        /// names.
        /// </summary>
        const string Css = "new_/styles/site.css";
        const string Page = "new_/pages/index.html";

        readonly TempProject _temp = new TempProject();
        readonly ShellViewModel _shell = new ShellViewModel();
        readonly WebResourceGridViewModel _grid = new WebResourceGridViewModel();
        /// <summary>
        /// GetTempFileName creates the file empty, so tests can read it before the script has
        /// written anything.
        /// </summary>
        readonly string _recordFile = Path.GetTempFileName();
        readonly string _tool;

        public ViewModelTests()
        {
            // A small script that records its arguments stands in for editor and merge tool.
            _tool = Path.GetTempFileName();
            // Each start of the script appends one line holding all its arguments, so the line
            // count equals the number of launches.
            File.WriteAllText(_tool, "#!/bin/sh\necho \"$@\" >> " + _recordFile + "\n");
            File.SetAttributes(_tool, FileAttributes.Normal);
            // The temp file is not executable by default; without chmod the shell could not start
            // it as editor or merge tool.
            System.Diagnostics.Process.Start("chmod", "+x " + _tool).WaitForExit();
            // Bound before Initialize so web resources the shell loads later appear in
            // _grid.GridItems, which tests query through item().
            _shell.BindWorkspaceItems(_grid.GridItems);
            _shell.Initialize(null, new ShellViewModelContext
            {
                ApplicationConfig = new SolreVexConfig { MergeTool = _tool, MergeToolArgs = "%1 %2", Editor = _tool }
            });
        }

        /// <summary>
        /// Each call gets a new ConnectionId; the wrong-password test passes an edited connection
        /// string instead of the fixture's.
        /// </summary>
        static ConnectionProfile profile(string connectionString = CrmDataFixture.ConnectionString) =>
            new ConnectionProfile { ConnectionId = Guid.NewGuid(), ConnectionName = "Dev", ConnectionString = connectionString };

        /// <summary>
        /// Single throws when the name matches no item or several, so a missing resource fails the
        /// test at the lookup.
        /// </summary>
        WorkspaceItem item(string name) => _grid.GridItems.Single(i => i.WebResourceName == name);

        /// <summary>
        /// Order matters: a project must be open before Connect, and Solutions.Single also checks
        /// that exactly one solution came back.
        /// </summary>
        void openConnectSelect()
        {
            _shell.OpenProjectFromFile(_temp.FilePath);
            _shell.Connect(profile());
            _shell.CurrentSolution = _shell.Solutions.Single();
        }

        [Fact]
        public void OpenProject_LoadsItAndRemembersIt()
        {
            _shell.OpenProjectFromFile(_temp.FilePath);
            Assert.Equal(ProjectStatus.LoadedDisconnected, _shell.ProjectLoadStatus);
            Assert.Equal("SolreVex - Demo", _shell.Caption);
            Assert.Equal(_temp.FilePath, MruList.Current.MostRecent);
            Assert.True(new ProjectEditCommand(_shell, "x").CanExecute(null));
            Assert.False(new CrmDisconnectCommand(_shell).CanExecute(null));

            _shell.CloseProject();
            Assert.Equal(ProjectStatus.Closed, _shell.ProjectLoadStatus);
            // Once the project is closed, there is no directory left to explore.
            Assert.False(new ExploreDirectoryCommand(_shell, _grid).CanExecute(null));
        }

        [Fact]
        public void NewProject_UsesTheSettingsViewAndOpensTheSavedFile()
        {
            var fileName = Path.Combine(_temp.Directory, "Fresh.seproj");
            // Resolves the settings view by the contract name exported above; that double switches
            // AutoUpdate off, which the saved XML must show.
            new ProjectNewCommand(_shell, "TestProjectConfigurationView").newProject(fileName);

            Assert.Equal(ProjectStatus.LoadedDisconnected, _shell.ProjectLoadStatus);
            Assert.Equal("Fresh", _shell.Project.ProjectName);
            Assert.False(_shell.Project.Data.AutoUpdate);
            Assert.Contains("<AutoUpdate>false</AutoUpdate>", File.ReadAllText(fileName));
        }

        [Fact]
        public void Connect_FillsSolutionsAndSelectingOneListsItsWebResources()
        {
            openConnectSelect();
            Assert.Equal(ProjectStatus.Connected, _shell.ProjectLoadStatus);
            Assert.Equal("SolreVex Web", _shell.Solutions.Single().FriendlyName);
            Assert.Equal(ShellViewModel.Toolbars.Script, _shell.ActiveToolbar);
            Assert.Equal(FileSyncState.FileNotDownloaded, item(Css).SyncState);
            // The project remembers the organization it was connected to.
            Assert.Contains("http://crm.example.local/solrevexdev", File.ReadAllText(_temp.FilePath));
        }

        [Fact]
        public void Connect_WithAWrongPasswordStaysDisconnectedAndShowsTheError()
        {
            _shell.OpenProjectFromFile(_temp.FilePath);
            // Only the password is changed, so the failure comes from authentication and its
            // message must reach the status panel.
            _shell.Connect(profile(CrmDataFixture.ConnectionString.Replace("Pass@word1", "nope")));
            Assert.Equal(ProjectStatus.LoadedDisconnected, _shell.ProjectLoadStatus);
            Assert.Empty(_shell.Solutions);
            Assert.Contains("password", _shell.Panel3Text);
        }

        [Fact]
        public void DisconnectThenReconnect_RestoresTheSelectedSolution()
        {
            openConnectSelect();
            var disconnect = new CrmDisconnectCommand(_shell);
            Assert.True(disconnect.CanExecute(null));
            disconnect.Execute(null);
            Assert.Equal(ProjectStatus.LoadedDisconnected, _shell.ProjectLoadStatus);
            // Disconnecting clears both the solution list and the grid; Reconnect must restore the
            // previously chosen solution without it being set again.
            Assert.Empty(_shell.Solutions);
            Assert.Empty(_grid.GridItems);

            _shell.Reconnect();
            Assert.Equal(ProjectStatus.Connected, _shell.ProjectLoadStatus);
            Assert.NotNull(_shell.CurrentSolution);
            Assert.NotEmpty(_grid.GridItems);
        }

        [Fact]
        public void DownloadCommands_OverwriteWritesAndMergeKeepsTheLocalFile()
        {
            openConnectSelect();
            var overwrite = new DownloadOverwriteCommand(_shell, _grid);
            // No selection yet, so there is nothing to download.
            Assert.False(overwrite.CanExecute(null));
            _grid.SelectedItems = new[] { item(Css) };
            Assert.True(overwrite.CanExecute(null));
            overwrite.Execute(null);
            TempProject.WaitFor(() => item(Css).SyncState == FileSyncState.Published);
            Assert.True(File.Exists(item(Css).FilePath));

            // Writing the local file after it was published moves the item to PendingMerge.
            File.WriteAllText(item(Css).FilePath, "/* mine */");
            TempProject.WaitFor(() => item(Css).SyncState == FileSyncState.PendingMerge);
            // A merge download keeps the local content and leaves the item in Conflict instead of
            // replacing the file.
            new DownloadMergeCommand(_shell, _grid).Execute(null);
            TempProject.WaitFor(() => item(Css).SyncState == FileSyncState.Conflict);
            Assert.Equal("/* mine */", File.ReadAllText(item(Css).FilePath));

            var merge = new MergeWebResourceCommand(_shell, _grid);
            Assert.True(merge.CanExecute(null));
            merge.Execute(null);
            // The merge command writes the server content to a separate merge file and passes that
            // file to the merge tool.
            var mergeFile = Helper.GetMergeFileName(item(Css).FilePath);
            TempProject.WaitFor(() => File.ReadAllText(_recordFile).Contains(mergeFile));
            Assert.Equal(item(Css).GetWebResourceContentUTF8(), File.ReadAllText(mergeFile));
        }

        [Fact]
        public void UpdateThenPublish_OnlyWhatWaitsForIt()
        {
            openConnectSelect();
            var page = item(Page);
            Directory.CreateDirectory(Path.GetDirectoryName(page.FilePath));
            File.WriteAllText(page.FilePath, "<html>edited</html>");
            // Reports the edit to the item directly so its state changes without relying on a file
            // watcher.
            page.LocalFileChanged(WatcherChangeTypes.Changed);
            _grid.SelectedItems = new[] { page, item(Css) };

            var update = new UpdateWebResourceCommand(_shell, _grid);
            var publish = new PublishWebResourceCommand(_shell, _grid);
            // Nothing to publish while no selected item waits for it.
            Assert.False(publish.CanExecute(null));
            Assert.True(update.CanExecute(null));
            update.Execute(null);
            TempProject.WaitFor(() => page.SyncState == FileSyncState.PendingPublish);
            // Css has no local file, so the update leaves it untouched while only the page moves
            // to PendingPublish.
            Assert.Equal(FileSyncState.FileNotDownloaded, item(Css).SyncState);

            Assert.True(publish.CanExecute(null));
            publish.Execute(null);
            TempProject.WaitFor(() => page.SyncState == FileSyncState.Published);
            // After publishing, the page no longer has local changes, so update is unavailable
            // again.
            Assert.False(update.CanExecute(null));
        }

        [Fact]
        public void EditCommands_StartTheConfiguredEditor()
        {
            openConnectSelect();
            var edit = new EditWebResourceCommand(_shell, _grid);
            _grid.SelectedItems = new[] { item(Css) };
            // No local file yet: nothing to edit.
            Assert.False(edit.CanExecute(null));
            Directory.CreateDirectory(Path.GetDirectoryName(item(Css).FilePath));
            File.WriteAllText(item(Css).FilePath, "x");
            // Executed even though no CanExecute check follows the write; the record file later
            // proves the editor received the CSS path.
            edit.Execute(null);
            new EditProjectXmlCommand(_shell).Execute(null);
            TempProject.WaitFor(() => File.ReadAllText(_recordFile).Contains(_temp.FilePath) &&
                                      File.ReadAllText(_recordFile).Contains(item(Css).FilePath));
            // No static mapping file is named in this project.
            Assert.False(new EditStaticMappingXmlCommand(_shell).CanExecute(null));
        }

        [Fact]
        public void ExploreAndOpenOrganization_StartTheirProgramsWithTheRightPaths()
        {
            // Explorer.exe and IExplore are found on PATH; here both are the recording script.
            var bin = Path.Combine(_temp.Directory, "bin");
            Directory.CreateDirectory(bin);
            // The copies of the recording script take the names the commands start, so each launch
            // adds a line to the record file.
            foreach (var program in new[] { "Explorer.exe", "IExplore" })
                File.Copy(_tool, Path.Combine(bin, program));
            System.Diagnostics.Process.Start("chmod", "-R +x " + bin).WaitForExit();
            var path = Environment.GetEnvironmentVariable("PATH");
            // Prepended with a ':' separator so these copies are found first; the finally block
            // restores PATH for later tests.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                openConnectSelect();
                new ExploreDirectoryCommand(_shell, _grid).Execute(null);
                _grid.SelectedItems = new[] { item(Css) };
                new ExploreDirectoryCommand(_shell, _grid).Execute(null);
                new CrmOpenOrganizationCommand(_shell).Execute(null);
                // Three launches: the project directory with no selection, the CSS file's folder
                // with it selected, and the organization URL.
                TempProject.WaitFor(() => File.ReadAllLines(_recordFile).Length == 3);
                var lines = File.ReadAllLines(_recordFile);
                Assert.Contains(_temp.Directory, lines);
                Assert.Contains(Path.GetDirectoryName(item(Css).FilePath), lines);
                Assert.Contains("http://crm.example.local/solrevexdev", lines);
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void AutoUpdateCommand_TogglesAndSavesTheSetting()
        {
            _shell.OpenProjectFromFile(_temp.FilePath);
            // Turning AutoUpdate on both sets the shell property and rewrites the project file at
            // once.
            new AutoUpdateCommand(_shell).Execute(null);
            Assert.True(_shell.AutoUpdate);
            Assert.Contains("<AutoUpdate>true</AutoUpdate>", File.ReadAllText(_temp.FilePath));
        }

        public void Dispose()
        {
            // The project is closed before its temp files are deleted, so the shell has let go of
            // them first.
            _shell.CloseProject();
            _temp.Dispose();
            File.Delete(_recordFile);
            File.Delete(_tool);
        }
    }
}
