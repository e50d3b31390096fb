/*
 * Computes the screen scale factor from the desktop device context. It divides the physical
 * horizontal pixel count by the width Windows reports as HORZRES.
 */
using System;
using System.Runtime.InteropServices;

namespace Common
{
    public class DpiHelp
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr GetDC(IntPtr ptr);

        [DllImport("gdi32.dll", CharSet = CharSet.Auto)]
        private static extern int GetDeviceCaps(IntPtr ptr,int nIndex);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr ReleaseDC(IntPtr hwnd,IntPtr hDc);

        /// <summary>
        /// Index values for GetDeviceCaps as defined by the Windows API.
        /// </summary>
        private const int HORZRES = 8;
        private const int VERTRES = 10;
        private const int LOGPIXELSX = 88;
        private const int LOGPIXELSY = 90;
        //实际的屏幕分辨率：高度
        private const int DESKTOPVERTRES = 117;
        //实际的屏幕分辨率：宽度
        private const int DESKTOPHORZRES = 118;
        /// <summary>
        /// 屏幕DPI
        /// </summary>
        /// <returns></returns>
        public static float GetDpi()
        {
            IntPtr intPtr = GetDC(IntPtr.Zero);
            // Example: a 1920-pixel-wide screen at 125% scaling reports HORZRES as 1536, giving
            // 1920 / 1536 = 1.25; with no scaling both values match and the result is 1.0.
            float dpi = (float)GetDeviceCaps(intPtr, DESKTOPHORZRES) / (float)GetDeviceCaps(intPtr, HORZRES);
            // The screen DC from GetDC(IntPtr.Zero) is released with the same null window handle.
            ReleaseDC(IntPtr.Zero, intPtr);

            return dpi;
        }
    }
}
