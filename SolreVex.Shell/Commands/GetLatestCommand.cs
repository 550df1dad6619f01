/*
 * Asks the project to fetch the latest versions of the selected web resources, skipping rows whose
 * sync status is Disabled or Error.
 */
namespace SolreVex.Shell.Commands
{
	using Controls;
	using System;
	using System.Linq;
	using System.Windows.Input;

	internal class GetLatestCommand : ICommand
	{
		private readonly ShellModel _shellModel;
		private readonly WebResourceStatusView _viewModel;

		public GetLatestCommand(ShellModel shellModel, WebResourceStatusView viewModel)
		{
			_shellModel = shellModel;
			_viewModel = viewModel;
		}

		public void Execute(object parameter)
		{
			var selectedItems = _viewModel.SelectedItems.Where(item =>
				item.SyncStatus != FileSyncStatus.Disabled.ToString() &&
				item.SyncStatus != FileSyncStatus.Error.ToString()
				).ToArray();

			var items = selectedItems.Select(item => item.WebResourceName);

			_shellModel.Project.GetLatest(items.ToArray());
		}

		public bool CanExecute(object parameter)
		{
			// Enabled when at least one selected row passes the same status filter used in
			// Execute, so an all-Disabled or all-Error selection disables the command.
			return _viewModel.SelectedItems.Any(item =>
				item.SyncStatus != FileSyncStatus.Disabled.ToString() &&
				item.SyncStatus != FileSyncStatus.Error.ToString()
				);
		}

		public event EventHandler CanExecuteChanged;
	}
}
