/*
 * Command that flips the loaded project's auto-update flag and immediately writes the
 * configuration to disk; it mirrors the auto-publish command and differs only in the flag it
 * toggles.
 */
using System;
using System.Windows.Input;
using ScripEase.UI;
using SolreVex;
using SolreVex.UI.Common;

namespace ScripEase
{
    internal class AutoUpdateCommand : ICommand
    {
        private readonly ShellModel _viewModel;

        public AutoUpdateCommand(ShellModel viewModel)
        {
            this._viewModel = viewModel;
        }

        public void Execute(object view)
        {
            // Each run reverses the stored value, and the save on the next line persists that
            // result.
            this._viewModel.Project.Data.AutoUpdate = !this._viewModel.Project.Data.AutoUpdate;
            Project.SaveToFile(this._viewModel.Project.Data);
        }

        public bool CanExecute(object parameter)
        {
            return this._viewModel.ProjectLoadStatus == ProjectStatus.Loaded;
        }

        public event EventHandler CanExecuteChanged;
    }
}
