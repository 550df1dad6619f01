/*
 * Contract for locating a local file, optionally by guessing where it is.
 */
namespace SolreVex.Extensions
{
    internal interface IFileFinder
    {
        void Initialize(DirectoryManager directoryManager);

        string Find(string relativePath, bool allowGuessing);
    }
}
