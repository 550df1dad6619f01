using System.Runtime.Serialization;
using System.CodeDom.Compiler;

    /// <summary>
    /// 'StateCode'.<br />
    /// Shows whether the activity is open, completed, or canceled. Completed and canceled activities are read-only and can't be edited.
    /// </summary>
    [GeneratedCode("CrmSvcUtil", "5.0.9690.2153")]
	[DataContract]
	public enum ActivityPointerState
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
