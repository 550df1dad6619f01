/*
 * Tests the plugin base classes against a hand-built host. TestHost acts as service provider,
 * organization service factory and tracing service at once: it returns its HostExecutionContext
 * when asked for the execution context, and itself for any other service. RecordingPlugin counts
 * OnExecute calls or throws a preset exception, which lets the tests check the execution filter
 * and the way errors reach the host. NamePlugin pairs PluginBase2 with an exported NameLogic and
 * an argument provider keyed by message name. NameLogic records what it received in static fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using Brinefen.Crm.Core;
using Brinefen.Crm.Core.Plugin;
using Microsoft.Xrm.Sdk;
using PluginHost;
using Xunit;

namespace SolreVex.Tests
{
    public class PluginTests
    {
        /// <summary>
        /// Only the first row matches on every value, and each other row changes exactly one value.
        /// The depth 2 row does not run even though the requirements name no depth.
        /// </summary>
        [Theory]
        [InlineData("Update", "webresource", 20, 1, true)]
        [InlineData("Create", "webresource", 20, 1, false)]
        [InlineData("Update", "account", 20, 1, false)]
        [InlineData("Update", "webresource", 40, 1, false)]
        [InlineData("Update", "webresource", 20, 2, false)]
        public void PluginBase_RunsOnExecuteOnlyWhenRequirementsMatch(string message, string entity, int stage, int depth, bool runs)
        {
            var requires = new PluginExecutionRequirements("webresource", 20) { MessageNames = new List<string> { "Update" } };
            var plugin = new RecordingPlugin(requires);

            ((IPlugin)plugin).Execute(new TestHost(message, entity, stage, depth));

            // A plugin whose filter does not match is skipped without an exception.
            Assert.Equal(runs ? 1 : 0, plugin.Runs);
        }

        [Fact]
        public void PluginBase_ExceptionInOnExecuteReachesHostAsInvalidPluginExecutionException()
        {
            // With no requirements set, OnExecute runs, as the propagated exception shows.
            var plugin = new RecordingPlugin(null) { Throw = new InvalidOperationException("no name") };
            var host = new TestHost("Update", "webresource", 20, 1);

            // The thrown exception is wrapped as an InvalidPluginExecutionException. The original
            // message is kept, and an "ERR:" line carrying it is traced.
            var ex = Assert.Throws<InvalidPluginExecutionException>(() => ((IPlugin)plugin).Execute(host));

            Assert.Equal("no name", ex.Message);
            Assert.Contains(host.Traces, t => t.Contains("ERR:") && t.Contains("no name"));
        }

        [Fact]
        public void PluginBase2_RunsExportedLogicWithArgumentsOfTheMessage()
        {
            var host = new TestHost("Update", "webresource", 20, 1);
            // The Update provider reads the "name" attribute from this Target entity.
            host.Context.InputParameters["Target"] = new Entity("webresource") { ["name"] = "new_/main.js" };

            ((IPlugin)new NamePlugin()).Execute(host);

            // The provider fills the arguments before the logic's OnExecute runs, and the logic
            // receives the primary entity name.
            Assert.Equal("new_/main.js", NameLogic.LastArguments.Name);
            Assert.Equal("webresource", NameLogic.LastEntity);

            // Delete has no entry in the provider dictionary, so execution fails with a message
            // naming the message.
            var ex = Assert.Throws<InvalidPluginExecutionException>(() => ((IPlugin)new NamePlugin()).Execute(new TestHost("Delete", "webresource", 20, 1)));
            Assert.Equal("The Plugin does not support the Delete message!", ex.Message);
        }

        public class RecordingPlugin : PluginBase
        {
            public int Runs;
            public Exception Throw;

            public RecordingPlugin(PluginExecutionRequirements requires)
            {
                // The requirements are set in the constructor, before any Execute call.
                this.SetPluginExecutionRequirements(requires);
            }

            protected override void OnExecute(ICrmServiceFactory serviceFactory)
            {
                if (this.Throw != null) throw this.Throw;
                this.Runs++;
            }
        }

        public class NameArguments
        {
            public string Name;
        }

        /// <summary>
        /// NonShared makes the composition container create a new NameLogic each time one is
        /// requested.
        /// </summary>
        [Export]
        [PartCreationPolicy(CreationPolicy.NonShared)]
        public class NameLogic : BusinessLogic<NameArguments>
        {
            public static NameArguments LastArguments;
            public static string LastEntity;

            protected override void OnExecute(string primaryEntity)
            {
                LastArguments = this.Arguments;
                LastEntity = primaryEntity;
            }
        }

        public class NamePlugin : PluginBase2<NameLogic, NameArguments>
        {
            public NamePlugin()
            {
                // Maps each supported message name to a delegate that fills the arguments from the
                // service factory. The cast throws if Target is absent or is not an Entity.
                this.ArgumentProvider = new PluginArgumentProvider<NameArguments>(new Dictionary<string, PluginArgumentProvider<NameArguments>.GetArguments>
                {
                    { "Update", (sf, args) => args.Name = ((Entity)sf.PluginExecutionContext.InputParameters["Target"]).GetAttributeValue<string>("name") }
                });
            }
        }

        /// <summary>The host's services: context, organization service factory (no service) and tracing.</summary>
        private class TestHost : IServiceProvider, IOrganizationServiceFactory, ITracingService
        {
            public readonly HostExecutionContext Context = new HostExecutionContext();
            public readonly List<string> Traces = new List<string>();

            public TestHost(string message, string entity, int stage, int depth)
            {
                this.Context.MessageName = message;
                this.Context.PrimaryEntityName = entity;
                this.Context.Stage = stage;
                this.Context.Depth = depth;
            }

            public object GetService(Type serviceType)
            {
                // Returns the context only for IPluginExecutionContext; every other request,
                // including the factory and tracing services, gets the host itself.
                return serviceType == typeof(IPluginExecutionContext) ? (object)this.Context : this;
            }

            public IOrganizationService CreateOrganizationService(Guid? userId) { return null; }

            /// <summary>
            /// Each trace is formatted and kept, so tests can search the traced text.
            /// </summary>
            public void Trace(string format, params object[] args) { this.Traces.Add(string.Format(format, args)); }
        }
    }
}
