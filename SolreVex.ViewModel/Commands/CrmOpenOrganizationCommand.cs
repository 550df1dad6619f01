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
        readonly ShellViewModel _shellViewModel;
        public CrmOpenOrganizationCommand(ShellViewModel shellViewModel)
        {
            _shellViewModel = shellViewModel;
        }
        #region ICommand Members

        /// <summary>
        /// Launches Internet Explorer, as the Donate command does.
        /// </summary>
        public void Execute(object view)
        {
            PublicFunc.RunProcess("IExplore", _shellViewModel.GetOrganizationUrl(), ProcessWindowStyle.Normal);
        }

        public bool CanExecute(object parameter)
        {
            return (_shellViewModel.ProjectLoadStatus == ProjectStatus.Connected);
        }

        public event EventHandler CanExecuteChanged;

        #endregion
    }
}
