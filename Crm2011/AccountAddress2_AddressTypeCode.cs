using System.Runtime.Serialization;
using System.CodeDom.Compiler;

    /// <summary>
    /// 'Address2_AddressTypeCode'.<br />
    /// Select the second address type.
    /// </summary>
    [GeneratedCode("CrmSvcUtil", "5.0.9690.2153")]
	[DataContract]
	public enum AccountAddress2_AddressTypeCode
	{
		
		[EnumMember()]
		DefaultValue = 1,
	}
