/*
 * Starts the application by showing a splash screen, then loading visual styles and building the
 * MEF container on two parallel tasks. Once both finish, it creates the shell view and resolves
 * its view model from the container, and each is initialized with the other. Any exception stops
 * the splash, is logged and shows a termination dialog.
 */
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Threading.Tasks;
using System.Windows.Forms;

using Infragistics.Win.AppStyling;
using SolreVex.Shell.Controls;

using SolreVex.Shell.Properties;

namespace SolreVex.Shell
{
  partial class Bootstrapper
  {
    public void Run()
    {
      var splashScreen = new SplashScreen();

      try
      {
        splashScreen.Start();

        // Loads the application styles.
        var loadStyles = Task.Factory.StartNew(() => {
          Trace.Default.Debug("Start loading styles..");
          Application.EnableVisualStyles();
          StyleManager.Load(new System.IO.MemoryStream(Resources.ApplicationStyle_blue));
          Trace.Default.Debug("Styles loaded!");
        });

        // Initializes the Managed Extensibility Framework (MEF).
        var initializeMEF = Task.Factory.StartNew(() =>
        {
          Trace.Default.Debug("App starts from directory={0}", Program.BinDirectory);

          // The directory catalogs scan ".", so which DLLs load depends on the working directory.
          ServiceLocator.Container = new CompositionContainer(
            new AggregateCatalog
            {
              Catalogs =
                {
                  new AssemblyCatalog(typeof(Program).Assembly),
                  new DirectoryCatalog(".", "Microsoft.Practices.*.dll"),
                  new DirectoryCatalog(".", "SolreVex.*.dll")
                }
            });

          ServiceLocator.Container.ComposeParts(this);

          Trace.Default.Debug("MEF initialized!");
        });

        // Both tasks must finish before ShellView is built. An exception in either task is
        // rethrown here as an AggregateException and handled by the catch below.
        initializeMEF.Wait();
        loadStyles.Wait();

        // Sequential view and viewmodel initialization to allow ui components access MEF managed objects.
        Trace.Default.Debug("Initialize ShellView...");
        var view = new ShellView();
        view.Show();
        // Lets the new view paint before the view model is set up.
        Application.DoEvents();

        Trace.Default.Debug("Initialize ShellViewModel...");
        var shellViewModel = ServiceLocator.GetInstance<ShellViewModel>();
        view.Initialize(shellViewModel);
        shellViewModel.Initialize(view);

        Trace.Default.Debug("ShellViewModel initialized");
        splashScreen.Stop();

        // Blocks until the view closes.
        Application.Run(view);
      }
      catch (Exception error)
      {
        splashScreen.Stop();

        Trace.LogException(Trace.Default, error);
        PublicFunc.DisplayUnexpectedApplicationTerminationDialog(error);
      }

      Trace.Default.Info("Application Main ended");
      Application.Exit();
    }

  }
}
