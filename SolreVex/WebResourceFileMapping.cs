/*
 * Records which local file belongs to one web resource, identified by name and type, plus an
 * enabled flag, a managed flag and the current sync status. Only the DataMember properties are
 * serialized.
 */
using System.Runtime.Serialization;

namespace SolreVex
{
	[DataContract]
	public class WebResourceFileMapping
	{
		public WebResourceFileMapping(WebResource webResource, string fileName, FileSyncStatus syncStatus, bool webResourceIsManaged)
		{
			WebResourceType = WebResourceHelper.GetTypeValue(webResource);
			WebResourceName = webResource.Name;
			FileName = fileName;
			Enabled = true;
			SyncStatus = syncStatus;
			WebResourceIsManaged = webResourceIsManaged;
		}

		/// <summary>
		/// DataContractSerializer does not run constructors. This hook sets Enabled to true before
		/// members are read, so data without an Enabled value still loads as enabled.
		/// </summary>
		[OnDeserializing]
		private void beforeDeserialization(StreamingContext ctx)
		{
			setDefaults();
		}

		private void setDefaults()
		{
			Enabled = true;
		}

		[DataMember(Order = 10)]
		public bool Enabled { get; set; }

		[DataMember(Order = 10, EmitDefaultValue = false)]
		public string FileName { get; set; }

		[DataMember(Order = 20)]
		public string WebResourceName { get; private set; }

		[DataMember(Order = 30)]
		public int WebResourceType { get; private set; }

		/// <summary>
		/// WebResourceIsManaged and SyncStatus are not DataMembers. They are not saved and come
		/// back as defaults after loading until MappingDataManager sets them again.
		/// </summary>
		public bool? WebResourceIsManaged { get; internal set; }

		public FileSyncStatus SyncStatus { get; set; }
	}
}
