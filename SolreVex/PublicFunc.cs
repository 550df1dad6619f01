using System;
using System.Reflection;
using System.IO;
using System.Text;

namespace SolreVex
{
    internal static class PublicFunc
    {
        /*
        
        This function will hopefully wrap text into separate lines 
        without breaking words. 
        NOTE: don't call this 
              function more than once for an object, to avoid 
              extraordinary spacing of your text lines!
        
        */
        public static string Wrap(string text, int atColumn = 70)
        {
            // All newline styles are folded to '|' so a single split can handle them, which means
            // any literal '|' in the text also becomes a line break.
            StringBuilder sb = new StringBuilder(text.Replace(Environment.NewLine, "|"));
            sb.Replace("\r\n", "|");
            sb.Replace("\r", "|");
            sb.Replace("\n", "|");

            string[] lines = sb.ToString().Split('|');

            for (int i = 0; i < lines.Length; ++i)
            {
                if (lines[i].Length > atColumn)
                    lines[i] = insertLineBreaks(lines[i], atColumn);
            }

            return String.Join(Environment.NewLine, lines);
        }

        private static string insertLineBreaks(string line, int lineBreakColumn)
        {
            // Lines break at a space or hyphen. The break character stays on the earlier line, and
            // trailing spaces are trimmed.
            char[] spaces = new[] { ' ', '-' };
            StringBuilder sb = new StringBuilder();

            int startIndex = 0;
            do
            {
                int minBreakColumn = startIndex + lineBreakColumn;
                // This searches backwards from startIndex + column. With no break character in
                // that range, the line is hard-cut at that column.
                int lineBreakIndex = line.LastIndexOfAny(spaces, minBreakColumn);
                if (lineBreakIndex < startIndex)
                {
                    lineBreakIndex = minBreakColumn - 1;
                }
                sb.AppendLine(line.Substring(startIndex, lineBreakIndex - startIndex + 1).TrimEnd());
                startIndex = lineBreakIndex + 1;
            }
            while (startIndex < line.Length - lineBreakColumn);

            sb.Append(line.Substring(startIndex, line.Length - startIndex));
            return sb.ToString();
        }

        ///<summary>
        /// Get the full file or directory path of a specified target. Relative names are converted to absolute names, for example l:\..."/>
        ///</summary>
        ///<param name="filePath">A file- or directory path.</param>
        ///<param name="relativeTo">Relative path. Can be null if an application or script is running. =? AppDomain.CurrentDomain.BaseDirectory</param>
        ///<param name="throwOnError">If true, an .Net exception will be raised when the file does not exists, otherwise no exception will be raised. Default: false</param>
        ///<returns>The absolute file or directory name.</returns>
        public static string GetFullFilePath(string filePath, string relativeTo, bool throwOnError)
        {
            // %MyDocuments% is not an environment variable, so it survives expansion and is
            // replaced by hand.
            string fullPath = Environment.ExpandEnvironmentVariables(filePath);
            //environment Variable to get the correct "my document path"
            if (fullPath.Contains("%MyDocuments%"))
            {
                fullPath = fullPath.Replace("%MyDocuments%", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            }
            if (relativeTo != null)
                relativeTo = Environment.ExpandEnvironmentVariables(relativeTo);

            if (!Path.IsPathRooted(fullPath))
            {
                if (relativeTo == null)
                    // get current assembly directory
                    relativeTo = Assembly.GetCallingAssembly().CodeBase;

                if (relativeTo.ToLower().StartsWith("file://"))
                {
                    // not needed when using Assembly.GetCallingAssembly().Location - but for sanatype only
                    Uri uri = new Uri(relativeTo);
                    relativeTo = uri.LocalPath;
                }

                // If the base is an existing file, its directory is used instead.
                if (File.Exists(relativeTo) && ((File.GetAttributes(relativeTo) & FileAttributes.Directory) != FileAttributes.Directory))
                    relativeTo = Path.GetDirectoryName(relativeTo);

                fullPath = Path.GetFullPath(Path.Combine(relativeTo, fullPath));
            }
            else
                fullPath = Path.GetFullPath(fullPath);

            // A trailing backslash or an existing directory makes the path be treated as a
            // directory. Without throwOnError, a missing path is still returned.
            if (fullPath.EndsWith("\\") || Directory.Exists(fullPath))
            {
                if (!Directory.Exists(fullPath))
                {
                    if (throwOnError)
                        throw new DirectoryNotFoundException(String.Format("Directory {0} not found.", fullPath));
                }
            }
            else
                if (!File.Exists(fullPath))
                {
                    if (throwOnError)
                        throw new FileNotFoundException(String.Format("File {0} not found.", fullPath));
                }
            return fullPath;
        }
    }
}
