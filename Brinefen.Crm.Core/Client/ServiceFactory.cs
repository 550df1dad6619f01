/*
 * Connects to CRM outside the plugin pipeline from a connection string and exposes the service, an
 * NLog-only logger and an execution context. The connection opens in the constructor; the context
 * needs a server call, so it is built on the first read of PluginExecutionContext and then reused.
 */
namespace Brinefen.Crm.Core.Client
{
    using Brinefen.Crm.Core.Plugin;
    using Microsoft.Crm.Sdk.Messages;
    using Microsoft.Xrm.Sdk;
    using Microsoft.Xrm.Tooling.Connector;
    using System;

    public class ServiceFactory : ICrmServiceFactory
    {
        private readonly Lazy<IPluginExecutionContext> _context;
        private readonly IOrganizationService _organizationService;
        private readonly PluginLogger _logger;

        /// <summary>
        /// Initialize a new Instance of this class
        /// </summary>
        /// <param name="crmConnectionString">The crm connectionstring</param>
        /// <param name="nLoggerName">The NLog logger to use. Note that a Nlog.Config the Logger definition must</param>
        public ServiceFactory(string crmConnectionString, string nLoggerName)
        {
            // A null tracing service means log output goes only to the named NLog logger.
            this._logger = new PluginLogger(null, nLoggerName);

            //// Internal variable to hold CRM WebService object
            CrmServiceClient service = new CrmServiceClient(crmConnectionString);
            // A failed connection is only logged as warnings, and construction continues with the
            // unready client.
            if (!service.IsReady)
            {
                Trace.Core.Warn(service.LastCrmException);
                Trace.Core.Warn(service.LastCrmError);
            }

            this._organizationService = service;
            // WhoAmI runs once, on first access. Its organization id and user id fill the
            // simulated context, with the user id passed for both user parameters. With the
            // default Lazy mode, an exception thrown here is cached and rethrown on later reads.
            this._context = new Lazy<IPluginExecutionContext>(() =>
            {
                WhoAmIResponse response = (WhoAmIResponse)this._organizationService.Execute(new WhoAmIRequest());
                return new SimulatedExecutionContext(response.OrganizationId, response.UserId, response.UserId);
            });
        }

        public IOrganizationService OrganizationService
        {
            get { return this._organizationService; }
        }

        public IPluginLogger Logger
        {
            get { return this._logger; }
        }

        public IPluginExecutionContext PluginExecutionContext
        {
            get { return this._context.Value; }
        }
    }
}
