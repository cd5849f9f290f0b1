/*
 * Each property builds a new 16 x 16 bitmap on every read, so two reads never share an instance
 * and each caller owns, and must dispose, what it gets. The new bitmap's pixels are all zero,
 * which in its default 32-bit ARGB format is fully transparent.
 */
using System.Drawing;

namespace DisplayStudioUserControl.Properties
{
    /// <summary>
    /// The toolbar images. The art is missing: each is a blank 16 x 16 placeholder.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap Blank()
        {
            return new Bitmap(16, 16);
        }

        internal static Bitmap disk { get { return Blank(); } }
        internal static Bitmap copy { get { return Blank(); } }
        internal static Bitmap paste { get { return Blank(); } }
        internal static Bitmap cut { get { return Blank(); } }
        internal static Bitmap undo { get { return Blank(); } }
        internal static Bitmap zoom_in { get { return Blank(); } }
        internal static Bitmap zoom_out { get { return Blank(); } }
        internal static Bitmap histogram_window { get { return Blank(); } }
        internal static Bitmap Print { get { return Blank(); } }
        internal static Bitmap Smoothen { get { return Blank(); } }
    }
}
