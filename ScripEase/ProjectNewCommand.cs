/*
 * Command that asks for a new project file, saves a default project configuration there and opens
 * it in the shell; nothing is created if the dialog is cancelled.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Windows.Input;
using ScripEase.UI;
using SolreVex;
using SolreVex.UI.Common;

namespace ScripEase
{
    internal class ProjectNewCommand : ICommand
    {
        private readonly ShellModel _viewModel;

        public ProjectNewCommand(ShellModel viewModel)
        {
            this._viewModel = viewModel;
        }

        public void Execute(object view)
        {
            var mruList = new MruList("SolreVex.Projects.MRU.xml"); 
            // Example: a most recent entry of C:\Work\site.seproj starts the dialog in C:\Work; a
            // null entry or a deleted folder falls back to the Personal special folder.
            string initialDirectory = (mruList.MostRecent != null) && Directory.Exists(Path.GetDirectoryName(mruList.MostRecent)) ? Path.GetDirectoryName(mruList.MostRecent) : Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // AddExtension together with DefaultExt turns a typed name of MyProj into
            // MyProj.seproj.
            var dialog = new SaveFileDialog
            {
                CheckFileExists = false,
                DefaultExt = ".seproj",
                Filter = "SolreVex Project|*.seproj|All files (*.*)|*.*",
                Title = "SolreVex Project",
                RestoreDirectory = true,
                InitialDirectory = initialDirectory,
                AddExtension = true,
                AutoUpgradeEnabled = true,
                ValidateNames = true
            };
            DialogResult result = dialog.ShowDialog(view as Form);
            if (result == DialogResult.OK)
            {
                ProjectConfiguration data = Project.NewProject();
                // Saving before OpenProject means the file exists on disk when the shell model is
                // handed its path.
                Project.SaveToFile(dialog.FileName, data);
                this._viewModel.OpenProject(dialog.FileName);
            }
        }

        public bool CanExecute(object parameter)
        {
            return this._viewModel.ProjectLoadStatus != ProjectStatus.Loading;
        }

        public event EventHandler CanExecuteChanged;
    }
}
