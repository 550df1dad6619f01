namespace SolreVex.Crm.ServiceContext.OptionSet
{
	[System.Runtime.Serialization.DataContractAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
	public enum ContractTemplateAllotmentTypeCode
	{
		[System.Runtime.Serialization.EnumMemberAttribute()]
		NumberofCases = 1,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Time = 2,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		CoverageDates = 3,
	}
}
