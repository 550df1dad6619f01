namespace SolreVex.Crm.ServiceContext.OptionSet
{
	/// <summary>
	/// Global option set 'componenttype': the kind of a solution component. Only the values the
	/// code uses are listed.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
	public enum componenttype
	{
		[System.Runtime.Serialization.EnumMemberAttribute()]
		WebResource = 61,
	}
}
