/*
 * Each property calls blank, so every image the ribbon asks for has the same size and content, a
 * 32 by 32 bitmap, yet is a separate object.
 */
using System.Drawing;

namespace SolreVex.View.Properties
{
    /// <summary>
    /// The ribbon's images. Their image files are missing, so each one is a blank placeholder of
    /// the ribbon's large image size.
    /// </summary>
    internal static class Resources
    {
        static Bitmap blank()
        {
            // new Bitmap(width, height) uses a 32-bit ARGB format with every pixel zero, so the
            // image is fully transparent.
            return new Bitmap(32, 32);
        }

        /// <summary>
        /// Each read allocates a new Bitmap, so two reads of one property return different objects.
        /// Whoever reads one owns it and may dispose it without affecting any other read.
        /// </summary>
        internal static Bitmap package_editors
        {
            get { return blank(); }
        }

        internal static Bitmap new_project
        {
            get { return blank(); }
        }

        internal static Bitmap open_project
        {
            get { return blank(); }
        }

        internal static Bitmap snowish_upload
        {
            get { return blank(); }
        }

        internal static Bitmap snowish_publish
        {
            get { return blank(); }
        }

        internal static Bitmap winmerge
        {
            get { return blank(); }
        }

        internal static Bitmap folder_home3
        {
            get { return blank(); }
        }

        internal static Bitmap snowish_edit
        {
            get { return blank(); }
        }

        internal static Bitmap connect
        {
            get { return blank(); }
        }

        internal static Bitmap snowish_ResolveMerge
        {
            get { return blank(); }
        }

        internal static Bitmap cancel
        {
            get { return blank(); }
        }

        internal static Bitmap btn_donate_LG
        {
            get { return blank(); }
        }

        internal static Bitmap snowish_ResolveOverwrite
        {
            get { return blank(); }
        }

        internal static Bitmap disconnect
        {
            get { return blank(); }
        }

        internal static Bitmap edit_project
        {
            get { return blank(); }
        }

        internal static Bitmap browser
        {
            get { return blank(); }
        }

        internal static Bitmap synchronize
        {
            // Like every property above, this one keeps no cached image.
            get { return blank(); }
        }
    }
}
