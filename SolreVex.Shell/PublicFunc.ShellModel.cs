/*
 * Shared helpers for showing a fatal-error dialog and launching external processes.
 */
namespace SolreVex.Shell
{
	using Controls;
	using System;
	using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;

	[SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1404:CodeAnalysisSuppressionMustHaveJustification", Justification = "Reviewed. Suppression is OK here.")]
	public static partial class PublicFunc
	{
		/// <summary>
		/// Shows the generic exception dialog with the specified exception.
		/// </summary>
		/// <param name="ex">The ex.</param>
		public static void DisplayUnexpectedApplicationTerminationDialog(Exception ex)
		{
			// The dialog is modal, so the exception is logged only after the user closes it.
			var exceptionDialog = new ExceptionDialog2(ex, "errUnexpectedApplicationTermination");
			exceptionDialog.ShowDialog();
			Trace.LogException(Trace.Default, ex);
		}

		/// <summary>
		/// Convenience overload that starts the process with a normal window.
		/// </summary>
		public static void RunProcess(string fileName, string arguments)
		{ RunProcess(fileName, arguments, ProcessWindowStyle.Normal); }

		public static void RunProcess(string fileName, string arguments, ProcessWindowStyle style)
		{
			var info = new ProcessStartInfo(fileName) { Arguments = arguments, WindowStyle = style };
			// Process.Start returns without waiting for the started process; arguments are passed
			// as one string, so callers quote paths themselves.
			Process.Start(info);
		}
	}
}
