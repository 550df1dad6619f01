/*
 * Adds an asynchronous BeginRequest to IOrganizationService by running its synchronous Execute
 * through a delegate's BeginInvoke. The outcome is reported to a RequestCompletedHandler on the
 * worker thread.
 */
using System;
using Microsoft.Xrm.Sdk;

namespace SolreVex
{
    internal static class OrganizationServiceExtension
    {
        private delegate OrganizationResponse RequestHandler(OrganizationRequest request);

        internal delegate void RequestCompletedHandler(OrganizationResponse response, object addData, Exception result);

        public static void BeginRequest(this IOrganizationService orgService, OrganizationRequest request,
            RequestCompletedHandler requestCompleted, object addData)
        {
            var mi = new RequestHandler(orgService.Execute);
            mi.BeginInvoke(request, ar =>
            {
                try
                {
                    // EndInvoke rethrows any exception from Execute; that exception is logged and
                    // passed on with a null response. addData comes back as AsyncState.
                    var response = mi.EndInvoke(ar);
                    requestCompleted.Invoke(response, ar.AsyncState, null);
                }
                catch (Exception e)
                {
                    Trace.LogException(Trace.Default, e);
                    requestCompleted.Invoke(null, ar.AsyncState, e);
                }
            }, addData);
        }
    }
}
