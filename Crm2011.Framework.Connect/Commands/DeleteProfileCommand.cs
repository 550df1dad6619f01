/*
 * Asks the user to confirm, then deletes the profiles selected in a connection list view; the
 * command is available only while something is selected.
 */
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;

namespace Crm2011.Framework.Connect.Commands
{
	class DeleteProfileCommand : ICommand
	{
		readonly ConnectionListView _view;

		public DeleteProfileCommand(ConnectionListView view)
		{
			_view = view;
		}

		/// <summary>
		/// Ignores its argument and uses the view given to the constructor; the dialog's default
		/// button is No.
		/// </summary>
		public void Execute(object view)
		{
			string message = string.Format("Delete {0} profiles?", _view.SelectedItems.Count());

			var result = MessageBox.Show(message, "Profile delete",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

			if (result == DialogResult.Yes)
			{
				_view.DeleteSelectedItems();
			}
		}

		public bool CanExecute(object parameter)
		{
			return _view.SelectedItems.Any();
		}

		public event System.EventHandler CanExecuteChanged;
	}
}
