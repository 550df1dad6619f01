/*
 * Chooses the local file name for a web resource from an XML file of Map elements, and falls back
 * to DynamicLocalWebResourceFileNameProvider when the web resource's name is not listed. The
 * config is read once in the constructor. The fallback provider exists only after Initialize, so
 * Initialize must run before ComputeFileName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace SolreVex.Extensions
{
    internal class CvrmWebResourceFileNameProvider : IWebResourceFileNameProvider
    {
        private readonly WebResourceConfig _webResourceConfig;
        private IWebResourceFileNameProvider _defaultProvider;

        public CvrmWebResourceFileNameProvider(string configFilePath)
        {
            _webResourceConfig = new WebResourceConfig(configFilePath);
        }

        void IWebResourceFileNameProvider.Initialize(IEnumerable<string> prefixes)
        {
            _defaultProvider = new DynamicLocalWebResourceFileNameProvider();
            _defaultProvider.Initialize(prefixes);
        }

        string IWebResourceFileNameProvider.ComputeFileName(WebResource webResource)
        {
            var fileName = _webResourceConfig.GetFileName(webResource.Name);

            // A name found in the config is returned as written in its Path attribute, with no
            // prefix stripping or extension check.
            return fileName ?? _defaultProvider.ComputeFileName(webResource);
        }

        private class WebResourceConfig
        {
            public struct Mapping
            {
                public string Filename { get; set; }
                public string LogicalName { get; set; }
                public string Title { get; set; }
                public string Description { get; set; }
                public string Type { get; set; }
            }

            private readonly string _filename;
            private readonly Dictionary<string, Mapping> _pathToMapping;
            public string GetFileName(string webResourceName)
            {
                // Linear scan comparing LogicalName under the current culture, ignoring case; the
                // first match in dictionary order wins.
                foreach (var mapping in _pathToMapping.Values)
                {
                    if (string.Compare(mapping.LogicalName, webResourceName, StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        return mapping.Filename;
                    }
                }
                return null;
            }

            public WebResourceConfig(string filename)
            {
                _filename = filename;
                XElement xml = XDocument.Load(_filename).Root;

                // Keyed by Path, so two Map elements with the same Path make ToDictionary throw,
                // and a Map missing any of the five attributes throws on .Value.
                _pathToMapping = xml.Descendants("Map").ToDictionary(element => element.Attribute("Path").Value, element => new Mapping
                {
                    Filename = element.Attribute("Path").Value,
                    LogicalName = element.Attribute("LogicalName").Value,
                    Title = element.Attribute("Title").Value,
                    Description = element.Attribute("Description").Value,
                    Type = element.Attribute("Type").Value
                });
            }
        }
    }
}
