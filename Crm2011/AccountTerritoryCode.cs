using System.Runtime.Serialization;
using System.CodeDom.Compiler;

    /// <summary>
    /// 'TerritoryCode'.<br />
    /// Select the region within which the account operates, for segmentation and reporting purposes.
    /// </summary>
    [GeneratedCode("CrmSvcUtil", "5.0.9690.2153")]
	[DataContract]
	public enum AccountTerritoryCode
	{
		
		[EnumMember()]
		DefaultValue = 1,
	}
