/*
 * Provides helpers for logging an unexpected exception, starting an external process without
 * waiting, wrapping text at a column and resolving a relative or rooted path. Wrap turns every
 * line ending into one marker, splits on it and hands each overlong line to insertLineBreaks.
 * GetFullFilePath expands variables, picks a base folder for relative paths and then checks that
 * the file or directory exists.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;

namespace SolreVex
{
    public static class PublicFunc
    {
        /// <summary>
        /// Only logs the exception and its inner exceptions through Trace; nothing is displayed
        /// here.
        /// </summary>
        public static void DisplayUnexpectedApplicationTerminationDialog(Exception ex)
        {
            Trace.LogException(Trace.Default, ex);
        }

        public static void RunProcess(string fileName, string arguments)
        {
            RunProcess(fileName, arguments, ProcessWindowStyle.Normal);
        }

        public static void RunProcess(
            string fileName, string arguments, ProcessWindowStyle style)
        {
            var psi = new ProcessStartInfo(fileName)
            {
                Arguments = arguments,
                WindowStyle = style
            };
            // The returned Process is not kept, so the call neither waits for the process nor
            // checks its exit code.
            Process.Start(psi);
        }

        public static string Wrap(string text, int atColumn = 70)
        {
            // Environment.NewLine is replaced first and "\r\n" before a lone "\r" or "\n", so one
            // CRLF gives one break, not two. A '|' already in the text also splits the line.
            var normalizedNewLines = new StringBuilder(text.Replace(Environment.NewLine, "|"));
            normalizedNewLines.Replace("\r\n", "|");
            normalizedNewLines.Replace("\r", "|");
            normalizedNewLines.Replace("\n", "|");

            var lines = normalizedNewLines.ToString().Split(new[] { '|' });

            for (var i = 0; i < lines.Length; i++)
            {
                // Lines no longer than atColumn are kept as they are.
                if (lines[i].Length > atColumn)
                {
                    lines[i] = insertLineBreaks(lines[i], atColumn);
                }
            }

            return String.Join(Environment.NewLine, lines);
        }

        private static string insertLineBreaks(string line, int lineBreakColumn)
        {
            //Split on space or minus only
            var charsToSplitOn = new[] { ' ', '-' };

            var sb = new StringBuilder();
            var iStart = 0;

            do
            {
                // Searches backward from iCurrent. The loop condition keeps iCurrent below
                // line.Length, so the start index stays in range.
                var iCurrent = iStart + lineBreakColumn;
                var iLineBreak = line.LastIndexOfAny(charsToSplitOn, iCurrent);

                //If there's no space or minus, just break it at the line break column
                if (iLineBreak < iStart)
                {
                    // With no space or '-' in the window, the piece runs from iStart to iCurrent
                    // inclusive. For a 150-character word at column 70 this gives pieces of 71 and
                    // 71 characters, then a final 8.
                    iLineBreak = iCurrent;
                }

                // TrimEnd drops the space at a split, but a '-' stays at the end of its line. For
                // an 80-character line with its last space at 65, characters 0 to 64 are written
                // and iStart becomes 66, which ends the loop.
                sb.AppendLine(line.Substring(iStart, iLineBreak - iStart + 1).TrimEnd());
                iStart = iLineBreak + 1;

            } while (iStart < line.Length - lineBreakColumn); //The small test avoids a line end of just punctuation

            //Add the final part
            sb.Append(line.Substring(iStart, line.Length - iStart));

            return sb.ToString();
        }


        /// <summary>
        /// Expands environment variables and the custom %MyDocuments% token. A relative path is
        /// resolved against relativeTo, or against the calling assembly's location when relativeTo
        /// is null. A trailing backslash or an existing directory makes the result be checked as a
        /// folder; anything else is checked as a file.
        /// </summary>
        public static string GetFullFilePath(string filePath, string relativeTo, bool throwOnError)
        {
            //Expand directories
            var newPathName = Environment.ExpandEnvironmentVariables(filePath);

            // ExpandEnvironmentVariables leaves unknown names as text, so the token reaches this
            // point unless a variable of that name exists.
            if (newPathName.Contains("%MyDocuments%"))
            {
                newPathName = newPathName.Replace("%MyDocuments%",
                                                  Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            }

            //Resolve expansions in relative directory
            if (relativeTo != null) relativeTo = Environment.ExpandEnvironmentVariables(relativeTo);

            if (!Path.IsPathRooted(newPathName))
            {
                if (relativeTo == null) relativeTo = Assembly.GetCallingAssembly().CodeBase;

                //Convert file URL to a local path
                if (relativeTo.ToLower().StartsWith("file://"))
                {
                    var uri = new Uri(relativeTo);
                    relativeTo = uri.LocalPath;
                }

                // Only an existing file is reduced to its folder; a folder, or a path that does
                // not exist, is used as given.
                if (File.Exists(relativeTo) && ((File.GetAttributes(relativeTo) & FileAttributes.Directory) != FileAttributes.Directory))
                {
                    relativeTo = Path.GetDirectoryName(relativeTo);
                }

                if (relativeTo == null) throw new ApplicationException("Relative path cannot be null!");

                //Relative directory
                newPathName = Path.GetFullPath(Path.Combine(relativeTo, newPathName));
            }
            else
            {
                newPathName = Path.GetFullPath(newPathName);
            }

            //Finally let's check if requested file does exist
            if (newPathName.EndsWith("\\") || Directory.Exists(newPathName))
            {
                //Folder
                if (!Directory.Exists(newPathName) && throwOnError)
                {
                    throw new DirectoryNotFoundException(string.Format("Directory {0} not found.", newPathName));
                }
            }
            else
            {
                //File
                if (!File.Exists(newPathName) && throwOnError)
                {
                    throw new FileNotFoundException(string.Format("File {0} not found.", newPathName));
                }
            }

            // With throwOnError false the path is returned whether or not it exists. For example,
            // "x\" under "C:\p" gives "C:\p\x\", which is checked as a directory.
            return newPathName;
        }
    }
}
