using System;
using System.Windows.Forms;
using Crm2011.Framework.Core;
using Microsoft.Xrm.Client;
using Microsoft.Xrm.Client.Services;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;
using Microsoft.Xrm.Sdk.Discovery;
using System.Linq;
using System.Collections.Generic;

namespace Crm2011.Framework.Connect
{
	public partial class ActiveDirectoryConnectionControl : UserControl, ICrmConnectionControl
	{
		private readonly ErrorProviderCollection _errorProviders;


		#region --- Constructors ---

		public ActiveDirectoryConnectionControl()
		{
			InitializeComponent();

			_errorProviders = new ErrorProviderCollection(this);
		}

		#endregion



		#region --- ICrmConnectionControl Members ---

		CrmConnectionString ICrmConnectionControl.GetCrmConnectionString()
		{
			return new CrmConnectionString
					{
							DiscoveryUrl = textDiscoveryUrl.Text,
							Server = textWebApplicationUrl.Text,
							UserId = textUsername.Text,
							Password = checkDefaultLogonCredentials.Checked ? null : textPassword.Text,
							Domain = textDomain.Text,
							OrganizationUrl = textOrganizationServiceUrl.Text,
							AuthenticationType = AuthenticationProviderType.ActiveDirectory,
							OrganizationName = comboOrganizations.Text
					};
		}

		void ICrmConnectionControl.SetCrmConnectionString(CrmConnectionString value)
		{
			var v = value ?? new CrmConnectionString();

			// A profile without a discovery URL falls back to its server URL.
			textDiscoveryUrl.Text = v.DiscoveryUrl ?? v.Server;
			textWebApplicationUrl.Text = v.Server;
			textOrganizationServiceUrl.Text = v.OrganizationUrl;
			textUsername.Text = v.UserId;
			textPassword.Text = v.Password;
			textDomain.Text = v.Domain;
			checkDefaultLogonCredentials.Checked = v.DefaultCredentials;

			comboOrganizations.DropDownStyle = ComboBoxStyle.DropDown;
			comboOrganizations.Enabled = false;
			// The combo stays editable and disabled, so a saved organization name shows as text
			// until discovery runs again.
			comboOrganizations.Text = value != null && value.OrganizationName != null ? value.OrganizationName : "";
		}
		#endregion

		private OrganizationDetail SelectedOrganization { get { return comboOrganizations.SelectedItem == null ? null : (comboOrganizations.SelectedItem as OrganizationDetail); } }

		private void btnConnectDiscoveryClick(object sender, EventArgs e)
		{
			_errorProviders.ClearAllErrors();
			comboOrganizations.Items.Clear();
			comboOrganizations.Enabled = false;
			comboOrganizations.DropDownStyle = ComboBoxStyle.DropDown;
			// Both URLs are filled only from a selected organization, so values left from an
			// earlier server are cleared first.
			textWebApplicationUrl.Text = "";
			textOrganizationServiceUrl.Text = "";

			try
			{
				var csc = ((ICrmConnectionControl)this).GetCrmConnectionString();
				// Discovery connects to the discovery URL, so it is passed in as the server.
				csc.Server = csc.DiscoveryUrl;
				var organizations = getOrganizations(csc);

				foreach(var org in organizations)
				{
					comboOrganizations.Items.Add(org);
				}

				comboOrganizations.DisplayMember = "FriendlyName";
				// DropDownList limits the choice to the organizations found.
				comboOrganizations.DropDownStyle = ComboBoxStyle.DropDownList;
				comboOrganizations.Enabled = true;

				
				comboOrganizations.Focus();
			}
			catch(Exception ex)
			{
				// The inner message is added on its own line so its detail is not lost.
				_errorProviders.SetError(btnConnectDiscovery, ex.Message + (ex.InnerException != null ? Environment.NewLine + ex.InnerException.Message : ""));
			}
		}

		private void checkDefaultLogonCredentialsCheckedChanged(object sender, EventArgs e)
		{
			textDomain.Visible = !checkDefaultLogonCredentials.Checked;
			textUsername.Enabled = !checkDefaultLogonCredentials.Checked;
			textPassword.Enabled = !checkDefaultLogonCredentials.Checked;
		}

		private void comboOrganizationsSelectionChanged(object sender, EventArgs e)
		{
			var o = SelectedOrganization;
			textOrganizationServiceUrl.Text = o.Endpoints[EndpointType.OrganizationService];
			textWebApplicationUrl.Text = o.Endpoints[EndpointType.WebApplication];
		}

		private IEnumerable<OrganizationDetail> getOrganizations(CrmConnectionString orgServiceCns)
		{
			var cnsClearText = orgServiceCns.GetConnectionStringClearText();
			var crmConn = CrmConnection.Parse(cnsClearText);

			using(var svc = new DiscoveryService(crmConn))
			{
				var orgReq = new RetrieveOrganizationsRequest()
				{
					AccessType = EndpointAccessType.Default,
					Release = OrganizationRelease.Current
				};

				var response = (RetrieveOrganizationsResponse)svc.Execute(orgReq);
				// Only enabled organizations are offered. The filter runs after the service is
				// disposed and reads only the response already received.
				return response.Details.Where(od =>  od.State == OrganizationState.Enabled);
			}
		}
		
		
	}
}
