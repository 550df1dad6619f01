/*
 * Contract for disposable business logic: Initialize hands over the arguments and service factory,
 * then Execute runs it for a primary entity.
 */
namespace Brinefen.Crm.Core.Plugin
{
    using System;

    public interface IBusinessLogic : IDisposable
    {
        void Initialize(object arguments, ICrmServiceFactory serviceFactory);

        /// <param name="primaryEntity">The primary entity.</param>
        void Execute(string primaryEntity);
    }
}
