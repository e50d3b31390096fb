/*
 * Implements a WinForms user control that reads and writes drive protection parameters over
 * Modbus, with an owner-drawn tab strip. The read handler clears the form, then on a background
 * task reads four registers at 0xA927 (a mode plus three values scaled by 0.1). Only if that read
 * succeeds does it read eight terminal registers at 0xF400, and it hands every control update back
 * to the UI thread with Invoke. The write handlers check the radio-button state on the UI thread,
 * encode it into register arrays and write them; the combined write sends the 0xA927 block before
 * the 0xF400 block. All four button handlers refuse to run unless GlobalVar.bDeviceConnect is set,
 * go through the shared ModbusCtrl.Instance, and disable their own button while a request is under
 * way.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Drawing.Drawing2D;
using ModbusCom;
using Common;

namespace ServoDriveEN
{
    public partial class UC_Fun8_SpecialProtection : UserControl
    {
        private System.ComponentModel.IContainer components;
        private TabPage tabPage4;
        private GroupBox groupBox11;
        private RichTextBox richTextBox3;
        private UserControls.SLPanel slPanel3;
        private CCWin.SkinControl.SkinButton btnGetDataAB28_4;
        private CCWin.SkinControl.SkinButton btnSetDataAB28_4;
        private CCWin.SkinControl.SkinGroupBox skinGroupBox3;
        private GroupBox groupBox10;
        private RadioButton rbDataAB28_2;
        private RadioButton rbDataAB28_1;
        private RadioButton rbDataAB28_0;
        private UserControls.WaterTextBox txtDataAB31;
        private UserControls.WaterTextBox txtDataAB29;
        /// <summary>
        /// txtDataAB30 and txtDataAB14 get their placeholder text in the Load handler, chosen by
        /// the GlobalVar.VFD_P022_HZ setting.
        /// </summary>
        private UserControls.WaterTextBox txtDataAB30;
        private Label label31;
        private Label label35;
        private Label label36;
        private Label label37;
        private Label label38;
        private Label label39;
        private UserControls.WaterTextBox txtDataAB35;
        private UserControls.WaterTextBox txtDataAB33;
        private UserControls.WaterTextBox txtDataAB34;
        private Label label28;
        private Label label29;
        private GroupBox groupBox6;
        private RadioButton rbDataAB32_2;
        private RadioButton rbDataAB32_1;
        private RadioButton rbDataAB32_0;
        private RichTextBox richTextBox1;
        private Label label30;
        private GroupBox groupBox7;
        private UserControls.SLPanel slPanel2;
        private CCWin.SkinControl.SkinButton btnGetDataAB32_4;
        private CCWin.SkinControl.SkinButton btnSetDataAB32_4;
        private CCWin.SkinControl.SkinGroupBox skinGroupBox2;
        private Label label32;
        private Label label33;
        private Label label34;
        private UserControls.WaterTextBox txtDataA947;
        private UserControls.WaterTextBox txtDataA945;
        private UserControls.WaterTextBox txtDataA946;
        private UserControls.WaterTextBox txtDataA944;
        private Label label14;
        private Label label10;
        private Label label8;
        private RichTextBox richTextBox5;
        private RadioButton rbDataAB09_2;
        private RadioButton rbDataAB09_1;
        private RadioButton rbDataAB11_3;
        private RadioButton rbDataAB11_2;
        private RadioButton rbDataAB11_1;
        private RadioButton rbDataAB11_0;
        private RadioButton rbDataAB10_1;
        private RadioButton rbDataAB10_0;
        private CCWin.SkinControl.SkinButton btnGetDataAB09_6;
        private CCWin.SkinControl.SkinButton btnSetDataAB09_6;
        private CCWin.SkinControl.SkinGroupBox skinGroupBox5;
        private GroupBox groupBox16;
        private GroupBox groupBox17;
        private GroupBox groupBox15;
        private UserControls.WaterTextBox txtDataAB13;
        private UserControls.WaterTextBox txtDataAB12;
        private Label label47;
        private UserControls.WaterTextBox txtDataAB14;
        private Label label44;
        private Label label51;
        private UserControls.SLPanel slPanel5;
        private TabPage tabPage6;
        private GroupBox groupBox14;
        private TabPage tabPage5;
        private GroupBox groupBox13;
        private RichTextBox richTextBox4;
        private UserControls.SLPanel slPanel4;
        private CCWin.SkinControl.SkinButton btnGetDataAB00_3;
        private CCWin.SkinControl.SkinButton btnSetDataAB00_3;
        private CCWin.SkinControl.SkinGroupBox skinGroupBox4;
        private GroupBox groupBox12;
        private RadioButton rbDataAB00_1;
        private RadioButton rbDataAB00_0;
        private UserControls.WaterTextBox txtDataAB02;
        private UserControls.WaterTextBox txtDataAB01;
        private Label label40;
        private Label label41;
        private Label label43;
        private Label label42;
        private Label label45;
        /// <summary>
        /// For each signal code 69, 70 and 71 there is one button per terminal register P400 to
        /// P407 plus a null button. The read handler checks the three null buttons first, so a code
        /// that no terminal carries shows as unassigned.
        /// </summary>
        private RadioButton rbDataP400_69;
        private CCWin.SkinControl.SkinButton btnSetDataP4;
        private RadioButton rbDataP400_70;
        private RadioButton rbDataP4null_70;
        private RadioButton rbDataP407_70;
        private RadioButton rbDataP406_70;
        private RadioButton rbDataP405_70;
        private RadioButton rbDataP404_70;
        private RadioButton rbDataP403_70;
        private RadioButton rbDataP402_70;
        private RadioButton rbDataP401_70;
        private GroupBox groupBox1;
        private GroupBox groupBox9;
        private RadioButton rbDataP4null_69;
        private RadioButton rbDataP407_69;
        private RadioButton rbDataP406_69;
        private RadioButton rbDataP405_69;
        private RadioButton rbDataP404_69;
        private RadioButton rbDataP403_69;
        private RadioButton rbDataP402_69;
        private RadioButton rbDataP401_69;
        private RadioButton rbDataP400_71;
        private GroupBox groupBox2;
        private RadioButton rbDataP4null_71;
        private RadioButton rbDataP407_71;
        private RadioButton rbDataP406_71;
        private RadioButton rbDataP405_71;
        private RadioButton rbDataP404_71;
        private RadioButton rbDataP403_71;
        private RadioButton rbDataP402_71;
        private RadioButton rbDataP401_71;
        /// <summary>
        /// Disabled in the Load handler together with gbDataA939_2.
        /// </summary>
        private CCWin.SkinControl.SkinGroupBox gbDataA939_1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private GroupBox groupBox8;
        private RichTextBox richTextBox2;
        private CCWin.SkinControl.SkinButton btnGetDataA939;
        private CCWin.SkinControl.SkinButton btnSetDataA939;
        private CCWin.SkinControl.SkinGroupBox gbDataA939_2;
        private UserControls.WaterTextBox txtDataA942;
        private UserControls.WaterTextBox txtDataA941;
        private CCWin.SkinControl.SkinButton btnSetDataA940_42;
        private Label label6;
        private Label label4;
        private UserControls.WaterTextBox txtDataA940;
        private Label label5;
        private Label label3;
        private Label label2;
        private Label label1;
        private CCWin.SkinControl.SkinGroupBox skinGroupBox12;
        /// <summary>
        /// The suffix of each rbDataA939 button is the mode value it stands for in register 0xA927.
        /// There is no button for 5, so a read that returns 5 leaves the default _0 button checked.
        /// </summary>
        private RadioButton rbDataA939_6;
        private RadioButton rbDataA939_2;
        private CCWin.SkinControl.SkinButton btnSeValueA939;
        private RadioButton rbDataA939_4;
        private RadioButton rbDataA939_3;
        private RadioButton rbDataA939_0;
        private RadioButton rbDataA939_1;
        private TabPage tabPage2;
        private UserControls.SLPanel slPanel1;
        private CCWin.SkinControl.SkinButton btnGetDataA944;
        private CCWin.SkinControl.SkinButton btnSetDataA944;
        private CCWin.SkinControl.SkinGroupBox skinGroupBox1;
        private TabPage tabPage3;
        private GroupBox groupBox18;
        private GroupBox groupBox5;
        private RadioButton rbDataAB09_0;
        private GroupBox groupBox3;
        private GroupBox groupBox19;
        private Label label7;
        private GroupBox groupBox21;
        private GroupBox groupBox4;
        private GroupBox groupBox20;

        public UC_Fun8_SpecialProtection()
        {
            InitializeComponent();

            // OwnerDrawFixed makes the tab control raise DrawItem for every tab header, so
            // tabControl1_DrawItem paints all of them. This must follow InitializeComponent,
            // because tabControl1 does not exist before that call.
            tabControl1.DrawMode = TabDrawMode.OwnerDrawFixed;
            tabControl1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(tabControl1_DrawItem);
        }

        private void UC_Fun8_SpecialProtection_Load(object sender, EventArgs e)
        {
            // A value of 1 selects hints with one decimal place; any other value selects two. Only
            // the placeholder text changes here, not how any value is converted.
            if (GlobalVar.VFD_P022_HZ == 1)
            {
                txtDataAB30.WaterText = "0.0~Max";
                txtDataAB14.WaterText = "0.0~40.0";
            }
            else
            {
                txtDataAB30.WaterText = "0.00~Max";
                txtDataAB14.WaterText = "0.00~40.00";
            }
            // Both A939 group boxes start disabled, so their contents cannot be edited when the
            // control loads.
            gbDataA939_1.Enabled = false;
            gbDataA939_2.Enabled = false;
        }

        private void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {
            Font TabFont;
            Brush TabBack;
            Brush TabFore;

            // The selected tab gets a bold font, a dark slate gray background and yellow text.
            // Every other tab keeps the event's font and gets gray text on the normal control
            // colour.
            if (e.Index == tabControl1.SelectedIndex)
            {
                TabFont = new Font(e.Font, FontStyle.Bold);
                TabBack = new SolidBrush(Color.DarkSlateGray);
                TabFore = Brushes.Yellow;
            }
            else
            {
                TabFont = e.Font;
                // The start and end colours are both SystemColors.Control, so this gradient paints
                // a flat fill.
                TabBack = new LinearGradientBrush(e.Bounds,
                                       SystemColors.Control,
                                       SystemColors.Control,
                                       LinearGradientMode.BackwardDiagonal);
                TabFore = new SolidBrush(Color.Gray);
            }

            string TabName = tabControl1.TabPages[e.Index].Text; //获取tab显示的名称   
            StringFormat StrFormat = new StringFormat(); //声明一个stringfromat对象   
            // The background must be filled before DrawString runs, or it would paint over the
            // text.
            e.Graphics.FillRectangle(TabBack, e.Bounds); //用背景画笔填充背景图   
            Rectangle mRect = e.Bounds;
            // Example: bounds (0, 0, 80, 20) become (0, 4, 86, 16). The text sits 4 px lower and
            // gets 6 px more width on the right. The default StringFormat draws it left and top
            // aligned inside that box.
            mRect = new Rectangle(mRect.X, mRect.Y + 4, mRect.Width + 6, mRect.Height - 4);  // 前两个参数是坐标，后两个分表是这个tab的右边和下边的密度

            e.Graphics.DrawString(TabName, TabFont, TabFore, mRect, StrFormat); //绘制文字   
        }

        /// <summary>
        /// 读参数按钮，实现参数读取功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetDataA939_Click(object sender, EventArgs e)
        {
            // Without a connection nothing is cleared and no request is sent.
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("Serial port connection not successful, please check the serial port connection!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The boxes are emptied before the request, so values from an earlier read cannot
            // remain on screen if this read fails.
            txtDataA940.Text = "";
            txtDataA941.Text = "";
            txtDataA942.Text = "";

            // These defaults stand for mode 0 and "no terminal" for each code. Any register value
            // that matches no button leaves them checked.
            rbDataA939_0.Checked = true;
            rbDataP4null_69.Checked = true;
            rbDataP4null_70.Checked = true;
            rbDataP4null_71.Checked = true;

            // The button stays disabled until the final Invoke at the end of the task, so a second
            // read cannot overlap this one.
            btnGetDataA939.Enabled = false;

            try
            {
                // Serial I/O runs on a pool thread so the window keeps painting. Every control
                // access inside the task goes through Invoke.
                Task.Factory.StartNew(() => {
                    // Starts true and goes false on any failed read. It chooses the message shown
                    // at the end and whether the terminal read happens at all.
                    bool bFalg = true;

                    // Reads four consecutive registers starting at 0xA927. Index 0 is the mode,
                    // and indexes 1 to 3 fill txtDataA940 to txtDataA942 in order.
                    ushort[] uDatasA939 = ModbusCtrl.Instance.ReadDatasRegisters(0xA927, 4);
                    if (uDatasA939 != null)
                    {
                        // Ensures indexes 0 to 3 exist before any of them is used. A shorter reply
                        // counts as a failure.
                        if (uDatasA939.Length >= 4)
                        {
                            // The mode is copied to a local before the UI delegate runs. The
                            // delegate maps 1, 2, 3, 4 and 6 onto buttons.
                            int nA939_A = uDatasA939[0];
                            this.Invoke(new Action(() => {
                                if (nA939_A == 1)
                                {
                                    rbDataA939_1.Checked = true;
                                }
                                else if (nA939_A == 2)
                                {
                                    rbDataA939_2.Checked = true;
                                }
                                else if (nA939_A == 3)
                                {
                                    rbDataA939_3.Checked = true;
                                }
                                else if (nA939_A == 4)
                                {
                                    rbDataA939_4.Checked = true;
                                }
                                else if (nA939_A == 6)
                                {
                                    rbDataA939_6.Checked = true;
                                }
                                // Registers hold tenths. For example 125 becomes "12.5", and "f1"
                                // always shows one decimal, so 30 becomes "3.0".
                                txtDataA940.Text = (uDatasA939[1] * 0.1).ToString("f1");
                                txtDataA941.Text = (uDatasA939[2] * 0.1).ToString("f1");
                                txtDataA942.Text = (uDatasA939[3] * 0.1).ToString("f1");
                            }));
                        }
                        else
                        {
                            bFalg = false;
                            MyLog.WriteToLogList("Read the water level signal protection function [A939~A942] and the relevant parameters returned an incorrect data length!");
                        }
                    }
                    else
                    {
                        bFalg = false;
                        MyLog.WriteToLogList("Failed to read the parameters related to the water level signal protection function [A939~A942]!");
                    }

                    // The terminal registers are read only after the mode block succeeded, so one
                    // failure stops the second request.
                    if (bFalg)
                    {
                        // A 20 ms pause separates the two Modbus requests.
                        Thread.Sleep(20);

                        // Eight registers from 0xF400, where index i corresponds to terminal P40i.
                        ushort[] uDatasP4 = ModbusCtrl.Instance.ReadDatasRegisters(0xF400, 8);
                        if (uDatasP4 != null)
                        {
                            if (uDatasP4.Length >= 8)
                            {
                                this.Invoke(new Action(() => {
                                    // Each terminal's value picks its button in the 69, 70 or 71
                                    // column. For example, a reply of 70 at index 3 checks
                                    // rbDataP403_70.
                                    if (uDatasP4[0] == 69)
                                    {
                                        rbDataP400_69.Checked = true;
                                    }
                                    else if (uDatasP4[0] == 70)
                                    {
                                        rbDataP400_70.Checked = true;
                                    }
                                    else if (uDatasP4[0] == 71)
                                    {
                                        rbDataP400_71.Checked = true;
                                    }

                                    if (uDatasP4[1] == 69)
                                    {
                                        rbDataP401_69.Checked = true;
                                    }
                                    else if (uDatasP4[1] == 70)
                                    {
                                        rbDataP401_70.Checked = true;
                                    }
                                    else if (uDatasP4[1] == 71)
                                    {
                                        rbDataP401_71.Checked = true;
                                    }

                                    if (uDatasP4[2] == 69)
                                    {
                                        rbDataP402_69.Checked = true;
                                    }
                                    else if (uDatasP4[2] == 70)
                                    {
                                        rbDataP402_70.Checked = true;
                                    }
                                    else if (uDatasP4[2] == 71)
                                    {
                                        rbDataP402_71.Checked = true;
                                    }

                                    if (uDatasP4[3] == 69)
                                    {
                                        rbDataP403_69.Checked = true;
                                    }
                                    else if (uDatasP4[3] == 70)
                                    {
                                        rbDataP403_70.Checked = true;
                                    }
                                    else if (uDatasP4[3] == 71)
                                    {
                                        rbDataP403_71.Checked = true;
                                    }

                                    if (uDatasP4[4] == 69)
                                    {
                                        rbDataP404_69.Checked = true;
                                    }
                                    else if (uDatasP4[4] == 70)
                                    {
                                        rbDataP404_70.Checked = true;
                                    }
                                    else if (uDatasP4[4] == 71)
                                    {
                                        rbDataP404_71.Checked = true;
                                    }

                                    if (uDatasP4[5] == 69)
                                    {
                                        rbDataP405_69.Checked = true;
                                    }
                                    else if (uDatasP4[5] == 70)
                                    {
                                        rbDataP405_70.Checked = true;
                                    }
                                    else if (uDatasP4[5] == 71)
                                    {
                                        rbDataP405_71.Checked = true;
                                    }

                                    if (uDatasP4[6] == 69)
                                    {
                                        rbDataP406_69.Checked = true;
                                    }
                                    else if (uDatasP4[6] == 70)
                                    {
                                        rbDataP406_70.Checked = true;
                                    }
                                    else if (uDatasP4[6] == 71)
                                    {
                                        rbDataP406_71.Checked = true;
                                    }

                                    if (uDatasP4[7] == 69)
                                    {
                                        rbDataP407_69.Checked = true;
                                    }
                                    else if (uDatasP4[7] == 70)
                                    {
                                        rbDataP407_70.Checked = true;
                                    }
                                    else if (uDatasP4[7] == 71)
                                    {
                                        rbDataP407_71.Checked = true;
                                    }
                                }));
                            }
                        }
                        else
                        {
                            bFalg = false;
                            MyLog.WriteToLogList("Failed to read the parameters of S1~S8 multifunctional terminals [P400~P407]!");
                        }
                    }

                    // The final report runs on the UI thread. It re-enables the read button on
                    // success and on failure alike.
                    this.Invoke(new Action(() => {
                        if (bFalg)
                        {
                            MyLog.WriteToLogList("Successfully read the parameters related to the water level signal protection function!");
                            MessageBox.Show("Successfully read the parameters related to the water level signal protection function!", "OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MyLog.WriteToLogList("Failed to read parameters related to water level signal protection function!");
                            MessageBox.Show("Failed to read parameters related to water level signal protection function!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        btnGetDataA939.Enabled = true;
                    }));
                });
            }
            catch
            {
                // Re-enables the button if starting the task throws.
                btnGetDataA939.Enabled = true;
            }
        }

        /// <summary>
        /// 设数参数按钮，实现参数设置功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetDataA939_Click(object sender, EventArgs e)
        {
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("Serial port connection not successful, please check the serial port connection!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Empty boxes are visibly replaced by "0", so an empty field writes 0 instead of
            // failing to convert.
            if (txtDataA940.Text.Trim().Length == 0)
            {
                txtDataA940.Text = "0";
            }

            if (txtDataA941.Text.Trim().Length == 0)
            {
                txtDataA941.Text = "0";
            }

            if (txtDataA942.Text.Trim().Length == 0)
            {
                txtDataA942.Text = "0";
            }

            try
            {
                // Set when any one terminal has two of the codes 69, 70 and 71 checked at the same
                // time.
                bool bFalg = false;  // 不能出现相同多功能端子选择 69，70，71 三个中任意两个

                // 判断多功能端子条目【P400~P407】相同值的个数, 只能为0个
                if (rbDataP400_69.Checked && rbDataP400_70.Checked || rbDataP400_69.Checked && rbDataP400_71.Checked || rbDataP400_71.Checked && rbDataP400_70.Checked)
                {
                    bFalg = true;
                }
                if (rbDataP401_69.Checked && rbDataP401_70.Checked || rbDataP401_69.Checked && rbDataP401_71.Checked || rbDataP401_71.Checked && rbDataP401_70.Checked)
                {
                    bFalg = true;
                }
                if (rbDataP402_69.Checked && rbDataP402_70.Checked || rbDataP402_69.Checked && rbDataP402_71.Checked || rbDataP402_71.Checked && rbDataP402_70.Checked)
                {
                    bFalg = true;
                }
                if (rbDataP403_69.Checked && rbDataP403_70.Checked || rbDataP403_69.Checked && rbDataP403_71.Checked || rbDataP403_71.Checked && rbDataP403_70.Checked)
                {
                    bFalg = true;
                }
                if (rbDataP404_69.Checked && rbDataP404_70.Checked || rbDataP404_69.Checked && rbDataP404_71.Checked || rbDataP404_71.Checked && rbDataP404_70.Checked)
                {
                    bFalg = true;
                }
                if (rbDataP405_69.Checked && rbDataP405_70.Checked || rbDataP405_69.Checked && rbDataP405_71.Checked || rbDataP405_71.Checked && rbDataP405_70.Checked)
                {
                    bFalg = true;
                }
                if (rbDataP406_69.Checked && rbDataP406_70.Checked || rbDataP406_69.Checked && rbDataP406_71.Checked || rbDataP406_71.Checked && rbDataP406_70.Checked)
                {
                    bFalg = true;
                }
                if (rbDataP407_69.Checked && rbDataP407_70.Checked || rbDataP407_69.Checked && rbDataP407_71.Checked || rbDataP407_71.Checked && rbDataP407_70.Checked)
                {
                    bFalg = true;
                }

                // On a conflict the handler returns before anything is written, and the button is
                // still enabled.
                if (bFalg)
                {
                    MessageBox.Show("The same terminal cannot be set to trigger different signal selections!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Disabled only after the check passes. It is re-enabled in the task's final
                // Invoke or in the catch block.
                btnSetDataA939.Enabled = false;

                ushort[] uDatasP4 = new ushort[8];
                // Each terminal is encoded as 69, 70 or 71 from its checked button, or 0 when none
                // is checked. The order of the tests only matters if two are checked, which the
                // check above rules out. Example: only rbDataP400_71 checked gives uDatasP4[0] =
                // 71.
                uDatasP4[0] = (ushort)(rbDataP400_69.Checked ? 69 : rbDataP400_70.Checked ? 70 : rbDataP400_71.Checked ? 71 : 0);
                uDatasP4[1] = (ushort)(rbDataP401_69.Checked ? 69 : rbDataP401_70.Checked ? 70 : rbDataP401_71.Checked ? 71 : 0);
                uDatasP4[2] = (ushort)(rbDataP402_69.Checked ? 69 : rbDataP402_70.Checked ? 70 : rbDataP402_71.Checked ? 71 : 0);
                uDatasP4[3] = (ushort)(rbDataP403_69.Checked ? 69 : rbDataP403_70.Checked ? 70 : rbDataP403_71.Checked ? 71 : 0);
                uDatasP4[4] = (ushort)(rbDataP404_69.Checked ? 69 : rbDataP404_70.Checked ? 70 : rbDataP404_71.Checked ? 71 : 0);
                uDatasP4[5] = (ushort)(rbDataP405_69.Checked ? 69 : rbDataP405_70.Checked ? 70 : rbDataP405_71.Checked ? 71 : 0);
                uDatasP4[6] = (ushort)(rbDataP406_69.Checked ? 69 : rbDataP406_70.Checked ? 70 : rbDataP406_71.Checked ? 71 : 0);
                uDatasP4[7] = (ushort)(rbDataP407_69.Checked ? 69 : rbDataP407_70.Checked ? 70 : rbDataP407_71.Checked ? 71 : 0);

                // A new array is all zeros, so the mode stays 0 unless one of the 1, 2, 3, 4 or 6
                // buttons is checked.
                ushort[] uDatasA9 = new ushort[4];
                if (rbDataA939_1.Checked)
                {
                    uDatasA9[0] = 1;
                }
                else if (rbDataA939_2.Checked)
                {
                    uDatasA9[0] = 2;
                }
                else if (rbDataA939_3.Checked)
                {
                    uDatasA9[0] = 3;
                }
                else if(rbDataA939_4.Checked)
                {
                    uDatasA9[0] = 4;
                }
                else if (rbDataA939_6.Checked)
                {
                    uDatasA9[0] = 6;
                }
                // Text is converted with the current culture and scaled to tenths. For example
                // "12.5" becomes 125. Convert.ToUInt16 rounds halves to even, so "0.25" gives 2.5
                // and then 2. Text that is not a number, or a result below 0 or above 65535,
                // throws; the catch then re-enables the button and nothing is sent.
                uDatasA9[1] = Convert.ToUInt16(Convert.ToDouble(txtDataA940.Text.Trim()) * 10);
                uDatasA9[2] = Convert.ToUInt16(Convert.ToDouble(txtDataA941.Text.Trim()) * 10);
                uDatasA9[3] = Convert.ToUInt16(Convert.ToDouble(txtDataA942.Text.Trim()) * 10);

                // Both arrays are built on the UI thread before the task starts, so the task never
                // reads any controls.
                Task.Factory.StartNew(() => {
                    bool bSucc = true;

                    // The 0xA927 block is written first. The terminal block follows after 50 ms,
                    // and only if the first write succeeded.
                    if (ModbusCtrl.Instance.WriteDataRegisters(0xA927, uDatasA9))
                    {
                        Thread.Sleep(50);

                        if (!ModbusCtrl.Instance.WriteDataRegisters(0xF400, uDatasP4))
                        {
                            bSucc = false;
                            MyLog.WriteToLogList("Failed to write parameter values for S1~S8 multifunctional terminals [P400~P407]!");
                        }
                    }
                    else
                    {
                        bSucc = false;
                        MyLog.WriteToLogList("Failed to write the parameter values related to the water level signal protection function [A939~A942]!");
                    }

                    // Reports the outcome and re-enables the button on the UI thread.
                    this.Invoke(new Action(() => {
                        btnSetDataA939.Enabled = true;
                        if (bSucc)
                        {
                            MyLog.WriteToLogList("The parameter settings for the water level signal protection function have been successfully set!");
                            MessageBox.Show("The parameter settings for the water level signal protection function have been successfully set!", "OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MyLog.WriteToLogList("Water level signal protection function parameter setting failed!");
                            MessageBox.Show("Water level signal protection function parameter setting failed!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }));
                });
            }
            catch
            {
                // Re-enables the button when conversion or starting the task throws.
                btnSetDataA939.Enabled = true;
            }
        }

        /// <summary>
        /// 参数选择按钮，实现液位类保护功能传感器选择功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSeValueA939_Click(object sender, EventArgs e)
        {
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("Serial port connection not successful, please check the serial port connection!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                // This handler runs on the UI thread, so the window does not respond until the
                // single write returns.
                btnSeValueA939.Enabled = false;

                // Same mapping as in btnSetDataA939_Click: 0 unless a 1, 2, 3, 4 or 6 button is
                // checked.
                ushort Mode = 0;
                if (rbDataA939_1.Checked)
                {
                    Mode = 1;
                }
                else if (rbDataA939_2.Checked)
                {
                    Mode = 2;
                }
                else if (rbDataA939_3.Checked)
                {
                    Mode = 3;
                }
                else if(rbDataA939_4.Checked)
                {
                    Mode = 4;
                }
                else if (rbDataA939_6.Checked)
                {
                    Mode = 6;
                }

                // Writes only the mode register at 0xA927. The three values and the terminal
                // registers are left unchanged on the device.
                if (ModbusCtrl.Instance.WriteDataOneRegister(0xA927, Mode))
                {
                    MyLog.WriteToLogList("The parameter settings for the water level sensor have been successfully selected!"); 
                    MessageBox.Show("The parameter settings for the water level sensor have been successfully selected!", "OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MyLog.WriteToLogList("Water level sensor selection parameter setting failed!");
                    MessageBox.Show("Water level sensor selection parameter setting failed!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Re-enabled on success and on failure alike. The catch covers any exception from
                // the write.
                btnSeValueA939.Enabled = true;
            }
            catch
            {
                btnSeValueA939.Enabled = true;
            }
        }

        /// <summary>
        /// 设置端子按钮，实现多功能端子选择功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetDataP4_Click(object sender, EventArgs e)
        {
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("Serial port connection not successful, please check the serial port connection!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                // Applies the same conflict rule as btnSetDataA939_Click, so both write paths
                // accept the same terminal assignments.
                bool bFalg = false;  // 不能出现相同多功能端子选择 69，70，71 三个中任意两个

                // 判断多功能端子条目【P400~P407】相同值的个数, 只能为0个
                if (rbDataP400_69.Checked && rbDataP400_70.Checked || rbDataP400_69.Checked && rbDataP400_71.Checked || rbDataP400_71.Checked && rbDataP400_70.Checked)
                {
                    bFalg = true;
                }
                if (rbDataP401_69.Checked && rbDataP401_70.Checked || rbDataP401_69.Checked && rbDataP401_71.Checked || rbDataP401_71.Checked && rbDataP401_70.Checked)
                {
                    bFalg = true;
                }
                if (rbDataP402_69.Checked && rbDataP402_70.Checked || rbDataP402_69.Checked && rbDataP402_71.Checked ||rbDataP402_71.Checked && rbDataP402_70.Checked)
                {
                    bFalg = true;
                }
                if (rbDataP403_69.Checked && rbDataP403_70.Checked || rbDataP403_69.Checked && rbDataP403_71.Checked || rbDataP403_71.Checked && rbDataP403_70.Checked)
                {
                    bFalg = true;
                }
                if (rbDataP404_69.Checked && rbDataP404_70.Checked || rbDataP404_69.Checked && rbDataP404_71.Checked || rbDataP404_71.Checked && rbDataP404_70.Checked)
                {
                    bFalg = true;
                }
                if (rbDataP405_69.Checked && rbDataP405_70.Checked || rbDataP405_69.Checked && rbDataP405_71.Checked || rbDataP405_71.Checked && rbDataP405_70.Checked)
                {
                    bFalg = true;
                }
                if (rbDataP406_69.Checked && rbDataP406_70.Checked || rbDataP406_69.Checked && rbDataP406_71.Checked || rbDataP406_71.Checked && rbDataP406_70.Checked)
                {
                    bFalg = true;
                }
                if (rbDataP407_69.Checked && rbDataP407_70.Checked || rbDataP407_69.Checked && rbDataP407_71.Checked || rbDataP407_71.Checked && rbDataP407_70.Checked)
                {
                    bFalg = true;
                }

                if (bFalg)
                {
                    MessageBox.Show("The same terminal cannot be set to trigger different signal selections!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Disabled only after the check passes. The return above leaves the button
                // enabled.
                btnSetDataP4.Enabled = false;

                // Uses the same encoding as btnSetDataA939_Click: index i holds 69, 70, 71 or 0
                // for terminal P40i.
                ushort[] uDatas = new ushort[8];
                uDatas[0] = (ushort)(rbDataP400_69.Checked ? 69 : rbDataP400_70.Checked ? 70 : rbDataP400_71.Checked ? 71 : 0);
                uDatas[1] = (ushort)(rbDataP401_69.Checked ? 69 : rbDataP401_70.Checked ? 70 : rbDataP401_71.Checked ? 71 : 0);
                uDatas[2] = (ushort)(rbDataP402_69.Checked ? 69 : rbDataP402_70.Checked ? 70 : rbDataP402_71.Checked ? 71 : 0);
                uDatas[3] = (ushort)(rbDataP403_69.Checked ? 69 : rbDataP403_70.Checked ? 70 : rbDataP403_71.Checked ? 71 : 0);
                uDatas[4] = (ushort)(rbDataP404_69.Checked ? 69 : rbDataP404_70.Checked ? 70 : rbDataP404_71.Checked ? 71 : 0);
                uDatas[5] = (ushort)(rbDataP405_69.Checked ? 69 : rbDataP405_70.Checked ? 70 : rbDataP405_71.Checked ? 71 : 0);
                uDatas[6] = (ushort)(rbDataP406_69.Checked ? 69 : rbDataP406_70.Checked ? 70 : rbDataP406_71.Checked ? 71 : 0);
                uDatas[7] = (ushort)(rbDataP407_69.Checked ? 69 : rbDataP407_70.Checked ? 70 : rbDataP407_71.Checked ? 71 : 0);

                // Writes all eight terminal registers from 0xF400 in one call on the UI thread.
                // The mode and the scaled values are not sent.
                if (ModbusCtrl.Instance.WriteDataRegisters(0xF400, uDatas))
                {
                    MyLog.WriteToLogList("S1~S8 multifunctional terminal signal parameter values successfully set!");
                    MessageBox.Show("S1~S8 multifunctional terminal signal parameter values successfully set!", "OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MyLog.WriteToLogList("S1~S8 multifunctional terminal signal parameter value setting failed!");
                    MessageBox.Show("S1~S8 multifunctional terminal signal parameter value setting failed!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                btnSetDataP4.Enabled = true;
            }
            catch
            {
                // Re-enables the button if building the array or the write throws.
                btnSetDataP4.Enabled = true;
            }
        }
    }
}
