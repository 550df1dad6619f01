namespace SolreVex.Crm.ServiceContext
{
	/// <summary>
	/// Entity 'solutioncomponent'. Only the attributes the code reads or writes are generated.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute()]
	[Microsoft.Xrm.Sdk.Client.EntityLogicalNameAttribute("solutioncomponent")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
	public partial class SolutionComponent : Microsoft.Xrm.Sdk.Entity
	{
		/// <summary>
		/// Default Constructor.
		/// </summary>
		public SolutionComponent() : 
				base(EntityLogicalName)
		{
		}

		public const string EntityLogicalName = "solutioncomponent";

		public const int EntityTypeCode = 7103;

		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("solutioncomponentid")]
		public override System.Guid Id
		{
			get
			{
				return base.Id;
			}
			set
			{
				this.SetAttributeValue("solutioncomponentid", value);
				base.Id = value;
			}
		}

		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("solutionid")]
		public Microsoft.Xrm.Sdk.EntityReference SolutionId
		{
			get
			{
				return this.GetAttributeValue<Microsoft.Xrm.Sdk.EntityReference>("solutionid");
			}
			set
			{
				this.SetAttributeValue("solutionid", value);
			}
		}

		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("componenttype")]
		public Microsoft.Xrm.Sdk.OptionSetValue ComponentType
		{
			get
			{
				return this.GetAttributeValue<Microsoft.Xrm.Sdk.OptionSetValue>("componenttype");
			}
			set
			{
				this.SetAttributeValue("componenttype", value);
			}
		}

		[Microsoft.Xrm.Sdk.AttributeLogicalNameAttribute("objectid")]
		public System.Nullable<System.Guid> ObjectId
		{
			get
			{
				return this.GetAttributeValue<System.Nullable<System.Guid>>("objectid");
			}
			set
			{
				this.SetAttributeValue("objectid", value);
			}
		}
	}
}
