/*
 * Asks the user to confirm, then deletes the view's selected profiles; executable only while at
 * least one item is selected, and CanExecuteChanged is never raised.
 */
using System;
using System.Windows.Input;
using System.Windows.Forms;
using System.Linq;

namespace Brinefen.Crm.Connect.Commands
{
    internal class DeleteProfileCommand : ICommand
    {
        readonly ConnectionListView _view;
        
        public DeleteProfileCommand(ConnectionListView view)
        {
            _view = view;
        }

        public void Execute(Object view)
        {
            // Button2 makes No the default, so Enter declines; with three items selected the
            // prompt reads Delete 3 profiles?
            if (
                DialogResult.Yes == MessageBox.Show(String.Format("Delete {0} profiles?", _view.SelectedItems.Count())
                    , "Profile delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                )
            {
                _view.DeleteSelectedItems();
            }
        }

        public Boolean CanExecute(Object parameter)
        {
            return _view.SelectedItems.Any();
        }

        public event EventHandler CanExecuteChanged;
    }
}
