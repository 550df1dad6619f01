using System.ComponentModel;
using Brinefen.Core;
using Brinefen.Core.WinForm;

namespace SolreVex.ViewModel
{
    /// <summary>
    /// Feeds the log pane with the lines that NLog hands to Brinefen.Core's NLogTarget. Lines
    /// arrive on thread-pool threads; the view marshals them to its own thread.
    /// </summary>
    public class NLogViewModel : IViewModel
    {
        public IView View { get; private set; }

        public event NLogTarget.MessageReceiver MessageReceived;

        public void Initialize(IView view, IViewModelContext viewModelContext)
        {
            View = view;
            NLogTarget.Subscribe(messageReceiver);
        }

        public void Close()
        {
            NLogTarget.UnSubscribe(messageReceiver);
        }

        void messageReceiver(string timeStamp, string level, string message, string thread)
        {
            MessageReceived?.Invoke(timeStamp, level, message, thread);
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
