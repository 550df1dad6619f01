/*
 * Command that closes the application through the shell model's CloseApp. Whether it is available
 * depends on the project load state and on the rows selected in the web resource status view, and
 * closing is blocked while a project is still loading.
 */
using System;
using System.Linq;
using System.Windows.Input;
using ScripEase.UI;
using ScripEase.UI.controls.ControlBindingDataSet;
using SolreVex;
using SolreVex.UI.Common;

namespace ScripEase
{
    internal class ExitApplicationCommand : ICommand
    {
        private readonly ShellModel _shellModel;
        private readonly WebResourceStatusView _viewModel;

        public ExitApplicationCommand(ShellModel shellModel, WebResourceStatusView viewModel)
        {
            this._shellModel = shellModel;
            this._viewModel = viewModel;
        }

        public void Execute(object view)
        {
            // Shutdown is handed entirely to the shell model; this command does no saving or
            // cleanup of its own.
            _shellModel.CloseApp();
        }

        public bool CanExecute(object parameter)
        {
            return this._shellModel.ProjectLoadStatus != ProjectStatus.Loading &&
                         !(this._viewModel.SelectedItems.Any(
                             item =>
                             item.SyncStatus == FileSyncStatus.UnchangedReadOnly.ToString() &&
                             item.SyncStatus == FileSyncStatus.Unchanged.ToString()));
        }

        public event EventHandler CanExecuteChanged;
    }
}
