using System;
using System.Diagnostics;
using System.Windows.Forms;
using SolreVex.Shell.Controls;

namespace SolreVex.Shell
{
	public static partial class PublicFunc
	{
		/// <summary>
		/// Display an unexpected situation dialog.
		/// </summary>
		/// <param name="ex">The raised exception.</param>
		public static void DisplayUnexpectedApplicationTerminationDialog(Exception ex)
		{
			var exceptionDialog = new ExceptionDialog2(ex,
													   "Application terminated due to an unexpected situation!\r\nPlease contact support@vendor.example");
			// ShowDialog blocks until the user closes the dialog, so the exception is logged only
			// afterwards.
			exceptionDialog.ShowDialog();
			Trace.LogException(Trace.Default, ex);
		}

		/// <summary>Method to execute a control program.</summary>
		/// <param name="fileName">The name of the file to start.</param>
		/// <param name="arguments">The arguments to pass to the file.</param>
		public static void RunProcess(string fileName, string arguments)
		{
			// Defaults to a normal window.
			RunProcess(fileName, arguments, ProcessWindowStyle.Normal);
		}

		/// <summary>Method to execute a control program.</summary>
		/// <param name="fileName">The name of the file to start.</param>
		/// <param name="arguments">The arguments to pass to the file.</param>
		/// <param name="style">The display style of the window.</param>
		public static void RunProcess(string fileName, string arguments, ProcessWindowStyle style)
		{
			var info = new ProcessStartInfo(fileName)
				{
					Arguments = arguments,
					WindowStyle = style
				};
			// Returns after launching without waiting for the program to exit; the returned
			// Process is discarded.
			Process.Start(info);
		}
	}
}
