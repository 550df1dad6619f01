/*
 * Resolves a web resource to a local file path within a workspace.
 */
namespace SolreVex
{
    public interface IWorkspaceMapper
    {
        void Initialize(Workspace workspace);

        string GetFilePath(WebResource webResource);
    }
}
