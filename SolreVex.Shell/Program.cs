/*
 * Starts the shell by running a Bootstrapper on an STA thread, and exposes the executing
 * assembly's folder with a trailing backslash.
 */
using System;
using System.IO;
using System.Reflection;

namespace SolreVex.Shell
{
    static partial class Program
    {
        private static readonly string _binFilepath = Assembly.GetExecutingAssembly().Location;

        /// <summary>
        /// The trailing backslash lets callers append a file name directly.
        /// </summary>
        public static readonly string BinDirectory = Path.GetDirectoryName(_binFilepath) + @"\";

        [STAThread]
        private static void Main()
        {
            var bootstrapper = new Bootstrapper();
            bootstrapper.Run();
        }
    }
}
