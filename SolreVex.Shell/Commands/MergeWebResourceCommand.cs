/*
 * Opens an external merge tool for each selected web resource in Conflict. Sync status is kept as
 * a string on each grid row and is parsed back to FileSyncStatus by EnumHelper.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using SolreVex.Shell.Controls;
using SolreVex.Shell.Properties;
using Crm2011.Framework.Core;

namespace SolreVex.Shell.Commands
{
    internal class MergeWebResourceCommand : ICommand
    {
        private readonly ShellModel _shellModel;
        private readonly WebResourceStatusView _viewModel;

        public MergeWebResourceCommand(ShellModel shellModel, WebResourceStatusView viewModel)
        {
            _shellModel = shellModel;
            _viewModel = viewModel;
        }

        #region ICommand Members

        public void Execute(object parameter)
        {
            ControlBindingDataSet.GridListRow[] viewModelSelectedItems = _viewModel.SelectedItems.Where(item =>
                        EnumHelper<FileSyncStatus>.GetEnumItem(item.SyncStatus) == FileSyncStatus.Conflict).ToArray();
            foreach (ControlBindingDataSet.GridListRow selectedItem in viewModelSelectedItems)
            {
                // MergeToolArgs is a template in which %1 becomes the row's local file path and %2
                // becomes the project's conflict copy for that web resource. With the template %1
                // %2 and the local path a.js, the tool gets a.js followed by the conflict path.
                var toolArgs = Settings.Default.MergeToolArgs.Replace("%1", selectedItem.FilePath);
                toolArgs = toolArgs.Replace("%2", _shellModel.Project.GetConflictFilePath(selectedItem.WebResourceName));
                // One merge tool process starts for each conflicting row.
                PublicFunc.RunProcess(Settings.Default.MergeTool, toolArgs);
            }
        }

        public bool CanExecute(object parameter)
        {
            return _viewModel.SelectedItems.Any(item =>
                        EnumHelper<FileSyncStatus>.GetEnumItem(item.SyncStatus) == FileSyncStatus.Conflict);
        }

        public event EventHandler CanExecuteChanged;

        #endregion
    }
}
