/*
 * Opens Explorer on the folder of the first selected item, or on the project directory when
 * nothing is selected or that item has no file path. The command is enabled whenever the project
 * is not Closed.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Input;

namespace SolreVex.ViewModel.Commands
{
    /// <summary>
    /// Command to open a directory in the explorer
    /// </summary>
    public class ExploreDirectoryCommand : ICommand
    {
        readonly ShellViewModel _shellViewModel;
        readonly WebResourceGridViewModel _viewModel;
        public ExploreDirectoryCommand(ShellViewModel shellViewModel, WebResourceGridViewModel viewModel)
        {
            _shellViewModel = shellViewModel;
            _viewModel = viewModel;
        }
        #region ICommand Members

        public void Execute(object view)
        {
            var selectedItems = _viewModel.SelectedItems.ToList();
            // Only the first selected item counts. For example, a first item at C:\a\b.js opens
            // "C:\a", quoted so that spaces survive.
            string path = selectedItems.Count == 0 || selectedItems[0].FilePath == null ? "\"" + _shellViewModel.Project.ProjectDirectory + "\"" : "\"" + Path.GetDirectoryName(selectedItems[0].FilePath) + "\"";
            PublicFunc.RunProcess("Explorer.exe", path);
        }

        public bool CanExecute(object parameter)
        {
            
            return (_shellViewModel.ProjectLoadStatus != ProjectStatus.Closed);
        }

        public event EventHandler CanExecuteChanged;

        #endregion
    }
}
