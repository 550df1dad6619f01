/*
 * Command that passes, in one call to the project's GetLatest, the names of the selected web
 * resources whose sync status is neither Unchanged nor UnchangedReadOnly. Statuses are compared as
 * strings against each enum member's ToString, and CanExecute uses the same test, so the command
 * is enabled exactly when Execute would send at least one name.
 */
using System;
using System.Linq;
using System.Windows.Input;
using ScripEase.UI.controls.ControlBindingDataSet;
using SolreVex;

namespace ScripEase.UI
{
    internal class GetLatestCommand : ICommand
    {
        private readonly ShellModel _shellModel;
        private readonly WebResourceStatusView _viewModel;

        public GetLatestCommand(ShellModel shellModel, WebResourceStatusView viewModel)
        {
            this._shellModel = shellModel;
            this._viewModel = viewModel;
        }

        public void Execute(object parameter)
        {
            // Example: selected rows with statuses Changed, Unchanged and Conflict send only the
            // names of the Changed and Conflict rows.
            GridListRow[] list = this._viewModel.SelectedItems.Where(item =>
                                                            item.SyncStatus != FileSyncStatus.UnchangedReadOnly.ToString()
                                                            &&
                                                            item.SyncStatus != FileSyncStatus.Unchanged.ToString()).
                ToArray();
            var webResourceNames = list.Select(item => item.WebResourceName);
            this._shellModel.Project.GetLatest(webResourceNames.ToArray());
        }

        public bool CanExecute(object parameter)
        {
            return this._viewModel.SelectedItems.Any(
                item =>
                item.SyncStatus != FileSyncStatus.UnchangedReadOnly.ToString() &&
                item.SyncStatus != FileSyncStatus.Unchanged.ToString());
        }

        public event EventHandler CanExecuteChanged;
    }
}
