using System;
using System.Linq;
using System.Windows.Input;
using SolreVex.Model;

namespace SolreVex.ViewModel.Commands
{
    public class UpdateWebResourceCommand : ICommand
    {
        private readonly ShellViewModel _shellViewModel;
        private readonly WebResourceGridViewModel _viewModel;

        public UpdateWebResourceCommand(ShellViewModel shellViewModel, WebResourceGridViewModel viewModel)
        {
            _shellViewModel = shellViewModel;
            _viewModel = viewModel;
        }

        public void Execute(object parameter)
        {
            // ToArray takes a snapshot, so selection changes made while uploading do not affect
            // the loop.
            WorkspaceItem[] viewModelSelectedItems = _viewModel.SelectedItems.Where(isLocalChange).ToArray();
            foreach (WorkspaceItem selectedItem in viewModelSelectedItems)
            {
                // One upload per item. An exception from one item stops the remaining uploads.
                _shellViewModel.Project.UpdateCrm(selectedItem);
            }
        }

        /// <summary>
        /// Mirrors Execute's filter: enabled only if some selected item holds a local change.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            return _shellViewModel.ProjectLoadStatus == ProjectStatus.Connected && _viewModel.SelectedItems.Any(isLocalChange);
        }

        static bool isLocalChange(WorkspaceItem item)
        {
            return item.SyncState == FileSyncState.PendingUpdate ||
                   item.SyncState == FileSyncState.PendingMerge ||
                   item.SyncState == FileSyncState.Conflict;
        }

        public event EventHandler CanExecuteChanged;
    }
}
