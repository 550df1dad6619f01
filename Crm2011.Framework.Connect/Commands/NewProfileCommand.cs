/*
 * Opens a modal editor on a blank profile and, if the user confirms, makes it the view's current
 * profile.
 */
using System;
using System.Windows.Forms;
using System.Windows.Input;

namespace Crm2011.Framework.Connect.Commands
{
	internal class NewProfileCommand : ICommand
	{
		private readonly ConnectionListView _view;


		public NewProfileCommand(ConnectionListView view)
		{
			_view = view;
		}


		#region --- ICommand Member ---

		public void Execute(object view)
		{
			var p = new ConnectionProfile
			        	{
			        			ConnectionId = Guid.NewGuid(),
								ConnectionName = "<new connection>"
			        	};

			var editor = new CrmConnectionEditor();
			editor.SetConnectionProfile(p);

			var dlgResult = editor.ShowDialog();
			// Cancel or close leaves the view unchanged.
			if(dlgResult == DialogResult.OK)
			{
				_view.CurrentProfile = editor.GetConnectionProfile();
			}
			// Disposed after either result, because ShowDialog does not dispose the form.
			editor.Dispose();
		}

		public bool CanExecute(object parameter)
		{
			return true;
		}

		public event EventHandler CanExecuteChanged;

		#endregion
	}
}
