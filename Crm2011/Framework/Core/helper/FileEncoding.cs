/*
 * Converts a file's raw bytes into a Base64 string, and decodes Base64 back into UTF-8 text with
 * any leading byte order mark removed.
 */
using System;
using System.IO;
using System.Text;

namespace Crm2011.Framework.Core.helper
{
    public static class FileEncoding
    {
        public static string GetEncodedFileContents(string filePath)
        {
            // FileMode.Open requires the file to exist already, and the whole file is read into
            // one byte array sized to the stream's length.
            var fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            var data = new byte[fileStream.Length];
            fileStream.Read(data, 0, (int)fileStream.Length);
            fileStream.Close();

            //Convert to base64
            var encodedData = Convert.ToBase64String(data, 0, data.Length);

            //return the encoded file contents
            return (encodedData);
        }

        public static string DecodeFrom64(string enc)
        {
            var encodedDataAsBytes = Convert.FromBase64String(enc);

            var returnValue = Encoding.UTF8.GetString(encodedDataAsBytes);

            // GetString keeps a UTF-8 preamble (bytes EF BB BF) as the character U+FEFF, so index
            // 0 is checked for it.
            if (returnValue.Length > 0 && returnValue[0] == 0xfeff)
            {
                return returnValue.Substring(1); //remove BOM marker for UTF File.
            }
            else
            {
                return returnValue;
            }
        }
    }
}
