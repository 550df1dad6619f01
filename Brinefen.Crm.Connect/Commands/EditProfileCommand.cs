/*
 * Edits the view's current profile in a modal connection editor, writing the result back only when
 * the dialog returns OK; executable only with exactly one item selected.
 */
using System;
using System.Windows.Input;
using System.Windows.Forms;
using System.Linq;

namespace Brinefen.Crm.Connect.Commands
{
    internal class EditProfileCommand: ICommand
    {
        readonly ConnectionListView _view;
      
        public EditProfileCommand(ConnectionListView view)
        {
            _view = view;
        }

        public void Execute(Object view)
        {
            var editor = new CrmConnectionEditor();
            editor.SetConnectionProfile(_view.CurrentProfile);
            if (DialogResult.OK == editor.ShowDialog())
            {
                _view.CurrentProfile = editor.GetConnectionProfile();
            }
            // A form shown with ShowDialog is not disposed on close, so it is released here.
            editor.Dispose();
        }

        public Boolean CanExecute(Object parameter)
        {
            return 1 == _view.SelectedItems.Count();
        }

        public event EventHandler CanExecuteChanged;
    }
}
