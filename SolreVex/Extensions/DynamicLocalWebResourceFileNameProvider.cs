/*
 * Derives a relative local path from a web resource name: it forces an extension the resource's
 * type accepts and strips the longest matching prefix folder.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SolreVex.Extensions
{
    internal class DynamicLocalWebResourceFileNameProvider : IWebResourceFileNameProvider
    {
        private List<string> _prefixes;

        void IWebResourceFileNameProvider.Initialize(IEnumerable<string> prefixes)
        {
            // Longest first, so with prefixes new_ and new_/sub the longer one is tried before the
            // shorter.
            _prefixes = prefixes.OrderByDescending(p => p.Length).ToList();
        }

        string IWebResourceFileNameProvider.ComputeFileName(WebResource webResource)
        {
            // Recombining the directory and file name turns forward slashes in the name into the
            // platform separator.
            string relativeFilePath = Path.Combine(Path.GetDirectoryName(webResource.Name), Path.GetFileName(webResource.Name));
            string[] fileExtenstions = WebResourceHelper.GetDesc(webResource).FileExtenstions;
            string existingExtension = Path.GetExtension(relativeFilePath);

            // A missing extension, or one not in the type's list, is replaced by the first listed
            // extension.
            if (string.IsNullOrWhiteSpace(existingExtension) || fileExtenstions.All(e => 0 != string.Compare(e, existingExtension, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                relativeFilePath = Path.ChangeExtension(relativeFilePath, fileExtenstions[0]);
            }

            foreach (var prefix in _prefixes)
            {
                // Example: prefix new_/sub becomes new_\sub\, and path new_\sub\a.js becomes a.js.
                // Only the first matching prefix is removed.
                string withSepChar = prefix.Replace("/", "\\") + "\\";
                if (relativeFilePath.StartsWith(withSepChar))
                {
                    relativeFilePath = relativeFilePath.Remove(0, withSepChar.Length);
                    break;
                }
            }

            return relativeFilePath;
        }
    }
}
