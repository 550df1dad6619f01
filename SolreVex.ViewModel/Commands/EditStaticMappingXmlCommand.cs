using System;
using System.IO;
using System.Windows.Input;

namespace SolreVex.ViewModel.Commands
{
    /// <summary>
    /// Opens the static mapping file of the current project in the configured editor.
    /// </summary>
    public class EditStaticMappingXmlCommand : ICommand
    {
        readonly ShellViewModel _viewViewModel;

        public EditStaticMappingXmlCommand(ShellViewModel viewViewModel)
        {
            _viewViewModel = viewViewModel;
        }

        #region ICommand Members

        public void Execute(object parameter)
        {
            String program = _viewViewModel.ApplicationConfig.Editor;
            // Falls back to Notepad when the configured editor path does not exist.
            if (!File.Exists(program))
            {
                program = "Notepad.exe";
            }
            // The path is quoted so a path with spaces reaches the editor as one argument.
            PublicFunc.RunProcess(program,
                "\"" + _viewViewModel.Project.StaticMappingFilePath + "\"");
        }

        public bool CanExecute(object parameter)
        {
            return _viewViewModel.Project != null && !string.IsNullOrEmpty(_viewViewModel.Project.StaticMappingFilePath) &&
                (_viewViewModel.ProjectLoadStatus == ProjectStatus.Connected || _viewViewModel.ProjectLoadStatus == ProjectStatus.LoadedDisconnected);
        }

        public event EventHandler CanExecuteChanged;

        #endregion
    }
}
