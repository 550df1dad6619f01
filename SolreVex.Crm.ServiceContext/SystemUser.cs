namespace SolreVex.Crm.ServiceContext
{
	/// <summary>
	/// Entity 'systemuser'. Only the attributes the code reads or writes are generated.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute()]
	[Microsoft.Xrm.Sdk.Client.EntityLogicalNameAttribute("systemuser")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
	public partial class SystemUser : Microsoft.Xrm.Sdk.Entity
	{
		/// <summary>
		/// Default Constructor.
		/// </summary>
		public SystemUser() : 
				base(EntityLogicalName)
		{
		}

		public const string EntityLogicalName = "systemuser";

		public const int EntityTypeCode = 8;

		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("systemuserid")]
		public override System.Guid Id
		{
			get
			{
				return base.Id;
			}
			set
			{
				this.SetAttributeValue("systemuserid", value);
				base.Id = value;
			}
		}

		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("fullname")]
		public string FullName
		{
			get
			{
				return this.GetAttributeValue<string>("fullname");
			}
			set
			{
				this.SetAttributeValue("fullname", value);
			}
		}
	}
}
