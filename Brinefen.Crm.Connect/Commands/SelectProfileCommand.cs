/*
 * Closes the connection list window with an OK result to accept the selection; executable only
 * with exactly one item selected, though CanExecuteChanged is never raised.
 */
using System;
using System.Linq;
using System.Windows.Input;
using System.Windows.Forms;

namespace Brinefen.Crm.Connect.Commands
{
    internal class SelectProfileCommand : ICommand
    {
        readonly ConnectionListView _view;

        public SelectProfileCommand(ConnectionListView view)
        {
            _view = view;
        }

        public void Execute(Object view)
        {
            _view.DialogResult = DialogResult.OK;
            _view.Close();
        }

        public Boolean CanExecute(Object parameter)
        {
            return 1 == _view.SelectedItems.Count();
        }

        public event EventHandler CanExecuteChanged;
    }
}
