/*
 * Lets the user edit the profile selected in a ConnectionListView. Execute opens a
 * CrmConnectionEditor filled with the view's current profile. Only when that dialog returns OK is
 * the edited profile written back to the view.
 */
using Crm2011.Framework.Connect;
using System;
using System.Windows.Forms;
using System.Linq;

namespace Crm2011.Framework.Connect.Commands
{
    internal class EditProfileCommand : System.Windows.Input.ICommand
    {
        private readonly ConnectionListView _view;

        public EditProfileCommand(ConnectionListView view)
        {
            _view = view;
        }

        /// <summary>
        /// The argument is ignored; the view given to the constructor is used.
        /// </summary>
        public void Execute(object view)
        {
            var connectionView = new CrmConnectionEditor();

            connectionView.SetConnectionProfile(_view.CurrentProfile);

            var result = connectionView.ShowDialog();

            if (result == DialogResult.OK)
            {
                _view.CurrentProfile = connectionView.GetConnectionProfile();

            }
            // Runs after both OK and cancel.
            connectionView.Dispose();
        }

        public bool CanExecute(object parameter)
        {
            return _view.SelectedItems.Count() == 1;
        }

        public event EventHandler CanExecuteChanged;
    }
}
