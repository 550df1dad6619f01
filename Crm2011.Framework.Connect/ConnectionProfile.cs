/*
 * Holds a named connection profile (an id, a display name and a stored connection string). Each
 * setter raises PropertyChanged only when the new value differs from the current one.
 * GetCrmConnectionString parses the stored string on demand.
 */
using System;
using System.ComponentModel;
using Crm2011.Framework.Core;

namespace Crm2011.Framework.Connect
{
	public sealed class ConnectionProfile : INotifyPropertyChanged
	{
		private Guid _connectionId;

		public Guid ConnectionId
		{
			 get {return _connectionId;}
			 set
			 {
				 // Equal assignments return early, so bound views get no redundant change
				 // notifications.
				 if (_connectionId == value) return;
				 _connectionId = value;
				 OnPropertyChanged("ConnectionId");
			 }
		}

		private string _connectionName;

		public string ConnectionName
		{
			 get {return _connectionName;}
			 set
			 {
				 if (_connectionName == value) return;
				 _connectionName = value;
				 OnPropertyChanged("ConnectionName");
			 }
		}

		private string _connectionString;

		public string ConnectionString
		{
			 get {return _connectionString;}
			 set
			 {
				 if (_connectionString == value) return;
				 _connectionString = value;
				 OnPropertyChanged("ConnectionString");
			 }
		}

		/// <returns></returns>
		public CrmConnectionString GetCrmConnectionString()
		{
			// Null or empty stored text yields null rather than an empty parsed object.
			if (string.IsNullOrEmpty(ConnectionString))
				return null;
			return new CrmConnectionString(ConnectionString);
		}

		public event PropertyChangedEventHandler PropertyChanged;

		/// <param name="propertyName"></param>
		private void OnPropertyChanged(string propertyName)
		{
			// Copying the delegate to a local keeps a handler that is removed between the check
			// and the call from causing a null invocation.
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
		}
	}

}
