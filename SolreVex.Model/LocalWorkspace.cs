/*
 * Data-contract shapes for a workspace: a list of mappings that each pair a web resource name with
 * a local file name. Every member is required when deserializing.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SolreVex.Model
{
    [DataContract]
    internal class LocalWorkspace
    {
        [DataMember(IsRequired = true)]
        public List<WorkspaceMapping> Mappings { get; set; }
    }

    [DataContract]
    internal class WorkspaceMapping
    {
        [DataMember(IsRequired = true)]
        public string WebResourceName { get; set; }

        [DataMember(IsRequired = true)]
        public string LocalFileName { get; set; }
    }
}
