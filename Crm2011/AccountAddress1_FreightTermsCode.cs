using System.Runtime.Serialization;
using System.CodeDom.Compiler;

    /// <summary>
    /// 'Address1_FreightTermsCode'.<br />
    /// Select the freight terms for the first address to make sure shipping orders are processed correctly.
    /// </summary>
    [GeneratedCode("CrmSvcUtil", "5.0.9690.2153")]
	[DataContract]
	public enum AccountAddress1_FreightTermsCode
	{
		
		[EnumMember()]
		FOB = 1,
		
		[EnumMember()]
		NoCharge = 2,
	}
