using System.Runtime.Serialization;
using System.CodeDom.Compiler;

    /// <summary>
    /// 'InstanceTypeCode'.<br />
    /// Select whether the activity is a single occurrence or part of a recurring series, and if part of a series, the type of exception the activity adds.
    /// </summary>
    [GeneratedCode("CrmSvcUtil", "5.0.9690.2153")]
	[DataContract]
	public enum ActivityPointerInstanceTypeCode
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
