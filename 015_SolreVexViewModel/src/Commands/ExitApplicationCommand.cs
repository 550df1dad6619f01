using System;
using System.Linq;
using System.Windows.Input;
using SolreVex.Shell.Controls;

namespace SolreVex.Shell.Commands
{
    /// <summary>
    /// Command to close the application
    /// </summary>
    class ExitApplicationCommand : ICommand
    {
        readonly ShellViewModel _shellViewModel;
        readonly WebResourceStatusView _viewModel;
        public ExitApplicationCommand(ShellViewModel shellViewModel, WebResourceStatusView viewModel)
        {
            _shellViewModel = shellViewModel;
            _viewModel = viewModel;
        }
        #region ICommand Members

        /// <summary>
        /// CloseApp handles shutdown of the shell.
        /// </summary>
        public void Execute(object view)
        {
            _shellViewModel.CloseApp();
        }

        public bool CanExecute(object parameter)
        {
            // Exit is blocked while a connection attempt is in progress.
            bool retVal = _shellViewModel.ProjectLoadStatus != ProjectStatus.Connecting;
            retVal = retVal && !_viewModel.SelectedItems.Any(item => item.SyncStatus == FileSyncStatus.Uptodate && item.SyncStatus == FileSyncStatus.Local);

            return retVal;
        }

        public event EventHandler CanExecuteChanged;

        #endregion
    }
}
