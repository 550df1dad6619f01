/*
 * Holds per-project settings that DataContractSerializer reads and writes, plus the organization
 * URLs that were accepted. Defaults are set both in the constructor and before deserialization,
 * because the serializer runs no constructor. As a result, members missing from a file keep their
 * defaults instead of false or null. Every assignment to BaseDirectory, including the default,
 * goes through AlignDirectoryName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace SolreVex
{
    [DataContract]
    public class ProjectConfiguration
    {
        private string _baseDirectory;

        public ProjectConfiguration()
        {
            setDefaults();
        }

        /// <summary>
        /// Runs before any member is read, so an older file without AutoUpdate still loads it as
        /// true rather than false.
        /// </summary>
        [OnDeserializing]
        public void BeforeDeserialization(StreamingContext ctx)
        {
            setDefaults();
        }

        private void setDefaults()
        {
            AutoUpdate = true;
            AutoPublish = true;
            IncludeManaged = true;
            ReadonlyManaged = true;
            IncludeNonCustomizable = true;
            BaseDirectory = @".\{ProjectName}_scripts";
            UseDefaultWebRessourceFileExtension = true;
        }

        /// <summary>
        /// Not a DataMember, so it is never written. After deserialization it stays null until the
        /// caller sets it.
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// EmitDefaultValue = false leaves Guid.Empty out of the output.
        /// </summary>
        [DataMember(Order = 10, IsRequired = false, EmitDefaultValue = false)]
        public Guid ConnectionId { get; set; }

        /// <summary>
        /// IsRequired = true makes deserialization fail when the element is absent, even though
        /// setDefaults has already filled in a value.
        /// </summary>
        [DataMember(Order = 20, IsRequired = true)]
        public string BaseDirectory
        {
            get { return _baseDirectory; }
            // Null or whitespace is stored as string.Empty.
            set { _baseDirectory = FileNDirectory.AlignDirectoryName(value); }
        }

        [DataMember(Order = 25, IsRequired = false)]
        public bool UseDefaultWebRessourceFileExtension { get; set; }

        [DataMember(Order = 30)]
        public bool AutoUpdate { get; set; }

        [DataMember(Order = 40)]
        public bool AutoPublish { get; set; }

        [DataMember(Order = 50)]
        public string RemovePublisherPrefixes { get; set; }

        [DataMember(Order = 60)]
        public bool IncludeManaged { get; set; }

        [DataMember(Order = 65)]
        public bool ReadonlyManaged { get; set; }

        [DataMember(Order = 71)]
        public bool IncludeNonCustomizable { get; set; }

        /// <summary>
        /// Members without an Order are written before all ordered members, alphabetically.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public List<string> KnownOrganizations { get; set; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string MappingFileName { get; set; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string MappingFileReaderContractName { get; set; }

        public bool IsKnownConnection(string organizationUrl)
        {
            // A null list counts every URL as known. Matching ignores case.
            return KnownOrganizations == null || KnownOrganizations.Any(orgUrl => organizationUrl.Equals(orgUrl, StringComparison.InvariantCultureIgnoreCase));
        }

        public void SetKnownConnection(string organizationUrl)
        {
            // The list has to exist before the check; with a null list IsKnownConnection returns
            // true and the URL would never be added. After the first call, only the URLs added so
            // far count as known.
            if (KnownOrganizations == null) KnownOrganizations = new List<string>();

            if (!IsKnownConnection(organizationUrl))
            {
                KnownOrganizations.Add(organizationUrl);
            }
        }
    }
}
