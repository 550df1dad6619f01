/*
 * Starts the application: two worker tasks run in parallel, one building the MEF container from
 * this assembly and the matching DLLs in the working directory, the other loading the embedded
 * style. Once both finish, ShellModel is resolved from the container and paired with a new
 * ShellView in both directions. The WinForms loop then runs until the shell closes, and any
 * exception is logged and shown in a termination dialog.
 */
using System;
using System.ComponentModel.Composition.Hosting;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows;

using System.ComponentModel.Composition;
using Infragistics.Win.AppStyling;
using Application = System.Windows.Forms.Application;

namespace SolreVex.Shell
{
	using System.IO;
	using Action = System.Action;

	internal partial class Bootstrapper
	{
		public void Run(string[] args)
		{
			Trace.Default.Debug("App starts from directory={0}", Program.BinDirectory);
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			try
			{
				var initialization = Task.Factory.StartNew(() =>
				{
					Trace.Default.Debug("Initialize MEF");
					ServiceLocator.Container = new CompositionContainer(new AggregateCatalog
					{
						Catalogs =
						{
							new AssemblyCatalog(typeof (Program).Assembly),
							new DirectoryCatalog(".", "Microsoft.Practices.*.dll"),
							new DirectoryCatalog(".", "SolreVex.*.dll"),
						}
					});

					AttributedModelServices.ComposeParts(ServiceLocator.Container, this);
				});

				var stylesLoad = Task.Factory.StartNew(() => { StyleManager.Load(new MemoryStream(Shell.Properties.Resources.ApplicationStyle)); });

				// Both waits must finish before ShellModel is resolved. A failed task rethrows
				// here wrapped in an AggregateException, which the catch below logs.
				initialization.Wait();
				stylesLoad.Wait();

				var viewModel = ServiceLocator.GetInstance<ShellModel>();

				var shell = new ShellView();
				shell.Initialize(viewModel);
				viewModel.Initialize(shell);
				Application.Run(shell);
			}
			catch (Exception ex)
			{
				Trace.LogException(Trace.Default, ex);
				PublicFunc.DisplayUnexpectedApplicationTerminationDialog(ex);
			}
			Trace.Default.Info("Application Main ended");
			Application.Exit();
		}
	}
}
