/*
 * Maps web resource type numbers to the file extensions used for them locally. The static table
 * holds one descriptor per type. GetDesc picks a descriptor by its position in the table rather
 * than by searching for a matching TypeNo.
 */
using Microsoft.Xrm.Sdk.Query;

namespace SolreVex
{
    public class WebResourceDescriptor
    {
        public WebResourceDescriptor(int typeNo, string[] extensions)
        {
            TypeNo = typeNo;
            FileExtenstions = extensions;
        }

        public int TypeNo { get; private set; }
        public string[] FileExtenstions { get; private set; }
    }

    public static class WebResourceHelper
    {
        private static readonly WebResourceDescriptor[] _values;

        static WebResourceHelper()
        {
            // Order matters: GetDesc reads entry Value - 1, so each type must sit at the index one
            // below its number.
            _values = new[]
                      {
                          new WebResourceDescriptor(WebResourceType.Webpage, new[] {".html", ".htm"}),
                          new WebResourceDescriptor(WebResourceType.StyleSheetCss, new[] {".css"}),
                          new WebResourceDescriptor(WebResourceType.Script, new[] {".js"}),
                          new WebResourceDescriptor(WebResourceType.Data, new[] {".xml"}),
                          new WebResourceDescriptor(WebResourceType.ImagePng, new[] {".png"}),
                          new WebResourceDescriptor(WebResourceType.ImageJpg, new[] {".jpg"}),
                          new WebResourceDescriptor(WebResourceType.ImageGif, new[] {".gif"}),
                          new WebResourceDescriptor(WebResourceType.Silverlight, new[] {".xap"}),
                          new WebResourceDescriptor(WebResourceType.StylesheetXsl, new[] {".xslt", ".xsl"}),
                          new WebResourceDescriptor(WebResourceType.Icon, new[] {".ico"})
                      };
        }

        public static int GetTypeValue(this WebResource webResource)
        {
            // Returns the raw type number without consulting the descriptor table.
            return webResource.WebResourceType.Value;
        }

        public static WebResourceDescriptor GetDesc(this WebResource webResource)
        {
            // For example, a type value of 3 selects the third entry, the .js descriptor; a value
            // below 1 or above 10 throws IndexOutOfRangeException.
            return _values[webResource.WebResourceType.Value - 1];
        }
    }
}
