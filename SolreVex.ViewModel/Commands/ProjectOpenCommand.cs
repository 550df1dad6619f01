/*
 * Lets the user pick a project file in an open dialog and passes the chosen path to the view
 * model; enabled except while a project is connecting.
 */
namespace SolreVex.ViewModel.Commands
{
	using System;
	using System.IO;
	using System.Windows.Forms;
	using System.Windows.Input;

	public class ProjectOpenCommand : ICommand
	{
		private readonly ShellViewModel _viewModel;

		public ProjectOpenCommand(ShellViewModel viewModel)
		{
			_viewModel = viewModel;
		}

		public void Execute(object view)
		{
			var mru = MruList.Current;

			// Starts in the folder of the most recently used project when that folder still
			// exists, otherwise in the user's documents folder.
			var initialDirectory = mru.MostRecent != null && Directory.Exists(Path.GetDirectoryName(mru.MostRecent))
			                       	? Path.GetDirectoryName(mru.MostRecent)
			                       	: Environment.GetFolderPath(Environment.SpecialFolder.Personal);

			var dialog = new OpenFileDialog
			             	{
			             		CheckFileExists = true,
			             		DefaultExt = ".seproj",
			             		Filter =
			             			"SolreVex Project|*.seproj|All files (*.*)|*.*",
			             		Title = "SolreVex Project",
			             		Multiselect = false,
			             		RestoreDirectory = true,
			             		InitialDirectory = initialDirectory,
			             		FileName = Path.GetFileName(mru.MostRecent),
			             		AutoUpgradeEnabled = true
			             	};
			// The view is used as the dialog owner only if it is a Form; cancelling leaves the
			// current project untouched.
			var result = dialog.ShowDialog(view as Form);
			if (result == DialogResult.OK)
			{
				_viewModel.OpenProjectFromFile(dialog.FileName);
			}
		}

		public bool CanExecute(object parameter)
		{
			return _viewModel.ProjectLoadStatus != ProjectStatus.Connecting;
		}

		public event EventHandler CanExecuteChanged;
	}
}
