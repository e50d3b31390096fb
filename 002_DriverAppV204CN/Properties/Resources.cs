/*
 * Supplies every bitmap by name from a property whose getter builds a new Bitmap on each read, so
 * two reads never share an instance and each caller owns and may dispose what it gets. Thirty
 * properties give an empty 32 by 32 image, the three lamp colours give a filled circle, and SERVO
 * and VFD give a framed caption; Blank is internal so the ServoDriveEN resources can reuse it.
 */
using System.Drawing;

namespace ServoDrive.Properties
{
    /// <summary>
    /// The images the designers and forms name: placeholders until the real ones exist (blank; the status
    /// lamps in their colour, the device types with their name).
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap Jog32 { get { return Blank(); } }
        internal static Bitmap Olu { get { return Blank(); } }
        internal static Bitmap _322 { get { return Blank(); } }
        internal static Bitmap _369 { get { return Blank(); } }
        internal static Bitmap _76 { get { return Blank(); } }
        internal static Bitmap connect { get { return Blank(); } }
        internal static Bitmap disconnect { get { return Blank(); } }
        internal static Bitmap exit { get { return Blank(); } }
        internal static Bitmap left { get { return Blank(); } }
        internal static Bitmap uesrkey { get { return Blank(); } }
        internal static Bitmap userregedit { get { return Blank(); } }
        internal static Bitmap zoom_in { get { return Blank(); } }
        internal static Bitmap kzmb { get { return Blank(); } }
        internal static Bitmap zoom_out { get { return Blank(); } }
        internal static Bitmap In { get { return Blank(); } }
        internal static Bitmap _17 { get { return Blank(); } }
        internal static Bitmap _20 { get { return Blank(); } }
        internal static Bitmap _5418 { get { return Blank(); } }
        internal static Bitmap _out { get { return Blank(); } }
        internal static Bitmap fxdown { get { return Blank(); } }
        internal static Bitmap fxup { get { return Blank(); } }
        internal static Bitmap _1033 { get { return Blank(); } }
        internal static Bitmap _378 { get { return Blank(); } }
        internal static Bitmap start2 { get { return Blank(); } }
        internal static Bitmap stop2 { get { return Blank(); } }
        internal static Bitmap arrow_refresh { get { return Blank(); } }
        internal static Bitmap ok { get { return Blank(); } }
        internal static Bitmap database_4 { get { return Blank(); } }
        internal static Bitmap n1 { get { return Blank(); } }
        internal static Bitmap settings { get { return Blank(); } }
        internal static Bitmap gray { get { return Lamp(Color.Gray); } }
        internal static Bitmap green { get { return Lamp(Color.LimeGreen); } }
        internal static Bitmap red { get { return Lamp(Color.Red); } }
        internal static Bitmap SERVO { get { return Caption("SERVO"); } }
        internal static Bitmap VFD { get { return Caption("VFD"); } }

        /// <summary>
        /// An empty 32 by 32 bitmap; nothing is drawn on it, so every pixel keeps the value a new
        /// Bitmap starts with.
        /// </summary>
        internal static Bitmap Blank()
        {
            return new Bitmap(32, 32);
        }

        /// <summary>
        /// A 16 by 16 bitmap with a 14 by 14 circle at offset 1, leaving a one-pixel undrawn border
        /// on each side; the Graphics and brush are disposed before the bitmap is returned, and the
        /// bitmap stays usable.
        /// </summary>
        private static Bitmap Lamp(Color color)
        {
            Bitmap bmp = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bmp))
            using (Brush brush = new SolidBrush(color))
            {
                g.FillEllipse(brush, 1, 1, 14, 14);
            }
            return bmp;
        }

        /// <summary>
        /// Draws a 128 by 128 tile: a frame from 4 to 123 on both axes (4 plus 119), which stays
        /// inside the last pixel 127, and the text in a 20 point bold sans-serif font centred both
        /// ways within the 120 by 120 area starting at 4.
        /// </summary>
        private static Bitmap Caption(string text)
        {
            Bitmap bmp = new Bitmap(128, 128);
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font font = new Font(FontFamily.GenericSansSerif, 20, FontStyle.Bold))
            {
                g.DrawRectangle(Pens.SteelBlue, 4, 4, 119, 119);
                g.DrawString(text, font, Brushes.SteelBlue, new RectangleF(4, 4, 120, 120), new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
            }
            return bmp;
        }
    }
}
