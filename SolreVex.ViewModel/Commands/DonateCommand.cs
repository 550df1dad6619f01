/*
 * Opens a fixed donation page by starting the IExplore process with its URL in a normal window.
 * The command is always enabled.
 */
using System;
using System.Diagnostics;
using System.Windows.Input;

namespace SolreVex.ViewModel.Commands
{
    /// <summary>
    /// Command to open the donation page
    /// </summary>
    public class DonateCommand : ICommand
    {
        #region ICommand Members

        public void Execute(object view)
        {
          PublicFunc.RunProcess("IExplore", "https://www.paypal.com/cgi-bin/webscr?cmd=_s-xclick&hosted_button_id=YOUR_BUTTON_ID", ProcessWindowStyle.Normal);
        }

        public bool CanExecute(object parameter)
        {
            // It needs no project or connection, so it is available in every project status.
            return true;
        }

        public event EventHandler CanExecuteChanged;

        #endregion
    }
}
