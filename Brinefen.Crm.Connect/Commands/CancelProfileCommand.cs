/*
 * Closes the connection list window with a Cancel result; always executable, and CanExecuteChanged
 * is never raised by this class.
 */
using System;
using System.Windows.Input;
using System.Windows.Forms;

namespace Brinefen.Crm.Connect.Commands
{
    internal class CancelProfileCommand: ICommand
    {
        readonly ConnectionListView _view;

        public CancelProfileCommand(ConnectionListView view)
        {
          _view = view;
        }

        public void Execute(Object view)
        {
            // Set before Close so the caller reading the dialog result sees Cancel.
            _view.DialogResult = DialogResult.Cancel;
            _view.Close();
        }

        public Boolean CanExecute(Object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged;
    }
}
