/*
 * Lets the user edit the open project's settings in the view named by _viewName, then saves them
 * to the project file. Before that, it warns that the changes take effect only after the project
 * is reopened.
 */
using System;
using System.Windows.Forms;
using System.Windows.Input;
using SolreVex.Model;

namespace SolreVex.ViewModel.Commands
{
    /// <summary>
    /// Command to edit the project settings
    /// </summary>
    public class ProjectEditCommand : ICommand
    {
        readonly ShellViewModel _shellViewModel;
        readonly string _viewName;
        public ProjectEditCommand(ShellViewModel shellViewModel, string viewName)
        {
            _shellViewModel = shellViewModel;
            _viewName = viewName;
        }
        #region ICommand Members

        public void Execute(object view)
        {
            // The notice appears before the editor opens, so it is shown even if editing is then
            // cancelled.
            System.Windows.Forms.MessageBox.Show("Project setting changes will become active after re-opening the project!",
                            "Project Settings", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // The view edits the project's own data, which is then written to disk.
            if (!new ProjectConfigurationViewModel(_shellViewModel.Project.Data).EditInView(_viewName)) return;
            // This line is reached only when EditInView returns true; otherwise nothing is written
            // to disk.
            ProjectFileConfigurationProvider.Save(_shellViewModel.Project.Data);
        }

        public bool CanExecute(object parameter)
        {
            return (_shellViewModel.ProjectLoadStatus == ProjectStatus.LoadedDisconnected || _shellViewModel.ProjectLoadStatus == ProjectStatus.Connected);
        }

        public event EventHandler CanExecuteChanged;

        #endregion
    }
}
