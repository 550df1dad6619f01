using System;
using System.Linq;
using System.Windows.Input;
using SolreVex.Model;

namespace SolreVex.ViewModel.Commands
{
    /// <summary>
    /// Command to get the latest server version, overwriting local files
    /// </summary>
    public class DownloadOverwriteCommand : ICommand
    {
        readonly ShellViewModel _shellViewModel;
        readonly WebResourceGridViewModel _viewModel;
        public DownloadOverwriteCommand(ShellViewModel shellViewModel, WebResourceGridViewModel viewModel)
        {
            _shellViewModel = shellViewModel;
            _viewModel = viewModel;
        }
        #region ICommand Members

        /// <summary>
        /// Items already Published are skipped, so only items with a server difference are
        /// fetched.
        /// </summary>
        public void Execute(object parameter)
        {
            var items = _viewModel.SelectedItems.Where(item => item.SyncState != FileSyncState.Published).ToArray();

            // The local file is replaced by the server version.
            _shellViewModel.Project.DownloadFromCrmAsync(items, true);
        }

        public bool CanExecute(object parameter)
        {
            // Enabled when connected and at least one selected item would pass the Execute filter.
            return _shellViewModel.ProjectLoadStatus == ProjectStatus.Connected && _viewModel.SelectedItems.Any(item => item.SyncState != FileSyncState.Published);
        }

        public event EventHandler CanExecuteChanged;

        #endregion
    }
}
