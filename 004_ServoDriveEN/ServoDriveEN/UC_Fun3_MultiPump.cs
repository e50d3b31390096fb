/*
 * Provides a WinForms page for a drive's multi-pump pressure control function, talking to the
 * device through ModbusCtrl register reads. On load it sets input hints, resets the selectors, and
 * starts a background read of the pressure range (0xFA04) and the set and feedback pressures
 * (0x700F). It then polls those two blocks every 3 seconds on the timer, and StartMonitor and
 * StopMonitor switch that polling on and off. The field uPressureRange is shared by the polling
 * code, the meter clamp and the read button. The read button clears the form and reads a fixed
 * chain of register blocks on a worker task, where each step runs only if every earlier step
 * succeeded, and then reports the overall result in one message box.
 */
using Common;
using ModbusCom;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;

namespace ServoDriveEN
{
    public partial class UC_Fun3_MultiPump : UserControl
    {
        /// <summary>
        /// Designer control fields. Controls ending in _1 and _2 come in pairs that
        /// btnGetData_Click fills from the same register word, so both group boxes always show one
        /// value.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private UserControls.WaterTextBox txtDataA929_2;
        private System.Windows.Forms.GroupBox groupBox32;
        private System.Windows.Forms.RadioButton rbDataA927_1_1;
        private System.Windows.Forms.RadioButton rbDataA927_1_0;
        private CCWin.SkinControl.SkinButton btnSetModeFreq;
        private UserControls.WaterTextBox txtDataA928_1;
        private UserControls.WaterTextBox txtDataA922_1;
        private UserControls.WaterTextBox txtDataA929_1;
        private UserControls.WaterTextBox txtDataA926_1;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Label label30;
        private UserControls.WaterTextBox txtDataA921_1;
        private UserControls.WaterTextBox txtDataA925;
        private System.Windows.Forms.Label label29;
        private UserControls.WaterTextBox txtDataA920;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.GroupBox groupBox4;
        private CCWin.SkinControl.SkinButton btnSetDataPA04;
        private System.Windows.Forms.ComboBox cmbDataUnit;
        private UserControls.WaterTextBox txtPressureMax;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label13;
        private CCWin.SkinControl.SkinButton btnSetModePres;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label17;
        private UserControls.UCMeter ucMeter1;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.RadioButton rbDataA927_2_1;
        private System.Windows.Forms.RadioButton rbDataA927_2_0;
        private CCWin.SkinControl.SkinButton btnSetData;
        private System.Windows.Forms.Label lblUnit4;
        private UserControls.WaterTextBox txtPressureSet;
        private System.Windows.Forms.Label lblPressureSetPer;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblUnit5;
        private System.Windows.Forms.Label lblDataA919;
        private UserControls.WaterTextBox txtPressureAddSet;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label lblUnit6;
        private UserControls.WaterTextBox txtPressureReduceSet;
        private System.Windows.Forms.Label lblDataA924;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.GroupBox groupBox7;
        private UserControls.WaterTextBox txtDataA928_2;
        private UserControls.WaterTextBox txtDataA922_2;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.GroupBox groupBox6;
        private UserControls.WaterTextBox txtDataA926_2;
        private System.Windows.Forms.Label label38;
        private UserControls.WaterTextBox txtDataA921_2;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label83;
        private CCWin.SkinControl.SkinButton btnSetModeManual;
        private System.Windows.Forms.ComboBox cmbCirculatingMotor4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbCirculatingMotor3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbCirculatingMotor2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbCirculatingMotor1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.ComboBox cmbInvalidMotor4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbInvalidMotor3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbInvalidMotor2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbInvalidMotor1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbManualControl;
        private System.Windows.Forms.Label label1;
        private CCWin.SkinControl.SkinGroupBox gbModeManual;
        private System.Windows.Forms.ComboBox cmbDataA911;
        private CCWin.SkinControl.SkinButton btnSetDataA911;
        private CCWin.SkinControl.SkinGroupBox skinGroupBox2;
        private System.Windows.Forms.Label label2;
        private CCWin.SkinControl.SkinButton btnSetDataA910;
        private System.Windows.Forms.RadioButton rbDataA910_1;
        private System.Windows.Forms.RadioButton rbDataA910_0;
        private CCWin.SkinControl.SkinGroupBox skinGroupBox1;
        private CCWin.SkinControl.SkinButton btnSetDataA900;
        private System.Windows.Forms.ComboBox cmbDataA900;
        private System.Windows.Forms.Label label15;
        private CCWin.SkinControl.SkinGroupBox skinGroupBox12;
        private System.Windows.Forms.Panel panel1;
        private CCWin.SkinControl.SkinGroupBox gbDataA900_2;
        private System.Windows.Forms.Label label11;
        private CCWin.SkinControl.SkinButton btnGetData;
        private System.Windows.Forms.CheckBox cbDataP003;
        private CCWin.SkinControl.SkinButton btnSetPID;
        private CCWin.SkinControl.SkinGroupBox skinGroupBox3;
        private CCWin.SkinControl.SkinGroupBox gbDataA900_1;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Label lblPressureFeedback;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lblPressureRange;
        private System.Windows.Forms.Label lblSetPressure;
        private System.Windows.Forms.Label lblUnit3;
        private System.Windows.Forms.Label lblUnit2;
        private System.Windows.Forms.Label lblUnit1;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label18;

