/*
 * Builds a MEF composition container from the executing assembly, or from every .dll and .exe in
 * that assembly's folder, and exposes it through one static instance for looking up exports by
 * type or contract name. The static field runs Initialize before handing out the instance, and
 * every lookup relies on the container that Initialize assigns. The lookup methods turn an
 * ImportCardinalityMismatchException into a null result, so callers must check for null. Dispose
 * releases the container once.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.IO;
using System.Reflection;
// ReSharper disable CheckNamespace

namespace Brinefen.Core
{
    // Reference Implementation for a dependency injection based service locator
    public class CurrentAssemblyServiceLocator : IDisposable
    {
        /// <summary>
        /// Value is read straight away, so the instance is built and initialized during static
        /// initialization of the class rather than on first use of Current.
        /// </summary>
        public static readonly CurrentAssemblyServiceLocator Current = new Lazy<CurrentAssemblyServiceLocator>(()=>
        {
            Trace.Default.Debug("Create instance of CurrentAssemblyServiceLocator");
            var instance = new CurrentAssemblyServiceLocator();
            instance.Initialize();
            return instance;
        }).Value;

        private CompositionContainer _serviceContainer;
        private bool _disposed;
 
        private void Initialize()
        {
            var catalog = new AggregateCatalog();

            var executingAssembly = Assembly.GetExecutingAssembly();

            // An assembly loaded from bytes has an empty Location and no folder to scan, so only
            // that assembly itself is cataloged.
            if (string.IsNullOrEmpty(executingAssembly.Location))
            {
                Trace.Default.Debug("Adding Assembly {0} to the catalog", executingAssembly.GetName().Name);
                catalog.Catalogs.Add(new AssemblyCatalog(executingAssembly));
            }
            else
            {
                Trace.Default.Debug("Composing from directory {0}", executingAssembly.Location);

                // The folder is taken from the assembly's file path, so sibling assemblies in the
                // same folder also contribute parts.
                string contextExecutionDirectory = Path.GetFullPath(Path.GetDirectoryName(executingAssembly.Location));
                // Two catalogs are needed because one DirectoryCatalog takes a single search
                // pattern.
                catalog.Catalogs.Add(new DirectoryCatalog(contextExecutionDirectory, "*.dll"));
                catalog.Catalogs.Add(new DirectoryCatalog(contextExecutionDirectory, "*.exe"));
            }

            Trace.Default.Debug("Catalogs count={0}", catalog.Catalogs.Count);

            // Reading Parts here loads the assemblies and lists their exports in the trace before
            // the container is created.
            foreach (ComposablePartDefinition part in catalog.Parts)
            {
                Trace.Default.Debug("Part count={0}", part.ExportDefinitions.Count());

                foreach (ExportDefinition exportDef in part.ExportDefinitions)
                {
                    Trace.Default.Debug("Export({0})={1}", exportDef.ContractName, exportDef.Metadata["ExportTypeIdentity"]);
                }
            }

            _serviceContainer = new CompositionContainer(catalog);

            // Satisfies this instance's own imports from the new container.
            AttributedModelServices.ComposeParts(_serviceContainer, this);
        }

        public IEnumerable<ExportDefinition> GetExportDefinitions<T>()
        {
            var exports = new List<ExportDefinition>();
            foreach (ComposablePartDefinition part in _serviceContainer.Catalog.Parts)
            {
                foreach (ExportDefinition exportDef in part.ExportDefinitions)
                {

                    // Matches the export's type identity text against the full type name, so for T
                    // named Brinefen.Core.IFoo only exports whose identity is "Brinefen.Core.IFoo"
                    // are returned.
                    if (exportDef.Metadata.FirstOrDefault(exportMetaData => exportMetaData.Key == "ExportTypeIdentity")
                            .Value.ToString() == typeof (T).FullName)
                        exports.Add(exportDef);
                }
            }
            return exports;
        }

        public IEnumerable<Lazy<T>> GetExports<T>()
        {
            try
            {
                return _serviceContainer.GetExports<T>();
            }
            catch (ImportCardinalityMismatchException)
            {
                // Null rather than an empty sequence is returned here.
                return null;
            }
        }

        public Lazy<T> GetExport<T>()
        {
            try
            {
                // MEF throws the mismatch when zero or several exports fit; both cases become
                // null.
                return _serviceContainer.GetExport<T>();
            }
            catch (ImportCardinalityMismatchException)
            {
                return null;
            }
        }
        public Lazy<T> GetExport<T>(string name)
        {
            try
            {
                // The name is used as the MEF contract name, not the type name.
                return _serviceContainer.GetExport<T>(name);
            }
            catch (ReflectionTypeLoadException refLoadEx)
            {
                Trace.Default.Fatal(refLoadEx);
                // Each loader exception is logged so the failing dependency is visible, then throw
                // rethrows with the original stack.
                if (refLoadEx.LoaderExceptions != null)
                {
                    foreach (var loadEx in refLoadEx.LoaderExceptions)
                    {
                        Trace.Default.Error(loadEx.Message);
                    }
                }
                throw;
            }
            catch (ImportCardinalityMismatchException)
            {
                return null;
            }
        }

        private void disposeManaged()
        {
            if (_serviceContainer != null)
            {
                _serviceContainer.Dispose();
            }
        }

        public void Dispose()
        {
            //  Dispose not expected to be called because this class is a singleton service locator (global static)
            //      Only when the process is terminating is it expected to be disposed.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(Boolean disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    disposeManaged();
                }
            }
            // Set outside the check so repeat calls skip disposing the container again.
            _disposed = true;
        }
    }
}
