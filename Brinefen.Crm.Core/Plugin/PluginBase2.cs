namespace Brinefen.Crm.Core.Plugin
{
    using Brinefen.Core;

    /// <summary>
    /// Base class for Crm Plugins v2
    /// </summary>
    public abstract class PluginBase2<TLogic, TArguments> : PluginBase
        where TLogic : IBusinessLogic
        where TArguments : new()
    {
        /// <summary>
        /// Argument Provider can neve be null in v2 implementations
        /// </summary>
        protected PluginArgumentProvider<TArguments> ArgumentProvider { private get; set; }

        /// <summary>
        /// Invokes the Business logic
        /// </summary>
        protected override void OnExecute(ICrmServiceFactory serviceFactory)
        {
            serviceFactory.Logger.Info("OnExecute({0})", this.GetType().Name);

            // Arguments are always freshly created, then filled by the provider method for the
            // current message.
            TArguments args = new TArguments();
            this.ArgumentProvider.ContextToArgs(serviceFactory, args);

            // The logic is resolved from the service locator by its type, and is disposed after
            // each execution.
            var logic = CurrentAssemblyServiceLocator.Current.GetExport<TLogic>();
            using (IBusinessLogic bl = logic.Value)
            {
                bl.Initialize(args, serviceFactory);
                bl.Execute(serviceFactory.PluginExecutionContext.PrimaryEntityName);
            }
        }
    }
}
