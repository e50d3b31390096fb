/*
 * Reads the PID-related drive parameters over Modbus and shows them in text boxes, radio buttons
 * and combo boxes of a WinForms user control. On load the control sets a hint for the PA08 box and
 * shrinks fonts on high-DPI screens. It also resets the four multi-segment selectors and disables
 * their group. The read button clears most fields, then a background task reads six register
 * blocks in a fixed order and scales each raw value into display text. It passes the results to
 * the UI thread through Invoke or BeginInvoke. A shared success flag skips the later PA blocks
 * after a failure, picks the final success or failure message, and the button stays disabled until
 * that message is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinControl;
using ModbusCom;
using Model;
using Common;
using System.Threading.Tasks;
using System.Threading;

namespace ServoDrive
{
    public partial class UC_PIDSetting : UserControl
    {
        /// <summary>
        /// Designer container, created and filled by InitializeComponent in the other half of this
        /// partial class.
        /// </summary>
        private IContainer components;
        private SkinGroupBox skinGroupBox17;
        private RadioButton rbDataPA03_1;
        private RadioButton rbDataPA03_0;
        /// <summary>
        /// Groups the PA01 set-value box.
        /// </summary>
        private SkinGroupBox gbPIDSetValue;
        private UserControls.WaterTextBox txtDataPA01;
        private Label label130;
        /// <summary>
        /// Holds the multi-segment terminal selectors and the sixteen segment values. Load disables
        /// this group, and nothing shown here enables it again.
        /// </summary>
        private SkinGroupBox gbMultiSegment;
        private GroupBox groupBox36;
        /// <summary>
        /// Four selectors for cmbMultiSAddr1, 2, 4 and 8. Index 0 means no input terminal found,
        /// and index n + 1 means terminal n of the eight read from the P4 block.
        /// </summary>
        private ComboBox cmbMultiSAddr1;
        private ComboBox cmbMultiSAddr4;
        private Label label91;
        private Label label89;
        private ComboBox cmbMultiSAddr2;
        private Label label90;
        private ComboBox cmbMultiSAddr8;
        private Label label88;
        private GroupBox groupBox37;
        private UserControls.WaterTextBox txtPressMultiS3;
        private UserControls.WaterTextBox txtPressMultiS2;
        private Label label97;
        private UserControls.WaterTextBox txtPressMultiS1;
        private Label label95;
        private Label label101;
        private Label label96;
        private UserControls.WaterTextBox txtPressMultiS15;
        private UserControls.WaterTextBox txtPressMultiS14;
        private UserControls.WaterTextBox txtPressMultiS13;
        private UserControls.WaterTextBox txtPressMultiS12;
        private UserControls.WaterTextBox txtPressMultiS11;
        private UserControls.WaterTextBox txtPressMultiS10;
        private UserControls.WaterTextBox txtPressMultiS9;
        private UserControls.WaterTextBox txtPressMultiS8;
        private UserControls.WaterTextBox txtPressMultiS7;
        private UserControls.WaterTextBox txtPressMultiS6;
        private UserControls.WaterTextBox txtPressMultiS5;
        private Label label124;
        private UserControls.WaterTextBox txtPressMultiS4;
        private Label label118;
        /// <summary>
        /// Segment boxes txtPressMultiS0 to S15 show signed register values scaled by 0.1, filled
        /// from two separate reads of 12 and 4 registers.
        /// </summary>
        private UserControls.WaterTextBox txtPressMultiS0;
        private Label label123;
        private Label label112;
        private Label label117;
        private Label label94;
        private Label label122;
        private Label label111;
        private Label label116;
        private Label label106;
        private Label label110;
        private Label label121;
        private Label label104;
        private Label label115;
        private Label label102;
        private Label label120;
        private Label label109;
        private Label label114;
        private Label label92;
        private Label label119;
        private Label label108;
        private Label label113;
        private Label label105;
        private Label label107;
        private Label label103;
        private Label label100;
        private Label label93;
        private Label label99;
        private Label label98;
        private SkinGroupBox skinGroupBox16;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private GroupBox groupBox50;
        private UserControls.WaterTextBox txtDataPA24;
        private Label label143;
        private GroupBox groupBox49;
        private UserControls.WaterTextBox txtDataPA23;
        private Label label142;
        private GroupBox groupBox48;
        private UserControls.WaterTextBox txtDataPA13;
        private Label label141;
        private GroupBox groupBox47;
        private UserControls.WaterTextBox txtDataPA12;
        private Label label140;
        private GroupBox groupBox46;
        private UserControls.WaterTextBox txtDataPA11;
        private Label label139;
        private GroupBox groupBox45;
        private UserControls.WaterTextBox txtDataPA10;
        private Label label134;
        private GroupBox groupBox44;
        private UserControls.WaterTextBox txtDataPA09;
        private Label label77;
        private GroupBox groupBox43;
        private UserControls.WaterTextBox txtDataPA08;
        private Label label76;
        private GroupBox groupBox42;
        private UserControls.WaterTextBox txtDataPA04;
        private GroupBox groupBox52;
        /// <summary>
        /// PA25 is split by decimal digit. The _0X/_1X pair shows the tens digit and the _X0/_X1
        /// pair shows the units digit, each as zero versus nonzero.
        /// </summary>
        private RadioButton rbDataPA25_1X;
        private RadioButton rbDataPA25_0X;
        private GroupBox groupBox51;
        private RadioButton rbDataPA25_X1;
        private RadioButton rbDataPA25_X0;
        private GroupBox groupBox8;
        private RadioButton rbDataPA28_1;
        private RadioButton rbDataPA28_0;
        private GroupBox groupBox38;
        private UserControls.WaterTextBox txtDataPA15;
        private Label label74;
        private UserControls.WaterTextBox txtDataPA17;
        private Label label125;
        private UserControls.WaterTextBox txtDataPA16;
        private Label label126;
        private Label label127;
        private Label label128;
        private GroupBox groupBox40;
        private GroupBox groupBox41;
        /// <summary>
        /// The PA18 radios map register values 0 to 3 directly. Any other value leaves all four
        /// unchanged.
        /// </summary>
        private RadioButton rbDataPA18_3;
        private RadioButton rbDataPA18_1;
        private RadioButton rbDataPA18_2;
        private RadioButton rbDataPA18_0;
        private UserControls.WaterTextBox txtDataPA22;
        private UserControls.WaterTextBox txtDataPA20;
        private UserControls.WaterTextBox txtDataPA21;
        private Label label138;
        private UserControls.WaterTextBox txtDataPA19;
        private Label label137;
        private Label label132;
        private Label label136;
        private Label label129;
        private Label label135;
        private Label label131;
        private Label label133;
        private GroupBox groupBox34;
        private UserControls.WaterTextBox txtDataPA05;
        private Label label78;
        private Label label87;
        private UserControls.WaterTextBox txtDataPA07;
        private Label label82;
        private UserControls.WaterTextBox txtDataPA06;
        private Label label79;
        private Label label81;
        private Label label80;
        private SkinGroupBox skinGroupBox15;
        /// <summary>
        /// The PA02 radios cover values 0 to 9. rbDataPA02_9 is declared further down, and Load
        /// does not resize its font.
        /// </summary>
        private RadioButton rbDataPA02_8;
        private RadioButton rbDataPA02_4;
        private RadioButton rbDataPA02_7;
        private RadioButton rbDataPA02_3;
        private RadioButton rbDataPA02_6;
        private RadioButton rbDataPA02_0;
        private RadioButton rbDataPA02_5;
        private RadioButton rbDataPA02_2;
        private RadioButton rbDataPA02_1;
        private SkinGroupBox skinGroupBox14;
        /// <summary>
        /// The PA00 radios cover values 0 to 8. Value 6 also marks the multi-segment mode that
        /// makes the P4 and PC reads count toward success.
        /// </summary>
        private RadioButton rbDataPA00_0;
        private RadioButton rbDataPA00_5;
        private RadioButton rbDataPA00_8;
        private RadioButton rbDataPA00_3;
        private RadioButton rbDataPA00_2;
        private RadioButton rbDataPA00_6;
        private RadioButton rbDataPA00_4;
        private RadioButton rbDataPA00_1;
        private RadioButton rbDataPA00_7;
        /// <summary>
        /// The Set and Get buttons are the only buttons Load resizes for DPI.
        /// </summary>
        private SkinButton btnSetPIDParameters;
        private SkinButton btnGetPIDParameters;
        private RadioButton rbDataPA02_9;

        public UC_PIDSetting()
        {
            // Creates and lays out all controls. It must run before any handler touches the fields
            // above.
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the control first loads. Field setup here must finish before the Get
        /// button handler can be used.
        /// </summary>
        private void UC_PIDSetting_Load(object sender, EventArgs e)
        {
            // The PA08 hint follows the same VFD_P022_HZ flag that the reader uses to scale PA08.
            // A value of 1 means one decimal place (raw × 0.1); any other value means two (raw ×
            // 0.01).
            txtDataPA08.WaterText = Common.GlobalVar.VFD_P022_HZ == 1 ? "0.0~500.0" : "0.00~500.00";

            // DPI scales above 1.0 and below 1.7 use 8 pt for the buttons and radios. A scale of
            // exactly 1.0 or lower keeps the designer fonts.
            if (Common.GlobalVar.DPI > 1.0f && Common.GlobalVar.DPI < 1.7)
            {
                btnGetPIDParameters.Font = new Font(btnGetPIDParameters.Font.Name, 8, btnGetPIDParameters.Font.Style);
                btnSetPIDParameters.Font = new Font(btnSetPIDParameters.Font.Name, 8, btnSetPIDParameters.Font.Style);

                // Each new Font keeps the control's current family and style and changes only the
                // size.
                this.rbDataPA00_0.Font = new Font(rbDataPA00_0.Font.Name, 8, this.rbDataPA00_0.Font.Style);
                this.rbDataPA00_1.Font = new Font(rbDataPA00_1.Font.Name, 8, this.rbDataPA00_1.Font.Style);
                this.rbDataPA00_2.Font = new Font(rbDataPA00_2.Font.Name, 8, this.rbDataPA00_2.Font.Style);
                this.rbDataPA00_3.Font = new Font(rbDataPA00_3.Font.Name, 8, this.rbDataPA00_3.Font.Style);
                this.rbDataPA00_4.Font = new Font(rbDataPA00_4.Font.Name, 8, this.rbDataPA00_4.Font.Style);
                this.rbDataPA00_5.Font = new Font(rbDataPA00_5.Font.Name, 8, this.rbDataPA00_5.Font.Style);
                this.rbDataPA00_6.Font = new Font(rbDataPA00_6.Font.Name, 8, this.rbDataPA00_6.Font.Style);
                this.rbDataPA00_7.Font = new Font(rbDataPA00_7.Font.Name, 8, this.rbDataPA00_7.Font.Style);
                this.rbDataPA00_8.Font = new Font(rbDataPA00_8.Font.Name, 8, this.rbDataPA00_8.Font.Style);

                this.rbDataPA02_0.Font = new Font(rbDataPA02_0.Font.Name, 8, this.rbDataPA02_0.Font.Style);
                this.rbDataPA02_1.Font = new Font(rbDataPA02_1.Font.Name, 8, this.rbDataPA02_1.Font.Style);
                this.rbDataPA02_2.Font = new Font(rbDataPA02_2.Font.Name, 8, this.rbDataPA02_2.Font.Style);
                this.rbDataPA02_3.Font = new Font(rbDataPA02_3.Font.Name, 8, this.rbDataPA02_3.Font.Style);
                this.rbDataPA02_4.Font = new Font(rbDataPA02_4.Font.Name, 8, this.rbDataPA02_4.Font.Style);
                this.rbDataPA02_5.Font = new Font(rbDataPA02_5.Font.Name, 8, this.rbDataPA02_5.Font.Style);
                this.rbDataPA02_6.Font = new Font(rbDataPA02_6.Font.Name, 8, this.rbDataPA02_6.Font.Style);
                this.rbDataPA02_7.Font = new Font(rbDataPA02_7.Font.Name, 8, this.rbDataPA02_7.Font.Style);
                this.rbDataPA02_8.Font = new Font(rbDataPA02_8.Font.Name, 8, this.rbDataPA02_8.Font.Style);

                // These assignments run after the 8 pt pass, so rbDataPA02_0 and rbDataPA02_1 end
                // at 9 pt, one point larger than the other radios.
                this.rbDataPA02_1.Font = new Font(rbDataPA02_1.Font.Name, 9, this.rbDataPA02_1.Font.Style);
                this.rbDataPA02_0.Font = new Font(rbDataPA02_0.Font.Name, 9, this.rbDataPA02_0.Font.Style);
                this.rbDataPA02_1.Font = new Font(rbDataPA02_1.Font.Name, 9, this.rbDataPA02_1.Font.Style);
            }
            else if (Common.GlobalVar.DPI >= 1.7)
            {
                // Scales of 1.7 and above get 7 pt, one point smaller than the middle band.
                btnGetPIDParameters.Font = new Font(btnGetPIDParameters.Font.Name, 7, btnGetPIDParameters.Font.Style);
                btnSetPIDParameters.Font = new Font(btnSetPIDParameters.Font.Name, 7, btnSetPIDParameters.Font.Style);

                this.rbDataPA00_0.Font = new Font(rbDataPA00_0.Font.Name, 7, this.rbDataPA00_0.Font.Style);
                this.rbDataPA00_1.Font = new Font(rbDataPA00_1.Font.Name, 7, this.rbDataPA00_1.Font.Style);
                this.rbDataPA00_2.Font = new Font(rbDataPA00_2.Font.Name, 7, this.rbDataPA00_2.Font.Style);
                this.rbDataPA00_3.Font = new Font(rbDataPA00_3.Font.Name, 7, this.rbDataPA00_3.Font.Style);
                this.rbDataPA00_4.Font = new Font(rbDataPA00_4.Font.Name, 7, this.rbDataPA00_4.Font.Style);
                this.rbDataPA00_5.Font = new Font(rbDataPA00_5.Font.Name, 7, this.rbDataPA00_5.Font.Style);
                this.rbDataPA00_6.Font = new Font(rbDataPA00_6.Font.Name, 7, this.rbDataPA00_6.Font.Style);
                this.rbDataPA00_7.Font = new Font(rbDataPA00_7.Font.Name, 7, this.rbDataPA00_7.Font.Style);
                this.rbDataPA00_8.Font = new Font(rbDataPA00_8.Font.Name, 7, this.rbDataPA00_8.Font.Style);

                this.rbDataPA02_0.Font = new Font(rbDataPA02_0.Font.Name, 7, this.rbDataPA02_0.Font.Style);
                this.rbDataPA02_1.Font = new Font(rbDataPA02_1.Font.Name, 7, this.rbDataPA02_1.Font.Style);
                this.rbDataPA02_2.Font = new Font(rbDataPA02_2.Font.Name, 7, this.rbDataPA02_2.Font.Style);
                this.rbDataPA02_3.Font = new Font(rbDataPA02_3.Font.Name, 7, this.rbDataPA02_3.Font.Style);
                this.rbDataPA02_4.Font = new Font(rbDataPA02_4.Font.Name, 7, this.rbDataPA02_4.Font.Style);
                this.rbDataPA02_5.Font = new Font(rbDataPA02_5.Font.Name, 7, this.rbDataPA02_5.Font.Style);
                this.rbDataPA02_6.Font = new Font(rbDataPA02_6.Font.Name, 7, this.rbDataPA02_6.Font.Style);
                this.rbDataPA02_7.Font = new Font(rbDataPA02_7.Font.Name, 7, this.rbDataPA02_7.Font.Style);
                this.rbDataPA02_8.Font = new Font(rbDataPA02_8.Font.Name, 7, this.rbDataPA02_8.Font.Style);

                // As in the middle band, rbDataPA02_0 and rbDataPA02_1 are raised one point above
                // the rest, here to 8 pt.
                this.rbDataPA02_1.Font = new Font(rbDataPA02_1.Font.Name, 8, this.rbDataPA02_1.Font.Style);
                this.rbDataPA02_0.Font = new Font(rbDataPA02_0.Font.Name, 8, this.rbDataPA02_0.Font.Style);
                this.rbDataPA02_1.Font = new Font(rbDataPA02_1.Font.Name, 8, this.rbDataPA02_1.Font.Style);
            }

            // Index 0 is the "none" entry that the P4 read relies on. A terminal match selects i +
            // 1, so with no match the selectors stay at 0.
            cmbMultiSAddr8.SelectedIndex = 0;
            cmbMultiSAddr4.SelectedIndex = 0;
            cmbMultiSAddr2.SelectedIndex = 0;
            cmbMultiSAddr1.SelectedIndex = 0;

            // Disabling the group disables every child, so the user cannot edit the multi-segment
            // selectors or values in this control.
            this.gbMultiSegment.Enabled = false;
        }

        /// <summary>
        /// Clears the displayed values, then reads the PID parameter blocks on a background task
        /// and reports one overall result.
        /// </summary>
        private void btnGetPIDParameters_Click(object sender, EventArgs e)
        {
            // Without a connection the handler returns after an error dialog, before any field is
            // cleared or any request is sent.
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("串口未连接成功，请检查串口连接！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Fields are emptied first, so a block that fails to read shows blank boxes instead of
            // values from an earlier read. txtDataPA04 and the radio buttons are not reset here.
            this.txtDataPA01.Text = "";
            this.txtDataPA05.Text = "";
            this.txtDataPA06.Text = "";
            this.txtDataPA07.Text = "";
            this.txtDataPA08.Text = "";
            this.txtDataPA09.Text = "";
            this.txtDataPA10.Text = "";
            this.txtDataPA11.Text = "";
            this.txtDataPA12.Text = "";
            this.txtDataPA13.Text = "";
            this.txtDataPA15.Text = "";
            this.txtDataPA16.Text = "";
            this.txtDataPA17.Text = "";
            this.txtDataPA19.Text = "";
            this.txtDataPA20.Text = "";
            this.txtDataPA21.Text = "";
            this.txtDataPA22.Text = "";
            this.txtDataPA23.Text = "";
            this.txtDataPA24.Text = "";

            // Resetting the selectors to index 0 means that only terminals matched by the new P4
            // read end up selected.
            this.cmbMultiSAddr8.SelectedIndex = 0;
            this.cmbMultiSAddr4.SelectedIndex = 0;
            this.cmbMultiSAddr2.SelectedIndex = 0;
            this.cmbMultiSAddr1.SelectedIndex = 0;
            this.txtPressMultiS0.Text = "";
            this.txtPressMultiS1.Text = "";
            this.txtPressMultiS2.Text = "";
            this.txtPressMultiS3.Text = "";
            this.txtPressMultiS4.Text = "";
            this.txtPressMultiS5.Text = "";
            this.txtPressMultiS6.Text = "";
            this.txtPressMultiS7.Text = "";
            this.txtPressMultiS8.Text = "";
            this.txtPressMultiS9.Text = "";
            this.txtPressMultiS10.Text = "";
            this.txtPressMultiS11.Text = "";
            this.txtPressMultiS12.Text = "";
            this.txtPressMultiS13.Text = "";
            this.txtPressMultiS14.Text = "";
            this.txtPressMultiS15.Text = "";

            try
            {

                // Disabled here and re-enabled only by the final Invoke at the end of the task, or
                // by the catch if starting the task throws. This blocks overlapping reads from
                // repeated clicks.
                this.btnGetPIDParameters.Enabled = false;
                // The Modbus reads and Thread.Sleep calls run on a thread-pool thread so the UI
                // stays responsive. Every control access inside goes back through Invoke or
                // BeginInvoke.
                Task.Factory.StartNew(() =>
                {
                    // bFalg is the overall success flag. It gates the PA10 to PA19, PA20 to PA28
                    // and P4/PC stages, and it chooses the final message.
                    bool bFalg = true;
                    // Set on the UI thread when PA00 is 6. Because Invoke waits for the delegate
                    // to finish, the value is already updated when the P4 and PC failure checks
                    // read it later on this thread.
                    bool bMulti = false;

                    // First block: 10 holding registers from address 64000, mapped by index to
                    // PA00 to PA09. A null result counts as a failed read.
                    ushort[] uPidDatas = ModbusCtrl.Instance.ReadDatasRegisters(64000, 10);
                    if (uPidDatas != null)
                    {
                        // A short array fails the stage just like a null one, but with its own log
                        // message.
                        if (uPidDatas.Length >= 10)
                        {
                            int iPA00 = uPidDatas[0];
                            int iPA02 = uPidDatas[2];
                            
                            // Invoke blocks this task until the UI thread has applied the values,
                            // so the uPidDatas array is read while this stage is still running.
                            this.Invoke(new Action(() =>
                            {
                                // PA00 values outside 0 to 8 match no case and leave the previous
                                // radio selection in place.
                                switch (iPA00)
                                {
                                    case 0:
                                        this.rbDataPA00_0.Checked = true;
                                        break;
                                    case 1:
                                        this.rbDataPA00_1.Checked = true;
                                        break;
                                    case 2:
                                        this.rbDataPA00_2.Checked = true;
                                        break;
                                    case 3:
                                        this.rbDataPA00_3.Checked = true;
                                        break;
                                    case 4:
                                        this.rbDataPA00_4.Checked = true;
                                        break;
                                    case 5:
                                        this.rbDataPA00_5.Checked = true;
                                        break;
                                    case 6:
                                        this.rbDataPA00_6.Checked = true;
                                        // Only mode 6 makes later multi-segment read failures
                                        // count against the overall result.
                                        bMulti = true;
                                        break;
                                    case 7:
                                        this.rbDataPA00_7.Checked = true;
                                        break;
                                    case 8:
                                        this.rbDataPA00_8.Checked = true;
                                        break;
                                }
                                // Raw register values are tenths. For example, raw 505 × 0.1 gives
                                // "50.5".
                                this.txtDataPA01.Text = (uPidDatas[1] * 0.1).ToString("f1");

                                switch (iPA02)
                                {
                                    case 0:
                                        this.rbDataPA02_0.Checked = true;
                                        break;
                                    case 1:
                                        this.rbDataPA02_1.Checked = true;
                                        break;
                                    case 2:
                                        this.rbDataPA02_2.Checked = true;
                                        break;
                                    case 3:
                                        this.rbDataPA02_3.Checked = true;
                                        break;
                                    case 4:
                                        this.rbDataPA02_4.Checked = true;
                                        break;
                                    case 5:
                                        this.rbDataPA02_5.Checked = true;
                                        break;
                                    case 6:
                                        this.rbDataPA02_6.Checked = true;
                                        break;
                                    case 7:
                                        this.rbDataPA02_7.Checked = true;
                                        break;
                                    case 8:
                                        this.rbDataPA02_8.Checked = true;
                                        break;
                                    case 9:
                                        this.rbDataPA02_9.Checked = true;
                                        break;
                                }

                                // PA03 is treated as a flag: 0 selects the first radio and any
                                // nonzero value selects the second.
                                if (uPidDatas[3] ==0)
                                {
                                    rbDataPA03_0.Checked = true;
                                }
                                else
                                {
                                    rbDataPA03_1.Checked = true;
                                }


                                // PA04 is shown as the raw integer with no scaling.
                                this.txtDataPA04.Text = (uPidDatas[4]).ToString();
                                this.txtDataPA05.Text = (uPidDatas[5] * 0.1).ToString("f1");
                                // Scaling differs per parameter. For example, raw 250 × 0.01 gives
                                // "2.50" for PA06, and raw 1500 × 0.001 gives "1.500" for PA07.
                                this.txtDataPA06.Text = (uPidDatas[6] * 0.01).ToString("f2");
                                this.txtDataPA07.Text = (uPidDatas[7] * 0.001).ToString("f3");
                                // Scaled by the same flag that set the hint at load. Raw 5000
                                // shows as "500.0" when the flag is 1, otherwise as "50.00".
                                this.txtDataPA08.Text = GlobalVar.VFD_P022_HZ == 1 ? (uPidDatas[8] * 0.1).ToString("f1") : (uPidDatas[8] * 0.01).ToString("f2");
                                this.txtDataPA09.Text = (uPidDatas[9] * 0.1).ToString("f1");
                            }));
                        }
                        else
                        {
                            bFalg = false;
                            MyLog.WriteToLogList("读取PID组参数[PA00~PA09]数据长度错误！");
                        }

                    }
                    else
                    {
                        bFalg = false;
                        MyLog.WriteToLogList("读取PID组参数[PA00~PA09]失败！");
                    }

                    // The second block is read only if the first succeeded. A failure here skips
                    // all remaining blocks but still reaches the final message.
                    if (bFalg)
                    {
                        // Each request is followed by a 20 ms pause before the next one is sent to
                        // the device.
                        Thread.Sleep(20);
                        // Second block: 10 registers from 64010, with array index k standing for
                        // PA(10 + k).
                        ushort[] uPIDFA10 = ModbusCtrl.Instance.ReadDatasRegisters(64010, 10);
                        if (uPIDFA10 != null)
                        {
                            if (uPIDFA10.Length >= 10)
                            {
                                // Index 4 (PA14) is read but not displayed. Index 8 drives the
                                // PA18 radios.
                                int iPA18 = uPIDFA10[8];
                                this.Invoke(new Action(() =>
                                {
                                    // PA10 to PA13 are hundredths, for example raw 1234 × 0.01
                                    // gives "12.34".
                                    this.txtDataPA10.Text = (uPIDFA10[0] * 0.01).ToString("f2");
                                    this.txtDataPA11.Text = (uPIDFA10[1] * 0.01).ToString("f2");
                                    this.txtDataPA12.Text = (uPIDFA10[2] * 0.01).ToString("f2");
                                    this.txtDataPA13.Text = (uPIDFA10[3] * 0.01).ToString("f2");
                                    this.txtDataPA15.Text = (uPIDFA10[5] * 0.1).ToString("f1");
                                    this.txtDataPA16.Text = (uPIDFA10[6] * 0.01).ToString("f2");
                                    this.txtDataPA17.Text = (uPIDFA10[7] * 0.001).ToString("f3");
                                    switch (iPA18)
                                    {
                                        case 0:
                                            this.rbDataPA18_0.Checked = true;
                                            break;
                                        case 1:
                                            this.rbDataPA18_1.Checked = true;
                                            break;
                                        case 2:
                                            this.rbDataPA18_2.Checked = true;
                                            break;
                                        case 3:
                                            this.rbDataPA18_3.Checked = true;
                                            break;
                                    }
                                    this.txtDataPA19.Text = (uPIDFA10[9] * 0.1).ToString("f1");
                                }));
                            }
                            else
                            {
                                bFalg = false;
                                MyLog.WriteToLogList("读取PID组参数[PA10~PA19]数据长度错误！");
                            }

                        }
                        else
                        {
                            bFalg = false;
                            MyLog.WriteToLogList("读取PID组参数[PA10~PA19]失败！");
                        }
                    }


                    if (bFalg)
                    {
                        Thread.Sleep(20);
                        // Third block: 9 registers from 64020, index k standing for PA(20 + k).
                        // Indexes 6 and 7 are read but not shown.
                        ushort[] uPIDFA20 = ModbusCtrl.Instance.ReadDatasRegisters(64020, 9);
                        if (uPIDFA20 != null)
                        {
                            if (uPIDFA20.Length >= 9)
                            {
                                // PA25 packs two settings into decimal digits. For raw 10, the
                                // units digit is 10 % 10 = 0 and the tens digit is (10 / 10) % 10
                                // = 1, so rbDataPA25_X0 and rbDataPA25_1X are selected.
                                int iPA25_0X = uPIDFA20[5] % 10;
                                int iPA25_X0 = (uPIDFA20[5] / 10) % 10;
                                this.Invoke(new Action(() =>
                                {
                                    this.txtDataPA20.Text = (uPIDFA20[0] * 0.1).ToString("f1");
                                    this.txtDataPA21.Text = (uPIDFA20[1] * 0.1).ToString("f1");
                                    this.txtDataPA22.Text = (uPIDFA20[2] * 0.01).ToString("f2");
                                    this.txtDataPA23.Text = (uPIDFA20[3] * 0.01).ToString("f2");
                                    this.txtDataPA24.Text = (uPIDFA20[4] * 0.01).ToString("f2");

                                    // Only zero versus nonzero matters for each digit, so a digit
                                    // of 2 to 9 selects the same radio as 1.
                                    if (iPA25_0X == 0)
                                    {
                                        this.rbDataPA25_X0.Checked = true;
                                    }
                                    else
                                    {
                                        this.rbDataPA25_X1.Checked = true;
                                    }


                                    if (iPA25_X0 == 0)
                                    {
                                        this.rbDataPA25_0X.Checked = true;
                                    }
                                    else
                                    {
                                        this.rbDataPA25_1X.Checked = true;
                                    }

                                    // PA28, the last register of this block, is also read as a
                                    // zero/nonzero flag.
                                    if (uPIDFA20[8] == 0)
                                    {
                                        rbDataPA28_0.Checked = true;
                                    }
                                    else
                                    {
                                        rbDataPA28_1.Checked = true;
                                    }

                                }));
                            }
                            else
                            {
                                bFalg = false;
                                MyLog.WriteToLogList("读取PID组参数[PA20~PA28]数据长度错误！");
                            }
                        }
                        else
                        {
                            bFalg = false;
                            MyLog.WriteToLogList("读取PID组参数[PA20~PA28]失败！");
                        }
                    }

                    // The P4 and PC reads happen only if all three PA blocks succeeded. Each of
                    // them affects bFalg only when PA00 was 6.
                    if(bFalg)
                    {
                        Thread.Sleep(20);
                        // Reads 8 registers from 62464, one per input terminal. Each value is
                        // checked for function codes 12 to 15, which map to the selectors.
                        ushort[] uPIDP4= ModbusCtrl.Instance.ReadDatasRegisters(62464, 8);
                        if(uPIDP4 != null)
                        {
                            if(uPIDP4.Length >= 8)
                            {
                                // i is declared outside the for loop, so each lambda below
                                // captures the same variable. This works only because Invoke runs
                                // the lambda before the loop advances; posting with BeginInvoke
                                // would let i move on first.
                                ushort uChecek = 0;
                                int i = 0;
                                for( i = 0; i < 8;i++)
                                {
                                    uChecek = uPIDP4[i];
                                   // Code 12 maps to cmbMultiSAddr1, 13 to Addr2, 14 to Addr4 and
                                   // 15 to Addr8. For example, uPIDP4[2] == 13 sets cmbMultiSAddr2
                                   // to index 3. If two terminals share a code, the later terminal
                                   // wins.
                                   switch (uChecek)
                                    {
                                        case 12:
                                            this.Invoke(new Action(() =>
                                            {
                                                this.cmbMultiSAddr1.SelectedIndex = i + 1;
                                            }));
                                            break;
                                        case 13:
                                            this.Invoke(new Action(() =>
                                            {
                                                this.cmbMultiSAddr2.SelectedIndex = i + 1;
                                            }));
                                            break;
                                        case 14:
                                            this.Invoke(new Action(() =>
                                            {
                                                this.cmbMultiSAddr4.SelectedIndex = i + 1;
                                            }));
                                            break;
                                        case 15:
                                            this.Invoke(new Action(() =>
                                            {
                                                this.cmbMultiSAddr8.SelectedIndex = i + 1;
                                            }));
                                            break;
                                        // Any other terminal function leaves the selectors as they
                                        // are, which is index 0 after the reset above.
                                        default:
                                            break;
                                    }

                                }
                            }

                        }
                        else
                        {
                            // A failed P4 read is always logged, but it fails the overall result
                            // only in multi-segment mode. A short array is neither logged nor
                            // counted as a failure.
                            if(bMulti)
                            {
                                bFalg = false;
                            }
                            MyLog.WriteToLogList("读取P4组输入端子参数失败！");
                        }

                        Thread.Sleep(20);
                        // Reads segment values PC00 to PC11 as 12 registers from 64512. This is
                        // attempted even if the P4 read failed.
                        ushort[] uDatasPC00 = ModbusCtrl.Instance.ReadDatasRegisters(64512, 12);
                        if (uDatasPC00 != null)
                        {
                            if (uDatasPC00.Length >= 12)
                            {
                                this.Invoke(new Action(() =>
                                {
                                    // The cast to short reads the register as signed before
                                    // scaling. For example, raw 65526 becomes -10 and shows as
                                    // "-1.0".
                                    txtPressMultiS0.Text = ((short)uDatasPC00[0] * 0.1).ToString("f1");
                                    txtPressMultiS1.Text = ((short)uDatasPC00[1] * 0.1).ToString("f1");
                                    txtPressMultiS2.Text = ((short)uDatasPC00[2] * 0.1).ToString("f1");
                                    txtPressMultiS3.Text = ((short)uDatasPC00[3] * 0.1).ToString("f1");
                                    txtPressMultiS4.Text = ((short)uDatasPC00[4] * 0.1).ToString("f1");
                                    txtPressMultiS5.Text = ((short)uDatasPC00[5] * 0.1).ToString("f1");
                                    txtPressMultiS6.Text = ((short)uDatasPC00[6] * 0.1).ToString("f1");
                                    txtPressMultiS7.Text = ((short)uDatasPC00[7] * 0.1).ToString("f1");
                                    txtPressMultiS8.Text = ((short)uDatasPC00[8] * 0.1).ToString("f1");
                                    txtPressMultiS9.Text = ((short)uDatasPC00[9] * 0.1).ToString("f1");
                                    txtPressMultiS10.Text = ((short)uDatasPC00[10] * 0.1).ToString("f1");
                                    txtPressMultiS11.Text = ((short)uDatasPC00[11] * 0.1).ToString("f1");
                                }));
                            }
                        }
                        else
                        {
                            // As with P4, a null PC read counts as a failure only when PA00 is 6,
                            // and a short array is silently ignored.
                            if (bMulti)
                            {
                                bFalg = false;
                            }
                            MyLog.WriteToLogList("读取PC组多段指令参数[PC00~PC11]失败！");
                        }

                        Thread.Sleep(20);
                        // Reads the last four segment values, PC12 to PC15, from 64524, right
                        // after the first twelve.
                        ushort[] uDatasPC12 = ModbusCtrl.Instance.ReadDatasRegisters(64524, 4);
                        if (uDatasPC12 != null)
                        {
                            if (uDatasPC12.Length >= 4)
                            {
                                // BeginInvoke posts without waiting. The final Invoke below is
                                // queued behind it on the same UI thread, so these boxes are
                                // filled before the result message appears.
                                this.BeginInvoke(new Action(() =>
                                {
                                    txtPressMultiS12.Text = ((short)uDatasPC12[0] * 0.1).ToString("f1");
                                    txtPressMultiS13.Text = ((short)uDatasPC12[1] * 0.1).ToString("f1");
                                    txtPressMultiS14.Text = ((short)uDatasPC12[2] * 0.1).ToString("f1");
                                    txtPressMultiS15.Text = ((short)uDatasPC12[3] * 0.1).ToString("f1");
                                }));
                            }
                        }
                        else
                        {
                            if (bMulti)
                            {
                                bFalg = false;
                            }
                            MyLog.WriteToLogList("读取PC组多段指令参数[PC12~PC15]失败！");
                        }
                    }

                    // Always runs at the end of the task, whatever stage failed. The dialog is
                    // modal, so the button is re-enabled only after the user closes it.
                    this.Invoke(new Action(() => {
                        if (bFalg)
                        {
                            MessageBox.Show("读取PID相关设定参数成功!", "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("读取PID相关设定参数失败!", "失败", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        btnGetPIDParameters.Enabled = true;
                    }));
                });
            }
            catch
            {
                // Reached only if starting the task itself throws. In that case the button is
                // re-enabled here because the task's final Invoke will never run.
                btnGetPIDParameters.Enabled = true;
            }



        }
    }
}
