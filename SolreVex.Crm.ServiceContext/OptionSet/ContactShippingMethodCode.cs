namespace SolreVex.Crm.ServiceContext.OptionSet
{
	[System.Runtime.Serialization.DataContractAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
	public enum ContactShippingMethodCode
	{
		[System.Runtime.Serialization.EnumMemberAttribute()]
		DefaultValue = 1,
	}
}
