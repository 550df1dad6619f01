/*
 * Serializes organization requests so only one is outstanding at a time. AddRequest appends to a
 * locked list and starts the request itself only when the list was empty. Each completion runs the
 * head entry's callback, removes that entry, then begins the next queued request, so the first
 * list entry is the request in flight.
 */
using System.Collections.Generic;
using Microsoft.Xrm.Sdk;

namespace SolreVex
{
    internal class CrmDispatcher
    {
        /// <summary>
        /// Pending requests in arrival order; index 0 is the one awaiting a response and stays here
        /// until its completion has been handled.
        /// </summary>
        private readonly List<DispatchesRequest> _dispatchesRequests = new List<DispatchesRequest>();
        private readonly object _listock = new object();
        private readonly IOrganizationService _orgService;
        public CrmDispatcher(IOrganizationService orgService, int delay)
        {
            _orgService = orgService;
        }

        public void AddRequest(OrganizationRequest request, OrganizationServiceExtension.RequestCompletedHandler requestCompleted, object addData)
        {
            lock (_listock)
            {
                _dispatchesRequests.Add(new DispatchesRequest(request, requestCompleted, addData));
                Trace.Default.Debug("{0} requests in the dispatch queue!", _dispatchesRequests.Count);
                // A count of one means nothing was in flight, so this request starts now;
                // otherwise it waits until the earlier entries complete.
                if (_dispatchesRequests.Count == 1)
                {
                    _orgService.BeginRequest(request, requestCompletedHandler, addData);
                }
            }
        }

        private void requestCompletedHandler(OrganizationResponse response, object addData, System.Exception result)
        {

            lock (_listock)
            {
                Trace.Default.Debug("Response received, {0} items left", _dispatchesRequests.Count);

                // The response belongs to the head entry because only that entry was ever sent.
                var item = _dispatchesRequests[0];

                // Callback exceptions are logged and swallowed so the entry is still removed and
                // the queue keeps moving.
                try
                {
                    item.RequestCompleted(response, addData, result);
                }
                catch (System.Exception e)
                {
                    Trace.LogException(Trace.Default, e);
                }

                _dispatchesRequests.Remove(item);

                // For example, with three entries queued, this completion leaves two and begins
                // the new head.
                if (_dispatchesRequests.Count > 0)
                {
                    _orgService.BeginRequest(_dispatchesRequests[0].Request, requestCompletedHandler,
                        _dispatchesRequests[0].AddData);
                }
            }
        }
    }

    class DispatchesRequest
    {
        public DispatchesRequest(OrganizationRequest request, OrganizationServiceExtension.RequestCompletedHandler requestCompleted, object addData)
        {
            Request = request;
            RequestCompleted = requestCompleted;
            AddData = addData;
        }

        public OrganizationRequest Request { get; private set; }
        public OrganizationServiceExtension.RequestCompletedHandler RequestCompleted { get; private set; }
        public object AddData { get; private set; }
    }
}
