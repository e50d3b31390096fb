/*
 * Reads the drive's PID-related parameters over Modbus and fills this control's text boxes, radio
 * buttons and combo boxes with them. On load it sets the PA08 range hint, resets the four terminal
 * combos and disables the multi-segment group. The read button clears the fields, then a
 * background task issues up to six register reads in a fixed order: the PA00–PA09, PA10–PA19 and
 * PA20–PA28 blocks, then the eight input-terminal function codes at F400H, then the set points in
 * two PC blocks. Each reply is scaled and written to the controls through Invoke. One success
 * flag, shared by every step, decides whether later reads run and which message ends the job.
 */
using Common;
using CCWin;
using CCWin.SkinControl;
using ModbusCom;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ServoDriveEN
{
    public partial class UC_PIDSetting : UserControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Each txtDataPAnn box shows the value the read handler takes as PAnn, after scaling to
        /// its decimal units.
        /// </summary>
        private UserControls.WaterTextBox txtDataPA20;
        private RadioButton rbDataPA28_0;
        private UserControls.WaterTextBox txtDataPA15;
        private Label label74;
        private UserControls.WaterTextBox txtDataPA17;
        private Label label125;
        private UserControls.WaterTextBox txtDataPA16;
        private Label label126;
        private Label label127;
        private Label label128;
        private GroupBox groupBox41;
        private RadioButton rbDataPA18_3;
        private RadioButton rbDataPA18_1;
        private RadioButton rbDataPA18_2;
        private RadioButton rbDataPA18_0;
        private UserControls.WaterTextBox txtDataPA22;
        private RadioButton rbDataPA28_1;
        private UserControls.WaterTextBox txtDataPA12;
        private RadioButton rbDataPA25_X1;
        private PictureBox pictureBox1;
        private Label label140;
        private GroupBox groupBox48;
        private UserControls.WaterTextBox txtDataPA13;
        private Label label141;
        private SkinButton btnSetPIDParameters;
        private UserControls.WaterTextBox txtDataPA11;
        private GroupBox groupBox49;
        private UserControls.WaterTextBox txtDataPA23;
        private Label label142;
        private Label label139;
        private UserControls.WaterTextBox txtDataPA10;
        private PictureBox pictureBox2;
        private GroupBox groupBox50;
        private UserControls.WaterTextBox txtDataPA24;
        private Label label143;
        private GroupBox groupBox47;
        private Label label134;
        private UserControls.WaterTextBox txtDataPA09;
        private Label label77;
        private UserControls.WaterTextBox txtDataPA08;
        private Label label76;
        private UserControls.WaterTextBox txtDataPA04;
        private RadioButton rbDataPA25_X0;
        private RadioButton rbDataPA25_1X;
        private RadioButton rbDataPA25_0X;
        private UserControls.WaterTextBox txtDataPA21;
        private SkinButton btnGetPIDParameters;
        /// <summary>
        /// After a read, the rbDataPA00_k whose k equals the raw PA00 value (0 to 8) is checked.
        /// Any other value leaves the previous selection unchanged. Only value 6 makes the terminal
        /// and PC reads count toward success.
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
        private SkinGroupBox skinGroupBox14;
        private Label label138;
        /// <summary>
        /// rbDataPA02_k mirrors PA02 values 0 to 9 the same way; any other value leaves the buttons
        /// as they were.
        /// </summary>
        private RadioButton rbDataPA02_8;
        private SkinGroupBox skinGroupBox15;
        private RadioButton rbDataPA02_4;
        private RadioButton rbDataPA02_7;
        private RadioButton rbDataPA02_3;
        private RadioButton rbDataPA02_6;
        private RadioButton rbDataPA02_0;
        private RadioButton rbDataPA02_5;
        private RadioButton rbDataPA02_2;
        private RadioButton rbDataPA02_1;
        private Label label80;
        private UserControls.WaterTextBox txtDataPA19;
        private Label label137;
        private Label label132;
        private Label label136;
        private Label label129;
        private Label label135;
        private Label label131;
        private Label label133;
        private UserControls.WaterTextBox txtDataPA05;
        private Label label78;
        private Label label87;
        private Label label81;
        private UserControls.WaterTextBox txtDataPA07;
        private Label label82;
        private UserControls.WaterTextBox txtDataPA06;
        private Label label79;
        private GroupBox groupBox46;
        private GroupBox groupBox34;
        /// <summary>
        /// txtPressMultiS0 to txtPressMultiS15 show the sixteen PC-group values PC00 to PC15, read
        /// as signed tenths.
        /// </summary>
        private UserControls.WaterTextBox txtPressMultiS3;
        private UserControls.WaterTextBox txtPressMultiS2;
        private Label label97;
        private GroupBox groupBox37;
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
        private Label label89;
        /// <summary>
        /// Each cmbMultiSAddr combo gets the number (1 to 8) of the X terminal whose function code
        /// matched during a read. Index 0 is set on load and before every read, so it stays when no
        /// terminal matched.
        /// </summary>
        private ComboBox cmbMultiSAddr2;
        private Label label90;
        private ComboBox cmbMultiSAddr8;
        private Label label88;
        private SkinGroupBox skinGroupBox17;
        private RadioButton rbDataPA03_1;
        private RadioButton rbDataPA03_0;
        private Label label91;
        private ComboBox cmbMultiSAddr1;
        private ComboBox cmbMultiSAddr4;
        private GroupBox groupBox36;
        private SkinGroupBox gbMultiSegment;
        private UserControls.WaterTextBox txtDataPA01;
        private Label label130;
        private SkinGroupBox gbPIDSetValue;
        private GroupBox groupBox45;
        private SkinGroupBox skinGroupBox16;
        private GroupBox groupBox44;
        private GroupBox groupBox43;
        private GroupBox groupBox42;
        private GroupBox groupBox52;
        private GroupBox groupBox51;
        private GroupBox groupBox8;
        private GroupBox groupBox38;
        private GroupBox groupBox40;
        private RadioButton rbDataPA02_9;

        public UC_PIDSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Prepares the controls before any read: the PA08 range hint, the terminal combos and the
        /// multi-segment group.
        /// </summary>
        private void UC_PIDSetting_Load(object sender, EventArgs e)
        {
            // The hint follows GlobalVar.VFD_P022_HZ: when it is 1, PA08 has one decimal,
            // otherwise two. This matches the scaling used when PA08 is read.
            txtDataPA08.WaterText = GlobalVar.VFD_P022_HZ == 1 ? "0.0~500.0" : "0.00~500.00";
            // All four terminal combos start at index 0, the same reset the read handler applies,
            // so an unread form and a read with no matching terminal look alike.
            cmbMultiSAddr8.SelectedIndex = 0;
            cmbMultiSAddr4.SelectedIndex = 0;
            cmbMultiSAddr2.SelectedIndex = 0;
            cmbMultiSAddr1.SelectedIndex = 0;
            // The multi-segment group is disabled here. The read handler still fills its fields,
            // so values appear but its child controls cannot be edited.
            gbMultiSegment.Enabled = false;
        }

        /// <summary>
        /// Reads all PID-related parameters without blocking the UI. Fields are cleared on the UI
        /// thread, then a background task performs the reads one after another and marshals each
        /// result back to the controls.
        /// </summary>
        private void btnGetPIDParameters_Click(object sender, EventArgs e)
        {
            // When GlobalVar.bDeviceConnect is false, nothing is cleared or read and the user only
            // gets the error box.
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("Serial port connection not successful, please check the serial port connection!","Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The listed text fields are emptied first, so a block that fails to read leaves
            // blanks rather than stale values. Radio buttons are not reset, so they keep their
            // last state when their block fails.
            txtDataPA01.Text = "";
            txtDataPA05.Text = "";
            txtDataPA06.Text = "";
            txtDataPA07.Text = "";
            txtDataPA08.Text = "";
            txtDataPA09.Text = "";

            txtDataPA10.Text = "";
            txtDataPA11.Text = "";
            txtDataPA12.Text = "";
            txtDataPA13.Text = "";

            txtDataPA15.Text = "";
            txtDataPA16.Text = "";
            txtDataPA17.Text = "";
            txtDataPA19.Text = "";

            txtDataPA20.Text = "";
            txtDataPA21.Text = "";
            txtDataPA22.Text = "";
            txtDataPA23.Text = "";
            txtDataPA24.Text = "";

            // The terminal combos go back to index 0 and all sixteen set-point boxes are emptied,
            // for the same reason.
            cmbMultiSAddr8.SelectedIndex = 0;
            cmbMultiSAddr4.SelectedIndex = 0;
            cmbMultiSAddr2.SelectedIndex = 0;
            cmbMultiSAddr1.SelectedIndex = 0;
            txtPressMultiS0.Text = "";
            txtPressMultiS1.Text = "";
            txtPressMultiS2.Text = "";
            txtPressMultiS3.Text = "";
            txtPressMultiS4.Text = "";
            txtPressMultiS5.Text = "";
            txtPressMultiS6.Text = "";
            txtPressMultiS7.Text = "";
            txtPressMultiS8.Text = "";
            txtPressMultiS9.Text = "";
            txtPressMultiS10.Text = "";
            txtPressMultiS11.Text = "";
            txtPressMultiS12.Text = "";
            txtPressMultiS13.Text = "";
            txtPressMultiS14.Text = "";
            txtPressMultiS15.Text = "";

            try
            {
                // Disabling the button prevents a second click from starting an overlapping read.
                // It is re-enabled in the task's last Invoke.
                btnGetPIDParameters.Enabled = false;

                // The task body runs on a thread-pool thread, so every control access inside it
                // goes through Invoke or BeginInvoke. The reads are strictly sequential because
                // each step checks the flag left by the earlier ones.
                Task.Factory.StartNew(() =>
                {
                    // bFalg starts true and is cleared by a null or short reply from any of the
                    // three PA blocks. Once it is false, the remaining PA blocks and the
                    // terminal/PC section are all skipped.
                    bool bFalg = true;//成功或者失败，必须所有的组读取成功才认为是成功
                    // bMulti is set only inside the PA00 Invoke, when PA00 is 6. Invoke waits for
                    // the UI thread to run the delegate, so the worker sees the new value before
                    // the terminal/PC section. Failures in that section clear bFalg only when
                    // bMulti is true.
                    bool bMulti = false;//判断是不是选择的多段指令

                    #region 读取PA00~PA09 的值
                    //读取PA00~PA09的值
                    ushort[] uPidDatas = ModbusCtrl.Instance.ReadDatasRegisters((ushort)64000, 10);
                    // The first block reads ten registers starting at 64000, which is 0xFA00, so
                    // indices 0–9 are PA00–PA09. A null reply is logged as a read failure and a
                    // reply shorter than ten as a length error. Both clear bFalg.
                    if (uPidDatas != null)
                    {
                        if (uPidDatas.Length >= 10)
                        {
                            // PA00 and PA02 are enumerations shown as radio buttons. Every other
                            // entry of this block is a number shown in a text box.
                            int iPA00 = uPidDatas[0];
                            int iPA02 = uPidDatas[2];

                            //将值显示在界面上
                            this.Invoke(new Action(() =>
                            {
                                switch (iPA00)
                                {
                                    case 0: rbDataPA00_0.Checked = true; break;
                                    case 1: rbDataPA00_1.Checked = true; break;
                                    case 2: rbDataPA00_2.Checked = true; break;
                                    case 3: rbDataPA00_3.Checked = true; break;
                                    case 4: rbDataPA00_4.Checked = true; break;
                                    case 5: rbDataPA00_5.Checked = true; break;
                                    // PA00 value 6 is the only case that marks the read as
                                    // multi-segment, which makes the later terminal and PC reads
                                    // required for success.
                                    case 6:
                                        rbDataPA00_6.Checked = true;
                                        bMulti = true;
                                        break;
                                    case 7: rbDataPA00_7.Checked = true; break;
                                    case 8: rbDataPA00_8.Checked = true; break;
                                }
                                // PA01 is stored in tenths: raw 505 is shown as "50.5".
                                txtDataPA01.Text = (uPidDatas[1] * 0.1).ToString("f1");

                                switch (iPA02)
                                {
                                    case 0: rbDataPA02_0.Checked = true; break;
                                    case 1: rbDataPA02_1.Checked = true; break;
                                    case 2: rbDataPA02_2.Checked = true; break;
                                    case 3: rbDataPA02_3.Checked = true; break;
                                    case 4: rbDataPA02_4.Checked = true; break;
                                    case 5: rbDataPA02_5.Checked = true; break;
                                    case 6: rbDataPA02_6.Checked = true; break;
                                    case 7: rbDataPA02_7.Checked = true; break;
                                    case 8: rbDataPA02_8.Checked = true; break;
                                    case 9: rbDataPA02_9.Checked = true; break;
                                }

                                // PA03 has two choices: 0 checks rbDataPA03_0, and any non-zero
                                // value checks rbDataPA03_1.
                                if(uPidDatas[3] == 0)
                                {
                                    rbDataPA03_0.Checked = true;
                                }
                                else
                                {
                                    rbDataPA03_1.Checked = true;
                                }

                                // PA04 is shown as the raw register value with no scaling.
                                txtDataPA04.Text = uPidDatas[4].ToString();
                                txtDataPA05.Text = (uPidDatas[5] * 0.1).ToString("f1");
                                // PA06 is in hundredths and PA07 in thousandths: raw 1234 shows as
                                // "12.34" and "1.234" respectively.
                                txtDataPA06.Text = (uPidDatas[6] * 0.01).ToString("f2");
                                txtDataPA07.Text = (uPidDatas[7] * 0.001).ToString("f3");
                                // PA08's scale follows VFD_P022_HZ. With 1, raw 5000 shows as
                                // "500.0"; otherwise raw 50000 shows as "500.00". This matches the
                                // hint set in Load.
                                txtDataPA08.Text = GlobalVar.VFD_P022_HZ == 1 ? (uPidDatas[8] * 0.1).ToString("f1") : (uPidDatas[8] * 0.01).ToString("f2");
                                txtDataPA09.Text = (uPidDatas[9] * 0.1).ToString("f1");
                            }));
                        }
                        else
                        {
                            // On a short reply the length error is logged and the flag is cleared,
                            // so no later block is read.
                            bFalg = false;
                            MyLog.WriteToLogList("Read PID group parameters [PA00~PA09] with incorrect data length!");
                        }
                    }
                    else
                    {
                        bFalg = false;
                        MyLog.WriteToLogList("Failed to read PID group parameters [PA00~PA09]!");
                    }
                    #endregion

                    //延时20毫秒
                    if (bFalg)
                    {
                        // The 20 ms pause between requests happens only when the previous read
                        // succeeded. After a failure, the task goes straight to the final message.
                        Thread.Sleep(20);
                    }

                    #region 读取PA10~PA19的值
                    //读取PA10~PA19的值
                    if (bFalg)
                    {
                        // The second block starts at 0xFA0A, ten registers after 0xFA00, so
                        // indices 0–9 are PA10–PA19. Null and short replies are handled as in the
                        // first block.
                        ushort[] uPIDFA10 = ModbusCtrl.Instance.ReadDatasRegisters(0xFA0A, 10);
                        if (uPIDFA10 != null)
                        {
                            if (uPIDFA10.Length >= 10)
                            {
                                // PA18 chooses among four radio buttons; values above 3 leave them
                                // unchanged.
                                int iPA18 = uPIDFA10[8];
                                this.Invoke(new Action(() =>
                                {
                                    // PA10–PA13 are in hundredths: raw 250 shows as "2.50".
                                    txtDataPA10.Text = (uPIDFA10[0] * 0.01).ToString("f2");
                                    txtDataPA11.Text = (uPIDFA10[1] * 0.01).ToString("f2");
                                    txtDataPA12.Text = (uPIDFA10[2] * 0.01).ToString("f2");
                                    txtDataPA13.Text = (uPIDFA10[3] * 0.01).ToString("f2");

                                    // PA15 is in tenths, PA16 in hundredths and PA17 in
                                    // thousandths, the same scales as PA05–PA07.
                                    txtDataPA15.Text = (uPIDFA10[5] * 0.1).ToString("f1");
                                    txtDataPA16.Text = (uPIDFA10[6] * 0.01).ToString("f2");
                                    txtDataPA17.Text = (uPIDFA10[7] * 0.001).ToString("f3");

                                    switch (iPA18)
                                    {
                                        case 0: rbDataPA18_0.Checked = true; break;
                                        case 1: rbDataPA18_1.Checked = true; break;
                                        case 2: rbDataPA18_2.Checked = true; break;
                                        case 3: rbDataPA18_3.Checked = true; break;
                                    }

                                    // PA19 is the last entry of this block, index 9, in tenths.
                                    txtDataPA19.Text = (uPIDFA10[9] * 0.1).ToString("f1");
                                }));
                            }
                            else
                            {
                                bFalg = false;
                                MyLog.WriteToLogList("Read PID group parameters [PA10~PA19] with incorrect data length!");
                            }
                        }
                        else
                        {
                            bFalg = false;
                            MyLog.WriteToLogList("Failed to read PID group parameters [PA10~PA19]!");
                        }
                    }
                    #endregion

                    if (bFalg)
                    {
                        Thread.Sleep(20);
                    }

                    #region 读取PA20~PA28的值
                    if (bFalg)
                    {
                        // The third block starts at 0xFA14, twenty registers after 0xFA00, and
                        // reads nine registers, PA20–PA28. That is why its length check is against
                        // nine rather than ten.
                        ushort[] uPIDFA20 = ModbusCtrl.Instance.ReadDatasRegisters(0xFA14, 9);
                        if (uPIDFA20 != null)
                        {
                            if (uPIDFA20.Length >= 9)
                            {
                                // PA25 packs two decimal digits. The units digit selects
                                // rbDataPA25_X0 or X1, and the tens digit selects rbDataPA25_0X or
                                // 1X. Raw 10 gives units 0 and tens 1, so X0 and 1X are checked;
                                // raw 1 gives X1 and 0X. Any non-zero digit counts as 1.
                                int iPA25_0X = uPIDFA20[5] % 10;
                                int iPA25_X0 = (uPIDFA20[5] / 10) % 10;

                                this.Invoke(new Action(() =>
                                {
                                    // PA20 and PA21 are in tenths; PA22–PA24 are in hundredths.
                                    txtDataPA20.Text = (uPIDFA20[0] * 0.1).ToString("f1");
                                    txtDataPA21.Text = (uPIDFA20[1] * 0.1).ToString("f1");
                                    txtDataPA22.Text = (uPIDFA20[2] * 0.01).ToString("f2");
                                    txtDataPA23.Text = (uPIDFA20[3] * 0.01).ToString("f2");
                                    txtDataPA24.Text = (uPIDFA20[4] * 0.01).ToString("f2");

                                    if (iPA25_0X == 0)
                                    {
                                        rbDataPA25_X0.Checked = true;
                                    }
                                    else
                                    {
                                        rbDataPA25_X1.Checked = true;
                                    }

                                    if (iPA25_X0 == 0)
                                    {
                                        rbDataPA25_0X.Checked = true;
                                    }
                                    else
                                    {
                                        rbDataPA25_1X.Checked = true;
                                    }

                                    // PA28 is index 8 of this block: 0 checks rbDataPA28_0, and
                                    // anything else checks rbDataPA28_1.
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
                                MyLog.WriteToLogList("Read PID group parameters [PA20~PA28] with incorrect data length!");
                            }
                        }
                        else
                        {
                            bFalg = false;
                            MyLog.WriteToLogList("Failed to read PID group parameters [PA20~PA28]!");
                        }
                    }
                    #endregion

                    if (bFalg)
                    {
                        // 延时20毫秒
                        Thread.Sleep(20);
                    }

                    #region 读取P4组端子
                    // The terminal and PC section runs only when all three PA blocks succeeded.
                    // Unlike the PA blocks, a failure here does not stop the following reads, and
                    // it fails the whole operation only when PA00 was 6.
                    if (bFalg)
                    {
                        //读取F400H的参数，X1~X8对应的功能
                        ushort[] uX1Tox8 = ModbusCtrl.Instance.ReadDatasRegisters(0xF400, 8);
                        // Eight registers from 0xF400 hold the function codes of terminals X1–X8
                        // in order. A null reply is logged. A reply shorter than eight is skipped
                        // with no log and no flag change.
                        if (uX1Tox8 != null)
                        {
                            if (uX1Tox8.Length >= 8)
                            {
                                // A terminal whose code is 0x0c, 0x0d, 0x0e or 0x0f puts its
                                // number i+1 into cmbMultiSAddr1, 2, 4 or 8 respectively; other
                                // codes are ignored. If two terminals share a code, the later one
                                // wins: X2 and X5 both at 0x0c leave index 5.
                                for (int i = 0; i < 8; i++)
                                {
                                    ushort uValue = uX1Tox8[i];
                                    switch (uValue)
                                    {
                                        // The loop variable i is shared across iterations. Because
                                        // Invoke is synchronous, the lambda reads i before the
                                        // loop advances. With BeginInvoke, i could already have
                                        // moved on and select the wrong terminal.
                                        case 0x0c: this.Invoke(new Action(() => { cmbMultiSAddr1.SelectedIndex = i + 1; })); break;
                                        case 0x0d: this.Invoke(new Action(() => { cmbMultiSAddr2.SelectedIndex = i + 1; })); break;
                                        case 0x0e: this.Invoke(new Action(() => { cmbMultiSAddr4.SelectedIndex = i + 1; })); break;
                                        case 0x0f: this.Invoke(new Action(() => { cmbMultiSAddr8.SelectedIndex = i + 1; })); break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if(bMulti)
                            {
                                bFalg = false;
                            }
                            MyLog.WriteToLogList("Reading P4 group input terminal parameters failed!");
                        }

                        // 延时20毫秒
                        Thread.Sleep(20);

                        //读取PC00~PC11的值
                        ushort[] uDatasPC00 = ModbusCtrl.Instance.ReadDatasRegisters(0xFC00, 12);
                        // Twelve registers from 0xFC00 are PC00–PC11. As with the terminals, a
                        // short reply is skipped quietly. A null reply is logged and fails the
                        // read only when bMulti is set.
                        if (uDatasPC00 != null)
                        {
                            if (uDatasPC00.Length >= 12)
                            {
                                this.Invoke(new Action(() =>
                                {
                                    // Each PC value is reinterpreted as a signed 16-bit number
                                    // before scaling. Raw 65526 becomes -10 and shows as "-1.0",
                                    // while 150 shows as "15.0".
                                    txtPressMultiS0.Text = ((Int16)uDatasPC00[0] * 0.1).ToString("f1");
                                    txtPressMultiS1.Text = ((Int16)uDatasPC00[1] * 0.1).ToString("f1");
                                    txtPressMultiS2.Text = ((Int16)uDatasPC00[2] * 0.1).ToString("f1");
                                    txtPressMultiS3.Text = ((Int16)uDatasPC00[3] * 0.1).ToString("f1");
                                    txtPressMultiS4.Text = ((Int16)uDatasPC00[4] * 0.1).ToString("f1");
                                    txtPressMultiS5.Text = ((Int16)uDatasPC00[5] * 0.1).ToString("f1");
                                    txtPressMultiS6.Text = ((Int16)uDatasPC00[6] * 0.1).ToString("f1");
                                    txtPressMultiS7.Text = ((Int16)uDatasPC00[7] * 0.1).ToString("f1");
                                    txtPressMultiS8.Text = ((Int16)uDatasPC00[8] * 0.1).ToString("f1");
                                    txtPressMultiS9.Text = ((Int16)uDatasPC00[9] * 0.1).ToString("f1");
                                    txtPressMultiS10.Text = ((Int16)uDatasPC00[10] * 0.1).ToString("f1");
                                    txtPressMultiS11.Text = ((Int16)uDatasPC00[11] * 0.1).ToString("f1");
                                }));
                            }
                        }
                        else
                        {
                            if(bMulti)
                            {
                                bFalg = false;
                            }
                            MyLog.WriteToLogList("Failed to read multiple instruction parameters [PC00~PC11] from PC group!");
                        }

                        // 延时20毫秒
                        Thread.Sleep(20);

                        // The last four values, PC12–PC15, come from 0xFC0C, directly after the
                        // twelve registers at 0xFC00, with the same null and short-reply handling.
                        ushort[] uDatasPC12 = ModbusCtrl.Instance.ReadDatasRegisters(0xFC0C, 4);
                        if (uDatasPC12 != null)
                        {
                            if (uDatasPC12.Length >= 4)
                            {
                                // BeginInvoke queues these four updates without waiting. The
                                // worker goes straight on to the final Invoke, which is queued
                                // behind them on the same UI thread.
                                this.BeginInvoke(new Action(() =>
                                {
                                    txtPressMultiS12.Text = ((Int16)uDatasPC12[0] * 0.1).ToString("f1");
                                    txtPressMultiS13.Text = ((Int16)uDatasPC12[1] * 0.1).ToString("f1");
                                    txtPressMultiS14.Text = ((Int16)uDatasPC12[2] * 0.1).ToString("f1");
                                    txtPressMultiS15.Text = ((Int16)uDatasPC12[3] * 0.1).ToString("f1");
                                }));
                            }
                        }
                        else
                        {
                            if (bMulti)
                            {
                                bFalg = false;
                            }
                            MyLog.WriteToLogList("Failed to read multiple instruction parameters [PC12~PC15] from PC group!");
                        }
                    }
                    #endregion

                    // The result message is shown on the UI thread, and the button is re-enabled
                    // in the same delegate only after the box is closed. This means a new read
                    // cannot start until the previous one has reported.
                    this.Invoke(new Action(() =>
                    {
                        if (bFalg)
                        {
                            MessageBox.Show("Successfully read PID related setting parameters!", "OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("Failed to read PID related setting parameters!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        btnGetPIDParameters.Enabled = true;
                    }));
                });
            }
            catch
            {
                // This restores the button only if starting the task throws; exceptions inside the
                // task body are not caught here.
                btnGetPIDParameters.Enabled = true;
            }
        }
    }
}
