/*
 * Contract for computing a web resource's local file name, given name prefixes to strip.
 */
using System.Collections.Generic;

namespace SolreVex.Extensions
{
    internal interface IWebResourceFileNameProvider
    {
        void Initialize(IEnumerable<string> prefixes);

        string ComputeFileName(WebResource webResource);
    }
}
