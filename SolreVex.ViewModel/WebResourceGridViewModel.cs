using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Brinefen.Core.WinForm;
using SolreVex.Model;

namespace SolreVex.ViewModel
{
    /// <summary>
    /// The workspace items shown in the grid and the ones the user selected there.
    /// </summary>
    public class WebResourceGridViewModel : IViewModel
    {
        IEnumerable<WorkspaceItem> _selectedItems = Enumerable.Empty<WorkspaceItem>();

        public WebResourceGridViewModel()
        {
            GridItems = new BindingList<WorkspaceItem>();
        }

        public IView View { get; private set; }

        public BindingList<WorkspaceItem> GridItems { get; }

        /// <summary>
        /// Set by the view whenever the grid's selection changes.
        /// </summary>
        public IEnumerable<WorkspaceItem> SelectedItems
        {
            get { return _selectedItems; }
            set
            {
                _selectedItems = (value ?? Enumerable.Empty<WorkspaceItem>()).ToList();
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectedItems)));
            }
        }

        public void Initialize(IView view, IViewModelContext viewModelContext)
        {
            View = view;
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
