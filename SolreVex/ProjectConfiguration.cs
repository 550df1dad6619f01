/*
 * Holds the persisted settings of a project as a data contract, read and written by Project's load
 * and save helpers. FilePath is not serialized and is set by those helpers. The serializer does
 * not run constructors, so defaults for members that are absent from a file come from the
 * OnDeserializing hook.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SolreVex
{
    [DataContract]
    public class ProjectConfiguration
    {
        private string _baseDirectory;

        /// <summary>
        /// Runs before members are read, so a file that lacks these members gets IncludeManaged and
        /// ReadonlyManaged true and IncludeSystem false.
        /// </summary>
        [OnDeserializing]
        public void BeforeDeserialization(StreamingContext ctx)
        {
            IncludeManaged = true;
            ReadonlyManaged = true;
            IncludeSystem = false;
        }

        public string FilePath { get; set; }

        #region DataContract

        /// <summary>
        /// Guid.Empty is not written; LoadFromFile replaces an empty id with a new one.
        /// </summary>
        [DataMember(Order = 10, IsRequired = false, EmitDefaultValue = false)]
        public Guid ConnectionId { get; set; }

        /// <summary>
        /// Required in every file. Every assignment, including one during deserialization, goes
        /// through AlignDirectoryName.
        /// </summary>
        [DataMember(Order = 20, IsRequired = true)]
        public string BaseDirectory
        {
            get { return _baseDirectory; }
            set { _baseDirectory = FileNDirectory.AlignDirectoryName(value); }
        }

        [DataMember(Order = 30)]
        public bool AutoUpdate { get; set; }

        [DataMember(Order = 40)]
        public bool AutoPublish { get; set; }

        [DataMember(Order = 50)]
        public string RemovePublisherPrefixes { get; set; }

        [DataMember(Order = 60)]
        public bool IncludeManaged { get; set; }

        /// <summary>
        /// Indicate whether managed webresources are treated as read-only.
        /// If this is true, local differences of managed webresources are overwritten with the server content.
        /// If this is false, a merge file is created when such conflicts arise.
        /// </summary>
        [DataMember(Order = 65)]
        public bool ReadonlyManaged { get; set; }

        [DataMember(Order = 70)]
        public bool IncludeSystem { get; set; }

        [DataMember]
        [Obsolete]
        public bool FilenameGuessing { get; set; }

        /// <summary>
        /// Null means Project treats every organization as known.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public List<string> KnownOrganizations { get; set; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string MappingFileName { get; set; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string MappingFileReaderContractName { get; set; }
        #endregion DataContract
    }
}
