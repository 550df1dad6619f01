/*
 * Holds a saved connection's id, display name and connection string, and raises PropertyChanged
 * only when a setter actually changes a value, so bound views refresh. The connection string is
 * parsed on each call rather than cached, so the result always reflects the current text.
 */
using System;
using System.ComponentModel;

namespace Brinefen.Crm.Connect
{
    public sealed class ConnectionProfile : INotifyPropertyChanged
    {
        private Guid _connectionId;
        public Guid ConnectionId
        {
            get { return _connectionId; }
            set
            {
                // Assigning an equal value returns before the event fires, so bindings are not
                // notified of writes that change nothing; every setter here has the same guard.
                if (_connectionId == value)
                    return;
                _connectionId = value;
                onPropertyChanged("ConnectionId");
            }
        }

        private string _connectionName;
        public string ConnectionName
        {
            get { return _connectionName; }
            set
            {
                if (_connectionName == value)
                    return;
                _connectionName = value;
                onPropertyChanged("ConnectionName");
            }
        }

        private string _connectionString;
        public string ConnectionString
        {
            get { return _connectionString; }
            set
            {
                if (_connectionString == value)
                    return;
                _connectionString = value;
                onPropertyChanged("ConnectionString");
            }
        }

        public CrmConnectionInfo2016 GetCrmConnectionInfo()
        {
            return CrmConnectionInfo2016.Parse(ConnectionString);
        }

        public string GetOrganizationUrl()
        {
            // Because of the null-conditional access, if parsing yields null the URL is null
            // instead of throwing.
            return GetCrmConnectionInfo()?.ServerAddress;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void onPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
