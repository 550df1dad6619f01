/*
 * Word-wraps text for display: Wrap turns every line ending into a split point, and only lines
 * longer than the column go to insertLineBreaks, which breaks them at spaces or hyphens before
 * everything is rejoined with Environment.NewLine.
 */
using System;
using System.Text;

namespace Crm2011.Connect
{
	internal class PublicFunc
	{
		#region string -> string Wrap(string)
		public static string Wrap(string text)
		{
			return Wrap(text, 70);
		} // string Wrap(string)
		#endregion string -> string Wrap(string)
		#region string -> string Wrap(string, int)
		public static string Wrap(string text, int atColumn)
		{
			var sb = new StringBuilder(text.Replace(Environment.NewLine, "|"));
			sb.Replace("\r\n", "|");
			sb.Replace("\r", "|");
			sb.Replace("\n", "|");
			var lines = sb.ToString().Split('|');

			for (var i = 0; i < lines.Length; i++)
			{
				if (lines[i].Length <= atColumn) continue;

				lines[i] = insertLineBreaks(lines[i], atColumn);
			}
			return string.Join(Environment.NewLine, lines);

		} // string Wrap(string, int)
		#endregion string -> string Wrap(string, int)
		#region string insertLineBreaks(string, int)
		private static string insertLineBreaks(string line, int lineBreakColumn)
		{
			var chars = new[] { ' ', '-' };

			var sb = new StringBuilder();
			var pos = 0;

			// With column 10, "aaaa bbbb cccc dddd" breaks at the space at index 9, giving "aaaa
			// bbbb"; the remaining 9 characters fit and end the loop.
			do
			{
				var windowEnd = pos + lineBreakColumn;
				// Searching backward from windowEnd puts the break on the last space or hyphen in
				// the window, and that character stays on the current line.
				var idx = line.LastIndexOfAny(chars, windowEnd);

				// With no break character in the window, the line is cut hard at windowEnd.
				if (idx < pos)
					idx = windowEnd;

				sb.AppendLine(line.Substring(pos, idx - pos + 1).TrimEnd());
				pos = idx + 1;

			} while (pos < line.Length - lineBreakColumn);

			sb.Append(line.Substring(pos, line.Length - pos));

			return sb.ToString();
		} // string insertLineBreaks(string, int)
		#endregion string insertLineBreaks(string, int)
	}
}
