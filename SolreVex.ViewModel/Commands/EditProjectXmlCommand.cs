/*
 * Opens the project file at Project.Data.FilePath in the configured editor. If no file exists at
 * the editor's path, Notepad.exe is used instead. The command is enabled while a project is
 * loaded, whether or not it is connected.
 */
using System;
using System.IO;
using System.Windows.Input;

namespace SolreVex.ViewModel.Commands
{
    public class EditProjectXmlCommand : ICommand
    {
        readonly ShellViewModel _shellViewModel;

        public EditProjectXmlCommand(ShellViewModel shellViewModel)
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
            // The path is wrapped in quotes so that a path containing spaces reaches the editor as
            // a single argument.
            PublicFunc.RunProcess(program,
                "\"" + _shellViewModel.Project.Data.FilePath + "\"");
        }

        public bool CanExecute(object parameter)
        {
            return (_shellViewModel.ProjectLoadStatus == ProjectStatus.Connected || _shellViewModel.ProjectLoadStatus == ProjectStatus.LoadedDisconnected);
            
        }

        public event EventHandler CanExecuteChanged;

        #endregion
    }
}
