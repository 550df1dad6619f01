namespace SolreVex.Shell.Events
{
	using Microsoft.Practices.Prism.Events;
	using System.ComponentModel.Composition;
	using System.IO;

	[Export]
	public class ControlledItemChangedEvent : CompositePresentationEvent<ControlledItemChangedEventArgs> { }

	/// <summary>
	/// Payload for a controlled item change, identified by the web resource name.
	/// </summary>
	[Export]
	public class ControlledItemChangedEventArgs
	{
		/// <summary>
		///   Initializes a new instance of the <see cref="ControlledItemChangedEventArgs" /> class.
		/// </summary>
		/// <param name="webResourceName">Name of the web resource.</param>
		/// <param name="enabled">if set to <c>true</c> [enabled].</param>
		/// <param name="fileName">Name of the file.</param>
		/// <param name="fileInfo">The file info.</param>
		/// <param name="directoryName">Name of the directory.</param>
		public ControlledItemChangedEventArgs(string webResourceName, bool enabled, string fileName, FileSyncStatus status, FileInfo fileInfo,
											  string directoryName, int webResourceType)
		{
			WebResourceName = webResourceName;
			FileName = fileName;
			Enabled = enabled;
			Status = status;
			FileInfo = fileInfo;
			DirectoryName = directoryName;
			WebResourceType = webResourceType;
		}

		/// <summary>
		/// Short form for enabling or disabling only. FileName, FileInfo and DirectoryName stay
		/// null. Status and WebResourceType keep their default zero values.
		/// </summary>
		public ControlledItemChangedEventArgs(string webResourceName, bool enabled)
		{
			WebResourceName = webResourceName;
			Enabled = enabled;
		}

		public string WebResourceName { get; private set; }
		public string FileName { get; private set; }
		public bool Enabled { get; private set; }
		public FileSyncStatus Status { get; private set; }
		public FileInfo FileInfo { get; private set; }
		public string DirectoryName { get; private set; }
		public int WebResourceType { get; private set; }
	}
}
