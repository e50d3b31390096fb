/*
 * Click and key handlers for a protection-settings tab that read and write groups of drive
 * parameters over Modbus through the shared ModbusCtrl.Instance. Each Get handler checks
 * GlobalVar.bDeviceConnect, clears its text boxes, reads a fixed run of registers from a start
 * address and turns the raw integers into text, mostly by multiplying by 0.1. Each Set handler
 * checks the same boxes, scales the typed numbers back by 10 (or 100), and writes the run to that
 * same start address. Radio-button groups stand for a mode register holding 0, 1 or 2, rebuilt
 * from the checked button on write. KeyPress handlers keep entry numeric and chain Enter from box
 * to box so a group can be typed in order and then submitted. The read and write of a group must
 * use matching addresses, counts and scale factors, or values shift by a factor of ten or land in
 * the wrong register.
 */
using Common;
using ModbusCom;
using System;
using System.Windows.Forms;

namespace ServoDriveEN
{
    public partial class UC_Fun8_SpecialProtection : UserControl
    {
        /// <summary>
        /// Writes three values in tenths starting at register 43304. There is no matching Get
        /// handler for this group, so the boxes hold whatever the user typed. Unlike the other Set
        /// handlers, it does not prompt on an empty box but substitutes zero.
        /// </summary>
        private void btnSetDataA940_42_Click(object sender, EventArgs e)
        {
            #region 执行点击事件之前的检测条件。

            //通讯检测
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("Serial port connection not successful, please check the serial port connection!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            
            //检测输入变量 水位信号保护 水位信号要求低于  若为空 设置0 
            if (txtDataA940.Text.Trim().Length == 0)
            {
                // A blank box becomes "0.0", which is parsed below and written as 0. The filled-in
                // text also stays visible in the box afterwards.
                txtDataA940.Text = "0.0";
            }
            //检测输入变量 水位信号保护 水位信号要求超过值 若为空 设置0 
            if (txtDataA941.Text.Trim().Length == 0)
            {
                txtDataA941.Text = "0.0";
            }
            //检测输入变量 水位信号检测保护 水位信号检测时间 若为空 设置0 
            if (txtDataA942.Text.Trim().Length == 0)
            {
                txtDataA942.Text = "0.0";
            }

            #endregion

            #region 检测成功后执行写入参数操作
            try
            {
                // The button stays disabled only while the conversion and write run. Both the
                // normal path and the catch re-enable it, so an exception cannot leave it greyed
                // out.
                this.btnSetDataA940_42.Enabled = false;

                ushort[] usWriteValue = new ushort[3];

                // Each text is parsed as a float and multiplied by 10, so one decimal place is
                // carried as an integer: "12.5" gives 125. Convert.ToUInt16 rounds to the nearest
                // integer, with ties to even, rather than truncating, so float error such as
                // 2.9999998 still gives 3. A negative result or input above 6553.5 throws
                // OverflowException, and text with two dots throws FormatException. Both end in
                // the catch before anything is written.
                usWriteValue[0] = Convert.ToUInt16((float.Parse(txtDataA940.Text.Trim())) * 10);
                usWriteValue[1] = Convert.ToUInt16((float.Parse(txtDataA941.Text.Trim())) * 10);
                usWriteValue[2] = Convert.ToUInt16((float.Parse(txtDataA942.Text.Trim())) * 10);

                // All three values go out in one call at the start address. The bool result alone
                // picks the log line and the message box.
                if (ModbusCtrl.Instance.WriteDataRegisters(43304, usWriteValue))
                {
                    MyLog.WriteToLogList("The parameter settings for the water level signal protection function have been successfully set!");
                    MessageBox.Show("The parameter settings for the water level signal protection function have been successfully set!", "OK", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                else
                {
                    MyLog.WriteToLogList("Water level signal protection function parameter setting failed!");
                    MessageBox.Show("Water level signal protection function parameter setting failed!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                this.btnSetDataA940_42.Enabled = true;
            }
            catch
            {
                // Parse, overflow or write exceptions land here. The only action is re-enabling
                // the button, so no log entry or message is produced on this path.
                this.btnSetDataA940_42.Enabled = true;

            }
            #endregion

        }
        /// <summary>
        /// Enter moves to the next box with its text selected, so typing replaces the old value.
        /// Backspace (8) passes through. Any other character that is not a digit or '.' is replaced
        /// with the null character, which cancels the keystroke. Several dots can still be typed
        /// and are only rejected later by float.Parse.
        /// </summary>
        private void txtDataA940_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.txtDataA941.SelectAll();
                this.txtDataA941.Focus();
            }
            else if (e.KeyChar == 8) { }
            else if ((e.KeyChar < 48 && e.KeyChar != '.') || e.KeyChar > 57)
            { //小于数字0且不等于‘.’||大于9                    
                e.KeyChar = Convert.ToChar(0);
            }

        }
        /// <summary>
        /// Same filter as txtDataA940. Enter advances to txtDataA942 with its text selected.
        /// </summary>
        private void txtDataA941_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.txtDataA942.SelectAll();
                this.txtDataA942.Focus();
            }
            else if (e.KeyChar == 8) { }
            else if ((e.KeyChar < 48 && e.KeyChar != '.') || e.KeyChar > 57)
            { //小于数字0且不等于‘.’||大于9                    
                e.KeyChar = Convert.ToChar(0);
            }
        }
        private void txtDataA942_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.btnSetDataA939.Focus();
            }
            else if (e.KeyChar == 8) { }
            else if ((e.KeyChar < 48 && e.KeyChar != '.') || e.KeyChar > 57)
            { //小于数字0且不等于‘.’||大于9                    
                e.KeyChar = Convert.ToChar(0);
            }
        }

