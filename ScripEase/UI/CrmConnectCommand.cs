/*
 * Command that shows a connection string editor filled with the project's current connection
 * string and, when the user confirms, publishes the edited string in clear text as a
 * ConnectionChangedEvent on the shell's event aggregator. It writes nothing to the project itself.
 */
using System;
using System.Windows.Input;
using Crm2011.Connect;
using ScripEase.UI;
using SolreVex.UI.Common;

namespace ScripEase.UI
{
    internal class CrmConnectCommand : ICommand
    {
        private readonly ShellModel _viewModel;

        public CrmConnectCommand(ShellModel viewModel)
        {
            this._viewModel = viewModel;
        }

        public void Execute(object view)
        {
            var dialog = new CrmConnectionStringEditor();
            dialog.SetCrmConnectionString(new CrmConnectionString(_viewModel.Project.Data.ConnectionString));
            var result = dialog.ShowDialog(view as System.Windows.Forms.Control);
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                CrmConnectionString connectionString = dialog.GetCrmConnectionString();
                _viewModel.EventAggregator.GetEvent<ConnectionChangedEvent>().
                    Publish(new ConnectionChangedEventArgs(connectionString.GetConnectionStringClearText()));
            }
            // The dialog is disposed whether the user chose OK or cancelled.
            dialog.Dispose();
        }

        public bool CanExecute(object parameter)
        {
            return this._viewModel.ProjectLoadStatus == ProjectStatus.Loaded ||
                   this._viewModel.ProjectLoadStatus == ProjectStatus.NewProject;
        }

        public event EventHandler CanExecuteChanged;
    }
}
