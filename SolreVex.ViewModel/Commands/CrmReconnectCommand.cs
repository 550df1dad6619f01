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
        readonly ShellViewModel _viewViewModel;
        public CrmReconnectCommand(ShellViewModel viewViewModel)
        {
            _viewViewModel = viewViewModel;
        }
        #region ICommand Members

        /// <summary>
        /// Enabled while a project is loaded and its profile is known.
        /// </summary>
        public void Execute(object view)
        {
            _viewViewModel.Reconnect();
        }

        public bool CanExecute(object parameter)
        {
            return (_viewViewModel.ProjectLoadStatus == ProjectStatus.Connected ||
                    _viewViewModel.ProjectLoadStatus == ProjectStatus.LoadedDisconnected) &&
                   ConnectionList.Current.Items.Any(p => p.ConnectionId == _viewViewModel.Project.Data.ConnectionId);
        }

        public event EventHandler CanExecuteChanged;

        #endregion
    }
}
