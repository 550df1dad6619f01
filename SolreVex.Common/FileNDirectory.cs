/*
 * Cleans file and directory names by turning each character the platform rejects, plus '(' and
 * ')', into '_', and logs a warning whenever a name changes. It also converts between full paths
 * and paths relative to a root folder. AlignFileName and AlignDirectoryName share alignPath and
 * differ only in which invalid set they pass. GetFullPathExists builds on GetFullPath and keeps
 * the result only when a file exists there, while GetRelativePath goes the other way.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace SolreVex
{
    public static class FileNDirectory
    {
        public static string AlignFileName(string fileName)
        {
            // Null, empty or whitespace input returns string.Empty, so alignPath never receives
            // null and no warning is logged.
            if (string.IsNullOrWhiteSpace(fileName)) return string.Empty;

            // Parentheses are replaced as well, so "a(b).js" becomes "a_b_.js".
            var newFile = alignPath(fileName, Path.GetInvalidFileNameChars(), '_');
            if (newFile != fileName)
            {
                Trace.Default.Warn("Correcting Filename {0} to {1}!", fileName, newFile);
            }
            return newFile;
        }

        public static string AlignDirectoryName(string directoryName)
        {
            if (string.IsNullOrWhiteSpace(directoryName)) return string.Empty;

            // Uses the path set instead of the file-name set, so a whole directory path can be
            // passed; parentheses still become '_'.
            var newDir = alignPath(directoryName, Path.GetInvalidPathChars(), '_');
            if (newDir != directoryName)
            {
                Trace.Default.Warn("Correcting Directoryname {0} to {1}!", directoryName, newDir);
            }
            return newDir;
        }

        private static string alignPath(string path, IEnumerable<char> invalidCharacters, char replacement)
        {
            // Copied into a list so the two parentheses can be appended to the platform's set.
            var cs = invalidCharacters.ToList();
            cs.Add('(');
            cs.Add(')');
            var sb = new StringBuilder(path);
            // Every occurrence of each character is replaced in turn; the order does not matter
            // because '_' is not itself in the set.
            sb = cs.Aggregate(sb, (current, invalidChar) => current.Replace(invalidChar, replacement));
            return sb.ToString();
        }

        public static string GetFullPathExists(string fileOrDirectory, string relativeRootPath)
        {
            if (fileOrDirectory == null) return null;

            var fullName = GetFullPath(fileOrDirectory, relativeRootPath);
            // Only File.Exists is checked, so a path that names an existing directory yields null.
            if (!File.Exists(fullName)) return null;

            return fullName;
        }

        public static string GetFullPath(string fileOrDirectory, string relativeRootPath)
        {
            if (fileOrDirectory == null) return null;

            // A relative input is joined to the root, its environment variables are expanded and
            // the result is normalized, so "..\x" under "C:\p\q" gives "C:\p\x". A rooted input is
            // returned exactly as given.
            if (!Path.IsPathRooted(fileOrDirectory))
            {
                return
                    Path.GetFullPath(
                        Environment.ExpandEnvironmentVariables(Path.Combine(relativeRootPath, fileOrDirectory)));
            }

            return fileOrDirectory;
        }

        public static string GetRelativePath(string fileOrDirectory, string relativeRootPath)
        {
            // A relative input is taken as already relative and is returned unchanged.
            if (!Path.IsPathRooted(fileOrDirectory)) return fileOrDirectory;

            #region File not in our root folder!

            // A case-insensitive prefix test against the root with one trailing separator, so a
            // sibling folder whose name starts with the root's name is not inside it.
            var root = relativeRootPath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            if (!fileOrDirectory.StartsWith(root, System.StringComparison.InvariantCultureIgnoreCase))
            {
                return fileOrDirectory;
            }

            #endregion

            // Root "C:\p" and "C:\p\a.js" give "a.js".
            return fileOrDirectory.Remove(0, root.Length);
        }
    }
}
