using System.ComponentModel;
using System.Windows.Forms;
using Brinefen.Core.WinForm;

namespace SolreVex.ViewModel
{
    /// <summary>
    /// The project settings that the project-settings view edits in place.
    /// </summary>
    public class ProjectConfigurationViewModel : IViewModel
    {
        public ProjectConfigurationViewModel(ProjectConfiguration configuration)
        {
            Configuration = configuration;
        }

        public ProjectConfiguration Configuration { get; }

        public IView View { get; private set; }

        public void Initialize(IView view, IViewModelContext viewModelContext)
        {
            View = view;
        }

        /// <summary>
        /// Shows the settings view exported under viewName as a dialog. True when the user
        /// confirmed; the view has then written its values into Configuration.
        /// </summary>
        public bool EditInView(string viewName)
        {
            var view = ServiceLocator.GetInstance<IView>(viewName);
            view.Initialize(this, null);
            Initialize(view, null);
            return ((Form)view).ShowDialog() == DialogResult.OK;
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
