/*
 * Helpers for text and paths. Wrap splits a message into lines and hard-wraps any line longer than
 * a column limit. GetFullFilePath expands environment variables and resolves a possibly relative
 * path to an absolute one, optionally checking that it exists.
 */
using System;
using System.Reflection;
using System.IO;
using System.Text;

namespace Brinefen.Crm.Connect
{
    internal static class PublicFunc
    {
        public static string Wrap(string text, int atColumn = 70)
        {
            // Every line-ending form is turned into '|' so that a single split handles all of
            // them; a literal '|' in the text also becomes a line break.
            var line = new StringBuilder(text.Replace(Environment.NewLine, "|"));
            line.Replace("\r\n", "|");
            line.Replace("\r", "|");
            line.Replace("\n", "|");
            var lines = line.ToString().Split('|');
            for (var i = 0; i < lines.Length; i++)
            {
                if ((lines[i].Length > atColumn))
                    lines[i] = insertLineBreaks(lines[i], atColumn);
            }
            return string.Join(Environment.NewLine, lines);
        }

        private static string insertLineBreaks(string line, int lineBreakColumn)
        {
            var wrappingCharacters = new[] { ' ', '-' };
            var sb = new StringBuilder();
            var left = 0;

            do
            {
                var right = left + lineBreakColumn;
                // Searches backward from left+column for the last space or hyphen; if none lies in
                // the current segment, the line is cut hard at right. Example: column 10 and "aaaa
                // bbbbbbbbbbbb": right=10, the space at 4 is found, "aaaa" is emitted and left
                // becomes 5.
                var lastIndex = line.LastIndexOfAny(wrappingCharacters, right);
                if (lastIndex < left)
                    lastIndex = right;
                sb.AppendLine(line.Substring(left, lastIndex - left + 1).TrimEnd());
                left = lastIndex + 1;
            } while (left < line.Length - lineBreakColumn);

            sb.Append(line.Substring(left, line.Length - left));
            return sb.ToString();
        }

        public static string GetFullFilePath(string filePath, string relativeTo, bool throwOnError)
        {
            var f = Environment.ExpandEnvironmentVariables(filePath);
            // If expansion left %MyDocuments% in place, it is replaced with the Personal folder.
            if (f.Contains("%MyDocuments%"))
            {
                f = f.Replace("%MyDocuments%", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            }
            if (relativeTo != null)
                relativeTo = Environment.ExpandEnvironmentVariables(relativeTo);

            if (Path.IsPathRooted(f) == false)
            {
                if (relativeTo == null)
                    relativeTo = Assembly.GetCallingAssembly().CodeBase;

                if (relativeTo.ToLower().StartsWith("file://")) // need to strip off file:// prefix
                {
                    var assemblyLocation = new Uri(relativeTo);
                    relativeTo = assemblyLocation.LocalPath;
                }
                if ((File.Exists(relativeTo)) &&
                    ((File.GetAttributes(relativeTo) & FileAttributes.Directory) != FileAttributes.Directory))
                    relativeTo = Path.GetDirectoryName(relativeTo);

                f = Path.GetFullPath(Path.Combine(relativeTo, f));
            }
            else
            {
                f = Path.GetFullPath(f);
            }

            // A trailing backslash or an existing directory is treated as a directory, anything
            // else as a file. A missing target throws only when throwOnError is set; otherwise the
            // path is returned anyway.
            if (f.EndsWith("\\") || Directory.Exists(f))
            {
                if (!Directory.Exists(f) && throwOnError)
                    throw new DirectoryNotFoundException(string.Format("Directory {0} not found.", f));
            }
            else
            {
                if (!File.Exists(f) && throwOnError)
                    throw new FileNotFoundException(string.Format("File {0} not found.", f));
            }

            return f;
        }

    }
}
