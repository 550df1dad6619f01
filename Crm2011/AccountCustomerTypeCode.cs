using System.Runtime.Serialization;
using System.CodeDom.Compiler;

    /// <summary>
    /// 'CustomerTypeCode'.<br />
    /// Select the category that best describes the relationship between the account and your organization.
    /// </summary>
    [GeneratedCode("CrmSvcUtil", "5.0.9690.2153")]
	[DataContract]
	public enum AccountCustomerTypeCode
	{
		
		[EnumMember()]
		Competitor = 1,
		
		[EnumMember()]
		Consultant = 2,
		
		[EnumMember()]
		Customer = 3,
		
		[EnumMember()]
		Investor = 4,
		
		[EnumMember()]
		Partner = 5,
		
		[EnumMember()]
		Influencer = 6,
		
		[EnumMember()]
		Press = 7,
		
		[EnumMember()]
		Prospect = 8,
		
		[EnumMember()]
		Reseller = 9,
		
		[EnumMember()]
		Supplier = 10,
		
		[EnumMember()]
		Vendor = 11,
		
		[EnumMember()]
		Other = 12,
	}
