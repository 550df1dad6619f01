/*
 * Opens the loaded project's file in an external editor. The command is enabled only while a
 * project is loaded, whether connected or not.
 */
using System.Windows;
using System.Windows.Input;
using SolreVex.Shell.Events;
using System;
using System.IO;
using SolreVex.Shell.Properties;

namespace SolreVex.Shell.Commands
{
    internal class EditProjectXmlCommand : ICommand
    {
        private readonly ShellModel _viewModel;

        public EditProjectXmlCommand(ShellModel viewModel)
        {
            _viewModel = viewModel;
        }

        #region ICommand Members

        public void Execute(object parameter)
        {
            string editor = Settings.Default.Editor;
            // A setting that names no existing file falls back to Notepad.exe.
            if (!File.Exists(editor))
            {
                editor = "Notepad.exe";
            }
            // The path is quoted, so a path with spaces reaches the editor as a single argument.
            PublicFunc.RunProcess(editor, "\"" + _viewModel.Project.Data.FilePath + "\"");
        }

        public bool CanExecute(object parameter)
        {
            return _viewModel.ProjectLoadStatus == ProjectStatus.Connected ||
                   _viewModel.ProjectLoadStatus == ProjectStatus.LoadedDisconnected;
        }

        public event EventHandler CanExecuteChanged;

        #endregion
    }
}
