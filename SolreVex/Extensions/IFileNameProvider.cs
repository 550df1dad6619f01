/*
 * Contract for turning a web resource into a local file name. Initialize receives the publisher
 * prefixes before GetFileName is called.
 */
using System.Collections.Generic;

namespace SolreVex.Extensions
{ 
	internal interface IFileNameProvider 
	{
		void Initialize(IEnumerable<string> prefixes);
		string GetFileName(WebResource webResource);
	}
}
