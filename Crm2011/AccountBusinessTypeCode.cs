using System.Runtime.Serialization;
using System.CodeDom.Compiler;

    /// <summary>
    /// 'BusinessTypeCode'.<br />
    /// Select the business type for the account.
    /// </summary>
    [GeneratedCode("CrmSvcUtil", "5.0.9690.2153")]
	[DataContract]
	public enum AccountBusinessTypeCode
	{
		
		[EnumMember()]
		DefaultValue = 1,
	}
