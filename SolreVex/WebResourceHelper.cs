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

    /// <summary>
    /// Maps the numeric web resource type to its known file extensions.
    /// </summary>
    public static class WebResourceHelper
    {
        private static readonly WebResourceDescriptor[] _values;

        static WebResourceHelper()
        {
            // Order matters: type N sits at index N-1, so GetDesc finds it by position. Adding a
            // type means appending in number order.
            _values = new[]
                      {
                          new WebResourceDescriptor(1, new[] {".html", ".htm"}),
                          new WebResourceDescriptor(2, new[] {".css"}),
                          new WebResourceDescriptor(3, new[] {".js"}),
                          new WebResourceDescriptor(4, new[] {".xml"}),
                          new WebResourceDescriptor(5, new[] {".png"}),
                          new WebResourceDescriptor(6, new[] {".jpg"}),
                          new WebResourceDescriptor(7, new[] {".gif"}),
                          new WebResourceDescriptor(8, new[] {".xap"}),
                          new WebResourceDescriptor(9, new[] {".xslt", ".xsl"}),
                          new WebResourceDescriptor(10, new[] {".ico"})
                      };
        }

        public static int GetTypeValue(this WebResource webResource)
        {
            return webResource.WebResourceType.Value;
        }

        /// <summary>
        /// A type outside 1..10 throws IndexOutOfRangeException; a null type throws on Value.
        /// </summary>
        public static WebResourceDescriptor GetDesc(this WebResource webResource)
        {
            return _values[webResource.WebResourceType.Value - 1];
        }
    }
}
