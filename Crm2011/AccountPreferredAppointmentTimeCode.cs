using System.Runtime.Serialization;
using System.CodeDom.Compiler;

    /// <summary>
    /// 'PreferredAppointmentTimeCode'.<br />
    /// Select the customer's preferred time of day for service or sales appointments, so appointments can be scheduled accordingly.
    /// </summary>
    [GeneratedCode("CrmSvcUtil", "5.0.9690.2153")]
	[DataContract]
	public enum AccountPreferredAppointmentTimeCode
	{
		
		[EnumMember()]
		Morning = 1,
		
		[EnumMember()]
		Afternoon = 2,
		
		[EnumMember()]
		Evening = 3,
	}
