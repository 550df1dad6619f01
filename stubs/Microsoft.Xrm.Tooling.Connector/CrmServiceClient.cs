// Stand-in for Microsoft.Xrm.Tooling.Connector.CrmServiceClient, the Dynamics CRM client whose
// package cannot be restored here. Instead of a CRM server it serves one organization kept as a
// file in a local data folder (see OrganizationStore): it logs on with the user and password of
// the connection string, evaluates queries, updates and publishes records and answers WhoAmI.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Microsoft.Crm.Sdk.Messages;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Discovery;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Query;

namespace Microsoft.Xrm.Tooling.Connector
{
    /// <summary>
    /// Logs on to an OrganizationStore opened from the connection string's Url. Queries, updates
    /// and the other handled messages reach the store only through ready(), which throws
    /// InvalidOperationException carrying the kept error when the constructor failed.
    /// </summary>
    public class CrmServiceClient : IOrganizationService
    {
        readonly OrganizationStore _store;
        readonly Guid _userId;

        /// <summary>
        /// Reads Url (or Server, ServiceUri, Service Uri), UserName (or User Name, UserId, User Id),
        /// Password and Domain; other keys are ignored. When the organization or the logon cannot
        /// be found, the client stays not ready and the error is kept, as the real client does.
        /// </summary>
        public CrmServiceClient(string crmConnectionString)
        {
            try
            {
                var settings = parseConnectionString(crmConnectionString);
                var url = find(settings, "Url", "Server", "ServiceUri", "Service Uri");
                if (url == null) throw new ArgumentException("The connection string holds no Url.");
                _store = OrganizationStore.Open(new Uri(url));
                _userId = _store.LogOn(find(settings, "UserName", "User Name", "UserId", "User Id"),
                    find(settings, "Password"), find(settings, "Domain"));
                IsReady = true;
            }
            catch (Exception ex)
            {
                LastCrmException = ex;
                LastCrmError = ex.Message;
            }
        }

        public bool IsReady { get; }

        public string LastCrmError { get; }

        public Exception LastCrmException { get; }

        public Guid GetMyCrmUserId()
        {
            return IsReady ? _userId : Guid.Empty;
        }

        /// <summary>
        /// Lists the organizations on the server of the discovery address whose logons accept the
        /// credentials. Null credentials (the Windows user) are not supported.
        /// </summary>
        public static OrganizationDetailCollection DiscoverOrganizations(Uri discoveryServiceUri, Uri homeRealmUri,
            NetworkCredential networkCredential)
        {
            var result = new OrganizationDetailCollection();
            foreach (var store in OrganizationStore.OpenAll(discoveryServiceUri))
            {
                try
                {
                    store.LogOn(networkCredential?.UserName, networkCredential?.Password, networkCredential?.Domain);
                }
                catch (UnauthorizedAccessException)
                {
                    continue;
                }
                result.Add(store.GetDetail());
            }
            if (result.Count == 0)
                throw new UnauthorizedAccessException($"Logon failed at {discoveryServiceUri}: unknown user or wrong password.");
            return result;
        }

        static Dictionary<string, string> parseConnectionString(string connectionString)
        {
            var settings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var part in (connectionString ?? "").Split(';'))
            {
                var index = part.IndexOf('=');
                if (index < 0) continue;
                var value = part.Substring(index + 1).Trim();
                settings[part.Substring(0, index).Trim()] = value.Length == 0 ? null : value;
            }
            return settings;
        }

        static string find(Dictionary<string, string> settings, params string[] keys)
        {
            return keys.Where(settings.ContainsKey).Select(k => settings[k]).FirstOrDefault();
        }

        OrganizationStore ready()
        {
            if (!IsReady) throw new InvalidOperationException("The CRM service client is not ready: " + LastCrmError, LastCrmException);
            return _store;
        }

        /// <summary>
        /// Only RetrieveMultiple, Retrieve, Update, PublishXml and WhoAmI requests are handled; any
        /// other request throws NotSupportedException, where the real client sends the message to
        /// the server.
        /// </summary>
        public OrganizationResponse Execute(OrganizationRequest request)
        {
            var store = ready();
            OrganizationResponse response;
            if (request is RetrieveMultipleRequest)
            {
                response = new RetrieveMultipleResponse();
                response.Results["EntityCollection"] = RetrieveMultiple(((RetrieveMultipleRequest)request).Query);
            }
            else if (request is RetrieveRequest)
            {
                var retrieve = (RetrieveRequest)request;
                response = new RetrieveResponse();
                response.Results["Entity"] = Retrieve(retrieve.Target.LogicalName, retrieve.Target.Id, retrieve.ColumnSet);
            }
            else if (request is UpdateRequest)
            {
                Update(((UpdateRequest)request).Target);
                response = new UpdateResponse();
            }
            else if (request is PublishXmlRequest)
            {
                store.Publish(((PublishXmlRequest)request).ParameterXml);
                response = new PublishXmlResponse();
            }
            else if (request is WhoAmIRequest)
            {
                response = new WhoAmIResponse();
                response.Results["UserId"] = _userId;
                response.Results["BusinessUnitId"] = store.GetBusinessUnitId(_userId);
                response.Results["OrganizationId"] = store.OrganizationId;
            }
            else
            {
                throw new NotSupportedException($"The stand-in CRM organization does not handle the message {request.RequestName}.");
            }
            response.ResponseName = request.RequestName;
            return response;
        }

        public EntityCollection RetrieveMultiple(QueryBase query)
        {
            // Only a QueryExpression is evaluated; a FetchExpression or QueryByAttribute throws
            // NotSupportedException here, unlike the real client, which accepts any QueryBase.
            var queryExpression = query as QueryExpression;
            if (queryExpression == null) throw new NotSupportedException($"The stand-in CRM organization does not evaluate {query.GetType().Name}.");
            return QueryEvaluator.Evaluate(ready().ReadRecords(queryExpression.EntityName), queryExpression);
        }

        public Entity Retrieve(string entityName, Guid id, ColumnSet columnSet)
        {
            var entity = ready().ReadRecords(entityName).FirstOrDefault(e => e.Id == id);
            if (entity == null) throw OrganizationStore.NotFound(entityName, id);
            return QueryEvaluator.Project(entity, columnSet);
        }

        public void Update(Entity entity)
        {
            ready().Update(entity);
        }

        /// <summary>
        /// Create, Delete, Associate and Disassociate always throw NotSupportedException here,
        /// while the real client carries them out on the server.
        /// </summary>
        public Guid Create(Entity entity)
        {
            throw new NotSupportedException("The stand-in CRM organization does not create records.");
        }

        public void Delete(string entityName, Guid id)
        {
            throw new NotSupportedException("The stand-in CRM organization does not delete records.");
        }

        public void Associate(string entityName, Guid entityId, Relationship relationship, EntityReferenceCollection relatedEntities)
        {
            throw new NotSupportedException("The stand-in CRM organization does not associate records.");
        }

        public void Disassociate(string entityName, Guid entityId, Relationship relationship, EntityReferenceCollection relatedEntities)
        {
            throw new NotSupportedException("The stand-in CRM organization does not disassociate records.");
        }
    }
}
