/*
 * Base for typed business logic that a plugin creates, initializes with arguments and a service
 * factory, runs for a primary entity, then disposes. Subclasses implement OnExecute and may
 * release resources in OnDisposeManagedResources.
 */
namespace Brinefen.Crm.Core.Plugin
{
    using System;

    public abstract class BusinessLogic<TArguments> : IBusinessLogic
    {
        private bool _disposed;

        protected abstract void OnExecute(string primaryEntity);

        protected ICrmServiceFactory ServiceFactory { get; private set; }

        protected TArguments Arguments { get; private set; }

        void IBusinessLogic.Initialize(object arguments, ICrmServiceFactory serviceFactory)
        {
            this.ServiceFactory = serviceFactory;
            // Throws InvalidCastException when the object is not a TArguments. Initialize must run
            // before Execute, which needs ServiceFactory for logging.
            this.Arguments = (TArguments)arguments;
        }

        void IBusinessLogic.Execute(string primaryEntity)
        {
            this.ServiceFactory.Logger.Debug("Execute start({0})", primaryEntity);
            // If OnExecute throws, the end message is not logged and the exception passes to the
            // caller.
            this.OnExecute(primaryEntity);
            this.ServiceFactory.Logger.Debug("Execute end({0})", primaryEntity);
        }

        protected virtual void OnDisposeManagedResources()
        {
        }

        public void Dispose()
        {
            this.dispose(true);
            GC.SuppressFinalize(this);
        }

        private void dispose(bool calledFromCode)
        {
            // The flag makes OnDisposeManagedResources run at most once, however often Dispose is
            // called.
            if (!this._disposed)
            {
                if (calledFromCode)
                    this.OnDisposeManagedResources();
            }

            this._disposed = true;
        }
    }
}
