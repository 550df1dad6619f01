namespace Brinefen.Core.WinForm
{
    using System.Windows.Forms;

    /// <summary>
    /// A view is wired to its view model first, then the view model to the view.
    /// </summary>
    public interface IView
    {
        void Initialize(IViewModel viewModel, Control parentControl);

        void CloseView();
    }
}
