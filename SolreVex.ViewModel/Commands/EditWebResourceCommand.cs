/*
 * Opens each selected grid item whose local file exists in the preferred editor, starting one
 * process per file. Notepad.exe is used when the configured editor file is missing. Items without
 * a file on disk are skipped without notice.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Input;

namespace SolreVex.ViewModel.Commands
{
    /// <summary>
    /// Command to open a file for editing
    /// </summary>
    public class EditWebResourceCommand : ICommand
    {
        readonly ShellViewModel _shellViewModel;
        readonly WebResourceGridViewModel _viewModel;
        public EditWebResourceCommand(ShellViewModel shellViewModel, WebResourceGridViewModel viewModel)
        {
            _shellViewModel = shellViewModel;
            _viewModel = viewModel;
        }
        #region ICommand Members

        public void Execute(object parameter)
        {
            var items = _viewModel.SelectedItems.Where(item => File.Exists(item.FilePath)).ToArray();
            // When none of the selected files exists, no process starts, which matches CanExecute
            // returning false for such a selection.
            if (items.Length == 0) return;
            //preferred editor
            string editor = _shellViewModel.ApplicationConfig.Editor;
            if (!File.Exists(editor))
            {
                editor = "Notepad.exe";
            }

            //launch all files
            // Every process gets exactly one quoted file path.
            foreach (var workspaceItem in items)
            {
                // Quoting keeps a path with spaces as one argument. For example, three selected
                // existing files start three separate editor processes.
                PublicFunc.RunProcess(editor, "\"" + workspaceItem.FilePath + "\"");
            }
        }

        public bool CanExecute(object parameter)
        {
            return _viewModel.SelectedItems.Any(item => File.Exists(item.FilePath));
        }

        public event EventHandler CanExecuteChanged;

        #endregion
    }
}
