using System.Runtime.Serialization;
using System.CodeDom.Compiler;

    /// <summary>
    /// 'PriorityCode'.<br />
    /// Select the priority so that preferred customers or critical issues are handled quickly.
    /// </summary>
    [GeneratedCode("CrmSvcUtil", "5.0.9690.2153")]
	[DataContract]
	public enum ActivityPointerPriorityCode
	{
		
		[EnumMember()]
		Low = 0,
		
		[EnumMember()]
		Normal = 1,
		
		[EnumMember()]
		High = 2,
	}
