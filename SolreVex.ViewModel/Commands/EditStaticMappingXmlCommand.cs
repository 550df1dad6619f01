/*
 * Opens the project's static mapping file in the configured editor, or in Notepad.exe when no file
 * exists at the editor's path.
 */
using System;
using System.IO;
using System.Windows.Input;

namespace SolreVex.ViewModel.Commands
{
    public class EditStaticMappingXmlCommand : ICommand
    {
        readonly ShellViewModel _shellViewModel;

        public EditStaticMappingXmlCommand(ShellViewModel shellViewModel)
        {
            _shellViewModel = shellViewModel;
        }

        #region ICommand Members

        public void Execute(object parameter)
        {
            String program = _shellViewModel.ApplicationConfig.Editor;
            if (!File.Exists(program))
            {
                program = "Notepad.exe";
            }
            PublicFunc.RunProcess(program,
                "\"" + _shellViewModel.Project.StaticMappingFilePath + "\"");
        }

        public bool CanExecute(object parameter)
        {
            // The null and empty checks come before the status check, so the command stays
            // disabled when no mapping file is set, even if a project is loaded.
            return _shellViewModel.Project != null && !string.IsNullOrEmpty(_shellViewModel.Project.StaticMappingFilePath) &&
                (_shellViewModel.ProjectLoadStatus == ProjectStatus.Connected || _shellViewModel.ProjectLoadStatus == ProjectStatus.LoadedDisconnected);
        }

        public event EventHandler CanExecuteChanged;

        #endregion
    }
}
