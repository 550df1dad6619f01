/*
 * Disconnects from the CRM server by handing the work to the shell view model. The command is
 * enabled only while the project status is Connected.
 */
using System;
using System.Windows.Input;

namespace SolreVex.ViewModel.Commands
{
    /// <summary>
    /// Command to disconnect from the CRM server
    /// </summary>
    public class CrmDisconnectCommand : ICommand
    {
        readonly ShellViewModel _shellViewModel;
        public CrmDisconnectCommand(ShellViewModel shellViewModel)
        {
            _shellViewModel = shellViewModel;
        }
        #region ICommand Members

        public void Execute(object view)
        {
            // The shell view model does all of the disconnect work, and this command keeps no
            // state of its own.
            _shellViewModel.Disconnect();
        }

        public bool CanExecute(object parameter)
        {
            return (_shellViewModel.ProjectLoadStatus == ProjectStatus.Connected);
        }

        public event EventHandler CanExecuteChanged;

        #endregion
    }
}