        // 缓存 VFD 的压力量程（由 PA04 设定）
        private ushort uPressureRange = 10;
        public UC_Fun3_MultiPump()
        {
            // Only builds the controls. Timer wiring, default selections and the first device read
            // all happen in UC_Fun3_MultiPump_Load.
            InitializeComponent();
        }

        /// <summary>
        /// The 1000 ms passed here is replaced by 3000 in Load before the timer is first enabled.
        /// No SynchronizingObject is set, so Elapsed is raised on a thread-pool thread and every UI
        /// change it causes has to go through BeginInvoke.
        /// </summary>
        private System.Timers.Timer updateTimer = new System.Timers.Timer(1000);

        /// <summary>
        /// Lets only the first successful monitor read copy the device range into txtPressureMax.
        /// Later polls update the label and the meter but leave whatever the user typed in that
        /// box.
        /// </summary>
        private bool bFirst = true;

        /// <summary>
        /// Runs the one-time setup. The timer handler is attached here, so the control must be
        /// loaded before StartMonitor has any effect.
        /// </summary>
        private void UC_Fun3_MultiPump_Load(object sender, EventArgs e)
        {
            // A value of 1 in GlobalVar.VFD_P022_HZ means frequency values use a 0.1 step; any
            // other value means a 0.01 step. The hints match the scaling btnGetData_Click applies
            // to the same six boxes.
            if (GlobalVar.VFD_P022_HZ == 1)
            {
                txtDataA920.WaterText = "0.0~Max";
                txtDataA922_1.WaterText = "0.0~Max";
                txtDataA922_2.WaterText = "0.0~Max";
                txtDataA925.WaterText = "0.0~Max";
                txtDataA928_1.WaterText = "0.0~Max";
                txtDataA928_2.WaterText = "0.0~Max";
            }
            else
            {
                txtDataA920.WaterText = "0.00~Max";
                txtDataA922_1.WaterText = "0.00~Max";
                txtDataA922_2.WaterText = "0.00~Max";
                txtDataA925.WaterText = "0.00~Max";
                txtDataA928_1.WaterText = "0.00~Max";
                txtDataA928_2.WaterText = "0.00~Max";
            }
            // Index 0 is the state that btnGetData_Click also resets to, and it stays selected
            // when no register value matches an entry.
            cmbDataA900.SelectedIndex = 0;
            cmbDataA911.SelectedIndex = 0;
            cmbManualControl.SelectedIndex = 0;
            cmbInvalidMotor1.SelectedIndex = 0;
            cmbInvalidMotor2.SelectedIndex = 0;
            cmbInvalidMotor3.SelectedIndex = 0;
            cmbInvalidMotor4.SelectedIndex = 0;
            cmbCirculatingMotor1.SelectedIndex = 0;
            cmbCirculatingMotor2.SelectedIndex = 0;
            cmbCirculatingMotor3.SelectedIndex = 0;
            cmbCirculatingMotor4.SelectedIndex = 0;

            updateTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnUpdateTimer); //到达时间的时候执行事件
            updateTimer.Interval = 3000;//定时器间隔3秒
            updateTimer.AutoReset = true;//设置是执行一次（false）还是一直执行(true)
            // Kept off here so no tick can fire before the first read in the task below has
            // finished. The task turns it on afterwards.
            updateTimer.Enabled = false;

