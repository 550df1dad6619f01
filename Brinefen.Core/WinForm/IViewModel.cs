namespace Brinefen.Core.WinForm
{
    using System.ComponentModel;

    /// <summary>
    /// The view listens to PropertyChanged, which may be raised on any thread.
    /// </summary>
    public interface IViewModel : INotifyPropertyChanged
    {
        void Initialize(IView view, IViewModelContext viewModelContext);
    }
}
