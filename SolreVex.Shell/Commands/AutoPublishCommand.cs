/*
 * A command that flips the project's AutoPublish flag and saves the project data to its file,
 * enabled only while the project status is Connected.
 */
using System;
using System.Windows.Input;

namespace SolreVex.Shell.Commands
{
	class AutoPublishCommand : ICommand
	{
		private readonly ShellModel _viewModel;
		public event EventHandler CanExecuteChanged;

		public AutoPublishCommand(ShellModel viewModel)
		{
			_viewModel = viewModel;
		}

		public void Execute(object view)
		{
			_viewModel.Project.Data.AutoPublish = (!_viewModel.Project.Data.AutoPublish);
			Project.SaveToFile(_viewModel.Project.Data);
		}

		public bool CanExecute(object parameter)
		{
			return _viewModel.ProjectLoadStatus == Events.ProjectStatus.Connected;
		}
	}
}
