using System;
using System.IO;
using System.Linq;
using System.Windows.Input;
using SolreVex.Model;

namespace SolreVex.ViewModel.Commands
{
    /// <summary>
    /// Command to open the merge tool for items whose local file differs from the server
    /// </summary>
    public class MergeWebResourceCommand : ICommand
    {
        readonly ShellViewModel _shellViewModel;
        readonly WebResourceGridViewModel _viewModel;
        public MergeWebResourceCommand(ShellViewModel shellViewModel, WebResourceGridViewModel viewModel)
        {
            _shellViewModel = shellViewModel;
            _viewModel = viewModel;
        }
        #region ICommand Members

        /// <summary>
        /// One merge tool process per item; the server content is written to the item's merge
        /// file first.
        /// </summary>
        public void Execute(object parameter)
        {
            var items = _viewModel.SelectedItems.Where(needsMerge).ToArray();
            foreach (WorkspaceItem workspaceItem in items)
            {
                var mergeFileName = Helper.GetMergeFileName(workspaceItem.FilePath);
                File.WriteAllText(mergeFileName, workspaceItem.GetWebResourceContentUTF8());
                // MergeToolArgs is a template: every %1 becomes the local file path and every %2
                // the merge file path, e.g. "%1 %2" turns into both full paths joined by a space.
                string args = _shellViewModel.ApplicationConfig.MergeToolArgs.Replace("%1", workspaceItem.FilePath);
                args = args.Replace("%2", mergeFileName);
                // The paths are not quoted here, so the template must supply quotes for paths with
                // spaces.
                PublicFunc.RunProcess(_shellViewModel.ApplicationConfig.MergeTool, args);
            }
        }

        public bool CanExecute(object parameter)
        {
            return _viewModel.SelectedItems.Any(needsMerge);
        }

        static bool needsMerge(WorkspaceItem item)
        {
            return item.SyncState == FileSyncState.Conflict || item.SyncState == FileSyncState.PendingMerge;
        }

        public event EventHandler CanExecuteChanged;

        #endregion
    }
}
