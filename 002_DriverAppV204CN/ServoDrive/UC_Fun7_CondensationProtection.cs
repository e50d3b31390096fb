/*
 * Shows three condensation-protection parameters and a choice of one trigger terminal (S1 to S8,
 * or none), and lets the user read them from the drive or write them back over Modbus. The read
 * and write handlers each disable their button, run the register traffic on a thread-pool task,
 * and marshal the results back with Invoke, where the button is re-enabled and a result box is
 * shown. Each handler works on two register blocks: three parameter words at 43792, then eight
 * terminal words at 62464. The second block is only touched after the first succeeds, with a short
 * pause between them. Keypress filters restrict what the text boxes accept, so the set handler can
 * parse their text.
 */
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
    /// <summary>
    /// The terminal choice is held in nine radio buttons inside one group box, so at most one is
    /// checked at a time.
    /// </summary>
    public class UC_Fun7_CondensationProtection : UserControl
    {
        /// <summary>
        /// Holds designer-created components so that Dispose can release them with the control.
        /// </summary>
        private IContainer components = null;

        private UserControls.SLPanel slPanel1;

        private CCWin.SkinControl.SkinGroupBox skinGroupBox12;

        private GroupBox groupBox9;

        /// <summary>
        /// Each of these eight buttons stands for one word of the 62464 block, in order from P400
        /// (S1) to P407 (S8); a checked button means that word is read or written as 77.
        /// </summary>
        private RadioButton rbDataP400_77;

        /// <summary>
        /// The "none" choice, checked by default and before every read; when it is checked, all
        /// eight terminal words are written as 0.
        /// </summary>
        private RadioButton rbDataP407null_77;

        private RadioButton rbDataP407_77;

        private RadioButton rbDataP406_77;

        private RadioButton rbDataP405_77;

        private RadioButton rbDataP404_77;

        private RadioButton rbDataP403_77;

        private RadioButton rbDataP402_77;

        private RadioButton rbDataP401_77;

        private GroupBox groupBox1;

        /// <summary>
        /// Integer field with no scaling; its register value is shown and sent as is.
        /// </summary>
        private UserControls.WaterTextBox txtDataAB16;

        private Label label1;

        private CCWin.SkinControl.SkinButton btnGetDataAB16;

        private CCWin.SkinControl.SkinButton btnSetDataAB16;

        private GroupBox groupBox2;

        /// <summary>
        /// Shown with one decimal; the register holds tenths, so 12.5 on screen is 125 on the wire.
        /// </summary>
        private UserControls.WaterTextBox txtDataAB17;

        private Label label2;

        private GroupBox groupBox3;

        private UserControls.WaterTextBox txtDataAB18;

        private Label label3;

        public UC_Fun7_CondensationProtection()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Shrinks the two button fonts from the designer's 12 pt at higher DPI: above 1.0 and
        /// below 1.7 gives 8 pt, 1.7 or more gives 7 pt, and 1.0 or less keeps 12 pt.
        /// </summary>
        private void UC_Fun7_CondensationProtection_Load(object sender, EventArgs e)
        {
            if ((double)GlobalVar.DPI > 1.0 && (double)GlobalVar.DPI < 1.7)
            {
                this.btnGetDataAB16.Font = new Font(this.btnGetDataAB16.Font.Name, 8f, this.btnGetDataAB16.Font.Style);
                this.btnSetDataAB16.Font = new Font(this.btnSetDataAB16.Font.Name, 8f, this.btnSetDataAB16.Font.Style);
            }
            else if ((double)GlobalVar.DPI >= 1.7)
            {
                this.btnGetDataAB16.Font = new Font(this.btnGetDataAB16.Font.Name, 7f, this.btnGetDataAB16.Font.Style);
                this.btnSetDataAB16.Font = new Font(this.btnSetDataAB16.Font.Name, 7f, this.btnSetDataAB16.Font.Style);
            }
        }

        private void btnGetDataAB16_Click(object sender, EventArgs e)
        {
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("串口未连接成功，请检查串口连接！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Clears the fields and resets the terminal choice to "none" first, so that a failed
            // or partial read leaves no stale values on screen.
            this.txtDataAB16.Text = "";
            this.txtDataAB17.Text = "";
            this.txtDataAB18.Text = "";
            this.rbDataP407null_77.Checked = true;
            this.btnGetDataAB16.Enabled = false;
            try
            {
                Task.Factory.StartNew(delegate
                {
                    bool bFalg = true;
                    // Reads the parameter block on the worker thread so the UI stays responsive
                    // while the Modbus call waits.
                    ushort[] uDatasAB = ModbusCtrl.Instance.ReadDatasRegisters(43792, 3);
                    if (uDatasAB != null)
                    {
                        if (uDatasAB.Length >= 3)
                        {
                            base.Invoke(new Action(delegate
                            {
                                this.txtDataAB16.Text = uDatasAB[0].ToString();
                                // Scales tenths to units, e.g. a raw value of 125 becomes 12.5 and
                                // is shown as "12.5".
                                this.txtDataAB17.Text = ((double)uDatasAB[1] * 0.1).ToString("f1");
                                this.txtDataAB18.Text = ((double)uDatasAB[2] * 0.1).ToString("f1");
                            }));
                        }
                        else
                        {
                            bFalg = false;
                            MyLog.WriteToLogList("读取冷凝保护功能[AB16~AB18]相关参数返回数据长度错误！");
                        }
                    }
                    else
                    {
                        bFalg = false;
                        MyLog.WriteToLogList("读取冷凝保护功能[AB16~AB18]相关参数失败！");
                    }
                    // The terminal block is read only if the parameter block came back complete;
                    // otherwise the failure is logged and the result box reports failure.
                    if (bFalg)
                    {
                        Thread.Sleep(20);
                        ushort[] uDatasP4 = ModbusCtrl.Instance.ReadDatasRegisters(62464, 8);
                        if (uDatasP4 != null)
                        {
                            if (uDatasP4.Length >= 8)
                            {
                                base.Invoke(new Action(delegate
                                {
                                    // Each word equal to 77 checks its button, and checking one
                                    // unchecks the others. If several words are 77, the last in
                                    // order wins (S8 over S1). If none are, "none" stays checked
                                    // from the reset above.
                                    bool flag = uDatasP4[0] == 77;
                                    if (flag)
                                    {
                                        this.rbDataP400_77.Checked = true;
                                    }
                                    bool flag2 = uDatasP4[1] == 77;
                                    if (flag2)
                                    {
                                        this.rbDataP401_77.Checked = true;
                                    }
                                    bool flag3 = uDatasP4[2] == 77;
                                    if (flag3)
                                    {
                                        this.rbDataP402_77.Checked = true;
                                    }
                                    bool flag4 = uDatasP4[3] == 77;
                                    if (flag4)
                                    {
                                        this.rbDataP403_77.Checked = true;
                                    }
                                    bool flag5 = uDatasP4[4] == 77;
                                    if (flag5)
                                    {
                                        this.rbDataP404_77.Checked = true;
                                    }
                                    bool flag6 = uDatasP4[5] == 77;
                                    if (flag6)
                                    {
                                        this.rbDataP405_77.Checked = true;
                                    }
                                    bool flag7 = uDatasP4[6] == 77;
                                    if (flag7)
                                    {
                                        this.rbDataP406_77.Checked = true;
                                    }
                                    bool flag8 = uDatasP4[7] == 77;
                                    if (flag8)
                                    {
                                        this.rbDataP407_77.Checked = true;
                                    }
                                }));
                            }
                        }
                        else
                        {
                            bFalg = false;
                            MyLog.WriteToLogList("读取S1~S8多功能端子[P400~P407]参数失败！");
                        }
                    }
                    // Runs on the UI thread. Invoke waits until the result box is closed, so the
                    // button only becomes usable again after that.
                    base.Invoke(new Action(delegate
                    {
                        if (bFalg)
                        {
                            MessageBox.Show("读取冷凝保护功能相关参数成功!", "成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show("读取冷凝保护功能相关参数失败!", "失败", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        this.btnGetDataAB16.Enabled = true;
                    }));
                });
            }
            catch
            {
                // Restores the button if starting the task throws, since the task's own Invoke
                // would then never run.
                this.btnGetDataAB16.Enabled = true;
            }
        }

        private void btnSetDataAB16_Click(object sender, EventArgs e)
        {
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("串口未连接成功，请检查串口连接！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Empty fields are filled with zero so the conversions below have text to parse.
            bool flag = this.txtDataAB16.Text.Trim().Length == 0;
            if (flag)
            {
                this.txtDataAB16.Text = "0";
            }
            bool flag2 = this.txtDataAB17.Text.Trim().Length == 0;
            if (flag2)
            {
                this.txtDataAB17.Text = "0.0";
            }
            bool flag3 = this.txtDataAB18.Text.Trim().Length == 0;
            if (flag3)
            {
                this.txtDataAB18.Text = "0.0";
            }
            this.btnSetDataAB16.Enabled = false;
            try
            {
                // Builds the eight terminal words: 77 at the index of the checked terminal and 0
                // everywhere else, so "none" sends eight zeros.
                ushort[] uDatasP4 = new ushort[8]
                {
                    (ushort)(this.rbDataP400_77.Checked ? 77 : 0),
                    (ushort)(this.rbDataP401_77.Checked ? 77 : 0),
                    (ushort)(this.rbDataP402_77.Checked ? 77 : 0),
                    (ushort)(this.rbDataP403_77.Checked ? 77 : 0),
                    (ushort)(this.rbDataP404_77.Checked ? 77 : 0),
                    (ushort)(this.rbDataP405_77.Checked ? 77 : 0),
                    (ushort)(this.rbDataP406_77.Checked ? 77 : 0),
                    (ushort)(this.rbDataP407_77.Checked ? 77 : 0)
                };
                // Parsing happens here on the UI thread, so bad text is caught by the catch below.
                // For example, "12.5" parses to 12.5f and is multiplied by 10, giving 125. Text
                // such as "1.2.3", or a value that exceeds the ushort range after scaling, throws
                // instead.
                ushort[] uDatasAB = new ushort[3]
                {
                    Convert.ToUInt16(this.txtDataAB16.Text.Trim()),
                    Convert.ToUInt16(float.Parse(this.txtDataAB17.Text.Trim())*10),
                    Convert.ToUInt16(float.Parse(this.txtDataAB18.Text.Trim())*10)
                };
                Task.Factory.StartNew(delegate
                {
                    bool bSucc = true;
                    // The parameters are written first. The terminal block is written only after
                    // that succeeds and a 50 ms pause, so a failure in the first step leaves the
                    // terminal registers untouched.
                    bool flag = ModbusCtrl.Instance.WriteDataRegisters(43792, uDatasAB);
                    if (flag)
                    {
                        Thread.Sleep(50);
                        bool flag2 = !ModbusCtrl.Instance.WriteDataRegisters(62464, uDatasP4);
                        if (flag2)
                        {
                            bSucc = false;
                            MyLog.WriteToLogList("写入S1~S8多功能端子[P400~P407]参数值失败！");
                        }
                    }
                    else
                    {
                        bSucc = false;
                        MyLog.WriteToLogList("写入冷凝保护功能[AB16~AB18]相关参数值失败！");
                    }
                    // Re-enables the button and reports the outcome on the UI thread. The log
                    // entry is written before the box is shown.
                    base.Invoke(new Action(delegate
                    {
                        this.btnSetDataAB16.Enabled = true;
                        if (bSucc)
                        {
                            MyLog.WriteToLogList("冷凝保护功能参数设置成功!");
                            MessageBox.Show("冷凝保护功能参数设置成功!", "成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MyLog.WriteToLogList("冷凝保护功能参数设置失败!");
                            MessageBox.Show("冷凝保护功能参数设置失败!", "失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }));
                });
            }
            catch
            {
                // Handles parse and overflow errors from the arrays above, which are thrown before
                // any register is written.
                this.btnSetDataAB16.Enabled = true;
            }
        }

        /// <summary>
        /// Enter moves to the next field with its text selected. Any character other than a digit
        /// or backspace is replaced with character 0 instead of the typed key.
        /// </summary>
        private void txtDataAB16_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool flag = e.KeyChar == '\r';
            if (flag)
            {
                this.txtDataAB17.SelectAll();
                this.txtDataAB17.Focus();
            }
            else
            {
                bool flag3 = e.KeyChar != '\b' && (e.KeyChar < '0' || e.KeyChar > '9');
                if (flag3)
                {
                    e.KeyChar = Convert.ToChar(0);
                }
            }
        }

        private void txtDataAB17_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool flag = e.KeyChar == '\r';
            if (flag)
            {
                this.txtDataAB18.SelectAll();
                this.txtDataAB18.Focus();
            }
            else
            {
                // The check also lets '.' through, because '.' sorts below '0'. More than one '.'
                // can still be typed, and float.Parse then throws in the set handler.
                bool flag2 = e.KeyChar != '\b' && ((e.KeyChar < '0' && e.KeyChar != '.') || e.KeyChar > '9');
                if (flag2)
                {
                    e.KeyChar = Convert.ToChar(0);
                }
            }
        }

        private void txtDataAB18_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool flag = e.KeyChar == '\r';
            if (flag)
            {
                // Enter in the last field moves focus to the set button rather than to another
                // text box.
                this.btnSetDataAB16.Focus();
            }
            else
            {
                bool flag2 = e.KeyChar != '\b' && ((e.KeyChar < '0' && e.KeyChar != '.') || e.KeyChar > '9');
                if (flag2)
                {
                    e.KeyChar = Convert.ToChar(0);
                }
            }
        }
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit dispose, not when called from a
            // finalizer.
            bool flag = disposing && this.components != null;
            if (flag)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the click, keypress and load handlers. The set and get
        /// handlers rely on this wiring and on the "none" button starting checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.slPanel1 = new UserControls.SLPanel();
            this.btnGetDataAB16 = new CCWin.SkinControl.SkinButton();
            this.btnSetDataAB16 = new CCWin.SkinControl.SkinButton();
            this.skinGroupBox12 = new CCWin.SkinControl.SkinGroupBox();
            this.groupBox9 = new GroupBox();
            this.rbDataP400_77 = new RadioButton();
            this.rbDataP407null_77 = new RadioButton();
            this.rbDataP407_77 = new RadioButton();
            this.rbDataP406_77 = new RadioButton();
            this.rbDataP405_77 = new RadioButton();
            this.rbDataP404_77 = new RadioButton();
            this.rbDataP403_77 = new RadioButton();
            this.rbDataP402_77 = new RadioButton();
            this.rbDataP401_77 = new RadioButton();
            this.groupBox2 = new GroupBox();
            this.txtDataAB17 = new UserControls.WaterTextBox();
            this.label2 = new Label();
            this.groupBox3 = new GroupBox();
            this.txtDataAB18 = new UserControls.WaterTextBox();
            this.label3 = new Label();
            this.groupBox1 = new GroupBox();
            this.txtDataAB16 = new UserControls.WaterTextBox();
            this.label1 = new Label();
            this.slPanel1.SuspendLayout();
            this.skinGroupBox12.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            //
            // slPanel1
            //
            this.slPanel1.BaseColor1 = Color.White;
            this.slPanel1.BaseColor2 = Color.LightGray;
            this.slPanel1.BorderColor = Color.DimGray;
            this.slPanel1.Controls.Add(this.skinGroupBox12);
            this.slPanel1.Controls.Add(this.btnGetDataAB16);
            this.slPanel1.Controls.Add(this.btnSetDataAB16);
            this.slPanel1.Location = new Point(90, 89);
            this.slPanel1.Name = "slPanel1";
            this.slPanel1.Size = new Size(830, 436);
            this.slPanel1.TabIndex = 199;
            //
            // btnGetDataAB16
            //
            this.btnGetDataAB16.BackColor = Color.Transparent;
            this.btnGetDataAB16.BaseColor = Color.DarkSlateGray;
            this.btnGetDataAB16.BorderColor = Color.FromArgb(64, 64, 64);
            this.btnGetDataAB16.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnGetDataAB16.DownBack = null;
            this.btnGetDataAB16.Font = new Font("微软雅黑", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.btnGetDataAB16.ForeColor = Color.White;
            this.btnGetDataAB16.Location = new Point(309, 368);
            this.btnGetDataAB16.MouseBack = null;
            this.btnGetDataAB16.MouseBaseColor = Color.Silver;
            this.btnGetDataAB16.Name = "btnGetDataAB16";
            this.btnGetDataAB16.NormlBack = null;
            this.btnGetDataAB16.Radius = 10;
            this.btnGetDataAB16.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnGetDataAB16.Size = new Size(85, 35);
            this.btnGetDataAB16.TabIndex = 196;
            this.btnGetDataAB16.Text = "读 取";
            this.btnGetDataAB16.UseVisualStyleBackColor = false;
            this.btnGetDataAB16.Click += new EventHandler(this.btnGetDataAB16_Click);
            //
            // btnSetDataAB16
            //
            this.btnSetDataAB16.BackColor = Color.Transparent;
            this.btnSetDataAB16.BaseColor = Color.DarkSlateGray;
            this.btnSetDataAB16.BorderColor = Color.FromArgb(64, 64, 64);
            this.btnSetDataAB16.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSetDataAB16.DownBack = null;
            this.btnSetDataAB16.Font = new Font("微软雅黑", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.btnSetDataAB16.ForeColor = Color.White;
            this.btnSetDataAB16.Location = new Point(419, 368);
            this.btnSetDataAB16.MouseBack = null;
            this.btnSetDataAB16.MouseBaseColor = Color.Silver;
            this.btnSetDataAB16.Name = "btnSetDataAB16";
            this.btnSetDataAB16.NormlBack = null;
            this.btnSetDataAB16.Radius = 10;
            this.btnSetDataAB16.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnSetDataAB16.Size = new Size(85, 35);
            this.btnSetDataAB16.TabIndex = 197;
            this.btnSetDataAB16.Text = "设 置";
            this.btnSetDataAB16.UseVisualStyleBackColor = false;
            this.btnSetDataAB16.Click += new EventHandler(this.btnSetDataAB16_Click);
            //
            // skinGroupBox12
            //
            this.skinGroupBox12.BackColor = Color.Transparent;
            this.skinGroupBox12.BorderColor = Color.SlateGray;
            this.skinGroupBox12.Controls.Add(this.groupBox9);
            this.skinGroupBox12.Controls.Add(this.groupBox2);
            this.skinGroupBox12.Controls.Add(this.groupBox3);
            this.skinGroupBox12.Controls.Add(this.groupBox1);
            this.skinGroupBox12.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.skinGroupBox12.ForeColor = Color.LightGray;
            this.skinGroupBox12.Location = new Point(24, 28);
            this.skinGroupBox12.Name = "skinGroupBox12";
            this.skinGroupBox12.Radius = 20;
            this.skinGroupBox12.RectBackColor = Color.Transparent;
            this.skinGroupBox12.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinGroupBox12.Size = new Size(778, 311);
            this.skinGroupBox12.TabIndex = 195;
            this.skinGroupBox12.TabStop = false;
            this.skinGroupBox12.Text = "冷凝保护功能参数";
            this.skinGroupBox12.TitleBorderColor = Color.SlateGray;
            this.skinGroupBox12.TitleRectBackColor = Color.FromArgb(26, 29, 75);
            this.skinGroupBox12.TitleRoundStyle = CCWin.SkinClass.RoundStyle.All;
            //
            // groupBox9
            //
            this.groupBox9.BackColor = Color.Transparent;
            this.groupBox9.Controls.Add(this.rbDataP400_77);
            this.groupBox9.Controls.Add(this.rbDataP407null_77);
            this.groupBox9.Controls.Add(this.rbDataP407_77);
            this.groupBox9.Controls.Add(this.rbDataP406_77);
            this.groupBox9.Controls.Add(this.rbDataP405_77);
            this.groupBox9.Controls.Add(this.rbDataP404_77);
            this.groupBox9.Controls.Add(this.rbDataP403_77);
            this.groupBox9.Controls.Add(this.rbDataP402_77);
            this.groupBox9.Controls.Add(this.rbDataP401_77);
            this.groupBox9.Font = new Font("微软雅黑", 9f, FontStyle.Italic, GraphicsUnit.Point, 134);
            this.groupBox9.ForeColor = Color.Teal;
            this.groupBox9.Location = new Point(38, 39);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new Size(701, 61);
            this.groupBox9.TabIndex = 198;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "信号触发端子选择";
            //
            // rbDataP400_77
            //
            this.rbDataP400_77.AutoSize = true;
            this.rbDataP400_77.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.rbDataP400_77.ForeColor = Color.Black;
            this.rbDataP400_77.Location = new Point(107, 28);
            this.rbDataP400_77.Name = "rbDataP400_77";
            this.rbDataP400_77.Size = new Size(43, 24);
            this.rbDataP400_77.TabIndex = 182;
            this.rbDataP400_77.Text = "S1";
            this.rbDataP400_77.UseVisualStyleBackColor = true;
            //
            // rbDataP407null_77
            //
            this.rbDataP407null_77.AutoSize = true;
            this.rbDataP407null_77.Checked = true;
            this.rbDataP407null_77.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.rbDataP407null_77.ForeColor = Color.Black;
            this.rbDataP407null_77.Location = new Point(16, 28);
            this.rbDataP407null_77.Name = "rbDataP407null_77";
            this.rbDataP407null_77.Size = new Size(41, 24);
            this.rbDataP407null_77.TabIndex = 181;
            this.rbDataP407null_77.TabStop = true;
            this.rbDataP407null_77.Text = "无";
            this.rbDataP407null_77.UseVisualStyleBackColor = true;
            //
            // rbDataP407_77
            //
            this.rbDataP407_77.AutoSize = true;
            this.rbDataP407_77.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.rbDataP407_77.ForeColor = Color.Black;
            this.rbDataP407_77.Location = new Point(597, 28);
            this.rbDataP407_77.Name = "rbDataP407_77";
            this.rbDataP407_77.Size = new Size(43, 24);
            this.rbDataP407_77.TabIndex = 181;
            this.rbDataP407_77.Text = "S8";
            this.rbDataP407_77.UseVisualStyleBackColor = true;
            //
            // rbDataP406_77
            //
            this.rbDataP406_77.AutoSize = true;
            this.rbDataP406_77.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.rbDataP406_77.ForeColor = Color.Black;
            this.rbDataP406_77.Location = new Point(527, 28);
            this.rbDataP406_77.Name = "rbDataP406_77";
            this.rbDataP406_77.Size = new Size(43, 24);
            this.rbDataP406_77.TabIndex = 181;
            this.rbDataP406_77.Text = "S7";
            this.rbDataP406_77.UseVisualStyleBackColor = true;
            //
            // rbDataP405_77
            //
            this.rbDataP405_77.AutoSize = true;
            this.rbDataP405_77.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.rbDataP405_77.ForeColor = Color.Black;
            this.rbDataP405_77.Location = new Point(457, 28);
            this.rbDataP405_77.Name = "rbDataP405_77";
            this.rbDataP405_77.Size = new Size(43, 24);
            this.rbDataP405_77.TabIndex = 181;
            this.rbDataP405_77.Text = "S6";
            this.rbDataP405_77.UseVisualStyleBackColor = true;
            //
            // rbDataP404_77
            //
            this.rbDataP404_77.AutoSize = true;
            this.rbDataP404_77.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.rbDataP404_77.ForeColor = Color.Black;
            this.rbDataP404_77.Location = new Point(387, 28);
            this.rbDataP404_77.Name = "rbDataP404_77";
            this.rbDataP404_77.Size = new Size(43, 24);
            this.rbDataP404_77.TabIndex = 181;
            this.rbDataP404_77.Text = "S5";
            this.rbDataP404_77.UseVisualStyleBackColor = true;
            //
            // rbDataP403_77
            //
            this.rbDataP403_77.AutoSize = true;
            this.rbDataP403_77.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.rbDataP403_77.ForeColor = Color.Black;
            this.rbDataP403_77.Location = new Point(317, 28);
            this.rbDataP403_77.Name = "rbDataP403_77";
            this.rbDataP403_77.Size = new Size(43, 24);
            this.rbDataP403_77.TabIndex = 181;
            this.rbDataP403_77.Text = "S4";
            this.rbDataP403_77.UseVisualStyleBackColor = true;
            //
            // rbDataP402_77
            //
            this.rbDataP402_77.AutoSize = true;
            this.rbDataP402_77.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.rbDataP402_77.ForeColor = Color.Black;
            this.rbDataP402_77.Location = new Point(247, 28);
            this.rbDataP402_77.Name = "rbDataP402_77";
            this.rbDataP402_77.Size = new Size(43, 24);
            this.rbDataP402_77.TabIndex = 181;
            this.rbDataP402_77.Text = "S3";
            this.rbDataP402_77.UseVisualStyleBackColor = true;
            //
            // rbDataP401_77
            //
            this.rbDataP401_77.AutoSize = true;
            this.rbDataP401_77.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.rbDataP401_77.ForeColor = Color.Black;
            this.rbDataP401_77.Location = new Point(177, 28);
            this.rbDataP401_77.Name = "rbDataP401_77";
            this.rbDataP401_77.Size = new Size(43, 24);
            this.rbDataP401_77.TabIndex = 181;
            this.rbDataP401_77.Text = "S2";
            this.rbDataP401_77.UseVisualStyleBackColor = true;
            //
            // groupBox2
            //
            this.groupBox2.Controls.Add(this.txtDataAB17);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Font = new Font("微软雅黑", 9f, FontStyle.Italic, GraphicsUnit.Point, 134);
            this.groupBox2.ForeColor = Color.Teal;
            this.groupBox2.Location = new Point(410, 118);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(329, 63);
            this.groupBox2.TabIndex = 186;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "冷凝直流运行时间";
            //
            // txtDataAB17
            //
            this.txtDataAB17.Font = new Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.txtDataAB17.ForeColor = Color.Black;
            this.txtDataAB17.Location = new Point(43, 26);
            this.txtDataAB17.Name = "txtDataAB17";
            this.txtDataAB17.Size = new Size(176, 26);
            this.txtDataAB17.TabIndex = 194;
            this.txtDataAB17.TabStop = false;
            this.txtDataAB17.WaterFont = new Font("微软雅黑", 9f, FontStyle.Italic, GraphicsUnit.Point, 134);
            this.txtDataAB17.WaterText = "0.0~100.0";
            this.txtDataAB17.KeyPress += new KeyPressEventHandler(this.txtDataAB17_KeyPress);
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(225, 28);
            this.label2.Name = "label2";
            this.label2.Size = new Size(15, 20);
            this.label2.TabIndex = 195;
            this.label2.Text = "s";
            //
            // groupBox3
            //
            this.groupBox3.Controls.Add(this.txtDataAB18);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Font = new Font("微软雅黑", 9f, FontStyle.Italic, GraphicsUnit.Point, 134);
            this.groupBox3.ForeColor = Color.Teal;
            this.groupBox3.Location = new Point(38, 208);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(329, 63);
            this.groupBox3.TabIndex = 186;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "冷凝停机时间";
            //
            // txtDataAB18
            //
            this.txtDataAB18.Font = new Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.txtDataAB18.ForeColor = Color.Black;
            this.txtDataAB18.Location = new Point(43, 26);
            this.txtDataAB18.Name = "txtDataAB18";
            this.txtDataAB18.Size = new Size(176, 26);
            this.txtDataAB18.TabIndex = 194;
            this.txtDataAB18.TabStop = false;
            this.txtDataAB18.WaterFont = new Font("微软雅黑", 9f, FontStyle.Italic, GraphicsUnit.Point, 134);
            this.txtDataAB18.WaterText = "0.0~100.0";
            this.txtDataAB18.KeyPress += new KeyPressEventHandler(this.txtDataAB18_KeyPress);
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(225, 28);
            this.label3.Name = "label3";
            this.label3.Size = new Size(15, 20);
            this.label3.TabIndex = 195;
            this.label3.Text = "s";
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.txtDataAB16);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new Font("微软雅黑", 9f, FontStyle.Italic, GraphicsUnit.Point, 134);
            this.groupBox1.ForeColor = Color.Teal;
            this.groupBox1.Location = new Point(38, 118);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(329, 63);
            this.groupBox1.TabIndex = 186;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "冷凝保护电流";
            //
            // txtDataAB16
            //
            this.txtDataAB16.Font = new Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.txtDataAB16.ForeColor = Color.Black;
            this.txtDataAB16.Location = new Point(43, 26);
            this.txtDataAB16.Name = "txtDataAB16";
            this.txtDataAB16.Size = new Size(176, 26);
            this.txtDataAB16.TabIndex = 194;
            this.txtDataAB16.TabStop = false;
            this.txtDataAB16.WaterFont = new Font("微软雅黑", 9f, FontStyle.Italic, GraphicsUnit.Point, 134);
            this.txtDataAB16.WaterText = "0~100";
            this.txtDataAB16.KeyPress += new KeyPressEventHandler(this.txtDataAB16_KeyPress);
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(225, 28);
            this.label1.Name = "label1";
            this.label1.Size = new Size(21, 20);
            this.label1.TabIndex = 195;
            this.label1.Text = "%";
            //
            // UC_Fun7_CondensationProtection
            //
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.slPanel1);
            base.Name = "UC_Fun7_CondensationProtection";
            base.Size = new Size(1024, 720);
            base.Load += new EventHandler(this.UC_Fun7_CondensationProtection_Load);
            this.slPanel1.ResumeLayout(false);
            this.skinGroupBox12.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
