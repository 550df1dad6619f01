/*
 * Bundles a mapping with its local file and web resource.
 */
using System.IO;

namespace SolreVex
{
    internal class SynchronizationObject
    {
        public MappingModel Mapping { get; set; }

        public FileInfo File { get; set; }

        public WebResource WebResource { get; set; }
    }
}
