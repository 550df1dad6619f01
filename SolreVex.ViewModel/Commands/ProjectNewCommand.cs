using System;
using System.IO;
using System.Windows.Forms;
using System.Windows.Input;
using SolreVex.Model;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("SolreVex.Tests")]

namespace SolreVex.ViewModel.Commands
{
    /// <summary>
    ///     Produces a new project file.
    /// </summary>
    public class ProjectNewCommand : ICommand
    {
        private readonly ShellViewModel _shellViewModel;
        private readonly string _viewName;

        /// <summary>
        ///     Produces a new project file.
        /// </summary>
        /// <param name="shellViewModel">The <see cref="ShellViewModel" /> to use.</param>
        /// <param name="viewName">Contract name of the project-settings view.</param>
        public ProjectNewCommand(ShellViewModel shellViewModel, string viewName)
        {
            _shellViewModel = shellViewModel;
            _viewName = viewName;
        }

        /// <summary>
        ///     Produces a new project file.
        /// </summary>
        /// <param name="view">The view which is initiating the command.</param>
        public void Execute(object view)
        {
            string lastUsedFile = MruList.Current.MostRecent;
            // Start the dialog in the folder of the most recent file, but only if that folder
            // still exists. Otherwise fall back to the user's documents folder.
            string directory =
                lastUsedFile != null && Directory.Exists(Path.GetDirectoryName(lastUsedFile))
                    ? Path.GetDirectoryName(lastUsedFile)
                    : Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            var saveFileDialog = new SaveFileDialog
                                     {
                                         CheckFileExists = false,
                                         DefaultExt = ".seproj",
                                         Filter = "SolreVex Project|*.seproj|All files (*.*)|*.*",
                                         Title = "SolreVex Project", 
                                         RestoreDirectory = true,
                                         InitialDirectory = directory,
                                         AddExtension = true,
                                         AutoUpgradeEnabled = true,
                                         ValidateNames = true
                                     };

            DialogResult result = saveFileDialog.ShowDialog(view as Form);
            // A cancelled save dialog ends the command before anything is written or closed, so
            // the current project stays loaded.
            if (result != DialogResult.OK)
                return;

            newProject(saveFileDialog.FileName);
        }

        internal void newProject(string fileName)
        {
            // The settings view starts from the template's defaults.
            IProjectConfigurationProvider provider = new ProjectDefaultConfigurationProvider();
            var newConfig = provider.GetConfiguration();
            if (new ProjectConfigurationViewModel(newConfig).EditInView(_viewName))
            {
                // The file is written before the current project is closed, so a failed save
                // leaves the current project open. OpenProjectFromFile then loads the file just
                // written.
                ProjectFileConfigurationProvider.Save(newConfig, fileName);

                _shellViewModel.CloseProject();

                _shellViewModel.OpenProjectFromFile(fileName);
            }
        }

        /// <summary>
        /// Returns true if the command can execute.  Will return false if the project is in the Connecting state.
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public bool CanExecute(object parameter)
        {
            return _shellViewModel.ProjectLoadStatus != ProjectStatus.Connecting;
        }

        /// <summary>
        /// Occurs when the result of CanExecute may have changed.
        /// </summary>
        public event EventHandler CanExecuteChanged;
    }
}
