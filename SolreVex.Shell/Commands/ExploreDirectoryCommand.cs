/*
 * Opens Explorer on the selected row's folder or on the project folder, enabled unless the project
 * is closed.
 */
namespace SolreVex.Shell.Commands
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Windows.Input;
	using Controls;
	using Events;

	internal class ExploreDirectoryCommand : ICommand
	{
		private readonly ShellModel _shellModel;
		private readonly WebResourceStatusView _viewModel;

		public ExploreDirectoryCommand(ShellModel shellModel, WebResourceStatusView viewModel)
		{
			_shellModel = shellModel;
			_viewModel = viewModel;
		}

		public void Execute(object view)
		{
			var selectedItems = new List<ControlBindingDataSet.GridListRow>(_viewModel.SelectedItems);
			// Exactly one selected row gives the project directory combined with that row's
			// FileDirectory; zero or several rows give the project directory itself. The quotes
			// keep a path with spaces as one Explorer argument.
			var path = selectedItems.Count == 1
			           	? "\"" + Path.Combine(_shellModel.Project.ProjectDirectory, selectedItems[0].FileDirectory) + "\""
			           	: "\"" + _shellModel.Project.ProjectDirectory + "\"";
			PublicFunc.RunProcess("Explorer.exe", path);
		}

		public bool CanExecute(object parameter)
		{
			return _shellModel.ProjectLoadStatus != ProjectStatus.Closed;
		}

		public event EventHandler CanExecuteChanged;
	}
}
