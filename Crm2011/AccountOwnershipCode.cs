using System.Runtime.Serialization;
using System.CodeDom.Compiler;

    /// <summary>
    /// 'OwnershipCode'.<br />
    /// Select the category that best describes the account's ownership structure.
    /// </summary>
    [GeneratedCode("CrmSvcUtil", "5.0.9690.2153")]
	[DataContract]
	public enum AccountOwnershipCode
	{
		
		[EnumMember()]
		Public = 1,
		
		[EnumMember()]
		Private = 2,
		
		[EnumMember()]
		Subsidiary = 3,
		
		[EnumMember()]
		Other = 4,
	}
