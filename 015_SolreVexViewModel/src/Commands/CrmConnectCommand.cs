using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;
using Crm2011.Framework.Connect;
using SolreVex.Shell.Events;

namespace SolreVex.Shell.Commands
{
    /// <summary>
    /// Command to connect to a CRM server
    /// </summary>
    class CrmConnectCommand : ICommand
    {
        readonly ShellViewModel _viewViewModel;
        public CrmConnectCommand(ShellViewModel viewViewModel)
        {
            _viewViewModel = viewViewModel;
        }
        #region ICommand Members

        /// <summary>
        /// Connecting is not done here; the chosen profile is announced through the event
        /// aggregator and subscribers act on it.
        /// </summary>
        public void Execute(object view)
        {
            var dlg = new ConnectionListView();
            dlg.Initialize();
            // Preselects the profile matching the project's saved ConnectionId, or none when no
            // profile matches.
            dlg.CurrentProfile = ConnectionList.Current.Items.FirstOrDefault(p => p.ConnectionId == _viewViewModel.Project.Data.ConnectionId);
            DialogResult drt = dlg.ShowDialog();
            // Cancelling the dialog publishes nothing.
            if (drt == DialogResult.OK) _viewViewModel.EventAggregator.GetEvent<ConnectionStringChangedEvent>().Publish(new ConnectionStringChangedEventArgs(dlg.CurrentProfile.GetCrmConnectionString(), dlg.CurrentProfile.ConnectionId));
        }

        public bool CanExecute(object parameter)
        {
            return (_viewViewModel.ProjectLoadStatus == ProjectStatus.LoadedDisconnected);
        }

        public event EventHandler CanExecuteChanged;

        #endregion
    }
}