            cmbDataUnit.SelectedIndex = 0;
            // Shows the default range of 10 until the device's PA04 value arrives from the first
            // monitor read.
            txtPressureMax.Text = uPressureRange.ToString();
            ucMeter1.MaxValue = Convert.ToDecimal(uPressureRange);

            GlobalVar.bDebugMonitor = true;
            // The first read runs off the UI thread so a slow or absent device does not freeze
            // loading. Enabling the timer after it gives one immediate read, then one read every 3
            // seconds.
            Task.Factory.StartNew(() =>
            {
                GetMonitorData();
                updateTimer.Enabled = true;
            });
        }

        /// <summary>
        /// 启用监视
        /// </summary>
        private void GetMonitorData()
        {
            // 未连接时跳过本轮读取，避免发送无效 Modbus 请求导致超时堆积
            if (!GlobalVar.bDeviceConnect)
                return;
            // Every exception is swallowed so a timer tick never fails. An exception in the first
            // read also skips the 0x700F read for that round.
            try
            {
                // 读取 PA04（压力量程设定）并缓存到 uPressureRange
                ushort[] uDatasD004 = ModbusCtrl.Instance.ReadDatasRegisters(0xFA04, 1);
                // A null result leaves the previously cached range, or the default of 10, in use.
                if (uDatasD004 != null)
                {
                    // Written on a worker thread and read by the queued UI lambda, by the meter
                    // clamp below and by btnGetData_Click, which also writes it.
                    uPressureRange = uDatasD004[0];
                    // BeginInvoke queues the update without waiting. The lambda reads
                    // uPressureRange when it runs, not when it was queued.
                    this.BeginInvoke(new Action(() =>
                    {
                        lblPressureRange.Text = uPressureRange.ToString();
                        ucMeter1.MaxValue = Convert.ToDecimal(uPressureRange);
                        if (bFirst)
                        {
                            txtPressureMax.Text = uPressureRange.ToString();
                            bFirst = false;
                        }
                    }));
                }
                // Puts a 20 ms gap between back-to-back requests. btnGetData_Click uses the same
                // gap between its reads.
                Thread.Sleep(20);

                // 0x700F 读取：第 0 位为设定压力 SS1，第 1 位为反馈压力 FK
                ushort[] uDatasD015 = ModbusCtrl.Instance.ReadDatasRegisters(0x700F, 2);
                // The length check guards the access to index 1, since the reply can be shorter
                // than the two words requested.
                if (uDatasD015 != null && uDatasD015.Length >= 2)
                {
                    // The feedback is copied into a local before queuing, so the label and the
                    // clamp test use the same value.
                    ushort uFk = uDatasD015[1];
                    this.BeginInvoke(new Action(() =>
                    {
                        lblSetPressure.Text = uDatasD015[0].ToString();
                        lblPressureFeedback.Text = uFk.ToString();
                        // 压力表不能超量程，防止出现 0 的现象
                        if (uFk < uPressureRange)
                        {
                            ucMeter1.Value = uFk;
                        }
                    }));
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 定时器中断服务程序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnUpdateTimer(object sender, ElapsedEventArgs e)
        {
            // Elapsed is raised every 3 seconds whether or not the previous call has returned. The
            // Modbus reads inside are synchronous on that pool thread.
            GetMonitorData();
        }

        /// <summary>
        /// 启用压力监视（由外部 Tab 切换调用）
        /// </summary>
        public void StartMonitor()
        {
            // Resumes the 3-second polling set up in Load. The next read happens on the next tick,
            // not immediately.
            updateTimer.Enabled = true;
            GlobalVar.bDebugMonitor = true;
        }

        /// <summary>
        /// 停用压力监视（由外部 Tab 切换调用）
        /// </summary>
        public void StopMonitor()
        {
            // Stops further ticks only. A read already running still finishes, and the UI updates
            // it has queued are still applied.
            updateTimer.Enabled = false;
            GlobalVar.bDebugMonitor = false;
        }

        // 读取设置参数
        private void btnGetData_Click(object sender, EventArgs e)
        {
            // Unlike GetMonitorData, which skips silently, this path tells the user and does
            // nothing else.
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("Serial port connection not successful, please check the serial port connection!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Clears every field first, so values belonging to steps skipped after a failure stay
            // visibly empty instead of showing stale data.
            txtDataA920.Text = string.Empty;
            txtDataA921_1.Text = string.Empty;
            txtDataA922_1.Text = string.Empty;
            txtDataA925.Text = string.Empty;
            txtDataA926_1.Text = string.Empty;
            txtDataA928_1.Text = string.Empty;
            txtDataA929_1.Text = string.Empty;
            txtPressureSet.Text = string.Empty;
            txtPressureReduceSet.Text = string.Empty;
            txtPressureAddSet.Text = string.Empty;
            lblPressureSetPer.Text = "0.0%";
            lblDataA919.Text = "0.0%";
            lblDataA924.Text = "0.0%";
            txtDataA921_2.Text = string.Empty;
            txtDataA922_2.Text = string.Empty;
            txtDataA926_2.Text = string.Empty;
            txtDataA928_2.Text = string.Empty;
            txtDataA929_2.Text = string.Empty;

            // Terminal selectors go back to index 0 so that only assignments found in the reads
            // below show a terminal.
            cmbDataA900.SelectedIndex = 0;
            cmbDataA911.SelectedIndex = 0;
            cmbManualControl.SelectedIndex = 0;
            cmbInvalidMotor1.SelectedIndex = 0;
            cmbInvalidMotor2.SelectedIndex = 0;
            cmbInvalidMotor3.SelectedIndex = 0;
            cmbInvalidMotor4.SelectedIndex = 0;
            cmbCirculatingMotor1.SelectedIndex = 0;
            cmbCirculatingMotor2.SelectedIndex = 0;
            cmbCirculatingMotor3.SelectedIndex = 0;
            cmbCirculatingMotor4.SelectedIndex = 0;
            // Disabled until either the final Invoke or the fault continuation turns it back on,
            // so a second click cannot start an overlapping read chain.
            btnGetData.Enabled = false;
            try
            {
                // The chain runs on a worker task. Each UI update uses Invoke, which waits, so the
                // controls are updated before the next request is sent.
                Task.Factory.StartNew(() =>
                {
                    // bFalg gates every later step. The first failed read or bad length skips all
                    // remaining reads, and the final message then reports failure.
                    bool bFalg = true;
                    // Holds word 0 of the 0xA900 block. A value of 2 makes a failed PA01 read
                    // count as a failure of the whole chain.
                    int iMode = 0;
                    // Reads 12 words starting at 0xA900. Only words 0, 10 and 11 are shown.
                    ushort[] uDatasA9 = ModbusCtrl.Instance.ReadDatasRegisters(0xA900, 12);
                    if (uDatasA9 != null)
                    {
                        if (uDatasA9.Length >= 12)
                        {
                            iMode = uDatasA9[0];
                            this.Invoke(new Action(() =>
                            {
                                // The register value is used directly as the combo index. For
                                // example, 2 selects the third entry, and 3 or more leaves index
                                // 0.
                                if (uDatasA9[0] < 3)
                                {
                                    cmbDataA900.SelectedIndex = uDatasA9[0];
                                }
                                // Word 10 is treated as a flag: 0 checks rbDataA910_0, and any
                                // other value checks rbDataA910_1.
                                if (uDatasA9[10] == 0)
                                {
                                    rbDataA910_0.Checked = true;
                                }
                                else
                                {
                                    rbDataA910_1.Checked = true;
                                }
                                // Word 11 values 0 to 8 become the combo index. Larger values
                                // leave the reset index 0.
                                if (uDatasA9[11] < 9)
                                {
                                    cmbDataA911.SelectedIndex = uDatasA9[11];
                                }
                            }));
                        }
                        else
                        {
                            bFalg = false;
                            MyLog.WriteToLogList("Error in reading parameter data length for multi pump control function [A900~A911]!");
                        }
                    }
                    else
                    {
                        bFalg = false;
                        MyLog.WriteToLogList("Failed to read the parameters of the multi pump control function [A900~A911]!");
                    }
                    if (bFalg)
                    {
                        Thread.Sleep(20);
                        // Reads 11 words starting at 0xA913. Word 0 goes to lblDataA919, and the
                        // following words fill the A920 to A929 fields.
                        ushort[] uDatasA919 = ModbusCtrl.Instance.ReadDatasRegisters(0xA913, 11);
                        if (uDatasA919 != null)
                        {
                            if (uDatasA919.Length >= 11)
                            {
                                this.Invoke(new Action(() =>
                                {
                                    // The word is scaled by 0.1 and shown as a percentage without
                                    // a fixed format.
                                    lblDataA919.Text = (uDatasA919[0] * 0.1).ToString() + "%";
                                    // Words 1, 3, 6 and 9 follow the frequency step chosen in
                                    // Load. A raw 5000 shows as "500.0" when VFD_P022_HZ is 1 and
                                    // as "50.00" otherwise.
                                    if (GlobalVar.VFD_P022_HZ == 1)
                                    {
                                        txtDataA920.Text = (uDatasA919[1] * 0.1).ToString("f1");
                                        txtDataA922_1.Text = (uDatasA919[3] * 0.1).ToString("f1");
                                        txtDataA922_2.Text = (uDatasA919[3] * 0.1).ToString("f1");
                                        txtDataA925.Text = (uDatasA919[6] * 0.1).ToString("f1");
                                        txtDataA928_1.Text = (uDatasA919[9] * 0.1).ToString("f1");
                                        txtDataA928_2.Text = (uDatasA919[9] * 0.1).ToString("f1");
                                    }
                                    else
                                    {
                                        txtDataA920.Text = (uDatasA919[1] * 0.01).ToString("f2");
                                        txtDataA922_1.Text = (uDatasA919[3] * 0.01).ToString("f2");
                                        txtDataA922_2.Text = (uDatasA919[3] * 0.01).ToString("f2");
                                        txtDataA925.Text = (uDatasA919[6] * 0.01).ToString("f2");
                                        txtDataA928_1.Text = (uDatasA919[9] * 0.01).ToString("f2");
                                        txtDataA928_2.Text = (uDatasA919[9] * 0.01).ToString("f2");
                                    }
                                    // Words 2, 7 and 10 always use a 0.1 step whatever the
                                    // frequency setting, so a raw 125 shows as "12.5".
                                    txtDataA921_1.Text = (uDatasA919[2] * 0.1).ToString("f1");
                                    txtDataA921_2.Text = (uDatasA919[2] * 0.1).ToString("f1");
                                    lblDataA924.Text = (uDatasA919[5] * 0.1).ToString() + "%";
                                    txtDataA926_1.Text = (uDatasA919[7] * 0.1).ToString("f1");
                                    txtDataA926_2.Text = (uDatasA919[7] * 0.1).ToString("f1");
                                    // Word 8 drives both radio groups together: 0 checks both _0
                                    // buttons, and any other value checks both _1 buttons.
                                    if (uDatasA919[8] == 0)
                                    {
                                        rbDataA927_1_0.Checked = true;
                                        rbDataA927_2_0.Checked = true;
                                    }
                                    else
                                    {
                                        rbDataA927_1_1.Checked = true;
                                        rbDataA927_2_1.Checked = true;
                                    }
                                    txtDataA929_1.Text = (uDatasA919[10] * 0.1).ToString("f1");
                                    txtDataA929_2.Text = (uDatasA919[10] * 0.1).ToString("f1");
                                }));
                                Thread.Sleep(20);
                                // PA01~PA04：PID设定值(0.1%) / 压力量程 PA04
                                ushort[] vfdD007 = ModbusCtrl.Instance.ReadDatasRegisters(0xFA01, 4);
                                if (vfdD007 != null)
                                {
                                    double dSetPer = vfdD007[0] * 0.1;
                                    ushort uDataPA04 = vfdD007[3];
                                    // Refreshes the cached range on this worker thread, so the
                                    // monitor clamp and the meter's later updates use the value
                                    // just read.
                                    uPressureRange = uDataPA04;
                                    this.Invoke(new Action(() =>
                                    {
                                        txtPressureMax.Text = uDataPA04.ToString();
                                        lblPressureSetPer.Text = dSetPer.ToString() + "%";
                                        // The pressure setpoint is range × percent ÷ 100. With a
                                        // range of 10 and word 0 at 500, that is 50.0%, which
                                        // works out to 5.
                                        txtPressureSet.Text = (uDataPA04 * dSetPer * 0.01).ToString();
                                    }));
                                }
                                else
                                {
                                    // Failure here is fatal only when the mode word read from
                                    // 0xA900 is 2. In every other mode it is only logged and the
                                    // chain continues.
                                    if (iMode == 2)
                                    {
                                        bFalg = false;
                                    }
                                    MyLog.WriteToLogList("Failed to read PID setting value [PA01] parameter!");
                                }
                            }
                            else
                            {
                                bFalg = false;
                                MyLog.WriteToLogList("Error in reading parameter data length for multi pump control function [A919~A929]!");
                            }
                        }
                        else
                        {
                            bFalg = false;
                            MyLog.WriteToLogList("Failed to read the parameters of the multi pump control function [A919~A929]!");
                        }
                    }
                    if (bFalg)
                    {
                        Thread.Sleep(20);
                        // P400~P407：S1~S8 多功能端子配置
                        ushort[] uDatasP4 = ModbusCtrl.Instance.ReadDatasRegisters(0xF400, 8);
                        if (uDatasP4 != null)
                        {
                            this.Invoke(new Action(() =>
                            {
                                // A code found at terminal i selects index i+1 in the matching
                                // combo, so a word 2 of 72 sets cmbInvalidMotor1 to index 3. If
                                // two terminals carry the same code, the later one wins.
                                for (int i = 0; i < 8; i++)
                                {
                                    if (uDatasP4[i] == 67)
                                    {
                                        cmbManualControl.SelectedIndex = i + 1;
                                    }
                                    else if (uDatasP4[i] == 72)
                                    {
                                        cmbInvalidMotor1.SelectedIndex = i + 1;
                                    }
                                    else if (uDatasP4[i] == 73)
                                    {
                                        cmbInvalidMotor2.SelectedIndex = i + 1;
                                    }
                                    else if (uDatasP4[i] == 74)
                                    {
                                        cmbInvalidMotor3.SelectedIndex = i + 1;
                                    }
                                    else if (uDatasP4[i] == 75)
                                    {
                                        cmbInvalidMotor4.SelectedIndex = i + 1;
                                    }
                                }
                            }));
                        }
                        else
                        {
                            bFalg = false;
                            MyLog.WriteToLogList("Failed to read the parameters of S1~S8 multifunctional terminals [P400~P407]!");
                        }
                    }
                    if (bFalg)
                    {
                        Thread.Sleep(20);
                        // P501~P505：多功能输出端子配置
                        ushort[] uDatasP5 = ModbusCtrl.Instance.ReadDatasRegisters(0xF501, 5);
                        if (uDatasP5 != null)
                        {
                            this.Invoke(new Action(() =>
                            {
                                // A match at word i selects combo index i+1, so this block fills
                                // indexes 1 to 5.
                                for (int i = 0; i < 5; i++)
                                {
                                    if (uDatasP5[i] == 51)
                                    {
                                        cmbCirculatingMotor1.SelectedIndex = 0 + i + 1;
                                    }
                                    else if (uDatasP5[i] == 52)
                                    {
                                        cmbCirculatingMotor2.SelectedIndex = 0 + i + 1;
                                    }
                                    else if (uDatasP5[i] == 53)
                                    {
                                        cmbCirculatingMotor3.SelectedIndex = 0 + i + 1;
                                    }
                                    else if (uDatasP5[i] == 54)
                                    {
                                        cmbCirculatingMotor4.SelectedIndex = 0 + i + 1;
                                    }
                                }
                            }));
                        }
                        else
                        {
                            bFalg = false;
                            MyLog.WriteToLogList("Failed to read the parameters of the multifunctional output terminals [P501~P505]!");
                        }
                    }
                    if (bFalg)
                    {
                        Thread.Sleep(20);
                        // P524~P528：外部扩展多功能端子配置
                        ushort[] uDatasP524 = ModbusCtrl.Instance.ReadDatasRegisters(0xF518, 5);
                        if (uDatasP524 != null)
                        {
                            this.Invoke(new Action(() =>
                            {
                                // A match at word i selects index i+6, placing these terminals at
                                // indexes 6 to 10. Because this step runs after the 0xF501 step, a
                                // match here replaces one found there: a word 0 of 53 sets
                                // cmbCirculatingMotor3 to 6.
                                for (int i = 0; i < 5; i++)
                                {
                                    if (uDatasP524[i] == 51)
                                    {
                                        cmbCirculatingMotor1.SelectedIndex = 0 + i + 6;
                                    }
                                    else if (uDatasP524[i] == 52)
                                    {
                                        cmbCirculatingMotor2.SelectedIndex = 0 + i + 6;
                                    }
                                    else if (uDatasP524[i] == 53)
                                    {
                                        cmbCirculatingMotor3.SelectedIndex = 0 + i + 6;
                                    }
                                    else if (uDatasP524[i] == 54)
                                    {
                                        cmbCirculatingMotor4.SelectedIndex = 0 + i + 6;
                                    }
                                }
                            }));
                        }
                        else
                        {
                            bFalg = false;
                            MyLog.WriteToLogList("Failed to read the parameters of external extension multifunctional terminals [P524~P528]!");
                        }
                    }
                    if (bFalg)
                    {
                        Thread.Sleep(20);
                        // P003：运行指令通道
                        ushort[] uDatasP003 = ModbusCtrl.Instance.ReadDatasRegisters(0xF003, 1);
                        if (uDatasP003 != null)
                        {
                            this.Invoke(new Action(() =>
                            {
                                cbDataP003.Checked = (uDatasP003[0] == 8) ? true : false;
                            }));
                        }
                        else
                        {
                            bFalg = false;
                            MyLog.WriteToLogList("Failed to read the parameters of the running instruction channel [P003]!");
                        }
                    }
                    // Always runs when the task body completes without throwing. It shows one
                    // summary message and turns the button back on.
                    this.Invoke(new Action(() =>
                    {
                        if (bFalg)
                        {
                            MessageBox.Show("Successfully read parameters related to multi pump control function!", "OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("Failed to read parameters related to multi pump control function!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        btnGetData.Enabled = true;
                    }));
                }).ContinueWith(t =>
                {
                    MyLog.WriteToLogList("Failed to read parameters related to multi pump control function: " + t.Exception.GetBaseException().Message);
                    MessageBox.Show("Failed to read parameters related to multi pump control function!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    btnGetData.Enabled = true;
                }, CancellationToken.None, TaskContinuationOptions.OnlyOnFaulted, TaskScheduler.FromCurrentSynchronizationContext());
            }
            catch
            {
                // Catches exceptions thrown while starting the task or building the scheduler,
                // before any background work exists to re-enable the button.
                this.btnGetData.Enabled = true;
            }
        }
    }
}
