/*
 * Accepts the profile selected in a ConnectionListView by closing the view with DialogResult.OK,
 * and is enabled only while exactly one item is selected.
 */
using System;
using System.Linq;
using Crm2011.Framework.Connect;
using System.Windows.Forms;

namespace Crm2011.Framework.Connect.Commands
{
    internal class SelectProfileCommand : System.Windows.Input.ICommand
    {
        private readonly ConnectionListView _view;

        public SelectProfileCommand(ConnectionListView view)
        {
            _view = view;
        }

        public void Execute(object view)
        {
            // Set before Close so the form closes reporting OK.
            _view.DialogResult = DialogResult.OK;
            _view.Close();
        }

        public bool CanExecute(object parameter)
        {
            return _view.SelectedItems.Count() == 1;
        }

        public event EventHandler CanExecuteChanged;
    }

}
