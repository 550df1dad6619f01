using System;
using System.Linq;
using System.Windows.Input;
using System.ComponentModel.Composition;
using System.Windows;
using SolreVex.Shell.Controls;
using SolreVex.Shell.Properties;
using Crm2011.Framework.Core;

namespace SolreVex.Shell.Commands
{
    internal class UpdateWebResourceCommand : ICommand
    {
        private readonly ShellModel _shellModel;
        private readonly WebResourceStatusView _viewModel;

        public UpdateWebResourceCommand(ShellModel shellModel, WebResourceStatusView viewModel)
        {
            _shellModel = shellModel;
            _viewModel = viewModel;
        }

        public void Execute(object parameter)
        {
            // Status strings are compared with enum names, so the grid column must hold
            // FileSyncStatus.ToString() values. ToArray takes a snapshot, so selection changes
            // made while uploading do not affect the loop.
            ControlBindingDataSet.GridListRow[] viewModelSelectedItems =
                _viewModel.SelectedItems.Where(
                    item =>
                        item.SyncStatus == FileSyncStatus.LocalChange.ToString() ||
                        item.SyncStatus == FileSyncStatus.Conflict.ToString()).ToArray();
            foreach (ControlBindingDataSet.GridListRow selectedItem in viewModelSelectedItems)
            {
                // One upload per row. An exception from one row stops the remaining uploads.
                _shellModel.Project.UpdateWebResource(selectedItem.WebResourceName);
            }
        }

        /// <summary>
        /// Mirrors Execute's filter: enabled only if some selected row has LocalChange or Conflict.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            return
                _viewModel.SelectedItems.Any(
                    item =>
                        item.SyncStatus == FileSyncStatus.LocalChange.ToString() ||
                        item.SyncStatus == FileSyncStatus.Conflict.ToString());
        }

        public event EventHandler CanExecuteChanged;
    }
}
