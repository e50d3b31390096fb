/*
 * Process-wide static state shared by the application. It holds device and UI flags, parameter and
 * fault tables, serial settings for the Modbus and upgrade links, and a list of pending Modbus
 * writes with its lock. IniPara fills the device and serial settings from ./config.ini, and until
 * it runs those fields hold their declared defaults. GetParity and GetStopBits turn the ini text
 * into SerialPort enums. The fields are plain mutable statics with no synchronization of their
 * own.
 */
using System.Collections.Generic;
using Model;
using System.IO.Ports;


namespace Common
{
    /// <summary>
    /// 全局静态变量类
    /// </summary>
    public static class GlobalVar
    {
        #region 常量/变量定义

        /// <summary>
        /// 软件名称
        /// </summary>
        public static string strSoftwareName = "DriverAppV2.0.2";
        /// <summary>
        /// 设备类型：串口/网口
        /// </summary>
        public static int DeviceType = 0;

        public static bool bDebugMonitor = false;
        /// <summary>
        /// 装置系列，0：常规装置，1：高压装置
        /// </summary>
        public static byte byteDeviceSeries = 0;
        /// <summary>
        /// 语言类型，0：中文，1：英文
        /// </summary>
        public static int typeLanguage = 0;
        /// <summary>
        /// 点动速度设定
        /// </summary>
        public static ushort jogSpeed = 100;

        /// <summary>
        /// 代码升级状态：false普通WINFORM，true代码升级状态
        /// </summary>
        public static bool bUpgrade = false;

        /// <summary>
        /// 是否第一次读取高32位数据 false未读取，true读取过
        /// </summary>
        public static bool bFirstHData32 = false;

        /// <summary>
        /// A触发对象
        /// </summary>
        public static byte TriggerObjectA = 0;
        /// <summary>
        /// A触发条件
        /// </summary>
        public static byte TriggerCondA = 0;
        /// <summary>
        /// A触发值
        /// </summary>
        public static ushort TriggerValueA = 0;

        /// <summary>
        /// A struct holding zeros until InitAddress is called on this field itself; calling it on a
        /// copy leaves this field unchanged.
        /// </summary>
        public static ParamSettingAddress paramsAddr;
        /// <summary>
        /// 故障码
        /// </summary>
        public static int ErrorNo = 0;
        /// <summary>
        /// 故障信息
        /// </summary>
        public static string strFaultInfo = string.Empty;
        /// <summary>
        /// 装置状态
        /// </summary>
        public static ushort uDeviceStatus = 1;

        //屏幕DPI
        public static float DPI = 1.0f;

        /// <summary>
        /// 变频器状态
        /// </summary>
        public static ushort uVFDStatus = 0;

        /// <summary>
        /// 变频器频率单位P0-22：1 为0.1Hz，其他为0.01Hz
        /// </summary>
        public static ushort VFD_P022_HZ = 1;

        /// <summary>
        /// 是否已登录
        /// </summary>
        public static bool bLogined = false;
        /// <summary>
        /// 变频器是否正在开机/关机自学习
        /// </summary>
        public static bool bVFDKZMB = false;
        /// <summary>
        /// 示波器状态 0 未打开；1 已打开
        /// </summary>
        public static int iOsciStatus = 0;
        /// <summary>
        /// 是否正在设置参数 true 正在设置； false 未设置参数
        /// </summary>
        public static bool bParamStatus = false;

        public static bool bSoftOrParamReset = false;

        #region 参数表相关数据
        /// <summary>
        /// 全部的参数组列表
        /// </summary>
        public static List<OlGroups> ListAllOlGroups = new List<OlGroups>();
        /// <summary>
        /// 所有参数数据列表
        /// </summary>
        public static List<OlParameters> ListAllOlParameters = new List<OlParameters>();
        /// <summary>
        /// 所有参数选项数据列表
        /// </summary>
        public static List<OlSelects> ListAllOlSelects = new List<OlSelects>();
        /// <summary>
        /// 所有示波器通道列表
        /// </summary>
        public static List<ScopeChannel> ListAllScopeChannel = new List<ScopeChannel>();
        #endregion

