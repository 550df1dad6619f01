using System.Runtime.Serialization;
using System.CodeDom.Compiler;

    /// <summary>
    /// 'AccountRatingCode'.<br />
    /// Select a rating to indicate the value of the customer account.
    /// </summary>
    [GeneratedCode("CrmSvcUtil", "5.0.9690.2153")]
	[DataContract]
	public enum AccountAccountRatingCode
	{
		
		[EnumMember()]
		DefaultValue = 1,
	}
