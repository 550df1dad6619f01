using System.IO;

namespace SolreVex.Model
{
    public static class Helper
    {
        /// <summary>
        /// Adds '.CRM' to the name local file for Merge file
        /// </summary>
        public static string GetMergeFileName(string filePath)
        {
            var newFileName = Path.GetFileNameWithoutExtension(filePath) + ".CRM";
            var dir = Path.GetDirectoryName(filePath);
            // ReSharper disable once AssignNullToNotNullAttribute
            return Path.Combine(dir, newFileName + Path.GetExtension(filePath));
        }
    }
}
