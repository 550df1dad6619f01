using System;
using Microsoft.Xrm.Sdk;

namespace SolreVex.Connector.Crm2011
{
    public class AsyncRequest
    {
        delegate OrganizationResponse RequestHandler(OrganizationRequest request);

        public delegate void RequestCompletedHandler(OrganizationResponse response, object addData, Exception result);

        public static void BeginRequest(IOrganizationService orgService, OrganizationRequest request,
            RequestCompletedHandler requestCompleted, object addData)
        {
            // Delegate BeginInvoke runs Execute on a thread-pool thread. This works only on .NET
            // Framework.
            var d = new RequestHandler(orgService.Execute);

            // A server error reaches the callback as result, with a null response. The callback runs
            // once: its own exceptions are not taken for a server error.
            d.BeginInvoke(request, ar =>
            {
                OrganizationResponse retVal;
                try
                {
                    retVal = d.EndInvoke(ar);
                }
                catch (Exception ex)
                {
                    Trace.LogException(Trace.Default, ex);
                    requestCompleted(null, ar.AsyncState, ex);
                    return;
                }
                requestCompleted(retVal, ar.AsyncState, null);
            }, addData);
        }
    }
}
