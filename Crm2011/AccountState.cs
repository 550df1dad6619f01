using System.Runtime.Serialization;
using System.CodeDom.Compiler;

    /// <summary>
    /// 'AccountState'.<br />
    /// Shows whether the account is active or inactive.
    /// </summary>
    [GeneratedCode("CrmSvcUtil", "5.0.9690.2153")]
	[DataContract]
	public enum AccountState
	{
		
		[EnumMember()]
		Active = 0,
		
		[EnumMember()]
		Inactive = 1,
	}
