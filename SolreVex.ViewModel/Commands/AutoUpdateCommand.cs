/*
 * Two commands each flip one boolean flag in the open project's data and save it at once with
 * ProjectFileConfigurationProvider.Save. Both commands are enabled whenever the project is not
 * Closed. The auto-update toggle also copies the new value onto the shell view model, so the shell
 * picks up the flag as soon as it is saved.
 */
using System;
using System.Windows.Input;
using SolreVex.Model;

namespace SolreVex.ViewModel.Commands
{
    /// <summary>
    /// Command to toggle automatic publishing of the project
    /// </summary>
    public class AutoPublishCommand : ICommand
    {
        readonly ShellViewModel _shellViewModel;
        public AutoPublishCommand(ShellViewModel shellViewModel)
        {
            _shellViewModel = shellViewModel;
        }
        #region ICommand Members

        public void Execute(object view)
        {
            _shellViewModel.Project.Data.AutoPublish = !_shellViewModel.Project.Data.AutoPublish;
            ProjectFileConfigurationProvider.Save(_shellViewModel.Project.Data);
        }

        public bool CanExecute(object parameter)
        {
            // Any status other than Closed counts, including LoadedDisconnected, so the flag can
            // be toggled without a server connection.
            return (_shellViewModel.ProjectLoadStatus != ProjectStatus.Closed);
        }

        public event EventHandler CanExecuteChanged;

        #endregion
    }

    /// <summary>
    /// Command to toggle automatic updating of the project
    /// </summary>
    public class AutoUpdateCommand : ICommand
    {
        readonly ShellViewModel _shellViewModel;
        public AutoUpdateCommand(ShellViewModel shellViewModel)
        {
            _shellViewModel = shellViewModel;
        }
        #region ICommand Members

        public void Execute(object view)
        {
            _shellViewModel.Project.Data.AutoUpdate = !_shellViewModel.Project.Data.AutoUpdate;
            ProjectFileConfigurationProvider.Save(_shellViewModel.Project.Data);
            // This runs after Save and reads the flag back from the project data, so the shell
            // view model matches the saved value.
            _shellViewModel.AutoUpdate = _shellViewModel.Project.Data.AutoUpdate;
        }

        public bool CanExecute(object parameter)
        {
            return (_shellViewModel.ProjectLoadStatus != ProjectStatus.Closed);
        }

        public event EventHandler CanExecuteChanged;

        #endregion
    }
}
