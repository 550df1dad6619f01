using System;
using System.Windows.Forms;
using System.Windows.Input;
using SolreVex.Shell.Controls;

namespace SolreVex.Shell.Commands
{
    /// <summary>
    /// Command to edit the project settings
    /// </summary>
    class ProjectEditCommand : ICommand
    {
        readonly ShellViewModel _viewViewModel;
        public ProjectEditCommand(ShellViewModel viewViewModel)
        {
            _viewViewModel = viewViewModel;
        }
        #region ICommand Members

        /// <summary>
        /// The notice appears before the editor opens and is shown even if the dialog is later
        /// cancelled.
        /// </summary>
        public void Execute(object view)
        {
            System.Windows.Forms.MessageBox.Show("Project setting changes will become active after re-opening the project!",
                            "Project Settings", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            var editor = new ProjectConfigurationEditor();
            editor.SetConfig(_viewViewModel.Project.Data);
            DialogResult drt = editor.ShowDialog(view as Form);
            // Anything other than OK leaves the project data and file untouched.
            if (drt != DialogResult.OK) return;
            // GetConfig copies the edited values into the existing Project.Data object, which is
            // then written to disk.
            editor.GetConfig(_viewViewModel.Project.Data);
            Project.SaveToFile(_viewViewModel.Project.Data);
        }

        public bool CanExecute(object parameter)
        {
            return (_viewViewModel.ProjectLoadStatus == ProjectStatus.LoadedDisconnected || _viewViewModel.ProjectLoadStatus == ProjectStatus.Connected);
        }

        public event EventHandler CanExecuteChanged;

        #endregion
    }
}
