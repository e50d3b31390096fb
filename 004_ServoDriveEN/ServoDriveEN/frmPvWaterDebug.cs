/*
 * Reads and writes two blocks of drive parameters over Modbus from a tabbed dialog: the
 * water-level fault detection block A3-12 to A3-18, held in consecutive registers starting at
 * 41740, and the photovoltaic voltage block A3-00 to A3-04, starting at 41728. Each block has a
 * read button that fills its text boxes and radio buttons, and one or more write buttons that
 * validate the boxes, scale the values and write a sub-range of registers. Every button handler
 * first checks GlobalVar.bDeviceConnect, stops with an error box if it is false, and disables its
 * own button while its Modbus call runs. Values shown with one decimal travel as tenths: the
 * display multiplies raw counts by 0.1 and the write multiplies the entered number by 10. KeyPress
 * handlers limit the boxes to digits, plus '.' where a decimal is allowed, and let Enter step
 * through a group's boxes to its write button.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using CCWin.SkinControl;
using ModbusCom;
using Common;

namespace ServoDriveEN
{
    /// <summary>
    /// 厂家参数-水位传感器故障检测(其它参数->厂家参数->水位故障检测)
    /// </summary>
    public partial class frmPvWaterDebug : Form
    {
        /// <summary>
        /// Designer-managed controls; the text boxes and radio buttons named after a parameter code
        /// are the ones the handlers below fill from and read into, e.g. txtDataA313 receives
        /// register index 1 of the block read at 41740, which is A3-13.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private UserControls.SLPanel slPanel2;
        private SkinGroupBox skinGroupBox12;
        private RadioButton rbDataA312_2;
        private SkinButton btnSetDataA312;
        private RadioButton rbDataA312_4;
        private RadioButton rbDataA312_3;
        private RadioButton rbDataA312_0;
        private RadioButton rbDataA312_1;
        private SkinButton btnGetDataA312_7;
        private SkinGroupBox skinGroupBox3;
        private SkinButton btnSetDataA315_4;
        private UserControls.WaterTextBox txtDataA318;
        private UserControls.WaterTextBox txtDataA316;
        private Label label20;
        private UserControls.WaterTextBox txtDataA317;
        private Label label5;
        private Label label19;
        private UserControls.WaterTextBox txtDataA315;
        private Label label18;
        private Label label6;
        private Label label17;
        private Label label15;
        private Label label16;
        private SkinGroupBox skinGroupBox2;
        private SkinButton btnSetDataA313_2;
        private UserControls.WaterTextBox txtDataA314;
        private Label label4;
        private UserControls.WaterTextBox txtDataA313;
        private Label label2;
        private Label label3;
        private Label label1;
        private TabPage tabPage2;
        private UserControls.SLPanel slPanel1;
        private SkinButton btnGetDataA300_5;
        private SkinButton btnSetDataA300_5;
        private SkinGroupBox skinGroupBox1;
        private UserControls.WaterTextBox txtDataA304;
        private UserControls.WaterTextBox txtDataA303;
        private UserControls.WaterTextBox txtDataA301;
        private UserControls.WaterTextBox txtDataA302;
        private Label label22;
        private UserControls.WaterTextBox txtDataA300;
        private Label label14;
        private Label label10;
        private Label label13;
        private Label label21;
        private Label label8;
        private Label label12;
        private Label label11;
        private Label label9;
        private Label label7;
        private TabPage tabPage3;
        private UserControls.SLPanel slPanel4;
        private SkinButton btnGetDataA319_3;
        private SkinButton btnSetDataA319_3;
        private SkinGroupBox skinGroupBox4;
        private UserControls.WaterTextBox txtDataA321;
        private UserControls.WaterTextBox txtDataA319;
        private UserControls.WaterTextBox txtDataA320;
        private Label label41;
        private TabPage tabPage4;
        private UserControls.SLPanel slPanel3;
        private SkinGroupBox skinGroupBox5;
        private SkinButton btnSetDataP911;
        private SkinButton btnGetDataP911;
        private UserControls.WaterTextBox txtDataP911;
        private Label label25;
        private TabPage tabPage5;
        private UserControls.SLPanel slPanel5;
        private SkinGroupBox skinGroupBox7;
        private UserControls.WaterTextBox txtDataA301_2;
        private SkinButton btnSetDataA300_3;
        private UserControls.WaterTextBox txtDataA302_2;
        private UserControls.WaterTextBox txtDataA300_2;
        private Label label27;
        private Label label31;
        private SkinGroupBox skinGroupBox6;
        private RadioButton rbDataP002_2;
        private SkinButton btnSetDataP002;
        private RadioButton rbDataP002_3;
        private RadioButton rbDataP002_0;
        private RadioButton rbDataP002_1;
        private SkinButton btnGetDataP002A300_3;
        private TabPage tabPage6;
        private UserControls.SLPanel slPanel6;
        private SkinButton btnGetDataA305A322;
        private SkinGroupBox skinGroupBox8;
        private SkinButton btnSetDataA322_3;
        private UserControls.WaterTextBox txtDataA323;
        private Label label34;
        private UserControls.WaterTextBox txtDataA324;
        private UserControls.WaterTextBox txtDataA322;
        private Label label35;
        private Label label48;
        private Label label49;
        private Label label50;
        private Label label51;
        private SkinGroupBox skinGroupBox9;
        private SkinButton btnSetDataA309_3;
        private UserControls.WaterTextBox txtDataA310;
        private Label label26;
        private UserControls.WaterTextBox txtDataA311;
        private UserControls.WaterTextBox txtDataA309;
        private Label label32;
        private Label label24;
        private Label label30;
        private Label label36;
        private Label label37;
        private SkinGroupBox skinGroupBox10;
        private SkinButton btnSetDataA305_4;
        private UserControls.WaterTextBox txtDataA308;
        private Label label47;
        private UserControls.WaterTextBox txtDataA306;
        private UserControls.WaterTextBox txtDataA307;
        private Label label42;
        private Label label44;
        private UserControls.WaterTextBox txtDataA305;
        private Label label46;
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        private Label label39;
        private GroupBox groupBox32;
        private GroupBox groupBox5;
        private Label label23;
        private GroupBox groupBox4;
        private GroupBox groupBox3;

        /// <summary>
        /// InitializeComponent must run first because it creates tabControl1; setting DrawMode or
        /// subscribing DrawItem before it would hit a null field.
        /// </summary>
        public frmPvWaterDebug()
        {
            this.InitializeComponent();
           

            // With any mode other than OwnerDrawFixed (or OwnerDrawVariable) the TabControl paints
            // its own headers and never raises DrawItem, so the handler subscribed on the next
            // line would not run.
            this.tabControl1.DrawMode = TabDrawMode.OwnerDrawFixed;//必须设置为OwnerDrawFixed 重绘模式
            this.tabControl1.DrawItem += new DrawItemEventHandler(this.tabControl1_DrawItem);//重绘选项卡;
        }

        private void frmPvWaterDebug_Load(object sender, EventArgs e)
        {
        }

        // 对选项卡进行重绘
        private void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Paints one tab header per DrawItem call; the colours and font depend only on whether
            // e.Index is the selected tab, so switching tabs repaints both the old and the new
            // header with swapped styles.
            Font _tabFont;
            Brush _forebrush;
            Brush _backbrush;
 
            // Selected tab: bold copy of the event font, DarkSlateGray header fill and yellow
            // text. Despite the names, _forebrush is the fill brush and _backbrush the text brush,
            // as the FillRectangle and DrawString calls below show.
            if (e.Index == this.tabControl1.SelectedIndex)
            {
                _tabFont = new Font(e.Font, FontStyle.Bold);
                _forebrush = new SolidBrush(Color.DarkSlateGray);
                _backbrush = Brushes.Yellow;
            }
            else
            {
                // Unselected tab: the gradient runs from SystemColors.Control to the same colour,
                // so it fills the header with a flat Control colour; the text is drawn in gray
                // with the unchanged event font.
                _tabFont = e.Font;
                _forebrush = new System.Drawing.Drawing2D.LinearGradientBrush(e.Bounds, SystemColors.Control, SystemColors.Control, System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal);
                _backbrush = new SolidBrush(Color.Gray);
            }
            string _tabName = this.tabControl1.TabPages[e.Index].Text;
            StringFormat _stringflag = new StringFormat();
            // The whole header rectangle is filled before the text is drawn, so the fill covers
            // whatever the control painted there beforehand.
            e.Graphics.FillRectangle(_forebrush, e.Bounds);
            Rectangle _tabBounds = e.Bounds;
            // The text box is moved down 4 pixels and shortened by 4 so the caption sits lower in
            // the header, and widened by 6 so longer captions are less likely to be clipped on the
            // right; StringFormat is the default, so text starts at the left edge.
            _tabBounds = new Rectangle(_tabBounds.X,
            _tabBounds.Y + 4, _tabBounds.Width+ 6, _tabBounds.Height - 4);
            e.Graphics.DrawString(_tabName, _tabFont, _backbrush, _tabBounds, _stringflag);
        }

          #region //1.水位信号选择(A3-12)

        /// <summary>
        /// 读取水位信号选择参数及相关参数按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetDataA312_7_Click(object sender, EventArgs e)
        {
            // Reads all seven water-level parameters in one request (A3-12 to A3-18, registers
            // 41740 to 41746) on a background task and fills the radio group and six text boxes on
            // the UI thread through Invoke.
            if(!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("Serial port connection not successful, please check the serial port connection!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The boxes are emptied before the read starts, so after a failed read they stay blank
            // instead of showing stale values from an earlier read.
            this.txtDataA313.Text = "";
            this.txtDataA314.Text = "";
            this.txtDataA315.Text = "";
            this.txtDataA316.Text = "";
            this.txtDataA317.Text = "";
            this.txtDataA318.Text = "";

            // The button stays disabled until the final Invoke inside the task re-enables it,
            // which keeps a second click from starting an overlapping read while the first is
            // still in progress.
            this.btnGetDataA312_7.Enabled = false;
            try
            {
                // The Modbus read runs off the UI thread; every control access inside the task
                // goes through this.Invoke, because WinForms controls may only be touched from the
                // thread that created them.
                Task.Factory.StartNew(() =>
                {
                    bool bFalg = true;
                    //读取水位故障检测相关参数
                    ushort[] uDatasA30C = ModbusCtrl.Instance.ReadDatasRegisters(Convert.ToUInt16(41740), Convert.ToUInt16(7));
                    if (uDatasA30C != null)
                    {
                        // A null result and a result shorter than 7 words are both treated as a
                        // failure: bFalg is cleared and a log line is written, and no control is
                        // updated.
                        if (uDatasA30C.Length >= 7)
                        {
                            int iDataA312 = Convert.ToInt32(uDatasA30C[0]);
                            this.Invoke(new Action(() =>
                            {
                                // Register values 0 to 4 each check the matching radio button; any
                                // other value leaves the radio group exactly as it was.
                                if (iDataA312 == 0)
                                {
                                    this.rbDataA312_0.Checked = true;
                                }
                                else if (iDataA312 == 1)
                                {
                                    this.rbDataA312_1.Checked = true;
                                }
                                else if (iDataA312 == 2)
                                {
                                    this.rbDataA312_2.Checked = true;
                                }
                                else if (iDataA312 == 3)
                                {
                                    this.rbDataA312_3.Checked = true;
                                }
                                else if (iDataA312 == 4)
                                {
                                    this.rbDataA312_4.Checked = true;
                                }

                                // Both signal values are stored in tenths of a percent: a raw 456
                                // becomes 45.6 and is shown as "45.6" with one decimal.
                                this.txtDataA313.Text = (Convert.ToDouble(uDatasA30C[1]) * 0.1).ToString("f1");
                                this.txtDataA314.Text = (Convert.ToDouble(uDatasA30C[2]) * 0.1).ToString("f1");
                                // The four delays A3-15 to A3-18 are shown as plain integers
                                // without scaling, the same whole-second units the delay write
                                // sends back.
                                this.txtDataA315.Text = Convert.ToString(uDatasA30C[3]);
                                this.txtDataA316.Text = Convert.ToString(uDatasA30C[4]);
                                this.txtDataA317.Text = Convert.ToString(uDatasA30C[5]);
                                this.txtDataA318.Text = Convert.ToString(uDatasA30C[6]);
                            }));
                        }
                        else
                        {
                            bFalg = false;
                            MyLog.WriteToLogList("Reading water level alarm detection [A3-12~A3-18] related parameters returned data length error!");
                        }
                    }
                    else
                    {
                        bFalg = false;
                        MyLog.WriteToLogList("Failed to read parameters related to water level alarm detection [A3-12~A3-18]!");
                    }

                    // The result box and the re-enable run in one Invoke after the read has
                    // finished, so the message always comes after the controls have been filled on
                    // success.
                    this.Invoke(new Action(() =>
                    {
                        if (bFalg)
                        {
                            MessageBox.Show("Successfully read the parameters related to water level alarm detection!", "OK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show("Failed to read water level alarm detection related parameters!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }

                        this.btnGetDataA312_7.Enabled = true;
                    }));
                });
            }
            catch
            {
                // The catch re-enables the button if starting the task fails on the UI thread.
                this.btnGetDataA312_7.Enabled = true;
            }
        }

        /// <summary>
        /// 设置水位信号选择参数按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetDataA312_Click(object sender, EventArgs e)
        {
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("Serial port connection not successful, please check the serial port connection!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            try
            {
                this.btnSetDataA312.Enabled = false;

                // Writes only A3-12 (register 41740). The value is the index of the checked radio
                // button; if none is checked, the initial 0 is written.
                ushort ushValue = 0;
                if (this.rbDataA312_0.Checked)
                {
                    ushValue = Convert.ToUInt16(0);
                }
                else if (this.rbDataA312_1.Checked)
                {
                    ushValue = Convert.ToUInt16(1);
                }
                else if (this.rbDataA312_2.Checked)
                {
                    ushValue = Convert.ToUInt16(2);
                }
                else if (this.rbDataA312_3.Checked)
                {
                    ushValue = Convert.ToUInt16(3);
                }
                else if (this.rbDataA312_4.Checked)
                {
                    ushValue = Convert.ToUInt16(4);
                }
                //1.下发水位信号选择参数
                if (ModbusCtrl.Instance.WriteDataOneRegister(Convert.ToUInt16(41740), ushValue))
                {
                    MessageBox.Show("Water level signal selection parameter setting successful!", "OK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("Water level signal selection parameter setting failed!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                // The write is synchronous on the UI thread, so the button is re-enabled only
                // after the device has answered and the result box has been closed.
                this.btnSetDataA312.Enabled = true;
            }
            catch
            {
                this.btnSetDataA312.Enabled = true;
            }
        }

        /// <summary>
        /// 设置信号值参数按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetDataA313_2_Click(object sender, EventArgs e)
        {
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("Serial port connection not successful, please check the serial port connection!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // An empty box is replaced with "0.0" before validation, so leaving a field blank
            // writes 0 rather than failing to parse.
            if (this.txtDataA313.Text.Trim().Length == 0)
            {
                this.txtDataA313.Text = "0.0";
            }

            if (this.txtDataA314.Text.Trim().Length == 0)
            {
                this.txtDataA314.Text = "0.0";
            }

            double dbValue1;
            // Only the upper limit of 100.0 is checked; the lower end relies on the key filter,
            // which admits no minus sign. On failure the offending box is selected and focused and
            // nothing is written.
            if (!double.TryParse(this.txtDataA313.Text.Trim(), out dbValue1) || dbValue1 > 100.0)
            {
                MessageBox.Show("The full water signal value exceeds the range(0~100.0 %), please re-enter!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtDataA313.SelectAll();
                this.txtDataA313.Focus();
                return;
            }

            double dbValue2;
            if (!double.TryParse(this.txtDataA314.Text.Trim(), out dbValue2) || dbValue2 > 100.0)
            {
                MessageBox.Show("The water shortage signal value exceeds the range (0~100.0%), please re-enter!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtDataA314.SelectAll();
                this.txtDataA314.Focus();
                return;
            }

            try
            {
                this.btnSetDataA313_2.Enabled = false;
                // A3-13 and A3-14 are written together as two consecutive registers starting at
                // 41741, in tenths: 45.6 becomes 456. Convert.ToUInt16 rounds the product to the
                // nearest whole number rather than truncating.
                ushort[] uDatasA30D = new ushort[2];
                uDatasA30D[0] = Convert.ToUInt16(dbValue1 * 10.0); //满水信号值
                uDatasA30D[1] = Convert.ToUInt16(dbValue2 * 10.0); //缺水信号值

                //1.下发信号值参数
                if (ModbusCtrl.Instance.WriteDataRegisters(Convert.ToUInt16(41741), uDatasA30D))
                {
                    MessageBox.Show("Signal value parameter setting successful!", "OK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("Signal value parameter setting failed!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                this.btnSetDataA313_2.Enabled = true;
            }
            catch
            {
                this.btnSetDataA313_2.Enabled = true;
            }
        }

        /// <summary>
        /// 下发延时参数按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetDataA315_4_Click(object sender, EventArgs e)
        {
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("Serial port connection not successful, please check the serial port connection!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Blank delay boxes become "0" first, so each of the four delays always has text to
            // parse and a blank field writes zero seconds.
            if (this.txtDataA315.Text.Trim().Length == 0)
            {
                this.txtDataA315.Text = "0";
            }
            if (this.txtDataA316.Text.Trim().Length == 0)
            {
                this.txtDataA316.Text = "0";
            }
            if (this.txtDataA317.Text.Trim().Length == 0)
            {
                this.txtDataA317.Text = "0";
            }
            if (this.txtDataA318.Text.Trim().Length == 0)
            {
                this.txtDataA318.Text = "0";
            }

            // Each delay is parsed and checked against 1000 seconds in box order; the first one
            // out of range stops the write and gets the focus, so later boxes are not checked.
            int iValue1 = Convert.ToInt32(this.txtDataA315.Text.Trim());
            if (iValue1 > 1000)
            {
                MessageBox.Show("The full water delay value exceeds the range (0~1000s), please re-enter!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtDataA315.SelectAll();
                this.txtDataA315.Focus();
                return;
            }

            int iValue2 = Convert.ToInt32(this.txtDataA316.Text.Trim());
            if (iValue2 > 1000)
            {
                MessageBox.Show("Full water fault reset delay value exceeds the range (0~1000s), please re-enter!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtDataA316.SelectAll();
                this.txtDataA316.Focus();
                return;
            }

            int iValue3 = Convert.ToInt32(this.txtDataA317.Text.Trim());
            if (iValue3 > 1000)
            {
                MessageBox.Show("The water shortage delay value exceeds the range (0~1000s), please re-enter!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtDataA317.SelectAll();
                this.txtDataA317.Focus();
                return;
            }

            int iValue4 = Convert.ToInt32(this.txtDataA318.Text.Trim());
            if (iValue4 > 1000)
            {
                MessageBox.Show("The reset delay value for water shortage fault exceeds the range (0~1000s), please re-enter!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtDataA318.SelectAll();
                this.txtDataA318.Focus();
                return;
            }

            try
            {
                this.btnSetDataA315_4.Enabled = false;

                // A3-15 to A3-18 go out as four consecutive registers from 41743, the same order
                // in which the read handler shows them at indices 3 to 6. The words are parsed
                // again from the trimmed text, which is the same text that passed the range check.
                ushort[] uDatasA30F = new ushort[4];
                uDatasA30F[0] = Convert.ToUInt16(this.txtDataA315.Text.Trim()); //满水延时
                uDatasA30F[1] = Convert.ToUInt16(this.txtDataA316.Text.Trim()); //满水故障复位延时
                uDatasA30F[2] = Convert.ToUInt16(this.txtDataA317.Text.Trim()); //缺水延时
                uDatasA30F[3] = Convert.ToUInt16(this.txtDataA318.Text.Trim()); //缺水故障复位延时
                //1.下发延时参数
                if (ModbusCtrl.Instance.WriteDataRegisters(Convert.ToUInt16(41743), uDatasA30F))
                {
                    MessageBox.Show("Delay parameter setting successful!", "OK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("Delay parameter setting failed!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                this.btnSetDataA315_4.Enabled = true;
            }
            catch
            {
                this.btnSetDataA315_4.Enabled = true;
            }
        }

        /// <summary>
        /// Enter moves to the shortage box with its text selected, so typing replaces the old
        /// value.
        /// </summary>
        private void txtDataA313_KeyPress(object sender, KeyPressEventArgs e)
        {
            //光标跳转到下一个输入框
            if (e.KeyChar == 13)
            {
                this.txtDataA314.SelectAll();
                this.txtDataA314.Focus();
                return;
            }

            // Keeps backspace, digits and '.', and drops any other character by setting KeyChar to
            // zero; characters below '0' other than '.' and all above '9' are removed. Several
            // dots can still be typed, and double.TryParse then rejects the text in the write
            // handler.
            if (e.KeyChar != '\b' && ((e.KeyChar < '0' && e.KeyChar != '.') || e.KeyChar > '9'))//数字
            {
                e.KeyChar = Convert.ToChar(0);  //去除输入
            }
        }

        private void txtDataA314_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Enter in the last box of the signal group moves focus to its write button, so a
            // further Enter or Space can trigger it.
            if (e.KeyChar == 13)
            {
                this.btnSetDataA313_2.Focus();
                return;
            }

            if (e.KeyChar != '\b' && ((e.KeyChar < '0' && e.KeyChar != '.') || e.KeyChar > '9'))//数字
            {
                e.KeyChar = Convert.ToChar(0);  //去除输入
            }
        }

        /// <summary>
        /// Integer delay fields accept only digits and backspace, with no decimal point, because
        /// the write handler parses them as whole numbers.
        /// </summary>
        private void txtDataA315_KeyPress(object sender, KeyPressEventArgs e)
        {
            //光标跳转到下一个输入框
            if (e.KeyChar == 13)
            {
                this.txtDataA316.SelectAll();
                this.txtDataA316.Focus();
                return;
            }


            // Same filter for A3-16; Enter moves on to A3-17, continuing the chain A3-15, A3-16,
            // A3-17, A3-18 and then the delay write button.
            if (e.KeyChar != '\b' && (e.KeyChar < '0' || e.KeyChar > '9'))//数字
            {
                e.KeyChar = Convert.ToChar(0);  //去除输入
            }
        }

        private void txtDataA316_KeyPress(object sender, KeyPressEventArgs e)
        {
            //光标跳转到下一个输入框
            if (e.KeyChar == 13)
            {
                this.txtDataA317.SelectAll();
                this.txtDataA317.Focus();
                return;
            }


            if (e.KeyChar != '\b' && (e.KeyChar < '0' || e.KeyChar > '9'))//数字
            {
                e.KeyChar = Convert.ToChar(0);  //去除输入
            }
        }

        private void txtDataA317_KeyPress(object sender, KeyPressEventArgs e)
        {
            //光标跳转到下一个输入框
            if (e.KeyChar == 13)
            {
                this.txtDataA318.SelectAll();
                this.txtDataA318.Focus();
                return;
            }

            if (e.KeyChar != '\b' && (e.KeyChar < '0' || e.KeyChar > '9'))//数字
            {
                e.KeyChar = Convert.ToChar(0);  //去除输入
            }
        }

        /// <summary>
        /// End of the delay chain: Enter hands focus to the button that writes A3-15 to A3-18.
        /// </summary>
        private void txtDataA318_KeyPress(object sender, KeyPressEventArgs e)
        {
            //光标跳转到下一个输入框
            if (e.KeyChar == 13)
            {
                this.btnSetDataA315_4.Focus();
                return;
            }

            if (e.KeyChar != '\b' && (e.KeyChar < '0' || e.KeyChar > '9'))//数字
            {
                e.KeyChar = Convert.ToChar(0);  //去除输入
            }
        }
        #endregion



        #region //5.光伏电压故障检测参数(A3-00)

        /// <summary>
        /// 读取光伏电压故障检测参数及相关参数按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetDataA300_5_Click(object sender, EventArgs e)
        {
            // Unlike the water-level read, this read of five registers from 41728 (A3-00 to A3-04)
            // runs directly on the UI thread, so the form does not respond until
            // ReadDatasRegisters returns.
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("Serial port connection not successful, please check the serial port connection!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // txtDataA305 is cleared here as well, though this read does not refill it.
            this.txtDataA300.Text = "";
            this.txtDataA301.Text = "";
            this.txtDataA302.Text = "";
            this.txtDataA303.Text = "";
            this.txtDataA304.Text = "";
            this.txtDataA305.Text = "";

            this.btnGetDataA300_5.Enabled = false;

            try
            {
                // bFalg stays true only when five or more words come back; a null or a shorter
                // result logs the reason and leaves the boxes blank.
                bool bFalg = true;
                //读取水位故障检测相关参数
                ushort[] uDatasA300 = ModbusCtrl.Instance.ReadDatasRegisters(Convert.ToUInt16(41728), Convert.ToUInt16(5));
                if (uDatasA300 != null)
                {
                    if (uDatasA300.Length >= 5)
                    {
                        // Indices 0, 2, 3 and 4 are voltages in tenths of a volt (raw 3500 shows
                        // as "350.0"); index 1, the start delay, is a plain number of seconds.
                        this.txtDataA300.Text = (Convert.ToDouble(uDatasA300[0]) * 0.1).ToString("f1");
                        this.txtDataA301.Text = Convert.ToString(uDatasA300[1]);
                        this.txtDataA302.Text = (Convert.ToDouble(uDatasA300[2]) * 0.1).ToString("f1");
                        this.txtDataA303.Text = (Convert.ToDouble(uDatasA300[3]) * 0.1).ToString("f1");
                        this.txtDataA304.Text = (Convert.ToDouble(uDatasA300[4]) * 0.1).ToString("f1");
                    }
                    else
                    {
                        bFalg = false;
                        MyLog.WriteToLogList("Read the water level voltage fault detection [A3-00~A3-04] and the relevant parameters returned an incorrect data length!");
                    }
                }
                else
                {
                    bFalg = false;
                    MyLog.WriteToLogList("Failed to read parameters related to water level voltage fault detection [A3-00~A3-04]!");
                }

                if (bFalg)
                {
                    MessageBox.Show("Successfully read the parameters related to water level and voltage fault detection!", "OK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("Failed to read parameters related to water level voltage fault detection!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                this.btnGetDataA300_5.Enabled = true;
            }
            catch
            {
                this.btnGetDataA300_5.Enabled = true;
            }
        }

        /// <summary>
        /// 下发光伏电压故障检测参数按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetDataA300_5_Click(object sender, EventArgs e)
        {

            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("Serial port connection not successful, please check the serial port connection!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Blank boxes are filled with the lowest value each range check accepts (200.0, 0,
            // 100.0, 100.0, 100.0), so an untouched empty field passes validation and writes that
            // minimum.
            if (this.txtDataA300.Text.Trim().Length == 0)
            {
                this.txtDataA300.Text = "200.0";
            }
            if (this.txtDataA301.Text.Trim().Length == 0)
            {
                this.txtDataA301.Text = "0";
            }
            if (this.txtDataA302.Text.Trim().Length == 0)
            {
                this.txtDataA302.Text = "100.0";
            }
            if (this.txtDataA303.Text.Trim().Length == 0)
            {
                this.txtDataA303.Text = "100.0";
            }
            if (this.txtDataA304.Text.Trim().Length == 0)
            {
                this.txtDataA304.Text = "100.0";
            }

            double dbValue1;
            // Voltage limits checked in order: start 200.0 to 800.0, shutdown 100.0 to 600.0,
            // overvoltage and its recovery 100.0 to 800.0 each. The first failure focuses its box
            // and cancels the whole write.
            if (!double.TryParse(this.txtDataA300.Text.Trim(), out dbValue1) || dbValue1 < 200.0 || dbValue1 > 800.0)
            {
                MessageBox.Show("The starting voltage value of the photovoltaic system exceeds the range (200.0~800.0V), please re-enter!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtDataA300.SelectAll();
                this.txtDataA300.Focus();
                return;
            }

            // The start delay is checked only against 100 seconds; the key filter admits no minus
            // sign, and the parsed iValue1 is reused as the register value below.
            int iValue1 = Convert.ToInt32(this.txtDataA301.Text.Trim());
            if (iValue1 > 100)
            {
                MessageBox.Show("The delay time value for photovoltaic start-up exceeds the range (0~100s), please re-enter!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtDataA301.SelectAll();
                this.txtDataA301.Focus();
                return;
            }

            double dbValue2;
            if (!double.TryParse(this.txtDataA302.Text.Trim(), out dbValue2) || dbValue2 < 100.0 || dbValue2 > 600.0)
            {
                MessageBox.Show("The shutdown voltage value of the photovoltaic system exceeds the range (100.0~600.0V), please re-enter!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtDataA302.SelectAll();
                this.txtDataA302.Focus();
                return;
            }

            double dbValue3;
            if (!double.TryParse(this.txtDataA303.Text.Trim(), out dbValue3) || dbValue3 < 100.0 || dbValue3 > 800.0)
            {
                MessageBox.Show("The photovoltaic overvoltage voltage value exceeds the range (100.0~800.0V), please re-enter!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtDataA303.SelectAll();
                this.txtDataA303.Focus();
                return;
            }

            double dbValue4;
            if (!double.TryParse(this.txtDataA304.Text.Trim(), out dbValue4) || dbValue4 < 100.0 || dbValue4 > 800.0)
            {
                MessageBox.Show("The photovoltaic overvoltage recovery voltage value exceeds the range (100.0~800.0V), please re-enter!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtDataA304.SelectAll();
                this.txtDataA304.Focus();
                return;
            }


            try
            {
                this.btnSetDataA300_5.Enabled = false;

                // All five registers are written in one request at 41728 in the same order the
                // read uses, so the upper limit of 800.0 V becomes 8000, which fits in an unsigned
                // 16-bit register.
                ushort[] uDatasA300 = new ushort[5];
                // The voltages are scaled by 10 to tenths of a volt: 350.0 V is sent as 3500, the
                // inverse of the 0.1 factor used when reading.
                uDatasA300[0] = Convert.ToUInt16(dbValue1 * 10.0);  //光伏启动电压
                uDatasA300[1] = Convert.ToUInt16(iValue1);  //光伏启动延时
                uDatasA300[2] = Convert.ToUInt16(dbValue2 * 10.0);  //光伏关机电压
                uDatasA300[3] = Convert.ToUInt16(dbValue3 * 10.0);  //光伏过压电压值
                uDatasA300[4] = Convert.ToUInt16(dbValue4 * 10.0);  //光伏过压恢复电压值


                //1.下光伏参数
                if (ModbusCtrl.Instance.WriteDataRegisters(Convert.ToUInt16(41728), uDatasA300))
                {
                    MessageBox.Show("Water level voltage fault detection parameter setting successful!", "OK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("Water level voltage fault detection parameter setting failed!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                this.btnSetDataA300_5.Enabled = true;
            }
            catch
            {
                this.btnSetDataA300_5.Enabled = true;
            }
        }

        /// <summary>
        /// Decimal voltage box: Enter moves to the start delay box and the filter admits digits,
        /// '.' and backspace.
        /// </summary>
        private void txtDataA300_KeyPress(object sender, KeyPressEventArgs e)
        {
            //光标跳转到下一个输入框
            if (e.KeyChar == 13)
            {
                this.txtDataA301.SelectAll();
                this.txtDataA301.Focus();
                return;
            }

            if (e.KeyChar != '\b' && ((e.KeyChar < '0' && e.KeyChar != '.') || e.KeyChar > '9'))//数字
            {
                e.KeyChar = Convert.ToChar(0);  //去除输入
            }
        }

        /// <summary>
        /// The start delay is an integer, so its filter has no '.' exception; Enter continues to
        /// the shutdown voltage box.
        /// </summary>
        private void txtDataA301_KeyPress(object sender, KeyPressEventArgs e)
        {
            //光标跳转到下一个输入框
            if (e.KeyChar == 13)
            {
                this.txtDataA302.SelectAll();
                this.txtDataA302.Focus();
                return;
            }


            if (e.KeyChar != '\b' && (e.KeyChar < '0' || e.KeyChar > '9'))//数字
            {
                e.KeyChar = Convert.ToChar(0);  //去除输入
            }
        }

        private void txtDataA302_KeyPress(object sender, KeyPressEventArgs e)
        {
            //光标跳转到下一个输入框
            if (e.KeyChar == 13)
            {
                this.txtDataA303.SelectAll();
                this.txtDataA303.Focus();
                return;
            }


            if (e.KeyChar != '\b' && ((e.KeyChar < '0' && e.KeyChar != '.') || e.KeyChar > '9'))//数字
            {
                e.KeyChar = Convert.ToChar(0);  //去除输入
            }
        }

        private void txtDataA303_KeyPress(object sender, KeyPressEventArgs e)
        {
            //光标跳转到下一个输入框
            if (e.KeyChar == 13)
            {
                this.txtDataA304.SelectAll();
                this.txtDataA304.Focus();
                return;
            }

            if (e.KeyChar != '\b' && ((e.KeyChar < '0' && e.KeyChar != '.') || e.KeyChar > '9'))//数字
            {
                e.KeyChar = Convert.ToChar(0);  //去除输入
            }
        }

        /// <summary>
        /// Last box of the photovoltaic group: Enter moves focus to the write button for A3-00 to
        /// A3-04.
        /// </summary>
        private void txtDataA304_KeyPress(object sender, KeyPressEventArgs e)
        {
            //光标跳转到下一个输入框
            if (e.KeyChar == 13)
            {
                this.btnSetDataA300_5.Focus();
                return;
            }

            if (e.KeyChar != '\b' && ((e.KeyChar < '0' && e.KeyChar != '.') || e.KeyChar > '9'))//数字
            {
                e.KeyChar = Convert.ToChar(0);  //去除输入
            }
        }
        #endregion
    }
}
