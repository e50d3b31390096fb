/*
 * Lets the operator read and write pump and photovoltaic drive parameters over Modbus, each group
 * through its own Get or Set button. Every handler first checks GlobalVar.bDeviceConnect, disables
 * its button while it talks to ModbusCtrl.Instance, and re-enables it on success, failure or
 * exception. Get handlers clear their boxes, read a block of consecutive registers, and show
 * one-decimal values by multiplying the raw register by 0.1. Set handlers fill blank boxes with
 * defaults, check ranges, multiply one-decimal values by 10, and write the whole block in one
 * call. KeyPress handlers limit typed characters and move focus along each group on Enter, and two
 * read handlers run on a Task that updates controls through Invoke.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using ModbusCom;

namespace ServoDriveEN
{
    public partial class frmPvWaterDebug : Form
    {
        /// <summary>
        /// 干泵运行判断参数读取事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetDataA319_3_Click(object sender, EventArgs e)
        {
            // 串口连接成功
            if (GlobalVar.bDeviceConnect)
            {
                // A3-19 相关参数请清零
                txtDataA319.Text = "";
                // A3-20 相关参数请清零
                txtDataA320.Text = "";
                // A3-21 相关参数请清零
                txtDataA321.Text = "";

                // 读取按钮失效
                btnGetDataA319_3.Enabled = false;
                // The read runs synchronously on the UI thread, so the form does not respond until
                // ReadDatasRegisters returns. Register 0xA313 has low byte 0x13, which is 19
                // decimal, matching the A3-19 label, and the three words returned map to A3-19,
                // A3-20 and A3-21 in that order. If anything in this block throws, the catch only
                // re-enables the button and shows no message.
                try
                {
                    // 读取A3-19~A3-21 正确
                    bool bFalg = true;
                    // 读取相关数据
                    ushort[] uDatasA319 = ModbusCtrl.Instance.ReadDatasRegisters(Convert.ToUInt16(0xA313), Convert.ToUInt16(3));
                    // 读取数据成功
                    if (uDatasA319 != null)
                    {
                        // 读取到的数据有3个
                        if (uDatasA319.Length >= 3)
                        {
                            // A3-19
                            txtDataA319.Text = (uDatasA319[0] * 0.1).ToString("f1");
                            // A3-20
                            txtDataA320.Text = uDatasA319[1].ToString();
                            // A3-21
                            txtDataA321.Text = uDatasA319[2].ToString();
                        }
                        else
                        {
                            // 读取A3-19~A3-21异常
                            bFalg = false;
                            // 写入日志
                            MyLog.WriteToLogList("Read the parameters related to dry pumping operation judgment [A3-19~A3-21]" +
                                " and return data length error!");
                        }
                    }
                    else
                    {
                        // 读取A3-19~A3-21异常
                        bFalg = false;
                        // 写入日志
                        MyLog.WriteToLogList("Failed to read the parameters related to dry pumping operation judgment [A3-19~A3-21]!");
                    }
                    // The flag is cleared by both the null-result branch and the short-array
                    // branch, so either failure leads to the same message box, after its own log
                    // line has been written.
                    if (bFalg)
                    {
                        MessageBox.Show("Successfully read the relevant parameters for dry pumping operation judgment!", "OK",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("Failed to read the relevant parameters for dry pumping operation judgment!", "Failed",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    // This statement is reached on both the success path and the failure path, so
                    // the button comes back whatever the read returned.
                    btnGetDataA319_3.Enabled = true;
                }
                catch
                {
                    // An exception skips the message box entirely; the button is re-enabled so the
                    // user can try again.
                    btnGetDataA319_3.Enabled = true;
                }
            }
            else
            {
                MessageBox.Show("Serial port connection not successful, please check the serial port connection!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 干泵运行判断参数设置事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetDataA319_3_Click(object sender, EventArgs e)
        {
            // 串口连接成功
            if (GlobalVar.bDeviceConnect)
            {
                // 未输入时,默认0.0
                if (this.txtDataA319.Text.Trim().Length == 0)
                {
                    // The default is written back into the text box, so the value that gets
                    // validated and sent is also the one the user sees after the click.
                    this.txtDataA319.Text = "0.0";
                }
                // 未输入时,默认0
                if (this.txtDataA320.Text.Trim().Length == 0)
                {
                    this.txtDataA320.Text = "0";
                }
                // 未输入时,默认0
                if (this.txtDataA321.Text.Trim().Length == 0)
                {
                    this.txtDataA321.Text = "0";
                }
                // 判断输入范围
                double dDataValue1;
                // TryParse rejects text that is not a number, such as a lone ".", and values above
                // 100.0 are rejected. No lower limit is checked at this point. A valid value is
                // kept in dDataValue1 and scaled further down.
                if (!double.TryParse(this.txtDataA319.Text.Trim(), out dDataValue1) || dDataValue1 > 100.0)
                {
                    MessageBox.Show("The dry pumping operation detection value exceeds the range (0~100.0), please re-enter!",
                        "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // Selecting the text before focusing lets the user simply type over the
                    // rejected value.
                    this.txtDataA319.SelectAll();
                    this.txtDataA319.Focus();
                    // Returning here means nothing is written to the drive until all three values
                    // pass their checks.
                    return;
                }
                // 判断输入范围
                int iDataValue2 = Convert.ToInt32(this.txtDataA320.Text.Trim());
                // This value is sent as a raw count with no scaling, so only the upper limit of
                // 1000 is enforced before the write.
                if (iDataValue2 > 1000)
                {
                    MessageBox.Show("The delay time value of the dry pumping protection exceeds the range (0~1000s), please re-enter!",
                        "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.txtDataA320.SelectAll();
                    this.txtDataA320.Focus();
                    return;
                }
                // Blank boxes were already set to "0", so this conversion receives either that
                // default or the user's digits.
                int iDataValue3 = Convert.ToInt32(this.txtDataA321.Text.Trim());
                // The same 1000 limit applies as for A3-20.
                if (iDataValue3 > 1000)
                {
                    MessageBox.Show("The delay time value for dry pumping reset exceeds the range (0~1000s), please re-enter!",
                        "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.txtDataA321.SelectAll();
                    this.txtDataA321.Focus();
                    return;
                }
                // The write comes only after all three checks have passed, so a rejected field
                // never causes a partial write of the block.
                try
                {
                    btnSetDataA319_3.Enabled = false;
                    // 写入相关数据
                    ushort[] uWriteData = new ushort[3];
                    // The device holds this value in tenths. For example, 45.6 becomes 456, and
                    // 12.34 becomes 123.4, which Convert.ToUInt16 rounds to 123, so any second
                    // decimal place is lost. The largest value accepted, 100.0, becomes 1000.
                    uWriteData[0] = Convert.ToUInt16(dDataValue1 * 10.0);
                    // This value has already been limited to 1000, so it fits in a ushort.
                    uWriteData[1] = Convert.ToUInt16(iDataValue2);
                    uWriteData[2] = Convert.ToUInt16(iDataValue3);
                    // A single multi-register write starting at 0xA313 sets A3-19 through A3-21
                    // together. This is the same block and word order that btnGetDataA319_3_Click
                    // reads, so values read there can be written back unchanged.
                    if (ModbusCtrl.Instance.WriteDataRegisters(Convert.ToUInt16(0xA313), uWriteData))
                    {
                        MessageBox.Show("Dry pumping operation judgment parameter setting successful!", "OK",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        // A false return from WriteDataRegisters is reported here; an exception
                        // skips every message and goes to the catch below.
                        MessageBox.Show("Dry pumping operation judgment parameter setting failed!", "Failed",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // The button is re-enabled on both write outcomes.
                    btnSetDataA319_3.Enabled = true;
                }
                catch
                {
                    // Only the button state is restored after an exception; the boxes keep
                    // whatever the user typed.
                    btnSetDataA319_3.Enabled = true;
                }
            }
            else
            {
                // Without a connection no validation or defaulting happens, so the boxes are left
                // exactly as typed.
                MessageBox.Show("Serial port connection not successful, please check the serial port connection!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 干泵运行判断检测值 编辑框校正
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDataA319_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 按键的键值
            if (e.KeyChar == '\r')
            {
                // 干泵运行判断延时检测时间 编辑框获得焦点
                this.txtDataA320.SelectAll();
                // Pressing Enter moves through the group in order: A3-19, then A3-20, then A3-21,
                // then the Set button.
                this.txtDataA320.Focus();
            }
            else
            {
                // This is the decimal field, so the allowed keys are backspace (char 8), the
                // digits and '.'. Minus signs, letters and spaces are blocked as they are typed.
                if (!(e.KeyChar == 8 || (e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '.'))
                {
                    // Replacing KeyChar with '\0' stops the key from reaching the text box.
                    e.KeyChar = Convert.ToChar(0);
                }
            }
        }

        /// <summary>
        /// 干泵运行判断延时检测时间 编辑框校正
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDataA320_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 按键的键值
            if (e.KeyChar == '\r')
            {
                // 干泵运行判断恢复延时时间 编辑框获得焦点
                this.txtDataA321.SelectAll();
                this.txtDataA321.Focus();
            }
            else
            {
                // This is a whole-seconds field, so '.' is blocked here, unlike in the A3-19
                // field.
                if (!(e.KeyChar == 8 || (e.KeyChar >= '0' && e.KeyChar <= '9')))
                {
                    e.KeyChar = Convert.ToChar(0);
                }
            }
        }

        /// <summary>
        /// 干泵运行判断恢复延时时间 编辑框校正
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDataA321_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 按键的键值
            if (e.KeyChar == '\r')
            {
                // 干泵运行判断恢复延时时间 编辑框失去焦点
                this.btnSetDataA319_3.Focus();
            }
            else
            {
                // The same digits-and-backspace filter is used for A3-21. Enter on this last field
                // moves focus to the Set button instead of another box.
                if (!(e.KeyChar == 8 || (e.KeyChar >= '0' && e.KeyChar <= '9')))
                {
                    e.KeyChar = Convert.ToChar(0);
                }
            }
        }

        /// <summary>
        /// 故障自动复位等待时间参数读取事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetDataP911_Click(object sender, EventArgs e)
        {
            // 串口连接成功
            if (GlobalVar.bDeviceConnect)
            {
                // P9-11 相关参数请清零
                txtDataP911.Text = "";

                // 读取按钮失效
                btnGetDataP911.Enabled = false;
                // A single register is read from 0xF90B; its low byte 0x0B is 11 decimal, matching
                // P9-11. Only a null result counts as a read failure in this handler.
                try
                {
                    // 读取P9-11 正确
                    bool bFalg = true;
                    // 读取相关数据
                    ushort[] uDatasP911 = ModbusCtrl.Instance.ReadDatasRegisters(Convert.ToUInt16(0xF90B), Convert.ToUInt16(1));
                    // 读取数据成功
                    if (uDatasP911 != null)
                    {
                        // P9-11
                        txtDataP911.Text = (uDatasP911[0] * 0.1).ToString("f1");
                    }
                    else
                    {
                        // 读取P9-11异常
                        bFalg = false;
                        // 写入日志
                        MyLog.WriteToLogList("Failed to read the parameters related to the automatic reset waiting time [P9-11] for the fault!");
                    }
                    // The outcome flag is checked after the read, so a failed read and a
                    // successful one each end in their own message box.
                    if (bFalg)
                    {
                        MessageBox.Show("Reading the automatic reset waiting time parameter for the fault has been successful!", "OK",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("Failed to read the automatic reset waiting time parameter for the fault!", "Failed",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    // The button is re-enabled after the message box is closed.
                    btnGetDataP911.Enabled = true;
                }
                catch
                {
                    btnGetDataP911.Enabled = true;
                }
            }
            else
            {
                MessageBox.Show("Serial port connection not successful, please check the serial port connection!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 故障自动复位等待时间参数设置事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetDataP911_Click(object sender, EventArgs e)
        {
            // 串口连接成功
            if (GlobalVar.bDeviceConnect)
            {
                // 未输入时,默认0.1
                if (this.txtDataP911.Text.Trim().Length == 0)
                {
                    // The default 0.1 is the lowest value the check below accepts, so a blank box
                    // passes validation and is sent as 1.
                    this.txtDataP911.Text = "0.1";
                }
                // 判断输入范围
                double dDataValue1;
                // Valid values lie from 0.1 to 100.0 inclusive. Anything outside that range, or
                // text that does not parse, stops the handler before anything is sent.
                if (!double.TryParse(this.txtDataP911.Text.Trim(), out dDataValue1) || dDataValue1 < 0.1 || dDataValue1 > 100.0)
                {
                    MessageBox.Show("The waiting time for automatic fault reset exceeds the range (0.1~100.0s), please re-enter!",
                        "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.txtDataP911.SelectAll();
                    this.txtDataP911.Focus();
                    return;
                }
                try
                {
                    btnSetDataP911.Enabled = false;
                    // 写入相关数据
                    ushort uWriteData = Convert.ToUInt16(dDataValue1 * 10.0);
                    // Only one register is written here, so WriteDataOneRegister is used instead
                    // of the block write. For example, 2.5 is scaled to 25 and written to 0xF90B.
                    if (ModbusCtrl.Instance.WriteDataOneRegister(Convert.ToUInt16(0xF90B), uWriteData))
                    {
                        MessageBox.Show("Fault automatic reset waiting time parameter successfully set!", "OK",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("Fault automatic reset waiting time parameter setting failed!", "Failed",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    btnSetDataP911.Enabled = true;
                }
                catch
                {
                    btnSetDataP911.Enabled = true;
                }
            }
            else
            {
                MessageBox.Show("Serial port connection not successful, please check the serial port connection!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 故障自动复位等待时间 编辑框校正
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDataP911_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 按键的键值
            if (e.KeyChar == '\r')
            {
                // 设置按钮获得焦点
                this.btnSetDataP911.Focus();
            }
            else
            {
                // The '.' key is allowed because this value is entered in tenths of a second.
                if (!(e.KeyChar == 8 || (e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '.'))
                {
                    e.KeyChar = Convert.ToChar(0);
                }
            }
        }

        /// <summary>
        /// 运行指令通道读取参数事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetDataP002A300_3_Click(object sender, EventArgs e)
        {
            // 串口连接成功
            if (GlobalVar.bDeviceConnect)
            {
                // 待填入A3相关参数初始化
                txtDataA300_2.Text = "";
                // All three A3 boxes are cleared before the background read starts, so a failed
                // read leaves them empty rather than showing old values.
                txtDataA301_2.Text = "";
                txtDataA302_2.Text = "";

                // 读取按钮失效
                btnGetDataP002A300_3.Enabled = false;
                // The reads run on a thread-pool Task, so the form stays responsive. Because the
                // body runs on another thread, this catch sees only failures from starting the
                // task; after that, the button is re-enabled by the task's final Invoke.
                try
                {
                    // 开启线程读取
                    Task MyTask1 = Task.Factory.StartNew(() =>
                    {
                        // 读取P0-02 正确
                        bool bFalg = true;
                        // 读取相关数据
                        ushort[] uDatasP002 = ModbusCtrl.Instance.ReadDatasRegisters(Convert.ToUInt16(0xF002), Convert.ToUInt16(1));
                        // 读取数据成功
                        if (uDatasP002 != null)
                        {
                            // P0-02的值
                            int iDataP002 = uDatasP002[0];
                            // Invoke runs the radio-button update on the UI thread and waits for
                            // it to finish. A P0-02 value outside 0 to 3 leaves every radio button
                            // as it was, but the read still counts as successful.
                            this.Invoke(new Action(() =>
                            {
                                if (iDataP002 == 0)
                                {
                                    rbDataP002_0.Checked = true;
                                }
                                else if (iDataP002 == 1)
                                {
                                    rbDataP002_1.Checked = true;
                                }
                                else if (iDataP002 == 2)
                                {
                                    rbDataP002_2.Checked = true;
                                }
                                else if (iDataP002 == 3)
                                {
                                    rbDataP002_3.Checked = true;
                                }
                            }));
                        }
                        else
                        {
                            bFalg = false;
                            // 写入日志
                            MyLog.WriteToLogList("Failed to read the parameters of the running instruction channel [P0-02]!");
                        }
                        // The A3-00 to A3-02 block is read only if P0-02 was read. The 20 ms pause
                        // separates the two Modbus requests.
                        if (bFalg)
                        {
                            // 延时一会
                            Thread.Sleep(20);

                            // 读取A3-00~A3-02相关数据
                            ushort[] uDatasA300 = ModbusCtrl.Instance.ReadDatasRegisters(Convert.ToUInt16(0xA300), Convert.ToUInt16(3));
                            // 读取数据成功
                            if (uDatasA300 != null)
                            {
                                // 读取到的数据长度
                                if (uDatasA300.Length >= 3)
                                {
                                    // A3-00 and A3-02 are stored in tenths and shown with one
                                    // decimal, while A3-01 is shown as the raw integer. This
                                    // matches the scaling used by btnSetDataA300_3_Click.
                                    this.Invoke(new Action(() =>
                                    {
                                        txtDataA300_2.Text = (uDatasA300[0] * 0.1).ToString("f1");
                                        txtDataA301_2.Text = uDatasA300[1].ToString();
                                        txtDataA302_2.Text = (uDatasA300[2] * 0.1).ToString("f1");
                                    }));
                                }
                                else
                                {
                                    // A reply shorter than three words leaves the boxes empty and
                                    // marks the whole read as failed, even though P0-02 was
                                    // already displayed.
                                    bFalg = false;
                                    // 写入日志
                                    MyLog.WriteToLogList("Read and run judgment [A3-00~A3-02] related parameter feedback data length error!");
                                }
                            }
                            else
                            {
                                // When the A3 block read returns null, this is logged separately
                                // from a P0-02 failure, so the log shows which request failed.
                                bFalg = false;
                                // 写入日志
                                MyLog.WriteToLogList("Failed to read the parameters related to running judgment [A3-00~A3-02]!");
                            }
                        }
                        // This last Invoke is reached on every path through the task that
                        // completes without an exception. It reads the flag captured by the lambda
                        // after both reads have finished.
                        this.Invoke(new Action(() =>
                        {
                            if (bFalg)
                            {
                                MessageBox.Show("Successfully read and run judgment related parameters!", "OK",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBox.Show("Failed to read and run judgment related parameters!", "Failed",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            // The button is re-enabled on the UI thread inside the same Invoke,
                            // after the user closes the message box.
                            btnGetDataP002A300_3.Enabled = true;
                        }));
                    });
                }
                catch
                {
                    // This restores the button only if starting the task throws. Exceptions inside
                    // the task body do not reach this catch.
                    btnGetDataP002A300_3.Enabled = true;
                }
            }
            else
            {
                MessageBox.Show("Serial port connection not successful, please check the serial port connection!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 运行指令通道编辑按钮设置事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetDataP002_Click(object sender, EventArgs e)
        {
            // 串口连接成功
            if (GlobalVar.bDeviceConnect)
            {
                // Only P0-02 is written by this handler; the A3-00 to A3-02 boxes filled by the
                // same Get button are written by btnSetDataA300_3_Click.
                try
                {
                    // 设置按钮失效
                    btnSetDataP002.Enabled = false;
                    // 写入的数据
                    ushort uWriteData = 0;
                    // Each radio button maps to the value that btnGetDataP002A300_3_Click reads
                    // back into it. If no radio button is checked, uWriteData keeps its initial 0.
                    if (rbDataP002_0.Checked)
                    {
                         uWriteData = 0;
                    }
                    else if (rbDataP002_1.Checked)
                    {
                        uWriteData = 1;
                    }
                    else if (rbDataP002_2.Checked)
                    {
                        uWriteData = 2;
                    }
                    else if (rbDataP002_3.Checked)
                    {
                        uWriteData = 3;
                    }
                    // 写入相关数据
                    if (ModbusCtrl.Instance.WriteDataOneRegister(Convert.ToUInt16(0xF002), uWriteData)) 
                    {
                        // One register is written at 0xF002, whose low byte 0x02 matches P0-02.
                        MessageBox.Show("Successful setting of command channel parameters!", "OK",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("Failed to set command channel parameters during operation!", "Failed",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // The button is re-enabled on both write outcomes.
                    btnSetDataP002.Enabled = true;
                }
                catch
                {
                    btnSetDataP002.Enabled = true;
                }
            }
            else
            {
                MessageBox.Show("Serial port connection not successful, please check the serial port connection!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 光伏运行判断参数编辑按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetDataA300_3_Click(object sender, EventArgs e)
        {
            // 串口连接成功
            if (GlobalVar.bDeviceConnect)
            {
                // 未输入时,默认200.0
                if (txtDataA300_2.Text.Trim().Length == 0)
                {
                    // The default 200.0 equals the lower limit of the range checked below, so a
                    // blank start-voltage box passes validation.
                    txtDataA300_2.Text = "200.0";
                }
                // 未输入时,默认0
                if (txtDataA301_2.Text.Trim().Length == 0)
                {
                    // A blank delay becomes 0 seconds, the lowest value the delay check allows.
                    txtDataA301_2.Text = "0";
                }
                // 未输入时,默认100.0
                if (txtDataA302_2.Text.Trim().Length == 0) 
                {
                    // The default 100.0 is the lower limit of the shutdown-voltage range checked
                    // below.
                    txtDataA302_2.Text = "100.0";
                }
                // 判断输入范围
                double dDataValue1;
                // The start voltage must parse and lie between 200.0 and 800.0 V inclusive.
                if (!double.TryParse(txtDataA300_2.Text.Trim(), out dDataValue1) || dDataValue1 < 200.0 || dDataValue1 > 800.0)
                {
                    MessageBox.Show("The starting voltage value of the photovoltaic system exceeds the range (200.0~800.0V), please re-enter!",
                        "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtDataA300_2.SelectAll();
                    txtDataA300_2.Focus();
                    return;
                }
                // 判断输入范围
                int iDataValue2 = Convert.ToInt32(txtDataA301_2.Text.Trim());
                // Only the upper limit of 100 seconds is checked for the start delay.
                if (iDataValue2 > 100)
                {
                    MessageBox.Show("The delay time value for photovoltaic start-up exceeds the range (0~100s), please re-enter!",
                        "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtDataA301_2.SelectAll();
                    txtDataA301_2.Focus();
                    return;
                }
                // 判断输入范围
                double dDataValue3;
                // The shutdown voltage range is 100.0 to 600.0 V. This code does not compare it
                // with the start voltage.
                if (!double.TryParse(txtDataA302_2.Text.Trim(), out dDataValue3) || dDataValue3 < 100.0 || dDataValue3 > 600.0)
                {
                    MessageBox.Show("The shutdown voltage value of the photovoltaic system exceeds the range (100.0~600.0V), please re-enter!",
                        "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtDataA302_2.SelectAll();
                    txtDataA302_2.Focus();
                    return;
                }
                try
                {
                    btnSetDataA300_3.Enabled = false;
                    // 写入相关数据
                    ushort[] uWriteData = new ushort[3];
                    // Both voltages are stored in tenths: for example, 350.5 V becomes 3505. The
                    // largest value accepted, 800.0, becomes 8000, which fits well within a
                    // ushort.
                    uWriteData[0] = Convert.ToUInt16(dDataValue1 * 10.0);
                    uWriteData[1] = Convert.ToUInt16(iDataValue2);
                    uWriteData[2] = Convert.ToUInt16(dDataValue3 * 10.0);
                    // Writing three words from 0xA300 sets A3-00, A3-01 and A3-02 in the same
                    // order that the read handler shows them in.
                    if (ModbusCtrl.Instance.WriteDataRegisters(Convert.ToUInt16(0xA300), uWriteData))
                    {
                        MessageBox.Show("Successfully set photovoltaic related parameters for operation judgment!", "OK",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("Failed to set photovoltaic related parameters during operation judgment!", "Failed",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    btnSetDataA300_3.Enabled = true;
                }
                catch
                {
                    btnSetDataA300_3.Enabled = true;
                }
            }
            else
            {
                MessageBox.Show("Serial port connection not successful, please check the serial port connection!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 光伏启动阈值 编辑框校正
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDataA300_2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 按键的键值
            if (e.KeyChar == '\r')
            {
                // 光伏启动延迟时间 编辑框获得焦点
                this.txtDataA301_2.SelectAll();
                // Enter moves focus from the start-voltage box to the delay box, with its text
                // selected.
                this.txtDataA301_2.Focus();
            }
            else
            {
                if (!(e.KeyChar == 8 || (e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '.'))
                {
                    // Start voltage is a one-decimal value, so digits, backspace and '.' are let
                    // through; any other key is suppressed.
                    e.KeyChar = Convert.ToChar(0);
                }
            }
        }

        /// <summary>
        /// 光伏启动延迟时间 编辑框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDataA301_2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 按键的键值
            if (e.KeyChar == '\r')
            {
                // 光伏关断电压 编辑框获得焦点
                this.txtDataA302_2.SelectAll();
                this.txtDataA302_2.Focus();
            }
            else
            {
                // The delay field accepts whole seconds only, so '.' is blocked.
                if (!(e.KeyChar == 8 || (e.KeyChar >= '0' && e.KeyChar <= '9')))
                {
                    e.KeyChar = Convert.ToChar(0);
                }
            }
        }

        /// <summary>
        /// 光伏关断电压 编辑框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDataA302_2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 按键的键值
            if (e.KeyChar == '\r')
            {
                // 设置按钮获得焦点
                this.btnSetDataA300_3.Focus();
            }
            else
            {
                // The shutdown voltage accepts '.', like the start-voltage field, because both are
                // sent in tenths.
                if (!(e.KeyChar == 8 || (e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '.'))
                {
                    e.KeyChar = Convert.ToChar(0);
                }
            }
        }

        /// <summary>
        /// 光伏的MPPT运行逻辑相关参数读取事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetDataA305A322_Click(object sender, EventArgs e)
        {
            // 串口连接成功
            if (GlobalVar.bDeviceConnect)
            {
                // 待填入A3相关参数初始化
                txtDataA305.Text = "";
                // All ten boxes are cleared before the background read, so a partial failure
                // leaves the unread ones empty.
                txtDataA306.Text = "";
                txtDataA307.Text = "";
                txtDataA308.Text = "";
                txtDataA309.Text = "";
                txtDataA310.Text = "";
                txtDataA311.Text = "";

                txtDataA322.Text = "";
                txtDataA323.Text = "";
                txtDataA324.Text = "";

                // 读取按钮失效
                btnGetDataA305A322.Enabled = false;
                // Two block reads run in sequence on a thread-pool Task: seven words from 0xA305,
                // then three from 0xA316. As in btnGetDataP002A300_3_Click, this catch sees only
                // failures from starting the task.
                try
                {
                    // 开启线程读取
                    Task MyTask1 = Task.Factory.StartNew(() =>
                    {
                        // 读取 A305-A311 正确
                        bool bFalg = true;
                        // 读取相关数据
                        ushort[] uDatasA305 = ModbusCtrl.Instance.ReadDatasRegisters(Convert.ToUInt16(0xA305), Convert.ToUInt16(7));
                        // 读取数据成功
                        if (uDatasA305 != null)
                        {
                            // 读取到的数据长度
                            if (uDatasA305.Length >= 7)
                            {
                                // The first four words (A3-05 to A3-08) are shown as raw integers,
                                // and the last three (A3-09 to A3-11) in tenths with one decimal.
                                // These groups match btnSetDataA305_4_Click and
                                // btnSetDataA309_3_Click.
                                this.Invoke(new Action(() =>
                                {
                                    txtDataA305.Text = uDatasA305[0].ToString();
                                    txtDataA306.Text = uDatasA305[1].ToString();
                                    txtDataA307.Text = uDatasA305[2].ToString();
                                    txtDataA308.Text = uDatasA305[3].ToString();
                                    txtDataA309.Text = (uDatasA305[4] * 0.1).ToString("f1");
                                    txtDataA310.Text = (uDatasA305[5] * 0.1).ToString("f1");
                                    txtDataA311.Text = (uDatasA305[6] * 0.1).ToString("f1");
                                }));
                            }
                            else
                            {
                                bFalg = false;
                                // 写入日志
                                MyLog.WriteToLogList("Read photovoltaic MPPT operation logic [A305-A311]" +
                                    " related parameter feedback data length error!");
                            }
                        }
                        else
                        {
                            bFalg = false;
                            // 写入日志
                            MyLog.WriteToLogList("Failed to read the relevant parameters of photovoltaic MPPT operation logic [A305-A311]!");
                        }
                        // The second request is sent only after the first one succeeds, with a 20
                        // ms gap between the two Modbus transactions.
                        if (bFalg)
                        {
                            // 延时一会
                            Thread.Sleep(20);

                            // 读取相关数据
                            ushort[] uDatasA322 = ModbusCtrl.Instance.ReadDatasRegisters(Convert.ToUInt16(0xA316), Convert.ToUInt16(3));
                            // 读取数据成功
                            if (uDatasA322 != null)
                            {
                                // 读取到的数据长度
                                if (uDatasA322.Length >= 3)
                                {
                                    // Address 0xA316 has low byte 0x16, which is 22 decimal, so
                                    // these three words are A3-22 to A3-24. All three are shown in
                                    // tenths. No Set handler here writes them back.
                                    this.Invoke(new Action(() =>
                                    {
                                        txtDataA322.Text = (uDatasA322[0] * 0.1).ToString("f1");
                                        txtDataA323.Text = (uDatasA322[1] * 0.1).ToString("f1");
                                        txtDataA324.Text = (uDatasA322[2] * 0.1).ToString("f1");
                                    }));
                                }
                                else
                                {
                                    // A short second reply marks the whole operation as failed,
                                    // although the A3-05 to A3-11 boxes already show the values
                                    // from the first read.
                                    bFalg = false;
                                    // 写入日志
                                    MyLog.WriteToLogList("Read photovoltaic MPPT operation logic [A322-A324]" +
                                        " related parameter feedback data length error!");
                                }
                            }
                            else
                            {
                                bFalg = false;
                                // 写入日志
                                MyLog.WriteToLogList("Failed to read the relevant parameters of photovoltaic MPPT operation logic [A322-A324]!");
                            }
                        }                        
                        // One message box reports the combined result of both reads. The button is
                        // re-enabled here on every path through the task that completes without an
                        // exception.
                        this.Invoke(new Action(() =>
                        {
                            if (bFalg)
                            {
                                MessageBox.Show("Successfully read the relevant parameters of photovoltaic MPPT operation logic!", "OK",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBox.Show("Failed to read the relevant parameters of photovoltaic MPPT operation logic!", "Failed",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            btnGetDataA305A322.Enabled = true;
                        }));
                    });
                }
                catch
                {
                    btnGetDataA305A322.Enabled = true;
                }
            }
            else
            {
                MessageBox.Show("Serial port connection not successful, please check the serial port connection!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 光伏PI增益写入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetDataA305_4_Click(object sender, EventArgs e)
        {
            // 串口连接成功
            if (GlobalVar.bDeviceConnect)
            {
                // 未输入时,默认0
                if (this.txtDataA305.Text.Trim().Length == 0) 
                {
                    // A blank gain box becomes "0", which the checks below reject because each
                    // gain must be at least 1. A blank box therefore ends in a prompt rather than
                    // a write.
                    this.txtDataA305.Text = "0";
                }
                // 未输入时,默认0
                if (this.txtDataA306.Text.Trim().Length == 0)
                {
                    this.txtDataA306.Text = "0";
                }
                // 未输入时,默认0
                if (this.txtDataA307.Text.Trim().Length == 0)
                {
                    this.txtDataA307.Text = "0";
                }
                // 未输入时,默认0
                if (this.txtDataA308.Text.Trim().Length == 0)
                {
                    this.txtDataA308.Text = "0";
                }
                // 判断输入范围
                int iDataValue1 = Convert.ToInt32(this.txtDataA305.Text.Trim());
                // Proportional gain 1 must lie between 1 and 5000 inclusive. Conversion to int
                // happens before this check, so it runs on the defaulted or typed digits.
                if (iDataValue1 < 1 || iDataValue1 > 5000)
                {
                    MessageBox.Show("The photovoltaic proportional gain 1 value exceeds the range (1~5000), please re-enter!",
                        "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.txtDataA305.SelectAll();
                    this.txtDataA305.Focus();
                    return;
                }
                // 判断输入范围
                int iDataValue2 = Convert.ToInt32(this.txtDataA306.Text.Trim());
                // Integral gain 1 is checked against 1 to 1000 inclusive.
                if (iDataValue2 < 1 || iDataValue2 > 1000)
                {
                    MessageBox.Show("The photovoltaic integral gain 1 value exceeds the range (0~1000), please re-enter!",
                        "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.txtDataA306.SelectAll();
                    this.txtDataA306.Focus();
                    return;
                }
                // 判断输入范围
                int iDataValue3 = Convert.ToInt32(this.txtDataA307.Text.Trim());
                // Proportional gain 2 uses the same 1 to 5000 limits as gain 1.
                if (iDataValue3 < 1 || iDataValue3 > 5000)
                {
                    MessageBox.Show("The photovoltaic proportional gain 2 value exceeds the range (1~5000), please re-enter!",
                        "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.txtDataA307.SelectAll();
                    this.txtDataA307.Focus();
                    return;
                }
                // 判断输入范围
                int iDataValue4 = Convert.ToInt32(this.txtDataA308.Text.Trim());
                // Integral gain 2 uses the same 1 to 1000 limits as integral gain 1.
                if (iDataValue4 < 1 || iDataValue4 > 1000)
                {
                    MessageBox.Show("The photovoltaic integral gain 2 value exceeds the range (0~1000), please re-enter!",
                        "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.txtDataA308.SelectAll();
                    this.txtDataA308.Focus();
                    return;
                }
                try
                {
                    btnSetDataA305_4.Enabled = false;
                    // 写入相关数据
                    ushort[] uWriteData = new ushort[4];
                    // Gains are written unscaled, one word each, in the order A3-05, A3-06, A3-07,
                    // A3-08.
                    uWriteData[0] = Convert.ToUInt16(iDataValue1);
                    uWriteData[1] = Convert.ToUInt16(iDataValue2);
                    uWriteData[2] = Convert.ToUInt16(iDataValue3);
                    uWriteData[3] = Convert.ToUInt16(iDataValue4);
                    // A four-word write from 0xA305 sets only the gains. It stops before A3-09, so
                    // the voltage registers written by btnSetDataA309_3_Click are left unchanged.
                    if (ModbusCtrl.Instance.WriteDataRegisters(Convert.ToUInt16(0xA305), uWriteData))
                    {
                        MessageBox.Show("PV gain parameter setting successful!", "OK",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("PV gain parameter setting failed!", "Failed",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // The button is re-enabled on both write outcomes.
                    btnSetDataA305_4.Enabled = true;
                }
                catch
                {
                    btnSetDataA305_4.Enabled = true;
                }
            }
            else
            {
                MessageBox.Show("Serial port connection not successful, please check the serial port connection!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 光伏电压相关参数写入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetDataA309_3_Click(object sender, EventArgs e)
        {
            // 串口连接成功
            if (GlobalVar.bDeviceConnect)
            {
                // 未输入时,默认100.0
                if (this.txtDataA309.Text.Trim().Length == 0)
                {
                    // Blank voltage boxes default to 100.0, the lower limit each check below
                    // accepts.
                    this.txtDataA309.Text = "100.0";
                }
                // 未输入时,默认100.0
                if (this.txtDataA310.Text.Trim().Length == 0)
                {
                    this.txtDataA310.Text = "100.0";
                }
                // 未输入时,默认100.0
                if (this.txtDataA311.Text.Trim().Length == 0) 
                {
                    this.txtDataA311.Text = "100.0";
                }
                // 判断输入范围
                double dDataValue1;
                // All three voltages share the same 100.0 to 800.0 V range. This code does not
                // compare them with each other.
                if (!double.TryParse(this.txtDataA309.Text.Trim(), out dDataValue1) || dDataValue1 < 100.0 || dDataValue1 > 800.0)
                {
                    MessageBox.Show("PV control switching voltage point value exceeds the range (100.0~800.0V), please re-enter!",
                        "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.txtDataA309.SelectAll();
                    this.txtDataA309.Focus();
                    return;
                }
                // 判断输入范围
                double dDataValue2;
                // The minimum input voltage is checked with the same limits and prompt behaviour
                // as the switching voltage.
                if (!double.TryParse(this.txtDataA310.Text.Trim(), out dDataValue2) || dDataValue2 < 100.0 || dDataValue2 > 800.0)
                {
                    MessageBox.Show("The minimum input voltage value of photovoltaic exceeds the range (100.0~800.0V), please re-enter!",
                        "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.txtDataA310.SelectAll();
                    this.txtDataA310.Focus();
                    return;
                }
                // 判断输入范围
                double dDataValue3;
                // The open-circuit voltage check completes validation; once all three checks pass,
                // the write below runs.
                if (!double.TryParse(this.txtDataA311.Text.Trim(), out dDataValue3) || dDataValue3 < 100.0 || dDataValue3 > 800.0)
                {
                    MessageBox.Show("PV open circuit voltage value exceeds the range (100.0~800.0V), please re-enter!",
                        "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.txtDataA311.SelectAll();
                    this.txtDataA311.Focus();
                    return;
                }
                try
                {
                    btnSetDataA309_3.Enabled = false;
                    // 写入相关数据
                    ushort[] uWriteData = new ushort[3];
                    // Each voltage is sent in tenths; for example, 512.3 V becomes 5123, and the
                    // maximum of 800.0 V becomes 8000.
                    uWriteData[0] = Convert.ToUInt16(dDataValue1 * 10.0);
                    uWriteData[1] = Convert.ToUInt16(dDataValue2 * 10.0);
                    uWriteData[2] = Convert.ToUInt16(dDataValue3 * 10.0);
                    // A three-word write from 0xA309 sets A3-09, A3-10 and A3-11, the last three
                    // words of the block that btnGetDataA305A322_Click reads from 0xA305.
                    if (ModbusCtrl.Instance.WriteDataRegisters(Convert.ToUInt16(0xA309), uWriteData))
                    {
                        MessageBox.Show("The parameters related to PV voltage have been successfully set!", "OK",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("Failed to set parameters related to PV voltage!", "Failed",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // The button is re-enabled on both write outcomes.
                    btnSetDataA309_3.Enabled = true;
                }
                catch
                {
                    // After an exception only the button state is restored; no message box is
                    // shown.
                    btnSetDataA309_3.Enabled = true;
                }
            }
            else
            {
                // When there is no connection, the Set handlers neither default nor validate the
                // boxes, so typed text is left untouched.
                MessageBox.Show("Serial port connection not successful, please check the serial port connection!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
