/*
 * Records the directory of the running assembly and hands control to Bootstrapper.Run on an STA
 * thread, which Windows Forms requires.
 */
using System;
using System.IO;
using System.Reflection;

namespace SolreVex
{
    internal static class Program
    {
        private static readonly string _binFilepath = Assembly.GetExecutingAssembly().Location;
        /// <summary>
        /// Ends with a backslash so a file name can be appended directly.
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
