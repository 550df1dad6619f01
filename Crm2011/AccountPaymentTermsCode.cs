using System.Runtime.Serialization;
using System.CodeDom.Compiler;

    /// <summary>
    /// 'PaymentTermsCode'.<br />
    /// Select the account's general payment terms.
    /// </summary>
    [GeneratedCode("CrmSvcUtil", "5.0.9690.2153")]
	[DataContract]
	public enum AccountPaymentTermsCode
	{
		
		[EnumMember()]
		Net30 = 1,
		
		[EnumMember()]
		_210Net30 = 2,
		
		[EnumMember()]
		Net45 = 3,
		
		[EnumMember()]
		Net60 = 4,
	}
