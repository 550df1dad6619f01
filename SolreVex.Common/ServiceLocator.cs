/*
 * Resolves MEF exports by type and optional contract name from one container, built on first use
 * from the DLLs matched in the "." directory. A cardinality mismatch is wrapped in an
 * ApplicationException with guidance. Every other failure is logged and rethrown unchanged.
 */
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;

namespace SolreVex
{
    public static class ServiceLocator
    {
        private static readonly CompositionContainer _container;

        static ServiceLocator()
        {
            // The container is created once per AppDomain, so DLLs added later are not picked up.
            _container = new CompositionContainer(
                new AggregateCatalog
                    {
                        Catalogs = { new DirectoryCatalog(".", "*.dll") }
                    });

            _container.ComposeParts();

            Trace.Default.Debug("MEF initialized!");
        }

        public static T GetInstance<T>(string contractName = null)
        {
            try
            {
                if (_container == null) return default(T);

                // GetExportedValue throws ImportCardinalityMismatchException when no export, or
                // more than one, matches.
                return contractName == null
                            ? _container.GetExportedValue<T>()
                            : _container.GetExportedValue<T>(contractName);
            }
            catch (ImportCardinalityMismatchException ex)
            {
                throw new ApplicationException("SolreVex cannot find its assemblies, due to an 'ImportCardinalityMismatchException'. This normally happens when SolreVex was started from a location that is not fully trusted so that MEF does not find the required exports.\r\n\r\nPlease run SolreVex from a trusted location and try again!", ex);
            }
            catch (System.Exception ex)
            {
                // The exception type is logged first, then the exception and each of its inner
                // exceptions.
                Trace.Default.Info(ex.GetType());
                Trace.LogException(Trace.Default, ex);
                // A bare throw keeps the original stack trace.
                throw;
            }
        }
    }
}
