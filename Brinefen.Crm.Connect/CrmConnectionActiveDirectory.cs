/*
 * Configures a CRM connection for Active Directory authentication by copying discovery, server,
 * credential, domain and organization values into inherited properties, then logging it.
 */
namespace Brinefen.Crm.Connect
{
    internal class CrmConnectionActiveDirectory : CrmConnectionInfo2016
    {
        public CrmConnectionActiveDirectory(string discoveryUrl, string serverAddress, string userName, string password, string domain, string organizationUrl, string organizationName)
        {
            AuthenticationProvider = Microsoft.Xrm.Sdk.Client.AuthenticationProviderType.ActiveDirectory;
            DiscoveryUrl = discoveryUrl;
            ServerAddress = serverAddress;
            UserId = userName;
            Password = password;
            Domain = domain;
            OrganizationUrl = organizationUrl;
            OrganizationName = organizationName;

            // Logged only after every property is set, so GetConnectionStringSecure builds its
            // string from this connection's values.
            Trace.Default.Info(string.Format("New CrmConnectionActiveDirectory({0})", GetConnectionStringSecure()));
        }
    }
}
