/*
 * Dialog for editing a ConnectionProfile. A combo box picks ActiveDirectory or LiveId
 * authentication, and its selection decides which of two connection controls is visible and which
 * one reads and writes the connection string. SetConnectionProfile must run before
 * GetConnectionProfile, because the latter writes into the profile stored by the former. It then
 * returns that same instance, updated with the secured string and the profile name.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Xrm.Sdk.Client;

namespace Crm2011.Framework.Connect
{
	public partial class CrmConnectionEditor : Form
	{
		private ConnectionProfile _connectionProfile;
		private class ComboItem
		{
			public ComboItem(AuthenticationProviderType value, string text)
			{
				Value = value;
				Text = text;
			}

			public AuthenticationProviderType Value { get; private set; }

			public string Text { get; private set; }
		}

		public CrmConnectionEditor()
		{
			InitializeComponent();

			comboConnectionType.Items.Add(new ComboItem(AuthenticationProviderType.ActiveDirectory, "ActiveDirectory"));
			comboConnectionType.Items.Add(new ComboItem(AuthenticationProviderType.LiveId, "LiveId / Office 365"));

			comboConnectionType.DisplayMember = "Text";
			comboConnectionType.ValueMember = "Value";
			// Setting the index fires SelectedIndexChanged, because the handler is already wired
			// in InitializeComponent, so the LiveId control starts visible and the ActiveDirectory
			// one hidden.
			comboConnectionType.SelectedIndex = 1;
		}

		private ComboItem SelectedAuthentication
		{
			get { return (ComboItem)comboConnectionType.SelectedItem; }
			set
			{
				comboConnectionType.SelectedItem = value;
			}
		}

		public ConnectionProfile GetConnectionProfile()
		{
			// The string comes from whichever control matches the current combo selection, and is
			// stored in its secure form.
			_connectionProfile.ConnectionString = getActiveConnectionControl().GetCrmConnectionString().GetConnectionStringSecure();
			_connectionProfile.ConnectionName = textProfileName.Text;
			return _connectionProfile;
		}

		public void SetConnectionProfile(ConnectionProfile value)
		{
			if (value == null)
				throw new InvalidOperationException("Cannot edit null profile!");

			_connectionProfile = value;
			textProfileName.Text = _connectionProfile.ConnectionName;

			var connectionString = value.GetCrmConnectionString();

			// A profile with no stored string is shown as ActiveDirectory. Selecting the matching
			// item also switches the visible control through the change handler, so the string
			// below goes to the right control.
			var authenticationType = (connectionString == null) ? AuthenticationProviderType.ActiveDirectory : connectionString.AuthenticationType;
			SelectedAuthentication = comboConnectionType.Items.Cast<ComboItem>().FirstOrDefault(item => item.Value == authenticationType);

			getActiveConnectionControl().SetCrmConnectionString(connectionString);
		}

		private void comboConnectionTypeSelectionChanged(object sender, EventArgs e)
		{
			CrmConnectionStringControl1.Visible = SelectedAuthentication.Value == AuthenticationProviderType.ActiveDirectory;
			CrmConnectionStringControl2.Visible = SelectedAuthentication.Value == AuthenticationProviderType.LiveId;
		}

		/// <summary>
		/// Both the visibility handler and this method key off the same selection, so the visible
		/// control is always the one read and written.
		/// </summary>
		private ICrmConnectionControl getActiveConnectionControl()
		{
			if (SelectedAuthentication.Value == AuthenticationProviderType.ActiveDirectory)
			{
				return CrmConnectionStringControl1;
			}
			if (SelectedAuthentication.Value == AuthenticationProviderType.LiveId)
			{
				return CrmConnectionStringControl2;
			}
			throw new InvalidOperationException("Invalid authentication provider!");
		}
	}
}
