using System;
using System.Linq;
using System.Windows.Input;
using SolreVex.Shell.Controls;

namespace SolreVex.Shell.Commands
{
    /// <summary>
    /// Command to open the merge tool for merged files
    /// </summary>
    class MergeWebResourceCommand : ICommand
    {
        readonly ShellViewModel _shellViewModel;
        readonly WebResourceStatusView _viewModel;
        public MergeWebResourceCommand(ShellViewModel shellViewModel, WebResourceStatusView viewModel)
        {
            _shellViewModel = shellViewModel;
            _viewModel = viewModel;
        }
        #region ICommand Members

        /// <summary>
        /// Only items in Merge status are opened, one merge tool process per item.
        /// </summary>
        public void Execute(object parameter)
        {
            var mappings = _viewModel.SelectedItems.Where(item=> item.SyncStatus == FileSyncStatus.Merge).ToArray();
            foreach (MappingModel mappingModel in mappings)
            {
                // MergeToolArgs is a template: every %1 becomes the local file path and every %2
                // the merge file path, e.g. "%1 %2" turns into both full paths joined by a space.
                string args = SolreVex.Shell.Properties.Settings.Default.MergeToolArgs.Replace("%1", mappingModel.FileInfo.FullName);
                args = args.Replace("%2", ConflictResolver.GetMergeFileName(mappingModel.FileInfo.FullName));
                // The paths are not quoted here, so the template must supply quotes for paths with
                // spaces.
                PublicFunc.RunProcess(SolreVex.Shell.Properties.Settings.Default.MergeTool, args);
            }
        }

        public bool CanExecute(object parameter)
        {
            return _viewModel.SelectedItems.Any(item => item.SyncStatus == FileSyncStatus.Merge || item.SyncStatus == FileSyncStatus.Conflict);
        }

        public event EventHandler CanExecuteChanged;

        #endregion
    }
}
