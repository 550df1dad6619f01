namespace PluginHost
{
    using Brinefen.Crm.Core;
    using Brinefen.Crm.Core.Plugin;
    using Microsoft.Xrm.Sdk;
    using Microsoft.Xrm.Sdk.Query;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.IO;

    /// <summary>
    /// Pre-operation step on Update of a web resource: writes the stored name and the time of the
    /// change into the description of the Target.
    /// </summary>
    public class WebResourceDescriptionPlugin : PluginBase
    {
        public WebResourceDescriptionPlugin()
        {
            var requires = new PluginExecutionRequirements("webresource", 20);
            requires.MessageNames = new List<string>() { "Update" };
            this.SetPluginExecutionRequirements(requires);
        }

        protected override void OnExecute(ICrmServiceFactory serviceFactory)
        {
            Entity target = (Entity)serviceFactory.PluginExecutionContext.InputParameters["Target"];
            // The Target holds only the changed columns, so the name is read from the organization.
            Entity stored = serviceFactory.OrganizationService.Retrieve(target.LogicalName, target.Id, new ColumnSet("name"));
            target["description"] = string.Format("{0} changed {1:yyyy-MM-dd HH:mm}", stored.GetAttributeValue<string>("name"), DateTime.Now);
        }
    }

    public class WebResourceNameArguments
    {
        public Entity Target { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// Fills an empty display name of the Target with the file name part of the web resource name.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class WebResourceNameLogic : BusinessLogic<WebResourceNameArguments>
    {
        protected override void OnExecute(string primaryEntity)
        {
            if (string.IsNullOrEmpty(this.Arguments.Target.GetAttributeValue<string>("displayname")))
                this.Arguments.Target["displayname"] = Path.GetFileName(this.Arguments.Name);
        }
    }

    /// <summary>
    /// Pre-operation step on Update of a web resource that runs <see cref="WebResourceNameLogic"/>.
    /// </summary>
    public class WebResourceNamePlugin : PluginBase2<WebResourceNameLogic, WebResourceNameArguments>
    {
        public WebResourceNamePlugin()
        {
            this.SetPluginExecutionRequirements(new PluginExecutionRequirements("webresource", 20));
            this.ArgumentProvider = new PluginArgumentProvider<WebResourceNameArguments>(
                new Dictionary<string, PluginArgumentProvider<WebResourceNameArguments>.GetArguments>()
                {
                    { "Update", updateArguments }
                });
        }

        private static void updateArguments(ICrmServiceFactory serviceFactory, WebResourceNameArguments args)
        {
            args.Target = (Entity)serviceFactory.PluginExecutionContext.InputParameters["Target"];
            args.Name = serviceFactory.OrganizationService.Retrieve(args.Target.LogicalName, args.Target.Id, new ColumnSet("name")).GetAttributeValue<string>("name");
        }
    }
}
