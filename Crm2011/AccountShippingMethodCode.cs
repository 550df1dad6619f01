using System.Runtime.Serialization;
using System.CodeDom.Compiler;

    /// <summary>
    /// 'ShippingMethodCode'.<br />
    /// Select a default shipping method.
    /// </summary>
    [GeneratedCode("CrmSvcUtil", "5.0.9690.2153")]
	[DataContract]
	public enum AccountShippingMethodCode
	{
		
		[EnumMember()]
		DefaultValue = 1,
	}
