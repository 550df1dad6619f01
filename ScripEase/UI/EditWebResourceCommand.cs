/*
 * Command that opens every selected web resource file in the configured editor, or in Notepad.exe
 * when that setting does not name an existing file. Each file gets its own editor process, and the
 * command is enabled whenever at least one row is selected.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Input;
using SolreVex.UI.Common;
using ScripEase.UI.controls.ControlBindingDataSet;
using ScripEase.UI.Properties;

namespace ScripEase.UI
{
    internal class EditWebResourceCommand : ICommand
    {
        private readonly WebResourceStatusView _viewModel;

        public EditWebResourceCommand(WebResourceStatusView viewModel)
        {
            _viewModel = viewModel;
        }

        public void Execute(object parameter)
        {
            GridListRow[] fileNames = _viewModel.SelectedItems.ToArray();
            // An empty selection returns before the editor path is resolved or any process starts.
            if (fileNames.Length == 0)
            {
                return;
            }

            string app = Settings.Default.Editor;
            if (!File.Exists(app))
            {
                app = "Notepad.exe";
            }

            var param = string.Empty;
            foreach (GridListRow fileItem in fileNames)
            {
                param = "\"" + fileItem.FilePath + "\"";
                PublicFunc.RunProcess(app, param);
            }
        }

        public bool CanExecute(object parameter)
        {
            return _viewModel.SelectedItems.Any();
        }

        public event EventHandler CanExecuteChanged;
    }
}
