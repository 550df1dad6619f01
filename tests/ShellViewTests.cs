/*
 * Builds SolreVex.View's window and its view model, initializes each with the other, and then
 * drives them with a temp project and the shared CRM data. The find helper locates controls
 * anywhere in the control tree. The pump helper runs the WinForms message loop while it waits, so
 * queued UI updates, such as enabling a ribbon tool, can take effect.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Brinefen.Core.WinForm;
using Brinefen.Crm.Connect;
using SolreVex.View;
using SolreVex.ViewModel;
using SolreVex.ViewModel.Commands;
using Xunit;

namespace SolreVex.Tests
{
    /// <summary>
    /// SolreVex.View's window wired to its view model as the Bootstrapper wires them.
    /// </summary>
    [Collection("CRM data")]
    public class ShellViewTests
    {
        /// <summary>
        /// Searches depth first: for each child it returns the child itself if it is a matching T,
        /// otherwise the first match among the child's descendants. It returns null when no control
        /// matches.
        /// </summary>
        static T find<T>(Control parent, Func<T, bool> match) where T : Control =>
            parent.Controls.Cast<Control>().Select(c => c as T != null && match((T)c) ? (T)c : find(c, match)).FirstOrDefault(c => c != null);

        static void pump(Func<bool> condition)
        {
            var until = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < until)
            {
                // DoEvents handles pending window messages between checks, and the loop gives up
                // after 10 seconds.
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(condition(), "condition not met in time");
        }

        [Fact]
        public void ShellView_FollowsItsViewModelRunsToolsAndExitCloses()
        {
            using (var temp = new TempProject())
            {
                var view = new ShellView();
                var shell = new ShellViewModel();
                ((IView)view).Initialize(shell, null);
                // The view is initialized with the model first, then the model with the view and a
                // context holding a default application config.
                shell.Initialize(view, new ShellViewModelContext { ApplicationConfig = new SolreVexConfig() });
                view.Show();

                shell.OpenProjectFromFile(temp.FilePath);
                shell.Connect(new ConnectionProfile { ConnectionId = Guid.NewGuid(), ConnectionName = "Dev", ConnectionString = CrmDataFixture.ConnectionString });
                // The window title combines the application name with the project name taken from
                // the project file.
                Assert.Equal("SolreVex - Demo", view.Text);
                // The status bar's second panel shows the connection state after Connect.
                Assert.Equal("Connected", find<Infragistics.Win.UltraWinStatusBar.UltraStatusBar>(view, s => true).Panels[1].Text);
                // A reset of the solution list that still holds its entries keeps them in the selector.
                var solutions = find<ComboBox>(view, c => true);
                // ResetBindings raises a list reset, after which the combo box must still hold
                // every solution.
                shell.Solutions.ResetBindings();
                Assert.Equal(shell.Solutions.Count, solutions.Items.Count);

                // The ribbon enables a tool once its command can run; a click runs the command.
                var disconnect = find<Button>(view, b => b.Text == "Disconnect");
                pump(() => disconnect.Enabled);
                // Clicking the enabled Disconnect tool leaves the project loaded but disconnected.
                disconnect.PerformClick();
                Assert.Equal(ProjectStatus.LoadedDisconnected, shell.ProjectLoadStatus);

                // A separate grid view model bound to the window's grid gives the exit command its
                // target. Executing the command clears the shell's project and closes or hides the
                // window.
                var gridModel = new WebResourceGridViewModel();
                gridModel.Initialize(find<WebResourceGridView>(view, g => true), null);
                new ExitApplicationCommand(gridModel).Execute(null);
                Assert.Null(shell.Project);
                Assert.True(view.IsDisposed || !view.Visible);
            }
        }
    }
}
