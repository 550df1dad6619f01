/*
 * Command that runs the configured merge tool once for each selected row whose sync status parses
 * to Conflict. It substitutes %1 in the argument template from settings with the local file path,
 * and %2 with the conflict file path the project gives for that web resource.
 */
using System;
using System.Linq;
using System.Windows.Input;
using ScripEase.UI.Properties;
using ScripEase.UI.controls.ControlBindingDataSet;
using SolreVex;
using SolreVex.UI.Common;
using Crm2011.Framework.Core;

namespace ScripEase.UI
{
    internal class MergeWebResourceCommand : ICommand
    {
        private readonly ShellModel _shellModel;
        private readonly WebResourceStatusView _viewModel;

        public MergeWebResourceCommand(ShellModel shellModel, WebResourceStatusView viewModel)
        {
            this._shellModel = shellModel;
            this._viewModel = viewModel;
        }

        public void Execute(object parameter)
        {
            GridListRow[] fileList = this._viewModel.SelectedItems.Where(
                item => EnumHelper<FileSyncStatus>.GetEnumItem(item.SyncStatus) == FileSyncStatus.Conflict).ToArray();

            foreach (GridListRow fileItem in fileList)
            {
                // Example: a template of "%1" "%2" with the file C:\p\a.js yields "C:\p\a.js"
                // followed by the quoted conflict path; any quoting comes from the template.
                string param = Settings.Default.MergeToolArgs.Replace("%1", fileItem.FilePath);
                param = param.Replace("%2", this._shellModel.Project.GetConflictFilePath(fileItem.WebResourceName));
                PublicFunc.RunProcess(Settings.Default.MergeTool, param);
            }
        }

        public bool CanExecute(object parameter)
        {
            return this._viewModel.SelectedItems.Any(
                item => EnumHelper<FileSyncStatus>.GetEnumItem(item.SyncStatus) == FileSyncStatus.Conflict);
        }

        public event EventHandler CanExecuteChanged;
    }
}
