/*
 * Prism event, exported through MEF, that publishes a changed connection as its connection string
 * in clear text. The payload is set once in the constructor and exposed read-only.
 */
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Events;

namespace SolreVex.Shell.Events
{
    [Export]
    public class ConnectionChangedEvent : CompositePresentationEvent<ConnectionChangedEventArgs>
    {
    }

    [Export]
    public class ConnectionChangedEventArgs
    {
        private readonly string _connectionStringClearText;

        public ConnectionChangedEventArgs(string connectionStringClearText)
        {
            _connectionStringClearText = connectionStringClearText;
        }

        public string ConnectionStringClearText
        {
            get { return _connectionStringClearText; }
        }
    }
}
