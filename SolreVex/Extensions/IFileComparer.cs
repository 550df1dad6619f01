/*
 * Contract for comparing a local file's text with a web resource.
 */
namespace SolreVex.Extensions
{
    internal interface IFileComparer
    {
        void Initialize(DirectoryManager directoryManager);

        bool AreEqual(string filePath, WebResource webResource);
    }
}
