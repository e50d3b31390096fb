using System.IO;
using System.Runtime.InteropServices;
using System.Text;


namespace Common
{
    /// <summary>
    /// ini配置文件操作类
    /// </summary>
    public class OperateIniFile
    {
        /// <summary>
        /// 向ini文件写入字符串
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="val"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// 读取ini文件字符串
        /// </summary>
        /// <param name="section">目标模块名称</param>
        /// <param name="key">目标键</param>
        /// <param name="def">没找到值时的默认值</param>
        /// <param name="retVal">返回字符串的stringBuilder</param>
        /// <param name="size">值得长度，stringBuilder的长度</param>
        /// <param name="filePath">文件路径</param>
        /// <returns></returns>
        [DllImport("kernel32")]
        private static extern long GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);


        /// <summary>
        /// 读取ini文件数据
        /// </summary>
        /// <param name="Section">目标模块名称</param>
        /// <param name="Key">目标键</param>
        /// <param name="iniFilePath">文件路径</param>
        /// <returns></returns>
        public static string ReadIniData(string Section, string Key, string NoText, string iniFilePath)
        {
            if (File.Exists(iniFilePath))
            {
                StringBuilder temp = new StringBuilder(1024);
                GetPrivateProfileString(Section, Key, NoText, temp, 1024, Path.GetFullPath(iniFilePath));
                return temp.ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 写入ini文件数据
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="val"></param>
        /// <param name="iniFilePath"></param>
        /// <returns></returns>
        public static bool WriteIniData(string Section, string Key, string Value, string iniFilePath)
        {
            if (File.Exists(iniFilePath))
            {
                long result = WritePrivateProfileString(Section, Key, Value, Path.GetFullPath(iniFilePath));
                if (result == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }
    }
}
