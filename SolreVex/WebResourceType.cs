/*
 * Integer codes for web resource types, from one to ten. CrmOrganization compares WebResourceType
 * option values against these codes.
 */
namespace SolreVex
{
    public static class WebResourceType
    {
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
