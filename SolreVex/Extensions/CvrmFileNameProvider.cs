/*
 * Finds the local file name for a web resource by matching its name against the LogicalName
 * entries of an XML file of Map elements. When no entry matches, it falls back to a
 * DynamicFileNameProvider. The config file is read once, in the constructor. Initialize must run
 * before GetFileName, because the fallback provider is only created there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace SolreVex.Extensions
{
	internal class CvrmFileNameProvider : IFileNameProvider
	{
		private readonly WebResourceConfig _webResourceConfig;
		private IFileNameProvider _defaultProvider;

		public CvrmFileNameProvider(string configFilePath)
		{
			// XDocument.Load runs here, so a missing or malformed config file throws while the
			// provider is being built.
			_webResourceConfig = new WebResourceConfig(configFilePath);
		}

		void IFileNameProvider.Initialize(IEnumerable<string> prefixes)
		{
			// GetFileName calls _defaultProvider whenever no Map entry matches, so it stays null
			// until Initialize has run.
			_defaultProvider = new DynamicFileNameProvider();
			_defaultProvider.Initialize(prefixes);
		}

		string IFileNameProvider.GetFileName(WebResource webResource)
		{
			// 1. try the name as a display name by searching in all webresource-display-names
			var fileName = _webResourceConfig.GetFileName(webResource.Name);

			// 2. default to given filename
			return fileName ?? _defaultProvider.GetFileName(webResource);
		}

		private class WebResourceConfig
		{
			private readonly string _filename;
			private readonly Dictionary<string, Mapping> _pathToMapping;

			public string GetFileName(string webResourceName)
			{
				// The scan visits every mapping and compares LogicalName ignoring case under the
				// current culture. The first match wins; null means no entry matched.
				foreach (var wr in _pathToMapping.Values)
				{
					if (string.Compare(wr.LogicalName, webResourceName, StringComparison.CurrentCultureIgnoreCase) == 0)
						return wr.Filename;
				}
				return null;
			}

			public WebResourceConfig(string filename)
			{
				_filename = filename;

				var root = XDocument.Load(_filename).Root;
				// Entries are keyed by the Path attribute, so two Map elements with the same Path
				// make ToDictionary throw. Reading .Value on any missing attribute throws too.
				// Filename is also taken from Path.
				_pathToMapping = root
					.Descendants("Map")
					.ToDictionary(
						element => element.Attribute("Path").Value,
						element => new Mapping
						           	{
						           		Filename = element.Attribute("Path").Value,
										LogicalName = element.Attribute("LogicalName").Value,
						           		Title = element.Attribute("Title").Value,
										Description = element.Attribute("Description").Value,
										Type = element.Attribute("Type").Value,
						           	});
			}

			public struct Mapping
			{
				public string Filename { get; set; }
				public string LogicalName { get; set; }
				public string Title { get; set; }
				public string Description { get; set; }
				public string Type { get; set; }
			}
		}

	}
}