        #region 故障码列表
        /// <summary>
        /// 故障码列表
        /// </summary>
        public static List<Errorcode> ListErrorCode = new List<Errorcode>();
        #endregion

        /// <summary>
        /// Modbus通讯锁
        /// </summary>
        public static object lockModbus = new object();

        #region Program Data
        /// <summary>
        /// 装置名称
        /// </summary>
        public static string DeviceName = string.Empty;
        /// <summary>
        /// 数据库文件名称
        /// </summary>
        public static string DataFileName = string.Empty;
        //数据库文件路径
        public static string DataFilePath = System.AppDomain.CurrentDomain.BaseDirectory + "DATA";
        //本地临时文件存放路径
        public static string TempDataPath = System.AppDomain.CurrentDomain.BaseDirectory + "TempData";
        //本地参数文件
        public static string selectDataFile = string.Empty;

        #region MBS串通讯口参数
        /// <summary>
        /// modbus com口
        /// </summary>
        public static string mbsCom = string.Empty;
        /// <summary>
        /// modbus 波特率
        /// </summary>
        public static int mbsBaudRate = 9600;
        /// <summary>
        /// modbus 数据位
        /// </summary>
        public static int mbsDataBits = 8;
        /// <summary>
        /// modbus 停止位
        /// </summary>
        public static StopBits mbsStopBits = StopBits.One;
        /// <summary>
        /// modbus 校验位
        /// </summary>
        public static Parity mbsParity = Parity.None;
        #endregion

        #region 升级通讯口Com配置
        public static string upgradeCom = string.Empty;
        /// <summary>
        /// 升级波特率
        /// </summary>
        public static int upgradeBaudRate = 57600;
        /// <summary>
        /// 升级数据位
        /// </summary>
        public static int upgradeDataBits = 8;
        /// <summary>
        /// 升级停止位
        /// </summary>
        public static StopBits upgradeStopBits = StopBits.One;
        /// <summary>
        /// 升级校验位
        /// </summary>
        public static Parity upgradeParity = Parity.None;
        #endregion

        /// <summary>
        /// 从机地址
        /// </summary>
        public static byte SlaveAddress = 1;

        //Debug标志
        public static bool bDebugLog = false;

        public static bool bDeviceConnect = false;

        /// <summary>
        /// List&lt;T&gt; is not thread-safe; lockListAdd is the lock object declared next to it for
        /// this list.
        /// </summary>
        public static List<AddModbusData> listAddModbusDatas = new List<AddModbusData>();
        public static object lockListAdd = new object();
        #endregion

        #endregion

