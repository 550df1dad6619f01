/*
 * Builds the connection info for an on-premises, domain-authenticated CRM connection from the form
 * fields, and fills those fields back from stored connection info. Pressing the retrieve button
 * sends the discovery URL and credentials to the discovery service and loads the enabled
 * organizations into the combo box. Picking one copies its organization-service and
 * web-application endpoints into the read-only URL boxes. Those boxes feed back into
 * GetCrmConnectionString, so they should be filled by the time the result is read.
 */
using System;
using System.Net;
using System.Windows.Forms;
using Microsoft.Xrm.Sdk.Discovery;
using Microsoft.Xrm.Tooling.Connector;
using System.Linq;
using System.Collections.Generic;

namespace Brinefen.Crm.Connect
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

		/// <summary>
		/// When default credentials are checked, the password is passed as null. The organization
		/// name is the combo box's text, not its selected item.
		/// </summary>
		CrmConnectionInfo2016 ICrmConnectionControl.GetCrmConnectionString()
		{
			return new CrmConnectionActiveDirectory(textDiscoveryUrl.Text, textWebApplicationUrl.Text, textUsername.Text,
					checkDefaultLogonCredentials.Checked ? null : textPassword.Text, textDomain.Text,
					textOrganizationServiceUrl.Text, comboOrganizations.Text);
		}

		void ICrmConnectionControl.SetCrmConnectionString(CrmConnectionInfo2016 value)
		{
			// A null value falls back to empty default info, so every field is still assigned.
			var v = value ?? new CrmConnectionInfo2016();

			textDiscoveryUrl.Text = v.DiscoveryUrl ?? v.ServerAddress;
			textWebApplicationUrl.Text = v.ServerAddress;
			textOrganizationServiceUrl.Text = v.OrganizationUrl;
			textUsername.Text = v.UserId;
			textPassword.Text = v.Password;
			textDomain.Text = v.Domain;
			checkDefaultLogonCredentials.Checked = v.DefaultCredentials;

			// DropDown style lets Text hold a stored name that is not in Items; DropDownList would
			// blank it.
			comboOrganizations.DropDownStyle = ComboBoxStyle.DropDown;
			comboOrganizations.Enabled = false;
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
			textWebApplicationUrl.Text = "";
			textOrganizationServiceUrl.Text = "";

			try
			{
				// Runs after the URL boxes were cleared, so the info used for discovery carries
				// empty web-application and organization URLs.
				var csc = ((ICrmConnectionControl)this).GetCrmConnectionString();
				var organizations = getOrganizations(csc);

				foreach(var org in organizations)
				{
					comboOrganizations.Items.Add(org);
				}

				comboOrganizations.DisplayMember = "FriendlyName";
				// Switches to a strict list only once real items exist.
				comboOrganizations.DropDownStyle = ComboBoxStyle.DropDownList;
				comboOrganizations.Enabled = true;

				
				comboOrganizations.Focus();
			}
			catch(Exception ex)
			{
				// The message and any inner message are shown on the button; the combo box stays
				// disabled.
				_errorProviders.SetError(btnConnectDiscovery, ex.Message + (ex.InnerException != null ? Environment.NewLine + ex.InnerException.Message : ""));
			}
		}

		/// <summary>
		/// Hides the domain and locks user and password while the Windows logon is used.
		/// </summary>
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

		private IEnumerable<OrganizationDetail> getOrganizations(CrmConnectionInfo2016 orgServiceCns)
		{
			// Without a password the Windows user's own credentials are sent.
			var credential = orgServiceCns.DefaultCredentials ? CredentialCache.DefaultNetworkCredentials :
				new NetworkCredential(orgServiceCns.UserId, orgServiceCns.Password, orgServiceCns.Domain);
			var details = CrmServiceClient.DiscoverOrganizations(orgServiceCns.GetDiscoveryUri(), null, credential);
			// Only enabled organizations are offered.
			return details.Where(od =>  od.State == OrganizationState.Enabled);
		}
		
		
	}
}
