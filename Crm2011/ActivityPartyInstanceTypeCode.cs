using System.Runtime.Serialization;
using System.CodeDom.Compiler;

    /// <summary>
    /// 'InstanceTypeCode'.<br />
    /// Information about whether the party is part of a recurring series item.
    /// </summary>
    [GeneratedCode("CrmSvcUtil", "5.0.9690.2153")]
	[DataContract]
	public enum ActivityPartyInstanceTypeCode
	{
		
		[EnumMember()]
		NotRecurring = 0,
		
		[EnumMember()]
		RecurringMaster = 1,
		
		[EnumMember()]
		RecurringInstance = 2,
		
		[EnumMember()]
		RecurringException = 3,
		
		[EnumMember()]
		RecurringFutureException = 4,
	}
