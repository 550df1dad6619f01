using System;
using System.Windows.Input;

namespace SolreVex.Shell.Commands
{
    /// <summary>
    ///     Closes the currently loaded Project.
    /// </summary>
    internal class ProjectCloseCommand : ICommand
    {
        private readonly ShellViewModel _shellViewModel;

        /// <summary>
        ///     Closes the currently loaded Project.
        /// </summary>
        /// <param name="shellViewModel">The <see cref="ShellViewModel" /> to use.</param>
        public ProjectCloseCommand(ShellViewModel shellViewModel)
        {
            _shellViewModel = shellViewModel;
        }

        /// <summary>
        ///     Closes the currently loaded Project.
        /// </summary>
        /// <param name="view">The view which is initiating the command.</param>
        public void Execute(object view)
        {
            // Execute does not check CanExecute itself, so callers rely on the command binding to
            // honour it.
            _shellViewModel.CloseProject();
        }

        /// <summary>
        ///     Determines whether the command can run.
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public bool CanExecute(object parameter)
        {
            // Closing is allowed only when a project is Connected or LoadedDisconnected. Every
            // other status, including Connecting, disables the command.
            return _shellViewModel.ProjectLoadStatus == ProjectStatus.Connected ||
                   _shellViewModel.ProjectLoadStatus == ProjectStatus.LoadedDisconnected;
        }

        /// <summary>
        ///     Occurs when the result of CanExecute may have changed.
        /// </summary>
        public event EventHandler CanExecuteChanged;
    }
}
