/*
 * Builds a relative file name from the web resource name and appends the type's file extension
 * when it is missing. It then strips the first publisher prefix folder that the name starts with.
 */
using System.Collections.Generic;
using System.IO;

namespace SolreVex.Extensions
{
	//provides filename derived from from entityname/filename.extension
	//if prefixes are given the prefix is removed
	internal class DynamicFileNameProvider : IFileNameProvider
	{
		private IEnumerable<string> _prefixes;

		void IFileNameProvider.Initialize(IEnumerable<string> prefixes)
		{
			_prefixes = prefixes;
		}

		string IFileNameProvider.GetFileName(WebResource webResource) 
		{
			var extension = WebResourceHelper.GetDesc(webResource).FileExtenstion;

			// Splitting and recombining the name turns '/' separators into the Windows backslash,
			// e.g. "new_/scripts/a.js" becomes "new_\scripts\a.js", which lets the backslash
			// prefix test below match.
			var fileName = Path.Combine(Path.GetDirectoryName(webResource.Name), Path.GetFileName(webResource.Name));
			if(!fileName.EndsWith(extension))
				fileName += extension;

			foreach (var prefix in _prefixes)
			{
				var appendedPrefix = prefix + "\\";
				// Only the first matching prefix is removed, e.g. prefix "new_" turns
				// "new_\scripts\a.js" into "scripts\a.js". The StartsWith test is case-sensitive.
				if (fileName.StartsWith(appendedPrefix))
				{
					fileName = fileName.Remove(0, appendedPrefix.Length);
					break;
				}
			}
			return fileName;
		}
	}
}
