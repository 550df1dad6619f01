/*
 * Connects to one CRM organization and reads solutions, web resources and solution components
 * through a new XrmServiceContext on each call, disposing it before returning. Content updates and
 * publish requests do not run at once: they go into a CrmRequestDispatcher, which keeps a
 * lock-guarded list whose head is the request in flight. AddRequest starts a request only when the
 * list was empty. The completion handler reports the head to its caller, removes it and starts the
 * next entry, so requests run one after another in the order added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brinefen.Crm.Connect;
using Brinefen.Crm.Core;
using Brinefen.Crm.Core.Client;
using Microsoft.Crm.Sdk.Messages;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Query;
using SolreVex.Crm.ServiceContext;
using SolreVex.Crm.ServiceContext.OptionSet;
using Solution = SolreVex.Crm.ServiceContext.Solution;

namespace SolreVex.Connector.Crm2011
{
    public class CrmOrganization : IDisposable
    {
        readonly ICrmServiceFactory _serviceFactory;
        readonly CrmRequestDispatcher _crmRequestDispatcher;
        /// <summary>
        /// Kept as a string so that GetCrmConnectionInfo can parse it again on every call.
        /// </summary>
        readonly string _crmConnectionStringClearText;
        bool _disposed;

        /// <summary>
        /// The service factory is built once and shared with the dispatcher, so synchronous reads
        /// and queued requests use the same factory.
        /// </summary>
        public CrmOrganization(string connectionString, string clientApp)
        {
            var connectionInfo = CrmConnectionInfo2016.Parse(connectionString);
            _crmConnectionStringClearText = connectionInfo.GetConnectionStringClearText();

            Trace.Default.Debug($"Connecting to CRM-Orgnaization {GetCrmConnectionInfo().ServerAddress}");
            _serviceFactory = new ServiceFactory(_crmConnectionStringClearText, clientApp);
            _crmRequestDispatcher = new CrmRequestDispatcher(_serviceFactory);
        }

        /// <summary>
        /// Each call returns a newly parsed object, so changing the result does not affect the
        /// stored connection string.
        /// </summary>
        public CrmConnectionInfo2016 GetCrmConnectionInfo()
        {
            return CrmConnectionInfo2016.Parse(_crmConnectionStringClearText);
        }

        public IEnumerable<Solution> GetSolutions()
        {
            Trace.Default.Debug("Downloading solutions from CRM...");
            // ToList runs the query before the context is disposed at the end of the using block.
            using (var xrmContext = new XrmServiceContext(_serviceFactory.OrganizationService))
            {
                return xrmContext.SolutionSet.Where(so => so.IsVisible.Value).ToList();
            }
        }

        public Dictionary<Guid, WebResource> DownloadAllWebResources(bool includeManaged, bool includeNonCustomizable)
        {
            Trace.Default.Debug("Downloading Web-Resources from CRM...");
            var webResources = new Dictionary<Guid, WebResource>();
            using (var xrmContext = new XrmServiceContext(_serviceFactory.OrganizationService))
            {
                // The server filters to the five text-like types and drops hidden records, while
                // image, Silverlight and icon resources are excluded here.
                var wrQuery = from wr in xrmContext.WebResourceSet
                        where (wr.WebResourceType.Value == WebResourceType.Script ||
                               wr.WebResourceType.Value == WebResourceType.StylesheetXsl ||
                               wr.WebResourceType.Value == WebResourceType.StyleSheetCss ||
                               wr.WebResourceType.Value == WebResourceType.Data ||
                               wr.WebResourceType.Value ==
                               WebResourceType.Webpage) && !wr.IsHidden.Value
                        select wr;
                // Filters in memory after ToList. A null IsManaged counts as unmanaged, so such a
                // record is kept even when includeManaged is false.
                foreach (var webResource in wrQuery.ToList()
                    .Where(wr => (includeManaged || !wr.IsManaged.GetValueOrDefault()) &&
                                 (includeNonCustomizable || wr.IsCustomizable.Value)))
                {
                    // Keyed by Id. A repeated Id overwrites the earlier entry instead of throwing,
                    // as Add would.
                    webResources[webResource.Id] = webResource;
                }
            }
            return webResources;
        }

        public List<SolutionComponent> GetSolutionComponents(Guid solutionId, componenttype componentType)
        {
            using (var xrmContext = new XrmServiceContext(_serviceFactory.OrganizationService))
            {
                // The null check on SolutionId comes before its Id is read. The enum is converted
                // to int to match the option value stored in ComponentType.
                return (from wr in xrmContext.SolutionComponentSet
                        where
                            wr.SolutionId != null && wr.SolutionId.Id == solutionId &&
                            wr.ComponentType.Value == Convert.ToInt32(componentType)
                        select wr).ToList();
            }
        }

        /// <summary>
        ///     Downloads a webresource
        /// </summary>
        /// <param name="webResourceId">The Id of the WebResource</param>
        /// <returns>The Content of the webresource</returns>
        public WebResource DownloadWebResource(Guid webResourceId)
        {
            using (var xrmContext = new XrmServiceContext(_serviceFactory.OrganizationService))
            {
                var wrQuery = from wr in xrmContext.WebResourceSet
                        where wr.Id == webResourceId
                        select wr;

                // With no match this is null, and the method logs a warning and returns null, so
                // callers must check the result.
                var webresource = wrQuery.FirstOrDefault();

                if (webresource == null)
                {
                    Trace.Default.Warn($"WebResource {webResourceId} does not exist (anymore) and cannot be downloaded!");
                    return null;
                }

                return webresource;
            }
        }

        public void ServerUpdateWebResource(Guid webResourceId, string content64,
            AsyncRequest.RequestCompletedHandler updateCompleted, object userInfo)
        {
            // Only Id and Content are set, so the update sends just the content, which is expected
            // as a base64 string. The result reaches updateCompleted later, on another thread.
            var webResource = new WebResource
            {
                Id = webResourceId,
                Content = content64,
                EntityState = EntityState.Changed
            };

            var updateReq = new UpdateRequest
            {
                Target = webResource
            };

            _crmRequestDispatcher.AddRequest(updateReq, updateCompleted, userInfo);
        }

        public void ServerPublishWebResource(Guid webResourceId, AsyncRequest.RequestCompletedHandler publicCompleted,
            object userInfo)
        {
            // The Guid is formatted in its default hyphenated form, for example
            // 00000000-0000-0000-0000-000000000001, inside the webresource element.
            const string publishRootXml =
                "<importexportxml><webresources><webresource>{0}</webresource></webresources></importexportxml>";
            var parameterXml = string.Format(publishRootXml, webResourceId);

            var publishReq = new PublishXmlRequest
            {
                ParameterXml = parameterXml
            };

            // Requests leave the queue in the order they were added, so a publish added after an
            // update for the same resource is sent only once that update has completed.
            _crmRequestDispatcher.AddRequest(publishReq, publicCompleted, userInfo);
        }

        #region Dispose

        void disposeManagedResources()
        {
        }

        /// <summary>
        ///     This code added to correctly implement the disposable pattern.
        /// </summary>
        public void Dispose()
        {
            dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The first call from Dispose runs disposeManagedResources. Later calls only set the flag
        /// again.
        /// </summary>
        void dispose(bool calledFromCode)
        {
            if (!_disposed)
            {
                if (calledFromCode)
                {
                    disposeManagedResources();
                }
            }
            _disposed = true;
        }

        #endregion
    }

    /// <summary>
    ///     There are a very few methods in the SDK that are not thread save!
    ///     This dispatcher avoids wrong service context!
    /// </summary>
    public class CrmRequestDispatcher
    {
        readonly ICrmServiceFactory _serviceFactory;
        /// <summary>
        /// Index 0 is the request now running on the server, and the rest are waiting. The list is
        /// read and changed only under _listock.
        /// </summary>
        readonly List<DispatchRequest> _dispatchQueue = new List<DispatchRequest>();
        readonly object _listock = new object();

        public CrmRequestDispatcher(ICrmServiceFactory serviceFactory)
        {
            _serviceFactory = serviceFactory;
        }

        public void AddRequest(OrganizationRequest request, AsyncRequest.RequestCompletedHandler requestCompleted,
            object userInfo)
        {
            lock (_listock)
            {
                _dispatchQueue.Add(new DispatchRequest(request, requestCompleted, userInfo));
                Trace.Default.Debug($"{_dispatchQueue.Count} requests in the dispatch queue!");
                // A count of 1 means the list was empty before this add, so nothing is in flight.
                // Otherwise the completion handler starts this request later.
                if (_dispatchQueue.Count == 1)
                {
                    AsyncRequest.BeginRequest(_serviceFactory.OrganizationService, request,
                        requestCompletedHandler, userInfo);
                }
            }
        }

        /// <summary>
        /// Runs on the thread of the finished call while holding the lock. If a caller's callback
        /// calls AddRequest, the lock is re-entered and the count is at least 2 because the head is
        /// still present, so the new request is only queued. It starts after the head is removed
        /// below.
        /// </summary>
        void requestCompletedHandler(OrganizationResponse response, object addData, Exception result)
        {
            lock (_listock)
            {
                Trace.Default.Debug($"Response received, {_dispatchQueue.Count} items left");

                // Only the head is ever running, so the response always belongs to it.
                var dispatchReq = _dispatchQueue[0];

                // Callback exceptions are logged and swallowed. Otherwise they would escape before
                // the head is removed, and no later request would start.
                try
                {
                    dispatchReq.RequestCompleted(response, addData, result);
                }
                catch (Exception ex)
                {
                    Trace.LogException(Trace.Default, ex);
                }

                // DispatchRequest does not override Equals, so this removes that exact instance.
                _dispatchQueue.Remove(dispatchReq);

                if (_dispatchQueue.Count > 0)
                {
                    // The next request is started with its own AddData, which comes back to its
                    // callback as addData.
                    AsyncRequest.BeginRequest(_serviceFactory.OrganizationService, _dispatchQueue[0].Request,
                        requestCompletedHandler, _dispatchQueue[0].AddData);
                }
            }
        }

        /// <summary>
        /// Holds a queued request together with the callback and user data that belong to it.
        /// </summary>
        class DispatchRequest
        {
            public DispatchRequest(OrganizationRequest request, AsyncRequest.RequestCompletedHandler requestCompleted,
                object addData)
            {
                Request = request;
                RequestCompleted = requestCompleted;
                AddData = addData;
            }

            public OrganizationRequest Request { get; }
            public AsyncRequest.RequestCompletedHandler RequestCompleted { get; }
            public object AddData { get; }
        }
    }
}
