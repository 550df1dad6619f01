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
        /// <summary>
        /// Toggles the flag and writes the project file at once, so the choice persists without a
        /// separate save.
        /// </summary>
        readonly ShellViewModel _viewViewModel;
        public AutoPublishCommand(ShellViewModel viewViewModel)
        {
            _viewViewModel = viewViewModel;
        }
        #region ICommand Members

        public void Execute(object view)
        {
            _viewViewModel.Project.Data.AutoPublish = !_viewViewModel.Project.Data.AutoPublish;
            ProjectFileConfigurationProvider.Save(_viewViewModel.Project.Data);
        }

        /// <summary>
        /// Enabled in every project state except Closed.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            return (_viewViewModel.ProjectLoadStatus != ProjectStatus.Closed);
        }

        public event EventHandler CanExecuteChanged;

        #endregion
    }

    /// <summary>
    /// Command to toggle automatic updating of the project
    /// </summary>
    public class AutoUpdateCommand : ICommand
    {
        /// <summary>
        /// Same pattern as AutoPublishCommand: the new AutoUpdate value is saved to the project
        /// file immediately after toggling.
        /// </summary>
        readonly ShellViewModel _viewViewModel;
        public AutoUpdateCommand(ShellViewModel viewViewModel)
        {
            _viewViewModel = viewViewModel;
        }
        #region ICommand Members

        public void Execute(object view)
        {
            _viewViewModel.Project.Data.AutoUpdate = !_viewViewModel.Project.Data.AutoUpdate;
            ProjectFileConfigurationProvider.Save(_viewViewModel.Project.Data);
            _viewViewModel.AutoUpdate = _viewViewModel.Project.Data.AutoUpdate;
        }

        /// <summary>
        /// Available whenever a project is loaded, whether or not it is connected.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            return (_viewViewModel.ProjectLoadStatus != ProjectStatus.Closed);
        }

        public event EventHandler CanExecuteChanged;

        #endregion
    }
}
