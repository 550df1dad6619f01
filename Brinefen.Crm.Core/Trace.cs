/*
 * One shared NLog logger, named after this class's namespace.
 */
namespace Brinefen.Crm.Core
{
    using NLog;

    internal class Trace
    {
        public static readonly Logger Core = LogManager.GetLogger(typeof(Trace).Namespace);
    }
}
