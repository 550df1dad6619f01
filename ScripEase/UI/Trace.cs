/*
 * Provides a shared NLog logger, named after the namespace, that logs the assembly name and
 * version once on first use, plus an extension that logs an exception's messages.
 */
using System;
using System.Reflection;
using NLog;

namespace ScripEase.UI
{
	internal static class Trace
	{
		public static readonly Logger Default;

		static Trace()
		{
			Default = LogManager.GetLogger(typeof(Trace).Namespace);

			// Log assembly and version with trace
			Default.Info("Assembly {0} v{1}", Assembly.GetExecutingAssembly().GetName().Name,
				Assembly.GetExecutingAssembly().GetName().Version);
		}

		public static void LogException(this Logger exceptionLogger, Exception exception)
		{
			exceptionLogger.Error(exception.Message);
			// Recurses down the InnerException chain, so each nested exception's message is logged
			// in order from outermost to innermost.
			if (exception.InnerException != null) LogException(exceptionLogger, exception.InnerException);
		}
	}
}
