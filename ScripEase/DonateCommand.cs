/*
 * Command that launches IExplore on a fixed donation web address in a normal window; it keeps the
 * shell model and status view it is given, but Execute reads neither, and CanExecute returns true
 * in every state.
 */
using System;
using System.Diagnostics;
using System.Windows.Input;
using ScripEase.UI;
using SolreVex.UI.Common;

namespace ScripEase
{
    internal class DonateCommand : ICommand
    {
        private readonly ShellModel _shellModel;
        private readonly WebResourceStatusView _viewModel;

        public DonateCommand(ShellModel shellModel, WebResourceStatusView viewModel)
        {
            this._shellModel = shellModel;
            this._viewModel = viewModel;
        }

        public void Execute(object view)
        {
            PublicFunc.RunProcess("IExplore", "https://www.paypal.com/cgi-bin/webscr?cmd=_s-xclick&hosted_button_id=YOUR_BUTTON_ID", ProcessWindowStyle.Normal);
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged;
    }
}
