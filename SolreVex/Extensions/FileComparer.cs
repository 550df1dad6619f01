/*
 * Decides whether a local file matches a web resource by decoding the resource's base64 content,
 * using empty text when it is null, and comparing it with the file read as UTF-8.
 */
using System.IO;
using System.Text;
using Crm2011.Framework.Core.helper;

namespace SolreVex.Extensions
{
    internal class FileComparer : IFileComparer
    {
        private DirectoryManager _directoryManager;

        public void Initialize(DirectoryManager directoryManager)
        {
            _directoryManager = directoryManager;
        }

        public bool AreEqual(string filePath, WebResource webResource)
        {
            string localText = webResource.Content != null ? FileEncoding.DecodeFrom64(webResource.Content) : string.Empty;
            string webResourceText = File.ReadAllText(filePath, Encoding.UTF8);

            // Plain string equality, so differences in line endings or trailing whitespace count
            // as a mismatch.
            return localText == webResourceText;
        }
    }
}
