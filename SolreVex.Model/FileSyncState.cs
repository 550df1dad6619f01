namespace SolreVex.Model {
    /// <summary>
    /// Synchronisation state of one item between its local file and the CRM web resource.
    /// </summary>
    public enum FileSyncState {
        /// <summary>
        /// Should have been set to a known state, this is a bug! Default is a good choice.
        /// </summary>
        Unknown,
        /// <summary>
        /// download (and create the file)
        /// </summary>
        FileNotDownloaded,
        /// <summary>
        /// local file and crm web resource are inconsistent
        /// </summary>
        Conflict,
        /// <summary>
        /// local file and crm web resource are consistent
        /// </summary>
        Published,
        /// <summary>
        /// remote file is newer than local file
        /// </summary>
        PendingUpdate,
        /// <summary>
        /// an existing local file was edited and differs from the crm web resource
        /// </summary>
        PendingMerge,
        /// <summary>
        /// file download in progress
        /// </summary>
        Updating,
        /// <summary>
        /// remote file is older than local file
        /// </summary>
        PendingPublish,
        /// <summary>
        /// file upload in progress
        /// </summary>
        Publishing
    }

    public delegate void WorkspaceItemSyncStateChanged( WorkspaceItem workspaceItem );
}
