using System;
using System.Linq;
using System.Windows.Input;
using SolreVex.Model;

namespace SolreVex.ViewModel.Commands
{
    /// <summary>
    /// Command to get the latest server version, leaving differing local files for a merge
    /// </summary>
    public class DownloadMergeCommand : ICommand
    {
        readonly ShellViewModel _shellViewModel;
        readonly WebResourceGridViewModel _viewModel;
        public DownloadMergeCommand(ShellViewModel shellViewModel, WebResourceGridViewModel viewModel)
        {
            _shellViewModel = shellViewModel;
            _viewModel = viewModel;
        }
        #region ICommand Members

        /// <summary>
        /// Uses the same selection filter as DownloadOverwriteCommand; only overwriteLocal
        /// differs.
        /// </summary>
        public void Execute(object parameter)
        {
            var items = _viewModel.SelectedItems.Where(item => item.SyncState != FileSyncState.Published).ToArray();

            // Without overwrite the local file is kept; a differing one becomes a conflict that
            // the merge command resolves.
            _shellViewModel.Project.DownloadFromCrmAsync(items, false);
        }

        public bool CanExecute(object parameter)
        {
            // Requires an active connection as well as at least one selected item that differs
            // from the server.
            return _shellViewModel.ProjectLoadStatus == ProjectStatus.Connected && _viewModel.SelectedItems.Any(item => item.SyncState != FileSyncState.Published);
        }

        public event EventHandler CanExecuteChanged;

        #endregion
    }
}
