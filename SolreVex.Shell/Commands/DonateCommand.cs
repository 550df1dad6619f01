/*
 * A command, always enabled, that starts the IExplore process on a fixed donation page in a normal
 * window.
 */
using System;
using System.Diagnostics;
using System.Windows.Input;

namespace SolreVex.Shell.Commands
{
	class DonateCommand : ICommand
	{
		public event EventHandler CanExecuteChanged;

		public void Execute(object view)
		{
			PublicFunc.RunProcess(
				"IExplore",
				"https://www.paypal.com/cgi-bin/webscr?cmd=_s-xclick&hosted_button_id=YOUR_BUTTON_ID",
				ProcessWindowStyle.Normal);
		}

		public bool CanExecute(object parameter)
		{
			return true;
		}
	}
}
