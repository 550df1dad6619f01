/*
 * Builds a profile with a fresh Guid and a placeholder name, edits it in a modal connection
 * editor, and makes it the view's current profile only on OK; always executable.
 */
using System;
using System.Windows.Input;
using System.Windows.Forms;

namespace Brinefen.Crm.Connect.Commands
{
    internal class NewProfileCommand: ICommand
    {
        readonly ConnectionListView _view;
       
        public NewProfileCommand(ConnectionListView view)
        {
            _view = view;
        }

        public void Execute(Object view)
        {
            var p = new ConnectionProfile { ConnectionId = Guid.NewGuid(), ConnectionName = "<new connection>" };
            var editor = new CrmConnectionEditor();
            editor.SetConnectionProfile(p);
            if (DialogResult.OK == editor.ShowDialog())
            {
                _view.CurrentProfile = editor.GetConnectionProfile();
            }
            // Modal forms are not disposed on close, so the editor is released here.
            editor.Dispose();
        }

        public Boolean CanExecute(Object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged;
    }
}
