/*
 * Bundles the organization service, a plugin logger and the execution context for plugin code.
 */
namespace Brinefen.Crm.Core
{
    using Brinefen.Crm.Core.Plugin;
    using Microsoft.Xrm.Sdk;

    public interface ICrmServiceFactory
    {
        IOrganizationService OrganizationService { get; }
        IPluginLogger Logger { get; }
        IPluginExecutionContext PluginExecutionContext { get; }
    }
}
