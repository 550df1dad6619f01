using System;
using System.Linq;
using System.Windows.Input;
using SolreVex.Shell.Controls;

namespace SolreVex.Shell.Commands
{
    /// <summary>
    /// Command to get the latest server version, overwriting local files
    /// </summary>
    class GetLatestOverwriteCommand : ICommand
    {
        readonly ShellViewModel _shellViewModel;
        readonly WebResourceStatusView _viewModel;
        public GetLatestOverwriteCommand(ShellViewModel shellViewModel, WebResourceStatusView viewModel)
        {
            _shellViewModel = shellViewModel;
            _viewModel = viewModel;
        }
        #region ICommand Members

        /// <summary>
        /// Items already Uptodate or in Local status are skipped, so only items with a server
        /// difference are fetched.
        /// </summary>
        public void Execute(object parameter)
        {
            var mappings = _viewModel.SelectedItems.Where(item => item.SyncStatus != FileSyncStatus.Uptodate && item.SyncStatus != FileSyncStatus.Local).ToArray();
            var names = mappings.Select(item => (item.WebResourceName));

            // OverrideLocal resolves conflicts by replacing the local file with the server
            // version.
            _shellViewModel.Project.UpdateLocal(names.ToArray(), ConflictResolver.OverrideLocal);
        }

        public bool CanExecute(object parameter)
        {
            // Enabled when at least one selected item would pass the Execute filter.
            return _viewModel.SelectedItems.Any(item => item.SyncStatus != FileSyncStatus.Uptodate && item.SyncStatus != FileSyncStatus.Local);
        }

        public event EventHandler CanExecuteChanged;

        #endregion
    }
}
