using System;
using System.IO;
using System.Linq;
using System.Windows.Input;
using SolreVex.Shell.Controls;

namespace SolreVex.Shell.Commands
{
    /// <summary>
    /// Command to open a file for editing
    /// </summary>
    class EditWebResourceCommand : ICommand
    {
        readonly WebResourceStatusView _viewModel;
        public EditWebResourceCommand(WebResourceStatusView viewModel)
        {
            _viewModel = viewModel;
        }
        #region ICommand Members

        /// <summary>
        /// Starts one editor process per selected file.
        /// </summary>
        public void Execute(object parameter)
        {
            var items = _viewModel.SelectedItems.ToArray();
            // An empty selection returns before the editor setting is read.
            if (items.Length == 0) return;
            //preferred editor
            string editor = SolreVex.Shell.Properties.Settings.Default.Editor;
            if (!File.Exists(editor))
            {
                editor = "Notepad.exe";
            }

            //launch all files
            var args = "";
            // args is rebuilt each pass, so every process gets exactly one quoted file path.
            foreach (var mappingModel in items)
            {
                args = "\"" + mappingModel.FileInfo.FullName + "\"";
                PublicFunc.RunProcess(editor, args);
            }
        }

        public bool CanExecute(object parameter)
        {
            return _viewModel.SelectedItems.Any();
        }

        public event EventHandler CanExecuteChanged;

        #endregion
    }
}
