/*
 * Command that opens Windows Explorer on the project folder, or on the selected row's folder when
 * exactly one row is selected; the path is quoted so that spaces do not split it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Input;
using ScripEase.UI;
using SolreVex.UI.Common;

namespace ScripEase
{
    internal class ExploreDirectoryCommand : ICommand
    {
        private readonly ShellModel _shellModel;
        private readonly WebResourceStatusView _viewModel;

        public ExploreDirectoryCommand(ShellModel shellModel, WebResourceStatusView viewModel)
        {
            this._shellModel = shellModel;
            this._viewModel = viewModel;
        }

        public void Execute(object view)
        {
            var list = this._viewModel.SelectedItems.ToList();
            // Example: project directory C:\Proj and one row with FileDirectory scripts gives
            // "C:\Proj\scripts"; with zero or several rows, the project directory alone is used.
            string param = list.Count == 1
                               ? "\"" + Path.Combine(this._shellModel.Project.ProjectDirectory, list[0].FileDirectory) + "\""
                               : "\"" + this._shellModel.Project.ProjectDirectory + "\"";
            PublicFunc.RunProcess("Explorer.exe", param);
        }

        public bool CanExecute(object parameter)
        {
            return this._shellModel.ProjectLoadStatus != ProjectStatus.Setup;
        }

        public event EventHandler CanExecuteChanged;
    }
}
