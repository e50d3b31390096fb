/*
 * Collects PID and multi-segment pressure settings from this control's text boxes and radio
 * buttons, scales them to integer register values, and writes them to the drive over Modbus on a
 * background task. The click handler first fills blank fields with zero defaults. It then builds
 * one array per contiguous register block and, in multi-segment mode, checks terminal choices and
 * pressure ranges on the UI thread before any write starts. Writes run in a fixed order, stop at
 * the first failure, and report the result back on the UI thread through Invoke. The other
 * handlers enable group boxes to match the selected PID source, and filter key presses in numeric
 * boxes, moving focus on Enter.
 */
namespace ServoDrive
{
	using Common;
	using ModbusCom;
	using System;
	using System.Threading;
	using System.Threading.Tasks;
	using System.Windows.Forms;

	public partial class UC_PIDSetting : UserControl
    {
        /// <summary>
        /// Nothing is sent unless GlobalVar.bDeviceConnect is set. Every validation return happens
        /// before the button is disabled, so the button stays usable after those warning messages.
        /// </summary>
        private void btnSetPIDParameters_Click(object sender, EventArgs e)
        {
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("串口未连接成功，请检查串口连接！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Set when rbDataPA00_6 is checked. It decides both whether the pressure boxes are
            // defaulted and validated, and whether the terminal and segment blocks are written at
            // all.
            bool bMultiS = false;

            // Blank fields get a zero written with as many decimals as the field's scale factor
            // uses, and the default is shown in the box, so the parse below never sees an empty
            // string. Text that is not blank is not checked here: non-numeric text makes
            // float.Parse throw into the outer catch.
            if (txtDataPA01.Text.Trim().Length == 0)
                txtDataPA01.Text = "0.0";
            if (txtDataPA04.Text.Trim().Length == 0)
                txtDataPA04.Text = "0";
            if (txtDataPA05.Text.Trim().Length == 0)
                txtDataPA05.Text = "0.0";
            if (txtDataPA06.Text.Trim().Length == 0)
                txtDataPA06.Text = "0.01";
            if (txtDataPA07.Text.Trim().Length == 0)
                txtDataPA07.Text = "0.000";
            // The number of decimals shown for PA08 follows GlobalVar.VFD_P022_HZ, matching the
            // factor used when PA08 is scaled below: one decimal when it is 1, two otherwise.
            if (txtDataPA08.Text.Trim().Length == 0)
                txtDataPA08.Text = GlobalVar.VFD_P022_HZ == 1 ? "0.0" : "0.00";
            if (txtDataPA09.Text.Trim().Length == 0)
                txtDataPA09.Text = "0.0";
            if (txtDataPA10.Text.Trim().Length == 0)
                txtDataPA10.Text = "0.00";
            if (txtDataPA11.Text.Trim().Length == 0)
                txtDataPA11.Text = "0.00";
            if (txtDataPA12.Text.Trim().Length == 0)
                txtDataPA12.Text = "0.00";
            if (txtDataPA13.Text.Trim().Length == 0)
                txtDataPA13.Text = "0.00";
            if (txtDataPA15.Text.Trim().Length == 0)
                txtDataPA15.Text = "0.0";
            if (txtDataPA16.Text.Trim().Length == 0)
                txtDataPA16.Text = "0.00";
            if (txtDataPA17.Text.Trim().Length == 0)
                txtDataPA17.Text = "0.000";
            if (txtDataPA19.Text.Trim().Length == 0)
                txtDataPA19.Text = "0.0";
            if (txtDataPA20.Text.Trim().Length == 0)
                txtDataPA20.Text = "0.0";
            if (txtDataPA21.Text.Trim().Length == 0)
                txtDataPA21.Text = "0.0";
            if (txtDataPA22.Text.Trim().Length == 0)
                txtDataPA22.Text = "0.00";
            if (txtDataPA23.Text.Trim().Length == 0)
                txtDataPA23.Text = "0.00";
            if (txtDataPA24.Text.Trim().Length == 0)
                txtDataPA24.Text = "0.00";

            // Pressure boxes are defaulted only in multi-segment mode; otherwise their contents
            // are never read.
            if (rbDataPA00_6.Checked)
            {
                bMultiS = true;
                if (txtPressMultiS0.Text.Trim().Length == 0)
                    txtPressMultiS0.Text = "0.0";
                if (txtPressMultiS1.Text.Trim().Length == 0)
                    txtPressMultiS1.Text = "0.0";
                if (txtPressMultiS2.Text.Trim().Length == 0)
                    txtPressMultiS2.Text = "0.0";
                if (txtPressMultiS3.Text.Trim().Length == 0)
                    txtPressMultiS3.Text = "0.0";
                if (txtPressMultiS4.Text.Trim().Length == 0)
                    txtPressMultiS4.Text = "0.0";
                if (txtPressMultiS5.Text.Trim().Length == 0)
                    txtPressMultiS5.Text = "0.0";
                if (txtPressMultiS6.Text.Trim().Length == 0)
                    txtPressMultiS6.Text = "0.0";
                if (txtPressMultiS7.Text.Trim().Length == 0)
                    txtPressMultiS7.Text = "0.0";
                if (txtPressMultiS8.Text.Trim().Length == 0)
                    txtPressMultiS8.Text = "0.0";
                if (txtPressMultiS9.Text.Trim().Length == 0)
                    txtPressMultiS9.Text = "0.0";
                if (txtPressMultiS10.Text.Trim().Length == 0)
                    txtPressMultiS10.Text = "0.0";
                if (txtPressMultiS11.Text.Trim().Length == 0)
                    txtPressMultiS11.Text = "0.0";
                if (txtPressMultiS12.Text.Trim().Length == 0)
                    txtPressMultiS12.Text = "0.0";
                if (txtPressMultiS13.Text.Trim().Length == 0)
                    txtPressMultiS13.Text = "0.0";
                if (txtPressMultiS14.Text.Trim().Length == 0)
                    txtPressMultiS14.Text = "0.0";
                if (txtPressMultiS15.Text.Trim().Length == 0)
                    txtPressMultiS15.Text = "0.0";
            }

            // This try covers only parsing and array building on the UI thread. FormatException
            // from float.Parse and OverflowException from the Convert calls land in the catch at
            // the end. Exceptions inside the background task go to that task's own catch instead.
            try
            {
                // Ten consecutive registers written from address 64000. Element 0 is the index of
                // the checked rbDataPA00 button and stays 0 from array initialisation if none is
                // checked.
                ushort[] uPidValues0 = new ushort[10];
                if (rbDataPA00_0.Checked)
                    uPidValues0[0] = 0;
                else if (rbDataPA00_1.Checked)
                    uPidValues0[0] = 1;
                else if (rbDataPA00_2.Checked)
                    uPidValues0[0] = 2;
                else if (rbDataPA00_3.Checked)
                    uPidValues0[0] = 3;
                else if (rbDataPA00_4.Checked)
                    uPidValues0[0] = 4;
                else if (rbDataPA00_5.Checked)
                    uPidValues0[0] = 5;
                else if (rbDataPA00_6.Checked)
                    uPidValues0[0] = 6;
                else if (rbDataPA00_7.Checked)
                    uPidValues0[0] = 7;
                else if (rbDataPA00_8.Checked)
                    uPidValues0[0] = 8;

                // Decimal fields are sent as fixed-point integers: the text is multiplied by 10,
                // 100 or 1000, and Convert.ToUInt16 rounds to the nearest integer, so "12.5"
                // becomes 125. A negative result, or one above 65535, throws OverflowException.
                uPidValues0[1] = Convert.ToUInt16(float.Parse(txtDataPA01.Text.Trim()) * 10f);

                // Element 2 is the index of the checked rbDataPA02 button (0 to 9), left at 0 if
                // none is checked.
                if (rbDataPA02_0.Checked)
                    uPidValues0[2] = 0;
                else if (rbDataPA02_1.Checked)
                    uPidValues0[2] = 1;
                else if (rbDataPA02_2.Checked)
                    uPidValues0[2] = 2;
                else if (rbDataPA02_3.Checked)
                    uPidValues0[2] = 3;
                else if (rbDataPA02_4.Checked)
                    uPidValues0[2] = 4;
                else if (rbDataPA02_5.Checked)
                    uPidValues0[2] = 5;
                else if (rbDataPA02_6.Checked)
                    uPidValues0[2] = 6;
                else if (rbDataPA02_7.Checked)
                    uPidValues0[2] = 7;
                else if (rbDataPA02_8.Checked)
                    uPidValues0[2] = 8;
                else if (rbDataPA02_9.Checked)
                    uPidValues0[2] = 9;

                // Element 3 is 1 only when rbDataPA03_1 is checked; otherwise it keeps the array's
                // default 0.
                if (rbDataPA03_1.Checked)
                    uPidValues0[3] = 1;

                // PA04 is parsed directly as an integer, so text with a decimal point, such as
                // "1.5", throws FormatException instead of being rounded.
                uPidValues0[4] = (ushort)Convert.ToUInt16(txtDataPA04.Text.Trim());
                uPidValues0[5] = Convert.ToUInt16(float.Parse(txtDataPA05.Text.Trim()) * 10f);
                uPidValues0[6] = Convert.ToUInt16(float.Parse(txtDataPA06.Text.Trim()) * 100f);
                uPidValues0[7] = Convert.ToUInt16(float.Parse(txtDataPA07.Text.Trim()) * 1000f);
                // The scale here matches the decimals used for the PA08 default: with VFD_P022_HZ
                // equal to 1, "50.0" becomes 500; otherwise "50.00" becomes 5000.
                uPidValues0[8] = GlobalVar.VFD_P022_HZ == 1 ? Convert.ToUInt16(float.Parse(txtDataPA08.Text.Trim()) * 10f) : Convert.ToUInt16(float.Parse(txtDataPA08.Text.Trim()) * 100f);
                uPidValues0[9] = Convert.ToUInt16(float.Parse(txtDataPA09.Text.Trim()) * 10f);

                // Four registers written from address 64010. Index 0 holds PA10 and index 3 holds
                // PA13.
                ushort[] uPidValues10_13 = new ushort[4];
                uPidValues10_13[0] = Convert.ToUInt16(float.Parse(txtDataPA10.Text.Trim()) * 100f);
                uPidValues10_13[1] = Convert.ToUInt16(float.Parse(txtDataPA11.Text.Trim()) * 100f);
                uPidValues10_13[2] = Convert.ToUInt16(float.Parse(txtDataPA12.Text.Trim()) * 100f);
                uPidValues10_13[3] = Convert.ToUInt16(float.Parse(txtDataPA13.Text.Trim()) * 100f);

                // Eleven registers written from address 64015. Indexes 0 to 10 hold PA15 to PA25,
                // so nothing at 64014 is written by this method.
                ushort[] uPidValues15_25 = new ushort[11];
                uPidValues15_25[0] = Convert.ToUInt16(float.Parse(txtDataPA15.Text.Trim()) * 10f);
                uPidValues15_25[1] = Convert.ToUInt16(float.Parse(txtDataPA16.Text.Trim()) * 100f);
                uPidValues15_25[2] = Convert.ToUInt16(float.Parse(txtDataPA17.Text.Trim()) * 1000f);
                // Element 3 is 1, 2 or 3 from the checked rbDataPA18 button, or 0 if none of them
                // is checked.
                if (rbDataPA18_1.Checked)
                    uPidValues15_25[3] = 1;
                else if (rbDataPA18_2.Checked)
                    uPidValues15_25[3] = 2;
                else if (rbDataPA18_3.Checked)
                    uPidValues15_25[3] = 3;
                uPidValues15_25[4] = Convert.ToUInt16(float.Parse(txtDataPA19.Text.Trim()) * 10f);
                uPidValues15_25[5] = Convert.ToUInt16(float.Parse(txtDataPA20.Text.Trim()) * 10f);
                uPidValues15_25[6] = Convert.ToUInt16(float.Parse(txtDataPA21.Text.Trim()) * 10f);
                uPidValues15_25[7] = Convert.ToUInt16(float.Parse(txtDataPA22.Text.Trim()) * 100f);
                uPidValues15_25[8] = Convert.ToUInt16(float.Parse(txtDataPA23.Text.Trim()) * 100f);
                uPidValues15_25[9] = Convert.ToUInt16(float.Parse(txtDataPA24.Text.Trim()) * 100f);

                // PA25 packs two radio choices into one decimal number. rbDataPA25_1X adds 10 and
                // rbDataPA25_X1 adds 1, so both checked gives 11 and neither gives 0.
                int p = 0;
                if (rbDataPA25_X1.Checked)
                    p = 1;

                int s = 0;
                if (rbDataPA25_1X.Checked)
                    s = 10;
                uPidValues15_25[10] = (ushort)(s + p);

                // A single register, written separately to address 64028.
                ushort uPidPA28 = 0;
                if (rbDataPA28_1.Checked)
                    uPidPA28 = 1;

                // The three multi-segment arrays are allocated even when bMultiS is false, so the
                // task closure always has them. They are sent only in multi-segment mode.
                ushort[] uP4Values = new ushort[8];
                ushort[] uPC00Values = new ushort[12];
                ushort[] uPC12Values = new ushort[4];
                if (bMultiS)
                {
                    // Each combo's SelectedIndex picks one of eight terminal slots: index 0 means
                    // none, and index k fills element k-1. The terminals chosen for the 8, 4, 2
                    // and 1 address combos get codes 15, 14, 13 and 12. For example, sel8 = 3 and
                    // sel1 = 5 give {0,0,15,0,12,0,0,0}. All eight slots are written, so any slot
                    // not chosen is set to 0 on the drive.
                    int sel8 = cmbMultiSAddr8.SelectedIndex;
                    int sel4 = cmbMultiSAddr4.SelectedIndex;
                    int sel2 = cmbMultiSAddr2.SelectedIndex;
                    int sel1 = cmbMultiSAddr1.SelectedIndex;
                    if (sel8 > 0)
                        uP4Values[sel8 - 1] = 15;
                    // Each selection is compared only with those assigned before it, which
                    // together covers every pair. The > 0 guards skip unselected combos, so two
                    // "none" choices never count as a clash.
                    if (sel4 > 0)
                    {
                        if (sel4 == sel8)
                        {
                            System.Windows.Forms.MessageBox.Show("多段地址端子选择不能相同！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        uP4Values[sel4 - 1] = 14;
                    }
                    if (sel2 > 0)
                    {
                        if (sel2 == sel8 || sel2 == sel4)
                        {
                            System.Windows.Forms.MessageBox.Show("多段地址端子选择不能相同！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        uP4Values[sel2 - 1] = 13;
                    }
                    if (sel1 > 0)
                    {
                        if (sel1 == sel8 || sel1 == sel4 || sel1 == sel2)
                        {
                            System.Windows.Forms.MessageBox.Show("多段地址端子选择不能相同！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        uP4Values[sel1 - 1] = 12;
                    }

                    // Pressures are parsed as signed tenths and must lie within -1000..1000 after
                    // scaling, that is -100.0 to 100.0 as typed. A value beyond the short range,
                    // such as "5000" (50000), throws OverflowException in Convert.ToInt16 before
                    // this check runs and ends in the outer catch.
                    short[] uValues = new short[16];
                    uValues[0] = Convert.ToInt16(float.Parse(txtPressMultiS0.Text.Trim()) * 10);
                    // Out of range: warn, select the offending box for re-entry, and return before
                    // any write or button change.
                    if (uValues[0] < -1000 || uValues[0] > 1000)
                    {
                        MessageBox.Show("0段压力设定值超出范围！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtPressMultiS0.SelectAll();
                        txtPressMultiS0.Focus();
                        return;
                    }
                    uValues[1] = Convert.ToInt16(float.Parse(txtPressMultiS1.Text.Trim()) * 10);
                    if (uValues[1] < -1000 || uValues[1] > 1000)
                    {
                        MessageBox.Show("1段压力设定值超出范围！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtPressMultiS1.SelectAll();
                        txtPressMultiS1.Focus();
                        return;
                    }
                    uValues[2] = Convert.ToInt16(float.Parse(txtPressMultiS2.Text.Trim()) * 10);
                    if (uValues[2] < -1000 || uValues[2] > 1000)
                    {
                        MessageBox.Show("2段压力设定值超出范围！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtPressMultiS2.SelectAll();
                        txtPressMultiS2.Focus();
                        return;
                    }
                    uValues[3] = Convert.ToInt16(float.Parse(txtPressMultiS3.Text.Trim()) * 10);
                    if (uValues[3] < -1000 || uValues[3] > 1000)
                    {
                        MessageBox.Show("3段压力设定值超出范围！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtPressMultiS3.SelectAll();
                        txtPressMultiS3.Focus();
                        return;
                    }
                    uValues[4] = Convert.ToInt16(float.Parse(txtPressMultiS4.Text.Trim()) * 10);
                    if (uValues[4] < -1000 || uValues[4] > 1000)
                    {
                        MessageBox.Show("4段压力设定值超出范围！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtPressMultiS4.SelectAll();
                        txtPressMultiS4.Focus();
                        return;
                    }
                    uValues[5] = Convert.ToInt16(float.Parse(txtPressMultiS5.Text.Trim()) * 10);
                    if (uValues[5] < -1000 || uValues[5] > 1000)
                    {
                        MessageBox.Show("5段压力设定值超出范围！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtPressMultiS5.SelectAll();
                        txtPressMultiS5.Focus();
                        return;
                    }
                    uValues[6] = Convert.ToInt16(float.Parse(txtPressMultiS6.Text.Trim()) * 10);
                    if (uValues[6] < -1000 || uValues[6] > 1000)
                    {
                        MessageBox.Show("6段压力设定值超出范围！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtPressMultiS6.SelectAll();
                        txtPressMultiS6.Focus();
                        return;
                    }
                    uValues[7] = Convert.ToInt16(float.Parse(txtPressMultiS7.Text.Trim()) * 10);
                    if (uValues[7] < -1000 || uValues[7] > 1000)
                    {
                        MessageBox.Show("7段压力设定值超出范围！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtPressMultiS7.SelectAll();
                        txtPressMultiS7.Focus();
                        return;
                    }
                    uValues[8] = Convert.ToInt16(float.Parse(txtPressMultiS8.Text.Trim()) * 10);
                    if (uValues[8] < -1000 || uValues[8] > 1000)
                    {
                        MessageBox.Show("8段压力设定值超出范围！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtPressMultiS8.SelectAll();
                        txtPressMultiS8.Focus();
                        return;
                    }
                    uValues[9] = Convert.ToInt16(float.Parse(txtPressMultiS9.Text.Trim()) * 10);
                    if (uValues[9] < -1000 || uValues[9] > 1000)
                    {
                        MessageBox.Show("9段压力设定值超出范围！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtPressMultiS9.SelectAll();
                        txtPressMultiS9.Focus();
                        return;
                    }
                    uValues[10] = Convert.ToInt16(float.Parse(txtPressMultiS10.Text.Trim()) * 10);
                    if (uValues[10] < -1000 || uValues[10] > 1000)
                    {
                        MessageBox.Show("10段压力设定值超出范围！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtPressMultiS10.SelectAll();
                        txtPressMultiS10.Focus();
                        return;
                    }
                    uValues[11] = Convert.ToInt16(float.Parse(txtPressMultiS11.Text.Trim()) * 10);
                    if (uValues[11] < -1000 || uValues[11] > 1000)
                    {
                        MessageBox.Show("11段压力设定值超出范围！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtPressMultiS11.SelectAll();
                        txtPressMultiS11.Focus();
                        return;
                    }
                    uValues[12] = Convert.ToInt16(float.Parse(txtPressMultiS12.Text.Trim()) * 10);
                    if (uValues[12] < -1000 || uValues[12] > 1000)
                    {
                        MessageBox.Show("12段压力设定值超出范围！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtPressMultiS12.SelectAll();
                        txtPressMultiS12.Focus();
                        return;
                    }
                    uValues[13] = Convert.ToInt16(float.Parse(txtPressMultiS13.Text.Trim()) * 10);
                    if (uValues[13] < -1000 || uValues[13] > 1000)
                    {
                        MessageBox.Show("13段压力设定值超出范围！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtPressMultiS13.SelectAll();
                        txtPressMultiS13.Focus();
                        return;
                    }
                    uValues[14] = Convert.ToInt16(float.Parse(txtPressMultiS14.Text.Trim()) * 10);
                    if (uValues[14] < -1000 || uValues[14] > 1000)
                    {
                        MessageBox.Show("14段压力设定值超出范围！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtPressMultiS14.SelectAll();
                        txtPressMultiS14.Focus();
                        return;
                    }
                    uValues[15] = Convert.ToInt16(float.Parse(txtPressMultiS15.Text.Trim()) * 10);
                    if (uValues[15] < -1000 || uValues[15] > 1000)
                    {
                        MessageBox.Show("15段压力设定值超出范围！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtPressMultiS15.SelectAll();
                        txtPressMultiS15.Focus();
                        return;
                    }

                    // The 16 segments are split over two blocks: 12 written from 64512 and 4
                    // written from 64524. Casting short to ushort keeps the two's-complement bits,
                    // so -50.0 becomes -500 and is sent as 65036.
                    for (int i = 0; i < 12; i++)
                        uPC00Values[i] = (ushort)uValues[i];

                    for (int i = 0; i < 4; i++)
                        uPC12Values[i] = (ushort)uValues[12 + i];
                }

                // Disabled only after all validation passes, so a second click cannot start an
                // overlapping write sequence. Both paths inside the task re-enable it through
                // Invoke.
                this.btnSetPIDParameters.Enabled = false;

                // The Modbus writes run on a pool thread so the UI stays responsive. The arrays
                // the closure uses are fully built before the task starts and are not changed
                // afterwards.
                Task.Factory.StartNew(() =>
                {
                    try
                    {
                        // bSucc chains the writes: each later write runs only if every earlier one
                        // succeeded, so the first failure is the only one logged and the rest are
                        // skipped. Thread.Sleep(20) puts a 20 ms gap between consecutive requests.
                        bool bSucc = true;
                        if (!ModbusCtrl.Instance.WriteDataRegisters(64000, uPidValues0))
                        {
                            bSucc = false;
                            MyLog.WriteToLogList("写入PID相关参数值[PA组FA00~FA09]失败！");
                        }
                        if (bSucc)
                        {
                            Thread.Sleep(20);
                            if (!ModbusCtrl.Instance.WriteDataRegisters(64010, uPidValues10_13))
                            {
                                bSucc = false;
                                MyLog.WriteToLogList("写入PID相关参数值[PA组FA10~FA13]失败！");
                            }
                        }
                        if (bSucc)
                        {
                            Thread.Sleep(20);
                            // The three PA blocks are sent as separate writes. Registers 64014,
                            // 64026 and 64027 fall outside them and are not written here.
                            if (!ModbusCtrl.Instance.WriteDataRegisters(64015, uPidValues15_25))
                            {
                                bSucc = false;
                                MyLog.WriteToLogList("写入PID相关参数值[PA组FA15~FA25]失败！");
                            }
                        }
                        if (bSucc)
                        {
                            Thread.Sleep(20);
                            // PA28 is a single value, so it uses the one-register write rather
                            // than the block write.
                            if (!ModbusCtrl.Instance.WriteDataOneRegister(64028, uPidPA28))
                            {
                                bSucc = false;
                                MyLog.WriteToLogList("写入PID停机运算参数值[FA28]失败！");
                            }
                        }

                        // The terminal block is written before the segment values. These writes
                        // happen only in multi-segment mode and only if all PA writes succeeded.
                        if (bMultiS)
                        {
                            if (bSucc)
                            {
                                Thread.Sleep(20);
                                if (!ModbusCtrl.Instance.WriteDataRegisters(62464, uP4Values))
                                {
                                    bSucc = false;
                                    MyLog.WriteToLogList("写入输入端子相关参数值[P4组P400~P407]失败！");
                                }

                                if (bSucc)
                                {
                                    Thread.Sleep(20);
                                    if (!ModbusCtrl.Instance.WriteDataRegisters(64512, uPC00Values))
                                    {
                                        bSucc = false;
                                        MyLog.WriteToLogList("写入多段指令相关参数值[PC组FC00~FC11]失败！");
                                    }
                                }

                                if (bSucc)
                                {
                                    Thread.Sleep(20);
                                    if (!ModbusCtrl.Instance.WriteDataRegisters(64524, uPC12Values))
                                    {
                                        bSucc = false;
                                        MyLog.WriteToLogList("写入多段指令相关参数值[PC组FC12~FC15]失败！");
                                    }
                                }
                            }
                        }

                        // Control and MessageBox calls must run on the UI thread, so the result is
                        // marshalled with Invoke. Invoke blocks the task until the message box is
                        // dismissed.
                        this.Invoke(new Action(() =>
                        {
                            this.btnSetPIDParameters.Enabled = true;
                            if (bSucc)
                            {
                                MyLog.WriteToLogList("PID相关参数设置成功!");
                                MessageBox.Show("PID相关参数设置成功!", "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                MyLog.WriteToLogList("PID相关参数设置失败!");
                                MessageBox.Show("PID相关参数设置失败!", "失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }));
                    }
                    catch
                    {
                        // An exception raised inside the task is caught here without logging. The
                        // handler only re-enables the button and shows a generic error.
                        this.Invoke(new Action(() =>
                        {
                            this.btnSetPIDParameters.Enabled = true;
                            MessageBox.Show("PID相关参数设置异常!", "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }));
                    }
                });
            }
            catch (Exception ex)
            {
                // The full exception text is logged here, but the user sees only a generic
                // message. The button is normally still enabled at this point, since it is
                // disabled only after all parsing is done.
                MyLog.WriteToLogList("PID相关参数设置异常:" + ex.ToString());
                this.btnSetPIDParameters.Enabled = true;
                MessageBox.Show("PID相关参数设置异常!", "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Runs on both check and uncheck, so gbPIDSetValue stays enabled exactly while option 0 is
        /// selected.
        /// </summary>
        private void rbDataPA00_0_CheckedChanged(object sender, EventArgs e)
        {
            if (rbDataPA00_0.Checked)
                this.gbPIDSetValue.Enabled = true;
            else
                this.gbPIDSetValue.Enabled = false;
        }

        /// <summary>
        /// Ties gbMultiSegment to the same radio button that sets bMultiS. The group is editable
        /// only when its values will actually be sent.
        /// </summary>
        private void rbDataPA00_6_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbDataPA00_6.Checked)
                this.gbMultiSegment.Enabled = true;
            else
                this.gbMultiSegment.Enabled = false;
        }

        /// <summary>
        /// Allows digits, '.', and backspace; any other key is replaced with '\0', which the
        /// TextBox ignores. '-' is below '0', so negative values cannot be typed here. The count of
        /// dots is not limited: "1.2.3" passes this filter, but float.Parse later throws on it.
        /// Enter moves focus to txtDataPA05.
        /// </summary>
        private void txtDataPA01_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r')
            {
                if ((e.KeyChar != '\b') && (e.KeyChar < '0' && e.KeyChar != '.' || e.KeyChar > '9'))
                    e.KeyChar = Convert.ToChar(0);
            }
            else
            {
                this.txtDataPA05.SelectAll();
                this.txtDataPA05.Focus();
            }
        }

		/// <summary>
		/// Same filter as for PA01, but '-' is also allowed because segment pressures may be
		/// negative down to -100.0. A letter such as 'a' is above '9' and is rejected. Enter
		/// selects and focuses the next segment box, txtPressMultiS1.
		/// </summary>
		private void txtPressMultiS0_KeyPress(object sender, KeyPressEventArgs e)
		{
            if (e.KeyChar != '\r')
            {
                if ((e.KeyChar != '\b') && (e.KeyChar < '0' && e.KeyChar != '-' && e.KeyChar != '.' || e.KeyChar > '9'))
                    e.KeyChar = Convert.ToChar(0);
            }
            else
            {
                this.txtPressMultiS1.SelectAll();
                this.txtPressMultiS1.Focus();
            }
		}

		/// <summary>
		/// Same filter, accepting signs; Enter moves focus to segment 2.
		/// </summary>
		private void txtPressMultiS1_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != '\r')
			{
				if ((e.KeyChar != '\b') && (e.KeyChar < '0' && e.KeyChar != '-' && e.KeyChar != '.' || e.KeyChar > '9'))
					e.KeyChar = Convert.ToChar(0);
			}
			else
			{
				this.txtPressMultiS2.SelectAll();
				this.txtPressMultiS2.Focus();
			}
		}

		/// <summary>
		/// Same filter; Enter moves focus to segment 3.
		/// </summary>
		private void txtPressMultiS2_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != '\r')
			{
				if ((e.KeyChar != '\b') && (e.KeyChar < '0' && e.KeyChar != '-' && e.KeyChar != '.' || e.KeyChar > '9'))
					e.KeyChar = Convert.ToChar(0);
			}
			else
			{
				this.txtPressMultiS3.SelectAll();
				this.txtPressMultiS3.Focus();
			}
		}

		/// <summary>
		/// Same filter; Enter moves focus to segment 4.
		/// </summary>
		private void txtPressMultiS3_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != '\r')
			{
				if ((e.KeyChar != '\b') && (e.KeyChar < '0' && e.KeyChar != '-' && e.KeyChar != '.' || e.KeyChar > '9'))
					e.KeyChar = Convert.ToChar(0);
			}
			else
			{
				this.txtPressMultiS4.SelectAll();
				this.txtPressMultiS4.Focus();
			}
		}

		/// <summary>
		/// Same filter; Enter moves focus to segment 5.
		/// </summary>
		private void txtPressMultiS4_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != '\r')
			{
				if ((e.KeyChar != '\b') && (e.KeyChar < '0' && e.KeyChar != '-' && e.KeyChar != '.' || e.KeyChar > '9'))
					e.KeyChar = Convert.ToChar(0);
			}
			else
			{
				this.txtPressMultiS5.SelectAll();
				this.txtPressMultiS5.Focus();
			}
		}

		/// <summary>
		/// Same filter; Enter moves focus to segment 6.
		/// </summary>
		private void txtPressMultiS5_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != '\r')
			{
				if ((e.KeyChar != '\b') && (e.KeyChar < '0' && e.KeyChar != '-' && e.KeyChar != '.' || e.KeyChar > '9'))
					e.KeyChar = Convert.ToChar(0);
			}
			else
			{
				this.txtPressMultiS6.SelectAll();
				this.txtPressMultiS6.Focus();
			}
		}

		/// <summary>
		/// Same filter; Enter moves focus to segment 7.
		/// </summary>
		private void txtPressMultiS6_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != '\r')
			{
				if ((e.KeyChar != '\b') && (e.KeyChar < '0' && e.KeyChar != '-' && e.KeyChar != '.' || e.KeyChar > '9'))
					e.KeyChar = Convert.ToChar(0);
			}
			else
			{
				this.txtPressMultiS7.SelectAll();
				this.txtPressMultiS7.Focus();
			}
		}

		/// <summary>
		/// Same filter; Enter moves focus to segment 8.
		/// </summary>
		private void txtPressMultiS7_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != '\r')
			{
				if ((e.KeyChar != '\b') && (e.KeyChar < '0' && e.KeyChar != '-' && e.KeyChar != '.' || e.KeyChar > '9'))
					e.KeyChar = Convert.ToChar(0);
			}
			else
			{
				this.txtPressMultiS8.SelectAll();
				this.txtPressMultiS8.Focus();
			}
		}

		/// <summary>
		/// Same filter; Enter moves focus to segment 9.
		/// </summary>
		private void txtPressMultiS8_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != '\r')
			{
				if ((e.KeyChar != '\b') && (e.KeyChar < '0' && e.KeyChar != '-' && e.KeyChar != '.' || e.KeyChar > '9'))
					e.KeyChar = Convert.ToChar(0);
			}
			else
			{
				this.txtPressMultiS9.SelectAll();
				this.txtPressMultiS9.Focus();
			}
		}

		/// <summary>
		/// Same filter; Enter moves focus to segment 10.
		/// </summary>
		private void txtPressMultiS9_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != '\r')
			{
				if ((e.KeyChar != '\b') && (e.KeyChar < '0' && e.KeyChar != '-' && e.KeyChar != '.' || e.KeyChar > '9'))
					e.KeyChar = Convert.ToChar(0);
			}
			else
			{
				this.txtPressMultiS10.SelectAll();
				this.txtPressMultiS10.Focus();
			}
		}

		/// <summary>
		/// Same filter; Enter moves focus to segment 11.
		/// </summary>
		private void txtPressMultiS10_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != '\r')
			{
				if ((e.KeyChar != '\b') && (e.KeyChar < '0' && e.KeyChar != '-' && e.KeyChar != '.' || e.KeyChar > '9'))
					e.KeyChar = Convert.ToChar(0);
			}
			else
			{
				this.txtPressMultiS11.SelectAll();
				this.txtPressMultiS11.Focus();
			}
		}

		/// <summary>
		/// Same filter; Enter moves focus to segment 12, the first value of the second segment
		/// block.
		/// </summary>
		private void txtPressMultiS11_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != '\r')
			{
				if ((e.KeyChar != '\b') && (e.KeyChar < '0' && e.KeyChar != '-' && e.KeyChar != '.' || e.KeyChar > '9'))
					e.KeyChar = Convert.ToChar(0);
			}
			else
			{
				this.txtPressMultiS12.SelectAll();
				this.txtPressMultiS12.Focus();
			}
		}

		/// <summary>
		/// Same filter; Enter moves focus to segment 13.
		/// </summary>
		private void txtPressMultiS12_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != '\r')
			{
				if ((e.KeyChar != '\b') && (e.KeyChar < '0' && e.KeyChar != '-' && e.KeyChar != '.' || e.KeyChar > '9'))
					e.KeyChar = Convert.ToChar(0);
			}
			else
			{
				this.txtPressMultiS13.SelectAll();
				this.txtPressMultiS13.Focus();
			}
		}
	}
}
