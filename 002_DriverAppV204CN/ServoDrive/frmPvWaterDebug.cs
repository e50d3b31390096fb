/*
 * Serves as a debug form that reads and writes one block of seven device registers, 41740 to
 * 41746, through ModbusCtrl.Instance. The read handler fetches the whole block on a pool thread
 * and marshals the values back with Invoke. The three write handlers each send part of the block
 * synchronously on the UI thread: 41740 alone, 41741 to 41742, and 41743 to 41746, which match
 * read indices 0, 1 to 2 and 3 to 6. Every handler that touches the device first checks
 * GlobalVar.bDeviceConnect, and each disables its own button for the duration of the call.
 */
using Common;
using ModbusCom;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ServoDrive
{
    public partial class frmPvWaterDebug : Form
    {
        /// <summary>
        /// Builds the designer controls first, so that tabControl1 exists before its draw mode is
        /// changed and its handler is attached.
        /// </summary>
        public frmPvWaterDebug()
        {
            InitializeComponent();

            // OwnerDrawFixed makes the TabControl raise DrawItem for every tab header, so
            // tabControl1_DrawItem paints all of the tab text and background.
            this.tabControl1.DrawMode = TabDrawMode.OwnerDrawFixed;
            this.tabControl1.DrawItem += new DrawItemEventHandler(this.tabControl1_DrawItem);
        }

        /// <summary>
        /// Shrinks the fonts of the read and write buttons on high-DPI screens, keeping each
        /// button's font name and style and changing only its size.
        /// </summary>
        private void frmPvWaterDebug_Load(object sender, EventArgs e)
        {
            // GlobalVar.DPI is compared as a scale ratio: 1.25 gives 8 pt, 1.75 gives 7 pt, and a
            // value of 1.0 or below leaves the designer font unchanged. The else-if below starts
            // exactly at 1.7, so the two ranges do not overlap.
            if (GlobalVar.DPI > 1.0f && GlobalVar.DPI < 1.7)
            {
                this.btnGetDataA312_7.Font = new Font(this.btnGetDataA312_7.Font.Name, 8.0F, this.btnGetDataA312_7.Font.Style);
                this.btnSetDataA312.Font = new Font(this.btnSetDataA312.Font.Name, 8.0F, this.btnSetDataA312.Font.Style);
                this.btnSetDataA313_2.Font = new Font(this.btnSetDataA313_2.Font.Name, 8.0F, this.btnSetDataA313_2.Font.Style);
                this.btnSetDataA315_4.Font = new Font(this.btnSetDataA315_4.Font.Name, 8.0F, this.btnSetDataA315_4.Font.Style);
                this.btnGetDataA300_5.Font = new Font(this.btnGetDataA300_5.Font.Name, 8.0F, this.btnGetDataA300_5.Font.Style);
                this.btnSetDataA300_5.Font = new Font(this.btnSetDataA300_5.Font.Name, 8.0F, this.btnSetDataA300_5.Font.Style);
                this.btnGetDataA319_3.Font = new Font(this.btnGetDataA319_3.Font.Name, 8.0F, this.btnGetDataA319_3.Font.Style);
                this.btnSetDataA319_3.Font = new Font(this.btnSetDataA319_3.Font.Name, 8.0F, this.btnSetDataA319_3.Font.Style);
                this.btnGetDataP911.Font = new Font(this.btnGetDataP911.Font.Name, 8.0F, this.btnGetDataP911.Font.Style);
                this.btnSetDataP911.Font = new Font(this.btnSetDataP911.Font.Name, 8.0F, this.btnSetDataP911.Font.Style);
                this.btnGetDataP002A300_3.Font = new Font(this.btnGetDataP002A300_3.Font.Name, 8.0F, this.btnGetDataP002A300_3.Font.Style);
                this.btnSetDataP002.Font = new Font(this.btnSetDataP002.Font.Name, 8.0F, this.btnSetDataP002.Font.Style);
                this.btnSetDataA300_3.Font = new Font(this.btnSetDataA300_3.Font.Name, 8.0F, this.btnSetDataA300_3.Font.Style);
                this.btnGetDataA305A322.Font = new Font(this.btnGetDataA305A322.Font.Name, 8.0F, this.btnGetDataA305A322.Font.Style);
                this.btnSetDataA305_4.Font = new Font(this.btnSetDataA305_4.Font.Name, 8.0F, this.btnSetDataA305_4.Font.Style);
                this.btnSetDataA309_3.Font = new Font(this.btnSetDataA309_3.Font.Name, 8.0F, this.btnSetDataA309_3.Font.Style);
                this.btnSetDataA322_3.Font = new Font(this.btnSetDataA322_3.Font.Name, 8.0F, this.btnSetDataA322_3.Font.Style);
            }
            else if (GlobalVar.DPI >= 1.7)
            {
                this.btnGetDataA312_7.Font = new Font(this.btnGetDataA312_7.Font.Name, 7.0F, this.btnGetDataA312_7.Font.Style);
                this.btnSetDataA312.Font = new Font(this.btnSetDataA312.Font.Name, 7.0F, this.btnSetDataA312.Font.Style);
                this.btnSetDataA313_2.Font = new Font(this.btnSetDataA313_2.Font.Name, 7.0F, this.btnSetDataA313_2.Font.Style);
                this.btnSetDataA315_4.Font = new Font(this.btnSetDataA315_4.Font.Name, 7.0F, this.btnSetDataA315_4.Font.Style);
                this.btnGetDataA300_5.Font = new Font(this.btnGetDataA300_5.Font.Name, 7.0F, this.btnGetDataA300_5.Font.Style);
                this.btnSetDataA300_5.Font = new Font(this.btnSetDataA300_5.Font.Name, 7.0F, this.btnSetDataA300_5.Font.Style);
                this.btnGetDataA319_3.Font = new Font(this.btnGetDataA319_3.Font.Name, 7.0F, this.btnGetDataA319_3.Font.Style);
                this.btnSetDataA319_3.Font = new Font(this.btnSetDataA319_3.Font.Name, 7.0F, this.btnSetDataA319_3.Font.Style);
                this.btnGetDataP911.Font = new Font(this.btnGetDataP911.Font.Name, 7.0F, this.btnGetDataP911.Font.Style);
                this.btnSetDataP911.Font = new Font(this.btnSetDataP911.Font.Name, 7.0F, this.btnSetDataP911.Font.Style);
                this.btnGetDataP002A300_3.Font = new Font(this.btnGetDataP002A300_3.Font.Name, 7.0F, this.btnGetDataP002A300_3.Font.Style);
                this.btnSetDataP002.Font = new Font(this.btnSetDataP002.Font.Name, 7.0F, this.btnSetDataP002.Font.Style);
                this.btnSetDataA300_3.Font = new Font(this.btnSetDataA300_3.Font.Name, 7.0F, this.btnSetDataA300_3.Font.Style);
                this.btnGetDataA305A322.Font = new Font(this.btnGetDataA305A322.Font.Name, 7.0F, this.btnGetDataA305A322.Font.Style);
                this.btnSetDataA305_4.Font = new Font(this.btnSetDataA305_4.Font.Name, 7.0F, this.btnSetDataA305_4.Font.Style);
                this.btnSetDataA309_3.Font = new Font(this.btnSetDataA309_3.Font.Name, 7.0F, this.btnSetDataA309_3.Font.Style);
                this.btnSetDataA322_3.Font = new Font(this.btnSetDataA322_3.Font.Name, 7.0F, this.btnSetDataA322_3.Font.Style);
            }
        }

        /// <summary>
        /// Paints one tab header per call. The selected tab gets a dark slate gray fill with bold
        /// yellow text, and every other tab gets a control-colored fill with gray text in the
        /// normal font.
        /// </summary>
        private void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {
            Font _TabFont;
            Brush _TabBrush;
            Brush _BackgroundBrush;
            // Only the tab whose index equals SelectedIndex is styled as active, so each header is
            // painted again when the selection changes.
            if (e.Index == this.tabControl1.SelectedIndex)
            {
                // Set the text attributes for the currently selected tab.
                _TabFont = new System.Drawing.Font(e.Font, FontStyle.Bold);
                _TabBrush = new SolidBrush(Color.DarkSlateGray);
                _BackgroundBrush = System.Drawing.Brushes.Yellow;
            }
            else
            {
                // Set the text attributes for the inactive tabs.
                _TabFont = e.Font;
                // Both gradient ends are SystemColors.Control, so this brush fills inactive tabs
                // with a flat control color. Despite its name, _TabBrush is the brush that fills
                // the background.
                _TabBrush = new System.Drawing.Drawing2D.LinearGradientBrush(e.Bounds,
                SystemColors.Control, SystemColors.Control,
                System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal);
                // Despite its name, _BackgroundBrush is passed to DrawString below as the text
                // color.
                _BackgroundBrush = new SolidBrush(Color.Gray);
            }

            // Get the text for each tab.
            string _TabName = this.tabControl1.TabPages[e.Index].Text;

            // Set up the text format settings.
            StringFormat _StringFlags = new StringFormat();

            // Fill the background.
            e.Graphics.FillRectangle(_TabBrush, e.Bounds);

            //Draw the tab text.
            Rectangle _TabTextBounds = e.Bounds;
            // Moves the text box 4 px down and trims 4 px from its height so the text sits lower
            // in the header. It also widens the box by 6 px so the text can run a little past the
            // tab bounds instead of wrapping. For example, bounds of (0,0,80,20) become
            // (0,4,86,16).
            _TabTextBounds = new Rectangle(_TabTextBounds.X, _TabTextBounds.Y + 4,
            _TabTextBounds.Width + 6, _TabTextBounds.Height - 4);
            e.Graphics.DrawString(_TabName, _TabFont, _BackgroundBrush, _TabTextBounds,
            _StringFlags);
        }

        #region 水位信号选择与报警检测

        /// <summary>
        /// Reads registers 41740 to 41746 in one request and fills the selection radio buttons and
        /// the six text boxes from them. The read runs on a background task so the UI stays
        /// responsive, and the button stays disabled until the final message box has been shown.
        /// </summary>
        private void btnGetDataA312_7_Click(object sender, EventArgs e)
        {
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("串口未连接成功，请检查串口连接！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Clears the six fields first, so that after a failed read no stale values remain that
            // could be written back by mistake.
            this.txtDataA313.Text = "";
            this.txtDataA314.Text = "";
            this.txtDataA315.Text = "";
            this.txtDataA316.Text = "";
            this.txtDataA317.Text = "";
            this.txtDataA318.Text = "";

            // Disabling the button blocks a second click while a read is still in progress. It is
            // re-enabled inside the last Invoke, after the result message.
            this.btnGetDataA312_7.Enabled = false;
            try
            {
                // The catch below only sees exceptions raised while the task is being scheduled.
                // The code inside the lambda runs later on a pool thread.
                Task.Factory.StartNew(() =>
                {
                    //读取满水信号
                    bool bFalg = true;
                    // Requests seven consecutive registers starting at 41740. A null result is
                    // treated as a failed read.
                    ushort[] uDatasA30C = ModbusCtrl.Instance.ReadDatasRegisters(41740, 7);
                    if (uDatasA30C != null)
                    {
                        // Indexing up to [6] below needs at least seven values. A shorter reply is
                        // logged and reported as a failure, with no field updated.
                        if (uDatasA30C.Length >= 7)
                        {
                            int iDataA312 = uDatasA30C[0];
                            // Controls may only be changed on the UI thread, so the values are
                            // applied through Invoke. Invoke blocks until the update has finished,
                            // so the fields are filled before the result message box appears.
                            this.Invoke(new Action(() =>
                            {
                                // Values 0 to 4 select the matching radio button. Any other value
                                // leaves the current selection as it was, while the text boxes are
                                // still filled.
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
                                // Registers 41741 and 41742 hold tenths, so a raw value of 855 is
                                // shown as "85.5". The set handler multiplies by 10 again before
                                // writing.
                                this.txtDataA313.Text = ((double)uDatasA30C[1] * 0.1).ToString("f1");
                                this.txtDataA314.Text = ((double)uDatasA30C[2] * 0.1).ToString("f1");
                                // Registers 41743 to 41746 are shown as raw integers, the same
                                // units that btnSetDataA315_4_Click validates against its 0 to
                                // 1000 range.
                                this.txtDataA315.Text = uDatasA30C[3].ToString();
                                this.txtDataA316.Text = uDatasA30C[4].ToString();
                                this.txtDataA317.Text = uDatasA30C[5].ToString();
                                this.txtDataA318.Text = uDatasA30C[6].ToString();
                            }));
                        }
                        else
                        {
                            // A failed read is only written to the log list through MyLog. The
                            // user learns of it from the message box shown in the Invoke below.
                            bFalg = false;
                            MyLog.WriteToLogList("读取水位报警检测[A3-12~A3-18]相关参数返回数据长度错误！");
                        }
                    }
                    else
                    {
                        bFalg = false;
                        MyLog.WriteToLogList("读取水位报警检测[A3-12~A3-18]相关参数失败！");
                    }
                    // Runs on every path, success or failure, so the result message is always
                    // shown and the button is re-enabled after each read that finishes without an
                    // exception.
                    this.Invoke(new Action(() =>
                    {
                        if (bFalg)
                        {
                            MessageBox.Show("读取水位报警检测相关参数成功!", "成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show("读取水位报警检测相关参数失败!", "失败", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        this.btnGetDataA312_7.Enabled = true;
                    }));
                });
            }
            catch
            {
                // Re-enables the button if starting the task threw, so the read can be tried
                // again.
                this.btnGetDataA312_7.Enabled = true;
            }
        }

        /// <summary>
        /// Writes the selected radio button as a single value to register 41740. Unlike the read,
        /// this call runs synchronously on the UI thread, so the form waits until the write
        /// returns.
        /// </summary>
        private void btnSetDataA312_Click(object sender, EventArgs e)
        {
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("串口未连接成功，请检查串口连接！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            try
            {
                this.btnSetDataA312.Enabled = false;
                // If no radio button is checked, the default of 0 is written.
                ushort uDataA312 = 0;
                if (this.rbDataA312_0.Checked)
                {
                    uDataA312 = 0;
                }
                else if (this.rbDataA312_1.Checked)
                {
                    uDataA312 = 1;
                }
                else if (this.rbDataA312_2.Checked)
                {
                    uDataA312 = 2;
                }
                else if (this.rbDataA312_3.Checked)
                {
                    uDataA312 = 3;
                }
                else if (this.rbDataA312_4.Checked)
                {
                    uDataA312 = 4;
                }
                // Writes only register 41740. Registers 41741 to 41746 are changed by the other
                // two set handlers.
                if (ModbusCtrl.Instance.WriteDataOneRegister(41740, uDataA312))
                {
                    MessageBox.Show("水位信号选择参数设置成功!", "成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("水位信号选择参数设置失败!", "失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                // The button is re-enabled on both the success path and the failure path. The
                // catch handles the case where the write throws.
                this.btnSetDataA312.Enabled = true;
            }
            catch
            {
                this.btnSetDataA312.Enabled = true;
            }
        }

        /// <summary>
        /// Validates the two percentage fields and writes them as tenths to registers 41741 and
        /// 41742 in one request.
        /// </summary>
        private void btnSetDataA313_2_Click(object sender, EventArgs e)
        {
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("串口未连接成功，请检查串口连接！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Empty fields are turned into "0.0" in the text box itself, so the user can see the
            // value that will be written.
            if (this.txtDataA313.Text.Trim().Length == 0)
            {
                this.txtDataA313.Text = "0.0";
            }
            if (this.txtDataA314.Text.Trim().Length == 0)
            {
                this.txtDataA314.Text = "0.0";
            }
            double dDataA313;
            // Text that fails to parse, or a value above 100.0, stops the handler and puts focus
            // back on the field. The lower bound is not checked here; the KeyPress filter keeps
            // '-' from being typed.
            if (!double.TryParse(this.txtDataA313.Text.Trim(), out dDataA313) || dDataA313 > 100.0)
            {
                MessageBox.Show("满水信号值超出范围(0~100.0%)，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtDataA313.SelectAll();
                this.txtDataA313.Focus();
                return;
            }
            double dDataA314;
            // The second field is only checked after the first one passes, so only one error is
            // reported per click.
            if (!double.TryParse(this.txtDataA314.Text.Trim(), out dDataA314) || dDataA314 > 100.0)
            {
                MessageBox.Show("缺水信号值超出范围(0~100.0%)，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtDataA314.SelectAll();
                this.txtDataA314.Focus();
                return;
            }
            try
            {
                this.btnSetDataA313_2.Enabled = false;
                ushort[] uSendDatas = new ushort[2];
                // Scales the percentage to tenths, so 85.5 becomes 855 and 100.0 becomes 1000.
                // Convert.ToUInt16 rounds to the nearest integer, and a negative value makes it
                // throw, which ends up in the catch below.
                uSendDatas[0] = Convert.ToUInt16(dDataA313 * 10.0);
                uSendDatas[1] = Convert.ToUInt16(dDataA314 * 10.0);
                // The two values go to consecutive registers starting at 41741, matching indices 1
                // and 2 of the block that btnGetDataA312_7_Click reads.
                if (ModbusCtrl.Instance.WriteDataRegisters(41741, uSendDatas))
                {
                    MessageBox.Show("信号值参数设置成功!", "成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("信号值参数设置失败!", "失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                this.btnSetDataA313_2.Enabled = true;
            }
            catch
            {
                this.btnSetDataA313_2.Enabled = true;
            }
        }

        /// <summary>
        /// Validates the four integer fields, each limited to 1000 s, and writes them to registers
        /// 41743 to 41746 in one request.
        /// </summary>
        private void btnSetDataA315_4_Click(object sender, EventArgs e)
        {
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("串口未连接成功，请检查串口连接！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Empty fields are set to "0" in the text box, so an empty field is written as zero.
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
            // This parse runs outside the try block. The KeyPress filters allow only digits, so
            // text that was typed always parses.
            int iDataA315 = Convert.ToInt32(this.txtDataA315.Text.Trim());
            // Only the upper limit of 1000 is checked. The first field that fails stops the
            // handler, and the fields after it are not checked.
            if (iDataA315 > 1000)
            {
                MessageBox.Show("满水延时值超出范围(0~1000s)，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtDataA315.SelectAll();
                this.txtDataA315.Focus();
                return;
            }
            int iDataA316 = Convert.ToInt32(this.txtDataA316.Text.Trim());
            if (iDataA316 > 1000)
            {
                MessageBox.Show("满水故障复位延时值超出范围(0~1000s)，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtDataA316.SelectAll();
                this.txtDataA316.Focus();
                return;
            }
            int iDataA317 = Convert.ToInt32(this.txtDataA317.Text.Trim());
            if (iDataA317 > 1000)
            {
                MessageBox.Show("缺水延时值超出范围(0~1000s)，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtDataA317.SelectAll();
                this.txtDataA317.Focus();
                return;
            }
            int iDataA318 = Convert.ToInt32(this.txtDataA318.Text.Trim());
            if (iDataA318 > 1000)
            {
                MessageBox.Show("缺水故障复位延时值超出范围(0~1000s)，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtDataA318.SelectAll();
                this.txtDataA318.Focus();
                return;
            }
            try
            {
                this.btnSetDataA315_4.Enabled = false;
                // Each value is at most 1000 at this point, so converting it to ushort cannot
                // overflow.
                ushort[] uSendDatas = new ushort[4];
                uSendDatas[0] = Convert.ToUInt16(iDataA315);
                uSendDatas[1] = Convert.ToUInt16(iDataA316);
                uSendDatas[2] = Convert.ToUInt16(iDataA317);
                uSendDatas[3] = Convert.ToUInt16(iDataA318);
                // Writes four consecutive registers starting at 41743, in the order 41743, 41744,
                // 41745, 41746. This matches indices 3 to 6 of the block that
                // btnGetDataA312_7_Click reads.
                if (ModbusCtrl.Instance.WriteDataRegisters(41743, uSendDatas))
                {
                    MessageBox.Show("延时参数设置成功!", "成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("延时参数设置失败!", "失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                this.btnSetDataA315_4.Enabled = true;
            }
            catch
            {
                this.btnSetDataA315_4.Enabled = true;
            }
        }

        #endregion

        #region 参数限定

        /// <summary>
        /// Enter moves focus to the next field with its text selected, so values can be typed one
        /// after another. Any other key except Backspace, a digit or '.' is discarded.
        /// </summary>
        private void txtDataA313_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '\r' is the character that the Enter key produces in KeyPress.
            if ((int)e.KeyChar == (int)'\r')
            {
                this.txtDataA314.SelectAll();
                this.txtDataA314.Focus();
            }
            else
            {
                // Character 8 is Backspace, and it is let through so the user can still delete. A
                // second '.' is not blocked here; double.TryParse in btnSetDataA313_2_Click
                // rejects such text.
                if (e.KeyChar != 8 && !(e.KeyChar >= '0' && e.KeyChar <= '9') && e.KeyChar != '.')
                {
                    // Replacing the key with the null character means no character is inserted
                    // into the text box.
                    e.KeyChar = Convert.ToChar(0);
                }
            }
        }
        /// <summary>
        /// This is the last field of the percentage group, so Enter moves focus to its set button
        /// and a second Enter then sends the write.
        /// </summary>
        private void txtDataA314_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((int)e.KeyChar == (int)'\r')
            {
                this.btnSetDataA313_2.Focus();
            }
            else
            {
                if (e.KeyChar != 8 && !(e.KeyChar >= '0' && e.KeyChar <= '9') && e.KeyChar != '.')
                {
                    e.KeyChar = Convert.ToChar(0);
                }
            }
        }
        /// <summary>
        /// The delay fields take whole numbers only, so unlike the percentage fields '.' is not
        /// accepted here.
        /// </summary>
        private void txtDataA315_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((int)e.KeyChar == (int)'\r')
            {
                this.txtDataA316.SelectAll();
                this.txtDataA316.Focus();
            }
            else
            {
                // Only Backspace and digits pass. This is why Convert.ToInt32 in
                // btnSetDataA315_4_Click only sees typed digit strings.
                if (e.KeyChar != 8 && !(e.KeyChar >= '0' && e.KeyChar <= '9'))
                {
                    e.KeyChar = Convert.ToChar(0);
                }
            }
        }
        /// <summary>
        /// Continues the Enter chain of the delay group, moving focus from txtDataA316 to
        /// txtDataA317.
        /// </summary>
        private void txtDataA316_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((int)e.KeyChar == (int)'\r')
            {
                this.txtDataA317.SelectAll();
                this.txtDataA317.Focus();
            }
            else
            {
                if (e.KeyChar != 8 && !(e.KeyChar >= '0' && e.KeyChar <= '9'))
                {
                    e.KeyChar = Convert.ToChar(0);
                }
            }
        }
        /// <summary>
        /// Continues the Enter chain, moving focus from txtDataA317 to txtDataA318.
        /// </summary>
        private void txtDataA317_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((int)e.KeyChar == (int)'\r')
            {
                this.txtDataA318.SelectAll();
                this.txtDataA318.Focus();
            }
            else
            {
                if (e.KeyChar != 8 && !(e.KeyChar >= '0' && e.KeyChar <= '9'))
                {
                    e.KeyChar = Convert.ToChar(0);
                }
            }
        }
        /// <summary>
        /// This is the last delay field, so Enter moves focus to btnSetDataA315_4 and a further
        /// Enter then sends all four values.
        /// </summary>
        private void txtDataA318_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((int)e.KeyChar == (int)'\r')
            {
                this.btnSetDataA315_4.Focus();
            }
            else
            {
                if (e.KeyChar != 8 && !(e.KeyChar >= '0' && e.KeyChar <= '9'))
                {
                    e.KeyChar = Convert.ToChar(0);
                }
            }
        }

        #endregion

        /// <summary>
        /// Designer container for components that need to be disposed together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Owner-drawn tab control; its headers are painted by tabControl1_DrawItem.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        /// <summary>
        /// Starts the background read of the seven-register block. It is disabled while a read is
        /// in progress and its font is resized on load.
        /// </summary>
        private CCWin.SkinControl.SkinButton btnGetDataA312_7;
        private CCWin.SkinControl.SkinGroupBox skinGroupBox12;
        private System.Windows.Forms.RadioButton rbDataA312_2;
        private CCWin.SkinControl.SkinButton btnSetDataA312;
        private System.Windows.Forms.RadioButton rbDataA312_4;
        private System.Windows.Forms.RadioButton rbDataA312_3;
        /// <summary>
        /// One of five radio buttons, rbDataA312_0 to rbDataA312_4, that map to the values 0 to 4
        /// of register 41740 in both the read handler and the write handler.
        /// </summary>
        private System.Windows.Forms.RadioButton rbDataA312_0;
        private System.Windows.Forms.RadioButton rbDataA312_1;
        private System.Windows.Forms.TabPage tabPage2;
        private UserControls.SLPanel slPanel1;
        private CCWin.SkinControl.SkinButton btnGetDataA300_5;
        private CCWin.SkinControl.SkinButton btnSetDataA300_5;
        private CCWin.SkinControl.SkinGroupBox skinGroupBox1;
        private UserControls.WaterTextBox txtDataA303;
        private UserControls.WaterTextBox txtDataA301;
        private UserControls.WaterTextBox txtDataA302;
        private UserControls.WaterTextBox txtDataA300;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private UserControls.SLPanel slPanel2;
        private CCWin.SkinControl.SkinGroupBox skinGroupBox3;
        /// <summary>
        /// Sends the four delay fields in one write. It is the Enter target of txtDataA318.
        /// </summary>
        private CCWin.SkinControl.SkinButton btnSetDataA315_4;
        private UserControls.WaterTextBox txtDataA318;
        private UserControls.WaterTextBox txtDataA316;
        private System.Windows.Forms.Label label20;
        private UserControls.WaterTextBox txtDataA317;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label19;
        /// <summary>
        /// Holds the first of four whole-second values, for register 41743. It is validated to at
        /// most 1000 before it is written.
        /// </summary>
        private UserControls.WaterTextBox txtDataA315;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private CCWin.SkinControl.SkinGroupBox skinGroupBox2;
        /// <summary>
        /// Sends the two percentage fields in one write. It is the Enter target of txtDataA314.
        /// </summary>
        private CCWin.SkinControl.SkinButton btnSetDataA313_2;
        /// <summary>
        /// Holds the second percentage. The value in this field is multiplied by 10 and written to
        /// register 41742.
        /// </summary>
        private UserControls.WaterTextBox txtDataA314;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Holds a percentage with one decimal place. The value in this field is multiplied by 10
        /// and written to register 41741.
        /// </summary>
        private UserControls.WaterTextBox txtDataA313;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private UserControls.WaterTextBox txtDataA304;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private UserControls.SLPanel slPanel4;
        private CCWin.SkinControl.SkinButton btnGetDataA319_3;
        private CCWin.SkinControl.SkinButton btnSetDataA319_3;
        private CCWin.SkinControl.SkinGroupBox skinGroupBox4;
        private UserControls.WaterTextBox txtDataA321;
        private UserControls.WaterTextBox txtDataA319;
        private UserControls.WaterTextBox txtDataA320;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label45;
        private UserControls.SLPanel slPanel3;
        private CCWin.SkinControl.SkinGroupBox skinGroupBox5;
        private CCWin.SkinControl.SkinButton btnSetDataP911;
        private CCWin.SkinControl.SkinButton btnGetDataP911;
        private UserControls.WaterTextBox txtDataP911;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label28;
        private UserControls.SLPanel slPanel5;
        private CCWin.SkinControl.SkinGroupBox skinGroupBox6;
        private System.Windows.Forms.RadioButton rbDataP002_2;
        private CCWin.SkinControl.SkinButton btnSetDataP002;
        private System.Windows.Forms.RadioButton rbDataP002_3;
        private System.Windows.Forms.RadioButton rbDataP002_0;
        private System.Windows.Forms.RadioButton rbDataP002_1;
        private CCWin.SkinControl.SkinButton btnGetDataP002A300_3;
        private CCWin.SkinControl.SkinGroupBox skinGroupBox7;
        private UserControls.WaterTextBox txtDataA301_2;
        private CCWin.SkinControl.SkinButton btnSetDataA300_3;
        private UserControls.WaterTextBox txtDataA302_2;
        private UserControls.WaterTextBox txtDataA300_2;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private UserControls.SLPanel slPanel6;
        private CCWin.SkinControl.SkinButton btnGetDataA305A322;
        private CCWin.SkinControl.SkinGroupBox skinGroupBox8;
        private CCWin.SkinControl.SkinButton btnSetDataA322_3;
        private UserControls.WaterTextBox txtDataA323;
        private System.Windows.Forms.Label label34;
        private UserControls.WaterTextBox txtDataA324;
        private UserControls.WaterTextBox txtDataA322;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label51;
        private CCWin.SkinControl.SkinGroupBox skinGroupBox9;
        private CCWin.SkinControl.SkinButton btnSetDataA309_3;
        private UserControls.WaterTextBox txtDataA310;
        private System.Windows.Forms.Label label26;
        private UserControls.WaterTextBox txtDataA311;
        private UserControls.WaterTextBox txtDataA309;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private CCWin.SkinControl.SkinGroupBox skinGroupBox10;
        private CCWin.SkinControl.SkinButton btnSetDataA305_4;
        private UserControls.WaterTextBox txtDataA308;
        private System.Windows.Forms.Label label47;
        private UserControls.WaterTextBox txtDataA306;
        private UserControls.WaterTextBox txtDataA307;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label44;
        private UserControls.WaterTextBox txtDataA305;
        private System.Windows.Forms.Label label46;
    }
}
