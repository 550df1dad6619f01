using System.Runtime.Serialization;
using System.CodeDom.Compiler;

    /// <summary>
    /// 'AccountClassificationCode'.<br />
    /// Select a classification code to indicate the potential value of the customer account based on the projected return on investment, cooperation level, sales cycle length, and other criteria.
    /// </summary>
    [GeneratedCode("CrmSvcUtil", "5.0.9690.2153")]
	[DataContract]
	public enum AccountAccountClassificationCode
	{
		
		[EnumMember()]
		DefaultValue = 1,
	}
