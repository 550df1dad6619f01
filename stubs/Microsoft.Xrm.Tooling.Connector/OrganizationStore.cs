// Stand-in part of Microsoft.Xrm.Tooling.Connector: the records of one CRM organization, kept in
// the file <data folder>/<server host>/<organization unique name>.xml. The data folder is named by
// the environment variable SOLREVEX_CRM_DATA, else it is the folder CrmData beside this assembly.
// Each call reads the file, and each change writes it back, so every client sees the changes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Xml;
using System.Xml.Linq;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;
using Microsoft.Xrm.Sdk.Discovery;

namespace Microsoft.Xrm.Tooling.Connector
{
    /// <summary>
    /// A real Dynamics CRM server authenticates through its identity provider and reads no such
    /// file; logon in this stub only matches the user name and domain ignoring case and compares
    /// the password exactly against the login elements of the data file.
    /// </summary>
    internal class OrganizationStore
    {
        static readonly object _fileLock = new object();
        readonly string _path;
        readonly Uri _server;

        OrganizationStore(string path, Uri server)
        {
            _path = path;
            _server = server;
        }

        internal static string DataFolder => Environment.GetEnvironmentVariable("SOLREVEX_CRM_DATA") ??
            Path.Combine(Path.GetDirectoryName(typeof(OrganizationStore).Assembly.Location), "CrmData");

        internal string UniqueName => Path.GetFileNameWithoutExtension(_path);

        internal Guid OrganizationId => read(root => (Guid)root.Attribute("id"));

        /// <summary>
        /// The organization is the first path segment of the address (http://host/org), else the
        /// first label of the host name (https://org.host).
        /// </summary>
        internal static OrganizationStore Open(Uri server)
        {
            var name = server.AbsolutePath.Split(new[] {'/'}, StringSplitOptions.RemoveEmptyEntries).FirstOrDefault() ??
                       server.Host.Split('.')[0];
            var store = OpenAll(server).FirstOrDefault(s => string.Equals(s.UniqueName, name, StringComparison.OrdinalIgnoreCase));
            if (store == null) throw new InvalidOperationException($"The organization '{name}' does not exist on {server.Host}.");
            return store;
        }

        internal static List<OrganizationStore> OpenAll(Uri server)
        {
            var folder = Path.Combine(DataFolder, server.Host.ToLowerInvariant());
            if (!Directory.Exists(folder)) throw new InvalidOperationException($"No CRM server answers at {server.Host} (no folder {folder}).");
            return Directory.GetFiles(folder, "*.xml").OrderBy(f => f).Select(f => new OrganizationStore(f, server)).ToList();
        }

        /// <summary>
        /// Returns the system user of the logon with this name and password (and domain, when one
        /// is given).
        /// </summary>
        internal Guid LogOn(string userName, string password, string domain)
        {
            var login = read(root => root.Elements("login").FirstOrDefault(l =>
                string.Equals((string)l.Attribute("username"), userName, StringComparison.OrdinalIgnoreCase) &&
                (string.IsNullOrEmpty(domain) || string.Equals((string)l.Attribute("domain"), domain, StringComparison.OrdinalIgnoreCase)) &&
                password != null && (string)l.Attribute("password") == password));
            if (login == null) throw new UnauthorizedAccessException($"Logon to organization '{UniqueName}' failed: unknown user or wrong password.");
            return (Guid)login.Attribute("systemuserid");
        }

        internal OrganizationDetail GetDetail()
        {
            var root = read(r => r);
            var detail = new OrganizationDetail
            {
                OrganizationId = (Guid)root.Attribute("id"),
                UniqueName = UniqueName,
                UrlName = UniqueName,
                FriendlyName = (string)root.Attribute("friendlyname"),
                OrganizationVersion = (string)root.Attribute("version"),
                State = (OrganizationState)Enum.Parse(typeof(OrganizationState), (string)root.Attribute("state") ?? "Enabled")
            };
            var webApplication = $"{_server.GetLeftPart(UriPartial.Authority)}/{UniqueName}/";
            detail.Endpoints.Add(EndpointType.WebApplication, webApplication);
            detail.Endpoints.Add(EndpointType.OrganizationService, webApplication + "XRMServices/2011/Organization.svc");
            return detail;
        }

        internal Guid GetBusinessUnitId(Guid userId)
        {
            var user = ReadRecords("systemuser").FirstOrDefault(u => u.Id == userId);
            return user?.GetAttributeValue<EntityReference>("businessunitid")?.Id ?? Guid.Empty;
        }

        /// <summary>
        /// The records of one entity, as instances of its early-bound class when a loaded assembly
        /// marked ProxyTypesAssembly has one (as the real client hands them back), else as Entity.
        /// The primary key is also an attribute.
        /// </summary>
        internal List<Entity> ReadRecords(string entityName)
        {
            var proxyType = AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => a.IsDefined(typeof(ProxyTypesAssemblyAttribute), false))
                .SelectMany(a => a.GetTypes())
                .FirstOrDefault(t => typeof(Entity).IsAssignableFrom(t) && t.GetCustomAttribute<EntityLogicalNameAttribute>()?.LogicalName == entityName);
            return read(root => root.Elements("record").Where(r => (string)r.Attribute("entity") == entityName).Select(record =>
            {
                var entity = proxyType != null ? (Entity)Activator.CreateInstance(proxyType) : new Entity(entityName);
                entity.Id = (Guid)record.Attribute("id");
                entity[entityName + "id"] = entity.Id;
                foreach (var attribute in record.Elements("attribute").Where(a => a.Attribute("type") != null))
                    entity[(string)attribute.Attribute("name")] = readValue(attribute);
                return entity;
            }).ToList());
        }

