/*
 * Connects with the first command-line argument, or the built-in connection string when there is
 * none, and returns exit code 1 if the client is not ready. It then takes the first web resource
 * the organization returns and drives two example plugins through run. run builds a Target holding
 * only new content and a context for an Update at the given stage. It calls Execute through a
 * fresh HostServices and then prints every attribute of the Target, so any extra column shows what
 * the plugin wrote. Main sets the static _service and _whoAmI before its first call to run, which
 * reads both.
 */
namespace PluginHost
{
    using Microsoft.Crm.Sdk.Messages;
    using Microsoft.Xrm.Sdk;
    using Microsoft.Xrm.Sdk.Query;
    using Microsoft.Xrm.Tooling.Connector;
    using System;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// Does the CRM server's part for the example plugins: creates them, hands each an execution
    /// context for an Update of a web resource of the organization, calls Execute and prints the
    /// Target the plugin changed.
    /// </summary>
    internal static class Program
    {
        // The seed organization of the CRM stand-in (stubs/data).
        private const string DefaultConnectionString = "AuthType=AD;Url=http://crm.example.local/solrevexdev;Domain=EXAMPLE;UserName=developer;Password=Pass@word1";

        private static IOrganizationService _service;
        private static WhoAmIResponse _whoAmI;

        private static int Main(string[] args)
        {
            string connectionString = args.Length > 0 ? args[0] : DefaultConnectionString;
            CrmServiceClient client = new CrmServiceClient(connectionString);
            if (!client.IsReady)
            {
                Console.WriteLine("Not connected: " + client.LastCrmError);
                return 1;
            }

            _service = client;
            _whoAmI = (WhoAmIResponse)client.Execute(new WhoAmIRequest());
            // First() throws InvalidOperationException when the organization holds no web
            // resource, which ends the program before any plugin runs.
            Entity webResource = client.RetrieveMultiple(new QueryExpression("webresource") { ColumnSet = new ColumnSet("name") }).Entities.First();
            Console.WriteLine("Web resource {0} ({1})", webResource.GetAttributeValue<string>("name"), webResource.Id);

            IPlugin descriptionPlugin = new WebResourceDescriptionPlugin();
            // The same plugin runs at stage 20 and then at 40, while its requirements name 20.
            // Whatever it does at 40 is printed: either the Target or the message of an
            // InvalidPluginExecutionException.
            run(descriptionPlugin, 20, webResource.Id);
            run(descriptionPlugin, 40, webResource.Id);

            IPlugin namePlugin = new WebResourceNamePlugin();
            run(namePlugin, 20, webResource.Id);
            // A new Guid matches no stored web resource, so the Retrieve in updateArguments fails.
            // run prints that failure only if it arrives as InvalidPluginExecutionException; any
            // other exception goes unhandled out of Main.
            run(namePlugin, 20, Guid.NewGuid());
            return 0;
        }

        private static void run(IPlugin plugin, int stage, Guid webResourceId)
        {
            Entity target = new Entity("webresource", webResourceId);
            // Only content is set, so a description or displayname printed after Execute must have
            // been added by the plugin.
            target["content"] = Convert.ToBase64String(Encoding.UTF8.GetBytes("// changed"));

            // Depth 1 marks a call not nested in another plugin, and only stage 20 is flagged as
            // in a transaction. The user, business unit and organization ids come from the WhoAmI
            // response taken in Main.
            HostExecutionContext context = new HostExecutionContext()
            {
                MessageName = "Update",
                Stage = stage,
                Depth = 1,
                PrimaryEntityName = target.LogicalName,
                PrimaryEntityId = target.Id,
                UserId = _whoAmI.UserId,
                InitiatingUserId = _whoAmI.UserId,
                BusinessUnitId = _whoAmI.BusinessUnitId,
                OrganizationId = _whoAmI.OrganizationId,
                CorrelationId = Guid.NewGuid(),
                OperationCreatedOn = DateTime.UtcNow,
                IsInTransaction = stage == 20
            };
            context.InputParameters["Target"] = target;

            Console.WriteLine();
            Console.WriteLine("{0}: {1} of {2} {3}, stage {4}", plugin.GetType().Name, context.MessageName, context.PrimaryEntityName, target.Id, stage);
            try
            {
                // A new HostServices per call ties the plugin to this context alone, so no run
                // sees another run's Target.
                plugin.Execute(new HostServices(context, _service));
                foreach (var attribute in target.Attributes)
                    Console.WriteLine("  Target[{0}] = {1}", attribute.Key, attribute.Value);
            }
            catch (InvalidPluginExecutionException ex)
            {
                Console.WriteLine("  {0}: {1}", ex.GetType().Name, ex.Message);
            }
        }
    }
}
