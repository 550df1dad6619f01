/*
 * One internal NLog logger, named after the namespace, is shared by the assembly's classes.
 */
namespace Brinefen.Core
{
    using System.Diagnostics;
    using NLog;

    [DebuggerStepThrough]
    internal class Trace
    {
        public static readonly Logger Default = LogManager.GetLogger(typeof(Trace).Namespace);
    }
}
