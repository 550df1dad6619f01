using System.Runtime.Serialization;
using System.CodeDom.Compiler;

    /// <summary>
    /// 'AccountCategoryCode'.<br />
    /// Select a category to indicate whether the customer account is standard or preferred.
    /// </summary>
    [GeneratedCode("CrmSvcUtil", "5.0.9690.2153")]
	[DataContract]
	public enum AccountAccountCategoryCode
	{
		
		[EnumMember()]
		PreferredCustomer = 1,
		
		[EnumMember()]
		Standard = 2,
	}
