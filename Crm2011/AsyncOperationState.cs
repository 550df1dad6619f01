using System.Runtime.Serialization;
using System.CodeDom.Compiler;

    /// <summary>
    /// 'StateCode'.<br />
    /// Shows the state of the asynchronous operation.
    /// </summary>
    [GeneratedCode("CrmSvcUtil", "5.0.9690.2153")]
	[DataContract]
	public enum AsyncOperationState
	{
		
		[EnumMember()]
		Ready = 0,
		
		[EnumMember()]
		Suspended = 1,
		
		[EnumMember()]
		Locked = 2,
		
		[EnumMember()]
		Completed = 3,
	}
