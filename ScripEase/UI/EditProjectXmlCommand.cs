/*
 * Command that opens the project file in the editor set in application settings, falling back to
 * Notepad.exe when that path does not name an existing file; it is available for loaded or newly
 * created projects.
 */
using System;
using System.IO;
using System.Windows.Input;
using SolreVex.UI.Common;
using ScripEase.UI.Properties;

namespace ScripEase.UI
{
    internal class EditProjectXmlCommand : ICommand
    {
        private readonly ShellModel _viewModel;

        public EditProjectXmlCommand(ShellModel viewModel)
        {
            this._viewModel = viewModel;
        }

        public void Execute(object parameter)
        {
            string app = Settings.Default.Editor;
            if (!File.Exists(app) )
            {
                app = "Notepad.exe";
            }

            // Quoting keeps a project path with spaces as a single argument.
            PublicFunc.RunProcess(app, "\"" + this._viewModel.Project.Data.FilePath + "\"");
        }

        public bool CanExecute(object parameter)
        {
            return this._viewModel.ProjectLoadStatus == ProjectStatus.Loaded ||
                   this._viewModel.ProjectLoadStatus == ProjectStatus.NewProject;
        }

        public event EventHandler CanExecuteChanged;
    }
}
