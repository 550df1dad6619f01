/*
 * Entry point: hands the command-line arguments to a Bootstrapper's Run, and exposes the executing
 * assembly's folder as BinDirectory.
 */
using System;
using System.Windows.Forms;
using SolreVex.ShellApp;
using System.IO;
using System.Reflection;

[assembly: System.CLSCompliant(true)]

namespace ScripEase.UI {
    static class Program {
        private static readonly String _binFilepath = Assembly.GetExecutingAssembly().Location;
        /// <summary>
        /// Ends with a backslash, so a file name can be appended directly.
        /// </summary>
        public static readonly String BinDirectory = Path.GetDirectoryName(_binFilepath) + @"\";
        [STAThread]
		static void Main(string[] args) {
            var application = new Bootstrapper();
            application.Run(args);
        }
	}
}
