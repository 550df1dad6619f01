/*
 * Closes the connection list view with a Cancel dialog result.
 */
using System;
using System.Windows.Forms;
using System.Windows.Input;

namespace Crm2011.Framework.Connect.Commands
{
	internal class CancelProfileCommand : ICommand
	{
		private readonly ConnectionListView _view;


		public CancelProfileCommand(ConnectionListView view)
		{
			_view = view;
		}


		#region --- ICommand Member ---

		public void Execute(object view)
		{
			// Set before Close so the caller sees Cancel. The execute argument is ignored.
			_view.DialogResult = DialogResult.Cancel;
			_view.Close();
		}

		public bool CanExecute(object parameter)
		{
			// Always executable, so CanExecuteChanged is never raised.
			return true;
		}

		public event EventHandler CanExecuteChanged;

		#endregion
	}
}
