using System.Runtime.Serialization;
using System.CodeDom.Compiler;

    /// <summary>
    /// 'Address1_AddressTypeCode'.<br />
    /// Select the first address type.
    /// </summary>
    [GeneratedCode("CrmSvcUtil", "5.0.9690.2153")]
	[DataContract]
	public enum AccountAddress1_AddressTypeCode
	{
		
		[EnumMember()]
		BillTo = 1,
		
		[EnumMember()]
		ShipTo = 2,
		
		[EnumMember()]
		Primary = 3,
		
		[EnumMember()]
		Other = 4,
	}
