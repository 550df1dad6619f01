using System.Runtime.Serialization;
using System.CodeDom.Compiler;

    /// <summary>
    /// 'Address2_ShippingMethodCode'.<br />
    /// Select a shipping method for the second address.
    /// </summary>
    [GeneratedCode("CrmSvcUtil", "5.0.9690.2153")]
	[DataContract]
	public enum AccountAddress2_ShippingMethodCode
	{
		
		[EnumMember()]
		DefaultValue = 1,
	}
