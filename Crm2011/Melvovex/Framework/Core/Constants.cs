/*
 * Declares status-code and object-type-code enums whose members carry explicit integer values,
 * marked with DataContract and EnumMember so the data contract serializer writes each member by
 * its name.
 */
using System.Runtime.Serialization;

namespace Melvovex.Framework.Core
{
    [DataContract]
    public enum transactioncurrency_statuscode {
        
        [EnumMember]
        Active = 1,
        
        [EnumMember]
        Inactive = 2,
    }
    
    [DataContract]
    public enum uomschedule_statuscode {
        
        [EnumMember]
        Active = 1,
        
        [EnumMember]
        Inactive = 2,
    }

    [DataContract]
    public enum userquery_statuscode {
        
        [EnumMember]
        Active = 1,
        
        /// <summary>
        /// Values are explicit, so All stays 3 even though it is declared before Inactive.
        /// </summary>
        [EnumMember]
        All = 3,

        [EnumMember]
        Inactive = 2,
    }

    [DataContract]
    public enum workflow_statuscode {
        
        [EnumMember]
        Draft = 1,
        
        [EnumMember]
        Activated = 2,
    }

    [DataContract]
    public enum transformationmapping_statuscode {
        
        /// <summary>
        /// Zero is this enum's default value, so an unset field of this type reads as Active; the
        /// other enums here have no member at zero.
        /// </summary>
        [EnumMember]
        Active = 0,
    }
    
    [DataContract]
    public enum workflowlog_objecttypecode {
        
        [EnumMember]
        SystemJob = 4700,
        
        [EnumMember]
        WorkflowSession = 4710,
    }
}
