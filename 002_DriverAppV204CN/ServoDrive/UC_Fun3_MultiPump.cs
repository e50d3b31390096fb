/*
 * Reads a drive's multi-pump control settings over Modbus into a WinForms panel and shows a live
 * pressure gauge. On load it sizes fonts to the screen DPI, sets input hints and default
 * selections, then polls the pressure range, setpoint and feedback on a worker thread, repeated by
 * a timer. StartMonitor and StopMonitor let the host pause and resume that polling. The read
 * button runs a chain of register reads on a worker thread, stopping at the first failing stage,
 * and pushes each block into the controls through Invoke before reporting success or failure.
 * uPressureRange is written by both the poller and the read chain, and the global device-connected
 * flag gates both.
 */
using CCWin.SkinControl;
using Common;
using ModbusCom;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ServoDrive
{
    public partial class UC_Fun3_MultiPump : UserControl
    {
        /// <summary>
        /// Designer-managed container; the controls declared below are created and laid out by
        /// InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private CCWin.SkinControl.SkinGroupBox skinGroupBox12;
        private CCWin.SkinControl.SkinGroupBox skinGroupBox1;
        private System.Windows.Forms.RadioButton rbDataA910_1;
        private System.Windows.Forms.RadioButton rbDataA910_0;
        private CCWin.SkinControl.SkinGroupBox skinGroupBox2;
        private System.Windows.Forms.ComboBox cmbDataA911;
        private System.Windows.Forms.Label label2;
        private CCWin.SkinControl.SkinGroupBox gbModeManual;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbInvalidMotor4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbInvalidMotor3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbInvalidMotor2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbInvalidMotor1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbManualControl;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cmbCirculatingMotor4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbCirculatingMotor3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbCirculatingMotor2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbCirculatingMotor1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cmbDataA900;
        private CCWin.SkinControl.SkinGroupBox skinGroupBox3;
        private System.Windows.Forms.CheckBox cbDataP003;
        private CCWin.SkinControl.SkinGroupBox gbDataA900_1;
        private System.Windows.Forms.GroupBox groupBox32;
        private System.Windows.Forms.RadioButton rbDataA927_1_1;
        private System.Windows.Forms.RadioButton rbDataA927_1_0;
        private UserControls.WaterTextBox txtDataA928_1;
        private UserControls.WaterTextBox txtDataA922_1;
        private UserControls.WaterTextBox txtDataA929_1;
        private UserControls.WaterTextBox txtDataA926_1;
        private UserControls.WaterTextBox txtDataA921_1;
        private UserControls.WaterTextBox txtDataA925;
        private System.Windows.Forms.Label label29;
        private UserControls.WaterTextBox txtDataA920;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label label11;
        private CCWin.SkinControl.SkinGroupBox gbDataA900_2;
        /// <summary>
        /// Pressure gauge; its MaxValue follows uPressureRange and its Value shows the polled
        /// feedback while that stays below the range.
        /// </summary>
        private UserControls.UCMeter ucMeter1;
        private CCWin.SkinControl.SkinButton btnGetData;
        private CCWin.SkinControl.SkinButton btnSetData;
        private System.Windows.Forms.GroupBox groupBox3;
        private UserControls.WaterTextBox txtPressureAddSet;
        private System.Windows.Forms.Label lblDataA919;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.GroupBox groupBox2;
        private UserControls.WaterTextBox txtPressureSet;
        private System.Windows.Forms.Label lblPressureSetPer;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.GroupBox groupBox5;
        private UserControls.WaterTextBox txtPressureReduceSet;
        private System.Windows.Forms.Label lblDataA924;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.RadioButton rbDataA927_2_1;
        private System.Windows.Forms.RadioButton rbDataA927_2_0;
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
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.GroupBox groupBox10;
        private UserControls.WaterTextBox txtDataA929_2;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox4;
        private CCWin.SkinControl.SkinButton btnSetDataPA04;
        private System.Windows.Forms.ComboBox cmbDataUnit;
        private UserControls.WaterTextBox txtPressureMax;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Label lblPressureFeedback;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label lblPressureRange;
        private System.Windows.Forms.Label lblSetPressure;
        private System.Windows.Forms.Label lblUnit3;
        private System.Windows.Forms.Label lblUnit2;
        private System.Windows.Forms.Label lblUnit1;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private CCWin.SkinControl.SkinButton btnSetPID;
        private CCWin.SkinControl.SkinButton btnSetDataA900;
        private CCWin.SkinControl.SkinButton btnSetDataA910;
        private CCWin.SkinControl.SkinButton btnSetDataA911;
        private CCWin.SkinControl.SkinButton btnSetModeManual;
        private CCWin.SkinControl.SkinButton btnSetModeFreq;
        private CCWin.SkinControl.SkinButton btnSetModePres;
        private System.Windows.Forms.Label lblUnit6;
        private System.Windows.Forms.Label lblUnit5;
        private System.Windows.Forms.Label lblUnit4;

        /// <summary>
        /// Load changes the interval to 3000 ms before enabling the timer. No SynchronizingObject
        /// is set here, so Elapsed runs on a thread-pool thread, which is why GetMonitorData
        /// marshals its UI work with BeginInvoke.
        /// </summary>
        private System.Timers.Timer updateTimer = new System.Timers.Timer(1000);  //监控数据刷新定时器赋初值，并设置时间间隔为1000毫秒
        /// <summary>
        /// Upper limit of the pressure gauge, 10 until a read succeeds. GetMonitorData overwrites
        /// it from one register and the read button overwrites it from PA04, so whichever ran last
        /// wins.
        /// </summary>
        private ushort uPressureRange = 10;
        /// <summary>
        /// Lets only the first successful range poll copy the range into txtPressureMax; later
        /// polls update the label and gauge but leave that text box as it is.
        /// </summary>
        private bool bFirst = true;

        /// <summary>
        /// Only builds the designer controls; fonts, defaults, the timer and the first poll are all
        /// set up in the Load handler.
        /// </summary>
        public UC_Fun3_MultiPump()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the control loads and prepares the UI in order: fonts, input hints,
        /// default selections, timer wiring, gauge range, and finally the first background poll.
        /// </summary>
        private void UC_Fun3_MultiPump_Load(object sender, EventArgs e)
        {
            // Shrinks button and radio fonts on scaled displays. For example, DPI 1.25 gives 8 pt
            // buttons and 9 pt radios, and DPI 2.0 gives 7 pt and 8 pt. At DPI 1.0 or below
            // neither branch runs and the designer sizes stay.
            if ((GlobalVar.DPI > 1.0f) && GlobalVar.DPI < 1.7f)
            {
                btnSetDataA900.Font = new Font(btnSetDataA900.Font.Name, 8.0f, btnSetDataA900.Font.Style);
                btnSetDataA910.Font = new Font(btnSetDataA910.Font.Name, 8.0f, btnSetDataA910.Font.Style);
                rbDataA910_0.Font = new Font(rbDataA910_0.Font.Name, 9.0f, rbDataA910_0.Font.Style);
                rbDataA910_1.Font = new Font(rbDataA910_1.Font.Name, 9.0f, rbDataA910_1.Font.Style);
                btnSetPID.Font = new Font(btnSetPID.Font.Name, 8.0f, btnSetPID.Font.Style);
                btnSetDataA911.Font = new Font(btnSetDataA911.Font.Name, 8.0f, btnSetDataA911.Font.Style);
                btnSetModeManual.Font = new Font(btnSetModeManual.Font.Name, 8.0f, btnSetModeManual.Font.Style);
                btnSetDataPA04.Font = new Font(btnSetDataPA04.Font.Name, 8.0f, btnSetDataPA04.Font.Style);
                btnSetModeFreq.Font = new Font(btnSetModeFreq.Font.Name, 8.0f, btnSetModeFreq.Font.Style);
                btnSetModePres.Font = new Font(btnSetModePres.Font.Name, 8.0f, btnSetModePres.Font.Style);
                btnGetData.Font = new Font(btnGetData.Font.Name, 8.0f, btnGetData.Font.Style);
                rbDataA927_2_0.Font = new Font(rbDataA927_2_0.Font.Name, 9.0f, rbDataA927_2_0.Font.Style);
                rbDataA927_2_1.Font = new Font(rbDataA927_2_1.Font.Name, 9.0f, rbDataA927_2_1.Font.Style);
                rbDataA927_1_0.Font = new Font(rbDataA927_2_0.Font.Name, 9.0f, rbDataA927_2_0.Font.Style);
                rbDataA927_1_1.Font = new Font(rbDataA927_2_1.Font.Name, 9.0f, rbDataA927_2_0.Font.Style);
            }
            else if (GlobalVar.DPI >= 1.7f)
            {
                btnSetDataA900.Font = new Font(btnSetDataA900.Font.Name, 7.0f, btnSetDataA900.Font.Style);
                btnSetDataA910.Font = new Font(btnSetDataA910.Font.Name, 7.0f, btnSetDataA910.Font.Style);
                rbDataA910_0.Font = new Font(rbDataA910_0.Font.Name, 8.0f, rbDataA910_0.Font.Style);
                rbDataA910_1.Font = new Font(rbDataA910_1.Font.Name, 8.0f, rbDataA910_1.Font.Style);
                btnSetPID.Font = new Font(btnSetPID.Font.Name, 7.0f, btnSetPID.Font.Style);
                btnSetDataA911.Font = new Font(btnSetDataA911.Font.Name, 7.0f, btnSetDataA911.Font.Style);
                btnSetModeManual.Font = new Font(btnSetModeManual.Font.Name, 7.0f, btnSetModeManual.Font.Style);
                btnSetDataPA04.Font = new Font(btnSetDataPA04.Font.Name, 7.0f, btnSetDataPA04.Font.Style);
                btnSetModeFreq.Font = new Font(btnSetModeFreq.Font.Name, 7.0f, btnSetModeFreq.Font.Style);
                btnSetModePres.Font = new Font(btnSetModePres.Font.Name, 7.0f, btnSetModePres.Font.Style);
                btnGetData.Font = new Font(btnGetData.Font.Name, 7.0f, btnGetData.Font.Style);
                rbDataA927_1_0.Font = new Font(rbDataA927_2_0.Font.Name, 8.0f, rbDataA927_2_0.Font.Style);
                rbDataA927_1_1.Font = new Font(rbDataA927_2_1.Font.Name, 8.0f, rbDataA927_2_0.Font.Style);
                rbDataA927_2_0.Font = new Font(rbDataA927_2_0.Font.Name, 8.0f, rbDataA927_2_0.Font.Style);
                rbDataA927_2_1.Font = new Font(rbDataA927_2_1.Font.Name, 8.0f, rbDataA927_2_1.Font.Style);
            }

            // The hint's decimal places match the scaling btnGetData applies to the same boxes:
            // one decimal (raw × 0.1) when VFD_P022_HZ is 1, two decimals (raw × 0.01) for any
            // other value.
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

            // Index 0 is the "nothing assigned" entry. btnGetData resets to it, and its terminal
            // scans only write indexes from 1 upward, so a function found on no terminal stays at
            // 0.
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

            // The handler is attached here and nowhere else in this class. The interval set here
            // replaces the 1000 ms given in the field initializer.
            updateTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnUpdateTimer);//到达时间的时候执行事件；
            updateTimer.Interval = 3000;                                                //设置间隔时间；
            updateTimer.AutoReset = true;                                               //设置是执行一次（false）还是一直执行(true)；
            // The timer stays off here; the background task below enables it only after the first
            // poll, so ticks start 3 s after that first read returns.
            updateTimer.Enabled = false;                                                //是否执行System.Timers.Timer.Elapsed事件； 

            // Before any device read, the max-pressure box and the gauge start from the default
            // range of 10.
            cmbDataUnit.SelectedIndex = 0;
            txtPressureMax.Text = uPressureRange.ToString();
            ucMeter1.MaxValue = Convert.ToDecimal(uPressureRange);

            // Same global flag that StartMonitor and StopMonitor set together with the timer.
            GlobalVar.bDebugMonitor = true;
            // The first poll does blocking Modbus reads, so it runs off the UI thread. If the
            // device is not connected, GetMonitorData returns at once and the timer is still
            // enabled, so polling retries every tick.
            Task.Factory.StartNew(() =>
            {
                GetMonitorData();
                updateTimer.Enabled = true;
            });
        }

        /// <summary>
        /// 获取PID监控数据
        /// </summary>
        private void GetMonitorData()
        {
            // Without a connection no register is read and the displayed values keep whatever they
            // last showed.
            if (GlobalVar.bDeviceConnect == false) return;

            // Every exception in the poll is swallowed, so a failed read costs one refresh and the
            // timer keeps running.
            try
            {
                // 获取压力反馈量程
                ushort[] uDatasPB = ModbusCtrl.Instance.ReadDatasRegisters((ushort)64004, 1);
                // A null result means the read failed; the range and the gauge keep their previous
                // values.
                if (uDatasPB != null)
                {
                    // The range is stored on the worker thread before the UI update, so the
                    // setpoint and feedback read below are already compared against the new value.
                    uPressureRange = uDatasPB[0];

                    // BeginInvoke queues the update without waiting, so the poll goes on to the
                    // next read while the UI thread applies this one.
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

                // Leaves a 20 ms gap between consecutive register requests; the read chain in
                // btnGetData spaces its reads the same way.
                Thread.Sleep(20);

                // 获取压力给定+压力反馈
                ushort[] uDatasD015 = ModbusCtrl.Instance.ReadDatasRegisters((ushort)28687, 2);
                // Index 0 of this two-register block is shown as the setpoint and index 1 as the
                // feedback. A shorter reply updates nothing.
                if (uDatasD015 != null)
                {
                    if (uDatasD015.Length >= 2)
                    {
                        ushort uPressure = uDatasD015[1];

                        this.BeginInvoke(new Action(() =>
                        {
                            lblSetPressure.Text = uDatasD015[0].ToString();

                            lblPressureFeedback.Text = uPressure.ToString();
                            // The gauge moves only while feedback is strictly below the range.
                            // With range 10, a feedback of 12 (or exactly 10) still shows in the
                            // label, but the needle stays at its last value.
                            if (uPressure < uPressureRange)
                            {
                                ucMeter1.Value = Convert.ToDecimal(uPressure);
                            }
                        }));
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 刷新PID监控数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnUpdateTimer(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Fires every interval from the timer's thread-pool thread and just reruns the same
            // poll used at load.
            GetMonitorData();
        }

        /// <summary>
        /// 启动监控
        /// </summary>
        public void StartMonitor()
        {
            // Resumes polling; the next poll happens one interval later, not immediately.
            updateTimer.Enabled = true;
            GlobalVar.bDebugMonitor = true;
        }

        /// <summary>
        /// 停止监控
        /// </summary>
        public void StopMonitor()
        {
            // Disables further ticks and clears the shared monitor flag; the values already shown
            // stay on screen.
            updateTimer.Enabled = false;
            GlobalVar.bDebugMonitor = false;
        }

        /// <summary>
        /// 读取参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetData_Click(object sender, EventArgs e)
        {
            // The read chain needs a live connection, so the user gets an error box and nothing is
            // cleared or read.
            if (GlobalVar.bDeviceConnect == false)
            {
                MessageBox.Show("串口未连接成功，请检查串口连接！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // All target fields are cleared first, so after a read that fails partway, fields from
            // stages that never ran stay blank rather than showing old data.
            txtDataA920.Text = "";
            txtDataA921_1.Text = "";
            txtDataA922_1.Text = "";
            txtDataA925.Text = "";
            txtDataA926_1.Text = "";
            txtDataA928_1.Text = "";
            txtDataA929_1.Text = "";
            txtPressureSet.Text = "";
            txtPressureReduceSet.Text = "";
            txtPressureAddSet.Text = "";
            lblPressureSetPer.Text = "0.0%";
            lblDataA919.Text = "0.0%";
            lblDataA924.Text = "0.0%";

            txtDataA921_2.Text = "";
            txtDataA922_2.Text = "";
            txtDataA926_2.Text = "";
            txtDataA928_2.Text = "";
            txtDataA929_2.Text = "";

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

            // Disabling the button prevents two read chains from running at once. Every exit path
            // re-enables it: the final Invoke, the faulted continuation, and the outer catch.
            btnGetData.Enabled = false;

            try
            {
                // All reads run on a worker thread. Each UI update uses the blocking Invoke, so a
                // block's values are in the controls before the next register request starts.
                Task.Factory.StartNew(() =>
                {
                    // Success flag for the chain; each later stage runs only while it is still
                    // true, so the first failing stage skips all the rest.
                    bool bFalg = true;
                    // Keeps the first register of this block so the PA01 stage can decide whether
                    // its own failure should fail the whole read.
                    int iDataA900 = 0;

                    // From this 12-register block only indexes 0, 10 and 11 are used; the others
                    // are read but not shown.
                    ushort[] uDatasA9 = ModbusCtrl.Instance.ReadDatasRegisters((ushort)43264, 12);
                    if (uDatasA9 != null)
                    {
                        if (uDatasA9.Length >= 12)
                        {
                            iDataA900 = uDatasA9[0];

                            this.Invoke(new Action(() =>
                            {
                                // Values of 3 or more leave cmbDataA900 at its reset index 0
                                // instead of selecting a missing entry.
                                if (uDatasA9[0] < 3)
                                {
                                    cmbDataA900.SelectedIndex = uDatasA9[0];
                                }

                                // Zero checks rbDataA910_0; any nonzero value checks rbDataA910_1.
                                if (uDatasA9[10] == 0)
                                {
                                    rbDataA910_0.Checked = true;
                                }
                                else
                                {
                                    rbDataA910_1.Checked = true;
                                }

                                // Values of 9 or more leave cmbDataA911 at index 0.
                                if (uDatasA9[11] < 9)
                                {
                                    cmbDataA911.SelectedIndex = uDatasA9[11];
                                }
                            }));
                        }
                        else
                        {
                            bFalg = false;
                            MyLog.WriteToLogList("读取多泵控制功能[A900~A911]参数数据长度错误！");
                        }
                    }
                    else
                    {
                        bFalg = false;
                        MyLog.WriteToLogList("读取多泵控制功能[A900~A911]参数失败！");
                    }


                    if (bFalg)
                    {
                        Thread.Sleep(20);
                        // This 11-register block fills the A919–A929 fields in order: index 0 goes
                        // to lblDataA919, index 1 to txtDataA920, and so on. Index 4 is read but
                        // not shown.
                        ushort[] uDatasA919 = ModbusCtrl.Instance.ReadDatasRegisters((ushort)43283, 11);
                        if (uDatasA919 != null)
                        {
                            if (uDatasA919.Length >= 11)
                            {
                                this.Invoke(new Action(() =>
                                {
                                    // Raw tenths of a percent, e.g. 500 becomes "50%". No fixed
                                    // format is given, so whole values show no decimal.
                                    lblDataA919.Text = (uDatasA919[0] * 0.1).ToString() + "%";

                                    // The frequency-style fields share one scale switch; a raw
                                    // value of 1234 shows as "123.4" when VFD_P022_HZ is 1,
                                    // otherwise as "12.34".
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

                                    // These fields always use tenths with one decimal, whatever
                                    // the VFD_P022_HZ setting.
                                    txtDataA921_1.Text = (uDatasA919[2] * 0.1).ToString("f1");
                                    txtDataA921_2.Text = (uDatasA919[2] * 0.1).ToString("f1");
                                    lblDataA924.Text = (uDatasA919[5] * 0.1).ToString() + "%";
                                    txtDataA926_1.Text = (uDatasA919[7] * 0.1).ToString("f1");
                                    txtDataA926_2.Text = (uDatasA919[7] * 0.1).ToString("f1");

                                    // One register drives both radio pairs, so the _1 and _2
                                    // copies always show the same choice: zero picks the _0
                                    // buttons, anything else the _1 buttons.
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
                                // Index 0 (PA01) holds the setpoint percentage in tenths and index
                                // 3 (PA04) the pressure range.
                                ushort[] uDatasPA = ModbusCtrl.Instance.ReadDatasRegisters((ushort)64001, 4);// PA01、PA02、PA03、PA04
                                if (uDatasPA != null)
                                {
                                    double dSetPer = uDatasPA[0] * 0.1;
                                    ushort uDataPA04 = uDatasPA[3];
                                    // Writes the shared range read by the poller, so the gauge
                                    // limit follows PA04 from the next poll on.
                                    uPressureRange = uDataPA04;

                                    this.Invoke(new Action(() =>
                                    {
                                        txtPressureMax.Text = uDataPA04.ToString();
                                        lblPressureSetPer.Text = dSetPer.ToString() + "%";
                                        // Converts the percentage into a pressure. For example,
                                        // PA04 = 10 and PA01 raw 500 give 50%, so 10 × 50 × 0.01 =
                                        // 5.
                                        txtPressureSet.Text = (uDataPA04 * dSetPer * 0.01).ToString();
                                    }));
                                }
                                else
                                {
                                    // A failed PA01–PA04 read stops the chain only when the first
                                    // register of the A900 block was 2; for any other value it is
                                    // just logged and the later stages still run.
                                    if (iDataA900 == 2)
                                    {
                                        bFalg = false;
                                    }

                                    MyLog.WriteToLogList("读取PID设定值[PA01]参数失败！");
                                }
                            }
                            else
                            {
                                bFalg = false;
                                MyLog.WriteToLogList("读取多泵控制功能[A919~A929]参数数据长度错误！");
                            }
                        }
                        else
                        {
                            bFalg = false;
                            MyLog.WriteToLogList("读取多泵控制功能[A919~A929]参数失败！");
                        }
                    }

                    if (bFalg)
                    {
                        Thread.Sleep(20);
                        ushort[] uDatasP4 = ModbusCtrl.Instance.ReadDatasRegisters((ushort)62464, 8); //多功能端子输入功能设置：P400~P407
                        if (uDatasP4 != null)
                        {
                            this.Invoke(new Action(() =>
                            {
                                // Each of the 8 input terminals is checked for the function codes
                                // below; a match selects index i + 1 in the matching combo. For
                                // example, code 72 at position 2 selects index 3 in
                                // cmbInvalidMotor1. If two terminals carry the same code, the
                                // later one wins.
                                for (int i = 0; i < 8; i++)
                                {
                                    if (uDatasP4[i] == 67)          // PID控制
                                    {
                                        cmbManualControl.SelectedIndex = i + 1;
                                    }
                                    else if (uDatasP4[i] == 72)    // 多泵-1号泵无效
                                    {
                                        cmbInvalidMotor1.SelectedIndex = i + 1;
                                    }
                                    else if (uDatasP4[i] == 73)    // 多泵-2号泵无效
                                    {
                                        cmbInvalidMotor2.SelectedIndex = i + 1;
                                    }
                                    else if (uDatasP4[i] == 74)    // 多泵-3号泵无效
                                    {
                                        cmbInvalidMotor3.SelectedIndex = i + 1;
                                    }
                                    else if (uDatasP4[i] == 75)    // 多泵-4号泵无效
                                    {
                                        cmbInvalidMotor4.SelectedIndex = i + 1;
                                    }
                                }
                            }));
                        }
                        else
                        {
                            bFalg = false;
                            MyLog.WriteToLogList("读取S1~S8多功能端子[P400~P407]参数失败！");
                        }
                    }

                    if (bFalg)
                    {
                        Thread.Sleep(20);
                        ushort[] uDatasP5 = ModbusCtrl.Instance.ReadDatasRegisters((ushort)62721, 5); //多功能输出端子：P501~P505
                        if (uDatasP5 != null)
                        {
                            this.Invoke(new Action(() =>
                            {
                                // The 5 local outputs map to combo indexes 1–5 (position i gives i
                                // + 1).
                                for (int i = 0; i < 5; i++)
                                {
                                    if (uDatasP5[i] == 51)     // 多泵-1号泵运行中
                                    {
                                        cmbCirculatingMotor1.SelectedIndex = i + 1;
                                    }
                                    else if (uDatasP5[i] == 52)// 多泵-2号泵运行中
                                    {
                                        cmbCirculatingMotor2.SelectedIndex = i + 1;
                                    }
                                    else if (uDatasP5[i] == 53)// 多泵-3号泵运行中
                                    {
                                        cmbCirculatingMotor3.SelectedIndex = i + 1;
                                    }
                                    else if (uDatasP5[i] == 54)// 多泵-4号泵运行中
                                    {
                                        cmbCirculatingMotor4.SelectedIndex = i + 1;
                                    }
                                }
                            }));
                        }
                        else
                        {
                            bFalg = false;
                            MyLog.WriteToLogList("读取多功能输出端子[P501~P505]参数失败！");
                        }
                    }

                    if (bFalg)
                    {
                        Thread.Sleep(20);
                        // Runs after the local-output scan, so a pump-running code found on an
                        // extension terminal replaces any local match.
                        ushort[] uDatasP524 = ModbusCtrl.Instance.ReadDatasRegisters((ushort)62744, 5); //外部扩展多功能端子(905主板)：P524~P528
                        if (uDatasP524 != null)
                        {
                            this.Invoke(new Action(() =>
                            {
                                // The extension terminals map to combo indexes 6–10: position i
                                // gives i + 6. For example, code 53 at position 0 selects index 6
                                // in cmbCirculatingMotor3.
                                for (int i = 0; i < 5; i++)
                                {
                                    if (uDatasP524[i] == 51)     // 多泵-1号泵运行中
                                    {
                                        cmbCirculatingMotor1.SelectedIndex = i + 6;
                                    }
                                    else if (uDatasP524[i] == 52)// 多泵-2号泵运行中
                                    {
                                        cmbCirculatingMotor2.SelectedIndex = i + 6;
                                    }
                                    else if (uDatasP524[i] == 53)// 多泵-3号泵运行中
                                    {
                                        cmbCirculatingMotor3.SelectedIndex = i + 6;
                                    }
                                    else if (uDatasP524[i] == 54)// 多泵-4号泵运行中
                                    {
                                        cmbCirculatingMotor4.SelectedIndex = i + 6;
                                    }
                                }
                            }));
                        }
                        else
                        {
                            bFalg = false;
                            MyLog.WriteToLogList("读取外部扩展多功能端子[P524~P528]参数失败！");
                        }
                    }

                    if (bFalg)
                    {
                        Thread.Sleep(20);
                        // Reads a single register.
                        ushort[] uDatasP003 = ModbusCtrl.Instance.ReadDatasRegisters((ushort)61443, 1);
                        if (uDatasP003 != null)
                        {
                            this.Invoke(new Action(() =>
                            {
                                // The box is checked only when the register holds exactly 8; any
                                // other value clears it.
                                cbDataP003.Checked = uDatasP003[0] == 8 ? true : false;
                            }));
                        }
                        else
                        {
                            bFalg = false;
                            MyLog.WriteToLogList("读取运行指令通道[P003]参数失败！");
                        }
                    }

                    // Reports the chain's result once, after all stages, and re-enables the button
                    // on the UI thread.
                    this.Invoke(new Action(() =>
                    {
                        if (bFalg)
                        {
                            MessageBox.Show("读取多泵控制功能相关参数成功!", "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("读取多泵控制功能相关参数失败!", "失败", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        btnGetData.Enabled = true;
                    }));
                }).ContinueWith(t =>
                {
                    // Runs only when the worker task faulted, for example when a reply has fewer
                    // registers than the code indexes. It logs the exception, then queues the
                    // failure box and re-enables the button without blocking.
                    MyLog.WriteToLogList("读取多泵控制功能相关参数异常" + t.Exception.ToString());
                    this.BeginInvoke(new Action(() =>
                    {
                        MessageBox.Show("读取多泵控制功能相关参数失败!", "失败", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        btnGetData.Enabled = true;
                    }));
                }, TaskContinuationOptions.OnlyOnFaulted);
            }
            catch
            {
                // Covers only a failure to start the task; exceptions thrown inside the task are
                // handled by the continuation above.
                btnGetData.Enabled = true;
            }
        }
    }
}
