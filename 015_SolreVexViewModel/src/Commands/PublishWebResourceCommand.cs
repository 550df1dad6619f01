using System;
using System.Linq;
using System.Windows.Input;
using SolreVex.Shell.Controls;

namespace SolreVex.Shell.Commands
{
    /// <summary>
    /// Command to publish locally modified files
    /// </summary>
    class PublishWebResourceCommand : ICommand
    {
        readonly ShellViewModel _shellViewModel;
        readonly WebResourceStatusView _viewModel;
        public PublishWebResourceCommand(ShellViewModel shellViewModel, WebResourceStatusView viewModel)
        {
            _shellViewModel = shellViewModel;
            _viewModel = viewModel;
        }
        #region ICommand Members

        /// <summary>
        /// Only items in LocalMod status are published, one call per item in selection order.
        /// </summary>
        public void Execute(object parameter)
        {
            var mappings = _viewModel.SelectedItems.Where(item => item.SyncStatus == FileSyncStatus.LocalMod).ToArray();
            foreach (MappingModel mappingModel in mappings)
            {
                _shellViewModel.Project.PublishWebResource(mappingModel);
            }
        }

        /// <summary>
        /// Enabled when at least one selected item has local modifications.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            return _viewModel.SelectedItems.Any(item=>item.SyncStatus == FileSyncStatus.LocalMod);
        }

        public event EventHandler CanExecuteChanged;

        #endregion
    }
}
