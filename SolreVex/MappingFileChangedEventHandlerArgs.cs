/*
 * Event data carrying the changed file's current FileInfo and the mapping it belongs to.
 */
using System.IO;

namespace SolreVex
{
    internal class MappingFileChangedEventHandlerArgs
    {
        public MappingFileChangedEventHandlerArgs(FileInfo fileInfo, MappingModel mapping)
        {
            FileInfo = fileInfo;
            Mapping = mapping;
        }

        public FileInfo FileInfo { get; private set; }

        public MappingModel Mapping { get; private set; }
    }
}
