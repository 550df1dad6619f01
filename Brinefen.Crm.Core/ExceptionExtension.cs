namespace Brinefen.Crm.Core
{
    using Microsoft.Xrm.Sdk;
    using System;
    using System.ServiceModel;
    using System.Text;

    public static class ExceptionExtension
    {
        /// <summary>
        /// The type and message of the exception and of each inner exception, one per line, with
        /// the error code and message of a CRM fault, then the stack trace.
        /// </summary>
        public static string GetBetterMessage(this Exception exception)
        {
            StringBuilder builder = new StringBuilder();
            for (Exception ex = exception; ex != null; ex = ex.InnerException)
            {
                builder.AppendLine(string.Format("{0}: {1}", ex.GetType().Name, ex.Message));
                OrganizationServiceFault fault = (ex as FaultException<OrganizationServiceFault>)?.Detail;
                if (fault != null)
                    builder.AppendLine(string.Format("CRM fault {0}: {1}", fault.ErrorCode, fault.Message));
            }
            builder.Append(exception.StackTrace);
            return builder.ToString();
        }
    }
}
