/*
 * Main MDI window of the drive tool. It opens the serial Modbus link, polls the drive's live
 * status into the status strip, and opens the child windows for parameters, resets, jog or control
 * panel, oscilloscope, self-learning and firmware burning. Common.GlobalVar.bDeviceConnect holds
 * the connection state: the start-up task, ConnectDevice and DisconnectDevice set it, and it gates
 * every poll. monitorDatasTimer fires on a pool thread, FunMonitorDatasTimer runs GetMonitorData
 * there, and every control change goes back to the UI thread through BeginInvoke. While the
 * oscilloscope owns the port, status frames arrive as bytes through OnGetDeviceStatusDataEvent
 * instead, and most branches split on Common.GlobalVar.DeviceType, 0 for servo and 1 for VFD.
 */
using ModbusCom;
using Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using Timer = System.Timers.Timer;

namespace ServoDriveEN
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Holds the most recent servo jog window. It is shown top-most rather than as an MDI
        /// child, and it is replaced each time jog is opened.
        /// </summary>
        private frmJog fromJog;
        /// <summary>
        /// Holds the most recent VFD control panel window. Like fromJog, it is not an MDI child and
        /// is recreated each time it is opened.
        /// </summary>
        private frmKZMB fromKzmb;
        /// <summary>
        /// 定时器监视数据
        /// </summary>
        private Timer monitorDatasTimer = new Timer(300);

        /// <summary>
        /// 设备异常计数
        /// </summary>
        private int countFault;

        /// <summary>
        /// 设备异常计数
        /// </summary>
        private int countGetSoftVer;

        /// <summary>
        /// 故障说明窗口显示状态
        /// </summary>
        private bool bDisFaultInfo = false;

        /// <summary>
        /// Only builds the controls. DPI scaling, device-type texts, timer wiring and the first
        /// connection attempt all wait for frmMain_Load.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once on the UI thread, in this order: scale fonts for DPI, set texts and enabled
        /// items for the device type, wire the timer and the Modbus events, open the parameter
        /// editor, start a background probe of the device, then select the slave address in the
        /// combo box. The probe runs on its own, so the combo selection and the probe are not
        /// ordered against each other.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            //界面语言-----------------------------------------------
            Common.GlobalVar.typeLanguage = 1;
            // These three items start disabled. SetComButtonStatus later enables motor parameters
            // only for a servo, and enables the fan/pump or PV water item only for a VFD whose
            // series is 8 or 9.
            toolStripMenuMotorParameters.Enabled = false;
            tsmiFanPumpSetting.Enabled = false;
            tsmiPvWaterSetting.Enabled = false;
            //判断系统显示缩放比例
            if (Common.GlobalVar.DPI > 1 && Common.GlobalVar.DPI < 1.7)
            {
                //底部状态栏
                statusStrip1.Font = new Font(statusStrip1.Font.Name, 9, statusStrip1.Font.Style);
                // Reached when DPI is above 1 and below 1.7, for example 1.25 or 1.5. Each font is
                // rebuilt with its own name and style but shrinks from the 10.5pt set in
                // InitializeComponent to 9pt. At DPI 1 or below, the original sizes stay.
                toolStripStatusDeviceType.Font = new Font(toolStripStatusDeviceType.Font.Name, 9, toolStripStatusDeviceType.Font.Style);
                toolStripConnectStatus.Font = new Font(toolStripConnectStatus.Font.Name, 9, toolStripConnectStatus.Font.Style);
                // In both DPI branches, the com info cell, the fault group box and the fault text
                // get one point less than the other items.
                toolStripStatusComInfo.Font = new Font(toolStripStatusComInfo.Font.Name, 8, toolStripStatusComInfo.Font.Style); ;
                toolStripStatusFault.Font = new Font(toolStripStatusFault.Font.Name, 9, toolStripStatusFault.Font.Style);
                toolStripDisplayFaultInfo.Font = new Font(toolStripDisplayFaultInfo.Font.Name, 9, toolStripDisplayFaultInfo.Font.Style);
                toolStripStatusSoftVer.Font = new Font(toolStripStatusSoftVer.Font.Name, 9, toolStripStatusSoftVer.Font.Style);
                toolStripStatusLblStatus.Font = new Font(toolStripStatusLblStatus.Font.Name, 9, toolStripStatusLblStatus.Font.Style);
                //菜单
                menuStrip1.Font = new Font(menuStrip1.Font.Name, 9, menuStrip1.Font.Style);
                // The fault panel text shrinks with the status strip, so the panel's fixed 604x322
                // size holds more of the fault description.
                groupBox1.Font = new Font(groupBox1.Font.Name, 8, groupBox1.Font.Style);
                richTxtFaultInfo.Font = new Font(richTxtFaultInfo.Font.Name, 8, richTxtFaultInfo.Font.Style);
                toolStripMenuKS.Font = new Font(toolStripMenuKS.Font.Name, 9, toolStripMenuKS.Font.Style);
                toolStripMenuCSGL.Font = new Font(toolStripMenuCSGL.Font.Name, 9, toolStripMenuCSGL.Font.Style);
                toolStripMenuSetting.Font = new Font(toolStripMenuSetting.Font.Name, 9, toolStripMenuSetting.Font.Style);
                toolStripMenuJS.Font = new Font(toolStripMenuJS.Font.Name, 9, toolStripMenuJS.Font.Style);
                toolStripMenuFZGN.Font = new Font(toolStripMenuFZGN.Font.Name, 9, toolStripMenuFZGN.Font.Style);
                toolStripMenuGJSL.Font = new Font(toolStripMenuGJSL.Font.Name, 9, toolStripMenuGJSL.Font.Style);
                toolStripMenuST.Font = new Font(toolStripMenuST.Font.Name, 9, toolStripMenuST.Font.Style);
                toolStripMenuGY.Font = new Font(toolStripMenuGY.Font.Name, 9, toolStripMenuGY.Font.Style);
            }
            else if (Common.GlobalVar.DPI >= 1.7)
            {
                //底部状态栏
                statusStrip1.Font = new Font(statusStrip1.Font.Name, 8, statusStrip1.Font.Style);
                // DPI of 1.7 or more, for example 2.0, takes one more point off: 8pt for most
                // items and 7pt for the com info cell, the group box and the fault text.
                toolStripStatusDeviceType.Font = new Font(toolStripStatusDeviceType.Font.Name, 8, toolStripStatusDeviceType.Font.Style);
                toolStripConnectStatus.Font = new Font(toolStripConnectStatus.Font.Name, 8, toolStripConnectStatus.Font.Style);
                toolStripStatusComInfo.Font = new Font(toolStripStatusComInfo.Font.Name, 7, toolStripStatusComInfo.Font.Style); ;
                toolStripStatusFault.Font = new Font(toolStripStatusFault.Font.Name, 8, toolStripStatusFault.Font.Style);
                toolStripDisplayFaultInfo.Font = new Font(toolStripDisplayFaultInfo.Font.Name, 8, toolStripDisplayFaultInfo.Font.Style);
                toolStripStatusSoftVer.Font = new Font(toolStripStatusSoftVer.Font.Name, 8, toolStripStatusSoftVer.Font.Style);
                toolStripStatusLblStatus.Font = new Font(toolStripStatusLblStatus.Font.Name, 8, toolStripStatusLblStatus.Font.Style);
                //菜单
                menuStrip1.Font = new Font(menuStrip1.Font.Name, 8, menuStrip1.Font.Style);
                groupBox1.Font = new Font(groupBox1.Font.Name, 7, groupBox1.Font.Style);
                richTxtFaultInfo.Font = new Font(richTxtFaultInfo.Font.Name, 7, richTxtFaultInfo.Font.Style);
                toolStripMenuKS.Font = new Font(toolStripMenuKS.Font.Name, 8, toolStripMenuKS.Font.Style);
                toolStripMenuCSGL.Font = new Font(toolStripMenuCSGL.Font.Name, 8, toolStripMenuCSGL.Font.Style);
                toolStripMenuSetting.Font = new Font(toolStripMenuSetting.Font.Name, 8, toolStripMenuSetting.Font.Style);
                toolStripMenuJS.Font = new Font(toolStripMenuJS.Font.Name, 8, toolStripMenuJS.Font.Style);
                toolStripMenuFZGN.Font = new Font(toolStripMenuFZGN.Font.Name, 8, toolStripMenuFZGN.Font.Style);
                toolStripMenuGJSL.Font = new Font(toolStripMenuGJSL.Font.Name, 8, toolStripMenuGJSL.Font.Style);
                toolStripMenuST.Font = new Font(toolStripMenuST.Font.Name, 8, toolStripMenuST.Font.Style);
                toolStripMenuGY.Font = new Font(toolStripMenuGY.Font.Name, 8, toolStripMenuGY.Font.Style);
            }

            // The tooltips quote the same Ctrl shortcuts that InitializeComponent assigns to the
            // matching menu items. If a ShortcutKeys value changes there, the text here must
            // change too.
            toolTip1.SetToolTip(btnConnect, "Connect [Ctrl+C]");
            toolTip1.SetToolTip(btnDisconnect, "Disconnect [Ctrl+D]");
            toolTip1.SetToolTip(btnParametersEdit, "Parameters Edit [Ctrl+E]");
            toolTip1.SetToolTip(btnParameterReset, "Parameters Reset [Ctrl+R]");
            toolTip1.SetToolTip(btnSoftReset, "Software Reset [Ctrl+S]");
            toolTip1.SetToolTip(btnOpenOsci, "Virtual Oscilloscope [Ctrl+O]");
            toolTip1.SetToolTip(btnAdminLogin, "Administrator Login [Ctrl+L]");
            toolTip1.SetToolTip(btnClose, "Exit [Ctrl+Q]");

            // DeviceType 0 gives the "[SERVO]" prefix and any other value gives "[VFD]". Only
            // DeviceType 1 also gets the VFD texts and disabled items in the block below; every
            // other value falls into the servo else branch.
            this.Text = Common.GlobalVar.DeviceType == 0 ? "[SERVO]" + Common.GlobalVar.strSoftwareName : "[VFD]" + Common.GlobalVar.strSoftwareName;
            if (Common.GlobalVar.DeviceType == 1)
            {
                // For a VFD, the jog entry becomes a control panel with its own icon and tooltip.
                // The status cell switches to the VFD field layout, and motor parameters and
                // administrator login are switched off. SetComButtonStatus never re-enables those
                // two for DeviceType 1.
                toolStripMenuJOG.Text = "Control Panel";
                btnJOG.Image = Properties.Resources.kzmb;
                toolTip1.SetToolTip(btnJOG, "Control Panel [Ctrl+J]");
                // Status strip items show tooltips only when ShowItemToolTips is true. Only this
                // branch sets it, so the hint on the fault cell appears only for a VFD.
                statusStrip1.ShowItemToolTips = true;
                toolStripStatusFault.ToolTipText = "When a fault code is present, you can click 'Look' to check the  fault information of the device";
                toolStripStatusLblStatus.Text = "    RunStatus: --    Frequency: --    BusVoltage: --    OutputVoltage: --    OutputCurrent: --  OutputPower: --";
                toolStripMenuSelfLearning.Text = "Motor Self-learning";
                toolStripMenuMotorParameters.Enabled = false;
                btnAdminLogin.Enabled = false;
                tsmItemAdmin.Enabled = false;
            }
            else
            {
                // The servo keeps its menu texts and sets the JOG tooltip here, because the VFD
                // branch gives btnJOG a different one.
                toolTip1.SetToolTip(btnJOG, "JOG Motion [Ctrl+J]");
                toolStripStatusLblStatus.Text = "    Speed: --    Torque: --    BusVoltage: --    OutputCurrent:--    Status: --";
                toolStripMenuSelfLearning.Text = "Initialize electrical angle";
            }

            // The configured device name replaces the placeholder text in the first status cell.
            toolStripStatusDeviceType.Text = Common.GlobalVar.DeviceName;
            // Joins port, baud rate, data bits, parity and stop bits with commas, in the shape of
            // the placeholder "Com1,57600,8,n,1". Stop bits are cast to int first, so the cell
            // shows a number. ConnectDevice rebuilds the same text after new settings are chosen.
            toolStripStatusComInfo.Text = string.Format("{0},{1},{2},{3},{4}",
                Common.GlobalVar.mbsCom,
                Common.GlobalVar.mbsBaudRate.ToString(),
                Common.GlobalVar.mbsDataBits,
                Common.GlobalVar.mbsParity.ToString(),
                ((int)Common.GlobalVar.mbsStopBits).ToString()
                );

            // System.Timers.Timer raises Elapsed on a thread-pool thread. FunMonitorDatasTimer and
            // GetMonitorData therefore reach controls only through BeginInvoke.
            monitorDatasTimer.Elapsed += FunMonitorDatasTimer;
            // Replaces the 300 ms set in the field initializer. GetMonitorData later switches the
            // interval between 1000 ms and 5000 ms, depending on the oscilloscope state.
            monitorDatasTimer.Interval = 1000;
            // AutoReset false makes each tick one-shot. FunMonitorDatasTimer re-arms the timer
            // only after a poll has returned, so two timer-driven polls never overlap.
            monitorDatasTimer.AutoReset = false;
            // The timer stays off until the start-up probe or ConnectDevice confirms the device
            // answers.
            monitorDatasTimer.Enabled = false;

            //添加事件响应
            ModbusCom.EventsFuns.ConnectComEvent += OnConnectComEvent;
            // Both handlers reach controls only through BeginInvoke, either their own or the one
            // inside SetComButtonStatus, so the ModbusCom side may raise them from any thread.
            ModbusCom.EventsFuns.GetDeviceStatusDataEvent += OnGetDeviceStatusDataEvent;

            //主窗口加载完自动打开参数菜单子窗口
            SetComButtonStatus(false);
            // The SetComButtonStatus(false) call just above puts every link-dependent control into
            // its offline state before the probe starts. The parameter editor opens at once as an
            // MDI child, and the edit button and menu find this same instance later through
            // Application.OpenForms.
            frmParametersEdit fromParametersEdit = new frmParametersEdit();
            fromParametersEdit.MdiParent = this;
            fromParametersEdit.StartPosition = FormStartPosition.CenterScreen;
            fromParametersEdit.Show();

            // The port is opened and probed on a pool thread, so the main window appears without
            // waiting for serial replies or timeouts. Control updates inside use BeginInvoke, or
            // Invoke for the failure message.
            Task.Factory.StartNew(() =>
            {
                // If OpenCom returns false, nothing in this block runs, and the success or failure
                // message below depends on whatever bDeviceConnect already held.
                if (ModbusCom.ModbusCtrl.Instance.OpenCom())
                {
                    // Reading one holding register (function 0x03) at paramsAddr.AddrSoftVer
                    // serves as the connection test. A null result means the device did not
                    // answer, and the port is then closed in the else branch.
                    ushort[] datas = ModbusCom.ModbusCtrl.Instance.ReadDatasRegisters(0x03, Common.GlobalVar.paramsAddr.AddrSoftVer, 1);
                    if (datas != null)
                    {
                        //获取软件版本号
                        string strVer = string.Empty;
                        if (Common.GlobalVar.DeviceType == 0)
                        {
                            // Servo versions are stored in tenths, so a raw 12 gives "1.2".
                            strVer = (datas[0] * 0.1).ToString("f1");
                        }
                        else if (Common.GlobalVar.DeviceType == 1)
                        {
                            // VFD versions are stored in hundredths, so a raw 120 gives "1.20".
                            // Any other DeviceType leaves strVer empty, and the cell then reads
                            // "Version: ".
                            strVer = (datas[0] * 0.01).ToString("f2");
                        }

                        // The label is set through BeginInvoke because this code is still on the
                        // pool thread.
                        this.BeginInvoke(new Action(() =>
                        {
                            toolStripStatusSoftVer.Text = "Version: " + strVer;
                        }));

                        //通讯添加数据用于测试，通讯连接成功
                        Common.GlobalVar.bDeviceConnect = true;
                        //有通讯成功，打开监视定时器
                        monitorDatasTimer.Enabled = true;
                        // The timer is already enabled at this point. The first poll can overlap
                        // these follow-up reads only if they take longer than the 1000 ms
                        // interval.
                        if (Common.GlobalVar.DeviceType == 0)
                        {
                            // Short sleeps separate back-to-back Modbus requests here, and also in
                            // ConnectDevice.
                            Thread.Sleep(20);
                            // Servo only: register 0x0C1A is read once, and bFirstHData32 becomes
                            // true when it holds 0 and false otherwise. If the read fails, the
                            // previous value of bFirstHData32 stays.
                            ushort[] data1 = ModbusCom.ModbusCtrl.Instance.ReadDatasRegisters(0x03, 0x0C1A, 1);
                            if (data1 != null)
                            {
                                Common.GlobalVar.bFirstHData32 = data1[0] == 0 ? true : false;
                            }
                        }
                        else if (Common.GlobalVar.DeviceType == 1)
                        {
                            // A VFD always sets bFirstHData32 to true without reading anything
                            // from the device.
                            Common.GlobalVar.bFirstHData32 = true;

                            Thread.Sleep(20);
                            // ReadBinInfoDatas returns words. The low byte of the second word
                            // becomes byteDeviceSeries, for example 0x0108 gives 8. A null result
                            // leaves the previous series value.
                            ushort[] data0 = ModbusCom.ModbusCtrl.Instance.ReadBinInfoDatas();
                            if (data0 != null)
                            {
                                // SetComButtonStatus compares this series with 8 and 9 to choose
                                // the fan/pump or the PV water menu item. The series must
                                // therefore be read before SetComButtonStatus(true) runs below.
                                Common.GlobalVar.byteDeviceSeries = (byte)(data0[1] & 0xFF);
                            }

                            Thread.Sleep(5);
                            // The VFD frequency-scale register is read with the two-argument
                            // ReadDatasRegisters overload, which takes no function code.
                            ushort[] data2 = ModbusCom.ModbusCtrl.Instance.ReadDatasRegisters(Common.GlobalVar.paramsAddr.AddrVFDHzCoeff, 1);
                            if (data2 != null)
                            {
                                // When VFD_P022_HZ equals 1, frequencies count in 0.1 Hz; any
                                // other value means 0.01 Hz. For example, a raw 500 reads as 50.0
                                // Hz in the first case and 5.00 Hz in the second. The same value
                                // is later used by both status decoders.
                                Common.GlobalVar.VFD_P022_HZ = data2[0];
                                for (int i = 0; i < Common.GlobalVar.ListAllOlParameters.Count; i++)
                                {
                                    // Every loaded parameter whose Unit equals "HZ" in any letter
                                    // case gets the matching coefficient. The event that follows
                                    // lets the parameter window refresh its coefficient column.
                                    if (Common.GlobalVar.ListAllOlParameters[i].Unit.ToUpper() == "HZ")
                                        Common.GlobalVar.ListAllOlParameters[i].Coefficient = (Common.GlobalVar.VFD_P022_HZ == 1) ? 0.1f : 0.01f;
                                }
                                //更新参数设置窗口的系数列
                                EventsFuns.UpdateVFDHZCoeffEventHandler(Common.GlobalVar.VFD_P022_HZ);
                            }
                        }
                    }
                    else
                    {
                        // A device that does not answer counts as disconnected. The port is
                        // closed, so the next ConnectDevice starts from a closed port.
                        Common.GlobalVar.bDeviceConnect = false;
                        //获取软件版本号失败，关闭串口，重新连接
                        ModbusCom.ModbusCtrl.Instance.CloseCom();
                    }
                }

                // This reads bDeviceConnect as set above. If OpenCom failed, it reads the value as
                // it stood before the task.
                if (Common.GlobalVar.bDeviceConnect)
                {
                    // This runs only after the series and frequency reads, so the VFD series item
                    // is enabled for the right series.
                    SetComButtonStatus(true);
                    // Common.MyLog.WriteToLogList records the outcome of the start-up probe,
                    // whether it succeeded or failed.
                    Common.MyLog.WriteToLogList("Device connection successful!");
                }
                else
                {
                    Common.GlobalVar.bDeviceConnect = false;
                    Common.MyLog.WriteToLogList("Device connection failed!");
                    // Invoke is used here rather than BeginInvoke, so the pool thread waits until
                    // the user dismisses the message box.
                    Invoke(new Action(() =>
                    {
                        MessageBox.Show("Device connection failed！", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }));
                }
            });

            // Addresses 1 to 8 select combo index 0 to 7; for example, address 3 selects index 2.
            // Setting SelectedIndex raises toolStripCmbAddr_SelectedIndexChanged, which writes
            // index + 1 back into SlaveAddress. An address above 8 takes the else branch, and the
            // handler then stores 1.
            if (Common.GlobalVar.SlaveAddress <= 8)
            {
                toolStripCmbAddr.SelectedIndex = Common.GlobalVar.SlaveAddress - 1;
            }
            else
            {
                toolStripCmbAddr.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Forwards connection changes announced by ModbusCom.EventsFuns.ConnectComEvent to the
        /// control states. SetComButtonStatus does its own marshalling to the UI thread.
        /// </summary>
        private void OnConnectComEvent(bool enabled)
        {
            SetComButtonStatus(enabled);
        }

        /// <summary>
        /// 设置连接控件状态
        /// </summary>
        /// <param name="enabled"></param>
        private void SetComButtonStatus(bool enabled)
        {
            // The whole update is queued with BeginInvoke, so pool-thread callers can call this
            // method directly. The queued update runs later on the UI thread, not before this
            // method returns.
            this.BeginInvoke(new Action(() =>
            {          
                // The connect controls always take the opposite state to the disconnect controls,
                // so only one of the two actions is offered at a time.
                btnConnect.Enabled = !enabled;
                btnDisconnect.Enabled = enabled;

                toolStripMenuIConnect.Enabled = !enabled;
                toolStripMenuDisConnect.Enabled = enabled;

                // Parameter reset, software reset, jog or control panel and self-learning all need
                // a live link, so they follow enabled in both the toolbar and the menu.
                btnParameterReset.Enabled = enabled;
                tsmParameterReset.Enabled = enabled;
                tsmSoftReset.Enabled = enabled;
                btnSoftReset.Enabled = enabled;
                btnJOG.Enabled = enabled;
                toolStripMenuJOG.Enabled = enabled;

                toolStripMenuSelfLearning.Enabled = enabled;
                // A servo also toggles motor parameters and administrator login. For a VFD, only
                // the series-8 fan/pump item or the series-9 PV water item follows enabled. Other
                // series leave both items as they are, which after frmMain_Load means disabled.
                if (Common.GlobalVar.DeviceType == 0)
                {
                    toolStripMenuMotorParameters.Enabled = enabled;
                    btnAdminLogin.Enabled = enabled;
                    tsmItemAdmin.Enabled = enabled;
                }
                else if (Common.GlobalVar.DeviceType == 1)
                {
                    if (Common.GlobalVar.byteDeviceSeries == 8)
                    {
                        tsmiFanPumpSetting.Enabled = enabled;
                    }
                    else if (Common.GlobalVar.byteDeviceSeries == 9)
                    {
                        tsmiPvWaterSetting.Enabled = enabled;
                    }
                }


                // Going online resets the fault text but leaves its icon for the next poll to
                // color. Going offline greys the fault icon but keeps the last fault text.
                if (enabled)
                {
                    toolStripConnectStatus.Text = "Status: Online";
                    toolStripConnectStatus.Image = Properties.Resources.green;
                    toolStripStatusFault.Text = "FaultCode: None";
                }
                else
                {
                    toolStripConnectStatus.Text = "Status: Offline";
                    toolStripConnectStatus.Image = Properties.Resources.gray;
                    toolStripStatusFault.Image = Properties.Resources.gray;
                }
            }));
        }

        /// <summary>
        /// Decodes a status reply that arrives as raw bytes through GetDeviceStatusDataEvent, with
        /// the same meanings GetMonitorData uses for register words. Register k sits at bytes 2+2k,
        /// high byte first. The 4 servo registers queued by GetMonitorData therefore need 10 bytes,
        /// and the 12 VFD registers need 26, matching the length checks. Replies whose model.type
        /// is not 0, or that are too short, are ignored, and any exception is swallowed.
        /// </summary>
        private void OnGetDeviceStatusDataEvent(Common.AddModbusData model, byte[] datas)
        {
            try
            {
                if (model.type == 0)
                {
                    if (Common.GlobalVar.DeviceType == 0)
                    {
                        // The first ten bytes hold registers 0 to 3: fault code, signed speed in
                        // rpm, signed torque in 0.1 % steps and the status word. For example,
                        // torque bytes 0xFF,0xCE give -50, shown as -5.0 %.
                        if (datas.Length >= 10)
                        {
                            bool bNewData = false;
                            //故障码
                            ushort ErrorNo = (ushort)(datas[2] * 256 + datas[3]);
                            // ErrorNo is published globally, so the fault lookup below,
                            // GetMonitorData and toolStripDisplayFaultInfo_Click all use the same
                            // code.
                            Common.GlobalVar.ErrorNo = ErrorNo;
                            //速度
                            short speed = (short)(datas[4] * 256 + datas[5]);
                            //转矩
                            double torque = (short)(datas[6] * 256 + datas[7]) * 0.1;

                            //状态                          
                            Common.GlobalVar.uDeviceStatus = (ushort)(datas[8] * 256 + datas[9]);
                            // Only the low byte of the status word, byte 9, carries flags. Ready
                            // is bits 2 to 6 of that byte: 0x03 gives 0 and the state "Normal",
                            // while 0x0C gives 3, and then the individual flags are checked.
                            byte bt = (byte)(datas[9]);
                            int Ready = (bt >> 2) & 0x1F;

                            // Bit positions 1 to 7 are read through Common.BitAnysis.GetByteBit,
                            // and that method defines how the bits are numbered.
                            int Power = Common.BitAnysis.GetByteBit(bt, 1);
                            string strPower = Power == 0 ? "[ Unread]" : "[Ready]";

                            int Run = Common.BitAnysis.GetByteBit(bt, 2);
                            string strRun = Run == 0 ? "[Off]" : "[On]";

                            int stateWarning = Common.BitAnysis.GetByteBit(bt, 3);
                            int stateBackStop = Common.BitAnysis.GetByteBit(bt, 4);
                            int stateFWDLimit = Common.BitAnysis.GetByteBit(bt, 5);
                            int stateREVLimit = Common.BitAnysis.GetByteBit(bt, 6);
                            int stateFault = Common.BitAnysis.GetByteBit(bt, 7);

                            // Flags join with "|" in a fixed order: Param-RST, E-Stop, FWD-Proh,
                            // REV-Proh, Fault. Param-RST is always first, so it assigns instead of
                            // appending. With the warning and fault bits set, for example, the
                            // state reads "Param-RST|Fault".
                            string strState = string.Empty;
                            if (Ready == 0)
                            {
                                strState = "Normal";
                            }
                            else
                            {
                                if (stateWarning > 0)
                                {
                                    //在JOG模式下，参数有修改，饱和进度条实时连动，在JOG模式正常状态禁止显示参数改变状态
                                    strState = "Param-RST";
                                }
                                if (stateBackStop > 0)
                                {
                                    if (strState.Length == 0)
                                        strState = "E-Stop";
                                    else
                                        strState += "|E-Stop";
                                }
                                if (stateFWDLimit > 0)
                                {
                                    if (strState.Length == 0)
                                        strState = "FWD-Proh";
                                    else
                                        strState += "|FWD-Proh";
                                }
                                if (stateREVLimit > 0)
                                {
                                    if (strState.Length == 0)
                                        strState = "REV-Proh";
                                    else
                                        strState += "|REV-Proh";
                                }
                                if (stateFault > 0)
                                {
                                    if (strState.Length == 0)
                                        strState = "Fault";
                                    else
                                        strState += "|Fault";
                                }
                            }
                            // If Ready is nonzero but none of the checked flags is set, strState
                            // stays empty and the bracket reads "[]".
                            string strReady = "[" + strState + "]";

                            // The status text concatenates three bracketed parts, for example
                            // "[Ready][On][Normal]".
                            string strStatus = strPower + strRun + strReady;

                            #region 新数据20190104
                            //母线电压
                            double busVoltage = 0;
                            //负载电流
                            double outputCurrent = 0;
                            // Fourteen bytes add registers 4 and 5: bus voltage in 0.1 V units and
                            // signed current in 0.01 A units. For example, 0x0F,0xA0 gives 4000,
                            // which reads 400.0 V. With only ten bytes, both values stay 0 and
                            // bNewData picks the shorter format.
                            if (datas.Length >= 14)
                            {
                                bNewData = true;
                                //母线电压
                                busVoltage = (datas[10] * 256 + datas[11]) * 0.1;
                                //负载电流
                                outputCurrent = ((short)(datas[12] * 256 + datas[13])) * 0.01;
                            }
                            #endregion

                            //发送界面更新
                            this.BeginInvoke(new Action(() =>
                            {
                                //故障码显示
                                if (ErrorNo == 0)
                                {
                                    // A zero code clears the fault cell. If the fault panel is
                                    // open, it also closes the panel and turns the toggle back
                                    // into "Look".
                                    toolStripStatusFault.Text = "FaultCode: None";
                                    toolStripStatusFault.Image = Properties.Resources.green;
                                    //隐藏之前的故障窗口
                                    if (bDisFaultInfo)
                                    {
                                        bDisFaultInfo = false;
                                        panelFaultInfo.Visible = false;
                                        toolStripDisplayFaultInfo.Text = "Look";
                                        toolStripDisplayFaultInfo.Image = Properties.Resources.zoom_in;
                                    }
                                }
                                else
                                {
                                    toolStripStatusFault.Text = string.Format("Fault: {0}", ErrorNo);
                                    toolStripStatusFault.Image = Properties.Resources.red;
                                    if (bDisFaultInfo)
                                    {
                                        // While the panel is open, each reply rewrites its text. A
                                        // code that has no ListErrorCode entry leaves the previous
                                        // text in place. The inner BeginInvoke queues the rewrite
                                        // behind the callback that is running now.
                                        var errorModel = Common.GlobalVar.ListErrorCode.Find(s => { return s.iErrorCode == Common.GlobalVar.ErrorNo; });
                                        if (errorModel != null)
                                        {
                                            this.BeginInvoke(new Action(() =>
                                            {
                                                richTxtFaultInfo.Text =
                                                    string.Format("[Fault Name]: {0}    [Fault Code]: {1}    [Sub Fault Code]: {2}    [Level]: {3} \r\n",
                                                    errorModel.sErrorName, Common.GlobalVar.ErrorNo, errorModel.iSubCode, errorModel.iLevel) +
                                                    string.Format("[Reason]:\r\n{0} \r\n", errorModel.sCause) +
                                                    string.Format("[Confirmation Method]:\r\n{0} \r\n", errorModel.sConfirm) +
                                                    string.Format("[Treatment Method]: \r\n{0}", errorModel.sSolve);
                                            }));
                                        }
                                    }
                                }

                                //状态显示
                                #region 新旧数据
                                if (bNewData)
                                {
                                    // bNewData selects the long format with bus voltage and
                                    // current. Torque, voltage and current are shown with one
                                    // decimal place.
                                    toolStripStatusLblStatus.Text = string.Format("   Speed: {0}rpm   Torque: {1}%    BusVoltage：{2}V    OutputCurrent：{3}A    Status:{4}",
                                        speed, torque.ToString("f1"), busVoltage.ToString("f1"), outputCurrent.ToString("f1"), strStatus);
                                }
                                else
                                {
                                    toolStripStatusLblStatus.Text = string.Format("   Speed: {0}rpm   Torque: {1}%   Status: {2}", speed, torque.ToString("f1"), strStatus);
                                }
                                #endregion

                                //设备在线
                                toolStripConnectStatus.Text = "Status: Online";
                                // Any valid reply marks the link online in the status strip,
                                // independent of SetComButtonStatus.
                                toolStripConnectStatus.Image = Properties.Resources.green;

                            }));
                        }
                    }
                    else
                    {
                        // Twenty-six bytes cover registers 0 to 11. Registers 0 to 7 are decoded
                        // from bytes 2 to 17: fault, status, frequency (bytes 6-7), bus voltage
                        // (10-11), output voltage, current and power. Bytes 8-9 are skipped.
                        if (datas.Length >= 26)
                        {
                            //故障码
                            ushort ErrorNo = (ushort)(datas[2] * 256 + datas[3]);
                            // Frequency scaling follows VFD_P022_HZ, which is read at connect
                            // time: a raw 500 shows as 50.0 Hz when the value is 1, and 5.00 Hz
                            // otherwise.
                            Common.GlobalVar.ErrorNo = ErrorNo;

                            //状态                          
                            ushort Status = (ushort)(datas[4] * 256 + datas[5]);
                            // The raw VFD status word is kept globally before it is turned into
                            // text.
                            Common.GlobalVar.uVFDStatus = Status;

                            //输出频率
                            double frequency = (Common.GlobalVar.VFD_P022_HZ == 1) ? (datas[6] * 256 + datas[7]) * 0.1 : (datas[6] * 256 + datas[7]) * 0.01;

                            //母线电压
                            double busVolage = (datas[10] * 256 + datas[11]) * 0.1;

                            //output 输出电压
                            double outputVoltage = (datas[12] * 256 + datas[13]) * 1;

                            //负载电流
                            double outputCurrent = (datas[14] * 256 + datas[15]) * 0.1;

                            //输出功率
                            double outputPower = (datas[16] * 256 + datas[17]) * 0.1;

                            // Status words 1 to 6 map to fixed texts. Any other value, including
                            // 0, shows "null".
                            string strStatus = "null";
                            switch (Status)
                            {
                                case 1:
                                    strStatus = "Forward";
                                    break;
                                case 2:
                                    strStatus = "Reverse";
                                    break;
                                case 3:
                                    strStatus = "Stop";
                                    break;
                                case 4:
                                    strStatus = "Fault";
                                    break;
                                case 5:
                                    strStatus = "Wait-learning";
                                    break;
                                case 6:
                                    strStatus = "Self-learning";
                                    break;
                                default:
                                    strStatus = "null";
                                    break;
                            }
                            // Fault handling matches the servo branch. The VFD values are
                            // formatted with default double formatting instead of a fixed number
                            // of decimals.
                            this.BeginInvoke(new Action(() =>
                            {
                                //故障码显示
                                if (ErrorNo == 0)
                                {
                                    toolStripStatusFault.Text = "FaultCode: None";
                                    toolStripStatusFault.Image = Properties.Resources.green;
                                    //隐藏之前的故障窗口
                                    if (bDisFaultInfo)
                                    {
                                        bDisFaultInfo = false;
                                        panelFaultInfo.Visible = false;
                                        toolStripDisplayFaultInfo.Text = "Look";
                                        toolStripDisplayFaultInfo.Image = Properties.Resources.zoom_in;
                                    }
                                }
                                else
                                {
                                    toolStripStatusFault.Text = string.Format("Fault: {0}", ErrorNo);
                                    toolStripStatusFault.Image = Properties.Resources.red;
                                    if (bDisFaultInfo)
                                    {
                                        var errorModel = Common.GlobalVar.ListErrorCode.Find(s => s.iErrorCode == Common.GlobalVar.ErrorNo);
                                        if (errorModel != null)
                                        {
                                            this.BeginInvoke(new Action(() =>
                                            {
                                                richTxtFaultInfo.Text =
                                                    string.Format("[Fault Name]: {0}    [Fault Code]: {1}    [Sub Fault Code]: {2}    [Level]: {3} \r\n",
                                                    errorModel.sErrorName, Common.GlobalVar.ErrorNo, errorModel.iSubCode, errorModel.iLevel) +
                                                    string.Format("[Reason]:\r\n{0} \r\n", errorModel.sCause) +
                                                    string.Format("[Confirmation Method]:\r\n{0} \r\n", errorModel.sConfirm) +
                                                    string.Format("[Treatment Method]: \r\n{0}", errorModel.sSolve);
                                            }));
                                        }
                                    }
                                }
                                //状态显示
                                toolStripStatusLblStatus.Text = string.Format("  RunStatus: {0}  Frequency: {1}Hz  BusVoltage: {2}V  OutputVoltage: {3}V  " +
                                    "OutputCurrent: {4}A  OutputPower: {5}kW", strStatus, frequency, busVolage, outputVoltage, outputCurrent, outputPower);
                                //设备在线
                                toolStripConnectStatus.Text = "Status: Online";
                                // As in the servo branch, a decoded reply marks the device online.
                                toolStripConnectStatus.Image = Properties.Resources.green;
                            }));
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 获取连续监控数据
        /// </summary>
        private void GetMonitorData()
        {
            // Called from FunMonitorDatasTimer on a pool thread. It returns at once when no link
            // is up.
            if (!Common.GlobalVar.bDeviceConnect)
                return;

            try
            {
                // Direct status reads are skipped while an upgrade, a parameter write, a reset,
                // oscilloscope state 2 or the VFD control panel (bVFDKZMB) is active. The
                // oscilloscope case has its own branch further down.
                if (!Common.GlobalVar.bUpgrade && !Common.GlobalVar.bParamStatus && !Common.GlobalVar.bSoftOrParamReset
                    && Common.GlobalVar.iOsciStatus != 2 && !Common.GlobalVar.bVFDKZMB) //不在升级，不在修改寄存器状态，不在故障记录复位，
                {
                    // Servo and VFD keep separate decoders, failure counters, retry limits and
                    // offline handling. Only the fault panel refresh after both branches is shared
                    // between them.
                    if (Common.GlobalVar.DeviceType == 0)
                    {
                        #region 伺服驱动器数据
                        // GetDeviceStatusData returns register words, or null when the device does
                        // not answer. Any answer, even a short one, resets both failure counters.
                        ushort[] datas = ModbusCom.ModbusCtrl.Instance.GetDeviceStatusData();
                        if (datas != null)
                        {
                            countFault = 0;
                            countGetSoftVer = 0;
                            //设备通讯数据
                            if (datas.Length >= 4)
                            {
                                bool bNewData = false;
                                //故障码
                                ushort ErrorNo = datas[0];
                                Common.GlobalVar.ErrorNo = ErrorNo;
                                //速度
                                short speed = (short)datas[1];
                                //转矩
                                double torque = ((short)datas[2]) * 0.1;

                                //状态
                                ushort status = datas[3];

                                #region 新数据20190104
                                //母线电压
                                double busVoltage = 0;
                                //负载电流
                                double outputCurrent = 0;
                                // Words 4 and 5, bus voltage in 0.1 V and signed current in 0.01
                                // A, are used only when at least six words come back. With four
                                // words, the short status format is shown.
                                if (datas.Length >= 6)
                                {
                                    bNewData = true;
                                    //母线电压
                                    busVoltage = datas[4] * 0.1;
                                    //负载电流
                                    outputCurrent = ((short)datas[5]) * 0.01;
                                }
                                #endregion

                                Common.GlobalVar.uDeviceStatus = status;
                                // The flags come from the low byte of word 3. Ready, the bit
                                // checks and the "|" joining order match
                                // OnGetDeviceStatusDataEvent exactly.
                                byte bt = (byte)(status & 0xFF);
                                int Ready = (bt >> 2) & 0x1F;
                                int Power = Common.BitAnysis.GetByteBit(bt, 1);
                                int Run = Common.BitAnysis.GetByteBit(bt, 2);
                                int stateWarning = Common.BitAnysis.GetByteBit(bt, 3);
                                int stateBackStop = Common.BitAnysis.GetByteBit(bt, 4);
                                int stateFWDLimit = Common.BitAnysis.GetByteBit(bt, 5);
                                int stateREVLimit = Common.BitAnysis.GetByteBit(bt, 6);
                                int stateFault = Common.BitAnysis.GetByteBit(bt, 7);

                                string strPower = Power == 0 ? "[ Unread]" : "[Ready]";
                                string strRun = Run == 0 ? "[Off]" : "[On]";
                                string strState = string.Empty;
                                if (Ready == 0)
                                {
                                    strState = "Normal";
                                }
                                else
                                {
                                    if (stateWarning > 0)
                                    {
                                        //在JOG模式下，参数有修改，饱和进度条实时连动，在JOG模式正常状态禁止显示参数改变状态
                                        strState = "Param-RST";
                                    }
                                    if (stateBackStop > 0)
                                    {
                                        if (strState.Length == 0)
                                            strState = "E-Stop";
                                        else
                                            strState += "|E-Stop";
                                    }
                                    if (stateFWDLimit > 0)
                                    {
                                        if (strState.Length == 0)
                                            strState = "FWD-Proh";
                                        else
                                            strState += "|FWD-Proh";
                                    }
                                    if (stateREVLimit > 0)
                                    {
                                        if (strState.Length == 0)
                                            strState = "REV-Proh";
                                        else
                                            strState += "|REV-Proh";
                                    }
                                    if (stateFault > 0)
                                    {
                                        if (strState.Length == 0)
                                            strState = "Fault";
                                        else
                                            strState += "|Fault";
                                    }
                                }
                                string strReady = "[" + strState + "]";

                                string strStatus = strPower + strRun + strReady;
                                //变量修改发送界面更新
                                this.BeginInvoke(new Action(() =>
                                {
                                    //故障码显示
                                    if (ErrorNo == 0)
                                    {
                                        // Unlike the byte handler, this update leaves the fault
                                        // panel alone. The shared block after both device branches
                                        // refreshes the panel instead.
                                        toolStripStatusFault.Text = "FaultCode: None";
                                        toolStripStatusFault.Image = Properties.Resources.green;
                                    }
                                    else
                                    {
                                        toolStripStatusFault.Text = string.Format("Fault: {0}", ErrorNo);
                                        toolStripStatusFault.Image = Properties.Resources.red;
                                    }

                                    //状态显示
                                    #region 新旧数据处理
                                    if (bNewData)
                                    {
                                        toolStripStatusLblStatus.Text = string.Format("   Speed: {0}rpm   Torque: {1}%    BusVoltage：{2}V    OutputCurrent：{3}A    Status: {4}",
                                            speed, torque.ToString("f1"), busVoltage.ToString("f1"), outputCurrent.ToString("f1"), strStatus);
                                    }
                                    else
                                    {
                                        toolStripStatusLblStatus.Text = string.Format("   Speed: {0}rpm   Torque: {1}%   Status: {2}",
                                            speed, torque.ToString("f1"), strStatus);
                                    }
                                    #endregion

                                    //设备在线
                                    toolStripConnectStatus.Text = "Status: Online";
                                    toolStripConnectStatus.Image = Properties.Resources.green;

                                }));
                            }
                        }
                        else
                        {
                            // countFault only limits logging. The message is written for the first
                            // three failures in a row, then suppressed until an answer resets the
                            // count.
                            if (countFault < 3)
                            {
                                countFault++;
                                Common.MyLog.WriteToLogList("[Cmd:0x73]Failed to read status data of servo drive device!");
                            }
                            // Dashes replace the live values, and the fault icon turns grey, while
                            // the servo is silent.
                            this.BeginInvoke(new Action(() =>
                            {
                                toolStripStatusFault.Image = Properties.Resources.gray;
                                toolStripStatusLblStatus.Text = "    Speed: --    Torque: --    BusVoltage: --    OutputCurrent: --    Status: --";

                            }));
                            // After a 50 ms pause, the version register is read as a second probe.
                            // A failure counts toward disconnecting only when this probe also gets
                            // no answer.
                            Thread.Sleep(50);
                            //尝试再次读取软件版本号
                            if (ModbusCom.ModbusCtrl.Instance.ReadDatasRegisters(0x03, Common.GlobalVar.paramsAddr.AddrSoftVer, 1) == null)
                            {
                                // countGetSoftVer climbs 1, 2, 3 over three failed probes, and the
                                // fourth failure in a row disconnects. DisconnectDevice runs here
                                // on the pool thread and clears bDeviceConnect.
                                // FunMonitorDatasTimer still re-arms once, and the next tick finds
                                // the link down and stops.
                                if (countGetSoftVer < 3)
                                {
                                    countGetSoftVer++;
                                }
                                else
                                {
                                    //关闭通讯，进行自动重连
                                    DisconnectDevice();

                                    this.BeginInvoke(new Action(() =>
                                    {
                                        //设备离线
                                        toolStripConnectStatus.Text = "Status: Offline";
                                        toolStripConnectStatus.Image = Properties.Resources.gray;
                                    }));
                                }
                            }
                            else
                            {
                                // An answer to the version probe shows the link is alive, so the
                                // probe counter restarts even though the status read failed.
                                countGetSoftVer = 0;
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        #region 变频驱动器数据
                        // GetVFDDeviceStatusData returns register words, or null on no answer. At
                        // least twelve words are needed. Words 0 to 7 give fault, status,
                        // frequency, bus voltage, output voltage, current and power; word 3 is
                        // skipped.
                        ushort[] datas = ModbusCom.ModbusCtrl.Instance.GetVFDDeviceStatusData();
                        if (datas != null)
                        {
                            countFault = 0;
                            countGetSoftVer = 0;
                            //设备通讯数据
                            if (datas.Length >= 12)
                            {
                                //故障码
                                ushort ErrorNo = datas[0];
                                // The global fault code is updated before the UI callback, so the
                                // shared fault panel block below sees this poll's code.
                                Common.GlobalVar.ErrorNo = ErrorNo;

                                //状态
                                ushort Status = datas[1];
                                // Frequency uses the scale read at connect time: a raw 500 gives
                                // 50.0 Hz when VFD_P022_HZ is 1, and 5.00 Hz otherwise.
                                Common.GlobalVar.uVFDStatus = Status;

                                //输出频率
                                double frequency = (Common.GlobalVar.VFD_P022_HZ == 1) ? (double)datas[2] * 0.1 : (double)datas[2] * 0.01;

                                //母线电压
                                double busVolage = datas[4] * 0.1;

                                //output 输出电压
                                double outputVoltage = datas[5] * 1.0;

                                //负载电流
                                double outputCurrent = datas[6] * 0.1;

                                //输出功率
                                double outputPower = datas[7] * 0.1;

                                string strStatus = "null";
                                // The same status word mapping as the byte handler: 1 to 6 map to
                                // fixed texts, and anything else shows "null".
                                switch (Status)
                                {
                                    case 1:
                                        strStatus = "Forward";
                                        break;
                                    case 2:
                                        strStatus = "Reverse";
                                        break;
                                    case 3:
                                        strStatus = "Stop";
                                        break;
                                    case 4:
                                        strStatus = "Fault";
                                        break;
                                    case 5:
                                        strStatus = "Wait-learning";
                                        break;
                                    case 6:
                                        strStatus = "Self-learning";
                                        break;
                                    default:
                                        strStatus = "null";
                                        break;
                                }

                                //变量修改发送界面更新
                                this.BeginInvoke(new Action(() =>
                                {
                                    //故障码显示
                                    if (ErrorNo == 0)
                                    {
                                        toolStripStatusFault.Text = "FaultCode: None";
                                        toolStripStatusFault.Image = Properties.Resources.green;
                                    }
                                    else
                                    {
                                        toolStripStatusFault.Text = string.Format("Fault: {0}", ErrorNo);
                                        toolStripStatusFault.Image = Properties.Resources.red;
                                    }
                                    //状态显示
                                    toolStripStatusLblStatus.Text = string.Format("  RunStatus: {0}  Frequency: {1}Hz  BusVoltage: {2}V  OutputVoltage: {3}V  " +
                                        "OutputCurrent: {4}A  OutputPower: {5}kW", strStatus, frequency, busVolage, outputVoltage, outputCurrent, outputPower);

                                    //设备在线
                                    toolStripConnectStatus.Text = "Status:Online";
                                    // A decoded reply turns the connection cell green again after
                                    // any earlier offline display.
                                    toolStripConnectStatus.Image = Properties.Resources.green;
                                }));
                            }
                        }
                        else
                        {
                            // A VFD gets no version probe. Each failure counts up to 5 and is
                            // logged, so five entries are written. On the fifth failure in a row,
                            // countFault reaches 5 and the queued UI callback calls
                            // DisconnectDevice on the UI thread.
                            if (countFault < 5)
                            {
                                countFault++;
                                Common.MyLog.WriteToLogList("[Cmd:0x73]Failed to read the status data of the frequency converter equipment!");
                            }
                            // Unlike the servo branch, a single failed VFD read already shows the
                            // link as offline, before the port is actually closed.
                            this.BeginInvoke(new Action(() =>
                            {
                                toolStripStatusFault.Image = Properties.Resources.gray;
                                toolStripStatusLblStatus.Text = "    RunStatus:--    Frequency:--    BusVoltage:--    OutputVoltage:--    OutputCurrent:--  OutputPower:--";
                                //设备离线
                                toolStripConnectStatus.Text = "Status:Offline";
                                toolStripConnectStatus.Image = Properties.Resources.gray;

                                if (countFault >= 5)
                                {
                                    //关闭通讯，进行自动重连
                                    DisconnectDevice();
                                }
                            }));
                        }
                        #endregion
                    }

                    #region 故障说明窗口显示
                    // Shared fault panel refresh for both device types. It closes the panel once
                    // the code is 0 and otherwise rewrites the text from ListErrorCode. After a
                    // failed poll, GlobalVar.ErrorNo keeps its last value, so the panel keeps
                    // showing the last fault.
                    if (bDisFaultInfo)
                    {
                        if (Common.GlobalVar.ErrorNo == 0)
                        {
                            this.BeginInvoke(new Action(() =>
                            {
                                bDisFaultInfo = false;
                                panelFaultInfo.Visible = false;
                                toolStripDisplayFaultInfo.Text = "Look";
                                toolStripDisplayFaultInfo.Image = Properties.Resources.zoom_in;
                            }));
                        }
                        else
                        {
                            // A fault code with no ListErrorCode entry leaves the panel text from
                            // the previous lookup.
                            var errorModel = Common.GlobalVar.ListErrorCode.Find(s => s.iErrorCode == Common.GlobalVar.ErrorNo);
                            if (errorModel != null)
                            {
                                this.BeginInvoke(new Action(() =>
                                {
                                    richTxtFaultInfo.Text =
                                        string.Format("[Fault Name]: {0}    [Fault Code]: {1}    [Sub Fault Code]: {2}    [Level]: {3} \r\n",
                                        errorModel.sErrorName, Common.GlobalVar.ErrorNo, errorModel.iSubCode, errorModel.iLevel) +
                                        string.Format("[Reason]:\r\n{0} \r\n", errorModel.sCause) +
                                        string.Format("[Confirmation Method]:\r\n{0} \r\n", errorModel.sConfirm) +
                                        string.Format("[Treatment Method]: \r\n{0}", errorModel.sSolve);
                                }));
                            }
                        }
                    }
                    #endregion
                }

                // Oscilloscope mode replaces the direct read with a queued status request: type 0,
                // command 0x73, start register 0, and 4 words for a servo or 12 for a VFD. It is
                // added to listAddModbusDatas under lockListAdd. OnGetDeviceStatusDataEvent
                // accepts type-0 byte replies in exactly this layout.
                if (Common.GlobalVar.iOsciStatus == 2 && !Common.GlobalVar.bVFDKZMB)
                {
                    //示波器状态显示
                    Common.AddModbusData model = new Common.AddModbusData();
                    model.type = 0;
                    model.cmdCode = 0x73;
                    model.addrReg = 0;
                    if (Common.GlobalVar.DeviceType == 0)
                    {
                        model.countReg = 4;
                    }
                    else
                    {
                        model.countReg = 12;
                    }
                    lock (Common.GlobalVar.lockListAdd)
                    {
                        Common.GlobalVar.listAddModbusDatas.Add(model);
                    }
                    // Polling slows to 5 s while the oscilloscope runs and returns to 1 s
                    // otherwise. Because the timer is one-shot, the new interval applies when
                    // FunMonitorDatasTimer re-enables it.
                    monitorDatasTimer.Interval = 5000;
                }
                else
                {
                    monitorDatasTimer.Interval = 1000;
                }
            }
            catch { }
        }

        /// <summary>
        /// Disables the timer before the poll so it stays off while the port is in use. The timer
        /// is re-armed only if the link was up when the tick started, so ticking stops one tick
        /// after a disconnect.
        /// </summary>
        private void FunMonitorDatasTimer(object sender, ElapsedEventArgs e)
        {
            monitorDatasTimer.Enabled = false;
            if (Common.GlobalVar.bDeviceConnect)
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
            //如果已经连接，先关闭
            if (Common.GlobalVar.bDeviceConnect)
            {
                // Reconnecting while online asks the user first. Cancel leaves the current link
                // and polling untouched; OK closes the link before the settings dialog opens.
                if (DialogResult.Cancel == MessageBox.Show("Are you sure you want to close the connection and reset the parameter connection?", "Question",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                {
                    return;
                }

                DisconnectDevice();
            }

            // CommunicationSetting opens as a modal dialog, and only OK continues. Any other
            // result leaves the application offline, with the previous settings still shown in the
            // status strip.
            Form fromNew = new CommunicationSetting();
            var dr = fromNew.ShowDialog();
            if (dr == DialogResult.OK)
            {
                // During an upgrade, the version check is skipped and the link is marked connected
                // at once, with the counters reset and the timer restarted. GetMonitorData still
                // makes no direct reads while bUpgrade is set.
                if (Common.GlobalVar.bUpgrade)
                {
                    countFault = 0;
                    countGetSoftVer = 0;
                    //通讯添加数据用于测试，通讯连接成功
                    Common.GlobalVar.bDeviceConnect = true;
                    //有通讯成功，打开监视定时器
                    monitorDatasTimer.Enabled = true;
                    SetComButtonStatus(true);
                    Common.MyLog.WriteToLogList("Device program burning process successfully reconnected!");
                }
                else
                {
                    // Otherwise the same probe as at start-up runs synchronously on the UI thread,
                    // sleeps included. The window stays busy until the device answers or the read
                    // gives up.
                    ushort[] datas = ModbusCom.ModbusCtrl.Instance.ReadDatasRegisters(0x03, Common.GlobalVar.paramsAddr.AddrSoftVer, 1);
                    if (datas != null)
                    {
                        countFault = 0;
                        countGetSoftVer = 0;
                        //获取软件版本号
                        string strVer = string.Empty;
                        if (Common.GlobalVar.DeviceType == 0)
                        {
                            strVer = (datas[0] * 0.1).ToString("f1");
                        }
                        else if (Common.GlobalVar.DeviceType == 1)
                        {
                            strVer = (datas[0] * 0.01).ToString("f2");
                        }

                        // The label is set directly because this method already runs on the UI
                        // thread.
                        toolStripStatusSoftVer.Text = "Version：" + strVer.ToString();

                        //通讯添加数据用于测试，通讯连接成功
                        Common.GlobalVar.bDeviceConnect = true;

                        if (Common.GlobalVar.DeviceType == 0)
                        {
                            Thread.Sleep(20);
                            ushort[] data = ModbusCom.ModbusCtrl.Instance.ReadDatasRegisters(0x03, 0x0C1A, 1);
                            if (data != null)
                            {
                                // For a servo, register 0x0C1A decides bFirstHData32 in the same
                                // way as at start-up: 0 gives true. A failed read keeps the old
                                // value.
                                Common.GlobalVar.bFirstHData32 = data[0] == 0 ? true : false;
                            }
                        }
                        else
                        {
                            // The VFD setup matches the start-up task: a fixed bFirstHData32, the
                            // series byte and the Hz coefficient. Only the first pause differs, 10
                            // ms here against 20 ms at start-up.
                            Common.GlobalVar.bFirstHData32 = true;

                            Thread.Sleep(10);
                            ushort[] data0 = ModbusCom.ModbusCtrl.Instance.ReadBinInfoDatas();
                            if (data0 != null)
                            {
                                Common.GlobalVar.byteDeviceSeries = (byte)(data0[1] & 0xFF);
                            }

                            Thread.Sleep(5);
                            ushort[] data2 = ModbusCom.ModbusCtrl.Instance.ReadDatasRegisters(Common.GlobalVar.paramsAddr.AddrVFDHzCoeff, 1);
                            if (data2 != null)
                            {
                                Common.GlobalVar.VFD_P022_HZ = data2[0];
                                for (int i = 0; i < Common.GlobalVar.ListAllOlParameters.Count; i++)
                                {
                                    if (Common.GlobalVar.ListAllOlParameters[i].Unit.ToUpper() == "HZ")
                                        Common.GlobalVar.ListAllOlParameters[i].Coefficient = (Common.GlobalVar.VFD_P022_HZ == 1) ? 0.1f : 0.01f;
                                }
                                //更新参数设置窗口的系数列
                                EventsFuns.UpdateVFDHZCoeffEventHandler(Common.GlobalVar.VFD_P022_HZ);
                            }

                        }

                        //有通讯成功，打开监视定时器
                        monitorDatasTimer.Enabled = true;

                        // Control states are set after the series read, so the correct VFD series
                        // item gets enabled.
                        SetComButtonStatus(true);
                        Common.MyLog.WriteToLogList("Device connection successful!");
                    }
                    else
                    {
                        // A failed probe closes the port again, so the application returns to a
                        // clean offline state.
                        Common.GlobalVar.bDeviceConnect = false;
                        //获取软件版本号失败，关闭串口，重新连接
                        ModbusCom.ModbusCtrl.Instance.CloseCom();

                        MessageBox.Show("Device connection failed！", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                // Addresses 1 to 8 select index 0 to 7. A larger address leaves the combo as it
                // is, whereas frmMain_Load forces index 0 in that case.
                if (Common.GlobalVar.SlaveAddress < 9)
                {
                    toolStripCmbAddr.SelectedIndex = Common.GlobalVar.SlaveAddress - 1;
                }

                // The com info cell is rebuilt from the settings just chosen, even when the probe
                // failed.
                toolStripStatusComInfo.Text = string.Format("{0},{1},{2},{3},{4}",
                Common.GlobalVar.mbsCom,
                Common.GlobalVar.mbsBaudRate.ToString(),
                Common.GlobalVar.mbsDataBits,
                Common.GlobalVar.mbsParity.ToString(),
                ((int)Common.GlobalVar.mbsStopBits).ToString());
            }
        }
        /// <summary>
        /// 断开连接
        /// </summary>
        private void DisconnectDevice()
        {
            // Does nothing when already offline, so repeated calls from the poll, the buttons or
            // ConnectDevice close the port only once.
            if (Common.GlobalVar.bDeviceConnect)
            {
                // Order: close the port, stop the timer, clear the flag, then queue the offline
                // control states and write the log entry.
                ModbusCom.ModbusCtrl.Instance.CloseCom();

                //关闭监视定时器
                monitorDatasTimer.Enabled = false;
                Common.GlobalVar.bDeviceConnect = false;

                SetComButtonStatus(false);
                Common.MyLog.WriteToLogList("Device disconnected!");
            }
        }

        /// <summary>
        /// The toolbar button and the Ctrl+C menu item share ConnectDevice.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            ConnectDevice();
        }
        private void toolStripMenuIConnect_Click(object sender, EventArgs e)
        {
            ConnectDevice();
        }

        /// <summary>
        /// The toolbar button and the Ctrl+D menu item share DisconnectDevice.
        /// </summary>
        private void btnDisconnect_Click(object sender, EventArgs e)
        {
            DisconnectDevice();
        }

        private void toolStripMenuDisConnect_Click(object sender, EventArgs e)
        {
            DisconnectDevice();
        }

        /// <summary>
        /// Close raises frmMain_FormClosing, which asks for confirmation before anything is shut
        /// down.
        /// </summary>
        private void toolStripMenuExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region 
        /// <summary>
        /// 参数编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnParametersEdit_Click(object sender, EventArgs e)
        {
            // Application.OpenForms is searched by form name, so only one parameter editor exists;
            // a later click brings it to the front. frmMain_Load opens the first one.
            if (Application.OpenForms["frmParametersEdit"] == null)
            {
                frmParametersEdit fromParametersEdit = new frmParametersEdit();
                fromParametersEdit.MdiParent = this;
                fromParametersEdit.StartPosition = FormStartPosition.CenterScreen;
                fromParametersEdit.Show();
            }
            else
            {
                Application.OpenForms["frmParametersEdit"].BringToFront();
            }
        }
        /// <summary>
        /// Same behaviour as btnParametersEdit_Click, but reached through the menu.
        /// </summary>
        private void toolStripMenuParametersEdit_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms["frmParametersEdit"] == null)
            {
                frmParametersEdit fromParametersEdit = new frmParametersEdit();
                fromParametersEdit.MdiParent = this;
                fromParametersEdit.StartPosition = FormStartPosition.CenterScreen;
                fromParametersEdit.Show();
            }
            else
            {
                Application.OpenForms["frmParametersEdit"].BringToFront();
            }
        }
        /// <summary>
        /// 参数复位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnParameterReset_Click(object sender, EventArgs e)
        {
            // Reset windows are always recreated: any open one is closed first, so every open
            // starts fresh. DeviceType picks the servo or the VFD form, and other values open
            // nothing.
            if (Common.GlobalVar.DeviceType == 0)
            {
                if (Application.OpenForms["frmParametersReset"] != null)
                {
                    Application.OpenForms["frmParametersReset"].Close();
                }
                frmParametersReset fromParametersReset = new frmParametersReset();
                fromParametersReset.MdiParent = this;
                fromParametersReset.StartPosition = FormStartPosition.CenterScreen;
                fromParametersReset.Show();
            }
            else if (Common.GlobalVar.DeviceType == 1)
            {
                if (Application.OpenForms["frmVFDParamReset"] != null)
                {
                    Application.OpenForms["frmVFDParamReset"].Close();
                }
                frmVFDParamReset frmVFDParamReset = new frmVFDParamReset();
                frmVFDParamReset.MdiParent = this;
                frmVFDParamReset.StartPosition = FormStartPosition.CenterScreen;
                frmVFDParamReset.Show();
            }

        }
        /// <summary>
        /// 软复位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSoftReset_Click(object sender, EventArgs e)
        {
            // The soft reset window follows the same close-and-recreate rule, with a separate form
            // for servo and for VFD.
            if (Common.GlobalVar.DeviceType == 0)
            {
                if (Application.OpenForms["frmSoftReset"] != null)
                {
                    Application.OpenForms["frmSoftReset"].Close();
                }
                frmSoftReset fromSoftReset = new frmSoftReset();
                fromSoftReset.MdiParent = this;
                fromSoftReset.StartPosition = FormStartPosition.CenterScreen;
                fromSoftReset.Show();
            }
            else if (Common.GlobalVar.DeviceType == 1)
            {
                if (Application.OpenForms["frmVFDSoftReset"] != null)
                {
                    Application.OpenForms["frmVFDSoftReset"].Close();
                }
                frmVFDSoftReset frmVFDSoftReset = new frmVFDSoftReset();
                frmVFDSoftReset.MdiParent = this;
                frmVFDSoftReset.StartPosition = FormStartPosition.CenterScreen;
                frmVFDSoftReset.Show();
            }


        }
        /// <summary>
        /// JOG
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnJOG_Click(object sender, EventArgs e)
        {
            // The jog or control panel window is not an MDI child and is set top-most after it is
            // shown, so it floats above other windows. Any open instance is closed first, and the
            // new one is kept in fromJog or fromKzmb.
            if (Common.GlobalVar.DeviceType == 0)
            {
                if (Application.OpenForms["frmJog"] != null)
                {
                    Application.OpenForms["frmJog"].Close();
                }
                fromJog = new frmJog();
                fromJog.Show();
                fromJog.TopMost = true;
            }
            else if (Common.GlobalVar.DeviceType == 1)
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
        /// Same behaviour as btnJOG_Click, but reached through the menu.
        /// </summary>
        private void toolStripMenuJOG_Click(object sender, EventArgs e)
        {
            if (Common.GlobalVar.DeviceType == 0)
            {
                if (Application.OpenForms["frmJog"] != null)
                {
                    Application.OpenForms["frmJog"].Close();
                }
                fromJog = new frmJog();
                fromJog.Show();
                fromJog.TopMost = true;
            }
            else if (Common.GlobalVar.DeviceType == 1)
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
        /// Only one oscilloscope window exists. GetMonitorData reacts to its state through
        /// Common.GlobalVar.iOsciStatus.
        /// </summary>
        private void btnOpenOsci_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms["frmOscilloscope"] == null)
            {
                frmOscilloscope fromOscilloscope = new frmOscilloscope();
                fromOscilloscope.MdiParent = this;
                fromOscilloscope.StartPosition = FormStartPosition.CenterScreen;
                fromOscilloscope.Show();
            }
            else
            {
                Application.OpenForms["frmOscilloscope"].BringToFront();
            }
        }

        /// <summary>
        /// Same behaviour as btnOpenOsci_Click, but reached through the menu.
        /// </summary>
        private void toolStripOpenOsci_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms["frmOscilloscope"] == null)
            {
                frmOscilloscope fromOscilloscope = new frmOscilloscope();
                fromOscilloscope.MdiParent = this;
                fromOscilloscope.StartPosition = FormStartPosition.CenterScreen;
                fromOscilloscope.Show();
            }
            else
            {
                Application.OpenForms["frmOscilloscope"].BringToFront();
            }
        }
        #endregion 

        /// <summary>
        /// The check mark and the toolbar visibility flip together, starting from the checked state
        /// that InitializeComponent sets.
        /// </summary>
        private void toolStripMenuToolDisplay_Click(object sender, EventArgs e)
        {
            if (toolStripMenuToolDisplay.Checked)
            {
                toolStripMenuToolDisplay.Checked = false;
                panelTool.Visible = false;
            }
            else
            {
                toolStripMenuToolDisplay.Checked = true;
                panelTool.Visible = true;
            }
        }

        /// <summary>
        /// Same toggle as the toolbar item, applied to the status strip. Polling keeps updating the
        /// strip while it is hidden.
        /// </summary>
        private void toolStripMenuStatusDisplay_Click(object sender, EventArgs e)
        {
            if (toolStripMenuStatusDisplay.Checked)
            {
                toolStripMenuStatusDisplay.Checked = false;
                statusStrip1.Visible = false;
            }
            else
            {
                toolStripMenuStatusDisplay.Checked = true;
                statusStrip1.Visible = true;
            }
        }

        /// <summary>
        /// The About window is modal and is created fresh on each click.
        /// </summary>
        private void toolStripMenuAbout_Click(object sender, EventArgs e)
        {
            frmAbout frmAbout = new frmAbout();
            frmAbout.ShowDialog();
        }

        /// <summary>
        /// Closes the main window, which runs the confirmation in frmMain_FormClosing.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Closes the top-most jog and control panel windows first, then asks. On OK, the timer
        /// stops, the port closes and the application exits; on Cancel, e.Cancel keeps the window
        /// open. Exceptions are swallowed.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (Application.OpenForms["frmJog"] != null)
                {
                    Application.OpenForms["frmJog"].Close();
                }
                if (Application.OpenForms["frmKZMB"] != null)
                {
                    Application.OpenForms["frmKZMB"].Close();
                }

                DialogResult dr = MessageBox.Show("Are you sure to close the software?", "Question", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.OK)
                {
                    //关闭定时器
                    monitorDatasTimer.Enabled = false;

                    // Disabling the timer does not stop a poll already running on a pool thread.
                    // This pause comes before CloseCom.
                    Thread.Sleep(100);

                    ModbusCom.ModbusCtrl.Instance.CloseCom();
                    Common.MyLog.WriteToLogList("Close the software!");

                    Thread.Sleep(100);
                    this.Dispose();

                    // The handler is unhooked before Application.Exit, so the closing that Exit
                    // raises does not reach this handler and ask the question a second time.
                    FormClosing -= frmMain_FormClosing;
                    Application.Exit();
                }
                else
                {
                    e.Cancel = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removes any item added with null or empty text. This includes the icon and control-box
        /// items that WinForms adds to MainMenuStrip when an MDI child is maximized.
        /// </summary>
        private void menuStrip1_ItemAdded(object sender, ToolStripItemEventArgs e)
        {
            if (String.IsNullOrEmpty(e.Item.Text)) menuStrip1.Items.Remove(e.Item);
        }

        /// <summary>
        /// Unless Common.GlobalVar.bLogined is already set, frmLogin must return OK. Otherwise
        /// nothing opens. Any existing motor parameter window is then closed and reopened.
        /// </summary>
        private void toolStripMenuMotorParameters_Click(object sender, EventArgs e)
        {
            if (!Common.GlobalVar.bLogined)//判断独立登录状态开关
            {
                frmLogin flogin = new frmLogin();
                if (flogin.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }
            if (Application.OpenForms["frmMotorParameters"] != null)
            {
                Application.OpenForms["frmMotorParameters"].Close();
            }
            frmMotorParameters frmMotorParameters = new frmMotorParameters();
            frmMotorParameters.MdiParent = this;
            frmMotorParameters.StartPosition = FormStartPosition.CenterScreen;
            frmMotorParameters.Show();
        }

        /// <summary>
        /// Index 0 to 7 becomes slave address 1 to 8. This also fires when frmMain_Load or
        /// ConnectDevice sets SelectedIndex in code.
        /// </summary>
        private void toolStripCmbAddr_SelectedIndexChanged(object sender, EventArgs e)
        {
            Common.GlobalVar.SlaveAddress = (byte)(toolStripCmbAddr.SelectedIndex + 1);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The dialog result is ignored here. toolStripMenuMotorParameters_Click is where
        /// Common.GlobalVar.bLogined is checked.
        /// </summary>
        private void btnAdminLogin_Click(object sender, EventArgs e)
        {
            frmLogin frmLogin = new frmLogin();
            frmLogin.ShowDialog();//弹出登录窗
        }

        /// <summary>
        /// Acts only while ErrorNo is above 0 and ListErrorCode has an entry for it; otherwise the
        /// click does nothing. Opening fills the text and places the panel above the status strip
        /// at the Look cell's X. With the original sizes, Y = 892 - 322 - 8 = 562. The polls keep
        /// the text current and close the panel once the code returns to 0.
        /// </summary>
        private void toolStripDisplayFaultInfo_Click(object sender, EventArgs e)
        {
            try
            {
                if (Common.GlobalVar.ErrorNo > 0)
                {
                    var errorModel = Common.GlobalVar.ListErrorCode.Find(s => { return s.iErrorCode == Common.GlobalVar.ErrorNo; });
                    if (errorModel != null)
                    {
                        if (bDisFaultInfo)
                        {
                            bDisFaultInfo = false;
                            panelFaultInfo.Visible = false;
                            toolStripDisplayFaultInfo.Text = "Look";
                            toolStripDisplayFaultInfo.Image = Properties.Resources.zoom_in;
                        }
                        else
                        {
                            richTxtFaultInfo.Text =
                            string.Format("[Fault Name]: {0}    [Fault Code]: {1}    [Sub Fault Code]: {2}    [Level]: {3} \r\n",
                            errorModel.sErrorName, Common.GlobalVar.ErrorNo, errorModel.iSubCode, errorModel.iLevel) +
                            string.Format("[Reason]:\r\n{0} \r\n", errorModel.sCause) +
                            string.Format("[Confirmation Method]:\r\n{0} \r\n", errorModel.sConfirm) +
                            string.Format("[Treatment Method]: \r\n{0}", errorModel.sSolve);

                            int X = toolStripDisplayFaultInfo.Bounds.X;
                            int Y = statusStrip1.Location.Y - panelFaultInfo.Height - 8;
                            panelFaultInfo.Location = new Point(X, Y);
                            bDisFaultInfo = true;
                            panelFaultInfo.Visible = true;
                            toolStripDisplayFaultInfo.Text = "Close";
                            toolStripDisplayFaultInfo.Image = Properties.Resources.zoom_out;

                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 分组框页面画图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void groupBox1_Paint(object sender, PaintEventArgs e)
        {
            // Replaces the standard frame. It clears to BackColor and draws the caption at (10,1)
            // in yellow. A gold border follows, with its top edge at half the caption height and a
            // gap from x=8 to caption width + 8. For the 604x322 box, the right and bottom edges
            // fall at x=602 and y=320.
            GroupBox box = (GroupBox)sender;
            e.Graphics.Clear(box.BackColor);
            e.Graphics.DrawString(box.Text, box.Font, Brushes.Yellow, 10, 1);
            SizeF stringSize = e.Graphics.MeasureString(box.Text, box.Font);

            e.Graphics.DrawLine(Pens.Gold, 1, stringSize.Height / 2, 8, stringSize.Height / 2);
            e.Graphics.DrawLine(Pens.Gold, stringSize.Width + 8, stringSize.Height / 2, box.Width - 2, stringSize.Height / 2);

            e.Graphics.DrawLine(Pens.Gold, 1, stringSize.Height / 2, 1, box.Height - 2);
            e.Graphics.DrawLine(Pens.Gold, 1, box.Height - 2, box.Width - 2, box.Height - 2);
            e.Graphics.DrawLine(Pens.Gold, box.Width - 2, stringSize.Height / 2, box.Width - 2, box.Height - 2);
        }

        private void toolStripMenuHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens HelpEn.pdf from the Help folder under the application directory with the
                // shell's default viewer. Any exception, such as a missing file, is swallowed, and
                // nothing is shown.
                System.Diagnostics.Process.Start(AppDomain.CurrentDomain.BaseDirectory + @"\Help\HelpEn.pdf");
            }
            catch { }
        }

        /// <summary>
        /// The self-learning window is recreated on each open, with a servo form and a separate VFD
        /// form. The menu text was set in frmMain_Load to match the device type.
        /// </summary>
        private void toolStripMenuSelfLearning_Click(object sender, EventArgs e)
        {
            if (Common.GlobalVar.DeviceType == 0)
            {
                if (Application.OpenForms["frmSelfLearning"] != null)
                {
                    Application.OpenForms["frmSelfLearning"].Close();
                }
                frmSelfLearning frmSelfLearning = new frmSelfLearning();
                frmSelfLearning.MdiParent = this;
                frmSelfLearning.StartPosition = FormStartPosition.CenterScreen;
                frmSelfLearning.Show();
            }
            else if (Common.GlobalVar.DeviceType == 1)
            {
                if (Application.OpenForms["frmVFDSelfLearning"] != null)
                {
                    Application.OpenForms["frmVFDSelfLearning"].Close();
                }
                frmVFDSelfLearning fromVFDSelfLearning = new frmVFDSelfLearning();
                fromVFDSelfLearning.MdiParent = this;
                fromVFDSelfLearning.StartPosition = FormStartPosition.CenterScreen;
                fromVFDSelfLearning.Show();
            }

        }

        /// <summary>
        /// Only one upgrade window exists. Whenever Common.GlobalVar.bUpgrade is set,
        /// GetMonitorData makes no direct reads and ConnectDevice skips the version probe.
        /// </summary>
        private void toolStripMenuItemProgramBurning_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms["frmUpgrade"] == null)
            {
                frmUpgrade fromUpgrade = new frmUpgrade();
                fromUpgrade.MdiParent = this;
                fromUpgrade.StartPosition = FormStartPosition.CenterScreen;
                fromUpgrade.Show();
            }
            else
            {
                Application.OpenForms["frmUpgrade"].BringToFront();
            }
        }



        /// <summary>
        /// Same behaviour as btnParameterReset_Click, but reached through the Ctrl+R menu item.
        /// </summary>
        private void tsmParameterReset_Click(object sender, EventArgs e)
        {
            if (Common.GlobalVar.DeviceType == 0)
            {
                if (Application.OpenForms["frmParametersReset"] != null)
                {
                    Application.OpenForms["frmParametersReset"].Close();
                }
                frmParametersReset fromParametersReset = new frmParametersReset();
                fromParametersReset.MdiParent = this;
                fromParametersReset.StartPosition = FormStartPosition.CenterScreen;
                fromParametersReset.Show();
            }
            else if (Common.GlobalVar.DeviceType == 1)
            {
                if (Application.OpenForms["frmVFDParamReset"] != null)
                {
                    Application.OpenForms["frmVFDParamReset"].Close();
                }
                frmVFDParamReset frmVFDParamReset = new frmVFDParamReset();
                frmVFDParamReset.MdiParent = this;
                frmVFDParamReset.StartPosition = FormStartPosition.CenterScreen;
                frmVFDParamReset.Show();
            }
        }

        /// <summary>
        /// Same behaviour as btnSoftReset_Click, but reached through the Ctrl+S menu item.
        /// </summary>
        private void tsmSoftReset_Click(object sender, EventArgs e)
        {
            if (Common.GlobalVar.DeviceType == 0)
            {
                if (Application.OpenForms["frmSoftReset"] != null)
                {
                    Application.OpenForms["frmSoftReset"].Close();
                }
                frmSoftReset fromSoftReset = new frmSoftReset();
                fromSoftReset.MdiParent = this;
                fromSoftReset.StartPosition = FormStartPosition.CenterScreen;
                fromSoftReset.Show();
            }
            else if (Common.GlobalVar.DeviceType == 1)
            {
                if (Application.OpenForms["frmVFDSoftReset"] != null)
                {
                    Application.OpenForms["frmVFDSoftReset"].Close();
                }
                frmVFDSoftReset frmVFDSoftReset = new frmVFDSoftReset();
                frmVFDSoftReset.MdiParent = this;
                frmVFDSoftReset.StartPosition = FormStartPosition.CenterScreen;
                frmVFDSoftReset.Show();
            }
        }

        /// <summary>
        /// Same behaviour as btnAdminLogin_Click, but reached through the Ctrl+L menu item.
        /// </summary>
        private void tsmItemAdmin_Click(object sender, EventArgs e)
        {
            frmLogin frmLogin = new frmLogin();
            frmLogin.ShowDialog();//弹出登录窗
        }

        /// <summary>
        /// The system time dialog is modal and not an MDI child. Any open instance is closed before
        /// a new one is shown.
        /// </summary>
        private void tsmItemSysTime_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms["frmSysTime"] != null)
            {
                Application.OpenForms["frmSysTime"].Close();
            }
            frmSysTime frmSysTime = new frmSysTime();
            frmSysTime.StartPosition = FormStartPosition.CenterScreen;
            frmSysTime.ShowDialog();
        }

        /// <summary>
        /// Only one fan and pump window exists. SetComButtonStatus enables the menu item only for a
        /// connected VFD whose series byte is 8.
        /// </summary>
        private void tsmiFanPumpSetting_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms["FanPumpDebug"] == null)
            {
                FanPumpDebug fanPumpDebugForm = new FanPumpDebug();
                fanPumpDebugForm.MdiParent = this;
                fanPumpDebugForm.StartPosition = FormStartPosition.CenterScreen;
                fanPumpDebugForm.Show();
            }
            else
            {
                Application.OpenForms["FanPumpDebug"].BringToFront();
            }
        }

        /// <summary>
        /// Only one PV water window exists. SetComButtonStatus enables the menu item only for a
        /// connected VFD whose series byte is 9.
        /// </summary>
        private void tsmiPvWaterSetting_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms["frmPvWaterDebug"] == null)
            {
                frmPvWaterDebug pvWaterDebugForm = new frmPvWaterDebug();
                pvWaterDebugForm.MdiParent = this;
                pvWaterDebugForm.StartPosition = FormStartPosition.CenterScreen;
                pvWaterDebugForm.Show();
            }
            else
            {
                Application.OpenForms["frmPvWaterDebug"].BringToFront();
            }
        }
    }
}
