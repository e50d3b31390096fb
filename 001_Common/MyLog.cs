/*
 * Buffers log lines in a thread-safe queue and writes them in batches to a per-date text file
 * under Log. The writing runs from a one-shot timer that re-arms itself after each pass. Lines can
 * also be echoed to a WinForms ListBox on its UI thread. OpenOrCreateFile starts the timer,
 * creates the folder and fixes the file name, and lines are only written to the file after it has
 * run.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Timers;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// LOG写入类
    /// </summary>
    public class MyLog
    {

        private static BlockingCollection<string> logList = new BlockingCollection<string>();

        /// <summary>
        /// 184 ms one-shot interval; WriteFile stops and restarts it, so passes never overlap.
        /// </summary>
        private static System.Timers.Timer tLog = new System.Timers.Timer(184);

        private static System.Windows.Forms.ListBox lbLogList = null;

        private static string fileName = string.Empty;

        public static void OpenOrCreateFile(System.Windows.Forms.ListBox lb)
        {
            lbLogList = lb;
            OpenOrCreateFile();
        }

        public static void OpenOrCreateFile()
        {
            tLog.AutoReset = false;
            // Each call attaches writeLog to Elapsed once more.
            tLog.Elapsed += writeLog;
            tLog.Start();
            OpenOrCreateFileFolder();
            // The name comes from the date at open time, so a run spanning midnight keeps writing
            // to the first day's file; ToLongDateString follows the current culture's format.
            fileName = "Log/" + System.DateTime.Now.ToLongDateString() + "_Log.txt";
        }

        /// <summary>
        /// 添加日志
        /// </summary>
        /// <param name="logInfo">日志信息</param>
        /// <param name="isWriteFile">是否将日志写入文件</param>
        /// <param name="isAddLB">是否写入日志框</param>
        public static void WriteToLogList(string logInfo, bool isWriteFile, bool isAddLB)
        {
            string logItem = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss:fff") + "\t " + logInfo;
            if (isAddLB && lbLogList != null)
            {
                // Invoke runs on the ListBox's UI thread and blocks the caller until the update is
                // done. The list is cleared once it holds more than 100 items, and then the newest
                // entry is selected.
                lbLogList.Invoke(new EventHandler(delegate {
                    if (lbLogList.Items.Count > 100)
                    {
                        lbLogList.Items.Clear();
                    }
                    lbLogList.Items.Add(logItem);
                    lbLogList.SelectedIndex = lbLogList.Items.Count - 1;
                }));



            }

            if (isWriteFile)
            {
                logList.Add(logItem);
            }

        }
        /// <summary>
        /// Shorthand that writes to the file only, not to the ListBox.
        /// </summary>
        public static void WriteToLogList(string logInfo)
        {
            WriteToLogList(logInfo, true, false);
        }


        private static void writeLog(object sender, ElapsedEventArgs e)
        {
            WriteFile();
        }

        /// <summary>
        /// 将队列中的数据写入文件中
        /// </summary>
        private static void WriteFile()
        {
            tLog.Stop();
            // The count is captured first, so lines queued during the write wait for the next
            // pass, and Take never has to wait on an empty queue.
            int nLenth = logList.Count;
            if (nLenth == 0)
            {
                tLog.Start();
                return;
            }
            try
            {
                using (StreamWriter sw = new StreamWriter(fileName, true))
                {
                    for (; nLenth > 0; nLenth--)
                    {
                        sw.WriteLine(logList.Take());
                    }
                    sw.Flush();
                    sw.Dispose();
                }
            }
            finally
            {
                // The timer restarts even if opening or writing the file throws, so later lines
                // still get written; lines already taken in a failed pass are not queued again.
                tLog.Start();
            }
        }

        /// <summary>
        /// 生成文件夹
        /// </summary>
        private static void OpenOrCreateFileFolder()
        {
            if (!Directory.Exists("Log"))
            {
                Directory.CreateDirectory("Log");
            }
        }
    }
}
