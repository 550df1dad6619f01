/*
 * Application entry point, which hands the command-line arguments to a Bootstrapper, plus the
 * directory of the running assembly.
 */
namespace SolreVex.Shell
{
	using System;
	using System.IO;
	using System.Reflection;
	using Infragistics.Win;
	using Infragistics.Win.AppStyling;

	internal static partial class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		private static void Main(string[] args)
		{
			var bootstrapper = new Bootstrapper();
			bootstrapper.Run(args);
		}

		private static readonly string _binFilepath = Assembly.GetExecutingAssembly().Location;
		/// <summary>
		/// Ends with a backslash, so callers can append a file name directly.
		/// </summary>
		public static readonly string BinDirectory = Path.GetDirectoryName(_binFilepath) + "\\";
	}
}
