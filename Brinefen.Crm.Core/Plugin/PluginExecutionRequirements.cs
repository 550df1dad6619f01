namespace Brinefen.Crm.Core.Plugin
{
    using Microsoft.Xrm.Sdk;
    using System.Collections.Generic;

    /// <summary>
    /// Utility class to allow plugin implementations to specify what conditions MUST be present for the plugin code to execute.
    /// This functionality can be used to enforce complaince with what is defined by the Plugin Registration tool
    /// Example:
    /// var requires = new PluginExecutionRequirements(Contact.EntityLogicalName, 20);
    /// this.SetPluginExecutionRequirements(requires);
    /// </summary>
    public class PluginExecutionRequirements
    {
        /// <summary>
        /// No entity filter is set here, so the plugin runs for any entity at the given stage.
        /// </summary>
        public PluginExecutionRequirements(int processingStage) : this(null, new List<int>() { processingStage }) { }
        public PluginExecutionRequirements(string entityName, int processingStage) : this(new List<string>() { entityName }, new List<int>() { processingStage }) { }
        public PluginExecutionRequirements(List<string> entityNames, List<int> processingStages)
        {
            this.EntityNames = entityNames;
            this.ProcessingStages = processingStages;
            // The default depth of 1 blocks runs triggered by other plugins or workflows; zero or
            // less turns the depth check off.
            this.MaxDepth = 1;
        }

        public int MaxDepth { get; set; }
        public List<int> ProcessingStages { get; set; }
        public List<string> EntityNames { get; set; }
        public List<string> MessageNames { get; set; }

        internal bool CanExecute(IPluginExecutionContext context)
        {
            if (this.MaxDepth > 0 && context.Depth > this.MaxDepth) return false;
            // ProcessingStages must not be null, or this check throws.
            if (!this.ProcessingStages.Contains(context.Stage)) return false;
            // A null MessageNames or EntityNames list means any message or entity is allowed.
            if (this.MessageNames != null && !this.MessageNames.Contains(context.MessageName)) return false;
            if (this.EntityNames != null && !this.EntityNames.Contains(context.PrimaryEntityName)) return false;
            return true;
        }
    }
}