        /// <summary>
        /// Merges the attributes into the record. As in CRM, a web resource keeps its changes apart
        /// until it is published; queries return the published attributes.
        /// </summary>
        internal void Update(Entity entity)
        {
            change(root =>
            {
                var record = findRecord(root, entity.LogicalName, entity.Id);
                if (entity.LogicalName == "webresource")
                {
                    if (record.Element("unpublished") == null) record.Add(new XElement("unpublished"));
                    record = record.Element("unpublished");
                }
                foreach (var attribute in entity.Attributes.Where(a => a.Key != entity.LogicalName + "id"))
                    setAttribute(record, writeValue(attribute.Key, attribute.Value));
            });
        }

        /// <summary>
        /// Publishes the web resources the parameter XML lists (importexportxml/webresources).
        /// </summary>
        internal void Publish(string parameterXml)
        {
            // Only the webresource elements of the parameter XML are acted on; the entities, forms
            // and other components a real PublishXml request can list are ignored in this stub.
            var ids = XElement.Parse(parameterXml).Descendants("webresource").Select(w => new Guid(w.Value.Trim())).ToList();
            change(root =>
            {
                foreach (var id in ids)
                {
                    var record = findRecord(root, "webresource", id);
                    var unpublished = record.Element("unpublished");
                    if (unpublished == null) continue;
                    foreach (var attribute in unpublished.Elements("attribute").ToList())
                        setAttribute(record, attribute);
                    unpublished.Remove();
                }
            });
        }

        internal static FaultException<OrganizationServiceFault> NotFound(string entityName, Guid id)
        {
            var message = $"{entityName} With Id = {id} Does Not Exist";
            return new FaultException<OrganizationServiceFault>(new OrganizationServiceFault {ErrorCode = -2147220969, Message = message},
                new FaultReason(message));
        }

        T read<T>(Func<XElement, T> reader)
        {
            lock (_fileLock)
            {
                return reader(XDocument.Load(_path).Root);
            }
        }

        void change(Action<XElement> writer)
        {
            lock (_fileLock)
            {
                var document = XDocument.Load(_path);
                writer(document.Root);
                document.Save(_path);
            }
        }

        static XElement findRecord(XElement root, string entityName, Guid id)
        {
            var record = root.Elements("record").FirstOrDefault(r => (string)r.Attribute("entity") == entityName && (Guid)r.Attribute("id") == id);
            if (record == null) throw NotFound(entityName, id);
            return record;
        }

        static void setAttribute(XElement record, XElement attribute)
        {
            record.Elements("attribute").Where(a => (string)a.Attribute("name") == (string)attribute.Attribute("name")).Remove();
            record.Add(attribute);
        }

        /// <summary>
        /// Values are stored as text with their type; a value without type is null (cleared).
        /// </summary>
        static object readValue(XElement attribute)
        {
            var text = attribute.Value;
            switch ((string)attribute.Attribute("type"))
            {
                case "String": return text;
                case "Boolean": return XmlConvert.ToBoolean(text);
                case "Int32": return XmlConvert.ToInt32(text);
                case "Guid": return new Guid(text);
                case "DateTime": return XmlConvert.ToDateTime(text, XmlDateTimeSerializationMode.Utc);
                case "OptionSetValue": return new OptionSetValue(XmlConvert.ToInt32(text));
                case "BooleanManagedProperty": return new BooleanManagedProperty(XmlConvert.ToBoolean(text));
                case "EntityReference": return new EntityReference((string)attribute.Attribute("entity"), new Guid(text));
                default: throw new NotSupportedException($"Unknown attribute type '{attribute.Attribute("type")}' in {attribute}.");
            }
        }

        /// <summary>
        /// Money, decimal, double and any other type not in this list throw NotSupportedException
        /// here, and readValue reads no others either, whereas a real organization stores Money,
        /// decimal and floating-point attributes.
        /// </summary>
        static XElement writeValue(string name, object value)
        {
            var attribute = new XElement("attribute", new XAttribute("name", name));
            if (value == null) return attribute;
            string text;
            if (value is string) text = (string)value;
            else if (value is bool) text = XmlConvert.ToString((bool)value);
            else if (value is int) text = XmlConvert.ToString((int)value);
            else if (value is Guid) text = value.ToString();
            else if (value is DateTime) text = XmlConvert.ToString((DateTime)value, XmlDateTimeSerializationMode.Utc);
            else if (value is OptionSetValue) text = XmlConvert.ToString(((OptionSetValue)value).Value);
            else if (value is BooleanManagedProperty) text = XmlConvert.ToString(((BooleanManagedProperty)value).Value);
            else if (value is EntityReference)
            {
                attribute.Add(new XAttribute("entity", ((EntityReference)value).LogicalName));
                text = ((EntityReference)value).Id.ToString();
            }
            else throw new NotSupportedException($"The stand-in CRM organization does not store values of type {value.GetType().Name}.");
            attribute.Add(new XAttribute("type", value.GetType().Name), text);
            return attribute;
        }
    }
}
