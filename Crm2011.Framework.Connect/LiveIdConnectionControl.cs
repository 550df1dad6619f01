/*
 * User control that edits a LiveId connection. It maps the URL, user and password text boxes, plus
 * two device values held in fields, into a CrmConnectionString and back. The Connect button builds
 * a connection from the clear-text string, asks the server who the current user is, and shows that
 * user's full name. Any exception is shown as an error on the button instead.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Crm2011.Framework.Core;
using Microsoft.Crm.Sdk.Messages;
using Microsoft.Xrm.Client;
using Microsoft.Xrm.Client.Services;
using Microsoft.Xrm.Sdk.Client;

namespace Crm2011.Framework.Connect
{
	public partial class LiveIdConnectionControl : UserControl, ICrmConnectionControl
	{
		private readonly ErrorProviderCollection _errorProviders;
		private string _textDevicePassword;
		private string _textDeviceId;

		public LiveIdConnectionControl()
		{
			InitializeComponent();
			_errorProviders = new ErrorProviderCollection(this);
			// Fixed default device values, used until SetCrmConnectionString overwrites them with
			// the values of a loaded string.
			_textDeviceId = "123456789012345";
			_textDevicePassword = "0123456789ABCDEF";
		}

		CrmConnectionString ICrmConnectionControl.GetCrmConnectionString()
		{
			var connectionString = new CrmConnectionString
			                       	{
			                       		Server = textWebApplicationUrl.Text,
			                       		UserId = textUsername.Text,
			                       		Password = textPassword.Text,
			                       		DeviceId = _textDeviceId,
			                       		DevicePassword = _textDevicePassword,
			                       		AuthenticationType = AuthenticationProviderType.LiveId
			                       	};
			return connectionString;
		}

		void ICrmConnectionControl.SetCrmConnectionString(CrmConnectionString value)
		{
			// A null input is replaced by a new CrmConnectionString, so every field takes that
			// object's values instead of keeping old ones.
			var crmConnectionString = value ?? new CrmConnectionString();
			textUsername.Text = crmConnectionString.UserId;
			textPassword.Text = crmConnectionString.Password;
			_textDeviceId = crmConnectionString.DeviceId;
			_textDevicePassword = crmConnectionString.DevicePassword;
			textWebApplicationUrl.Text = crmConnectionString.Server;
		}

		void btnConnect(object sender, EventArgs e)
		{
			// Earlier errors are cleared first, so a failed attempt followed by a successful one
			// leaves no stale icon.
			_errorProviders.ClearAllErrors();

			try
			{
				CrmConnectionString crmConnectionString = ((ICrmConnectionControl)this).GetCrmConnectionString();

				CrmConnection crmConnection = CrmConnection.Parse(crmConnectionString.GetConnectionStringClearText());
				var xOsp = new OrganizationService(crmConnection);

				using (var serviceContext = new ServiceContext(xOsp))
				{
					// WhoAmI returns the caller's user id, which is then looked up in the
					// SystemUser set to get the display name.
					Guid userid = ((WhoAmIResponse) xOsp.Execute(new WhoAmIRequest())).UserId;
					SystemUser currentUser = serviceContext.SystemUserSet.FirstOrDefault(su => su.Id == userid);

					textCrmUsername.Text = currentUser.FullName;
				}
			}
			catch (Exception ex)
			{
				// The inner exception's message is appended on a new line when one exists.
				_errorProviders.SetError(btnConnectDiscovery, ex.Message + (ex.InnerException != null ? Environment.NewLine + ex.InnerException.Message : ""));
			}
		}
	}
}
