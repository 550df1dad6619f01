using System;
using System.IO;
using System.Linq;
using System.Windows.Input;
using SolreVex.Shell.Controls;

namespace SolreVex.Shell.Commands
{
    /// <summary>
    /// Command to open a directory in the explorer
    /// </summary>
    class ExploreDirectoryCommand : ICommand
    {
        readonly ShellViewModel _shellViewModel;
        readonly WebResourceStatusView _viewModel;
        public ExploreDirectoryCommand(ShellViewModel shellViewModel, WebResourceStatusView viewModel)
        {
            _shellViewModel = shellViewModel;
            _viewModel = viewModel;
        }
        #region ICommand Members

        /// <summary>
        /// Opens Explorer at the folder of the first selected item only.
        /// </summary>
        public void Execute(object view)
        {
            var selectedItems = _viewModel.SelectedItems.ToList();
            // With no selection, or when the first item has no file, the project directory is used
            // instead.
            string path = selectedItems.Count == 0 || selectedItems[0].FileInfo == null ? _shellViewModel.Project.ProjectDirectory : "\"" + selectedItems[0].FileInfo.Directory + "\"";
            PublicFunc.RunProcess("Explorer.exe", path);
        }

        public bool CanExecute(object parameter)
        {
            
            // Available in any state except Closed.
            return (_shellViewModel.ProjectLoadStatus != ProjectStatus.Closed);
        }

        public event EventHandler CanExecuteChanged;

        #endregion
    }
}
