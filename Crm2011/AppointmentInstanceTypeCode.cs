using System.Runtime.Serialization;
using System.CodeDom.Compiler;

    /// <summary>
    /// 'InstanceTypeCode'.<br />
    /// Select whether the appointment is a single occurrence or part of a recurring series, and if part of a series, the type of exception the appointment adds.
    /// </summary>
    [GeneratedCode("CrmSvcUtil", "5.0.9690.2153")]
	[DataContract]
	public enum AppointmentInstanceTypeCode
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
