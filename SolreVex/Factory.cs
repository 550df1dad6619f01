/*
 * Picks the file name provider by checking for WebResourcePublisher.xml in the base directory.
 */
using System.IO;
using SolreVex.Extensions;

namespace SolreVex
{
    internal static class Factory
    {
        public static IWebResourceFileNameProvider GetLocalFileNameProvider(DirectoryManager directoryManager)
        {
            // When that file exists, its names take precedence; otherwise names are derived from
            // the web resource names. Callers must still call Initialize on the result.
            var cvrmWebresourcePublisherConfigFile = Path.Combine(directoryManager.BasePath, "WebResourcePublisher.xml");

            //File name provider
            return File.Exists(cvrmWebresourcePublisherConfigFile) ? 
                    new CvrmWebResourceFileNameProvider(cvrmWebresourcePublisherConfigFile) : 
                    new DynamicLocalWebResourceFileNameProvider();
        }
    }
}
