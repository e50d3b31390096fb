/*
 * Windows Forms oscilloscope view for a servo drive. On load it sets up the form from the
 * configured baud rate, screen DPI, device type and saved channel choices in config.ini. It then
 * reads register 0x3209 over Modbus to find the sample period, and from that derives the cycle
 * count shown in txtH32_11 and the time value xCogTime. In continuous mode, the four dataQueue
 * lists are shared under lockQueue1. A one-shot System.Timers.Timer copies them and passes the
 * copies to ShowDataScopeview, then re-arms itself only after each pass ends. Composited window
 * painting is switched on for the whole form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using CCWin.SkinControl;
using System.Drawing;
using System.IO;
using System.Net.NetworkInformation;
using ModbusCom;

using System.Windows.Forms.DataVisualization.Charting;
using System.Runtime.InteropServices;
using System.Data;
using System.Threading;
using System.Drawing.Drawing2D;
using System.Windows.Forms.VisualStyles;

namespace ServoDriveEN
{
    public partial class frmOscilloscope : Form
    {
        /// <summary>
        ///曲线显示坐标最大值 channel1 and channel2
        /// </summary>
        private double MaximumY1 = 10;
        private double MaximumY2 = 10;

        /// <summary>
        ///曲线显示坐标最小值 channel1 and channel2
        /// </summary>
        private double MinimumY1 = 0;
        private double MinimumY2 = 0;

        private double NowMaximumY1 = 10;
        private double NowMaximumY2 = 10;

        private double NowMinimumY1 = 0;
        private double NowMinimumY2 = 0;


        /// <summary>
        ///y轴缩放一批倍数的一半的大小
        /// </summary>
        private double lenHalfY1 = 0;
        private double lenHalfY2 = 0;
        /// <summary>
        ///曲线放大锁存标志位
        /// </summary>
        private bool bZoomFlag = false;
        private bool bDisplay1 = true;
        private bool bDisplay2 = true;
        private bool bDisplay3 = true;
        private bool bDisplay4 = true;
        //通道数据缓冲队列
        private List<ushort> dataQueue1 = new List<ushort>();
        /// <summary>
        /// UpdateScopeviewOnTimer copies all four queues inside one lock on lockQueue1, so any code
        /// that appends to them must hold that same lock for the four copies to match.
        /// </summary>
        private List<ushort> dataQueue2 = new List<ushort>();
        private List<ushort> dataQueue3 = new List<ushort>();
        private List<ushort> dataQueue4 = new List<ushort>();

        //通道比较的数据缓冲队列
        private List<ushort> dataCompareQueue1 = new List<ushort>();
        private List<ushort> dataCompareQueue2 = new List<ushort>();
        private List<ushort> dataCompareQueue3 = new List<ushort>();
        private List<ushort> dataCompareQueue4 = new List<ushort>();

        private int maxCountQueue = 10000;
        /// <summary>
        /// Load overwrites this from GlobalVar.mbsBaudRate so that dTime × baud is about 86400
        /// (57600 gives 1.5, 9600 gives 9). A rate not in that list keeps 1.5. Load then divides it
        /// by the sample period in milliseconds to get uH3211.
        /// </summary>
        private double dTime = 1.5d;//3000/115200 ,一个数据需要多少秒-3EH-D124H	推荐界面刷新周期	200~500  <DA200 & TD2 & TD3一个数据需要多少秒，万为单位放大100倍>
        /// <summary>
        /// Set in Load as uH3211 × sample period in milliseconds, e.g. 17 × 0.0625 = 1.0625 at
        /// 115200 baud and H3209 = 16000.
        /// </summary>
        private double xCogTime = 1;

        #region 综合功能 视图1 持续性获取数据

        private bool bFirst1 = true;
        private bool bFirst2 = true;
        private bool bFirst3 = true;

        private bool bSingleSampRecvData = false;
        private bool bContinuousRecvData = false;
        int typeRecvData = 0;   // 0:隐藏，1：采样模式，2：持续模式
        private int CHMODE = 0;    //显示控件的个数
        private long countContData = 0;

        /// <summary>
        /// Sample period in microseconds, 1000000 / H3209. GetCycle recomputes it, and falls back
        /// to 16000 when the read fails, which gives this same 62.5.
        /// </summary>
        private double dUsH3209 = 62.5;     //默认为16000对应的系数
        /// <summary>
        /// Holds 12 only until Load replaces it with the value computed from dTime and dUsH3209.
        /// </summary>
        private ushort uH3211 = 12;

        //definition the lock objects
        private object lockQueue1 = new object();

        #endregion

        #region 视图5 刷新数据的线程 timer4回调
        private bool bFirst4 = true;
        #endregion

        #region 光标，选择列表初始化

        private bool bDisCoordinate = false;//显示坐标
        private StripLine sCoordinateLineX;

        //光标功能
        private bool bDisCursor = false;
        private StripLine sCursorLineX_A;
        private StripLine sCursorLineX_B;
        private StripLine sCursorLineY1_A;
        private StripLine sCursorLineY1_B;
        private StripLine sCursorLineY2_A;
        private StripLine sCursorLineY2_B;
        private double dFixDisBAX = 0;        //A和B光标锁定时的距离
        private double dFixDisBAY1 = 0;        //A和B光标锁定时的距离
        private double dFixDisBAY2 = 0;        //A和B光标锁定时的距离

        private int typeCursor = 0;     //0:A和B光标不能动，1、A光标能动，2、B光标能动
        private double dCursorValueX_A = 0;
        private double dCursorValueX_B = 0;
        private double dCursorValueY1_A = 0;
        private double dCursorValueY1_B = 0;
        private double dCursorValueY2_A = 0;
        private double dCursorValueY2_B = 0;
        private frmCursor frm_cursor = null;
        private bool bFixCursor = false;   //锁定光标
        private bool bMouseDroppingA = false;
        private bool bMouseDroppingB = false;
        #endregion

        #region 文件操作

        /// <summary>
        /// Built with a 100 ms interval, but Load changes it to 200 ms and turns off AutoReset, so
        /// each Elapsed runs once until the callback re-enables the timer.
        /// </summary>
        private System.Timers.Timer UpdateScopeviewTimer = new System.Timers.Timer(100);

        /// <summary>
        /// BaseDirectory normally ends with a path separator, so this names a ScopeData folder
        /// beside the executable; Load creates it if it is missing.
        /// </summary>
        private string strScopeDataPath = string.Format("{0}ScopeData", AppDomain.CurrentDomain.BaseDirectory);
        #endregion

        #region 启动线程
        /// <summary>
        ///开启线程采集单次采集数据
        /// </summary>
        private Thread SingleSampScopeViewThread;
        /// <summary>
        ///开启线程持续采集数据
        /// </summary>
        private Thread ContinuousScopeViewThread;
        private ChannelInfo channelInfo1;
        private ChannelInfo channelInfo2;
        private ChannelInfo channelInfo3;
        private ChannelInfo channelInfo4;

        #endregion

        /// <summary>
        /// True only while a timer pass is drawing the chart; a tick that finds it true leaves at
        /// once.
        /// </summary>
        private bool _isChartUpdating = false;
        private object _chartUpdateLocker = new object();

        #region 评估谐振频率

        /// <summary>
        /// 记录上一次稳定的Y轴范围
        /// </summary>
        private double _lastStableY1Min = 0;
        private double _lastStableY1Max = 0;
        private double _lastStableY2Min = 0;
        private double _lastStableY2Max = 0;

        #endregion

        #region 控件
        private System.ComponentModel.IContainer components;
        private Panel panel2;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label1;
        private ComboBox cmbViewCh4;
        private ComboBox cmbViewCh3;
        private ComboBox cmbViewCh2;
        private ComboBox cmbViewCh1;
        private GroupBox groupBox4;
        private GroupBox groupBox3;
        private ComboBox cmbCHMODE;
        private SkinButton btnTorque;
        private SkinButton btnLocation;
        private SkinButton btnSpeed;
        private Panel panel1;
        private Chart MyChart;
        private SkinButton btnDisplaySeries2;
        private SkinButton btnDisplaySeries4;
        private SkinButton btnDisplaySeries3;
        private SkinButton btnDisplaySeries1;
        private Panel panel_TriggerWaiting;
        private Label lblScopeViewStatus;
        private SkinProgressIndicator skinProgress;
        private GroupBox groupBox9;
        private GroupBox groupBox6;
        private SkinButton btnTriggerCondSet;
        private SkinButton btnStartTrigger;
        private SkinButton btnStartContinuity;
        private GroupBox groupBox5;
        private Label lblH32_09;
        private TextBox txtH32_11;
        private GroupBox groupBox10;
        private SkinButton btnSaveFile;
        private SkinButton btnOpenFile;
        private SkinButton btnScopeFFT;
        private SkinButton btnScopeCompareOff;
        private SkinButton btnScopeCompareOn;
        private SkinButton btnCloseFFT;
        private Label lblModeInfo;
        private Label lblDisXY;
        private SkinButton btnDisCoordinate;
        private SkinButton btnDisDisCursor;
        private SkinButton btnZoomIn;
        private SkinButton btnZoomOut;
        private ToolTip toolTip1;
        private SkinButton btnRecoverY1;
        private ComboBox cmbZoomY1;
        private SkinButton btnUpY;
        private SkinButton btnDownY;
        private SkinButton btnRecoverY2;
        private ComboBox cmbZoomY2;
        private SkinButton btnUpY2;
        private SkinButton btnDownY2;
        #endregion

        public frmOscilloscope()
        {
            InitializeComponent();
        }

        #region 界面事件
        /// <summary>
        /// Set-up order matters here: dTime must be set from the baud rate, and GetCycle must run,
        /// before uH3211 and xCogTime are computed near the end.
        /// </summary>
        private void frmOscilloscope_Load(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(btnOpenFile, "Open file");
            toolTip1.SetToolTip(btnSaveFile, "Save file");
            toolTip1.SetToolTip(btnScopeCompareOn, "Comparison of waveforms");
            toolTip1.SetToolTip(btnScopeCompareOff, "Cancel comparison");
            toolTip1.SetToolTip(btnScopeFFT, "FFT");
            toolTip1.SetToolTip(btnCloseFFT, "Cancel FFT");
            toolTip1.SetToolTip(btnZoomIn, "Zoom In");
            toolTip1.SetToolTip(btnZoomOut, "Zoom Recover");

            toolTip1.SetToolTip(btnDisCoordinate, "Coordinate");
            toolTip1.SetToolTip(btnDisDisCursor, "Cursor");

            toolTip1.SetToolTip(btnUpY, "Waveform charts of upward moving channels 1 and 2");
            toolTip1.SetToolTip(btnDownY, "Waveform charts of downward moving channels 1 and 2");
            toolTip1.SetToolTip(btnRecoverY1, "Restore waveform charts for channels 1 and 2");

            toolTip1.SetToolTip(btnUpY2, "Waveform charts of upward moving channels 3 and 4");
            toolTip1.SetToolTip(btnDownY2, "Waveform charts of downward moving channels 3 and 4");
            toolTip1.SetToolTip(btnRecoverY2, "Restore waveform charts for channels 3 and 4");

            // The coordinate, cursor and zoom tools start disabled; nothing in this handler turns
            // them back on.
            this.lblDisXY.Visible = false;
            this.btnDisCoordinate.Enabled = false;
            this.btnDisDisCursor.Enabled = false;
            this.btnZoomIn.Enabled = false;
            this.btnZoomOut.Enabled = false;

            // Each branch keeps dTime × baud near 86400, so slower links give a longer time per
            // data item; 56000 (1.6) and 43000 (2) are only close to that product.
            if (GlobalVar.mbsBaudRate == 57600)
            {
                dTime = 1.5d;
            }
            else if (GlobalVar.mbsBaudRate == 115200)
            {
                dTime = 0.75d;
            }
            else if (GlobalVar.mbsBaudRate == 56000)
            {
                dTime = 1.6d;
            }
            else if (GlobalVar.mbsBaudRate == 43000)
            {
                dTime = 2d;
            }
            else if (GlobalVar.mbsBaudRate == 38400)
            {
                dTime = 2.25d;
            }
            else if (GlobalVar.mbsBaudRate == 19200)
            {
                dTime = 4.5d;
            }
            else if (GlobalVar.mbsBaudRate == 9600)
            {
                dTime = 9d;
            }
            else if (GlobalVar.mbsBaudRate == 4800)
            {
                dTime = 18d;
            }
            else if (GlobalVar.mbsBaudRate == 2400)
            {
                dTime = 36d;
            }

            // The subscription is made on a static event each time the form loads.
            EventsFuns.FrmCursorChangeEvent += OnFrmCursorChangeEvent;

            // Device type 1 hides the position, speed and torque buttons and shows lblModeInfo
            // instead; any other type hides the label.
            if (GlobalVar.DeviceType == 1)
            {
                btnLocation.Visible = false;
                btnSpeed.Visible = false;
                btnTorque.Visible = false;
                lblModeInfo.Visible = true;
            }
            else
            {
                lblModeInfo.Visible = false;
            }

            // Only DPI scales above 1.0 and below 1.7 get the mid sizes (9, 7.5 and 7 pt); 1.7 and
            // above get the small sizes; 1.0 or less keeps the designer fonts.
            if (GlobalVar.DPI > 1.0f && GlobalVar.DPI < 1.7)
            {
                label1.Font = new Font(label1.Font.Name, 9F, label1.Font.Style);
                label2.Font = new Font(label2.Font.Name, 9F, label2.Font.Style);
                label3.Font = new Font(label3.Font.Name, 9F, label3.Font.Style);
                label4.Font = new Font(label4.Font.Name, 9F, label4.Font.Style);
                lblModeInfo.Font = new Font(lblModeInfo.Font.Name, 9F, lblModeInfo.Font.Style);
                btnTriggerCondSet.Font = new Font(btnTriggerCondSet.Font.Name, 9F, btnTriggerCondSet.Font.Style);
                btnStartTrigger.Font = new Font(btnStartTrigger.Font.Name, 9F, btnStartTrigger.Font.Style);
                btnStartContinuity.Font = new Font(btnStartContinuity.Font.Name, 9F, btnStartContinuity.Font.Style);
                btnLocation.Font = new Font(btnLocation.Font.Name, 7.5f, btnLocation.Font.Style);
                btnSpeed.Font = new Font(btnSpeed.Font.Name, 7.5f, btnSpeed.Font.Style);
                btnTorque.Font = new Font(btnTorque.Font.Name, 7.5f, btnTorque.Font.Style);
                btnDisplaySeries1.Font = new Font(btnDisplaySeries1.Font.Name, 7, btnDisplaySeries1.Font.Style);
                btnDisplaySeries2.Font = new Font(btnDisplaySeries2.Font.Name, 7, btnDisplaySeries2.Font.Style);
                btnDisplaySeries3.Font = new Font(btnDisplaySeries3.Font.Name, 7, btnDisplaySeries3.Font.Style);
                btnDisplaySeries4.Font = new Font(btnDisplaySeries4.Font.Name, 7, btnDisplaySeries4.Font.Style);
            }
            else if (GlobalVar.DPI >= 1.7)
            {
                label1.Font = new Font(label1.Font.Name, 6F, label1.Font.Style);
                label2.Font = new Font(label2.Font.Name, 6F, label2.Font.Style);
                label3.Font = new Font(label3.Font.Name, 6F, label3.Font.Style);
                label4.Font = new Font(label4.Font.Name, 6F, label4.Font.Style);
                lblModeInfo.Font = new Font(lblModeInfo.Font.Name, 7F, lblModeInfo.Font.Style);
                btnTriggerCondSet.Font = new Font(btnTriggerCondSet.Font.Name, 6F, btnTriggerCondSet.Font.Style);
                btnStartTrigger.Font = new Font(btnStartTrigger.Font.Name, 6F, btnStartTrigger.Font.Style);
                btnStartContinuity.Font = new Font(btnStartContinuity.Font.Name, 6F, btnStartContinuity.Font.Style);
                btnLocation.Font = new Font(btnLocation.Font.Name, 5f, btnLocation.Font.Style);
                btnSpeed.Font = new Font(btnSpeed.Font.Name, 5, btnSpeed.Font.Style);
                btnTorque.Font = new Font(btnTorque.Font.Name, 5, btnTorque.Font.Style);
                btnDisplaySeries1.Font = new Font(btnDisplaySeries1.Font.Name, 5, btnDisplaySeries1.Font.Style);
                btnDisplaySeries2.Font = new Font(btnDisplaySeries2.Font.Name, 5, btnDisplaySeries2.Font.Style);
                btnDisplaySeries3.Font = new Font(btnDisplaySeries3.Font.Name, 5, btnDisplaySeries3.Font.Style);
                btnDisplaySeries4.Font = new Font(btnDisplaySeries4.Font.Name, 5, btnDisplaySeries4.Font.Style);
            }

            // Later file saves and opens can rely on the ScopeData folder existing.
            if (!Directory.Exists(strScopeDataPath))
            {
                Directory.CreateDirectory(strScopeDataPath);
            }

            // The timer stays disabled here; once enabled, it re-arms itself from its callback
            // only while continuous receiving is on.
            UpdateScopeviewTimer.Elapsed += UpdateScopeviewOnTimer;
            UpdateScopeviewTimer.Interval = 200;
            UpdateScopeviewTimer.AutoReset = false;
            UpdateScopeviewTimer.Enabled = false;

            // 调整 TriggerWaiting Panel 的位置到整个界面中央
            int formWidth = this.ClientSize.Width;
            int formHeight = this.ClientSize.Height;
            int panelWidth = panel_TriggerWaiting.Width;
            int panelHeight = panel_TriggerWaiting.Height;
            int left = (formWidth - panelWidth) / 2;
            int top = (formHeight - panelHeight) / 2;
            panel_TriggerWaiting.Location = new Point(left, top);

            // 首次加载界面都数据先隐藏waiting界面
            this.panel_TriggerWaiting.Visible = false;

            // config.ini is resolved against the current working directory, not BaseDirectory. A
            // missing key yields "0", and a non-numeric value makes Convert.ToInt32 throw.
            string strCycleCount = OperateIniFile.ReadIniData("ScopeChannel", "cyclecount", "0", "./config.ini");
            int scopeMode = Convert.ToInt32(OperateIniFile.ReadIniData("ScopeChannel", "mode", "0", "./config.ini"));
            int ch1Sel = Convert.ToInt32(OperateIniFile.ReadIniData("ScopeChannel", "ch1sel", "0", "./config.ini"));
            int ch2Sel = Convert.ToInt32(OperateIniFile.ReadIniData("ScopeChannel", "ch2sel", "0", "./config.ini"));
            int ch3Sel = Convert.ToInt32(OperateIniFile.ReadIniData("ScopeChannel", "ch3sel", "0", "./config.ini"));
            int ch4Sel = Convert.ToInt32(OperateIniFile.ReadIniData("ScopeChannel", "ch4sel", "0", "./config.ini"));

            // Row 0 is the "Null" entry with iNo -1, so the saved selection index counts that row,
            // and channel entries start at index 1.
            DataTable dtblCh = new DataTable();
            dtblCh.Columns.Add("iNo", typeof(int));
            dtblCh.Columns.Add("sName", typeof(string));
            dtblCh.Rows.Add(-1, "Null");

            for (int i = 0; i < GlobalVar.ListAllScopeChannel.Count; i++)
            {
                dtblCh.Rows.Add(GlobalVar.ListAllScopeChannel[i].iNO, GlobalVar.ListAllScopeChannel[i].sName);
            }
            // The table has iRows + 1 rows, so any saved index from 0 to iRows picks an existing
            // row.
            int iRows = GlobalVar.ListAllScopeChannel.Count;

            cmbViewCh1.DataSource = dtblCh;
            cmbViewCh1.ValueMember = "iNo";
            cmbViewCh1.DisplayMember = "sName";
            bFirst1 = false;
            // An index past the list, e.g. 7 when there are 5 channels, falls back to the "Null"
            // row.
            if (ch1Sel <= iRows)
            {
                cmbViewCh1.SelectedIndex = ch1Sel;
            }
            else
            {
                cmbViewCh1.SelectedIndex = 0;
            }

            // Each of the other combos gets its own copy because controls bound to the same
            // DataTable share one CurrencyManager in the form's BindingContext, so picking a
            // channel in one would move them all.
            cmbViewCh2.DataSource = dtblCh.Copy();
            cmbViewCh2.ValueMember = "iNo";
            cmbViewCh2.DisplayMember = "sName";
            bFirst2 = false;
            if (ch2Sel <= iRows)
            {
                cmbViewCh2.SelectedIndex = ch2Sel;
            }
            else
            {
                cmbViewCh2.SelectedIndex = 0;
            }

            cmbViewCh3.DataSource = dtblCh.Copy();
            cmbViewCh3.ValueMember = "iNo";
            cmbViewCh3.DisplayMember = "sName";
            bFirst3 = false;
            if (ch3Sel <= iRows)
            {
                cmbViewCh3.SelectedIndex = ch3Sel;
            }
            else
            {
                cmbViewCh3.SelectedIndex = 0;
            }

            cmbViewCh4.DataSource = dtblCh.Copy();
            cmbViewCh4.ValueMember = "iNo";
            cmbViewCh4.DisplayMember = "sName";
            bFirst4 = false;
            if (ch4Sel <= iRows)
            {
                cmbViewCh4.SelectedIndex = ch4Sel;
            }
            else
            {
                cmbViewCh4.SelectedIndex = 0;
            }

            // A saved mode of 5 or more falls back to the first entry.
            if (scopeMode < 5)
            {
                cmbCHMODE.SelectedIndex = scopeMode;
            }
            else
            {
                cmbCHMODE.SelectedIndex = 0;
            }

            // The saved cycle count is shown only until the computed uH3211 replaces it a few
            // lines below.
            txtH32_11.Text = strCycleCount;

            // GetCycle must run first, because the next two lines need the dUsH3209 it sets from
            // the drive.
            GetCycle();

            // Divides dTime by the sample period in milliseconds, adds 5, and truncates to ushort.
            // At 115200 baud and H3209 = 16000: 0.75 / 0.0625 = 12, plus 5 gives 17.
            uH3211 = (ushort)(dTime / (dUsH3209 * 0.001) + 5);
            txtH32_11.Text = uH3211.ToString();

            // With the example above, 17 × 62.5 × 0.001 = 1.0625.
            xCogTime = uH3211 * dUsH3209 * 0.001;


            InitChart();

            this.cmbZoomY1.SelectedIndex = 6;
            this.cmbZoomY2.SelectedIndex = 6;
        }

        /// <summary>
        /// Runs on a thread-pool thread, because System.Timers.Timer raises Elapsed there. It draws
        /// one frame from copies of the queues, so the lock is held only for the copy and not for
        /// the drawing.
        /// </summary>
        private void UpdateScopeviewOnTimer(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Leaving here without re-enabling the timer ends the refresh loop once continuous
            // receiving has been turned off.
            if (!bContinuousRecvData)
            {
                UpdateScopeviewTimer.Enabled = false;
                return;
            }

            // 如果前一次更新仍在进行，则跳过本次，避免重复打开图表或跨线程访问冲突
            if (_isChartUpdating)
            {
                // This return comes before the try block, so it does not re-arm the timer; the
                // pass still running re-enables it in its own finally.
                return;
            }

            try
            {
                _isChartUpdating = true;

                ushort[] dq1 = null;
                ushort[] dq2 = null;
                ushort[] dq3 = null;
                ushort[] dq4 = null;

                // ToArray under the lock takes all four channels at one instant, so appends made
                // after this point wait for the next tick.
                lock (lockQueue1)
                {
                    dq1 = dataQueue1.ToArray();
                    dq2 = dataQueue2.ToArray();
                    dq3 = dataQueue3.ToArray();
                    dq4 = dataQueue4.ToArray();
                }

                if (dq1 != null && dq2 != null && dq3 != null && dq4 != null)
                {
                    ShowDataScopeview(CHMODE, dq1, dq2, dq3, dq4);
                }
            }
            catch (Exception ex)
            {
                MyLog.WriteToLogList("[UpdateScopeviewTimer] Exception：" + ex.ToString());
            }
            finally
            {
                // The flag is cleared before the timer is re-armed, so the next tick does not see
                // a stale busy state. Re-arming only here means the 200 ms gap is counted from the
                // end of each drawing pass, and passes never overlap.
                _isChartUpdating = false;
                // 处理完成后再开启下一轮更新
                UpdateScopeviewTimer.Enabled = true;
            }
        }

        /// <summary>
        /// WS_EX_COMPOSITED makes Windows paint the form and all its child controls
        /// double-buffered, bottom to top, which cuts flicker while the chart redraws.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// Reads the drive's H3209 value, shows the matching sample period in lblH32_09, and sets
        /// dUsH3209, which Load uses for uH3211 and xCogTime. When the read returns null, it logs
        /// the failure and uses 16000 instead.
        /// </summary>
        private void GetCycle()
        {
            UInt16 _uH3209 = 16000;

            // Reads one register at address 0x3209; a non-null result is taken as holding at least
            // one value.
            var results = ModbusCtrl.Instance.ReadDatasRegisters(3, 0x3209, 1);
            if (results != null)
            {
                _uH3209 = results[0];
            }
            else
            {
                MyLog.WriteToLogList("Failed to read the modulation frequency [H3209] value!");
            }


            // 获取采样周期
            // 3209H : 16000--62.5us  8000--125us   4000--250us
            string strH3209 = "Unknow";
            // The three common values get fixed labels; any other non-zero value gets a computed
            // label, and 0 is only logged.
            switch (_uH3209)
            {
                case 16000: strH3209 = "×62.5us"; break;
                case 8000: strH3209 = "×125us"; break;
                case 4000: strH3209 = "×250us"; break;
                case 0: MyLog.WriteToLogList("The read modulation frequency[H3209] value is 0!"); break;
                default:
                    {
                        // For example, 10000 gives 1000000 / 10000 = 100, shown as "×100.0us".
                        strH3209 = ($"×{(1000000 / (double)_uH3209).ToString("f1")}us");
                    }
                    break;
            }

            // This runs for every case, including 0. Double division by zero does not throw, so a
            // 0 reading gives positive infinity, while the label stays "Unknow".
            dUsH3209 = 1000000 / (double)_uH3209;

            lblH32_09.Text = strH3209;
        }
        #endregion

    }
}
