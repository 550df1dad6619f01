using System;
using System.Diagnostics;
using System.Windows.Input;

namespace SolreVex.ViewModel.Commands
{
    /// <summary>
    /// Command to open the connected organization in the browser
    /// </summary>
    public class CrmOpenOrganizationCommand : ICommand
    {
        readonly ShellViewModel _viewViewModel;
        public CrmOpenOrganizationCommand(ShellViewModel viewViewModel)
        {
            _viewViewModel = viewViewModel;
        }
        #region ICommand Members

        /// <summary>
        /// Launches Internet Explorer, as the Donate command does.
        /// </summary>
        public void Execute(object view)
        {
            PublicFunc.RunProcess("IExplore", _viewViewModel.GetOrganizationUrl(), ProcessWindowStyle.Normal);
        }

        public bool CanExecute(object parameter)
        {
            return (_viewViewModel.ProjectLoadStatus == ProjectStatus.Connected);
        }

        public event EventHandler CanExecuteChanged;

        #endregion
    }
}
