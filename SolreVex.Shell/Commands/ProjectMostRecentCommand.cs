/*
 * Command bound to the shell model whose CanExecute returns false and whose Execute takes no
 * action, so a control bound to it stays disabled.
 */
using System;
using System.Windows.Input;

namespace SolreVex.Shell.Commands
{
    internal class ProjectMostRecentCommand : ICommand
    {
        private readonly ShellModel _viewModel;

        public ProjectMostRecentCommand(ShellModel viewModel)
        {
            _viewModel = viewModel;
        }

        #region ICommand Members

        public void Execute(object view)
        {
        }

        public bool CanExecute(object parameter)
        {
            return false;
        }

        public event EventHandler CanExecuteChanged;

        #endregion
    }
}
