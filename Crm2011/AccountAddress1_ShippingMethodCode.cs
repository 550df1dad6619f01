using System.Runtime.Serialization;
using System.CodeDom.Compiler;

    /// <summary>
    /// 'Address1_ShippingMethodCode'.<br />
    /// Select a shipping method for deliveries sent to this address.
    /// </summary>
    [GeneratedCode("CrmSvcUtil", "5.0.9690.2153")]
	[DataContract]
	public enum AccountAddress1_ShippingMethodCode
	{
		
		[EnumMember()]
		Airborne = 1,
		
		[EnumMember()]
		DHL = 2,
		
		[EnumMember()]
		FedEx = 3,
		
		[EnumMember()]
		UPS = 4,
		
		[EnumMember()]
		PostalMail = 5,
		
		[EnumMember()]
		FullLoad = 6,
		
		[EnumMember()]
		WillCall = 7,
	}
