/*
 * Turns CRM web resource names into local file paths for a workspace. FileNDirectory sanitizes
 * directory and file name parts. DirectMap splits a name at its last slash, sanitizes both parts,
 * strips the longest matching publisher prefix folder and roots the result at the workspace's web
 * resource base path. The data contract classes describe a stored list of name-to-file mappings.
 * Initialize must be called before GetFilePath, because GetFilePath reads the workspace.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Microsoft.Xrm.Sdk.Query;

namespace SolreVex
{
    internal static class FileNDirectory
    {
        public static string AlignFileName(string fileName)
        {
            // Blank input gives an empty name, and a changed name is logged as a warning.
            if (string.IsNullOrWhiteSpace(fileName)) return string.Empty;
            var result = alignPath(fileName, Path.GetInvalidFileNameChars(), '_');
            if (result != fileName)
                Trace.Default.Warn("Correcting Filename {0} to {1}!", fileName, result);
            return result;
        }

        public static string AlignDirectoryName(string directoryName)
        {
            if (string.IsNullOrWhiteSpace(directoryName)) return string.Empty;
            var result = alignPath(directoryName, Path.GetInvalidPathChars(), '_');
            if (result != directoryName)
                Trace.Default.Warn("Correcting Directoryname {0} to {1}!", directoryName, result);
            return result;
        }

        private static string alignPath(string path, IEnumerable<char> invalidCharacters, char replacement)
        {
            // The invalid characters are copied into a list so that parentheses can be added. Each
            // one is replaced char for char, so the length never changes; e.g. my(app).js becomes
            // my_app_.js.
            var chars = invalidCharacters.ToList();
            // Align () is damn important!
            chars.Add('(');
            chars.Add(')');
            var output = new StringBuilder(path);
            output = chars.Aggregate(output, (current, invalidChar) => current.Replace(invalidChar, replacement));
            return output.ToString();
        }
    }

    internal class AutoMap : IWorkspaceMapper
    {
        private Workspace _workspace;

        public void Initialize(Workspace workspace)
        {
            _workspace = workspace;
        }

        public string GetFilePath(WebResource webResource)
        {
            throw new System.NotImplementedException();
        }
    }

    internal class DirectMap : IWorkspaceMapper
    {
        private Workspace _workspace;
        private readonly List<string> _prefixes;

        public DirectMap(IEnumerable<string> prefixes)
        {
            // Sorted longest first so that a nested prefix wins; e.g. new/sub strips new\sub\
            // before new could strip only new\.
            _prefixes = prefixes.OrderByDescending(p => p.Length).ToList();
            Trace.Default.Info("Publisher prefixes='{0}'", string.Join(";", _prefixes));
        }

        public void Initialize(Workspace workspace)
        {
            _workspace = workspace;
        }

        string IWorkspaceMapper.GetFilePath(WebResource webResource)
        {
            Trace.Default.Debug("Computing filepath for webresource '{0}'", webResource.Name);
            var directoryPart = getDirectoryPart(webResource.Name);
            Trace.Default.Debug("Webresource directory part='{0}'", directoryPart);
            // Sanitizing keeps the length, so directoryPart.Length still marks where the file name
            // starts in the unsanitized name below.
            directoryPart = FileNDirectory.AlignDirectoryName(directoryPart);
            // The trailing slash makes GetDirectoryName return the directory part without that
            // slash.
            var directory = Path.GetDirectoryName(directoryPart) ?? string.Empty;
            Trace.Default.Debug("Webresource directory name='{0}'", directory);
            var fileName = FileNDirectory.AlignFileName(webResource.Name.Remove(0, directoryPart.Length));
            Trace.Default.Debug("Webresource filename name='{0}'", fileName);
            var relativePath = Path.Combine(directory, fileName);
            Trace.Default.Debug("Webresource relative path='{0}'", relativePath);
            foreach (var prefix in _prefixes)
            {
                // Prefixes are compared in backslash form with a trailing backslash, so only a
                // whole leading folder is stripped, and only for the first match.
                var p = prefix.Replace("/", @"\") + @"\";
                if (relativePath.StartsWith(p))
                {
                    relativePath = relativePath.Remove(0, p.Length);
                    Trace.Default.Debug("Webresource relative path publisher prefixes removed='{0}'", relativePath);
                    break;
                }
            }
            Trace.Default.Debug("Computing full path {0} \\ {1}", relativePath, _workspace.WebResourcesBasePath);
            return Workspace.GetFullPath(relativePath, _workspace.WebResourcesBasePath);
        }

        private string getDirectoryPart(string webResourceName)
        {
            // A forward slash is preferred; a backslash is searched for only when the name has no
            // forward slash at all.
            var lastSlash = webResourceName.LastIndexOf("/", System.StringComparison.OrdinalIgnoreCase);
            if (lastSlash < 0)
                lastSlash = webResourceName.LastIndexOf(@"\", System.StringComparison.OrdinalIgnoreCase);
            if (lastSlash >= 0)
                return webResourceName.Substring(0, lastSlash + 1);
            return string.Empty;
        }
    }

    [DataContract]
    internal class LocalWorkspace
    {
        /// <summary>
        /// IsRequired makes deserialization fail when this member is missing from the data.
        /// </summary>
        [DataMember(IsRequired = true)] public List<WorkspaceMapping> Mappings { get; set; }
    }

    [DataContract]
    internal class WorkspaceMapping
    {
        [DataMember(IsRequired = true)] public string WebResourceName { get; set; }

        [DataMember(IsRequired = true)] public string LocalFileName { get; set; }
    }
}
