/*
 * Command that lets the user pick a project file and passes the chosen path to the shell model's
 * OpenProject. It is enabled only while the model's project load status is not Running.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Windows.Input;
using SolreVex.UI.Common;
namespace ScripEase.UI {
    internal class ProjectOpenCommand : ICommand {
        private readonly ShellModel _viewModel;

        public ProjectOpenCommand(ShellModel viewModel) {
            _viewModel = viewModel;
        }

        public void Execute(object view) {
            var mru = new MruList("SolreVex.Projects.MRU.xml");
            // The dialog opens in the folder of the most recent MRU entry if that folder still
            // exists, otherwise in the user's Personal (Documents) folder. For example, if
            // MostRecent is C:\p\a.seproj and C:\p exists, the dialog starts in C:\p with a.seproj
            // prefilled.
            var initialDirectory = mru.MostRecent != null && Directory.Exists(Path.GetDirectoryName(mru.MostRecent))
                                       ? Path.GetDirectoryName(mru.MostRecent)
                                       : Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            var dialog = new OpenFileDialog {
                                                CheckFileExists = true,
                                                DefaultExt = ".seproj",
                                                Filter = "SolreVex Project|*.seproj|All files (*.*)|*.*",
                                                Title = "SolreVex Project",
                                                Multiselect = false,
                                                RestoreDirectory = true,
                                                InitialDirectory = initialDirectory,
                                                FileName = Path.GetFileName(mru.MostRecent),
                                                AutoUpgradeEnabled = true
                                            };
            // "as" yields null when view is not a Form, so the dialog is then shown with no
            // explicit owner.
            var result = dialog.ShowDialog(view as Form);
            if (result == DialogResult.OK) {
                _viewModel.OpenProject(dialog.FileName);
            }
            dialog.Dispose();
        }

        public bool CanExecute(object parameter) {
            // This blocks a second open while a project load is still running.
            return _viewModel.ProjectLoadStatus != ProjectStatus.Running;
        }

        public event EventHandler CanExecuteChanged;
    }
}
