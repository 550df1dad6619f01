/*
 * Gives a plugin the three services it pulls from the IServiceProvider passed to Execute, all
 * served by one object. GetService returns the context given to the constructor for
 * IPluginExecutionContext, and returns the object itself for the factory and tracing interfaces.
 * The factory hands back the one organization service it was built with, and tracing writes to the
 * console. HostExecutionContext is a plain property bag that the caller fills before Execute. Its
 * parameter and image collections start empty and can only be filled, not replaced.
 */
namespace PluginHost
{
    using Microsoft.Xrm.Sdk;
    using System;

    /// <summary>
    /// The services a CRM server hands to IPlugin.Execute: the execution context, an organization
    /// service factory and a tracing service.
    /// </summary>
    public class HostServices : IServiceProvider, IOrganizationServiceFactory, ITracingService
    {
        private readonly IOrganizationService _organizationService;

        public HostServices(IPluginExecutionContext context, IOrganizationService organizationService)
        {
            this.Context = context;
            this._organizationService = organizationService;
        }

        public IPluginExecutionContext Context { get; private set; }

        object IServiceProvider.GetService(Type serviceType)
        {
            if (serviceType == typeof(IPluginExecutionContext))
                return this.Context;
            if (serviceType == typeof(IOrganizationServiceFactory) || serviceType == typeof(ITracingService))
                return this;
            // Any other requested type gives null rather than an exception, so a plugin that asks
            // for another service must handle a null result.
            return null;
        }

        /// <summary>
        /// The stand-in connection is one user's, so it serves every user id.
        /// </summary>
        IOrganizationService IOrganizationServiceFactory.CreateOrganizationService(Guid? userId)
        {
            // userId is ignored, so null and every Guid get the same service. Calls a plugin makes
            // "as" another user run under the connection's own identity.
            return this._organizationService;
        }

        void ITracingService.Trace(string format, params object[] args)
        {
            // string.Format throws FormatException when the format names more placeholders than
            // args supplies. The two-space prefix lines trace output up with the Target lines that
            // Program.run prints.
            Console.WriteLine("  trace: " + string.Format(format, args));
        }
    }

    /// <summary>
    /// The execution context of one message the host runs through a plugin step.
    /// </summary>
    public class HostExecutionContext : IPluginExecutionContext
    {
        public int Stage { get; set; }
        public IPluginExecutionContext ParentContext { get; set; }
        public int Mode { get; set; }
        public int IsolationMode { get; set; }
        public int Depth { get; set; }
        public string MessageName { get; set; }
        public string PrimaryEntityName { get; set; }
        public Guid? RequestId { get; set; }
        public string SecondaryEntityName { get; set; }
        /// <summary>
        /// These collections are get-only and created here, so each new context starts empty.
        /// Program.run puts the Target into InputParameters after construction.
        /// </summary>
        public ParameterCollection InputParameters { get; } = new ParameterCollection();
        public ParameterCollection OutputParameters { get; } = new ParameterCollection();
        public ParameterCollection SharedVariables { get; } = new ParameterCollection();
        public Guid UserId { get; set; }
        public Guid InitiatingUserId { get; set; }
        public Guid BusinessUnitId { get; set; }
        public Guid OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public Guid PrimaryEntityId { get; set; }
        public EntityImageCollection PreEntityImages { get; } = new EntityImageCollection();
        public EntityImageCollection PostEntityImages { get; } = new EntityImageCollection();
        public EntityReference OwningExtension { get; set; }
        public Guid CorrelationId { get; set; }
        public bool IsExecutingOffline { get; set; }
        public bool IsOfflinePlayback { get; set; }
        public bool IsInTransaction { get; set; }
        public Guid OperationId { get; set; }
        public DateTime OperationCreatedOn { get; set; }
    }
}
