/*
 * Handles the multi-pump settings page: key filters keep parameter boxes numeric and move focus on
 * Enter, and button handlers turn combo, radio and text inputs into ushort register values for
 * ModbusCtrl.Instance. The single-parameter buttons write one register on the UI thread. Each
 * disables its button for the call and reports through MyLog and a message box. The manual,
 * frequency and pressure mode buttons first require GlobalVar.bDeviceConnect and build every value
 * on the UI thread. They then run a chain of register writes on a Task with 20 ms pauses, stop at
 * the first failed write, and use Invoke to re-enable the button and report.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Common;
using ModbusCom;
using System.Threading.Tasks;

namespace ServoDriveEN
{
    public partial class UC_Fun3_MultiPump : UserControl
    {
        /// <summary>
        /// Key filter for the pressure-mode running-frequency box; it is one link in the Enter-key
        /// focus chain A922_2 -&gt; A928_2 -&gt; A929_2 -&gt; btnSetData.
        /// </summary>
        private void txtDataA922_2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (13) is tested before the digit filter, so it is never zeroed there; it only
            // moves focus to the next box and selects its text so typing replaces it.
            if (e.KeyChar == '\r')//如果是回车键  
            {
                txtDataA928_2.SelectAll();
                txtDataA928_2.Focus();
            }
            else
            {
                // Allows backspace (8), '.' (46) and '0'..'9' (48..57) and rejects everything
                // else, e.g. '-' (45) and 'a' (97). The number of dots is not limited, so a text
                // like "1..2" can still reach float.Parse, where the handler's catch reports it.
                if ((e.KeyChar != 8) && ((e.KeyChar < 48 && e.KeyChar != 46) || e.KeyChar > 57))
                {
                    // Replacing the character with '\0' keeps the rejected key out of the box; the
                    // early return skips nothing further.
                    e.KeyChar = Convert.ToChar(0);  //重新设置keychar属性值  
                    return;
                }
            }
        }

        /// <summary>
        /// Same digit filter as the A922_2 box; Enter passes focus on to the A929_2 box.
        /// </summary>
        private void txtDataA928_2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')//如果是回车键  
            {
                txtDataA929_2.SelectAll();
                txtDataA929_2.Focus();
            }
            else
            {
                if ((e.KeyChar != 8) && ((e.KeyChar < 48 && e.KeyChar != 46) || e.KeyChar > 57))
                {
                    e.KeyChar = Convert.ToChar(0);  //重新设置keychar属性值  
                    return;
                }
            }
        }

        /// <summary>
        /// Last box in the pressure-mode chain; Enter moves focus to btnSetData instead of another
        /// text box.
        /// </summary>
        private void txtDataA929_2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')//如果是回车键  
            {
                btnSetData.Focus();
            }
            else
            {
                if ((e.KeyChar != 8) && ((e.KeyChar < 48 && e.KeyChar != 46) || e.KeyChar > 57))
                {
                    e.KeyChar = Convert.ToChar(0);  //重新设置keychar属性值  
                    return;
                }
            }
        }

        /// <summary>
        /// Writes the command/frequency source selection register 0xF003 synchronously, so the UI
        /// is blocked until WriteDataOneRegister returns.
        /// </summary>
        private void btnSetPID_Click(object sender, EventArgs e)
        {
            btnSetPID.Enabled = false;
            try
            {
                // Unchecked leaves the whole word 0; checked sets only bit 3 (0x08 = 1 << 3), so
                // every other bit of the register is written as 0 in both cases.
                ushort uCmr = 0;                  //指令来源
                if (cbDataP003.Checked)
                {
                    //通信指令源，频率源
                    uCmr = 0x08;                  //B3位设为 1
                }

                // A false return is a reported failure, while an exception thrown by the call goes
                // to the catch below; both paths log the value that was attempted.
                if (ModbusCtrl.Instance.WriteDataOneRegister(0xF003, uCmr))
                {
                    MyLog.WriteToLogList(string.Format("The frequency source selection value {0} has been successfully set!", uCmr));
                    MessageBox.Show("Frequency source selection value successfully set!", "OK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MyLog.WriteToLogList(string.Format("Frequency source selection value {0} setting failed!", uCmr));
                    MessageBox.Show("Frequency source selection value setting failed!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception ex)
            {
                MyLog.WriteToLogList("Setting frequency source instruction selection exception:" + ex.ToString());
                MessageBox.Show("Setting frequency source instruction selection exception!", "Exception", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // Placed after the try/catch so the button comes back whether the write succeeded,
            // failed or threw.
            btnSetPID.Enabled = true;
        }


        /// <summary>
        /// Writes the pressure gauge range typed in txtPressureMax to register 0xFA04 as a whole
        /// number.
        /// </summary>
        private void btnSetDataPA04_Click(object sender, EventArgs e)
        {
            btnSetDataPA04.Enabled = false;
            // An empty box is filled with "10" on screen before parsing, so the user can see the
            // value that was actually sent.
            if (txtPressureMax.Text.Trim().Length == 0)
            {
                txtPressureMax.Text = "10";        //设置为 10
            }
            try
            {
                // Convert.ToUInt16 accepts only whole numbers in 0..65535; "10.5" throws
                // FormatException and "70000" throws OverflowException, and both land in the catch
                // below.
                ushort uRange = Convert.ToUInt16(txtPressureMax.Text.Trim());
                if (ModbusCtrl.Instance.WriteDataOneRegister(0xFA04, uRange))
                {
                    MyLog.WriteToLogList(string.Format("The pressure range value {0} has been successfully set!", uRange));
                    MessageBox.Show("The pressure range value has been successfully set!", "OK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MyLog.WriteToLogList(string.Format("Pressure range value {0} setting failed!", uRange));
                    MessageBox.Show("Pressure range value setting failed!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception ex)
            {
                MyLog.WriteToLogList("Pressure range value setting exception:" + ex.ToString());
                MessageBox.Show("Pressure range value setting exception!", "Exception", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            btnSetDataPA04.Enabled = true;
        }

        /// <summary>
        /// Copies the chosen unit text onto the six unit labels so all displayed pressure values
        /// show the same unit; nothing is written to the device here.
        /// </summary>
        private void cmbDataUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblUnit1.Text = cmbDataUnit.Text;
            lblUnit2.Text = cmbDataUnit.Text;
            lblUnit3.Text = cmbDataUnit.Text;
            lblUnit4.Text = cmbDataUnit.Text;
            lblUnit5.Text = cmbDataUnit.Text;
            lblUnit6.Text = cmbDataUnit.Text;
        }

        /// <summary>
        /// Writes the multi-pump operation mode as the combo box index to register 0xA900.
        /// </summary>
        private void btnSetDataA900_Click(object sender, EventArgs e)
        {
            btnSetDataA900.Enabled = false;
            try
            {
                int index = cmbDataA900.SelectedIndex;
                // With no selection (SelectedIndex -1) the value 0 is sent, but the combo box
                // itself is left unselected, unlike btnSetDataA911_Click.
                if (index < 0)
                {
                    index = 0;
                }
                ushort uData = (ushort)index;
                if (ModbusCtrl.Instance.WriteDataOneRegister(0xA900, uData))
                {
                    MyLog.WriteToLogList(string.Format("Multi pump mode operation selection {0} successfully set!", uData));
                    MessageBox.Show("Multi pump mode operation selection successfully set!", "OK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MyLog.WriteToLogList(string.Format("Multiple pump mode operation selection {0} setting failed!", uData));
                    MessageBox.Show("Multiple pump mode operation selection setting failed!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception ex)
            {
                MyLog.WriteToLogList("Setting multiple pump mode operation selection exception:" + ex.ToString());
                MessageBox.Show("Setting multiple pump mode operation selection exception!", "Exception", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            btnSetDataA900.Enabled = true;
        }

        /// <summary>
        /// Writes the variable-frequency motor operation choice as 0 or 1.
        /// </summary>
        private void btnSetDataA910_Click(object sender, EventArgs e)
        {
            btnSetDataA910.Enabled = false;
            try
            {
                // Only rbDataA910_0 is tested; any other state, including no radio checked, sends
                // 1.
                ushort uData = rbDataA910_0.Checked ? (ushort)0 : (ushort)1;
                // Register addresses in this file are the parameter number with its last two
                // decimal digits in hex: A910 -> 0xA90A, A911 -> 0xA90B, A924 -> 0xA918, P524 ->
                // 0xF518.
                if (ModbusCtrl.Instance.WriteDataOneRegister(0xA90A, uData))
                {
                    MyLog.WriteToLogList(string.Format("The variable frequency motor operation selection {0} has been successfully set!", uData));
                    MessageBox.Show("The selection and setting of the variable frequency motor operation are successful!", "OK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MyLog.WriteToLogList(string.Format("Variable frequency motor operation selection {0} setting failed!", uData));
                    MessageBox.Show("Variable frequency motor operation selection setting failed!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception ex)
            {
                MyLog.WriteToLogList("Setting the variable frequency motor operation selection exception:" + ex.ToString());
                MessageBox.Show("Setting the variable frequency motor operation selection exception", "Exception", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            btnSetDataA910.Enabled = true;
        }

        /// <summary>
        /// Writes the number of auxiliary pumps as the combo box index to register 0xA90B.
        /// </summary>
        private void btnSetDataA911_Click(object sender, EventArgs e)
        {
            // This runs before the try, and the fallback is written back into the combo box so the
            // screen shows the 0 that is sent.
            if (cmbDataA911.SelectedIndex < 0)
            {
                cmbDataA911.SelectedIndex = 0;
            }
            btnSetDataA911.Enabled = false;
            try
            {
                ushort uData = (ushort)cmbDataA911.SelectedIndex;
                if (ModbusCtrl.Instance.WriteDataOneRegister(0xA90B, uData))
                {
                    MyLog.WriteToLogList(string.Format("The number of auxiliary pumps {0} has been successfully set!", uData));
                    MessageBox.Show("The number of auxiliary pumps has been successfully set!", "OK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MyLog.WriteToLogList(string.Format("Failed to set the number of auxiliary pumps {0}!", uData));
                    MessageBox.Show("Failed to set the number of auxiliary pumps!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception ex)
            {
                MyLog.WriteToLogList("Setting the number of auxiliary pumps exception:" + ex.ToString());
                MessageBox.Show("Setting the number of auxiliary pumps exception!", "Exception", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            btnSetDataA911.Enabled = true;
        }

        /// <summary>
        /// Builds the manual-mode terminal function tables from nine combo boxes and writes them as
        /// three register blocks on a background task.
        /// </summary>
        private void btnSetModeManual_Click(object sender, EventArgs e)
        {
            // Checked before any control is read, so nothing is built or sent while
            // GlobalVar.bDeviceConnect is false.
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("Serial port connection not successful, please check the serial port connection!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            try
            {
                //多泵控制功能-手动模式 参数
                ushort[] uDataP4 = new ushort[8];                    //P400~P407 S1~S8多功能端子 值设置
                // New arrays start at 0 and each block is written in full, so every terminal not
                // chosen below is written as 0, replacing whatever it held on the device.
                ushort[] uDataP501 = new ushort[5];                  //P501 Y1~Yc多功能输出端子 值设置
                ushort[] uDataP524 = new ushort[5];                  //P524 FOut2多功能输出端子 值设置

                //1 变频位为 50
                int index = cmbManualControl.SelectedIndex;
                // Combo index 0 means no terminal; index k selects input terminal k, stored at
                // slot k-1 (index 3 -> uDataP4[2] -> P402). An index above 8 would throw
                // IndexOutOfRangeException, which the outer catch reports.
                if (index > 0)
                {
                    // Later assignments win: if cmbManualControl and cmbInvalidMotor1 both pick
                    // index 3, uDataP4[2] ends as 72, not 67.
                    uDataP4[index - 1] = 67;
                }
                //2 变频损坏
                index= cmbInvalidMotor1.SelectedIndex;
                if (index > 0)
                {
                    uDataP4[index - 1] = 72;
                }
                //3 变频损坏
                index= cmbInvalidMotor2.SelectedIndex;
                if (index > 0)
                {
                    uDataP4[index - 1] = 73; 
                }
                //4 变频损坏
                index= cmbInvalidMotor3.SelectedIndex;
                if (index > 0)
                {
                    uDataP4[index - 1] = 74;
                }
                //5 变频损坏
                index= cmbInvalidMotor4.SelectedIndex;
                if (index > 0)
                {
                    uDataP4[index - 1] = 75;
                }
                //6 工频时
                index= cmbCirculatingMotor1.SelectedIndex;
                // Indexes 1..5 address the five outputs in uDataP501 and 6..10 the five in
                // uDataP524, e.g. index 4 -> uDataP501[3] and index 7 -> uDataP524[1].
                if (index > 0)
                {
                    if (index < 6)
                    {
                        uDataP501[index - 1] = 51;
                    }
                    else
                    {
                        uDataP524[index - 6] = 51;
                    }
                }
                //7 工频时
                index= cmbCirculatingMotor2.SelectedIndex;
                if (index > 0)
                {
                    if (index < 6)
                    {
                        uDataP501[index - 1] = 52;
                    }
                    else
                    {
                        uDataP524[index - 6] = 52;
                    }
                }
                //8 工频时
                index= cmbCirculatingMotor3.SelectedIndex;
                if (index > 0)
                {
                    if (index < 6)
                    {
                        uDataP501[index - 1] = 53;
                    }
                    else
                    {
                        uDataP524[index - 6] = 53;
                    }
                }
                //9 工频时
                index = cmbCirculatingMotor4.SelectedIndex;
                if (index > 0)
                {
                    if (index < 6)
                    {
                        uDataP501[index - 1] = 54;
                    }
                    else
                    {
                        uDataP524[index - 6] = 54;
                    }
                }

                // Disabled only after all tables are built, so a failure while building never
                // leaves the button disabled; the outer catch re-enables it anyway.
                btnSetModeManual.Enabled = false;

                // The Modbus writes and 20 ms pauses run off the UI thread so the form stays
                // responsive; exceptions thrown inside the task are handled by its own catch, not
                // by the outer one.
                Task.Factory.StartNew(() =>
                {
                    bool bSucc = true;
                    // Each later write runs only while bSucc is still true, so the first failure
                    // stops the chain; blocks already written stay on the device.
                    try
                    {
                        if (!ModbusCtrl.Instance.WriteDataRegisters(0xF400, uDataP4))
                        {
                            bSucc = false;
                            MyLog.WriteToLogList("Failed to write parameter values for S1~S8 multifunctional terminals [P400~P407]!");
                        }
                        if (bSucc)
                        {
                            // A 20 ms pause separates consecutive block writes; the same gap is
                            // used between every write in the three mode handlers.
                            Thread.Sleep(20);
                            //多功能输出端子
                            if (!ModbusCtrl.Instance.WriteDataRegisters(0xF501, uDataP501))
                            {
                                bSucc = false;
                                MyLog.WriteToLogList("Failed to write parameter values to multifunctional output terminals [P501~P505]!");
                            }
                        }
                        if (bSucc)
                        {
                            // The output block that holds P524~P528 starts at 0xF518, not 0xF524,
                            // following the address pattern of this file.
                            Thread.Sleep(20);
                            //多功能输出端子
                            if (!ModbusCtrl.Instance.WriteDataRegisters(0xF518, uDataP524))
                            {
                                bSucc = false;
                                MyLog.WriteToLogList("Failed to write parameter values for external expansion multifunctional terminals [P524~P528]!");
                            }
                        }

                        // Controls and message boxes must be touched on the UI thread, so the
                        // result is marshalled back with Invoke, which also blocks the task until
                        // the box is dismissed.
                        this.Invoke(new Action(() =>
                        {
                            btnSetModeManual.Enabled = true;
                            if (bSucc)
                            {
                                MyLog.WriteToLogList("Multi pump control function [manual mode] parameter setting successful!");
                                MessageBox.Show("Multi pump control function [manual mode] parameter setting successful!", "OK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MyLog.WriteToLogList("Multi pump control function [manual mode] parameter setting failed!");
                                MessageBox.Show("Multi pump control function [manual mode] parameter setting failed!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }));
                    }
                    catch
                    {
                        // The exception is caught without a variable, so only a fixed text is
                        // logged; the button is still re-enabled on the UI thread.
                        this.Invoke(new Action(() =>
                        {
                            btnSetModeManual.Enabled = true;
                            MyLog.WriteToLogList("Multi pump control function [manual mode] parameter setting exception!");
                            MessageBox.Show("Setting manual mode with multiple pump control function parameters exception!", "Eception", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }));
                    }
                });
            }
            catch (Exception ex)
            {
                // Only failures while reading controls and building the tables reach here, such as
                // an out-of-range combo index, because the task body has its own handler.
                MyLog.WriteToLogList("Setting manual mode with multiple pump control function parameters exception:" + ex.ToString());
                MessageBox.Show("Setting manual mode with multiple pump control function parameters exception!", "Exception", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                btnSetModeManual.Enabled = true;
            }
        }

        /// <summary>
        /// Converts the frequency-control-mode fields to register units and writes them as two
        /// blocks: A920..A922 at 0xA914 and A925..A929 at 0xA919. A923 and A924 are not written in
        /// this mode.
        /// </summary>
        private void btnSetModeFreq_Click(object sender, EventArgs e)
        {
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("Serial port connection not successful, please check the serial port connection!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            try
            {
                //多泵控制功能-频率控制模式 参数
                ushort[] ulistMode1DataA920 = new ushort[3];                 //A920~A922
                ushort[] ulistMode1DataA925 = new ushort[5];                 //A925~A929

                //-------------参数赋值---------------------
                //减泵频率阈值 A920
                if (GlobalVar.VFD_P022_HZ == 1)
                {
                    // An empty box is filled with a visible zero before parsing, so an empty field
                    // writes 0 instead of throwing.
                    if (txtDataA920.Text.Trim().Length == 0)
                    {
                        txtDataA920.Text = "0.0";        //设置为 0.0
                    }
                    // GlobalVar.VFD_P022_HZ == 1 scales by 10, any other value by 100, e.g. "50.0"
                    // -> 500 or 5000. Convert.ToUInt16 rounds the float to nearest, so 12.3f*10 =
                    // 123.00001 gives 123, and a negative result or one above 65535 throws
                    // OverflowException.
                    ulistMode1DataA920[0] = Convert.ToUInt16(float.Parse(txtDataA920.Text.Trim()) * 10);   //精度：0.1Hz
                }
                else
                {
                    if (txtDataA920.Text.Trim().Length == 0)
                    {
                        txtDataA920.Text = "0.00";        //设置为 0.00
                    }
                    ulistMode1DataA920[0] = Convert.ToUInt16(float.Parse(txtDataA920.Text.Trim()) * 100);
                }
                //加泵时间阈值  A921
                if (txtDataA921_1.Text.Trim().Length == 0)
                {
                    txtDataA921_1.Text = "0.0";        //设置为 0.0
                }
                // Time thresholds are always scaled by 10 whatever GlobalVar.VFD_P022_HZ holds,
                // e.g. "3.5" -> 35.
                ulistMode1DataA920[1] = Convert.ToUInt16(float.Parse(txtDataA921_1.Text.Trim()) * 10);
                //工频时运转频率 A922
                if (GlobalVar.VFD_P022_HZ == 1)
                {
                    if (txtDataA922_1.Text.Trim().Length == 0)
                    {
                        txtDataA922_1.Text = "0.0";        //设置为 0.0
                    }
                    ulistMode1DataA920[2] = Convert.ToUInt16(float.Parse(txtDataA922_1.Text.Trim()) * 10);   //精度：0.1Hz
                }
                else
                {
                    if (txtDataA922_1.Text.Trim().Length == 0)
                    {
                        txtDataA922_1.Text = "0.00";        //设置为 0.00
                    }
                    ulistMode1DataA920[2] = Convert.ToUInt16(float.Parse(txtDataA922_1.Text.Trim()) * 100);
                }
                //变频时加泵频率设定 A925
                if (GlobalVar.VFD_P022_HZ == 1)
                {
                    if (txtDataA925.Text.Trim().Length == 0)
                    {
                        txtDataA925.Text = "0.0";        //设置为 0.0
                    }
                    ulistMode1DataA925[0] = Convert.ToUInt16(float.Parse(txtDataA925.Text.Trim()) * 10);   //精度：0.1Hz
                }
                else
                {
                    if (txtDataA925.Text.Trim().Length == 0)
                    {
                        txtDataA925.Text = "0.00";        //设置为 0.00
                    }
                    ulistMode1DataA925[0] = Convert.ToUInt16(float.Parse(txtDataA925.Text.Trim()) * 100);
                }
                //变频时加泵延时时间设定 A926
                if (txtDataA926_1.Text.Trim().Length == 0)
                {
                    txtDataA926_1.Text = "0.0";        //设置为 0.0
                }
                // The A926 delay uses the fixed ×10 scaling; the next line maps the pump addition
                // mode radio to 0 (rbDataA927_1_0 checked) or 1.
                ulistMode1DataA925[1] = Convert.ToUInt16(float.Parse(txtDataA926_1.Text.Trim()) * 10);
                //泵的追加方式选择 A927
                ulistMode1DataA925[2] = rbDataA927_1_0.Checked ? (ushort)0 : (ushort)1;
                //工频变频时加泵频率设定 A928
                if (GlobalVar.VFD_P022_HZ == 1)
                {
                    if (txtDataA928_1.Text.Trim().Length == 0)
                    {
                        txtDataA928_1.Text = "0.0";        //设置为 0.0
                    }
                    ulistMode1DataA925[3] = Convert.ToUInt16(float.Parse(txtDataA928_1.Text.Trim()) * 10);   //精度：0.1Hz
                }
                else
                {
                    if (txtDataA928_1.Text.Trim().Length == 0)
                    {
                        txtDataA928_1.Text = "0.00";        //设置为 0.00
                    }
                    ulistMode1DataA925[3] = Convert.ToUInt16(float.Parse(txtDataA928_1.Text.Trim()) * 100);
                }
                //工频变频时加泵延时时间设定 A929
                if (txtDataA929_1.Text.Trim().Length == 0)
                {
                    txtDataA929_1.Text = "0.0";        //设置为 0.0
                }
                ulistMode1DataA925[4] = Convert.ToUInt16(float.Parse(txtDataA929_1.Text.Trim()) * 10);
                //--------------------------------------------------------------

                btnSetModeFreq.Enabled = false;

                // Two block writes on a background task; the second runs only when the first
                // returned true.
                Task.Factory.StartNew(() =>
                {
                    bool bSucc = true;
                    try
                    {
                        // The three values land at 0xA914..0xA916 (A920..A922), and the second
                        // block starts at 0xA919 (A925), leaving the two registers between
                        // untouched.
                        if (!ModbusCtrl.Instance.WriteDataRegisters(0xA914, ulistMode1DataA920))
                        {
                            bSucc = false;
                            MyLog.WriteToLogList("Failed to write the relevant parameter values for pump operation [A920~A922]!");
                        }
                        if (bSucc)
                        {
                            Thread.Sleep(20);
                            //变频时加泵频率设定
                            if (!ModbusCtrl.Instance.WriteDataRegisters(0xA919, ulistMode1DataA925))
                            {
                                bSucc = false;
                                MyLog.WriteToLogList("Failed to write the relevant parameter values for pump operation [A925~A929]!");
                            }
                        }

                        // Only a message box reports the outcome here; the button is re-enabled on
                        // the UI thread in both cases.
                        this.Invoke(new Action(() =>
                        {
                            btnSetModeFreq.Enabled = true;
                            if (bSucc)
                            {
                                MessageBox.Show("Frequency control mode, multiple pump control function parameters successfully set!", "OK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBox.Show("Frequency control mode multi pump control function parameter setting failed!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }));
                    }
                    catch
                    {
                        this.Invoke(new Action(() =>
                        {
                            btnSetModeFreq.Enabled = true;
                            MessageBox.Show("Setting frequency control mode, multiple pump control function parameters exception!", "Exception", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }));
                    }
                });
            }
            catch (Exception ex)
            {
                MyLog.WriteToLogList("Setting frequency control mode, multiple pump control function parameters exception:" + ex.ToString());
                MessageBox.Show("Setting frequency control mode, multiple pump control function parameters exception!", "Exception", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                btnSetModeFreq.Enabled = true;
            }
        }

        /// <summary>
        /// Validates the pressure-control inputs, converts pressures to tenths of a percent, and
        /// writes A919, A921..A922, A924, A926..A929 and PA01 in that order on a background task.
        /// </summary>
        private void btnSetModePres_Click(object sender, EventArgs e)
        {
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("Serial port connection not successful, please check the serial port connection!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            try
            {
                //多泵控制功能-增压阀控制模式 参数
                ushort uDataA919 = 0;                                    //A919
                ushort[] ulistMode2DataA921 = new ushort[2];             //A921~A922
                ushort uDataA924 = 0;                                    //A924
                ushort[] ulistMode2DataA926 = new ushort[4];             //A926~A929

                // Each empty-field check returns before the button is disabled, so no re-enable is
                // needed; focus goes to the offending box with its text selected.
                if (txtPressureMax.Text.Trim().Length == 0)
                {
                    MessageBox.Show("The range value of the pressure gauge cannot be empty, please enter!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    txtPressureMax.SelectAll();
                    txtPressureMax.Focus();
                    return;
                }
                if (txtPressureSet.Text.Trim().Length == 0)
                {
                    MessageBox.Show("The pressure setting value cannot be empty, please enter!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    txtPressureSet.SelectAll();
                    txtPressureSet.Focus();
                    return;
                }
                if (txtPressureAddSet.Text.Trim().Length == 0)
                {
                    MessageBox.Show("The pump pressure setting value cannot be empty, please enter!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    txtPressureAddSet.SelectAll();
                    txtPressureAddSet.Focus();
                    return;
                }
                if (txtPressureReduceSet.Text.Trim().Length == 0)
                {
                    MessageBox.Show("The pump pressure setting value cannot be empty, please enter!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    txtPressureReduceSet.SelectAll();
                    txtPressureReduceSet.Focus();
                    return;
                }

                // The range is taken from the uPressureRange field, not by parsing txtPressureMax;
                // that box is only checked for being non-empty.
                ushort uRange = uPressureRange;         //压力表量程
                double dbSet = Convert.ToDouble(txtPressureSet.Text.Trim());
                // The two checks keep the set pressure at or below the range and non-zero; the
                // zero check also protects the divisions by dbSet further down.
                if (dbSet > uRange)
                {
                    MessageBox.Show("The pressure setting value cannot exceed the range of the pressure gauge, please re-enter!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    txtPressureSet.SelectAll();
                    txtPressureSet.Focus();
                    return;
                }
                if (dbSet == 0)
                {
                    MessageBox.Show("The pressure setting value cannot be 0, please re-enter!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    txtPressureSet.SelectAll();
                    txtPressureSet.Focus();
                    return;
                }
                //压力设定值对应的  [0.0~100.0] 的值 (精度：0.1)
                double dbValueSet = (double)(dbSet / uRange) * 100;
                dbValueSet = Math.Round(dbValueSet, 1);
                // The cast truncates toward zero rather than rounding.
                ushort uDataPA01 = (ushort)(dbValueSet * 10);

                // 加泵压力
                double dbAddValue = Convert.ToDouble(txtPressureAddSet.Text.Trim());
                // The add-pump pressure may not exceed the set pressure, so the deviation computed
                // next is never negative.
                if (dbAddValue > dbSet)
                {
                    MessageBox.Show("The pump pressure cannot exceed the set pressure, please re-enter!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    txtPressureAddSet.SelectAll();
                    txtPressureAddSet.Focus();
                    return;
                }
                // Deviation below the set pressure as a percentage of it: set 4.0 and add 3.0 give
                // 25.0, sent as 250.
                double dbAddValueSet = (dbSet - dbAddValue) / dbSet * 100;
                dbAddValueSet = Math.Round(dbAddValueSet, 1);
                uDataA919 = (ushort)(dbAddValueSet * 10);

                if (txtDataA921_2.Text.Trim().Length == 0)
                {
                    txtDataA921_2.Text = "0.0";        //设置为 0.0
                }
                // Add-pump delay (A921) is always scaled by 10; the running frequency that follows
                // uses the same ×10 or ×100 rule as frequency mode.
                ulistMode2DataA921[0] = Convert.ToUInt16(float.Parse(txtDataA921_2.Text.Trim()) * 10);
                //工频时运转频率 A922
                if (GlobalVar.VFD_P022_HZ == 1)
                {
                    if (txtDataA922_2.Text.Trim().Length == 0)
                    {
                        txtDataA922_2.Text = "0.0";        //设置为 0.0
                    }
                    ulistMode2DataA921[1] = Convert.ToUInt16(float.Parse(txtDataA922_2.Text.Trim()) * 10);   //精度：0.1Hz
                }
                else
                {
                    if (txtDataA922_2.Text.Trim().Length == 0)
                    {
                        txtDataA922_2.Text = "0.00";        //设置为 0.00
                    }
                    ulistMode2DataA921[1] = Convert.ToUInt16(float.Parse(txtDataA922_2.Text.Trim()) * 100);
                }


                //泵压力 A924
                double dbReduce = Convert.ToDouble(txtPressureReduceSet.Text.Trim());
                // The reduce-pump pressure may not be below the set pressure, so the deviation
                // computed next is never negative.
                if (dbReduce < dbSet)
                {
                    MessageBox.Show("The pressure reduction pump cannot be less than the set pressure, please re-enter!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    txtPressureReduceSet.SelectAll();
                    txtPressureReduceSet.Focus();
                    return;
                }
                // Deviation above the set pressure as a percentage of it: set 4.0 and reduce 5.0
                // give 25.0, sent as 250.
                double dbReduceValueSet = (dbReduce - dbSet) / dbSet * 100;
                dbReduceValueSet = Math.Round(dbReduceValueSet, 1);
                uDataA924 = (ushort)(dbReduceValueSet * 10);

                if (txtDataA926_2.Text.Trim().Length == 0)
                {
                    txtDataA926_2.Text = "0.0";        //设置为 0.0
                }
                ulistMode2DataA926[0] = Convert.ToUInt16(float.Parse(txtDataA926_2.Text.Trim()) * 10);

                // Pump addition mode for A927: 0 when rbDataA927_2_0 is checked, otherwise 1.
                ulistMode2DataA926[1] = rbDataA927_2_0.Checked ? (ushort)0 : (ushort)1;

                //工频变频时加泵频率设定 A928
                if (GlobalVar.VFD_P022_HZ == 1)
                {
                    if (txtDataA928_2.Text.Trim().Length == 0)
                    {
                        txtDataA928_2.Text = "0.0";        //设置为 0.0
                    }
                    ulistMode2DataA926[2] = Convert.ToUInt16(float.Parse(txtDataA928_2.Text.Trim()) * 10);   //精度：0.1Hz
                }
                else
                {
                    if (txtDataA928_2.Text.Trim().Length == 0)
                    {
                        txtDataA928_2.Text = "0.00";        //设置为 0.00
                    }
                    ulistMode2DataA926[2] = Convert.ToUInt16(float.Parse(txtDataA928_2.Text.Trim()) * 100);
                }
                //工频变频时加泵延时时间设定 A929
                if (txtDataA929_2.Text.Trim().Length == 0)
                {
                    txtDataA929_2.Text = "0.0";        //设置为 0.0
                }
                ulistMode2DataA926[3] = Convert.ToUInt16(float.Parse(txtDataA929_2.Text.Trim()) * 10);

                // Reached only after every validation and conversion above succeeded, so nothing
                // is written when any input is rejected.
                btnSetModePres.Enabled = false;

                // Five writes run in a fixed order with 20 ms gaps, and each runs only if all
                // earlier ones succeeded. A failure partway leaves the earlier registers changed
                // and the later ones unchanged.
                Task.Factory.StartNew(() =>
                {
                    bool bSucc = true;
                    try
                    {
                        //泵压力偏差设定
                        if (!ModbusCtrl.Instance.WriteDataOneRegister(0xA913, uDataA919))
                        {
                            bSucc = false;
                            MyLog.WriteToLogList(string.Format("Writing pump pressure deviation value [A919] parameter value [{0}] failed!", uDataA919));
                        }
                        if (bSucc)
                        {
                            Thread.Sleep(20);
                            // 加泵判定 延时时间 变频运转频率
                            if (!ModbusCtrl.Instance.WriteDataRegisters(0xA915, ulistMode2DataA921))
                            {
                                bSucc = false;
                                MyLog.WriteToLogList("Failed to write the parameter values related to the delay time and variable frequency operation frequency [A921~A922] for pump addition judgment!");
                            }
                        }
                        if (bSucc)
                        {
                            Thread.Sleep(20);
                            // 泵压力偏差设定
                            if (!ModbusCtrl.Instance.WriteDataOneRegister(0xA918, uDataA924))
                            {
                                bSucc = false;
                                MyLog.WriteToLogList(string.Format("Failed to write the parameter value [{0}] for the pressure deviation value [A924] of the pump!", uDataA924));
                            }
                        }
                        if (bSucc)
                        {
                            Thread.Sleep(20);
                            //A926~A929 泵相关参数
                            if (!ModbusCtrl.Instance.WriteDataRegisters(0xA91A, ulistMode2DataA926))
                            {
                                bSucc = false;
                                MyLog.WriteToLogList("Failed to write the relevant parameter values for pumps [A926~A929]!");
                            }
                        }
                        if (bSucc)
                        {
                            // The PID set value PA01 is written last, after all multi-pump
                            // parameters have been accepted.
                            Thread.Sleep(20);
                            //PID数值设定
                            if (!ModbusCtrl.Instance.WriteDataOneRegister(0xFA01, uDataPA01))
                            {
                                bSucc = false;
                                MyLog.WriteToLogList("Failed to write PID numerical setting value [PA01] parameter value!");
                            }
                        }

                        // Back on the UI thread the button is re-enabled, and the outcome is
                        // logged and shown.
                        this.Invoke(new Action(() =>
                        {
                            btnSetModePres.Enabled = true;
                            if (bSucc)
                            {
                                MyLog.WriteToLogList("The pressure control mode and multi pump control function parameters have been successfully set!");
                                MessageBox.Show("The pressure control mode and multi pump control function parameters have been successfully set!", "OK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MyLog.WriteToLogList("Pressure control mode multi pump control function parameter setting failed!");
                                MessageBox.Show("Pressure control mode multi pump control function parameter setting failed!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }));
                    }
                    catch
                    {
                        // No log entry is written on this path; the message box is the only report
                        // of an exception inside the task.
                        this.Invoke(new Action(() =>
                        {
                            btnSetModePres.Enabled = true;
                            MessageBox.Show("Setting pressure control mode with multiple pump control function parameters exception!", "Exception", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }));
                    }
                });
            }
            catch (Exception ex)
            {
                // Covers only the UI-thread part, such as parse or conversion errors in the input
                // boxes.
                MyLog.WriteToLogList("Setting pressure control mode with multiple pump control function parameters exception:" + ex.ToString());
                MessageBox.Show("Setting pressure control mode with multiple pump control function parameters exception!", "Exception", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                btnSetModePres.Enabled = true;
            }

        }

        private void groupBox32_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// When called with disposing true, the components container is released before the base
        /// control; with false, only the base class runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
