namespace Brinefen.Crm.Core.Plugin
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Generic Argument provider. Routes execute requests based on MessageName property
    /// to the correct static method that generates the specific message argument instance
    /// </summary>
    /// <typeparam name="TArg">Argument type</typeparam>
    public class PluginArgumentProvider<TArg> where TArg : new()
    {
        /// <summary>
        /// Defines the delegate for argument provider methods.
        /// </summary>
        public delegate void GetArguments(ICrmServiceFactory serviceFactory, TArg args);
        /// <summary>
        /// Keys are message names such as Create or Update; the lookup uses the dictionary's own
        /// comparer, which is case-sensitive by default.
        /// </summary>
        private readonly Dictionary<string, GetArguments> _argumentProviderMethods;

        /// <summary>
        /// Initializes a new Instance
        /// </summary>
        /// <param name="argumentProviderMethods">arument provider methods</param>
        public PluginArgumentProvider(Dictionary<string, GetArguments> argumentProviderMethods)
        {
            // The dictionary is stored by reference, so entries added later by the caller are also
            // routed.
            this._argumentProviderMethods = argumentProviderMethods;
        }

        /// <summary>
        /// Populates the argument from the Crm context
        /// </summary>
        public void ContextToArgs(ICrmServiceFactory serviceFactory, TArg args)
        {
            // A message with no registered provider method fails the plugin instead of silently
            // running with empty arguments.
            if (!this._argumentProviderMethods.ContainsKey(serviceFactory.PluginExecutionContext.MessageName))
                throw new InvalidOperationException(string.Format("The Plugin does not support the {0} message!", serviceFactory.PluginExecutionContext.MessageName));

            this._argumentProviderMethods[serviceFactory.PluginExecutionContext.MessageName](serviceFactory, args);
        }
    }
}
