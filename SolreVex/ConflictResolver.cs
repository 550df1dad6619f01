/*
 * Settles a sync conflict between a mapped local file and a CRM web resource by writing the web
 * resource content, decoded with FileEncoding.DecodeFrom64, to disk. OverrideLocal replaces the
 * local file and reports Published. CreateMergeFile leaves the local file alone, writes a sibling
 * merge file and reports Conflict. Both methods match ResolutionHandler, so a caller can choose
 * either one as the strategy.
 */
using System.IO;
using System.Text;
using Crm2011.Framework.Core;
using Microsoft.Xrm.Sdk.Query;

namespace SolreVex
{
    public static class ConflictResolver
    {
        // CRM changed
        public static FileSyncStatus OverrideLocal(string filePath, WebResource webResource)
        {
            Trace.Default.Info("Overriding local file with web resource {0} content.",
                webResource.Name);
            var folder = Path.GetDirectoryName(filePath);
            // The folder is created first so that a file mapped into a new subfolder can be
            // written; null content is written as an empty file.
            if (folder != null && !Directory.Exists(folder))
                Directory.CreateDirectory(folder);
            File.WriteAllText(filePath,
                webResource.Content != null
                    ? FileEncoding.DecodeFrom64(webResource.Content)
                    : string.Empty);
            return FileSyncStatus.Published;
        }

        // local and CRM changed 
        public static FileSyncStatus CreateMergeFile(string filePath, WebResource webResource)
        {
            var mergeFileName = GetMergeFileName(filePath);
            Trace.Default.Info("Creating merge file '{0}'.", mergeFileName);
            File.WriteAllText(mergeFileName, webResource.Content != null
                ? FileEncoding.DecodeFrom64(webResource.Content)
                : string.Empty, Encoding.UTF8);
            return FileSyncStatus.Conflict;
        }

        public static string GetMergeFileName(string filePath)
        {
            // Inserts .CRM before the extension, e.g. C:\ws\app.js becomes C:\ws\app.CRM.js, in
            // the same folder as the mapped file.
            var baseFilename = Path.GetFileNameWithoutExtension(filePath) + ".CRM";
            var folder = Path.GetDirectoryName(filePath);
            return Path.Combine(folder, baseFilename + Path.GetExtension(filePath));
        }

        public delegate FileSyncStatus ResolutionHandler(string mappedFilePath, WebResource webResource);
    }
}
