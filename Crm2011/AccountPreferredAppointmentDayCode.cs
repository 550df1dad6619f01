using System.Runtime.Serialization;
using System.CodeDom.Compiler;

    /// <summary>
    /// 'PreferredAppointmentDayCode'.<br />
    /// Select the customer's preferred day of the week for service or sales appointments, so appointments can be scheduled accordingly.
    /// </summary>
    [GeneratedCode("CrmSvcUtil", "5.0.9690.2153")]
	[DataContract]
	public enum AccountPreferredAppointmentDayCode
	{
		
		[EnumMember()]
		Sunday = 0,
		
		[EnumMember()]
		Monday = 1,
		
		[EnumMember()]
		Tuesday = 2,
		
		[EnumMember()]
		Wednesday = 3,
		
		[EnumMember()]
		Thursday = 4,
		
		[EnumMember()]
		Friday = 5,
		
		[EnumMember()]
		Saturday = 6,
	}
