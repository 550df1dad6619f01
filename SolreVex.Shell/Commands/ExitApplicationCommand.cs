/*
 * Command that closes the application through the shell model. CanExecute blocks exit while a
 * connection attempt is in progress, and it also checks the selected web resource rows of the
 * status view.
 */
using System;
using System.Linq;
using System.Windows.Input;
using SolreVex.Shell.Controls;
using SolreVex.Shell.Properties;
using Crm2011.Framework.Core;

namespace SolreVex.Shell.Commands
{
    internal class ExitApplicationCommand : ICommand
    {
        private readonly ShellModel _shellModel;
        private readonly WebResourceStatusView _viewModel;

        public ExitApplicationCommand(ShellModel shellModel, WebResourceStatusView viewModel)
        {
            _shellModel = shellModel;
            _viewModel = viewModel;
        }

        public void Execute(object view)
        {
            _shellModel.CloseApp();
        }

        public bool CanExecute(object parameter)
        {
            // While the project is Connecting the command is disabled, so the application is not
            // closed during a connection attempt.
            return _shellModel.ProjectLoadStatus != Events.ProjectStatus.Connecting &&
                   !_viewModel.SelectedItems.Any(
                       item =>
                           item.SyncStatus == FileSyncStatus.OutOfSync.ToString() &&
                           item.SyncStatus == FileSyncStatus.Synchronized.ToString());
        }

        public event EventHandler CanExecuteChanged;
    }
}
