using System.Runtime.Serialization;
using System.CodeDom.Compiler;

    /// <summary>
    /// 'PreferredContactMethodCode'.<br />
    /// Select the preferred method of contact for the account.
    /// </summary>
    [GeneratedCode("CrmSvcUtil", "5.0.9690.2153")]
	[DataContract]
	public enum AccountPreferredContactMethodCode
	{
		
		[EnumMember()]
		Any = 1,
		
		[EnumMember()]
		Email = 2,
		
		[EnumMember()]
		Phone = 3,
		
		[EnumMember()]
		Fax = 4,
		
		[EnumMember()]
		Mail = 5,
	}
