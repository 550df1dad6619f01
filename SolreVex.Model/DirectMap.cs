/*
 * Maps a web resource name to a full local file path. It splits the name at its last separator,
 * aligns the directory and file parts through FileNDirectory, and can append a default extension.
 * It then strips at most one publisher prefix from the relative path and resolves the result
 * against the base directory. The prefixes are sorted longest first in the constructor, so the
 * first prefix the loop matches is also the longest.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolreVex.Model.FileSystem;

namespace SolreVex.Model
{
    internal class DirectMap : IWorkspaceMapper
    {
        private readonly List<string> _prefixes;
        private readonly string _baseDirectory;
        private readonly bool _useDefaultWebRessourceFileExtension;

        public DirectMap(string[] prefixes, string baseDirectory, bool useDefaultWebRessourceFileExtension)
        {
            Trace.Default.Debug($"DirectMap.New({string.Join(";", prefixes)},{baseDirectory})");
            _baseDirectory = baseDirectory;
            _useDefaultWebRessourceFileExtension = useDefaultWebRessourceFileExtension;
            // With prefixes "new" and "new/sub", the name "new/sub/a.js" tests "new/sub/" first
            // and becomes "a.js", rather than "sub/a.js".
            _prefixes = prefixes.OrderByDescending(p => p.Length).ToList();
        }

        string IWorkspaceMapper.GetFilePath(string webResourceName, string defaultExtension)
        {
            string directoryName;
            string fileName;
            // directory
            var directoryPart = getDirectoryPart(webResourceName);
            if (directoryPart != null)
            {
                directoryPart = FileNDirectory.AlignDirectoryName(directoryPart);
                // directoryPart ends with a separator, so GetDirectoryName returns it without that
                // trailing separator.
                directoryName = Path.GetDirectoryName(directoryPart);
                // The file name is the text after the directory part, e.g. "new/scripts/app.js"
                // gives "app.js".
                fileName = FileNDirectory.AlignFileName(webResourceName.Remove(0, directoryPart.Length));
            }
            else
            {
                directoryName = "";
                fileName = FileNDirectory.AlignFileName(webResourceName);
            }
            // file
            if (_useDefaultWebRessourceFileExtension && Path.GetExtension(fileName) == "" && !string.IsNullOrWhiteSpace(defaultExtension))
            {
                // Only a name with no extension gets the default, e.g. "logo" with ".png" becomes
                // "logo.png". An empty or whitespace default is ignored.
                fileName += defaultExtension;
            }
            var relativePath = Path.Combine(directoryName, fileName);

            Trace.Default.Debug($"WebResource directory:{directoryPart},{directoryName} filename={fileName}, relative={relativePath}");
            // The loop removes only the first matching prefix. With no match the path keeps its
            // directory, e.g. "other/a.js" stays under "other".
            foreach (var prefix in _prefixes)
            {
                // Prefixes use the platform's directory separator, as relativePath does, and a
                // trailing one so "new" matches "new/x.js" but not "newer/x.js".
                var prefixToRemove = prefix.Replace('/', Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                if (relativePath.StartsWith(prefixToRemove))
                {
                    relativePath = relativePath.Remove(0, prefixToRemove.Length);
                    Trace.Default.Debug($"WebResource relative path publisher prefixes removed='{relativePath}'");
                    break;
                }
            }
            Trace.Default.Debug($"FullPath: {relativePath} \\ {_baseDirectory}");
            // The relative path, with any prefix removed, is resolved against the base directory
            // given to the constructor.
            return FileNDirectory.GetFullPath(relativePath, _baseDirectory);
        }

        private string getDirectoryPart(string webResourceName)
        {
            // '/' is searched first, and '\' only when the name has no '/'. So "a\b/c.js" splits
            // at the '/' into "a\b/" and "c.js".
            var lastIndexOf = webResourceName.LastIndexOf("/", StringComparison.OrdinalIgnoreCase);
            if (lastIndexOf < 0)
            {
                lastIndexOf = webResourceName.LastIndexOf("\\", StringComparison.OrdinalIgnoreCase);
            }
            // The directory part keeps its trailing separator (lastIndexOf + 1). Null means the
            // name has no directory part.
            return lastIndexOf >= 0 ? webResourceName.Substring(0, lastIndexOf + 1) : null;
        }
    }
}
