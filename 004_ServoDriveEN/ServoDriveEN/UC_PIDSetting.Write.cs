/*
 * Writes the PID settings page to the drive. One click handler turns the page's text boxes and
 * radio buttons into Modbus holding-register blocks and sends them, and small handlers decide
 * which group boxes are editable and filter keystrokes in the numeric boxes. The click handler
 * fills blank boxes with defaults, then parses, scales and checks every value on the UI thread
 * before anything is sent. The writes run on a background task through ModbusCtrl.Instance, one
 * block after another with a 20 ms pause, and stop at the first failure. The result is logged
 * through MyLog and shown on the UI thread via Invoke, which also re-enables the button that was
 * disabled while the writes ran.
 */
namespace ServoDriveEN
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
        /// Sends the PA group to the drive, and in multi-segment mode also the P4 and PC groups.
        /// Validation and conversion errors either return or reach the outer catch before any
        /// register is written. Communication starts only after the button is disabled.
        /// </summary>
        private void btnSetPIDParameters_Click(object sender, EventArgs e)
        {
            // Without a connection nothing is parsed or written; showing the message is the only
            // effect.
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("Serial port connection not successful, please check the serial port connection!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // Set to true only when mode radio rbDataPA00_6 is checked. It decides whether the
                // segment boxes are defaulted and checked here, and whether the task writes the P4
                // and PC blocks.
                bool bMultiS = false;
                // A blank box gets a default written back into the control, so the user sees what
                // was sent and float.Parse below never gets an empty string. Each default has as
                // many decimals as that box's scale factor, and PA06's default "0.01" becomes
                // register value 1 after its ×100 scaling.
                if (this.txtDataPA01.Text.Trim().Length == 0)
                {
                    this.txtDataPA01.Text = "0.0";
                }
                if (this.txtDataPA04.Text.Trim().Length == 0)
                {
                    this.txtDataPA04.Text = "0";
                }
                if (this.txtDataPA05.Text.Trim().Length == 0)
                {
                    this.txtDataPA05.Text = "0.0";
                }
                if (this.txtDataPA06.Text.Trim().Length == 0)
                {
                    this.txtDataPA06.Text = "0.01";
                }
                if (this.txtDataPA07.Text.Trim().Length == 0)
                {
                    this.txtDataPA07.Text = "0.000";
                }
                if (this.txtDataPA08.Text.Trim().Length == 0)
                {
                    // PA08 has one decimal when GlobalVar.VFD_P022_HZ is 1 and two otherwise,
                    // matching the ×10 or ×100 choice where uPidValues0[8] is built.
                    this.txtDataPA08.Text = (GlobalVar.VFD_P022_HZ == 1) ? "0.0" : "0.00";
                }
                if (this.txtDataPA09.Text.Trim().Length == 0)
                {
                    this.txtDataPA09.Text = "0.0";
                }
                if (this.txtDataPA10.Text.Trim().Length == 0)
                {
                    this.txtDataPA10.Text = "0.00";
                }
                if (this.txtDataPA11.Text.Trim().Length == 0)
                {
                    this.txtDataPA11.Text = "0.00";
                }
                if (this.txtDataPA12.Text.Trim().Length == 0)
                {
                    this.txtDataPA12.Text = "0.00";
                }
                if (this.txtDataPA13.Text.Trim().Length == 0)
                {
                    this.txtDataPA13.Text = "0.00";
                }
                if (this.txtDataPA15.Text.Trim().Length == 0)
                {
                    this.txtDataPA15.Text = "0.0";
                }
                if (this.txtDataPA16.Text.Trim().Length == 0)
                {
                    this.txtDataPA16.Text = "0.00";
                }
                if (this.txtDataPA17.Text.Trim().Length == 0)
                {
                    this.txtDataPA17.Text = "0.000";
                }
                if (this.txtDataPA19.Text.Trim().Length == 0)
                {
                    this.txtDataPA19.Text = "0.0";
                }
                if (this.txtDataPA20.Text.Trim().Length == 0)
                {
                    this.txtDataPA20.Text = "0.0";
                }
                if (this.txtDataPA21.Text.Trim().Length == 0)
                {
                    this.txtDataPA21.Text = "0.0";
                }
                if (this.txtDataPA22.Text.Trim().Length == 0)
                {
                    this.txtDataPA22.Text = "0.00";
                }
                if (this.txtDataPA23.Text.Trim().Length == 0)
                {
                    this.txtDataPA23.Text = "0.00";
                }
                if (this.txtDataPA24.Text.Trim().Length == 0)
                {
                    this.txtDataPA24.Text = "0.00";
                }
                // The sixteen segment boxes are defaulted only in multi-segment mode; in every
                // other mode their contents are not read.
                if (this.rbDataPA00_6.Checked)
                {
                    bMultiS = true;
                    if (this.txtPressMultiS0.Text.Trim().Length == 0)
                    {
                        this.txtPressMultiS0.Text = "0.0";
                    }
                    if (this.txtPressMultiS1.Text.Trim().Length == 0)
                    {
                        this.txtPressMultiS1.Text = "0.0";
                    }
                    if (this.txtPressMultiS2.Text.Trim().Length == 0)
                    {
                        this.txtPressMultiS2.Text = "0.0";
                    }
                    if (this.txtPressMultiS3.Text.Trim().Length == 0)
                    {
                        this.txtPressMultiS3.Text = "0.0";
                    }
                    if (this.txtPressMultiS4.Text.Trim().Length == 0)
                    {
                        this.txtPressMultiS4.Text = "0.0";
                    }
                    if (this.txtPressMultiS5.Text.Trim().Length == 0)
                    {
                        this.txtPressMultiS5.Text = "0.0";
                    }
                    if (this.txtPressMultiS6.Text.Trim().Length == 0)
                    {
                        this.txtPressMultiS6.Text = "0.0";
                    }
                    if (this.txtPressMultiS7.Text.Trim().Length == 0)
                    {
                        this.txtPressMultiS7.Text = "0.0";
                    }
                    if (this.txtPressMultiS8.Text.Trim().Length == 0)
                    {
                        this.txtPressMultiS8.Text = "0.0";
                    }
                    if (this.txtPressMultiS9.Text.Trim().Length == 0)
                    {
                        this.txtPressMultiS9.Text = "0.0";
                    }
                    if (this.txtPressMultiS10.Text.Trim().Length == 0)
                    {
                        this.txtPressMultiS10.Text = "0.0";
                    }
                    if (this.txtPressMultiS11.Text.Trim().Length == 0)
                    {
                        this.txtPressMultiS11.Text = "0.0";
                    }
                    if (this.txtPressMultiS12.Text.Trim().Length == 0)
                    {
                        this.txtPressMultiS12.Text = "0.0";
                    }
                    if (this.txtPressMultiS13.Text.Trim().Length == 0)
                    {
                        this.txtPressMultiS13.Text = "0.0";
                    }
                    if (this.txtPressMultiS14.Text.Trim().Length == 0)
                    {
                        this.txtPressMultiS14.Text = "0.0";
                    }
                    if (this.txtPressMultiS15.Text.Trim().Length == 0)
                    {
                        this.txtPressMultiS15.Text = "0.0";
                    }
                }
                // Text that is not a number makes float.Parse throw FormatException. A value that
                // is negative or above 65535 after scaling makes the Convert calls throw
                // OverflowException. Both jump to the outer catch before anything is sent.
                try
                {
                    // Ten consecutive registers starting at 0xFA00, one for each parameter PA00 to
                    // PA09 in order. A slot whose radio group has nothing checked keeps the
                    // array's default 0.
                    ushort[] uPidValues0 = new ushort[10];
                    // PA00 holds the number of the checked mode radio, 0 to 8.
                    if (this.rbDataPA00_0.Checked)
                    {
                        uPidValues0[0] = 0;
                    }
                    else if (this.rbDataPA00_1.Checked)
                    {
                        uPidValues0[0] = 1;
                    }
                    else if (this.rbDataPA00_2.Checked)
                    {
                        uPidValues0[0] = 2;
                    }
                    else if (this.rbDataPA00_3.Checked)
                    {
                        uPidValues0[0] = 3;
                    }
                    else if (this.rbDataPA00_4.Checked)
                    {
                        uPidValues0[0] = 4;
                    }
                    else if (this.rbDataPA00_5.Checked)
                    {
                        uPidValues0[0] = 5;
                    }
                    else if (this.rbDataPA00_6.Checked)
                    {
                        uPidValues0[0] = 6;
                    }
                    else if (this.rbDataPA00_7.Checked)
                    {
                        uPidValues0[0] = 7;
                    }
                    else if (this.rbDataPA00_8.Checked)
                    {
                        uPidValues0[0] = 8;
                    }
                    // Decimal entries become integers by their number of decimals, so "12.5" × 10
                    // gives 125. Convert.ToUInt16 rounds instead of truncating, so a float product
                    // that lands just off a whole number, such as 0.07 × 100, still gives 7.
                    uPidValues0[1] = Convert.ToUInt16(float.Parse(this.txtDataPA01.Text.Trim()) * 10f);
                    // PA02 holds the number of the checked radio in its group, 0 to 9.
                    if (this.rbDataPA02_0.Checked)
                    {
                        uPidValues0[2] = 0;
                    }
                    else if (this.rbDataPA02_1.Checked)
                    {
                        uPidValues0[2] = 1;
                    }
                    else if (this.rbDataPA02_2.Checked)
                    {
                        uPidValues0[2] = 2;
                    }
                    else if (this.rbDataPA02_3.Checked)
                    {
                        uPidValues0[2] = 3;
                    }
                    else if (this.rbDataPA02_4.Checked)
                    {
                        uPidValues0[2] = 4;
                    }
                    else if (this.rbDataPA02_5.Checked)
                    {
                        uPidValues0[2] = 5;
                    }
                    else if (this.rbDataPA02_6.Checked)
                    {
                        uPidValues0[2] = 6;
                    }
                    else if (this.rbDataPA02_7.Checked)
                    {
                        uPidValues0[2] = 7;
                    }
                    else if (this.rbDataPA02_8.Checked)
                    {
                        uPidValues0[2] = 8;
                    }
                    else if (this.rbDataPA02_9.Checked)
                    {
                        uPidValues0[2] = 9;
                    }
                    // PA03 is 1 only when rbDataPA03_1 is checked and otherwise stays 0.
                    if (this.rbDataPA03_1.Checked)
                    {
                        uPidValues0[3] = 1;
                    }
                    // PA04 is a whole-number entry with no scaling, and text with a decimal point
                    // makes Convert.ToUInt16 throw FormatException.
                    uPidValues0[4] = Convert.ToUInt16(this.txtDataPA04.Text.Trim());
                    uPidValues0[5] = Convert.ToUInt16(float.Parse(this.txtDataPA05.Text.Trim()) * 10f);
                    uPidValues0[6] = Convert.ToUInt16(float.Parse(this.txtDataPA06.Text.Trim()) * 100f);
                    uPidValues0[7] = Convert.ToUInt16(float.Parse(this.txtDataPA07.Text.Trim()) * 1000f);
                    // When VFD_P022_HZ is 1, "50.0" becomes 500; otherwise "50.00" becomes 5000.
                    uPidValues0[8] = (GlobalVar.VFD_P022_HZ == 1) ? Convert.ToUInt16((float)(float.Parse(this.txtDataPA08.Text.Trim()) * 10f)) : Convert.ToUInt16((float)(float.Parse(this.txtDataPA08.Text.Trim()) * 100f));
                    uPidValues0[9] = Convert.ToUInt16(float.Parse(this.txtDataPA09.Text.Trim()) * 10f);
                    // Sent as its own block at 0xFA0A. The addresses use the hex low byte of the
                    // parameter number, so PA10 is 0x0A, and this block covers PA10 to PA13.
                    ushort[] uPidValues10_13 = new ushort[4];
                    uPidValues10_13[0] = Convert.ToUInt16(float.Parse(this.txtDataPA10.Text.Trim()) * 100f);
                    uPidValues10_13[1] = Convert.ToUInt16(float.Parse(this.txtDataPA11.Text.Trim()) * 100f);
                    uPidValues10_13[2] = Convert.ToUInt16(float.Parse(this.txtDataPA12.Text.Trim()) * 100f);
                    uPidValues10_13[3] = Convert.ToUInt16(float.Parse(this.txtDataPA13.Text.Trim()) * 100f);
                    // Eleven registers from 0xFA0F, that is PA15 (0x0F) through PA25 (0x19). PA14
                    // falls between the blocks, so this method never writes it.
                    ushort[] uPidValues15_25 = new ushort[11];
                    uPidValues15_25[0] = Convert.ToUInt16(float.Parse(this.txtDataPA15.Text.Trim()) * 10f);
                    uPidValues15_25[1] = Convert.ToUInt16(float.Parse(this.txtDataPA16.Text.Trim()) * 100f);
                    uPidValues15_25[2] = Convert.ToUInt16(float.Parse(this.txtDataPA17.Text.Trim()) * 1000f);
                    // PA18 is 1, 2 or 3 from its radios, and 0 when none of those three is
                    // checked.
                    if (this.rbDataPA18_1.Checked)
                    {
                        uPidValues15_25[3] = 1;
                    }
                    else if (this.rbDataPA18_2.Checked)
                    {
                        uPidValues15_25[3] = 2;
                    }
                    else if (this.rbDataPA18_3.Checked)
                    {
                        uPidValues15_25[3] = 3;
                    }
                    uPidValues15_25[4] = Convert.ToUInt16(float.Parse(this.txtDataPA19.Text.Trim()) * 10f);
                    uPidValues15_25[5] = Convert.ToUInt16(float.Parse(this.txtDataPA20.Text.Trim()) * 10f);
                    uPidValues15_25[6] = Convert.ToUInt16(float.Parse(this.txtDataPA21.Text.Trim()) * 10f);
                    uPidValues15_25[7] = Convert.ToUInt16(float.Parse(this.txtDataPA22.Text.Trim()) * 100f);
                    uPidValues15_25[8] = Convert.ToUInt16(float.Parse(this.txtDataPA23.Text.Trim()) * 100f);
                    uPidValues15_25[9] = Convert.ToUInt16(float.Parse(this.txtDataPA24.Text.Trim()) * 100f);
                    // PA25 packs two choices as decimal digits. rbDataPA25_1X gives the tens (10)
                    // and rbDataPA25_X1 the units (1), so both checked gives 11 and only the first
                    // gives 10.
                    int p = 0;
                    if (this.rbDataPA25_X1.Checked)
                    {
                        p = 1;
                    }
                    int s = 0;
                    if (this.rbDataPA25_1X.Checked)
                    {
                        s = 10;
                    }
                    uPidValues15_25[10] = (ushort)(s + p);
                    // PA28 goes to 0xFA1C (28 in decimal) as a single-register write. It is 1 when
                    // rbDataPA28_1 is checked and 0 otherwise.
                    ushort uPidPA28 = 0;
                    if (this.rbDataPA28_1.Checked)
                    {
                        uPidPA28 = 1;
                    }
                    // All three arrays are allocated in every mode so the task can capture them,
                    // but they are filled and written only in multi-segment mode.
                    ushort[] uP4Values = new ushort[8];
                    ushort[] uPC00Values = new ushort[12];
                    ushort[] uPC12Values = new ushort[4];
                    // Each combo box chooses an input terminal, where index 0 means none and index
                    // n writes into slot n-1 of the eight P4 registers. cmbMultiSAddr8, 4, 2 and 1
                    // write codes 15, 14, 13 and 12. For example, cmbMultiSAddr8 at index 3 sets
                    // uP4Values[2] to 15, and slots nobody chose are sent as 0.
                    if (bMultiS)
                    {
                        int iMultiS1Choose = this.cmbMultiSAddr8.SelectedIndex;
                        int iMultiS2Choose = this.cmbMultiSAddr4.SelectedIndex;
                        int iMultiS3Choose = this.cmbMultiSAddr2.SelectedIndex;
                        int iMultiS4Choose = this.cmbMultiSAddr1.SelectedIndex;
                        // The first choice has nothing earlier to clash with, so it is stored
                        // without a check.
                        if (iMultiS1Choose > 0)
                        {
                            uP4Values[iMultiS1Choose - 1] = 15;
                        }
                        // Each later choice is compared only with the earlier ones, which covers
                        // every pair. An earlier 0 never equals a later nonzero index, so unused
                        // boxes never clash. A clash shows a prompt and returns before the button
                        // is disabled, so nothing is written.
                        if (iMultiS2Choose > 0)
                        {
                            if (iMultiS2Choose == iMultiS1Choose)
                            {
                                MessageBox.Show("Multiple address terminal selections cannot be the same!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                            uP4Values[iMultiS2Choose - 1] = 14;
                        }
                        if (iMultiS3Choose > 0)
                        {
                            if ((iMultiS3Choose == iMultiS1Choose) || (iMultiS3Choose == iMultiS2Choose))
                            {
                                MessageBox.Show("Multiple address terminal selections cannot be the same!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                            uP4Values[iMultiS3Choose - 1] = 13;
                        }
                        if (iMultiS4Choose > 0)
                        {
                            if (((iMultiS4Choose == iMultiS1Choose) || (iMultiS4Choose == iMultiS2Choose)) || (iMultiS4Choose == iMultiS3Choose))
                            {
                                MessageBox.Show("Multiple address terminal selections cannot be the same!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                            uP4Values[iMultiS4Choose - 1] = 12;
                        }
                        // The segment boxes are listed in order 0 to 15, so the loop index k is
                        // also the segment number shown in the error message.
                        var pressBoxes = new[]
                        {
                            this.txtPressMultiS0, this.txtPressMultiS1, this.txtPressMultiS2, this.txtPressMultiS3,
                            this.txtPressMultiS4, this.txtPressMultiS5, this.txtPressMultiS6, this.txtPressMultiS7,
                            this.txtPressMultiS8, this.txtPressMultiS9, this.txtPressMultiS10, this.txtPressMultiS11,
                            this.txtPressMultiS12, this.txtPressMultiS13, this.txtPressMultiS14, this.txtPressMultiS15
                        };
                        short[] sPressSetValues = new short[0x10];
                        for (int k = 0; k < pressBoxes.Length; k++)
                        {
                            // Pressures have one decimal, so "-12.3" becomes -123. The accepted
                            // range is -1000 to 1000 (0x3e8), which is -100.0 to 100.0 as typed. A
                            // value beyond the short range, such as 4000, throws in
                            // Convert.ToInt16 and is reported by the outer catch instead of this
                            // message.
                            sPressSetValues[k] = Convert.ToInt16((float)(float.Parse(pressBoxes[k].Text.Trim()) * 10f));
                            if ((sPressSetValues[k] < -1000) || (sPressSetValues[k] > 0x3e8))
                            {
                                // At the first segment out of range, focus returns to that box
                                // with its text selected, and nothing is written.
                                MessageBox.Show("The pressure setting value of segment " + k + " exceeds the range!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                pressBoxes[k].SelectAll();
                                pressBoxes[k].Focus();
                                return;
                            }
                        }
                        // The cast keeps the 16-bit two's-complement pattern, so -123 is sent as
                        // 65413. Segments 0 to 11 fill the block at 0xFC00, and segments 12 to 15
                        // fill the separate block at 0xFC0C.
                        for (int i = 0; i < 12; i++)
                        {
                            uPC00Values[i] = (ushort)sPressSetValues[i];
                        }
                        for (int j = 0; j < 4; j++)
                        {
                            uPC12Values[j] = (ushort)sPressSetValues[12 + j];
                        }
                    }
                    // Disabled before the task starts so the handler cannot run again while writes
                    // are in progress. Both exits of the task re-enable it through Invoke.
                    this.btnSetPIDParameters.Enabled = false;
                    // The Modbus traffic runs off the UI thread. The task uses the locals prepared
                    // above and touches controls only through Invoke.
                    Task.Factory.StartNew(() =>
                    {
                        try
                        {
                            // bSucc guards every later write, so the sequence stops at the first
                            // block the drive rejects and the remaining blocks are skipped. Each
                            // later write waits 20 ms after the one before it.
                            bool bSucc = true;
                            if (!ModbusCtrl.Instance.WriteDataRegisters(0xFA00, uPidValues0))
                            {
                                bSucc = false;
                                MyLog.WriteToLogList("Failed to write PID related parameter values [PA group FA00~FA09]!");
                            }
                            if (bSucc)
                            {
                                Thread.Sleep(20);
                                if (!ModbusCtrl.Instance.WriteDataRegisters(0xFA0A, uPidValues10_13))
                                {
                                    bSucc = false;
                                    MyLog.WriteToLogList("Failed to write PID related parameter values [PA group FA10~FA13]!");
                                }
                            }
                            if (bSucc)
                            {
                                Thread.Sleep(20);
                                // The log text names parameters in decimal (FA15~FA25), while the
                                // address is the hex form 0xFA0F.
                                if (!ModbusCtrl.Instance.WriteDataRegisters(0xFA0F, uPidValues15_25))
                                {
                                    bSucc = false;
                                    MyLog.WriteToLogList("Failed to write PID related parameter values [PA group FA15~FA25]!");
                                }
                            }
                            if (bSucc)
                            {
                                Thread.Sleep(20);
                                // A single-register write, because PA28 sits apart from the other
                                // blocks.
                                if (!ModbusCtrl.Instance.WriteDataOneRegister(0xFA1C, uPidPA28))
                                {
                                    bSucc = false;
                                    MyLog.WriteToLogList("Failed to write PID shutdown operation parameter value [FA28]!");
                                }
                            }
                            // The P4 and PC blocks are sent only in multi-segment mode, and only
                            // after every PA write has succeeded.
                            if (bMultiS && bSucc)
                            {
                                Thread.Sleep(20);
                                if (!ModbusCtrl.Instance.WriteDataRegisters(0xF400, uP4Values))
                                {
                                    bSucc = false;
                                    MyLog.WriteToLogList("Failed to write input terminal related parameter values [P4 group P400~P407]!");
                                }
                                if (bSucc)
                                {
                                    Thread.Sleep(20);
                                    if (!ModbusCtrl.Instance.WriteDataRegisters(0xFC00, uPC00Values))
                                    {
                                        bSucc = false;
                                        MyLog.WriteToLogList("Failed to write multiple instruction related parameter values [PC group FC00~FC11]!");
                                    }
                                }
                                if (bSucc)
                                {
                                    Thread.Sleep(20);
                                    if (!ModbusCtrl.Instance.WriteDataRegisters(0xFC0C, uPC12Values))
                                    {
                                        bSucc = false;
                                        MyLog.WriteToLogList("Failed to write multiple instruction related parameter values [PC group FC12~FC15]!");
                                    }
                                }
                            }
                            // The button state and the result message go back to the UI thread.
                            // Invoke waits until the delegate, including the message box, has
                            // finished.
                            this.Invoke(new Action(() =>
                            {
                                this.btnSetPIDParameters.Enabled = true;
                                if (bSucc)
                                {
                                    MyLog.WriteToLogList("PID related parameters set successfully!");
                                    MessageBox.Show("PID related parameters set successfully!", "OK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else
                                {
                                    MyLog.WriteToLogList("PID related parameter setting failed!");
                                    MessageBox.Show("PID related parameter setting failed!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                            }));
                        }
                        catch (Exception ex)
                        {
                            // Exceptions from the Modbus calls end up here. The button is
                            // re-enabled on the UI thread so the user can try again.
                            MyLog.WriteToLogList("Abnormal PID related parameter settings!" + ex.ToString());
                            this.Invoke(new Action(() =>
                            {
                                this.btnSetPIDParameters.Enabled = true;
                                MessageBox.Show("Abnormal PID related parameter settings!", "Exception", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }));
                        }
                    });
                }
                catch (Exception ex)
                {
                    // Catches parsing and conversion errors from the preparation above, before any
                    // register is written. Re-enabling the button also covers the case where it
                    // was already disabled when the exception was thrown.
                    MyLog.WriteToLogList("Abnormal PID related parameter settings!" + ex.ToString());
                    this.btnSetPIDParameters.Enabled = true;
                    MessageBox.Show("Abnormal PID related parameter settings!", "Exception", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// CheckedChanged fires both when the radio is checked and when it is unchecked, so the
        /// set-value group box is editable exactly while mode 0 is selected.
        /// </summary>
        private void rbDataPA00_0_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbDataPA00_0.Checked)
            {
                this.gbPIDSetValue.Enabled = true;
            }
            else
            {
                this.gbPIDSetValue.Enabled = false;
            }
        }

        /// <summary>
        /// The multi-segment group box is editable exactly while mode 6 is selected. This is the
        /// same mode that makes the click handler send the P4 and PC blocks.
        /// </summary>
        private void rbDataPA00_6_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbDataPA00_6.Checked)
            {
                this.gbMultiSegment.Enabled = true;
            }
            else
            {
                this.gbMultiSegment.Enabled = false;
            }
        }

        /// <summary>
        /// Enter moves to the PA05 box with its text selected. Other keys go through a digit filter
        /// that lets digits, '.' and backspace through and replaces anything else, including '-',
        /// with the NUL character.
        /// </summary>
        private void txtDataPA01_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter is tested first because '\r' is below '0' and the filter would otherwise
            // replace it.
            if (e.KeyChar == '\r')
            {
                this.txtDataPA05.SelectAll();
                this.txtDataPA05.Focus();
            }
            else if ((e.KeyChar != '\b') && ((e.KeyChar < '0') && (e.KeyChar != '.')) || (e.KeyChar > '9'))
            {
                e.KeyChar = Convert.ToChar(0);
            }
        }

        /// <summary>
        /// Enter moves to segment 1 with its text selected. The filter groups as (not backspace and
        /// below '0' and not '-' and not '.') or above '9', so digits, '-', '.' and backspace pass,
        /// which lets negative pressures be typed.
        /// </summary>
        private void txtPressMultiS0_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.txtPressMultiS1.SelectAll();
                this.txtPressMultiS1.Focus();
            }
            else
            {
                // Repeated '-' or '.' characters are not blocked here. They fail in float.Parse in
                // the click handler, and the outer catch reports them.
                if ((e.KeyChar != '\b') && ((e.KeyChar < '0') && (e.KeyChar != '-')) && (e.KeyChar != '.') || (e.KeyChar > '9'))
                {
                    e.KeyChar = Convert.ToChar(0);
                }
            }
        }

        /// <summary>
        /// Same Enter handling and filter as segment 0, moving on to segment 2.
        /// </summary>
        private void txtPressMultiS1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.txtPressMultiS2.SelectAll();
                this.txtPressMultiS2.Focus();
            }
            else
            {
                if ((e.KeyChar != '\b') && ((e.KeyChar < '0') && (e.KeyChar != '-')) && (e.KeyChar != '.') || (e.KeyChar > '9'))
                {
                    e.KeyChar = Convert.ToChar(0);
                }
            }
        }

        /// <summary>
        /// Segment 2's box passes focus to segment 3 on Enter and lets digits, '-', '.' and
        /// backspace through.
        /// </summary>
        private void txtPressMultiS2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.txtPressMultiS3.SelectAll();
                this.txtPressMultiS3.Focus();
            }
            else
            {
                if ((e.KeyChar != '\b') && ((e.KeyChar < '0') && (e.KeyChar != '-')) && (e.KeyChar != '.') || (e.KeyChar > '9'))
                {
                    e.KeyChar = Convert.ToChar(0);
                }
            }
        }

        /// <summary>
        /// Segment 3 continues the chain to segment 4 with the same pressure filter.
        /// </summary>
        private void txtPressMultiS3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.txtPressMultiS4.SelectAll();
                this.txtPressMultiS4.Focus();
            }
            else
            {
                if ((e.KeyChar != '\b') && ((e.KeyChar < '0') && (e.KeyChar != '-')) && (e.KeyChar != '.') || (e.KeyChar > '9'))
                {
                    e.KeyChar = Convert.ToChar(0);
                }
            }
        }

        /// <summary>
        /// Enter in segment 4 selects and focuses segment 5; other characters go through the shared
        /// pressure filter.
        /// </summary>
        private void txtPressMultiS4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.txtPressMultiS5.SelectAll();
                this.txtPressMultiS5.Focus();
            }
            else
            {
                if ((e.KeyChar != '\b') && ((e.KeyChar < '0') && (e.KeyChar != '-')) && (e.KeyChar != '.') || (e.KeyChar > '9'))
                {
                    e.KeyChar = Convert.ToChar(0);
                }
            }
        }

        /// <summary>
        /// Segment 5 advances to segment 6 and accepts the same characters as the other segment
        /// boxes.
        /// </summary>
        private void txtPressMultiS5_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.txtPressMultiS6.SelectAll();
                this.txtPressMultiS6.Focus();
            }
            else
            {
                if ((e.KeyChar != '\b') && ((e.KeyChar < '0') && (e.KeyChar != '-')) && (e.KeyChar != '.') || (e.KeyChar > '9'))
                {
                    e.KeyChar = Convert.ToChar(0);
                }
            }
        }

        /// <summary>
        /// Segment 6 hands focus to segment 7 on Enter, with the same filter.
        /// </summary>
        private void txtPressMultiS6_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.txtPressMultiS7.SelectAll();
                this.txtPressMultiS7.Focus();
            }
            else
            {
                if ((e.KeyChar != '\b') && ((e.KeyChar < '0') && (e.KeyChar != '-')) && (e.KeyChar != '.') || (e.KeyChar > '9'))
                {
                    e.KeyChar = Convert.ToChar(0);
                }
            }
        }

        /// <summary>
        /// Segment 7 moves to segment 8 on Enter and filters keys like segment 0.
        /// </summary>
        private void txtPressMultiS7_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.txtPressMultiS8.SelectAll();
                this.txtPressMultiS8.Focus();
            }
            else
            {
                if ((e.KeyChar != '\b') && ((e.KeyChar < '0') && (e.KeyChar != '-')) && (e.KeyChar != '.') || (e.KeyChar > '9'))
                {
                    e.KeyChar = Convert.ToChar(0);
                }
            }
        }

        /// <summary>
        /// Segment 8 advances to segment 9, so the boxes can be filled in order using only Enter.
        /// </summary>
        private void txtPressMultiS8_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.txtPressMultiS9.SelectAll();
                this.txtPressMultiS9.Focus();
            }
            else
            {
                if ((e.KeyChar != '\b') && ((e.KeyChar < '0') && (e.KeyChar != '-')) && (e.KeyChar != '.') || (e.KeyChar > '9'))
                {
                    e.KeyChar = Convert.ToChar(0);
                }
            }
        }

        /// <summary>
        /// Segment 9 passes focus to segment 10 with the same pressure filter.
        /// </summary>
        private void txtPressMultiS9_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.txtPressMultiS10.SelectAll();
                this.txtPressMultiS10.Focus();
            }
            else
            {
                if ((e.KeyChar != '\b') && ((e.KeyChar < '0') && (e.KeyChar != '-')) && (e.KeyChar != '.') || (e.KeyChar > '9'))
                {
                    e.KeyChar = Convert.ToChar(0);
                }
            }
        }

        /// <summary>
        /// Segment 10 moves on to segment 11 on Enter and accepts the same characters as the
        /// earlier segment boxes.
        /// </summary>
        private void txtPressMultiS10_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.txtPressMultiS11.SelectAll();
                this.txtPressMultiS11.Focus();
            }
            else
            {
                if ((e.KeyChar != '\b') && ((e.KeyChar < '0') && (e.KeyChar != '-')) && (e.KeyChar != '.') || (e.KeyChar > '9'))
                {
                    e.KeyChar = Convert.ToChar(0);
                }
            }
        }
    }
}
