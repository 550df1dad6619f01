/*
 * Command that closes the current project through the shell model and is allowed once a project is
 * loaded or newly created; CloseProject does the actual closing work.
 */
using System;
using System.Windows.Input;
using ScripEase.UI;
using SolreVex.UI.Common;

namespace ScripEase
{
    internal class ProjectCloseCommand : ICommand
    {
        private readonly ShellModel _viewModel;

        public ProjectCloseCommand(ShellModel viewModel)
        {
            this._viewModel = viewModel;
        }

        public void Execute(object view)
        {
            this._viewModel.CloseProject();
        }

        public bool CanExecute(object parameter)
        {
            // Any other state, such as Loading or Setup, disables the command.
            return this._viewModel.ProjectLoadStatus == ProjectStatus.Loaded ||
                   this._viewModel.ProjectLoadStatus == ProjectStatus.NewProject;
        }

        public event EventHandler CanExecuteChanged;
    }
}
