/*
 * Runs queued organization requests against the service one at a time. AddRequest appends to a
 * locked queue and starts the request itself only when the queue was empty. The completion
 * callback runs on the worker thread: it invokes the caller's handler for the head entry, removes
 * that entry and starts the next one. The head of the queue is therefore the request in flight.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xrm.Sdk;

namespace SolreVex
{
    internal class CrmRequestDispatcher
    {
        private readonly IOrganizationService _orgService;
        private readonly List<DispatchRequest> _dispatchQueue = new List<DispatchRequest>();
        private readonly object _listock = new object();

        public CrmRequestDispatcher(IOrganizationService orgService)
        {
            _orgService = orgService;
        }

        public void AddRequest(OrganizationRequest request, OrganizationServiceExtension.RequestCompletedHandler requestCompleted,
            object addData)
        {
            lock (_listock)
            {
                _dispatchQueue.Add(new DispatchRequest(request, requestCompleted, addData));
                Trace.Default.Debug("{0} requests in the dispatch queue!", _dispatchQueue.Count);
                // A count of 1 means nothing was in flight; otherwise the completion handler
                // starts this request once those ahead of it finish.
                if (_dispatchQueue.Count == 1)
                    _orgService.BeginRequest(request, requestCompletedHandler, addData);
            }
        }

        private void requestCompletedHandler(OrganizationResponse response, object addData, Exception result)
        {
            DispatchRequest dispatchRequest;
            lock (_listock)
            {
                Trace.Default.Debug("Response received, {0} items left", _dispatchQueue.Count);
                // The head entry is the one whose request just finished, since only the head is
                // ever started.
                dispatchRequest = _dispatchQueue[0];
                try
                {
                    // Monitor locks are reentrant, so a handler that calls AddRequest on this
                    // thread only enqueues: the count is then above one, and the request is
                    // started below. A throwing handler is logged and swallowed so that the entry
                    // is still removed.
                    dispatchRequest.RequestCompleted(response, addData, result);
                }
                catch (Exception e)
                {
                    Trace.LogException(Trace.Default, e);
                }
                _dispatchQueue.Remove(dispatchRequest);
                // Some additional ones can be added at this point but at least the request queue should not be empty
                if (_dispatchQueue.Count > 0)
                    _orgService.BeginRequest(_dispatchQueue[0].Request, requestCompletedHandler, _dispatchQueue[0].AddData);
            }
        }

        // Contains all information needed for processing
        private class DispatchRequest
        {
            public DispatchRequest(OrganizationRequest request,
                OrganizationServiceExtension.RequestCompletedHandler requestCompleted, object addData)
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
}
