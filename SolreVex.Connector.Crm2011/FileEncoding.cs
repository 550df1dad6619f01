/*
 * Converts between strings and base64-encoded UTF-8 bytes.
 */
using System;
using System.Text;

namespace SolreVex.Connector.Crm2011
{
    public static class FileEncoding
    {
        public static string UTF8DecodeFrom64(string enc)
        {
            var contentbytes = Convert.FromBase64String(enc);
            var stringContent = Encoding.UTF8.GetString(contentbytes);

            // Drops a leading byte-order mark, so the bytes EF BB BF 61 decode to "a".
            return stringContent.Length > 0 && stringContent[0] == '\uFEFF' ? stringContent.Substring(1) : stringContent;
        }

        public static string UTF8EncodeTo64(string utfString)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(utfString));
        }
    }
}
