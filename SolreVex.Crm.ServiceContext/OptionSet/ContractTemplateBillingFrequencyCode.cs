namespace SolreVex.Crm.ServiceContext.OptionSet
{
	[System.Runtime.Serialization.DataContractAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
	public enum ContractTemplateBillingFrequencyCode
	{
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Monthly = 1,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Bimonthly = 2,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Quarterly = 3,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Semiannually = 4,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Annually = 5,
	}
}
