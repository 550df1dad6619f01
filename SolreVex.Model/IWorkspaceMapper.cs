namespace SolreVex.Model
{
    /// <summary>
    /// This interface is used for web resource -> local file name mapping
    /// </summary>
    public interface IWorkspaceMapper
    {
        /// <summary>
        /// Returns the full local path for a web resource, or null when no mapping applies.
        /// </summary>
        string GetFilePath(string webResourceName, string defaultExtension);
    }
}
