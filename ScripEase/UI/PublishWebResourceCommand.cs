/*
 * Command that publishes each selected web resource whose sync status parses to Changed, with one
 * PublishWebResource call per name in selection order. CanExecute applies the same Changed test,
 * so the command is enabled only when at least one such row is selected.
 */
using System;
using System.Linq;
using System.Windows.Input;
using ScripEase.UI.controls.ControlBindingDataSet;
using SolreVex;
using Crm2011.Framework.Core;

namespace ScripEase.UI
{
    internal class PublishWebResourceCommand : ICommand
    {
        private readonly ShellModel _shellModel;
        private readonly WebResourceStatusView _viewModel;

        public PublishWebResourceCommand(ShellModel shellModel, WebResourceStatusView viewModel)
        {
            this._shellModel = shellModel;
            this._viewModel = viewModel;
        }

        public void Execute(object parameter)
        {
            // Rows in any other status, such as Conflict or Unchanged, are left out even when they
            // are selected.
            GridListRow[] list = this._viewModel.SelectedItems.Where(
                item => EnumHelper<FileSyncStatus>.GetEnumItem(item.SyncStatus) == FileSyncStatus.Changed).ToArray();
            foreach (GridListRow fileItem in list)
            {
                this._shellModel.Project.PublishWebResource(fileItem.WebResourceName);
            }
        }

        public bool CanExecute(object parameter)
        {
            return this._viewModel.SelectedItems.Any(
                item => EnumHelper<FileSyncStatus>.GetEnumItem(item.SyncStatus) == FileSyncStatus.Changed);
        }

        public event EventHandler CanExecuteChanged;
    }
}
