using System;
using System.Linq;
using Brinefen.Crm.Connect;
using System.Windows.Input;

namespace SolreVex.ViewModel.Commands
{
    /// <summary>
    /// Command to connect again with the profile last used
    /// </summary>
    public class CrmReconnectCommand : ICommand
    {
        readonly ShellViewModel _shellViewModel;
        public CrmReconnectCommand(ShellViewModel shellViewModel)
        {
            _shellViewModel = shellViewModel;
        }
        #region ICommand Members

        /// <summary>
        /// Enabled while a project is loaded and its profile is known.
        /// </summary>
        public void Execute(object view)
        {
            _shellViewModel.Reconnect();
        }

        public bool CanExecute(object parameter)
        {
            return (_shellViewModel.ProjectLoadStatus == ProjectStatus.Connected ||
                    _shellViewModel.ProjectLoadStatus == ProjectStatus.LoadedDisconnected) &&
                   ConnectionList.Current.Items.Any(p => p.ConnectionId == _shellViewModel.Project.Data.ConnectionId);
        }

        public event EventHandler CanExecuteChanged;

        #endregion
    }
}
