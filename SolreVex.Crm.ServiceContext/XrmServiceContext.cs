[assembly: Microsoft.Xrm.Sdk.Client.ProxyTypesAssemblyAttribute()]

namespace SolreVex.Crm.ServiceContext
{
	/// <summary>
	/// Represents a source of entities bound to a CRM service. It tracks and manages changes made
	/// to the retrieved entities.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
	public partial class XrmServiceContext : Microsoft.Xrm.Sdk.Client.OrganizationServiceContext
	{
		public XrmServiceContext(Microsoft.Xrm.Sdk.IOrganizationService service) : 
				base(service)
		{
		}

		public System.Linq.IQueryable<SolreVex.Crm.ServiceContext.Solution> SolutionSet
		{
			get
			{
				return this.CreateQuery<SolreVex.Crm.ServiceContext.Solution>();
			}
		}

		public System.Linq.IQueryable<SolreVex.Crm.ServiceContext.SolutionComponent> SolutionComponentSet
		{
			get
			{
				return this.CreateQuery<SolreVex.Crm.ServiceContext.SolutionComponent>();
			}
		}

		public System.Linq.IQueryable<SolreVex.Crm.ServiceContext.SystemUser> SystemUserSet
		{
			get
			{
				return this.CreateQuery<SolreVex.Crm.ServiceContext.SystemUser>();
			}
		}

		public System.Linq.IQueryable<SolreVex.Crm.ServiceContext.WebResource> WebResourceSet
		{
			get
			{
				return this.CreateQuery<SolreVex.Crm.ServiceContext.WebResource>();
			}
		}
	}
}
