/*
 * Turns on visual styles and runs the device selection form as the main window; the app ends when
 * that form closes.
 */
using System;
using System.Windows.Forms;

namespace ServoDrive
{
    static class Program
    {
        /// <summary>
        /// 程序入口：先选择设备，再进入主界面
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new frmSelectDevice());
        }
    }
}
