/*
 * A command that flips the loaded project's auto-update flag, available only while the project
 * status is Connected.
 */
namespace SolreVex.Shell.Commands
{
	using System;
	using System.Windows.Input;
	using Events;

	internal class AutoUpdateCommand : ICommand
	{
		private readonly ShellModel _viewModel;

		public AutoUpdateCommand(ShellModel viewModel)
		{
			_viewModel = viewModel;
		}

		public void Execute(object view)
		{
			_viewModel.Project.Data.AutoUpdate = !_viewModel.Project.Data.AutoUpdate;
			// Saved straight after the toggle, so each invocation persists the new value.
			Project.SaveToFile(_viewModel.Project.Data);
		}

		public bool CanExecute(object parameter)
		{
			return _viewModel.ProjectLoadStatus == ProjectStatus.Connected;
		}

		public event EventHandler CanExecuteChanged;
	}
}
