/*
 * Returns, for each of the sixteen image names, a new empty 32 by 32 bitmap from ServoDrive's
 * Resources.Blank. Every image here therefore looks the same, and each read allocates a bitmap the
 * caller owns.
 */
using System.Drawing;

namespace ServoDriveEN.Properties
{
    /// <summary>
    /// The images the designers name: blank placeholders until the real ones exist.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap CompareNew { get { return ServoDrive.Properties.Resources.Blank(); } }
        internal static Bitmap CompareNoNew { get { return ServoDrive.Properties.Resources.Blank(); } }
        internal static Bitmap SaveFile { get { return ServoDrive.Properties.Resources.Blank(); } }
        internal static Bitmap _3 { get { return ServoDrive.Properties.Resources.Blank(); } }
        internal static Bitmap _5 { get { return ServoDrive.Properties.Resources.Blank(); } }
        internal static Bitmap _602 { get { return ServoDrive.Properties.Resources.Blank(); } }
        internal static Bitmap _618 { get { return ServoDrive.Properties.Resources.Blank(); } }
        internal static Bitmap openTxt { get { return ServoDrive.Properties.Resources.Blank(); } }
        internal static Bitmap zoomin { get { return ServoDrive.Properties.Resources.Blank(); } }
        internal static Bitmap zoomout { get { return ServoDrive.Properties.Resources.Blank(); } }
        /// <summary>
        /// Jog32 shares its name with the ServoDrive resource but is a separate property; both give
        /// a blank bitmap.
        /// </summary>
        internal static Bitmap Jog32 { get { return ServoDrive.Properties.Resources.Blank(); } }
        internal static Bitmap _36 { get { return ServoDrive.Properties.Resources.Blank(); } }
        internal static Bitmap _39 { get { return ServoDrive.Properties.Resources.Blank(); } }
        internal static Bitmap _526 { get { return ServoDrive.Properties.Resources.Blank(); } }
        internal static Bitmap _22 { get { return ServoDrive.Properties.Resources.Blank(); } }
        internal static Bitmap _23 { get { return ServoDrive.Properties.Resources.Blank(); } }
    }
}
