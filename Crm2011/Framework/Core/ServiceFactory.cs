using Microsoft.Xrm.Client;
using Microsoft.Xrm.Client.Services;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace Crm2011.Framework.Core
{
    /// <summary>
    /// Helper class to create instance of Organization service
    /// </summary>
    public static class ServiceFactory
    {
        #region Public methods
        
        /// <summary>
        /// Creates instance of Organization service
        /// </summary>
        /// <param name="connectionString">Clear text connection string to connect to CRM</param>
        /// <returns>IOrganization service instance</returns>
        public static IOrganizationService GetOrganizationService(string connectionString)
        {
            // Parsing the clear-text string here lets both overloads share one path.
            var crmConnectionString = new CrmConnectionString(connectionString);

            return GetOrganizationService(crmConnectionString);
        }

        /// <summary>
        /// Creates instance of Organization service
        /// </summary>
        /// <param name="crmConnectionString">Connection string to connect to CRM</param>
        /// <returns>IOrganization service instance</returns>
        public static IOrganizationService GetOrganizationService(CrmConnectionString crmConnectionString)
        {
            // The parsed string is converted back to clear text, so any credentials are passed in
            // plain form to CrmConnection.
            var connectionString = CrmConnection.Parse(crmConnectionString.GetConnectionStringClearText());

            // A new service is built on every call; callers own its lifetime and any reuse.
            return new OrganizationService(connectionString);
        }

        #endregion
    }
}
