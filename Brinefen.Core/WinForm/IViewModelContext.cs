namespace Brinefen.Core.WinForm
{
    /// <summary>
    /// What a view model is handed at initialization; each view model has its own context type.
    /// </summary>
    public interface IViewModelContext
    {
    }
}
