/*
 * Command that flips the loaded project's auto-publish flag and immediately saves the project
 * configuration, so the new setting persists without a separate save step.
 */
using System;
using System.Windows.Input;
using ScripEase.UI;
using SolreVex;
using SolreVex.UI.Common;

namespace ScripEase
{
    internal class AutoPublishCommand : ICommand
    {
        private readonly ShellModel _viewModel;

        public AutoPublishCommand(ShellModel viewModel)
        {
            this._viewModel = viewModel;
        }

        public void Execute(object view)
        {
            _viewModel.Project.Data.AutoPublish = !_viewModel.Project.Data.AutoPublish;
            Project.SaveToFile(_viewModel.Project.Data);
        }

        public bool CanExecute(object parameter)
        {
            // Only the Loaded state counts, so a NewProject or Loading state keeps the toggle
            // disabled.
            return this._viewModel.ProjectLoadStatus == ProjectStatus.Loaded;
        }

        public event EventHandler CanExecuteChanged;
    }
}
