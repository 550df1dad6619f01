/*
 * Callback shape that returns a FileSyncStatus for a mapped file path and its web resource.
 */
namespace SolreVex
{
    public delegate FileSyncStatus ConflictResolverHandler(string mappedFilePath, Crm.WebResource.WebResource webResource);
}
