using System.Runtime.Serialization;
using System.CodeDom.Compiler;

    /// <summary>
    /// 'StateCode'.<br />
    /// Shows whether the appointment is scheduled, completed, canceled, or is open. Completed and canceled appointments are read-only and can't be edited.
    /// </summary>
    [GeneratedCode("CrmSvcUtil", "5.0.9690.2153")]
	[DataContract]
	public enum AppointmentState
	{
		
		[EnumMember()]
		Open = 0,
		
		[EnumMember()]
		Completed = 1,
		
		[EnumMember()]
		Canceled = 2,
		
		[EnumMember()]
		Scheduled = 3,
	}
