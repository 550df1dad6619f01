using System;
using System.Linq;
using System.Windows.Input;
using SolreVex.Model;

namespace SolreVex.ViewModel.Commands
{
    /// <summary>
    /// Command to publish uploaded web resources
    /// </summary>
    public class PublishWebResourceCommand : ICommand
    {
        readonly ShellViewModel _shellViewModel;
        readonly WebResourceGridViewModel _viewModel;
        public PublishWebResourceCommand(ShellViewModel shellViewModel, WebResourceGridViewModel viewModel)
        {
            _shellViewModel = shellViewModel;
            _viewModel = viewModel;
        }
        #region ICommand Members

        /// <summary>
        /// Only items waiting for a publish are published, one call per item in selection order.
        /// </summary>
        public void Execute(object parameter)
        {
            var items = _viewModel.SelectedItems.Where(item => item.SyncState == FileSyncState.PendingPublish).ToArray();
            foreach (WorkspaceItem workspaceItem in items)
            {
                _shellViewModel.Project.Publish(workspaceItem);
            }
        }

        /// <summary>
        /// Enabled when at least one selected item waits for a publish.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            return _shellViewModel.ProjectLoadStatus == ProjectStatus.Connected && _viewModel.SelectedItems.Any(item => item.SyncState == FileSyncState.PendingPublish);
        }

        public event EventHandler CanExecuteChanged;

        #endregion
    }
}
