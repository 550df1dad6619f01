using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;
using Brinefen.Crm.Connect;

namespace SolreVex.ViewModel.Commands
{
    /// <summary>
    /// Command to connect to a CRM server
    /// </summary>
    public class CrmConnectCommand : ICommand
    {
        readonly ShellViewModel _shellViewModel;
        public CrmConnectCommand(ShellViewModel shellViewModel)
        {
            _shellViewModel = shellViewModel;
        }
        #region ICommand Members

        /// <summary>
        /// The chosen profile is handed to the shell view model, which connects with it.
        /// </summary>
        public void Execute(object view)
        {
            var dlg = new ConnectionListView();
            dlg.Initialize();
            // Preselects the profile matching the project's saved ConnectionId, or none when no
            // profile matches.
            dlg.CurrentProfile = ConnectionList.Current.Items.FirstOrDefault(p => p.ConnectionId == _shellViewModel.Project.Data.ConnectionId);
            DialogResult result = dlg.ShowDialog();
            // Cancelling the dialog connects nothing.
            if (result == DialogResult.OK) _shellViewModel.Connect(dlg.CurrentProfile);
            dlg.Dispose();
        }

        public bool CanExecute(object parameter)
        {
            return (_shellViewModel.ProjectLoadStatus == ProjectStatus.LoadedDisconnected);
        }

        public event EventHandler CanExecuteChanged;

        #endregion
    }
}
