using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using CCWin;
using Common;
using ModbusCom;
using Model;
using ServoDriveEN;

namespace ServoDrive
{
    /// <summary>
    /// 主界面，父窗口的容器
    /// </summary>
    public partial class frmMain : Form
    {
        /// <summary>
        /// 声明Jog运动子窗口
        /// </summary>
        private frmJog fromJog = null;
        /// <summary>
        /// 声明控制面板子窗体
        /// </summary>
        private frmKZMB fromKzmb = null;
        /// <summary>
        /// 连续读写故障码次数
        /// </summary>
        int countFault = 0;
        /// <summary>
        /// 连续读取软件版本失败次数
        /// </summary>
        int countGetSoftVer = 0;
        /// <summary>
        /// 是否显示故障信息提示
        /// </summary>
        bool bDisFaultInfo = false;
        /// <summary>
        /// 采集设备数据定时器
        /// </summary>
        private System.Timers.Timer monitorDatasTimer = new System.Timers.Timer(300d);

        /// <summary>
        /// 界面的构造函数
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        private async void frmMain_Load(object sender, System.EventArgs e)
        {
            // The language index is fixed to 0 before anything else runs. The motor-parameter and
            // PV-water menu items start disabled here and are only switched on later by
            // SetComButtonStatus, once a connection exists and the device type or series allows
            // it.
            GlobalVar.typeLanguage = 0;
            toolStripMenuMotorParameters.Enabled = false;
            tsmiPvWaterSetting.Enabled = false;

            // 针对150%缩放，字体改小一号
            if (GlobalVar.DPI > 1f && GlobalVar.DPI < 1.7)
            {
                // A DPI scale strictly between 1 and 1.7, such as 1.25 or 1.5, shrinks the
                // status-strip texts and the fault panel to 8 pt and the menu to 9 pt. A scale of
                // 1.7 or more, such as 2.0, takes the else branch instead. A scale of 1 or less
                // keeps the designer sizes of 10.5 pt and 9 pt. Each new Font keeps the old name
                // and style, so only the size changes.
                toolStripConnectStatus.Font = new Font(toolStripConnectStatus.Font.Name, 8f, toolStripConnectStatus.Font.Style);
                toolStripStatusComInfo.Font = new Font(toolStripStatusComInfo.Font.Name, 8f, toolStripStatusComInfo.Font.Style);
                toolStripStatusFault.Font = new Font(toolStripStatusFault.Font.Name, 8f, toolStripStatusFault.Font.Style);
                toolStripDisplayFaultInfo.Font = new Font(toolStripDisplayFaultInfo.Font.Name, 8f, toolStripDisplayFaultInfo.Font.Style);
                toolStripStatusSoftVer.Font = new Font(toolStripStatusSoftVer.Font.Name, 8f, toolStripStatusSoftVer.Font.Style);
                toolStripStatusLblStatus.Font = new Font(toolStripStatusLblStatus.Font.Name, 8f, toolStripStatusLblStatus.Font.Style);
                menuStrip1.Font = new Font(menuStrip1.Font.Name, 9f, menuStrip1.Font.Style);
                groupBox1.Font = new Font(groupBox1.Font.Name, 8f, groupBox1.Font.Style);
                richTxtFaultInfo.Font = new Font(richTxtFaultInfo.Font.Name, 8f, richTxtFaultInfo.Font.Style);
            }
            else if (GlobalVar.DPI >= 1.7)
            {
                // Scales of 1.7 and above go one point below the branch above for the same
                // controls, while the menu stays at 9 pt in both branches.
                toolStripConnectStatus.Font = new Font(toolStripConnectStatus.Font.Name, 7f, toolStripConnectStatus.Font.Style);
                toolStripStatusComInfo.Font = new Font(toolStripStatusComInfo.Font.Name, 7f, toolStripStatusComInfo.Font.Style);
                toolStripStatusFault.Font = new Font(toolStripStatusFault.Font.Name, 7f, toolStripStatusFault.Font.Style);
                toolStripDisplayFaultInfo.Font = new Font(toolStripDisplayFaultInfo.Font.Name, 7f, toolStripDisplayFaultInfo.Font.Style);
                toolStripStatusSoftVer.Font = new Font(toolStripStatusSoftVer.Font.Name, 7f, toolStripStatusSoftVer.Font.Style);
                toolStripStatusLblStatus.Font = new Font(toolStripStatusLblStatus.Font.Name, 7f, toolStripStatusLblStatus.Font.Style);
                menuStrip1.Font = new Font(menuStrip1.Font.Name, 9f, menuStrip1.Font.Style);
                groupBox1.Font = new Font(groupBox1.Font.Name, 7f, groupBox1.Font.Style);
                richTxtFaultInfo.Font = new Font(richTxtFaultInfo.Font.Name, 7f, richTxtFaultInfo.Font.Style);
            }

            /*-------------工具栏按钮添加提示说明---------------*/
            toolTip1.SetToolTip(btnConnect, "连接设备 Ctrl+C");
            // The tool buttons carry no text of their own, so these tips name each action together
            // with the same shortcut keys the designer gives the matching menu items.
            toolTip1.SetToolTip(btnDisconnect, "断开连接 Ctrl+D");
            toolTip1.SetToolTip(btnParametersEdit, "参数编辑 Ctrl+E");
            toolTip1.SetToolTip(btnParameterReset, "参数复位 Ctrl+R");
            toolTip1.SetToolTip(btnSoftReset, "软件复位 Ctrl+S");
            toolTip1.SetToolTip(btnOpenOsci, "示波器 Ctrl+O");
            toolTip1.SetToolTip(btnAdminLogin, "管理员登录 Ctrl+L");
            toolTip1.SetToolTip(btnClose, "退出系统 Ctrl+Q");
            /*--------------------------------------------------*/

            // 标题和状态栏显示相关设备型号
            this.Text = GlobalVar.DeviceType == 0 ? "[伺服驱动器]" + GlobalVar.strSoftwareName : "[变频器]" + GlobalVar.strSoftwareName;
            // DeviceType 1 relabels the shared JOG button and menu as the control panel and swaps
            // the status template for the six VFD fields. It also turns off the admin login and
            // the motor-parameter entry. SetComButtonStatus only touches those admin controls when
            // DeviceType is 0, so for a VFD they stay disabled for the whole session.
            if (GlobalVar.DeviceType == 1)
            {
                toolStripMenuJOG.Text = "控制面板";
                btnJOG.Image = Properties.Resources.kzmb;
                toolTip1.SetToolTip(btnJOG, "控制面板 Ctrl+J");
                statusStrip1.ShowItemToolTips = true;
                toolStripStatusFault.ToolTipText = "有故障码时可以点击'查看'了解设备具体故障信息";
                toolStripStatusLblStatus.Text = "    运行状态：--    运行频率：--    母线电压：--    输出电压：--    输出电流：--  输出功率：--";
                toolStripMenuSelfLearning.Text = "电机自学习";
                toolStripMenuMotorParameters.Enabled = false;
                btnAdminLogin.Enabled = false;
                tsmItemAdmin.Enabled = false;
            }
            else
            {
                // The servo labels set here match the five-field template that GetMonitorData and
                // OnGetDeviceStatusDataEvent write for a servo.
                toolTip1.SetToolTip(btnJOG, "JOG运动 Ctrl+J");
                toolStripStatusLblStatus.Text = "    速度反馈：--    转矩指令：--    母线电压：--    输出电流：--    伺服状态：--";
                toolStripMenuSelfLearning.Text = "电角度初始化";
            }

            // 状态栏显示设备型号
            toolStripStatusDeviceType.Text = GlobalVar.DeviceName;

            // 初始化状态栏通信参数显示
            toolStripStatusComInfo.Text = string.Format("{0},{1},{2},{3},{4}", GlobalVar.mbsCom, GlobalVar.mbsBaudRate.ToString(), GlobalVar.mbsDataBits, GlobalVar.mbsParity.ToString(), ((int)GlobalVar.mbsStopBits).ToString());

            //初始化定时器
            monitorDatasTimer.Elapsed += FunMonitorDatasTimer;
            // The timer was constructed with 300 ms but runs at 1000 ms from here on, and
            // GetMonitorData later switches it between 1000 and 5000. With AutoReset false it
            // fires once per Enabled = true. FunMonitorDatasTimer re-enables it only after a poll
            // finishes, so polls never overlap. It stays off until a connection succeeds.
            monitorDatasTimer.Interval = 1000;
            monitorDatasTimer.AutoReset = false;
            monitorDatasTimer.Enabled = false;

            // 注册事件
            EventsFuns.ConnectComEvent += OnConnectComEvent;
            // These subscriptions are made once per load and are not removed in this form. The
            // status-data handler reaches controls only through BeginInvoke, so it works whichever
            // thread raises the event.
            EventsFuns.GetDeviceStatusDataEvent += OnGetDeviceStatusDataEvent;

            //按钮状态
            SetComButtonStatus(false);

            //打开参数管理
            frmParametersEdit fParametersEdit = new frmParametersEdit();
            // The parameter editor opens as an MDI child before the connection attempt, so it is
            // on screen even when connecting fails. Its Name is what the toolbar and menu handlers
            // later look up in Application.OpenForms, which makes them bring this copy to the
            // front instead of opening a second one.
            fParametersEdit.MdiParent = this;
            fParametersEdit.StartPosition = FormStartPosition.CenterScreen;
            fParametersEdit.Show();

            // 尝试打开串口连接
            GlobalVar.bDeviceConnect = false;
            // The flag is cleared so that GetMonitorData treats the device as offline until the
            // worker task sets it true at the very end of its reads.
            toolStripConnectStatus.Text = "状态：连接中...";
            // strVer is written inside the Task.Run lambda and read only after the await returns,
            // so the closure carries the version string back to the UI thread.
            string strVer = "";   // 软件版本号
            try
            {
                // 异步任务：打开端口及读取版本号
                bool isConnected = await Task.Run(() =>
                {
                    // 打开串口
                    if (!ModbusCtrl.Instance.OpenCom())
                    {
                        // If the port will not open, the task ends with false and sends no
                        // request. The code after the await then shows the connection-failed
                        // message.
                        return false;
                    }

                    // 读取软件版本号
                    ushort[] ret = ModbusCtrl.Instance.ReadDatasRegisters(3, GlobalVar.paramsAddr.AddrSoftVer, 1);
                    // A null or empty reply to the single-register version read counts as no
                    // device. The port is closed again before returning false, so a failed startup
                    // attempt does not keep the port open.
                    if (ret == null || ret.Length == 0)
                    {
                        ModbusCtrl.Instance.CloseCom();
                        return false;
                    }
                    else  // 读取成功
                    {
                        // The version scaling depends on the device type. A raw 204 gives 20.4 on
                        // a servo (factor 0.1, one decimal) and 2.04 on a VFD (factor 0.01, two
                        // decimals).
                        double coeff = (GlobalVar.DeviceType == 0 ? 0.1 : 0.01);
                        double tmp = ret[0] * coeff;
                        strVer = tmp.ToString(GlobalVar.DeviceType == 0 ? "f1" : "f2");
                    }

                    // 判断设备是否是高32位
                    if (GlobalVar.DeviceType == 0)
                    {
                        // 读取高位数据
                        Thread.Sleep(5);
                        // For a servo only, after a 5 ms pause, this read sets bFirstHData32 to
                        // true when the register holds 0 and to false for any other value. A
                        // failed read also sets it to true.
                        ushort[] ret2 = ModbusCtrl.Instance.ReadDatasRegisters(3, 3098, 1);
                        if (ret2 != null && ret2.Length != 0)
                        {
                            GlobalVar.bFirstHData32 = (ret2[0] == 0);
                        }
                        else
                        {
                            GlobalVar.bFirstHData32 = true;
                        }
                    }
                    else if (GlobalVar.DeviceType == 1)
                    {
                        // A VFD always uses bFirstHData32 = true. Its series byte and frequency
                        // coefficient are read next, each after a 5 ms pause.
                        GlobalVar.bFirstHData32 = true;

                        // 读取设备系列型号  8：风机水泵   9：光伏提水
                        Thread.Sleep(5);
                        // Only the low byte of the second returned word is kept as the series. A
                        // reply shorter than two words leaves byteDeviceSeries at its previous
                        // value. SetComButtonStatus compares this value with 8 and 9 to enable the
                        // fan-pump or PV-water menu, which is why this read has to finish before
                        // the buttons are switched on.
                        ushort[] ret2 = ModbusCtrl.Instance.ReadBinInfoDatas();
                        if (ret2 != null && ret2.Length > 1)
                        {
                            GlobalVar.byteDeviceSeries = (byte)(ret2[1] & 0xff);
                        }

                        // 读取系数值
                        Thread.Sleep(5);
                        ushort[] coeffArr = ModbusCtrl.Instance.ReadDatasRegisters(GlobalVar.paramsAddr.AddrVFDHzCoeff, 1);
                        if (coeffArr != null)
                        {
                            // A coefficient register value of 1 selects 0.1 per count, and any
                            // other value selects 0.01. The value goes into GlobalVar first, so
                            // the list update and the broadcast below both use the same setting.
                            GlobalVar.VFD_P022_HZ = coeffArr[0];

                            // 更新频率参数系数值
                            for (int i = 0; i < GlobalVar.ListAllOlParameters.Count; i++)
                            {
                                // Every parameter whose Unit reads HZ in any letter case gets the
                                // matching Coefficient. The status decoders make the same 0.1 or
                                // 0.01 choice for running frequency.
                                if (GlobalVar.ListAllOlParameters[i].Unit.ToUpper() == "HZ")
                                {
                                    GlobalVar.ListAllOlParameters[i].Coefficient = GlobalVar.VFD_P022_HZ == 1 ? 0.1f : 0.01f;
                                }
                            }

                            // 广播更新参数系数变化事件通知
                            ModbusCom.EventsFuns.UpdateVFDHZCoeffEventHandler(GlobalVar.VFD_P022_HZ);
                        }
                    }

                    // 设定连接成功
                    GlobalVar.bDeviceConnect = true;

                    // Reaching this line means the version read succeeded. The series and
                    // coefficient reads above can fail without stopping the connection; they just
                    // leave their old values.
                    return true;  // 返回连接结果
                });

                // 连接成功
                if (isConnected)
                {
                    // The await resumes on the form's UI thread, so the status strip is set
                    // directly here. The buttons go online before the timer starts polling.
                    toolStripStatusSoftVer.Text = string.Format("软件版本号：{0}", strVer);

                    // 按钮状态
                    SetComButtonStatus(true);

                    // 启用数据监控
                    monitorDatasTimer.Enabled = true;

                    MyLog.WriteToLogList("设备连接成功！");
                }
                else
                {
                    // A false result only adds a log entry and a message box. The timer stays off
                    // and the buttons keep the offline state set earlier, so the user has to
                    // reconnect through ConnectDevice.
                    MyLog.WriteToLogList("设备连接失败！");
                    MessageBox.Show("设备串口连接失败，请检查接线及参数设置！", "连接失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Exceptions thrown inside the task are rethrown by the await and caught here.
                // They are logged and shown, and the form stays open.
                MyLog.WriteToLogList($"连接过程发生异常: {ex.Message}");
                MessageBox.Show($"连接异常: {ex.Message}", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // 显示ID号
            if (GlobalVar.SlaveAddress <= 8)
            {
                // The axis combo lists 轴1 to 轴8 at indexes 0 to 7, so slave address 3 selects
                // index 2. Setting the index raises toolStripCmbAddr_SelectedIndexChanged, which
                // writes the same address back.
                toolStripCmbAddr.SelectedIndex = GlobalVar.SlaveAddress - 1;
            }
            else
            {
                // An address above 8, for example 12, selects index 0, and the change handler then
                // rewrites GlobalVar.SlaveAddress as 1.
                toolStripCmbAddr.SelectedIndex = 0;   // 默认显示第一轴号
            }
        }
        /// <summary>
        /// 连接按钮状态广播通知函数
        /// </summary>
        private void OnConnectComEvent(bool enabled)
        {
            // Other code can drive the same button states by raising EventsFuns.ConnectComEvent.
            // The thread switch and all of the work happen in SetComButtonStatus.
            SetComButtonStatus(enabled);
        }
        /// <summary>
        /// 设置连接按钮状态
        /// </summary>
        private void SetComButtonStatus(bool enabled)
        {
            // Invoke is synchronous and runs the body on the UI thread. Callers on the timer's
            // thread-pool thread, such as DisconnectDevice reached from GetMonitorData, therefore
            // return only after the controls have been updated.
            this.Invoke(new Action(delegate
            {
                // The connect and disconnect controls are always the opposite of each other, so
                // only the action that changes the current state is available.
                btnConnect.Enabled = !enabled;
                btnDisconnect.Enabled = enabled;
                toolStripMenuIConnect.Enabled = !enabled;
                toolStripMenuDisConnect.Enabled = enabled;

                //参数复位、软件复位、JOG运动、管理员登录
                btnParameterReset.Enabled = enabled;
                tsmParameterReset.Enabled = enabled;
                tsmSoftReset.Enabled = enabled;
                btnSoftReset.Enabled = enabled;
                btnJOG.Enabled = enabled;
                toolStripMenuJOG.Enabled = enabled;
                toolStripMenuSelfLearning.Enabled = enabled;

                // The motor-parameter and admin controls are switched only for a servo. For a VFD
                // they keep the disabled state set in frmMain_Load.
                if (GlobalVar.DeviceType == 0)
                {//管理员登录
                    toolStripMenuMotorParameters.Enabled = enabled;
                    btnAdminLogin.Enabled = enabled;
                    tsmItemAdmin.Enabled = enabled;
                }
                else
                {//风机水泵调试、光伏提水调试
                    // Only the menu that matches the series read at connect time is switched: 8
                    // for fan-pump, 9 for PV-water, and neither for any other series value.
                    if (GlobalVar.byteDeviceSeries == 8)
                    {//风机水泵调试
                        tsmiFanPumpSetting.Enabled = enabled;
                    }
                    else if (GlobalVar.byteDeviceSeries == 9)
                    {//光伏提水调试
                        tsmiPvWaterSetting.Enabled = enabled;
                    }
                }

                // 连接状态指示灯
                if (enabled)
                {
                    // Going online resets the fault text to no fault but keeps the current fault
                    // icon, and the next poll replaces both. Going offline greys the connection
                    // and fault icons and leaves the fault text as it was.
                    toolStripConnectStatus.Text = "连接状态：在线";
                    toolStripConnectStatus.Image = Properties.Resources.green;
                    toolStripStatusFault.Text = "故障码：无";
                }
                else
                {
                    toolStripConnectStatus.Text = "连接状态：离线";
                    toolStripConnectStatus.Image = Properties.Resources.gray;
                    toolStripStatusFault.Image = Properties.Resources.gray;
                }
            }));
        }
        /// <summary>
        /// 获取设备的状态数据广播通知事件
        /// </summary>
        /// <param name="model">添加Modbus数据模型</param>
        /// <param name="datas">通讯应答数据</param>
        private void OnGetDeviceStatusDataEvent(AddModbusData model, byte[] datas)
        {
            // This handler decodes a raw reply passed in through
            // EventsFuns.GetDeviceStatusDataEvent. Models whose type is not 0 are ignored, and any
            // exception raised while decoding is swallowed so the code that raised the event is
            // not interrupted.
            try
            {
                if (model.type == 0)
                {
                    if (GlobalVar.DeviceType == 0)  // 伺服
                    {
                        // A servo reply needs at least 10 bytes. Fields start at index 2, and each
                        // is a big-endian byte pair with the high byte first: fault code (2–3),
                        // speed (4–5), torque (6–7) and status word (8–9). A shorter reply changes
                        // nothing.
                        if (datas.Length >= 10)
                        {
                            bool bNewData = false;  // 是否是添加了新数据，后面5个字节
                            ushort ErrorNo = (ushort)(datas[2] * 256 + datas[3]);
                            GlobalVar.ErrorNo = ErrorNo;
                            // Speed and torque are signed. Bytes FF 38 give 65336, which the cast
                            // to short turns into -200 rpm. Torque bytes 03 E8 give 1000, which is
                            // shown as 100.0 %.
                            short speed = (short)(datas[4] * 256 + datas[5]);
                            double torque = (short)(datas[6] * 256 + datas[7]) * 0.1;
                            // The full status word is stored globally, but only its low byte,
                            // datas[9], is decoded for the status text.
                            GlobalVar.uDeviceStatus = (ushort)(datas[8] * 256 + datas[9]);

                            // 伺服状态位字
                            byte byteTmp = datas[9];
                            // StateBit takes bits 2 to 6 of that byte. When they are all clear the
                            // state reads 正常. Otherwise each flag that is set adds its label,
                            // joined by '|'; for example, the reset and emergency-stop flags
                            // together give 参数复位中|急停.
                            int StateBit = (byteTmp >> 2) & 0x1f;
                            int Ready = BitAnysis.GetByteBit(byteTmp, 1);
                            int Enable = BitAnysis.GetByteBit(byteTmp, 2);
                            int Reset = BitAnysis.GetByteBit(byteTmp, 3);
                            int EStop = BitAnysis.GetByteBit(byteTmp, 4);
                            int PosLimit = BitAnysis.GetByteBit(byteTmp, 5);
                            int NegLimit = BitAnysis.GetByteBit(byteTmp, 6);
                            int Fault = BitAnysis.GetByteBit(byteTmp, 7);

                            // The final status text has three bracketed parts; for example, ready,
                            // enabled and normal give [Ready][On][正常]. If StateBit is nonzero but
                            // none of the five flags reads as set, the last part is an empty [].
                            string strReady = (Ready == 0 ? "[ Unread]" : "[Ready]");
                            string strEnable = (Enable == 0 ? "[Off]" : "[On]");
                            string strStateBit = string.Empty;
                            if (StateBit == 0)
                            {
                                strStateBit = "正常";
                            }
                            else
                            {
                                if (Reset > 0)
                                {
                                    strStateBit = "参数复位中";
                                }
                                // Each flag after the first checks whether text is already there,
                                // so the first label goes in without a leading '|'.
                                if (EStop > 0)
                                {
                                    if (string.IsNullOrEmpty(strStateBit))
                                    {
                                        strStateBit = "急停";
                                    }
                                    else
                                    {
                                        strStateBit += "|急停";
                                    }
                                }
                                if (PosLimit > 0)
                                {
                                    if (string.IsNullOrEmpty(strStateBit))
                                    {
                                        strStateBit = "正向禁止";
                                    }
                                    else
                                    {
                                        strStateBit += "|正向禁止";
                                    }
                                }
                                if (NegLimit > 0)
                                {
                                    if (string.IsNullOrEmpty(strStateBit))
                                    {
                                        strStateBit = "反向禁止";
                                    }
                                    else
                                    {
                                        strStateBit += "|反向禁止";
                                    }
                                }
                                if (Fault > 0)
                                {
                                    if (string.IsNullOrEmpty(strStateBit))
                                    {
                                        strStateBit = "故障";
                                    }
                                    else
                                    {
                                        strStateBit += "|故障";
                                    }
                                }
                            }

                            string strbit = "[" + strStateBit + "]";
                            string strStatus = strReady + strEnable + strbit;

                            // A reply of 14 bytes or more carries two extra fields. Bus voltage
                            // (bytes 10–11) is scaled by 0.1, so 0F A0 = 4000 gives 400.0 V.
                            // Output current (bytes 12–13) is signed and scaled by 0.01, so 00 C8
                            // = 200 gives 2.00 A, printed as 2.0. bNewData then selects the longer
                            // status template.
                            double busVoltage = 0;
                            double outputCurrent = 0;
                            if (datas.Length >= 14)
                            {
                                bNewData = true;  // 添加新数据时，不刷新故障码显示
                                busVoltage = (datas[10] * 256 + datas[11]) * 0.1;
                                outputCurrent = (short)(datas[12] * 256 + datas[13]) * 0.01;
                            }

                            // Control updates are queued to the UI thread with BeginInvoke. The
                            // lambda captures the decoded locals, so a later reply cannot change
                            // what this update shows.
                            this.BeginInvoke(new Action(delegate
                            {
                                // 故障码显示状态指示灯
                                if (ErrorNo == 0)
                                {
                                    toolStripStatusFault.Text = "故障码：无";
                                    toolStripStatusFault.Image = Properties.Resources.green;

                                    // If the fault clears while the detail panel is open, the
                                    // panel closes and the toggle label goes back to 查看, the same
                                    // reset that toolStripDisplayFaultInfo_Click performs.
                                    if (bDisFaultInfo)
                                    {
                                        bDisFaultInfo = false;
                                        panelFaultInfo.Visible = false;
                                        toolStripDisplayFaultInfo.Text = "查看";
                                        toolStripDisplayFaultInfo.Image = Properties.Resources.zoom_in;
                                    }
                                }
                                else
                                {
                                    toolStripStatusFault.Text = string.Format("故障码：{0}", ErrorNo);
                                    toolStripStatusFault.Image = Properties.Resources.red;

                                    if (bDisFaultInfo)
                                    {
                                        // When there is a fault and the panel is open, its text is
                                        // rebuilt from the ListErrorCode entry whose code equals
                                        // GlobalVar.ErrorNo. A code that is not in the list leaves
                                        // the previous text in place.
                                        Errorcode errorModel = GlobalVar.ListErrorCode.Find(s => s.iErrorCode == GlobalVar.ErrorNo);
                                        if (errorModel != null)
                                        {
                                            BeginInvoke(new Action(delegate
                                            {
                                                richTxtFaultInfo.Text = string.Format("[故障名称]:{0}    [故障代码]:{1}    [子故障码]:{2}    [故障等级]:{3} \r\n", 
                                                    errorModel.sErrorName, GlobalVar.ErrorNo, errorModel.iSubCode, errorModel.iLevel) +
                                                                        string.Format("[故障原因]:\r\n{0} \r\n", errorModel.sCause) +
                                                                        string.Format("[确认方法]:\r\n{0} \r\n", errorModel.sConfirm) +
                                                                        string.Format("[处理方法]: \r\n{0}", errorModel.sSolve);
                                            }));
                                        }
                                    }
                                }

                                // 底部状态栏显示
                                if (bNewData)
                                {
                                    // Torque, voltage and current are printed with one decimal.
                                    // Speed is printed as the raw signed integer in rpm.
                                    toolStripStatusLblStatus.Text = $"    速度反馈：{speed} rpm    转矩指令：{torque.ToString("f1")} %    母线电压：{busVoltage.ToString("f1")} V    输出电流：{outputCurrent.ToString("f1")} A    伺服状态：{strStatus}";
                                }
                                else
                                {
                                    toolStripStatusLblStatus.Text = $"    速度反馈：{speed} rpm    转矩指令：{torque.ToString("f1")} %    伺服状态：{strStatus}";
                                }

                                // 连接成功指示灯
                                toolStripConnectStatus.Text = "连接状态：在线";
                                toolStripConnectStatus.Image = Properties.Resources.green;
                            }));
                        }
                    }
                    else   // 变频器
                    {
                        // A VFD reply must have at least 26 bytes. Fields are big-endian pairs
                        // starting at index 2: fault code, run status, running frequency, set
                        // frequency, bus voltage, output voltage, output current, output power and
                        // output torque (bytes 18–19).
                        if (datas.Length >= 26)
                        {
                            ushort ErrorNo = (ushort)(datas[2] * 256 + datas[3]);
                            GlobalVar.ErrorNo = ErrorNo;
                            ushort runstatus = (ushort)(datas[4] * 256 + datas[5]);
                            GlobalVar.uVFDStatus = runstatus;
                            // Running frequency follows VFD_P022_HZ. With 1, bytes 01 F4 = 500
                            // become 50.0 Hz. With any other value, 13 88 = 5000 become 50.00 Hz.
                            double frequency = (datas[6] * 256 + datas[7]) * (GlobalVar.VFD_P022_HZ == 1 ? 0.1 : 0.01);
                            double setFrequency = datas[8] * 256 + datas[9];
                            setFrequency *= 0.01;
                            double busVolage = (datas[10] * 256 + datas[11]) * 0.1;
                            double outputVoltage = datas[12] * 256 + datas[13];
                            double outputCurrent = (datas[14] * 256 + datas[15]) * 0.1;
                            double outputPower = (datas[16] * 256 + datas[17]) * 0.1;
                            // Torque is stored with an offset of 10000, so a raw 10500 gives 5.0 %
                            // and 9500 gives -5.0 %.
                            double outTorque = datas[18] * 256 + datas[19];
                            double torque_percent = (outTorque - 10000) * 0.01;
                            string strStatus = "无";
                            // Run-status codes 1 to 6 map to forward, reverse, stop, fault,
                            // waiting for self-learning and self-learning in progress. Any other
                            // code, including 0, shows 无.
                            switch (runstatus)
                            {
                                case 1:
                                    strStatus = "正转";
                                    break;

                                case 2:
                                    strStatus = "反转";
                                    break;

                                case 3:
                                    strStatus = "停机";
                                    break;

                                case 4:
                                    strStatus = "故障";
                                    break;

                                case 5:
                                    strStatus = "等待自学习";
                                    break;

                                case 6:
                                    strStatus = "正在自学习";
                                    break;

                                default:
                                    strStatus = "无";
                                    break;
                            }

                            this.BeginInvoke(new Action(delegate
                            {
                                // 故障码显示状态指示灯
                                if (ErrorNo == 0)
                                {
                                    toolStripStatusFault.Text = "故障码：无";
                                    toolStripStatusFault.Image = Properties.Resources.green;

                                    if (bDisFaultInfo)
                                    {
                                        bDisFaultInfo = false;
                                        panelFaultInfo.Visible = false;
                                        toolStripDisplayFaultInfo.Text = "查看";
                                        toolStripDisplayFaultInfo.Image = Properties.Resources.zoom_in;
                                    }
                                }
                                else
                                {
                                    toolStripStatusFault.Text = string.Format("故障码：{0}", ErrorNo);
                                    toolStripStatusFault.Image = Properties.Resources.red;

                                    if (bDisFaultInfo)
                                    {
                                        Errorcode errorModel = GlobalVar.ListErrorCode.Find(s => s.iErrorCode == GlobalVar.ErrorNo);
                                        if (errorModel != null)
                                        {
                                            BeginInvoke(new Action(delegate
                                            {
                                                richTxtFaultInfo.Text = string.Format("[故障名称]:{0}    [故障代码]:{1}    [子故障码]:{2}    [故障等级]:{3} \r\n", errorModel.sErrorName, GlobalVar.ErrorNo, errorModel.iSubCode, errorModel.iLevel) +
                                                                        string.Format("[故障原因]:\r\n{0} \r\n", errorModel.sCause) +
                                                                        string.Format("[确认方法]:\r\n{0} \r\n", errorModel.sConfirm) +
                                                                        string.Format("[处理方法]: \r\n{0}", errorModel.sSolve);
                                            }));
                                        }
                                    }
                                }

                                // The VFD template prints its values with default double
                                // formatting rather than the fixed one-decimal format of the servo
                                // template.
                                toolStripStatusLblStatus.Text = $"    运行状态：{strStatus}    运行频率：{frequency} Hz    母线电压：{busVolage} V    输出电压：{outputVoltage} V    输出电流：{outputCurrent} A  输出功率：{outputPower} kW";
                                toolStripConnectStatus.Text = "连接状态：在线";
                                toolStripConnectStatus.Image = Properties.Resources.green;
                            }));
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// 获取监控数据
        /// </summary>
        private void GetMonitorData()
        {
            // Polling runs only while connected. DisconnectDevice clears this flag, so a tick that
            // arrives after a disconnect does nothing.
            if (!GlobalVar.bDeviceConnect)
            {
                return;
            }

            try
            {
                // Regular polling pauses while any of these global modes is on: debug monitor,
                // upgrade, parameter status, soft or parameter reset, oscilloscope status 2, or
                // the VFD control panel. During a pause no request is sent, the failure counters
                // stay unchanged and the fault-panel refresh below is skipped.
                if (!GlobalVar.bDebugMonitor &&
                    !GlobalVar.bUpgrade &&
                    !GlobalVar.bParamStatus &&
                    !GlobalVar.bSoftOrParamReset &&
                    GlobalVar.iOsciStatus != 2 &&
                    !GlobalVar.bVFDKZMB)
                {
                    #region 以下是读取设备状态数据
                    if (GlobalVar.DeviceType == 0)  // 伺服
                    {
                        // A non-null reply resets both failure counters. At least four words are
                        // needed: fault code, signed speed, signed torque in 0.1 % and the status
                        // word. Six or more words add bus voltage in 0.1 V and signed current in
                        // 0.01 A, in the same order as the byte fields in
                        // OnGetDeviceStatusDataEvent.
                        ushort[] ret = ModbusCtrl.Instance.GetDeviceStatusData();
                        if (ret != null)
                        {
                            countFault = 0;
                            countGetSoftVer = 0;
                            if (ret.Length >= 4)
                            {
                                bool bNewData = false;  // 是否是添加了新数据，后面5个字节
                                ushort ErrorNo = ret[0];
                                GlobalVar.ErrorNo = ErrorNo;
                                short speed = (short)ret[1];
                                double torque = ((short)ret[2]) * 0.1;
                                // The assignment stores the full word globally, and the cast keeps
                                // only its low byte for decoding. For example, 0x0106 stores 262
                                // and decodes 0x06.
                                byte byteTmp = (byte)(GlobalVar.uDeviceStatus = ret[3]);
                                int StateBit = (byteTmp >> 2) & 0x1f;
                                int Ready = BitAnysis.GetByteBit(byteTmp, 1);
                                int Enable = BitAnysis.GetByteBit(byteTmp, 2);
                                int Reset = BitAnysis.GetByteBit(byteTmp, 3);
                                int EStop = BitAnysis.GetByteBit(byteTmp, 4);
                                int PosLimit = BitAnysis.GetByteBit(byteTmp, 5);
                                int NegLimit = BitAnysis.GetByteBit(byteTmp, 6);
                                int Fault = BitAnysis.GetByteBit(byteTmp, 7);
                                string strReady = (Ready == 0 ? "[ Unread]" : "[Ready]");
                                string strEnable = (Enable == 0 ? "[Off]" : "[On]");
                                string strStateBit = string.Empty;
                                if (StateBit == 0)
                                {
                                    strStateBit = "正常";
                                }
                                else
                                {
                                    if (Reset > 0)
                                    {
                                        strStateBit = "参数复位中";
                                    }
                                    if (EStop > 0)
                                    {
                                        if (string.IsNullOrEmpty(strStateBit))
                                        {
                                            strStateBit = "急停";
                                        }
                                        else
                                        {
                                            strStateBit += "|急停";
                                        }
                                    }
                                    if (PosLimit > 0)
                                    {
                                        if (string.IsNullOrEmpty(strStateBit))
                                        {
                                            strStateBit = "正向禁止";
                                        }
                                        else
                                        {
                                            strStateBit += "|正向禁止";
                                        }
                                    }
                                    if (NegLimit > 0)
                                    {
                                        if (string.IsNullOrEmpty(strStateBit))
                                        {
                                            strStateBit = "反向禁止";
                                        }
                                        else
                                        {
                                            strStateBit += "|反向禁止";
                                        }
                                    }
                                    if (Fault > 0)
                                    {
                                        if (string.IsNullOrEmpty(strStateBit))
                                        {
                                            strStateBit = "故障";
                                        }
                                        else
                                        {
                                            strStateBit += "|故障";
                                        }
                                    }
                                }
                                string strbit = "[" + strStateBit + "]";
                                string strStatus = strReady + strEnable + strbit;

                                double busVoltage = 0;
                                double outputCurrent = 0;
                                if (ret.Length >= 6)
                                {
                                    bNewData = true;   // 添加新数据时，不刷新故障码显示
                                    busVoltage = ret[4] * 0.1;
                                    outputCurrent = ((short)ret[5]) * 0.01;
                                }

                                // Unlike OnGetDeviceStatusDataEvent, this update leaves the fault
                                // panel alone. The block after both device branches handles the
                                // panel once per poll.
                                BeginInvoke(new Action(delegate
                                {
                                    // 故障码显示状态指示灯
                                    if (ErrorNo == 0)
                                    {
                                        toolStripStatusFault.Text = "故障码：无";
                                        toolStripStatusFault.Image = Properties.Resources.green;
                                    }
                                    else
                                    {
                                        toolStripStatusFault.Text = string.Format("故障码：{0}", ErrorNo);
                                        toolStripStatusFault.Image = Properties.Resources.red;
                                    }

                                    // 底部状态栏显示
                                    if (bNewData)
                                    {
                                        toolStripStatusLblStatus.Text = $"    速度反馈：{speed} rpm    转矩指令：{torque.ToString("f1")} %    母线电压：{busVoltage.ToString("f1")} V    输出电流：{outputCurrent.ToString("f1")} A    伺服状态：{strStatus}";
                                    }
                                    else
                                    {
                                        toolStripStatusLblStatus.Text = $"    速度反馈：{speed} rpm    转矩指令：{torque.ToString("f1")} %    伺服状态：{strStatus}";
                                    }

                                    // 连接成功指示灯
                                    toolStripConnectStatus.Text = "连接状态：在线";
                                    toolStripConnectStatus.Image = Properties.Resources.green;
                                }));
                            }
                        }
                        else
                        {
                            // On a failed servo read, the status fields show dashes and the fault
                            // icon turns grey. The connection label stays online until the version
                            // check below also fails.
                            BeginInvoke(new Action(delegate
                            {
                                toolStripStatusFault.Image = Properties.Resources.gray;
                                toolStripStatusLblStatus.Text = "    速度反馈：--    转矩指令：--    母线电压：--    输出电流：--    伺服状态：--";
                            }));

                            // 连续3次请求读取状态数据都失败，就尝试读取软件版本
                            if (countFault < 3)
                            {
                                // countFault stops at 3, so only the first three consecutive
                                // failures are logged. It resets only when a status read succeeds.
                                countFault++;
                                MyLog.WriteToLogList("串口通信[功能码0x73]读取伺服驱动设备状态数据失败！");
                            }

                            // 尝试请求读取软件版本
                            ushort[] ret2 = ModbusCtrl.Instance.ReadDatasRegisters(3, GlobalVar.paramsAddr.AddrSoftVer, 1);
                            if (ret2 == null)
                            {
                                // 连续3次请求读取软件版本都失败，就设置为离线状态
                                if (countGetSoftVer < 3)
                                {
                                    countGetSoftVer++;
                                }
                                else
                                {
                                    // DisconnectDevice runs on the timer thread here. It clears
                                    // bDeviceConnect, so FunMonitorDatasTimer does not re-enable
                                    // the timer after this poll, and its SetComButtonStatus call
                                    // moves the button update to the UI thread itself.
                                    DisconnectDevice();
                                    BeginInvoke(new Action(delegate
                                    {
                                        toolStripConnectStatus.Text = "连接状态：离线";
                                        toolStripConnectStatus.Image = Properties.Resources.gray;
                                    }));
                                }
                            }
                            else  // 读取软件版本成功
                            {
                                countGetSoftVer = 0;
                            }
                        }
                    }
                    else  // 变频器
                    {
                        // The VFD read must return at least 12 words. The first nine are decoded,
                        // in the same order as the byte layout in OnGetDeviceStatusDataEvent.
                        ushort[] ret = ModbusCtrl.Instance.GetVFDDeviceStatusData();
                        if (ret != null)
                        {
                            countFault = 0;
                            countGetSoftVer = 0;
                            if (ret.Length >= 12)
                            {
                                ushort ErrorNo = ret[0];
                                GlobalVar.ErrorNo = ErrorNo;
                                ushort runstatus = ret[1];
                                GlobalVar.uVFDStatus = runstatus;

                                double frequency;
                                // Both frequencies use 0.1 Hz per count when VFD_P022_HZ is 1 and
                                // 0.01 Hz otherwise. For example, a raw 500 gives 50.0 Hz or 5.00
                                // Hz.
                                if (GlobalVar.VFD_P022_HZ == 1)
                                {
                                    frequency = ret[2] * 0.1;
                                }
                                else
                                {
                                    frequency = ret[2] * 0.01;
                                }

                                double setFrequency;
                                if (GlobalVar.VFD_P022_HZ == 1)
                                {
                                    setFrequency = ret[3];
                                    setFrequency *= 0.1;
                                }
                                else
                                {
                                    setFrequency = ret[3];
                                    setFrequency *= 0.01;
                                }

                                double busVolage = ret[4] * 0.1;
                                double outputVoltage = ret[5];
                                double outputCurrent = ret[6] * 0.1;
                                double outputPower = ret[7] * 0.1;
                                double outputTorque = ret[8];
                                // This uses the same 10000 offset as the event handler, so a raw
                                // 10000 means 0 %.
                                double torquePercent = (outputTorque - 10000) * 0.01;
                                string strStatus = "无";

                                switch (runstatus)
                                {
                                    case 1:
                                        strStatus = "正转";
                                        break;

                                    case 2:
                                        strStatus = "反转";
                                        break;

                                    case 3:
                                        strStatus = "停机";
                                        break;

                                    case 4:
                                        strStatus = "故障";
                                        break;

                                    case 5:
                                        strStatus = "等待自学习";
                                        break;

                                    case 6:
                                        strStatus = "正在自学习";
                                        break;

                                    default:
                                        strStatus = "无";
                                        break;
                                }

                                BeginInvoke(new Action(delegate
                                {
                                    // 故障码显示状态指示灯
                                    if (ErrorNo == 0)
                                    {
                                        toolStripStatusFault.Text = "故障码：无";
                                        toolStripStatusFault.Image = Properties.Resources.green;
                                    }
                                    else
                                    {
                                        toolStripStatusFault.Text = string.Format("故障码：{0}", ErrorNo);
                                        toolStripStatusFault.Image = Properties.Resources.red;
                                    }

                                    toolStripStatusLblStatus.Text = $"    运行状态：{strStatus}    运行频率：{frequency} Hz    母线电压：{busVolage} V    输出电压：{outputVoltage} V    输出电流：{outputCurrent} A  输出功率：{outputPower} kW";
                                    toolStripConnectStatus.Text = "连接状态：在线";
                                    toolStripConnectStatus.Image = Properties.Resources.green;
                                }));
                            }
                        }
                        else
                        {
                            // VFD failures count up to 5, each with a log entry, and the label
                            // goes offline on every failure, not only the last. The disconnect
                            // check runs inside the UI lambda, so the fifth consecutive failure
                            // calls DisconnectDevice on the UI thread after the dashes are shown.
                            if (countFault < 5)
                            {
                                countFault++;
                                MyLog.WriteToLogList("串口通信[功能码0x73]读取变频器设备状态数据失败！");
                            }

                            BeginInvoke(new Action(delegate
                            {
                                toolStripStatusFault.Image = Properties.Resources.gray;
                                toolStripStatusLblStatus.Text = "    运行状态：--    运行频率：--    母线电压：--    输出电压：--    输出电流：--  输出功率：--";
                                toolStripConnectStatus.Text = "连接状态：离线";
                                toolStripConnectStatus.Image = Properties.Resources.gray;
                                if (countFault >= 5)
                                {
                                    DisconnectDevice();
                                }
                            }));
                        }
                    }

                    //用于显示故障信息
                    if (bDisFaultInfo)
                    {
                        // This block runs once per regular poll for either device type. It reads
                        // GlobalVar.ErrorNo, the code stored by the last successful decode, so a
                        // failed read keeps showing the previous fault's details. A code of 0
                        // closes the panel; otherwise the text is rebuilt when ListErrorCode has a
                        // matching entry.
                        if (GlobalVar.ErrorNo == 0)
                        {
                            BeginInvoke(new Action(delegate
                            {
                                bDisFaultInfo = false;
                                panelFaultInfo.Visible = false;
                                toolStripDisplayFaultInfo.Text = "查看";
                                toolStripDisplayFaultInfo.Image = Properties.Resources.zoom_in;
                            }));
                        }
                        else
                        {
                            Errorcode errorModel = GlobalVar.ListErrorCode.Find(s => s.iErrorCode == GlobalVar.ErrorNo);
                            if (errorModel != null)
                            {
                                BeginInvoke(new Action(delegate
                                {
                                    richTxtFaultInfo.Text = string.Format("[故障名称]:{0}    [故障代码]:{1}    [子故障码]:{2}    [故障等级]:{3} \r\n", errorModel.sErrorName, GlobalVar.ErrorNo, errorModel.iSubCode, errorModel.iLevel) +
                                                            string.Format("[故障原因]:\r\n{0} \r\n", errorModel.sCause) +
                                                            string.Format("[确认方法]:\r\n{0} \r\n", errorModel.sConfirm) +
                                                            string.Format("[处理方法]: \r\n{0}", errorModel.sSolve);
                                }));
                            }
                        }
                    }
                    #endregion
                }

                // 示波器页面显示，添加刷设备状态数据，减缓间隔周期
                if (GlobalVar.iOsciStatus == 2 && !GlobalVar.bVFDKZMB)  // 运行过程添加请求读设备状态
                {
                    // 显示示波器页面，添加后续数据
                    AddModbusData model = new AddModbusData();
                    // While the oscilloscope status is 2 and the VFD control panel is off, this
                    // poll queues a 0x73 request. Type 0 is the value OnGetDeviceStatusDataEvent
                    // requires before it decodes. countReg is 4 for a servo and 12 for a VFD, the
                    // same word counts the direct reads above require.
                    model.type = 0;   // 调用接收状态数据的处理
                    model.cmdCode = 0x73;  // 功能码
                    model.addrReg = 0;  // 预留
                    if (GlobalVar.DeviceType == 0)  // 伺服
                    {
                        model.countReg = 4;  // 数据源包括[故障码，速度，转矩,每位的状态]  
                    }
                    else  // 变频器
                    {
                        model.countReg = 12;   // 变频器数据源包括[故障码，每位的状态，速度，转矩]  
                    }
                    // The queue is guarded by GlobalVar.lockListAdd, so every add happens under
                    // that lock.
                    lock (GlobalVar.lockListAdd)
                    {
                        GlobalVar.listAddModbusDatas.Add(model);
                    }

                    // The new interval takes effect the next time FunMonitorDatasTimer enables the
                    // timer: 5 s between queued requests while oscilloscope status is 2, 1 s
                    // otherwise. It is set even on ticks where the regular poll was skipped for
                    // another mode.
                    monitorDatasTimer.Interval = 5000;   //  间隔周期
                }
                else
                {
                    monitorDatasTimer.Interval = 1000;   //  间隔周期
                }
            }
            catch { }
        }
        /// <summary>
        /// 采集设备数据定时器事件
        /// </summary>
        private void FunMonitorDatasTimer(object sender, ElapsedEventArgs e)
        {
            // The timer is one-shot. This handler disables it first and re-enables it only if the
            // device is still connected after GetMonitorData, so a disconnect during the poll ends
            // the cycle. Elapsed runs on a thread-pool thread because no SynchronizingObject is
            // set, which is why GetMonitorData reaches controls only through BeginInvoke.
            monitorDatasTimer.Enabled = false;
            if (GlobalVar.bDeviceConnect)
            {
                GetMonitorData();
                monitorDatasTimer.Enabled = true;
            }
        }
        /// <summary>
        /// 连接设备
        /// </summary>
        private void ConnectDevice()
        {
            // If a link is already open, the user must confirm. Cancel leaves the current link
            // untouched; OK disconnects before the settings dialog opens.
            if (GlobalVar.bDeviceConnect)  // 当前是连接状态
            {
                if (DialogResult.Cancel == MessageBox.Show("确定要关闭连接重新设定参数连接吗？", "警告", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                {
                    return;
                }
                else
                {
                    DisconnectDevice();
                }
            }

            // CommunicationSetting is modal. Any result other than OK leaves the form as it was,
            // including the offline state if a disconnect has just happened.
            CommunicationSetting frmSetting = new CommunicationSetting();
            if (frmSetting.ShowDialog() == DialogResult.OK)  // 返回成功
            {
                // When bUpgrade is set, the connection is accepted without any device read: the
                // counters reset, the timer restarts and the buttons go online. GetMonitorData
                // still skips its regular status reads while bUpgrade stays set.
                if (GlobalVar.bUpgrade)  // 程序烧录界面过来的连接，连接成功
                {
                    countFault = 0;
                    countGetSoftVer = 0;
                    GlobalVar.bDeviceConnect = true;
                    monitorDatasTimer.Enabled = true;
                    SetComButtonStatus(true);

                    MyLog.WriteToLogList("设备程序烧录过程重新连接成功！");
                }
                else
                {
                    // The normal path repeats the startup sequence from frmMain_Load but runs on
                    // the UI thread: the version read, then the servo register read or the VFD
                    // series and coefficient reads. Short Thread.Sleep pauses separate the reads
                    // and block the window for their length.
                    ushort[] ret = ModbusCtrl.Instance.ReadDatasRegisters(3, GlobalVar.paramsAddr.AddrSoftVer, 1);   // 读取软件版本号
                    if (ret != null)
                    {
                        countFault = 0;
                        countGetSoftVer = 0;
                        string strVer = string.Empty;
                        if (GlobalVar.DeviceType == 0)
                        {
                            // This uses the same scaling as at startup: a raw 204 shows as 20.4
                            // for a servo and 2.04 for a VFD. Any other DeviceType leaves the
                            // version text empty.
                            strVer = (ret[0] * 0.1).ToString("f1");
                        }
                        else if (GlobalVar.DeviceType == 1)
                        {
                            strVer = (ret[0] * 0.01).ToString("f2");
                        }
                        toolStripStatusSoftVer.Text = "软件版本号：" + strVer;
                        GlobalVar.bDeviceConnect = true;

                        if (GlobalVar.DeviceType == 0)  // 伺服
                        {
                            // 判断设备是否是高32位
                            Thread.Sleep(20);
                            ushort[] ret2 = ModbusCtrl.Instance.ReadDatasRegisters(3, 3098, 1);
                            if (ret2 != null)
                            {
                                // Here a failed read leaves bFirstHData32 at its previous value,
                                // whereas startup sets it to true in that case.
                                GlobalVar.bFirstHData32 = (ret2[0] == 0 ? true : false);
                            }
                        }
                        else  // 变频器
                        {
                            GlobalVar.bFirstHData32 = true;

                            // 读取设备系列型号 8：风机水泵 9：提水
                            Thread.Sleep(10);
                            ushort[] ret2 = ModbusCtrl.Instance.ReadBinInfoDatas();
                            // The low byte of the second word is the series value that
                            // SetComButtonStatus checks against 8 and 9. It is read before the
                            // button update below so the right menu gets enabled.
                            if (ret2 != null)
                            {
                                GlobalVar.byteDeviceSeries = (byte)(ret2[1] & 0xff);
                            }

                            // 读取系数值
                            Thread.Sleep(5);
                            ushort[] coeffArr = ModbusCtrl.Instance.ReadDatasRegisters(GlobalVar.paramsAddr.AddrVFDHzCoeff, 1);
                            if (coeffArr != null)
                            {
                                GlobalVar.VFD_P022_HZ = coeffArr[0];

                                // 更新频率参数系数值
                                for (int i = 0; i < GlobalVar.ListAllOlParameters.Count; i++)
                                {
                                    if (GlobalVar.ListAllOlParameters[i].Unit.ToUpper() == "HZ")
                                    {
                                        GlobalVar.ListAllOlParameters[i].Coefficient = GlobalVar.VFD_P022_HZ == 1 ? 0.1f : 0.01f;
                                    }
                                }

                                // 广播更新参数系数变化事件通知
                                ModbusCom.EventsFuns.UpdateVFDHZCoeffEventHandler(GlobalVar.VFD_P022_HZ);
                            }
                        }

                        // 按钮状态
                        monitorDatasTimer.Enabled = true;
                        // The timer starts before the buttons go online. In the else branch, a
                        // failed version read closes the port and clears the flag without showing
                        // any message.
                        SetComButtonStatus(true);
                        MyLog.WriteToLogList("设备连接成功！");
                    }
                    else
                    {
                        GlobalVar.bDeviceConnect = false;
                        ModbusCtrl.Instance.CloseCom();
                    }
                }

                // 显示ID号
                if (GlobalVar.SlaveAddress < 9)
                {
                    // Addresses 1 to 8 select their axis entry. A larger address leaves the combo
                    // selection unchanged here, unlike at startup, where it falls back to axis 1.
                    toolStripCmbAddr.SelectedIndex = GlobalVar.SlaveAddress - 1;
                }

                // 状态栏显示串口信息
                toolStripStatusComInfo.Text = string.Format("{0},{1},{2},{3},{4}", GlobalVar.mbsCom, GlobalVar.mbsBaudRate.ToString(), GlobalVar.mbsDataBits, GlobalVar.mbsParity.ToString(), ((int)GlobalVar.mbsStopBits).ToString());
            }
        }
        /// <summary>
        /// 断开设备
        /// </summary>
        private void DisconnectDevice()
        {
            // The connection flag guards this method, so repeated calls do nothing after the
            // first; those calls can come from either failure counter or from the buttons. The
            // flag is cleared first so FunMonitorDatasTimer cannot re-enable polling. The timer
            // then stops and the port closes before the buttons switch to offline.
            if (GlobalVar.bDeviceConnect)
            {
                GlobalVar.bDeviceConnect = false;
                monitorDatasTimer.Enabled = false;
                ModbusCtrl.Instance.CloseCom();
                SetComButtonStatus(false);
                MyLog.WriteToLogList("设备断开连接！");
            }
        }

        /// <summary>
        /// 连接按钮事件
        /// </summary>
        private void btnConnect_Click(object sender, System.EventArgs e)
        {
            // The toolbar button and the Ctrl+C menu item both go through ConnectDevice, so they
            // behave identically.
            ConnectDevice();
        }
        /// <summary>
        /// 连接按钮事件
        /// </summary>
        private void toolStripMenuIConnect_Click(object sender, EventArgs e)
        {
            ConnectDevice();
        }
        /// <summary>
        /// 断开按钮事件
        /// </summary>
        private void btnDisconnect_Click(object sender, EventArgs e)
        {
            // The button and the Ctrl+D menu item share DisconnectDevice, which does nothing when
            // no link is open.
            DisconnectDevice();
        }
        /// <summary>
        /// 断开按钮事件
        /// </summary>
        private void toolStripMenuDisConnect_Click(object sender, EventArgs e)
        {
            DisconnectDevice();
        }
        /// <summary>
        /// 参数编辑
        /// </summary>
        private void btnParametersEdit_Click(object sender, EventArgs e)
        {
            // This is the single-instance pattern. Application.OpenForms is searched by the form's
            // Name, so an editor that is already open, including the copy opened at startup, is
            // brought to the front instead of being opened again.
            if (Application.OpenForms["frmParametersEdit"] == null)
            {
                frmParametersEdit from = new frmParametersEdit();
                from.MdiParent = this;
                from.StartPosition = FormStartPosition.CenterScreen;
                from.Show();
            }
            else
            {
                Application.OpenForms["frmParametersEdit"].BringToFront();
            }
        }
        /// <summary>
        /// 参数编辑
        /// </summary>
        private void toolStripMenuParametersEdit_Click(object sender, EventArgs e)
        {
            // The menu item repeats the toolbar button's single-instance logic for the parameter
            // editor.
            if (Application.OpenForms["frmParametersEdit"] == null)
            {
                frmParametersEdit from = new frmParametersEdit();
                from.MdiParent = this;
                from.StartPosition = FormStartPosition.CenterScreen;
                from.Show();
            }
            else
            {
                Application.OpenForms["frmParametersEdit"].BringToFront();
            }
        }
        /// <summary>
        /// 参数复位
        /// </summary>
        private void btnParameterReset_Click(object sender, EventArgs e)
        {
            // This is the close-and-reopen pattern: any open reset form is closed, so each click
            // starts with a fresh instance. DeviceType chooses the servo or VFD form, and any
            // other type opens nothing.
            if (GlobalVar.DeviceType == 0) // 伺服
            {
                if (Application.OpenForms["frmParametersReset"] != null)
                {
                    Application.OpenForms["frmParametersReset"].Close();
                }
                frmParametersReset resetfrom = new frmParametersReset();
                resetfrom.MdiParent = this;
                resetfrom.StartPosition = FormStartPosition.CenterScreen;
                resetfrom.Show();
            }
            else if (GlobalVar.DeviceType == 1)  // 变频器
            {
                if (Application.OpenForms["frmVFDParamReset"] != null)
                {
                    Application.OpenForms["frmVFDParamReset"].Close();
                }
                frmVFDParamReset resetfrom = new frmVFDParamReset();
                resetfrom.MdiParent = this;
                resetfrom.StartPosition = FormStartPosition.CenterScreen;
                resetfrom.Show();
            }
        }
        /// <summary>
        /// 软件复位
        /// </summary>
        private void btnSoftReset_Click(object sender, EventArgs e)
        {
            // The software-reset forms follow the same close-and-reopen rule, with DeviceType
            // choosing the servo or VFD form.
            if (GlobalVar.DeviceType == 0) // 伺服
            {
                if (Application.OpenForms["frmSoftReset"] != null)
                {
                    Application.OpenForms["frmSoftReset"].Close();
                }
                frmSoftReset from = new frmSoftReset();
                from.MdiParent = this;
                from.StartPosition = FormStartPosition.CenterScreen;
                from.Show();
            }
            else if (GlobalVar.DeviceType == 1)  // 变频器
            {
                if (Application.OpenForms["frmVFDSoftReset"] != null)
                {
                    Application.OpenForms["frmVFDSoftReset"].Close();
                }
                frmVFDSoftReset from = new frmVFDSoftReset();
                from.MdiParent = this;
                from.StartPosition = FormStartPosition.CenterScreen;
                from.Show();
            }
        }
        /// <summary>
        /// JOG操作
        /// </summary>
        private void btnJOG_Click(object sender, EventArgs e)
        {
            // The JOG and control-panel windows are top-level rather than MDI children and are set
            // TopMost after being shown. The latest instance is also kept in fromJog or fromKzmb.
            // frmMain_FormClosing closes both before it asks to exit.
            if (GlobalVar.DeviceType == 0) // 伺服
            {
                if (Application.OpenForms["frmJog"] != null)
                {
                    Application.OpenForms["frmJog"].Close();
                }
                fromJog = new frmJog();
                fromJog.Show();
                fromJog.TopMost = true;
            }
            else if (GlobalVar.DeviceType == 1)  // 变频器
            {
                if (Application.OpenForms["frmKZMB"] != null)
                {
                    Application.OpenForms["frmKZMB"].Close();
                }
                fromKzmb = new frmKZMB();
                fromKzmb.Show();
                fromKzmb.TopMost = true;
            }
        }
        /// <summary>
        /// JOG操作
        /// </summary>
        private void toolStripMenuJOG_Click(object sender, EventArgs e)
        {
            // This behaves the same as btnJOG_Click; for a VFD the menu text was changed to 控制面板
            // at load.
            if (GlobalVar.DeviceType == 0) // 伺服
            {
                if (Application.OpenForms["frmJog"] != null)
                {
                    Application.OpenForms["frmJog"].Close();
                }
                fromJog = new frmJog();
                fromJog.Show();
                fromJog.TopMost = true;
            }
            else if (GlobalVar.DeviceType == 1)  // 变频器
            {
                if (Application.OpenForms["frmKZMB"] != null)
                {
                    Application.OpenForms["frmKZMB"].Close();
                }
                fromKzmb = new frmKZMB();
                fromKzmb.Show();
                fromKzmb.TopMost = true;
            }
        }
        /// <summary>
        /// 打开示波器界面
        /// </summary>
        private void btnOpenOsci_Click(object sender, EventArgs e)
        {
            // The oscilloscope uses the single-instance pattern. GetMonitorData's queued-request
            // mode depends on GlobalVar.iOsciStatus, not on whether this form is open.
            if (Application.OpenForms["frmOscilloscope"] == null)
            {
                frmOscilloscope from = new frmOscilloscope();
                from.MdiParent = this;
                from.StartPosition = FormStartPosition.CenterScreen;
                from.Show();
            }
            else
            {
                Application.OpenForms["frmOscilloscope"].BringToFront();
            }
        }
        /// <summary>
        /// 打开示波器界面
        /// </summary>
        private void toolStripOpenOsci_Click(object sender, EventArgs e)
        {
            // The menu item repeats the toolbar button's single-instance logic for the
            // oscilloscope.
            if (Application.OpenForms["frmOscilloscope"] == null)
            {
                frmOscilloscope from = new frmOscilloscope();
                from.MdiParent = this;
                from.StartPosition = FormStartPosition.CenterScreen;
                from.Show();
            }
            else
            {
                Application.OpenForms["frmOscilloscope"].BringToFront();
            }
        }
        /// <summary>
        /// 工具栏显示或关闭操作
        /// </summary>
        private void toolStripMenuToolDisplay_Click(object sender, EventArgs e)
        {
            // The check mark and the panel visibility flip together. The designer starts both
            // checked and visible, so the first click hides the toolbar.
            if (toolStripMenuToolDisplay.Checked)
            {
                toolStripMenuToolDisplay.Checked = false;
                panelTool.Visible = false;   // 关闭工具栏
            }
            else
            {
                toolStripMenuToolDisplay.Checked = true;
                panelTool.Visible = true;    // 打开工具栏
            }
        }
        /// <summary>
        /// 状态栏显示或关闭操作
        /// </summary>
        private void toolStripMenuStatusDisplay_Click(object sender, EventArgs e)
        {
            // Hiding the status strip also hides the fault toggle. The fault panel's position is
            // computed from statusStrip1.Location each time the panel opens.
            if (toolStripMenuStatusDisplay.Checked)
            {
                toolStripMenuStatusDisplay.Checked = false;
                statusStrip1.Visible = false;   // 关闭状态栏
            }
            else
            {
                toolStripMenuStatusDisplay.Checked = true;
                statusStrip1.Visible = true;    // 打开状态栏
            }
        }
        /// <summary>
        /// 关于菜单
        /// </summary>
        private void toolStripMenuAbout_Click(object sender, EventArgs e)
        {
            // The About box is modal and is created fresh on every click.
            frmAbout aboutFm = new frmAbout();
            aboutFm.ShowDialog();
        }
        /// <summary>
        /// 退出
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            // Close raises frmMain_FormClosing, which asks for confirmation before anything shuts
            // down.
            Close();
        }
        /// <summary>
        /// 窗体退出事件
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The top-level JOG and control-panel windows are closed before the confirmation
                // prompt, so they close even if the user then cancels the exit.
                if (Application.OpenForms["frmJog"] != null)
                {
                    Application.OpenForms["frmJog"].Close();
                }
                if (Application.OpenForms["frmKZMB"] != null)
                {
                    Application.OpenForms["frmKZMB"].Close();
                }

                // On OK, polling stops, there is a 100 ms pause, the port closes, the exit is
                // logged and there is another 100 ms pause. The form is then disposed and this
                // handler detached, so Application.Exit does not run it again. Cancel sets
                // e.Cancel and keeps the window open. Any exception is swallowed, which lets the
                // close go ahead.
                if (DialogResult.OK == MessageBox.Show("您确定要关闭软件吗？", "确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                {
                    monitorDatasTimer.Enabled = false;
                    System.Threading.Thread.Sleep(100);
                    ModbusCtrl.Instance.CloseCom();
                    MyLog.WriteToLogList("关闭软件！");
                    System.Threading.Thread.Sleep(100);
                    this.Dispose();
                    this.FormClosing -= new FormClosingEventHandler(frmMain_FormClosing);
                    Application.Exit();
                }
                else
                {
                    e.Cancel = true;
                }
            }
            catch { }
        }
        /// <summary>
        /// 动态加载菜单导致菜单项为空处理(CCWin.Menu.SkinMenuStrip还原原生的MenuStrip)
        /// </summary>
        private void menuStrip1_ItemAdded(object sender, ToolStripItemEventArgs e)
        {
            // Items added to the strip with null or empty Text are removed as soon as they are
            // added. The eight designer menus all have text, so they stay.
            if (string.IsNullOrEmpty(e.Item.Text))
            {
                menuStrip1.Items.Remove(e.Item);
            }
        }
        /// <summary>
        /// 电机参数设置
        /// </summary>
        private void toolStripMenuMotorParameters_Click(object sender, EventArgs e)
        {
            // Motor parameters need a login: unless bLogined is already true, the login dialog
            // must return OK. After that the form uses the close-and-reopen pattern.
            if (!GlobalVar.bLogined)
            {
                frmLogin tmp = new frmLogin();
                if (tmp.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }

            if (Application.OpenForms["frmMotorParameters"] != null)
            {
                Application.OpenForms["frmMotorParameters"].Close();
            }
            frmMotorParameters frm = new frmMotorParameters();
            frm.MdiParent = this;
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.Show();
        }
        /// <summary>
        /// ID号
        /// </summary>
        private void toolStripCmbAddr_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indexes 0 to 7 map to slave addresses 1 to 8. Setting SelectedIndex from code, as
            // frmMain_Load and ConnectDevice do, also runs this handler.
            GlobalVar.SlaveAddress = (byte)(toolStripCmbAddr.SelectedIndex + 1);
        }
        /// <summary>
        /// 退出
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// 管理员登录
        /// </summary>
        private void btnAdminLogin_Click(object sender, EventArgs e)
        {
            // The login dialog is modal, and its result is not checked in this handler.
            frmLogin froLogin = new frmLogin();
            froLogin.ShowDialog();
        }
        /// <summary>
        /// 查看故障状态
        /// </summary>
        private void toolStripDisplayFaultInfo_Click(object sender, EventArgs e)
        {
            try
            {
                // The toggle works only while the fault code is above 0 and has an entry in
                // ListErrorCode; otherwise the click changes nothing.
                if (GlobalVar.ErrorNo > 0)
                {
                    Errorcode errorModel = GlobalVar.ListErrorCode.Find(s => s.iErrorCode == GlobalVar.ErrorNo);
                    if (errorModel != null)
                    {
                        if (bDisFaultInfo)
                        {
                            bDisFaultInfo = false;
                            panelFaultInfo.Visible = false;
                            toolStripDisplayFaultInfo.Text = "查看";
                            toolStripDisplayFaultInfo.Image = Properties.Resources.zoom_in;
                        }
                        else
                        {
                            richTxtFaultInfo.Text = string.Format("[故障名称]:{0}    [故障代码]:{1}    [子故障码]:{2}    [故障等级]:{3} \r\n", errorModel.sErrorName, GlobalVar.ErrorNo, errorModel.iSubCode, errorModel.iLevel) +
                                                                string.Format("[故障原因]:\r\n{0} \r\n", errorModel.sCause) +
                                                                string.Format("[确认方法]:\r\n{0} \r\n", errorModel.sConfirm) +
                                                                string.Format("[处理方法]: \r\n{0}", errorModel.sSolve);
                            // The panel sits just above the status strip, aligned with the 查看
                            // label. With the designer layout, a strip top of 892 and a panel
                            // height of 329 give Y = 892 - 329 - 8 = 555.
                            int iX = this.toolStripDisplayFaultInfo.Bounds.X;
                            int iY = this.statusStrip1.Location.Y - this.panelFaultInfo.Height - 8;
                            this.panelFaultInfo.Location = new Point(iX, iY);

                            // bDisFaultInfo marks the panel as open. Both poll paths read it to
                            // refresh the text or to close the panel when the fault clears.
                            bDisFaultInfo = true;
                            panelFaultInfo.Visible = true;
                            toolStripDisplayFaultInfo.Text = "关闭";
                            toolStripDisplayFaultInfo.Image = Properties.Resources.zoom_out;
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// 故障信息GroupBox重绘函数
        /// </summary>
        private void groupBox1_Paint(object sender, PaintEventArgs e)
        {
            // The whole frame is painted by hand on the panel colour. The caption is drawn at (10,
            // 1). The top border runs at half the caption height, with a gap from x = 8 to caption
            // width + 8. The left, bottom and right borders sit 1 or 2 pixels in from the edges.
            // For a caption 17 px high, the top line is at y = 8.5.
            GroupBox box = (GroupBox)sender;
            e.Graphics.Clear(box.BackColor);
            e.Graphics.DrawString(box.Text, box.Font, Brushes.Yellow, 10, 1);
            SizeF sText = e.Graphics.MeasureString(box.Text, box.Font);

            e.Graphics.DrawLine(Pens.Gold, 1, sText.Height / 2, 8, sText.Height / 2);
            e.Graphics.DrawLine(Pens.Gold, sText.Width + 8, sText.Height / 2, box.Width - 2, sText.Height / 2);
            e.Graphics.DrawLine(Pens.Gold, 1, sText.Height / 2, 1, box.Height - 2);

            e.Graphics.DrawLine(Pens.Gold, 1, box.Height - 2, box.Width - 2, box.Height - 2);
            e.Graphics.DrawLine(Pens.Gold, box.Width - 2, sText.Height / 2, box.Width - 2, box.Height - 2);
        }
        /// <summary>
        /// 退出
        /// </summary>
        private void toolStripMenuExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// 使用说明
        /// </summary>
        private void toolStripMenuHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // On Mono, the path is built with Path.Combine and quoted so spaces survive.
                // Elsewhere, Process.Start on the file path relies on the shell's file
                // association. Any failure, such as a missing Help\HelpCn.pdf, is swallowed.
                if (Type.GetType("Mono.Runtime") != null) //Mono打不开文档：交给桌面的打开程序
                    System.Diagnostics.Process.Start("xdg-open", "\"" + System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help", "HelpCn.pdf") + "\"");
                else
                    System.Diagnostics.Process.Start(AppDomain.CurrentDomain.BaseDirectory + "\\Help\\HelpCn.pdf");
            }
            catch { }
        }
        /// <summary>
        /// 自学习
        /// </summary>
        private void toolStripMenuSelfLearning_Click(object sender, EventArgs e)
        {
            // Self-learning uses the close-and-reopen pattern, with DeviceType choosing the servo
            // or VFD form. The menu text was set to match the device at load.
            if (GlobalVar.DeviceType == 0)  // 伺服
            {
                if (Application.OpenForms["frmSelfLearning"] != null)
                {
                    Application.OpenForms["frmSelfLearning"].Close();
                }
                frmSelfLearning selfLearningfrom = new frmSelfLearning();
                selfLearningfrom.MdiParent = this;
                selfLearningfrom.StartPosition = FormStartPosition.CenterScreen;
                selfLearningfrom.Show();
            }
            else if (GlobalVar.DeviceType == 1)  // 变频器
            {
                if (Application.OpenForms["frmVFDSelfLearning"] != null)
                {
                    Application.OpenForms["frmVFDSelfLearning"].Close();
                }
                frmVFDSelfLearning vfdselfLearningfrom = new frmVFDSelfLearning();
                vfdselfLearningfrom.MdiParent = this;
                vfdselfLearningfrom.StartPosition = FormStartPosition.CenterScreen;
                vfdselfLearningfrom.Show();
            }
        }
        /// <summary>
        /// 程序烧录
        /// </summary>
        private void toolStripMenuItemProgramBurning_Click(object sender, EventArgs e)
        {
            // Firmware upgrade uses the single-instance pattern. ConnectDevice takes its shortcut
            // path while GlobalVar.bUpgrade is set.
            if (Application.OpenForms["frmUpgrade"] == null)
            {
                frmUpgrade from = new frmUpgrade();
                from.MdiParent = this;
                from.StartPosition = FormStartPosition.CenterScreen;
                from.Show();
            }
            else
            {
                Application.OpenForms["frmUpgrade"].BringToFront();
            }
        }
        /// <summary>
        /// 参数复位
        /// </summary>
        private void tsmParameterReset_Click(object sender, EventArgs e)
        {
            // The menu item repeats btnParameterReset_Click, including the close-and-reopen choice
            // by DeviceType.
            if (GlobalVar.DeviceType == 0) // 伺服
            {
                if (Application.OpenForms["frmParametersReset"] != null)
                {
                    Application.OpenForms["frmParametersReset"].Close();
                }
                frmParametersReset resetfrom = new frmParametersReset();
                resetfrom.MdiParent = this;
                resetfrom.StartPosition = FormStartPosition.CenterScreen;
                resetfrom.Show();
            }
            else if (GlobalVar.DeviceType == 1)  // 变频器
            {
                if (Application.OpenForms["frmVFDParamReset"] != null)
                {
                    Application.OpenForms["frmVFDParamReset"].Close();
                }
                frmVFDParamReset resetfrom = new frmVFDParamReset();
                resetfrom.MdiParent = this;
                resetfrom.StartPosition = FormStartPosition.CenterScreen;
                resetfrom.Show();
            }
        }
        /// <summary>
        /// 软件复位
        /// </summary>
        private void tsmSoftReset_Click(object sender, EventArgs e)
        {
            // The menu item repeats btnSoftReset_Click, including the close-and-reopen choice by
            // DeviceType.
            if (GlobalVar.DeviceType == 0) // 伺服
            {
                if (Application.OpenForms["frmSoftReset"] != null)
                {
                    Application.OpenForms["frmSoftReset"].Close();
                }
                frmSoftReset from = new frmSoftReset();
                from.MdiParent = this;
                from.StartPosition = FormStartPosition.CenterScreen;
                from.Show();
            }
            else if (GlobalVar.DeviceType == 1)  // 变频器
            {
                if (Application.OpenForms["frmVFDSoftReset"] != null)
                {
                    Application.OpenForms["frmVFDSoftReset"].Close();
                }
                frmVFDSoftReset from = new frmVFDSoftReset();
                from.MdiParent = this;
                from.StartPosition = FormStartPosition.CenterScreen;
                from.Show();
            }
        }
        /// <summary>
        /// 管理员登录
        /// </summary>
        private void tsmItemAdmin_Click(object sender, EventArgs e)
        {
            // This is the same modal login as btnAdminLogin_Click, and its result is not checked
            // either.
            frmLogin froLogin = new frmLogin();
            froLogin.ShowDialog();
        }
        /// <summary>
        /// 系统时间菜单
        /// </summary>
        private void tsmItemSysTime_Click(object sender, EventArgs e)
        {
            // The system-time dialog is modal, and any open copy is closed first. The instance is
            // disposed explicitly because a form shown with ShowDialog is not disposed when it
            // closes.
            if (Application.OpenForms["frmSysTime"] != null)
            {
                Application.OpenForms["frmSysTime"].Close();
            }
            frmSysTime from = new frmSysTime();
            from.StartPosition = FormStartPosition.CenterScreen;
            from.ShowDialog();
            from.Dispose();
        }
        /// <summary>
        /// 风机水泵调试
        /// </summary>
        private void tsmiFanPumpSetting_Click(object sender, EventArgs e)
        {
            // The fan-pump debug form uses the single-instance pattern. Its menu item is enabled
            // only for device series 8.
            if (Application.OpenForms["FanPumpDebug"] == null)
            {
                FanPumpDebug frm = new FanPumpDebug();
                frm.MdiParent = this;
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.Show();
            }
            else
            {
                Application.OpenForms["FanPumpDebug"].BringToFront();
            }
        }
        /// <summary>
        /// 光伏提水调试
        /// </summary>
        private void tsmiPvWaterSetting_Click(object sender, EventArgs e)
        {
            // The PV-water debug form uses the single-instance pattern. Its menu item is enabled
            // only for device series 9.
            if (Application.OpenForms["frmPvWaterDebug"] == null)
            {
                frmPvWaterDebug frm = new frmPvWaterDebug();
                frm.MdiParent = this;
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.Show();
            }
            else
            {
                Application.OpenForms["frmPvWaterDebug"].BringToFront();
            }
        }
    }
}
