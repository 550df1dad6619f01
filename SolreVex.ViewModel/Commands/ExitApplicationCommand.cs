using System;
using System.Windows.Forms;
using System.Windows.Input;
using Brinefen.Core.WinForm;

namespace SolreVex.ViewModel.Commands
{
    /// <summary>
    /// Command to close the application
    /// </summary>
    public class ExitApplicationCommand : ICommand
    {
        readonly WebResourceGridViewModel _viewModel;
        public ExitApplicationCommand(WebResourceGridViewModel viewModel)
        {
            _viewModel = viewModel;
        }
        #region ICommand Members

        /// <summary>
        /// The shell window that holds the grid closes its project and itself.
        /// </summary>
        public void Execute(object view)
        {
            var shellView = ((Control)_viewModel.View).FindForm() as IView;
            shellView?.CloseView();
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged;

        #endregion
    }
}
