/*
 * Starts the desktop application: it shows a splash screen, then runs three tasks in parallel
 * (enabling visual styles, loading the XML configuration and creating the shell view model, and
 * creating the shell view) and waits for all of them. Afterwards it links the view and view model
 * to each other, shows the shell, reopens the most recent file if there is one, closes the splash
 * screen and enters the message loop. Any exception is logged with its inner exceptions and
 * reported in a dialog, and Application.Exit runs in both cases.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Brinefen.Core;
using Brinefen.Core.WinForm;
using SolreVex.View;
using SolreVex.View.Controls;
using SolreVex.ViewModel;

namespace SolreVex
{
    internal class Bootstrapper
    {
        public void Run()
        {
            // Declared outside the try block so the catch block can stop the splash screen if
            // startup fails after it was created.
            SplashScreen splashScreen = null;

            try
            {
                Trace.Default.Debug("App starts from directory={0}", Program.BinDirectory);

                // These three are assigned inside the tasks and read only after the Wait calls
                // below.
                IView shellView = null;
                SolreVexConfig configData = null;
                IViewModel shellViewModel = null;

                splashScreen = new SplashScreen();
                splashScreen.Start();

                Task task1 = Task.Factory.StartNew(() =>
                {
                    Trace.Default.Debug("Start loading styles..");
                    Application.EnableVisualStyles();
                    Trace.Default.Debug("Styles loaded!");
                });

                Task task2 = Task.Factory.StartNew(() =>
                {
                    IConfigurationProvider configurationProvider = new ConfigurationXmlFileProvider("SolreVex.config");
                    configData = configurationProvider.GetConfiguration<SolreVexConfig>();

                    shellViewModel = new ShellViewModel();
                });

                Task task3 = Task.Factory.StartNew(() =>
                {
                    shellView = new ShellView();
                });

                Trace.Default.Debug("Bootstrapper wait for tasks to finish..");
                // If a task failed, Wait rethrows its exception wrapped in an AggregateException,
                // which the catch block below handles.
                task1.Wait();
                task2.Wait();
                task3.Wait();
                Trace.Default.Debug("..Bootstrapper continues boot sequence");

                // shellViewModel needs shellView before initialization
                shellView.Initialize(shellViewModel, null);
                // shellView needs shellViewModel before initialization
                shellViewModel.Initialize(shellView, createShellViewModelContext(configData));

                Trace.Default.Debug("Bootstrapper viewing shell");

                ((Form)shellView).Show();

                Trace.Default.Debug("Bootstrapper shell visible");

                var mostRecentFile = MruList.Current.MostRecent;
                // When the list has no recent entry, the shell stays open with no project loaded.
                if (mostRecentFile != null)
                {
                    ((ShellViewModel)shellViewModel).OpenProjectFromFile(mostRecentFile);
                }

                // The splash screen closes only after the shell is visible and any project load
                // has returned.
                splashScreen.Stop();

                // Blocks until the shell form closes.
                Application.Run(shellView as Form);
            }
            catch (Exception unexpectedException)
            {
                if (splashScreen != null)
                    splashScreen.Stop();

                Trace.LogException(Trace.Default, unexpectedException);
                PublicFunc.DisplayUnexpectedApplicationTerminationDialog(unexpectedException);
            }

            Trace.Default.Info("Application Main ended");
            
            // Reached both after a normal close and after a caught exception.
            Application.Exit();
        }

        private IViewModelContext createShellViewModelContext(SolreVexConfig configData)
        {
            var viewModelContext = new ShellViewModelContext();
            viewModelContext.ApplicationConfig = configData;

            return viewModelContext;
        }
    }
}