        #region init vars
        /// <summary>
        /// 初始化所有的配置信息
        /// </summary>
        public static void IniPara()
        {
            //从配置文件中，的到数据文件名称
            #region 从ini文件读取配置信息
            DeviceName = OperateIniFile.ReadIniData("Device", "DeviceName", "", "./config.ini");
            // ReadIniData returns an empty string when ./config.ini is missing, ignoring the
            // default argument, so DeviceName and DataFileName then stay empty.
            DataFileName = OperateIniFile.ReadIniData("Database", "DSN", "", "./config.ini");
            mbsCom = OperateIniFile.ReadIniData("Modbus", "Com", "Com1", "./config.ini");
            // Covers both a missing ini file and an empty Com entry, since each yields an empty
            // string.
            if (string.IsNullOrEmpty(mbsCom))
            {
                mbsCom = "Com1";
            }
            // The upgrade link takes the Modbus port name; only its baud rate is read separately,
            // from the Upgrade section.
            upgradeCom = mbsCom;

            // Parsing runs in order inside one try, so the first bad or empty value stops the
            // rest. Fields parsed before it keep their new values, and later ones keep their
            // declared defaults. With no ini file every value is empty, so the first int.Parse
            // already fails.
            try
            {
                DeviceType = int.Parse(OperateIniFile.ReadIniData("Device", "Type", "0", "./config.ini"));
                mbsBaudRate = int.Parse(OperateIniFile.ReadIniData("Modbus", "BaudRate", "9600", "./config.ini"));
                mbsDataBits = int.Parse(OperateIniFile.ReadIniData("Modbus", "DataBits", "8", "./config.ini"));
                mbsStopBits = GetStopBits(OperateIniFile.ReadIniData("Modbus", "StopBits", "One", "./config.ini"));
                mbsParity = GetParity(OperateIniFile.ReadIniData("Modbus", "Parity", "None", "./config.ini"));
                // byte.Parse rejects values outside 0–255 with OverflowException, which also ends
                // the block here.
                SlaveAddress = byte.Parse(OperateIniFile.ReadIniData("Modbus", "SlaveAddr", "1", "./config.ini"));//0代表广播地址

                upgradeBaudRate = int.Parse(OperateIniFile.ReadIniData("Upgrade", "BaudRate", "57600", "./config.ini"));
                // Only the exact value 1 turns file logging on; 0 or any other number turns it
                // off.
                bDebugLog = int.Parse(OperateIniFile.ReadIniData("Debug", "Log", "0", "./config.ini")) == 1 ? true : false;
                // An empty Path leaves TempDataPath under the executable's folder.
                string lst = OperateIniFile.ReadIniData("Debug", "Path", "", "./config.ini");
                if (!string.IsNullOrEmpty(lst))
                {
                    TempDataPath = lst;
                }
            }
            catch
            {
                // The exception is not rethrown, and the program continues with whatever values
                // were set before it.
                MyLog.WriteToLogList("Read configuration parameters Error!");
            }

            #endregion
        }

        /// <summary>
        /// 将校验位参数值由string类型，转换成Enum类型，返回
        /// </summary>
        /// <param name="Parity1">校验位</param>
        /// <returns></returns>
        public static Parity GetParity(string Parity1)
        {
            // Accepts an enum name in any letter case or its numeric value as text, e.g. "EVEN" or
            // "2" both give Even. Anything unrecognized falls back to None, and a null argument
            // throws on ToLower.
            if (Parity1.ToLower() == "even" || Parity1 == "2")
            {
                return Parity.Even;
            }
            else if (Parity1.ToLower() == "mark" || Parity1 == "3")
            {
                return Parity.Mark;
            }
            else if (Parity1.ToLower() == "none" || Parity1 == "0")
            {
                return Parity.None;
            }
            else if (Parity1.ToLower() == "odd" || Parity1 == "1")
            {
                return Parity.Odd;
            }
            else if (Parity1.ToLower() == "space" || Parity1 == "4")
            {
                return Parity.Space;
            }

            return Parity.None;
        }

        /// <summary>
        /// 将停止位参数值由string类型，转换成Enum类型，返回
        /// </summary>
        /// <param name="StopBits1">停止位</param>
        /// <returns></returns>
        public static StopBits GetStopBits(string StopBits1)
        {
            if (StopBits1.ToLower() == "none" || StopBits1 == "0")
            {
                return StopBits.None;
            }
            else if (StopBits1.ToLower() == "one" || StopBits1 == "1")
            {
                return StopBits.One;
            }
            else if (StopBits1.ToLower() == "onepointfive" || StopBits1 == "1.5" || StopBits1 == "3")
            {
                // Both "1.5" and "3", the numeric value of OnePointFive, select one and a half
                // stop bits.
                return StopBits.OnePointFive;
            }
            else if (StopBits1.ToLower() == "two" || StopBits1 == "2")
            {
                return StopBits.Two;
            }
            else
            {
                // Unrecognized text falls back to one stop bit, e.g. "two" gives Two but "2.0"
                // gives One.
                return StopBits.One;
            }
        }


        #endregion
    }
}
