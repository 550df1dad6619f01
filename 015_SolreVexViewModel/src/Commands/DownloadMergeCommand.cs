using System;
using System.Linq;
using System.Windows.Input;
using SolreVex.Shell.Controls;

namespace SolreVex.Shell.Commands
{
    /// <summary>
    /// Command to get the latest server version, creating merge files
    /// </summary>
    class GetLatestMergeCommand : ICommand
    {
        readonly ShellViewModel _shellViewModel;
        readonly WebResourceStatusView _viewModel;
        public GetLatestMergeCommand(ShellViewModel shellViewModel, WebResourceStatusView viewModel)
        {
            _shellViewModel = shellViewModel;
            _viewModel = viewModel;
        }
        #region ICommand Members

        /// <summary>
        /// Uses the same selection filter as GetLatestOverwriteCommand; only the conflict resolver
        /// differs.
        /// </summary>
        public void Execute(object parameter)
        {
            var mappings = _viewModel.SelectedItems.Where(item => item.SyncStatus != FileSyncStatus.Uptodate && item.SyncStatus != FileSyncStatus.Local).ToArray();
            var names = mappings.Select(item => (item.WebResourceName));

            // CreateMergeFile keeps the local file and writes the server version to a separate
            // merge file instead.
            _shellViewModel.Project.UpdateLocal(names.ToArray(), ConflictResolver.CreateMergeFile);
        }

        public bool CanExecute(object parameter)
        {
            // Requires an active connection as well as at least one selected item that differs
            // from the server.
            return _shellViewModel.ProjectLoadStatus == ProjectStatus.Connected && _viewModel.SelectedItems.Any(item => item.SyncStatus != FileSyncStatus.Uptodate && item.SyncStatus != FileSyncStatus.Local);
        }

        public event EventHandler CanExecuteChanged;

        #endregion
    }
}