        /// <summary>
        /// Ties the enabled state of gbDataA939_1 to whether rbDataA939_1 is checked.
        /// CheckedChanged also fires when this button loses its check, and that is what turns the
        /// group off again.
        /// </summary>
        private void rbDataA939_1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbDataA939_1.Checked == true)
            {
                this.gbDataA939_1.Enabled = true;
            }
            else
            {
                this.gbDataA939_1.Enabled = false;

            }
        }
        /// <summary>
        /// Enables gbDataA939_2 when any of options 2, 3, 4 or 6 is checked and disables it
        /// otherwise. The result depends on the whole set of buttons, not on which one raised the
        /// event.
        /// </summary>
        private void rbDataA939_2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbDataA939_2.Checked == true || this.rbDataA939_3.Checked == true
                || this.rbDataA939_4.Checked == true || this.rbDataA939_6.Checked == true)
            {
                this.gbDataA939_2.Enabled = true;
            }
            else
            {
                this.gbDataA939_2.Enabled = false;
            }

        }
        /// <summary>
        /// Reads four registers from 43308 and shows each raw value times 0.1 with one decimal,
        /// e.g. 250 becomes "25.0". The boxes are cleared first, so after a failed or short read
        /// they stay empty rather than showing old values.
        /// </summary>
        private void btnGetDataA944_Click(object sender, EventArgs e)
        {
            #region 执行点击事件之前的检测条件。

            //通讯检测
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("Serial port connection not successful, please check the serial port connection!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            #endregion

            #region 检测成功后执行读取参数操作
            try
            {
                txtDataA944.Text = "";
                txtDataA945.Text = "";
                txtDataA946.Text = "";
                txtDataA947.Text = "";
                // Only a null result counts as a failed read. A non-null array shorter than four
                // leaves the boxes empty and shows no message at all.
                ushort[] usReadValue = ModbusCtrl.Instance.ReadDatasRegisters(43308, 4);
                if (usReadValue != null)
                {
                    if (usReadValue.Length >= 4)
                    {
                        // ushort times 0.1 yields a double; "f1" keeps one decimal, matching the
                        // ×10 used on write, so 37 shows as "3.7" and writes back as 37.
                        txtDataA944.Text = (usReadValue[0] * 0.1).ToString("f1");
                        txtDataA945.Text = (usReadValue[1] * 0.1).ToString("f1");
                        txtDataA946.Text = (usReadValue[2] * 0.1).ToString("f1");
                        txtDataA947.Text = (usReadValue[3] * 0.1).ToString("f1");
                        MessageBox.Show("Successfully read PID feedback abnormality and protection related parameters!", "OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }

                else
                {
                    MyLog.WriteToLogList("Failed to read PID feedback exception and protection related parameters!");
                    MessageBox.Show("Failed to read PID feedback exception and protection related parameters!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch
            {
                // Exceptions on this path only raise a message box; unlike the null case, nothing
                // is written to the log.
                MessageBox.Show("Read PID feedback abnormality and protection related parameter exception!", "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            #endregion

        }
        /// <summary>
        /// Writes the four values shown by btnGetDataA944_Click back to 43308. The boxes are
        /// checked in order, and the first empty one gets a warning and the focus, then the method
        /// returns before any conversion. The button is not disabled during the write here, unlike
        /// btnSetDataA940_42.
        /// </summary>
        private void btnSetDataA944_Click(object sender, EventArgs e)
        {
            #region 执行点击事件之前的检测条件。

            //通讯检测
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("Serial port connection not successful, please check the serial port connection!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //检测输入变量 PID反馈过低检测值 参数值 若为空 提醒输入 
            if (txtDataA944.Text.Trim().Length == 0)
            {
                MessageBox.Show("PID feedback low detection value parameter value cannot be empty, please enter!", "Prompt",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDataA944.Focus();
                return;
            }
            //检测输入变量 PID反馈过低检测时间 参数值 若为空 提醒输入 
            if (txtDataA945.Text.Trim().Length == 0)
            {
                MessageBox.Show("PID feedback too low detection time parameter value cannot be empty, please enter!", "Prompt",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDataA945.Focus();
                return;
            }
            //检测输入变量 PID反馈超高检测值 参数值 若为空 提醒输入 
            if (txtDataA946.Text.Trim().Length == 0)
            {
                MessageBox.Show("PID feedback high detection value parameter value cannot be empty, please enter!", "Prompt",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDataA946.Focus();
                return;
            }
            //检测输入变量 PID反馈超高检测时间 参数值 若为空 提醒输入 
            if (txtDataA947.Text.Trim().Length == 0)
            {
                MessageBox.Show("PID feedback high detection time parameter value cannot be empty, please enter!", "Prompt",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDataA947.Focus();
                return;
            }
            #endregion

            #region 检测成功后执行写入参数操作
            try
            {
                ushort[] usWriteValue = new ushort[4];

                // Same ×10 scaling and rounding as the A940 group, so a read/write round trip is
                // stable: "25.0" shown, 250 written. All four conversions run before
                // WriteDataRegisters, so a bad entry in any box means no write is attempted.
                usWriteValue[0] = Convert.ToUInt16((float.Parse(txtDataA944.Text.Trim())) * 10);
                usWriteValue[1] = Convert.ToUInt16((float.Parse(txtDataA945.Text.Trim())) * 10);
                usWriteValue[2] = Convert.ToUInt16((float.Parse(txtDataA946.Text.Trim())) * 10);
                usWriteValue[3] = Convert.ToUInt16((float.Parse(txtDataA947.Text.Trim())) * 10);


                // The same start address and a count of four as the read, so each box maps to the
                // same register in both directions.
                if (ModbusCtrl.Instance.WriteDataRegisters(43308, usWriteValue))
                {
                    MyLog.WriteToLogList("PID feedback abnormality and protection related parameter settings successfully set!");
                    MessageBox.Show("PID feedback abnormality and protection related parameter settings successfully set!", "OK", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                else
                {
                    MyLog.WriteToLogList("PID feedback exception and protection related parameter settings failed!");
                    MessageBox.Show("PID feedback exception and protection related parameter settings failed!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch
            {
                MyLog.WriteToLogList("PID feedback exception and protection related parameter settings exception!");
                MessageBox.Show("PID feedback exception and protection related parameter settings exception!", "Exception",
                   MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            #endregion

        }
        /// <summary>
        /// Enter chains txtDataA944 → A945 → A946 → A947 and then to btnSetDataA944, so the whole
        /// group can be typed from the keyboard. The character filter matches the A940 boxes.
        /// </summary>
        private void txtDataA944_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.txtDataA945.SelectAll();
                this.txtDataA945.Focus();
            }
            else if (e.KeyChar == 8) { }
            else if ((e.KeyChar < 48 && e.KeyChar != '.') || e.KeyChar > 57)
            { //小于数字0且不等于‘.’||大于9                    
                e.KeyChar = Convert.ToChar(0);
            }

        }
        private void txtDataA945_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.txtDataA946.SelectAll();
                this.txtDataA946.Focus();
            }
            else if (e.KeyChar == 8) { }
            else if ((e.KeyChar < 48 && e.KeyChar != '.') || e.KeyChar > 57)
            { //小于数字0且不等于‘.’||大于9                    
                e.KeyChar = Convert.ToChar(0);
            }

        }
        private void txtDataA946_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.txtDataA947.SelectAll();
                this.txtDataA947.Focus();
            }
            else if (e.KeyChar == 8) { }
            else if ((e.KeyChar < 48 && e.KeyChar != '.') || e.KeyChar > 57)
            { //小于数字0且不等于‘.’||大于9                    
                e.KeyChar = Convert.ToChar(0);
            }

        }
        /// <summary>
        /// Last box of the group. Enter puts focus on btnSetDataA944 so it can be pressed next
        /// instead of moving to another box.
        /// </summary>
        private void txtDataA947_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.btnSetDataA944.Focus();
            }
            else if (e.KeyChar == 8) { }
            else if ((e.KeyChar < 48 && e.KeyChar != '.') || e.KeyChar > 57)
            { //小于数字0且不等于‘.’||大于9                    
                e.KeyChar = Convert.ToChar(0);
            }
        }
        /// <summary>
        /// Reads the dry-pumping group: four registers from 43808, a mode first, then two values in
        /// tenths and one raw integer. Only the three text boxes are cleared beforehand, and the
        /// radio buttons keep their previous state if the read fails.
        /// </summary>
        private void btnGetDataAB32_4_Click(object sender, EventArgs e)
        {
            #region 执行点击事件之前的检测条件。

            //通讯检测
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("Serial port connection not successful, please check the serial port connection!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            #endregion

            #region 检测成功后执行读取参数操作
            try
            {
                txtDataAB33.Text = "";
                txtDataAB34.Text = "";
                txtDataAB35.Text = "";

                // Four registers are requested for three text boxes because register 0 is the mode
                // shown by the rbDataAB32 buttons.
                ushort[] usReadValue = ModbusCtrl.Instance.ReadDatasRegisters(43808, 4);
                if (usReadValue != null)
                {
                    if (usReadValue.Length >= 4)
                    {
                        // A mode of 0, 1 or 2 checks the matching button. Any other value falls to
                        // the default branch and leaves the previous selection in place.
                        switch (usReadValue[0])
                        {
                            case 0:
                                this.rbDataAB32_0.Checked = true;
                                break;
                            case 1:
                                this.rbDataAB32_1.Checked = true;
                                break;
                            case 2:
                                this.rbDataAB32_2.Checked = true;
                                break;
                            default:
                                break;
                        }
                        txtDataAB33.Text = (usReadValue[1] * 0.1).ToString("f1");
                        txtDataAB34.Text = (usReadValue[2] * 0.1).ToString("f1");
                        // This register is shown unscaled, e.g. 15 → "15". That pairs with the
                        // integer-only parse in btnSetDataAB32_4_Click and the digit-only filter
                        // on txtDataAB35.
                        txtDataAB35.Text = usReadValue[3].ToString();
                        MessageBox.Show("Successfully read the parameters related to dry pumping protection!", "OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }

                else
                {
                    MyLog.WriteToLogList("Failed to read parameters related to dry pumping protection!");
                    MessageBox.Show("Failed to read parameters related to dry pumping protection!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch
            {
                MessageBox.Show("Read parameters related to dry pumping protection exception!", "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

            #endregion
        }
        /// <summary>
        /// Writes the dry-pumping group back to 43808 after checking the three text boxes in order
        /// for emptiness. The first empty box stops the method with a warning and the focus.
        /// </summary>
        private void btnSetDataAB32_4_Click(object sender, EventArgs e)
        {
            #region 执行点击事件之前的检测条件。

            //通讯检测
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("Serial port connection not successful, please check the serial port connection!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //检测输入变量 干抽操作检测的电流当前参数值 参数值 若为空 提醒输入 
            if (txtDataAB33.Text.Trim().Length == 0)
            {
                MessageBox.Show("The current parameter value for dry pumping operation detection cannot be empty, please enter!", "Prompt",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDataAB33.Focus();
                return;
            }
            //检测输入变量 干抽保护的延时时间参数值 参数值 若为空 提醒输入 
            if (txtDataAB34.Text.Trim().Length == 0)
            {
                MessageBox.Show("The delay time parameter value for dry pumping protection cannot be empty, please enter!", "Prompt",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDataAB34.Focus();
                return;
            }
            //检测输入变量 干抽复位的延时时间值 参数值 若为空 提醒输入 
            if (txtDataAB35.Text.Trim().Length == 0)
            {
                MessageBox.Show("The delay parameter value for dry draw reset cannot be empty, please enter!", "Prompt",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDataAB35.Focus();
                return;
            }
            #endregion

            #region 检测成功后执行写入参数操作
            try
            {

                ushort[] usWriteValue = new ushort[4];
                // The array starts zeroed, so when neither rbDataAB32_1 nor rbDataAB32_2 is
                // checked the mode written is 0. The read path maps 0 back to rbDataAB32_0.
                if (this.rbDataAB32_1.Checked == true)
                {
                    usWriteValue[0] = 1;
                }
                else if (this.rbDataAB32_2.Checked == true)
                {
                    usWriteValue[0] = 2;
                }

                // Current and delay are scaled by 10 and rounded, e.g. "8.5" → 85. Values above
                // 6553.5 overflow and go to the catch.
                usWriteValue[1] = Convert.ToUInt16((float.Parse(txtDataAB33.Text.Trim())) * 10);
                usWriteValue[2] = Convert.ToUInt16((float.Parse(txtDataAB34.Text.Trim())) * 10);
                // Parsed directly as an integer string with no scaling: "20" writes 20. "2.5"
                // throws FormatException, a value above 65535 throws OverflowException, and both
                // end in the catch.
                usWriteValue[3] = Convert.ToUInt16(txtDataAB35.Text.Trim());

                if (ModbusCtrl.Instance.WriteDataRegisters(43808, usWriteValue))
                {
                    MyLog.WriteToLogList("The parameters related to dry pumping protection have been successfully set!");
                    MessageBox.Show("The parameters related to dry pumping protection have been successfully set!", "OK", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                else
                {
                    MyLog.WriteToLogList("Failed to set parameters related to dry pumping protection!");
                    MessageBox.Show("Failed to set parameters related to dry pumping protection!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch
            {
                MyLog.WriteToLogList("Parameter setting related to dry pumping protection is an exception!");
                MessageBox.Show("Parameter setting related to dry pumping protection is an exception!", "Exception",
                   MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

            #endregion
        }
        /// <summary>
        /// Enter chains txtDataAB33 → AB34 → AB35. Decimal points are allowed in these two boxes
        /// because their values are parsed as float and scaled by 10.
        /// </summary>
        private void txtDataAB33_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.txtDataAB34.SelectAll();
                this.txtDataAB34.Focus();
            }
            else if (e.KeyChar == 8) { }
            else if ((e.KeyChar < 48 && e.KeyChar != '.') || e.KeyChar > 57)
            { //小于数字0且不等于‘.’||大于9                    
                e.KeyChar = Convert.ToChar(0);
            }
        }
        private void txtDataAB34_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.txtDataAB35.SelectAll();
                this.txtDataAB35.Focus();
            }
            else if (e.KeyChar == 8) { }
            else if ((e.KeyChar < 48 && e.KeyChar != '.') || e.KeyChar > 57)
            { //小于数字0且不等于‘.’||大于9                    
                e.KeyChar = Convert.ToChar(0);
            }
        }
        /// <summary>
        /// '.' is rejected here, unlike the other boxes, because this value is parsed as a whole
        /// number. Only digits, Backspace and Enter get through, and Enter moves focus to
        /// btnSetDataAB32_4.
        /// </summary>
        private void txtDataAB35_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.btnSetDataAB32_4.Focus();
            }
            else if (e.KeyChar == 8) { }
            else if (e.KeyChar < 48 || e.KeyChar > 57)
            { //小于数字0||大于9                    
                e.KeyChar = Convert.ToChar(0);
            }
        }
        #region 点击获取条件AB28_4
        /// <summary>
        /// Reads the blockage group from 43804: a 0–2 mode for the rbDataAB28 buttons, then three
        /// scaled values. The scale of the second value depends on GlobalVar.VFD_P022_HZ, so that
        /// flag must hold the same value when the group is written back.
        /// </summary>
        private void btnGetDataAB28_4_Click(object sender, EventArgs e)
        {
            #region 执行点击事件之前的检测条件。

            //通讯检测
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("Serial port connection not successful, please check the serial port connection!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            #endregion

            #region 检测成功后执行读取参数操作
            try
            {
                txtDataAB29.Text = "";
                txtDataAB30.Text = "";
                txtDataAB31.Text = "";
                ushort[] usReadValue = ModbusCtrl.Instance.ReadDatasRegisters(43804, 4);
                if (usReadValue != null)
                {
                    if (usReadValue.Length >= 4)
                    {
                        // Same mode mapping as the AB32 group. Values outside 0–2 leave the
                        // current radio selection unchanged.
                        switch (usReadValue[0])
                        {
                            case 0:
                                this.rbDataAB28_0.Checked = true;
                                break;
                            case 1:
                                this.rbDataAB28_1.Checked = true;
                                break;
                            case 2:
                                this.rbDataAB28_2.Checked = true;
                                break;
                            default:
                                break;
                        }
                        txtDataAB29.Text = (usReadValue[1] * 0.1).ToString("f1");
                        // When GlobalVar.VFD_P022_HZ is 1, the raw value is in tenths and shown
                        // with one decimal. For any other flag value it is in hundredths with two
                        // decimals, so raw 5000 shows as "500.0" or "50.00".
                        txtDataAB30.Text = (GlobalVar.VFD_P022_HZ == 1
                                ? (usReadValue[2] * 0.1).ToString("f1")
                                : (usReadValue[2] * 0.01).ToString("f2"));

                        txtDataAB31.Text = (usReadValue[3] * 0.1).ToString("f1");

                        MessageBox.Show("Successfully read parameters related to anti blocking rotation protection!", "OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }

                else
                {
                    MyLog.WriteToLogList("Failed to read parameters related to anti blocking rotation protection!");
                    MessageBox.Show("Failed to read parameters related to anti blocking rotation protection!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch
            {
                MessageBox.Show("Reading parameters related to anti-blocking rotation protection is an exception!", "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

            #endregion
        }
        #endregion

        #region 点击设置条件AB28_4
        /// <summary>
        /// Writes the blockage group back to 43804 once the three boxes are non-empty. As with
        /// AB32, a zeroed array gives mode 0 when neither rbDataAB28_1 nor rbDataAB28_2 is checked.
        /// </summary>
        private void btnSetDataAB28_4_Click(object sender, EventArgs e)
        {
            #region 执行点击事件之前的检测条件。

            //通讯检测
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("Serial port connection not successful, please check the serial port connection!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //检测输入变量 堵塞检测的电流当前参数值 参数值 若为空 提醒输入 
            if (txtDataAB29.Text.Trim().Length == 0)
            {
                MessageBox.Show("The current parameter value for blockage detection cannot be empty, please enter!", "Prompt",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDataAB29.Focus();
                return;
            }
            //检测输入变量 堵塞检测的频率上限参数值 参数值 若为空 提醒输入 
            if (txtDataAB30.Text.Trim().Length == 0)
            {
                MessageBox.Show("The upper limit parameter value of the blockage detection frequency cannot be empty, please enter!", "Prompt",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDataAB30.Focus();
                return;
            }
            //检测输入变量 堵塞检测的时间参数值 参数值 若为空 提醒输入 
            if (txtDataAB31.Text.Trim().Length == 0)
            {
                MessageBox.Show("The value of the blockage detection time parameter cannot be empty, please enter!", "Prompt",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDataAB31.Focus();
                return;
            }
            #endregion

            #region 检测成功后执行写入参数操作
            try
            {

                ushort[] usWriteValue = new ushort[4];
                if (this.rbDataAB28_1.Checked == true)
                {
                    usWriteValue[0] = 1;
                }
                else if (this.rbDataAB28_2.Checked == true)
                {
                    usWriteValue[0] = 2;
                }

                usWriteValue[1] = Convert.ToUInt16((float.Parse(txtDataAB29.Text.Trim())) * 10);
                // This is the inverse of the read scaling. With VFD_P022_HZ equal to 1, "50.0"
                // writes 500; otherwise "50.00" writes 5000. In the ×100 case, input above 655.35
                // overflows a ushort and ends in the catch.
                usWriteValue[2] = (GlobalVar.VFD_P022_HZ == 1 ? Convert.ToUInt16((float.Parse(txtDataAB30.Text.Trim())) * 10) : Convert.ToUInt16((float.Parse(txtDataAB30.Text.Trim())) * 100));
                // Detection time uses the fixed ×10 factor whatever the flag, e.g. "3.0" → 30.
                usWriteValue[3] = Convert.ToUInt16((float.Parse(txtDataAB31.Text.Trim())) * 10);

                if (ModbusCtrl.Instance.WriteDataRegisters(43804, usWriteValue))
                {
                    MyLog.WriteToLogList("The parameters related to anti blocking and anti rotation protection have been successfully set!");
                    MessageBox.Show("The parameters related to anti blocking and anti rotation protection have been successfully set!", "OK", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                else
                {
                    MyLog.WriteToLogList("Failed to set parameters related to anti blocking and anti rotation protection!");
                    MessageBox.Show("Failed to set parameters related to anti blocking and anti rotation protection!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch
            {
                MyLog.WriteToLogList("Writing parameters related to anti-blocking rotation protection is an exception!");
                MessageBox.Show("Writing parameters related to anti-blocking rotation protection is an exception!", "Exception",
                   MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

            #endregion
        }
        #endregion

        #region +-
        /// <summary>
        /// Enter chains txtDataAB29 → AB30 → AB31 → btnSetDataAB28_4. All three boxes accept '.'
        /// because each is parsed as float and scaled.
        /// </summary>
        private void txtDataAB29_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.txtDataAB30.SelectAll();
                this.txtDataAB30.Focus();
            }
            else if (e.KeyChar == 8) { }
            else if ((e.KeyChar < 48 && e.KeyChar != '.') || e.KeyChar > 57)
            { //小于数字0且不等于‘.’||大于9                    
                e.KeyChar = Convert.ToChar(0);
            }
        }
        private void txtDataAB30_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.txtDataAB31.SelectAll();
                this.txtDataAB31.Focus();
            }
            else if (e.KeyChar == 8) { }
            else if ((e.KeyChar < 48 && e.KeyChar != '.') || e.KeyChar > 57)
            { //小于数字0且不等于‘.’||大于9                    
                e.KeyChar = Convert.ToChar(0);
            }
        }
        /// <summary>
        /// Last box of the blockage group. Enter focuses btnSetDataAB28_4 so it can be pressed
        /// next.
        /// </summary>
        private void txtDataAB31_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.btnSetDataAB28_4.Focus();
            }
            else if (e.KeyChar == 8) { }
            else if ((e.KeyChar < 48 && e.KeyChar != '.') || e.KeyChar > 57)
            { //小于数字0且不等于‘.’||大于9                    
                e.KeyChar = Convert.ToChar(0);
            }
        }
        #endregion

        #region 读取AB00_3
        /// <summary>
        /// Reads three registers from 43776: a 0 or 1 flag mapped to rbDataAB00_0 or rbDataAB00_1,
        /// then two values in tenths. The length check uses 3 to match the count requested.
        /// </summary>
        private void btnGetDataAB00_3_Click(object sender, EventArgs e)
        {
            #region 执行点击事件之前的检测条件。

            //通讯检测
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("Serial port connection not successful, please check the serial port connection!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            #endregion

            #region 检测成功后执行读取参数操作
            try
            {
                txtDataAB01.Text = "";
                txtDataAB02.Text = "";
                ushort[] usReadValue = ModbusCtrl.Instance.ReadDatasRegisters(43776, 3);
                if (usReadValue != null)
                {
                    if (usReadValue.Length >= 3)
                    {
                        // Only 0 and 1 have buttons here. Any other value, including 2, leaves the
                        // radio selection as it was.
                        switch (usReadValue[0])
                        {
                            case 0:
                                this.rbDataAB00_0.Checked = true;
                                break;
                            case 1:
                                this.rbDataAB00_1.Checked = true;
                                break;
                            default:
                                break;
                        }
                        txtDataAB01.Text = (usReadValue[1] * 0.1).ToString("f1");
                        txtDataAB02.Text = (usReadValue[2] * 0.1).ToString("f1");
                        MessageBox.Show("The relevant parameters for water pipe rupture detection and protection were successfully read!", "OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }

                else
                {
                    MyLog.WriteToLogList("Failed to read the protection-related parameters for water pipe rupture detection!");
                    MessageBox.Show("Failed to read the protection-related parameters for water pipe rupture detection!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch
            {
                MessageBox.Show("Abnormal reading of parameters related to water pipe rupture detection and protection!", "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

            #endregion
        }
        #endregion

        #region 写入AB00_3
        /// <summary>
        /// Writes the pipe-rupture group back to 43776 after the two boxes pass the empty check.
        /// </summary>
        private void btnSetDataAB00_3_Click(object sender, EventArgs e)
        {
            #region 执行点击事件之前的检测条件。

            //通讯检测
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("Serial port connection not successful, please check the serial port connection!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //检测输入变量 检测的电流当前参数值 参数值 若为空 提醒输入 
            if (txtDataAB01.Text.Trim().Length == 0)
            {
                MessageBox.Show("The detection current parameter value cannot be empty, please enter!", "Prompt",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDataAB01.Focus();
                return;
            }
            //检测输入变量 检测的时间参数值 参数值 若为空 提醒输入 
            if (txtDataAB02.Text.Trim().Length == 0)
            {
                MessageBox.Show("The detection time parameter value cannot be empty, please enter!", "Prompt",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDataAB02.Focus();
                return;
            }

            #endregion

            #region 检测成功后执行写入参数操作
            try
            {

                ushort[] usWriteValue = new ushort[3];
                // Only rbDataAB00_1 is tested, so the first register is 1 when it is checked and 0
                // in every other case. The 0 comes from the newly created array.
                if (this.rbDataAB00_1.Checked == true)
                {
                    usWriteValue[0] = 1;
                }

                // Both values are scaled by 10 and rounded as in the other groups, e.g. "3.5" →
                // 35. Input above 6553.5, or text float.Parse rejects, ends in the catch with a
                // log entry and a message.
                usWriteValue[1] = Convert.ToUInt16((float.Parse(txtDataAB01.Text.Trim())) * 10);
                usWriteValue[2] = Convert.ToUInt16((float.Parse(txtDataAB02.Text.Trim())) * 10);

                if (ModbusCtrl.Instance.WriteDataRegisters(43776, usWriteValue))
                {
                    MyLog.WriteToLogList("Successful setting of protection parameters for water pipe rupture detection!");
                    MessageBox.Show("Successful setting of protection parameters for water pipe rupture detection!", "OK", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                else
                {
                    MyLog.WriteToLogList("Failed to set parameters related to water pipe rupture detection and protection!");
                    MessageBox.Show("Failed to set parameters related to water pipe rupture detection and protection!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch
            {
                MyLog.WriteToLogList("Abnormal parameter settings for water pipe rupture detection and protection!");
                MessageBox.Show("Abnormal parameter settings for water pipe rupture detection and protection!", "Exception",
                   MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

            #endregion
        }
        #endregion

        #region +-
        /// <summary>
        /// Enter moves from txtDataAB01 to txtDataAB02 with the text selected. Digits, '.', and
        /// Backspace pass, and every other character is suppressed.
        /// </summary>
        private void txtDataAB01_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.txtDataAB02.SelectAll();
                this.txtDataAB02.Focus();
            }
            else if (e.KeyChar == 8) { }
            else if ((e.KeyChar < 48 && e.KeyChar != '.') || e.KeyChar > 57)
            { //小于数字0且不等于‘.’||大于9                    
                e.KeyChar = Convert.ToChar(0);
            }
        }

        /// <summary>
        /// Last box of the pipe-rupture group. Enter puts focus on btnSetDataAB00_3, and the
        /// character filter is the same as for txtDataAB01.
        /// </summary>
        private void txtDataAB02_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.btnSetDataAB00_3.Focus();
            }
            else if (e.KeyChar == 8) { }
            else if ((e.KeyChar < 48 && e.KeyChar != '.') || e.KeyChar > 57)
            { //小于数字0且不等于‘.’||大于9                    
                e.KeyChar = Convert.ToChar(0);
            }
        }
        #endregion
    }
}
