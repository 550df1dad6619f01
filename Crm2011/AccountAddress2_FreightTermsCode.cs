using System.Runtime.Serialization;
using System.CodeDom.Compiler;

    /// <summary>
    /// 'Address2_FreightTermsCode'.<br />
    /// Select the freight terms for the second address to make sure shipping orders are processed correctly.
    /// </summary>
    [GeneratedCode("CrmSvcUtil", "5.0.9690.2153")]
	[DataContract]
	public enum AccountAddress2_FreightTermsCode
	{
		
		[EnumMember()]
		DefaultValue = 1,
	}
