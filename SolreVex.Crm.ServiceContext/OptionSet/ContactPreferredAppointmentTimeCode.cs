namespace SolreVex.Crm.ServiceContext.OptionSet
{
	[System.Runtime.Serialization.DataContractAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
	public enum ContactPreferredAppointmentTimeCode
	{
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Morning = 1,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Afternoon = 2,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Evening = 3,
	}
}
