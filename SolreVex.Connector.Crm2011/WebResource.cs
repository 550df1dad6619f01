/*
 * Maps CRM web resource type numbers to file extensions and names those numbers as constants.
 * WebResourceHelper keeps a table of descriptors ordered by type number, so GetDesc can find a
 * descriptor by indexing instead of searching.
 */
namespace SolreVex.Connector.Crm2011
{
    public class WebResourceDescriptor
    {
        public WebResourceDescriptor(int typeNo, string[] extensions)
        {
            TypeNo = typeNo;
            FileExtenstions = extensions;
        }

        public int TypeNo { get; private set; }

        public string[] FileExtenstions { get; }

        /// <summary>
        /// The first extension is the default. For ".html" and ".htm" this is ".html".
        /// </summary>
        public string DefaultFileExtenstions => FileExtenstions[0];
    }

    public static class WebResourceHelper
    {
        /// <summary>
        /// The position in the array equals the type number minus 1. This works only while the
        /// constants below run 1 to 10 without gaps and the entries stay in this order.
        /// </summary>
        static readonly WebResourceDescriptor[] _values;

        static WebResourceHelper()
        {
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

        /// <summary>
        ///     Gets the type value.
        /// </summary>
        /// <param name="webResource">Webresource</param>
        /// <returns>int value according to type enumeration</returns>
        public static int GetTypeValue(this SolreVex.Crm.ServiceContext.WebResource webResource)
        {
            return webResource.WebResourceType.Value;
        }

        public static WebResourceDescriptor GetDesc(this SolreVex.Crm.ServiceContext.WebResource webResource)
        {
            // For example, type 9 gives index 8, the XSL descriptor with default ".xslt". A type
            // outside 1–10 throws IndexOutOfRangeException, and a null type throws as well.
            return _values[webResource.WebResourceType.Value - 1];
        }
    }

    public static class WebResourceType
    {
        /// <summary>
        /// The numbers here are used both in queries against WebResourceType.Value and as table
        /// positions in WebResourceHelper.
        /// </summary>
        public const int Webpage = 1;
        public const int StyleSheetCss = 2;
        public const int Script = 3;
        public const int Data = 4;
        public const int ImagePng = 5;
        public const int ImageJpg = 6;
        public const int ImageGif = 7;
        public const int Silverlight = 8;
        public const int StylesheetXsl = 9;
        public const int Icon = 10;
    }
}
