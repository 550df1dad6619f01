/*
 * Data contract for MergeTool, MergeToolArgs and Editor; all three are required when deserialized
 * and are written in the given order.
 */
using System.Runtime.Serialization;

namespace SolreVex
{
    [DataContract]
    public class SolreVexConfig
    {
        [DataMember(IsRequired = true, Order = 10)]
        public string MergeTool { get; set; }

        [DataMember(IsRequired = true, Order = 20)]
        public string MergeToolArgs { get; set; }

        [DataMember(IsRequired = true, Order = 30)]
        public string Editor { get; set; }
    }
}
