using System;
using System.IO;
using System.Windows.Forms;
using System.Windows.Input;
using SolreVex.Shell.Controls;

namespace SolreVex.Shell.Commands
{
    /// <summary>
    ///     Produces a new project file.
    /// </summary>
    internal class ProjectNewCommand : ICommand
    {
        private readonly ShellViewModel _viewViewModel;

        /// <summary>
        ///     Produces a new project file.
        /// </summary>
        /// <param name="viewViewModel">The <see cref="ShellViewModel" /> to use.</param>
        public ProjectNewCommand(ShellViewModel viewViewModel)
        {
            _viewViewModel = viewViewModel;
        }

        /// <summary>
        ///     Produces a new project file.
        /// </summary>
        /// <param name="view">The view which is initiating the command.</param>
        public void Execute(object view)
        {
            string lastUsedFile = MruList.Current.MostRecent;
            // Start the dialog in the folder of the most recent file, but only if that folder
            // still exists. Otherwise fall back to the user's documents folder.
            string directory =
                lastUsedFile != null && Directory.Exists(Path.GetDirectoryName(lastUsedFile))
                    ? Path.GetDirectoryName(lastUsedFile)
                    : Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            var saveFileDialog = new SaveFileDialog
                                     {
                                         CheckFileExists = false,
                                         DefaultExt = ".seproj",
                                         Filter = "SolreVex Project|*.seproj|All files (*.*)|*.*",
                                         Title = "SolreVex Project", 
                                         RestoreDirectory = true,
                                         InitialDirectory = directory,
                                         AddExtension = true,
                                         AutoUpgradeEnabled = true,
                                         ValidateNames = true
                                     };

            DialogResult result = saveFileDialog.ShowDialog(view as Form);
            // A cancelled save dialog ends the command before anything is written or closed, so
            // the current project stays loaded.
            if (result != DialogResult.OK)
                return;

            var editor = new ProjectConfigurationEditor();
            editor.SetConfig(Project.NewProject());
            result = editor.ShowDialog(view as Form);
            if (result == DialogResult.OK)
            {
                // The editor starts from the defaults of Project.NewProject(), and its edited
                // values are copied into a fresh configuration.
                var newConfig = new ProjectConfiguration();
                editor.GetConfig(newConfig);

                // The file is written before the current project is closed, so a failed save
                // leaves the current project open. OpenProject then loads the file just written.
                Project.SaveToFile(saveFileDialog.FileName, newConfig);

                _viewViewModel.CloseProject();

                _viewViewModel.OpenProject(saveFileDialog.FileName);
            }
        }

        /// <summary>
        /// Returns true if the command can execute.  Will return false if the project is in the Connecting state.
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public bool CanExecute(object parameter)
        {
            return _viewViewModel.ProjectLoadStatus != ProjectStatus.Connecting;
        }

        /// <summary>
        /// Occurs when the result of CanExecute may have changed.
        /// </summary>
        public event EventHandler CanExecuteChanged;
    }
}
