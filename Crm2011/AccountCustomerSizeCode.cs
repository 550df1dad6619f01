using System.Runtime.Serialization;
using System.CodeDom.Compiler;

    /// <summary>
    /// 'CustomerSizeCode'.<br />
    /// Select the size category or range of the account for segmentation and reporting purposes.
    /// </summary>
    [GeneratedCode("CrmSvcUtil", "5.0.9690.2153")]
	[DataContract]
	public enum AccountCustomerSizeCode
	{
		
		[EnumMember()]
		DefaultValue = 1,
	}
