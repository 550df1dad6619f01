/*
 * Command whose CanExecute returns false in every state, so any control bound to it stays
 * disabled; Execute has no body, and the stored shell model is never read.
 */
using System;
using System.Windows.Input;
using ScripEase.UI;

namespace ScripEase
{
    internal class ProjectMostRecentCommand : ICommand
    {
        private readonly ShellModel _viewModel;

        public ProjectMostRecentCommand(ShellModel viewModel)
        {
            this._viewModel = viewModel;
        }

        public void Execute(object view)
        {
        }

        public bool CanExecute(object parameter)
        {
            return false;
        }

        public event EventHandler CanExecuteChanged;
    }
}
