namespace Brinefen.Crm.Core.Plugin
{
    using Microsoft.Xrm.Sdk;
    using System;

    /// <summary>
    /// Builds a service factory inside the server from the services the platform hands to
    /// IPlugin.Execute: the execution context, the organization service of the context's user and
    /// the tracing service.
    /// </summary>
    public class PluginServiceFactory : ICrmServiceFactory
    {
        private readonly IPluginExecutionContext _context;
        private readonly IOrganizationService _organizationService;
        private readonly PluginLogger _logger;

        /// <summary>
        /// Initialize a new Instance of this class
        /// </summary>
        /// <param name="serviceProvider">The service provider the platform passes to the plugin</param>
        /// <param name="pluginName">The plugin name, used as the NLog logger name</param>
        public PluginServiceFactory(IServiceProvider serviceProvider, string pluginName)
        {
            this._context = (IPluginExecutionContext)serviceProvider.GetService(typeof(IPluginExecutionContext));

            ITracingService tracingService = (ITracingService)serviceProvider.GetService(typeof(ITracingService));
            this._logger = new PluginLogger(tracingService, pluginName);

            IOrganizationServiceFactory organizationServiceFactory = (IOrganizationServiceFactory)serviceProvider.GetService(typeof(IOrganizationServiceFactory));
            this._organizationService = organizationServiceFactory.CreateOrganizationService(this._context.UserId);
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
            get { return this._context; }
        }
    }
}
