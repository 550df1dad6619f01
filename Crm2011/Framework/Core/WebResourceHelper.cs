/*
 * Maps a web resource's numeric type to a file extension and builds a default file name from it.
 * WebResourceType holds the numbers 1 to 10, and WebResourceHelper keeps one descriptor per number
 * in a table indexed by the number minus one. GetDefaultFilename gets the descriptor through
 * GetDesc and appends its extension when the name lacks it.
 */
namespace Crm2011.Framework.Core
{
	public class WebResourceDescriptor
	{
		public WebResourceDescriptor(int typeNo, string ext)
		{
			TypeNo = typeNo;
			FileExtenstion = ext;
		}

		public int TypeNo { get; private set; }
		public string FileExtenstion { get; private set; }
	}
	
	public static class WebResourceHelper
	{
		/// <summary>
		/// The order must follow the WebResourceType numbers, because GetDesc finds an entry by its
		/// position, not by matching TypeNo.
		/// </summary>
		private static readonly WebResourceDescriptor[] _values = new WebResourceDescriptor[]
		{
			new WebResourceDescriptor (WebResourceType.Webpage, ".html") ,
			new WebResourceDescriptor (WebResourceType.StyleSheetCss, ".css") ,
			new WebResourceDescriptor (WebResourceType.Script, ".js") ,
			new WebResourceDescriptor (WebResourceType.Data, ".xml") ,
			new WebResourceDescriptor (WebResourceType.ImagePng, ".png") ,
			new WebResourceDescriptor (WebResourceType.ImageJpg, ".jpg") ,
			new WebResourceDescriptor (WebResourceType.ImageGif, ".gif") ,
			new WebResourceDescriptor (WebResourceType.Silverlight, ".xap"),
			new WebResourceDescriptor (WebResourceType.StylesheetXsl, ".xslt"),
			new WebResourceDescriptor (WebResourceType.Icon, ".ico")
		};

		public static int GetTypeValue (this WebResource webResource)
		{
			return webResource.WebResourceType.Value;
		}

		public static WebResourceDescriptor GetDesc (this WebResource webResource)
		{
			// Type 3 reads index 2, the ".js" entry; a value outside 1 to 10 throws
			// IndexOutOfRangeException.
			return _values [webResource.WebResourceType.Value - 1];
		}

		public static string GetDefaultFilename (this WebResource webResource)
		{
			var ext = GetDesc (webResource).FileExtenstion;
			if (!webResource.Name.EndsWith (ext)) {
				// The name is kept as given and the extension appended, e.g. "new_/main" becomes
				// "new_/main.js". EndsWith is case-sensitive, so ".JS" still gets ".js" added.
				return webResource.Name + ext;
			}

			return webResource.Name;

		}

	}

	/// <summary>
	/// The values start at 1 and run without gaps, which the descriptor table relies on.
	/// </summary>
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
