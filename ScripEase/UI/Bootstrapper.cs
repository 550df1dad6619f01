/*
 * Starts the WinForms application. It enables visual styles, then builds the MEF composition
 * container and loads the application style from an embedded resource in parallel, and waits for
 * both. It then resolves the shell model, links it to a new shell view in both directions, and
 * runs the message loop on that view. Any exception that escapes startup or the loop is logged and
 * shown in a termination dialog before the application exits.
 */
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Infragistics.Win.AppStyling;
using SolreVex.UI.Common;
using ScripEase.UI.Properties;

namespace ScripEase.UI
{
    internal class Bootstrapper
    {
        public void Run(string[] args)
        {
            Trace.Default.Debug("App starts from directory={0}", Program.BinDirectory);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            try {
                // Both tasks run on pool threads. Waiting on both before resolving the shell model
                // is required because ServiceLocator only has its container once InitializeCatalog
                // has run. A failure in either task comes back from Wait as an AggregateException
                // and reaches the catch below.
                var catalogInitTask = Task.Factory.StartNew(InitializeCatalog);
                var loadResourceTask = Task.Factory.StartNew(() => StyleManager.Load(new MemoryStream(Resources.ApplicationStyle)));
                catalogInitTask.Wait();
                loadResourceTask.Wait();

                var viewModel = ServiceLocator.GetInstance<ShellModel>();
                var shellView = new ShellView();
                shellView.Initialize(viewModel);
                viewModel.Initialize(shellView);
                Application.Run(shellView);
            }
            catch (Exception ex) {
                Trace.LogException(Trace.Default, ex);
                PublicFunc.DisplayUnexpectedApplicationTerminationDialog(ex);
            }
            Trace.Default.Info("Application Main ended");
            Application.Exit();
        }

        private void InitializeCatalog()
        {
            Trace.Default.Debug("Initialize MEF");
            // The directory catalogs scan "." (the current working directory, which need not equal
            // BinDirectory) for DLLs matching each pattern, alongside this program's own assembly.
            ServiceLocator.Container = new CompositionContainer(new AggregateCatalog {
                                                                    Catalogs = {
                                                                        new AssemblyCatalog(typeof(Program).Assembly),
                                                                        new DirectoryCatalog(".", "Microsoft.Practices.*.dll"),
                                                                        new DirectoryCatalog(".", "ScripEase.*.dll")
                                                                    }
                                                                });
            // Fills any MEF imports declared on this bootstrapper instance from the container just
            // built.
            ServiceLocator.Container.ComposeParts(this);
        }
    }
}
