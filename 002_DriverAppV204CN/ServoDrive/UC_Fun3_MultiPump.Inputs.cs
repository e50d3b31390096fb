/*
 * Collects the multi-pump control settings from this control's combo boxes, radio buttons and text
 * boxes, checks them, and writes them to the connected drive over Modbus. The set-button handler
 * builds every register value on the UI thread, so a parse or range error stops it before anything
 * is sent. The writes then run on a background task that sends them one after another with 20 ms
 * pauses and stops at the first failure. The two mode combo boxes together decide which input
 * groups are usable, and the key-press handlers filter typed characters, preview pressure
 * percentages and move focus from field to field toward the set button.
 */
using Common;
using ModbusCom;
using Model;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ServoDrive
{
    public partial class UC_Fun3_MultiPump : UserControl
    {
        /// <summary>
        /// Either writes a single zero register to switch the feature off, or, when both
        /// cmbDataA900 and cmbDataA911 are above index 0, assembles the terminal, run-channel and
        /// mode-specific blocks and hands them to a background write sequence. Everything before
        /// the task starts runs inside the outer try, so an exception while reading the fields is
        /// logged and reported, and no register is written.
        /// </summary>
        private void btnSetData_Click(object sender, EventArgs e)
        {
            // Combo indexes are used directly as values: index 0 in either box selects the short
            // path below, and cmbDataA900's index is later written unchanged to A900.
            int iDataA900 = cmbDataA900.SelectedIndex;
            int iDataA911 = cmbDataA911.SelectedIndex;

            // Returning here leaves the form untouched; the mode-1 code further down rewrites
            // blank text boxes to "0", which would otherwise happen even with no connection.
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("串口未连接成功，请检查串口连接！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                // Either zero index takes a short path: one register is written synchronously and
                // no other field is read or validated. cmbDataA900 takes precedence, so when both
                // are 0 only 0xA900 is cleared; otherwise 0 goes to 0xA90B, the second register of
                // the two-register block written at 0xA90A in the full sequence.
                if (iDataA900 == 0 || iDataA911 == 0)
                {
                    ushort uAdd = 0;
                    string sTitle = "";

                    if (iDataA900 == 0)
                    {
                        uAdd = 0xA900;
                        sTitle = "多泵控制无效模式";
                    }
                    else
                    {
                        uAdd = 0xA90B;
                        sTitle = "辅泵个数为0";
                    }

                    // This write runs on the UI thread, so the form waits until the device answers
                    // or the call gives up.
                    bool bSucc = ModbusCtrl.Instance.WriteDataOneRegister(uAdd, 0);
                    if (bSucc)
                    {
                        MessageBox.Show($"多泵控制功能参数[{sTitle}]设置成功!" , "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MyLog.WriteToLogList($"多泵控制功能参数[{sTitle}]设置失败!");
                        MessageBox.Show($"多泵控制功能参数[{sTitle}]设置失败!", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // All arrays start as zeros, so every terminal not chosen by one of the combo
                    // boxes below is written as 0, which replaces whatever value that terminal
                    // held on the drive.
                    ushort[] uDataP4 = new ushort[8];   // 端子P400~P407
                    ushort[] uDataP501 = new ushort[5]; // 端子P501~P505
                    ushort[] uDataP524 = new ushort[5]; // 端子P524~P528
                    ushort uDataP003 = 0;               // P003

                    // Index i (1 to 8) stores the value in uDataP4[i-1], which is terminal
                    // P400+(i-1); index 0 means no terminal. The boxes are applied in a fixed
                    // order, manual first and then invalid motors 1 to 4, so if two boxes pick the
                    // same terminal the later one overwrites the earlier. Example:
                    // cmbInvalidMotor2 at index 3 sets uDataP4[2] = 73, which lands in P402.
                    int iData = cmbManualControl.SelectedIndex;
                    if (iData > 0)
                    {
                        uDataP4[iData - 1] = 67;
                    }

                    iData = cmbInvalidMotor1.SelectedIndex;
                    if (iData > 0)
                    {
                        uDataP4[iData - 1] = 72;
                    }

                    iData = cmbInvalidMotor2.SelectedIndex;
                    if (iData > 0)
                    {
                        uDataP4[iData - 1] = 73;
                    }

                    iData = cmbInvalidMotor3.SelectedIndex;
                    if (iData > 0)
                    {
                        uDataP4[iData - 1] = 74;
                    }

                    iData = cmbInvalidMotor4.SelectedIndex;
                    if (iData > 0)
                    {
                        uDataP4[iData - 1] = 75;
                    }

                    // Indexes 1 to 5 fall into the P501 block and indexes from 6 up into the P524
                    // block, because these terminals sit in two separate register ranges. Example:
                    // index 5 sets uDataP501[4] (P505), and index 7 sets uDataP524[1] (P525). The
                    // later-box-wins rule applies here too.
                    iData = cmbCirculatingMotor1.SelectedIndex;
                    if (iData > 0)
                    {
                        if (iData < 6)
                        {
                            uDataP501[iData - 1] = 51;
                        }
                        else
                        {
                            uDataP524[iData - 6] = 51;
                        }
                    }

                    iData = cmbCirculatingMotor2.SelectedIndex;
                    if (iData > 0)
                    {
                        if (iData < 6)
                        {
                            uDataP501[iData - 1] = 52;
                        }
                        else
                        {
                            uDataP524[iData - 6] = 52;
                        }
                    }

                    iData = cmbCirculatingMotor3.SelectedIndex;
                    if (iData > 0)
                    {
                        if (iData < 6)
                        {
                            uDataP501[iData - 1] = 53;
                        }
                        else
                        {
                            uDataP524[iData - 6] = 53;
                        }
                    }

                    iData = cmbCirculatingMotor4.SelectedIndex;
                    if (iData > 0)
                    {
                        if (iData < 6)
                        {
                            uDataP501[iData - 1] = 54;
                        }
                        else
                        {
                            uDataP524[iData - 6] = 54;
                        }
                    }

                    // P003 is 8 when the box is checked and 0 otherwise, and it is written in both
                    // modes.
                    uDataP003 = (ushort)(cbDataP003.Checked == true ? 8 : 0);

                    // These two stay 0 in mode 1; they are only filled and only written in mode 2.
                    ushort uDataPA01 = 0;
                    ushort uDataPA04 = 0;

                    // Two consecutive registers written at 0xA90A: the first is 0 or 1 from the
                    // radio button, the second is the raw cmbDataA911 index.
                    ushort[] ulistDataA910 = new ushort[2];
                    ulistDataA910[0] = (ushort)(rbDataA910_0.Checked == true ? 0 : 1);
                    ulistDataA910[1] = (ushort)iDataA911;

                    // Each mode has its own arrays because its blocks start at different addresses
                    // and have different lengths; only the arrays of the selected mode are sent.
                    ushort[] ulistMode1DataA920 = new ushort[3];
                    ushort[] ulistMode1DataA925 = new ushort[5];

                    ushort uDataA919 = 0;
                    ushort[] ulistMode2DataA921 = new ushort[2];
                    ushort uDataA924 = 0;
                    ushort[] ulistMode2DataA926 = new ushort[4];

                    // Mode 1 accepts blank boxes: each blank one is set to "0" on screen and sent
                    // as 0. Text such as "1.5", or a number above 65535, makes Convert.ToUInt16
                    // throw; the outer catch then logs and reports it before any register is
                    // written.
                    if (iDataA900 == 1)
                    {
                        if (txtDataA920.Text.Trim().Length == 0)
                            txtDataA920.Text = "0";
                        ulistMode1DataA920[0] = Convert.ToUInt16(txtDataA920.Text.Trim());

                        if (txtDataA921_1.Text.Trim().Length == 0)
                            txtDataA921_1.Text = "0";
                        ulistMode1DataA920[1] = Convert.ToUInt16(txtDataA921_1.Text.Trim());

                        if (txtDataA922_1.Text.Trim().Length == 0)
                            txtDataA922_1.Text = "0";
                        ulistMode1DataA920[2] = Convert.ToUInt16(txtDataA922_1.Text.Trim());

                        if (txtDataA925.Text.Trim().Length == 0)
                            txtDataA925.Text = "0";
                        ulistMode1DataA925[0] = Convert.ToUInt16(txtDataA925.Text.Trim());

                        if (txtDataA926_1.Text.Trim().Length == 0)
                            txtDataA926_1.Text = "0";
                        ulistMode1DataA925[1] = Convert.ToUInt16(txtDataA926_1.Text.Trim());

                        // The radio pair supplies 0 or 1 as the third value, so the five values
                        // line up with five consecutive registers starting at A925.
                        ulistMode1DataA925[2] = (ushort)(rbDataA927_1_0.Checked == true ? 0 : 1);

                        if (txtDataA928_1.Text.Trim().Length == 0)
                            txtDataA928_1.Text = "0";
                        ulistMode1DataA925[3] = Convert.ToUInt16(txtDataA928_1.Text.Trim());

                        if (txtDataA929_1.Text.Trim().Length == 0)
                            txtDataA929_1.Text = "0";
                        ulistMode1DataA925[4] = Convert.ToUInt16(txtDataA929_1.Text.Trim());
                    }
                    else if (iDataA900 == 2)
                    {
                        // Unlike mode 1, mode 2 treats a blank pressure field as an error: it
                        // shows a message, selects and focuses that field, and returns before
                        // anything is sent.
                        if (txtPressureMax.Text.Trim().Length == 0)
                        {
                            MessageBox.Show("压力表量程值不能为空，请输入!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            txtPressureMax.SelectAll();
                            txtPressureMax.Focus();
                            return;
                        }

                        if (txtPressureSet.Text.Trim().Length == 0)
                        {
                            MessageBox.Show("压力设定值不能为空，请输入!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            txtPressureSet.SelectAll();
                            txtPressureSet.Focus();
                            return;
                        }

                        if (txtPressureAddSet.Text.Trim().Length == 0)
                        {
                            MessageBox.Show("加泵压力设定值不能为空，请输入!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            txtPressureAddSet.SelectAll();
                            txtPressureAddSet.Focus();
                            return;
                        }

                        if (txtPressureReduceSet.Text.Trim().Length == 0)
                        {
                            MessageBox.Show("减泵压力设定值不能为空，请输入!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            txtPressureReduceSet.SelectAll();
                            txtPressureReduceSet.Focus();
                            return;
                        }

                        // The range is parsed as an unsigned integer; its key filter admits only
                        // digits. PA04 is assigned before the checks below, but it is only sent if
                        // all of them pass.
                        ushort uRange = Convert.ToUInt16(txtPressureMax.Text.Trim());
                        uDataPA04 = uRange;

                        double uSet = Convert.ToDouble(txtPressureSet.Text.Trim());
                        // Together, these two checks also rule out a zero range before the
                        // division below: with uRange 0, any positive set value fails this check
                        // and 0 fails the next.
                        if (uSet > uRange)
                        {
                            MessageBox.Show("压力设定值不能大于压力表量程，请重新输入!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            txtPressureSet.SelectAll();
                            txtPressureSet.Focus();
                            return;
                        }

                        if (uSet == 0)
                        {
                            MessageBox.Show("压力设定值不能为0，请重新输入!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            txtPressureSet.SelectAll();
                            txtPressureSet.Focus();
                            return;
                        }

                        // The set point as a percentage of the range, in tenths of a percent.
                        // Range 10 and set 4 give 40.0% and PA01 = 400; set 3.33 gives 33.3% and
                        // 333. It is rounded to one decimal first, then multiplied by 10, and the
                        // cast drops any fraction.
                        double dSetPer = (double)uSet / (double)uRange * 100;
                        dSetPer = Math.Round(dSetPer, 1);
                        uDataPA01 = (ushort)(dSetPer * 10);

                        // The add pressure may equal the set pressure, which gives a deviation of
                        // 0; above it is rejected.
                        double dAdd = Convert.ToDouble(txtPressureAddSet.Text.Trim());
                        if (dAdd > uSet)
                        {
                            MessageBox.Show("加泵压力不能大于设定压力，请重新输入!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            txtPressureAddSet.SelectAll();
                            txtPressureAddSet.Focus();
                            return;
                        }

                        // The distance below the set point as a percentage of the set point, not
                        // of the range, in tenths. Set 4 and add 3.5 give (4-3.5)/4*100 = 12.5%
                        // and A919 = 125. uSet cannot be 0 here because of the earlier check.
                        double dAddPer = (uSet - dAdd) / uSet * 100;
                        dAddPer = Math.Round(dAddPer, 1);
                        uDataA919 = (ushort)(dAddPer * 10);

                        if (txtDataA921_2.Text.Trim().Length == 0)
                            txtDataA921_2.Text = "0";
                        ulistMode2DataA921[0] = Convert.ToUInt16(txtDataA921_2.Text.Trim());

                        if (txtDataA922_2.Text.Trim().Length == 0)
                            txtDataA922_2.Text = "0";
                        ulistMode2DataA921[1] = Convert.ToUInt16(txtDataA922_2.Text.Trim());

                        // The reduce pressure may equal the set pressure but not fall below it, so
                        // the deviation below is never negative.
                        double dReduce = Convert.ToDouble(txtPressureReduceSet.Text.Trim());
                        if (dReduce < uSet)
                        {
                            MessageBox.Show("减泵压力不能小于设定压力，请重新输入!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            txtPressureReduceSet.SelectAll();
                            txtPressureReduceSet.Focus();
                            return;
                        }

                        // The distance above the set point as a percentage of the set point, in
                        // tenths. Set 4 and reduce 4.5 give 12.5% and A924 = 125; reduce 8 gives
                        // 100.0% and 1000.
                        double dReducePer = (dReduce - uSet) / uSet * 100;
                        dReducePer = Math.Round(dReducePer, 1);
                        uDataA924 = (ushort)(dReducePer * 10);

                        if (txtDataA926_2.Text.Trim().Length == 0)
                            txtDataA926_2.Text = "0";
                        ulistMode2DataA926[0] = Convert.ToUInt16(txtDataA926_2.Text.Trim());

                        ulistMode2DataA926[1] = (ushort)(rbDataA927_2_0.Checked == true ? 0 : 1);

                        if (txtDataA928_2.Text.Trim().Length == 0)
                            txtDataA928_2.Text = "0";
                        ulistMode2DataA926[2] = Convert.ToUInt16(txtDataA928_2.Text.Trim());

                        if (txtDataA929_2.Text.Trim().Length == 0)
                            txtDataA929_2.Text = "0";
                        ulistMode2DataA926[3] = Convert.ToUInt16(txtDataA929_2.Text.Trim());
                    }

                    // Fire-and-forget: the handler returns at once, so exceptions inside the task
                    // never reach the outer catch and are handled by the task's own catch. All
                    // values the task uses are fully built before it starts.
                    _ = Task.Factory.StartNew(() =>
                    {
                        // bSucc guards the chain. Each write runs only while it is still true, so
                        // the first failed write logs its own message and every later write is
                        // skipped. Each write after the first is preceded by a 20 ms pause.
                        bool bSucc = true;
                        try
                        {
                            // Addresses follow the pattern shown by the register comments in this
                            // method: the low byte is the parameter's two-digit number written in
                            // hex. So P524 becomes 0xF518 (0x18 = 24), A920 becomes 0xA914 and
                            // A926 becomes 0xA91A.
                            bSucc = ModbusCtrl.Instance.WriteDataRegisters(0xF400, uDataP4);// 端子P400~P407
                            if (!bSucc)
                            {
                                bSucc = false;
                                MyLog.WriteToLogList("写入S1~S8多功能端子[P400~P407]参数值失败！");
                            }

                            if (bSucc)
                            {
                                Thread.Sleep(20);
                                bSucc = ModbusCtrl.Instance.WriteDataRegisters(0xF501, uDataP501); // 端子P501~P505
                                if (!bSucc)
                                {
                                    bSucc = false;
                                    MyLog.WriteToLogList("写入多功能输出端子[P501~P505]参数值失败！");
                                }
                            }

                            if (bSucc)
                            {
                                Thread.Sleep(20);
                                bSucc = ModbusCtrl.Instance.WriteDataRegisters(0xF518, uDataP524); // 端子P524~P528
                                if (!bSucc)
                                {
                                    bSucc = false;
                                    MyLog.WriteToLogList("写入外部扩展多功能端子[P524~P528]参数值失败！");
                                }
                            }

                            if (bSucc)
                            {
                                Thread.Sleep(20);
                                // P003 goes out before the mode registers, so the whole terminal
                                // and run-channel setup is written before the drive gets its
                                // multi-pump mode.
                                bSucc = ModbusCtrl.Instance.WriteDataOneRegister(0xF003, uDataP003); // P003
                                if (!bSucc)
                                {
                                    bSucc = false;
                                    MyLog.WriteToLogList("写入运行指令通道[P003]参数值失败！");
                                }
                            }

                            // The mode and the two-register block at 0xA90A are written for every
                            // mode index. Any index other than 1 or 2 gets only these, with no
                            // mode-specific block.
                            if (bSucc)
                            {
                                ushort uDataA900 = (ushort)iDataA900;

                                Thread.Sleep(20);
                                bSucc = ModbusCtrl.Instance.WriteDataOneRegister(0xA900, uDataA900);
                                if (!bSucc)
                                {
                                    bSucc = false;
                                    MyLog.WriteToLogList("写入多泵模式控制模式选择[A900]参数值失败！");
                                }

                                if (bSucc)
                                {
                                    Thread.Sleep(20);
                                    bSucc = ModbusCtrl.Instance.WriteDataRegisters(0xA90A, ulistDataA910); // A910~A911
                                    if (!bSucc)
                                    {
                                        bSucc = false;
                                        MyLog.WriteToLogList("写入变频电机运行选择和辅泵个数[A910~A911]参数值失败！");
                                    }
                                }

                                // Mode 1 sends two blocks: A920 to A922 from 0xA914, then A925 to
                                // A929 from 0xA919.
                                if (iDataA900 == 1)
                                {
                                    if (bSucc) // A920~A922
                                    {
                                        Thread.Sleep(20);
                                        bSucc = ModbusCtrl.Instance.WriteDataRegisters(0xA914, ulistMode1DataA920); 
                                        if (!bSucc)
                                        {
                                            bSucc = false;
                                            MyLog.WriteToLogList("写入加泵运行[A920~A922]相关参数值失败！");
                                        }
                                    }

                                    if (bSucc) // A925~A929
                                    {
                                        Thread.Sleep(20);
                                        bSucc = ModbusCtrl.Instance.WriteDataRegisters(0xA919, ulistMode1DataA925);
                                        if (!bSucc)
                                        {
                                            bSucc = false;
                                            MyLog.WriteToLogList("写入减泵运行[A925~A929]相关参数值失败！");
                                        }
                                    }
                                }
                                else if (iDataA900 == 2)
                                {
                                    // Mode 2 sends the add deviation, the A921/A922 pair, the
                                    // reduce deviation, the A926 to A929 block, and then the PID
                                    // set point and range. The A919 and A924 values are logged
                                    // with the failure message so a rejected value can be seen.
                                    if (bSucc) // A919
                                    {
                                        Thread.Sleep(20);
                                        bSucc = ModbusCtrl.Instance.WriteDataOneRegister(0xA913, uDataA919);
                                        if (!bSucc)
                                        {
                                            bSucc = false;
                                            MyLog.WriteToLogList($"写入加泵压力偏差值[A919]参数值[{uDataA919}]失败！");
                                        }
                                    }

                                    if (bSucc)
                                    {
                                        Thread.Sleep(20);
                                        bSucc = ModbusCtrl.Instance.WriteDataRegisters(0xA915, ulistMode2DataA921); // A921~A922 
                                        if (!bSucc)
                                        {
                                            bSucc = false;
                                            MyLog.WriteToLogList("写入加泵判断延时时间和加泵变频运行频率[A921~A922]相关参数值失败！");
                                        }
                                    }

                                    if (bSucc)
                                    {
                                        Thread.Sleep(20);
                                        bSucc = ModbusCtrl.Instance.WriteDataOneRegister(0xA918, uDataA924);
                                        if (!bSucc)
                                        {
                                            bSucc = false;
                                            MyLog.WriteToLogList($"写入减泵压力偏差值[A924]参数值[{uDataA924}]失败！");
                                        }
                                    }

                                    if (bSucc)
                                    {
                                        Thread.Sleep(20);
                                        bSucc = ModbusCtrl.Instance.WriteDataRegisters(0xA91A, ulistMode2DataA926); // A926~A929
                                        if (!bSucc)
                                        {
                                            bSucc = false;
                                            MyLog.WriteToLogList("写入减泵[A926~A929]相关参数值失败！");
                                        }
                                    }

                                    // PA01 and PA04 come from the same range value, so both must
                                    // be written together to keep the set-point percentage
                                    // consistent with the range.
                                    if (bSucc)
                                    {
                                        Thread.Sleep(20);
                                        bSucc = ModbusCtrl.Instance.WriteDataOneRegister(0xFA01, uDataPA01);
                                        if (!bSucc)
                                        {
                                            bSucc = false;
                                            MyLog.WriteToLogList("写入PID数值设定值[PA01]参数值失败！");
                                        }
                                    }

                                    if (bSucc)
                                    {
                                        Thread.Sleep(20);
                                        bSucc = ModbusCtrl.Instance.WriteDataOneRegister(0xFA04, uDataPA04);
                                        if (!bSucc)
                                        {
                                            bSucc = false;
                                            MyLog.WriteToLogList("写入PID给定量程设定值[PA04]参数值失败！");
                                        }
                                    }
                                }
                            }

                            // Invoke runs this on the UI thread, which owns the button and the
                            // message boxes. It runs once, after the chain ends, whether it
                            // succeeded or failed. The failure box is generic; the step that
                            // failed has already written the detail to the log.
                            this.Invoke(new Action(() => {
                                btnSetData.Enabled = true;

                                if (bSucc)
                                {
                                    MyLog.WriteToLogList("多泵控制功能参数设置成功!");
                                    MessageBox.Show("多泵控制功能参数设置成功!", "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else
                                {
                                    MessageBox.Show("多泵控制功能参数设置失败!", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }));
                        }
                        catch
                        {
                            // An exception during the writes re-enables the button and shows a
                            // message, but unlike the outer catch it writes nothing to the log.
                            this.Invoke(new Action(() => {
                                btnSetData.Enabled = true;
                                MessageBox.Show("设置多泵控制功能参数异常!", "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }));
                        }
                    });
                }
            }
            catch (Exception ee)
            {
                // This catch only sees exceptions thrown before the task starts, mainly parse and
                // overflow errors while reading the fields.
                MyLog.WriteToLogList("设置多泵控制功能参数异常:" + ee.ToString());
                MessageBox.Show("设置多泵控制功能参数异常!", "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                btnSetData.Enabled = true;
            }
        }

        /// <summary>
        /// Disables all three groups, then re-enables the manual group and the current mode's own
        /// group only when the mode index is 1 or 2 and cmbDataA911 is above index 0. Every other
        /// combination leaves all three disabled. The cmbDataA911 handler applies the same rule, so
        /// the result does not depend on which box the user changes first.
        /// </summary>
        private void cmbDataA900_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iMode = cmbDataA900.SelectedIndex;
            int iDataA910 = cmbDataA911.SelectedIndex;

            gbModeManual.Enabled = false;
            gbDataA900_1.Enabled = false;
            gbDataA900_2.Enabled = false;

            if (iMode == 1)
            {
                if (iDataA910 > 0)
                {
                    gbModeManual.Enabled = true;
                    gbDataA900_1.Enabled = true;
                }
            }
            else if (iMode == 2)
            {
                if (iDataA910 > 0)
                {
                    gbModeManual.Enabled = true;
                    gbDataA900_2.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Applies the same group rule as the mode handler, then enables the first N invalid-motor
        /// boxes, where N is the cmbDataA911 index from 0 to 4. Example: index 2 enables motors 1
        /// and 2 and disables 3 and 4. An index above 4 matches no branch and leaves the four boxes
        /// as they were.
        /// </summary>
        private void cmbDataA911_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iMode = cmbDataA900.SelectedIndex;
            int iDataA911 = cmbDataA911.SelectedIndex;

            gbModeManual.Enabled = false;
            gbDataA900_1.Enabled = false;
            gbDataA900_2.Enabled = false;

            if (iDataA911 > 0)
            {
                if (iMode == 1)
                {
                    gbModeManual.Enabled = true;
                    gbDataA900_1.Enabled = true;

                }
                else if (iMode == 2)
                {
                    gbModeManual.Enabled = true;
                    gbDataA900_2.Enabled = true;
                }
            }

            if (iDataA911 == 0)
            {
                cmbInvalidMotor1.Enabled = false;
                cmbInvalidMotor2.Enabled = false;
                cmbInvalidMotor3.Enabled = false;
                cmbInvalidMotor4.Enabled = false;
            }
            else if (iDataA911 == 1)
            {
                cmbInvalidMotor1.Enabled = true;
                cmbInvalidMotor2.Enabled = false;
                cmbInvalidMotor3.Enabled = false;
                cmbInvalidMotor4.Enabled = false;
            }
            else if (iDataA911 == 2)
            {
                cmbInvalidMotor1.Enabled = true;
                cmbInvalidMotor2.Enabled = true;
                cmbInvalidMotor3.Enabled = false;
                cmbInvalidMotor4.Enabled = false;
            }
            else if (iDataA911 == 3)
            {
                cmbInvalidMotor1.Enabled = true;
                cmbInvalidMotor2.Enabled = true;
                cmbInvalidMotor3.Enabled = true;
                cmbInvalidMotor4.Enabled = false;
            }
            else if (iDataA911 == 4)
            {
                cmbInvalidMotor1.Enabled = true;
                cmbInvalidMotor2.Enabled = true;
                cmbInvalidMotor3.Enabled = true;
                cmbInvalidMotor4.Enabled = true;
            }
        }

        /// <summary>
        /// Enter (0x0D) selects and focuses the next mode-1 field. Otherwise, backspace (0x08), '.'
        /// and the digits pass, and any other character below '0' or above '9' is replaced by '\0',
        /// which suppresses it; '-' and 'a' are both dropped. The Enter chain in mode 1 runs A920,
        /// A921_1, A922_1, A925, A926_1, A928_1, A929_1 and then the set button.
        /// </summary>
        private void txtDataA920_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 0x0D)
            {
                txtDataA921_1.SelectAll();
                txtDataA921_1.Focus();
            }
            else if ((e.KeyChar != 0x08 && (e.KeyChar < '0' && e.KeyChar != '.')) || e.KeyChar > '9')
            {
                e.KeyChar = Convert.ToChar(0);
            }
        }

        /// <summary>
        /// Same filter; Enter moves on to txtDataA922_1.
        /// </summary>
        private void txtDataA921_1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 0x0D)
            {
                txtDataA922_1.SelectAll();
                txtDataA922_1.Focus();
            }
            else if ((e.KeyChar != 0x08 && (e.KeyChar < '0' && e.KeyChar != '.')) || e.KeyChar > '9')
            {
                e.KeyChar = Convert.ToChar(0);
            }
        }

        /// <summary>
        /// Same filter; Enter moves on to txtDataA925.
        /// </summary>
        private void txtDataA922_1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 0x0D)
            {
                txtDataA925.SelectAll();
                txtDataA925.Focus();
            }
            else if ((e.KeyChar != 0x08 && (e.KeyChar < '0' && e.KeyChar != '.')) || e.KeyChar > '9')
            {
                e.KeyChar = Convert.ToChar(0);
            }
        }

        /// <summary>
        /// Same filter; Enter moves on to txtDataA926_1. The radio pair for A927 is not part of the
        /// Enter chain.
        /// </summary>
        private void txtDataA925_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 0x0D)
            {
                txtDataA926_1.SelectAll();
                txtDataA926_1.Focus();
            }
            else if ((e.KeyChar != 0x08 && (e.KeyChar < '0' && e.KeyChar != '.')) || e.KeyChar > '9')
            {
                e.KeyChar = Convert.ToChar(0);
            }
        }

        /// <summary>
        /// Same filter; Enter skips the A927 radio buttons and moves on to txtDataA928_1.
        /// </summary>
        private void txtDataA926_1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 0x0D)
            {
                txtDataA928_1.SelectAll();
                txtDataA928_1.Focus();
            }
            else if ((e.KeyChar != 0x08 && (e.KeyChar < '0' && e.KeyChar != '.')) || e.KeyChar > '9')
            {
                e.KeyChar = Convert.ToChar(0);
            }
        }

        /// <summary>
        /// Same filter; Enter moves on to txtDataA929_1.
        /// </summary>
        private void txtDataA928_1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 0x0D)
            {
                txtDataA929_1.SelectAll();
                txtDataA929_1.Focus();
            }
            else if ((e.KeyChar != 0x08 && (e.KeyChar < '0' && e.KeyChar != '.')) || e.KeyChar > '9')
            {
                e.KeyChar = Convert.ToChar(0);
            }
        }

        /// <summary>
        /// Last mode-1 field: Enter focuses the set button without clicking it.
        /// </summary>
        private void txtDataA929_1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 0x0D)
            {
                btnSetData.Focus();
            }
            else if ((e.KeyChar != 0x08 && (e.KeyChar < '0' && e.KeyChar != '.')) || e.KeyChar > '9')
            {
                e.KeyChar = Convert.ToChar(0);
            }
        }

        /// <summary>
        /// This filter has no '.' exception, so only digits and backspace get through. That matches
        /// the integer parse of the range in btnSetData_Click.
        /// </summary>
        private void txtPressureMax_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 0x0D)
            {
                txtPressureSet.SelectAll();
                txtPressureSet.Focus();
            }
            else if ((e.KeyChar != 0x08 && (e.KeyChar < '0')) || e.KeyChar > '9')
            {
                e.KeyChar = Convert.ToChar(0);
            }
        }

        /// <summary>
        /// On Enter, previews the set pressure as a percentage of uPressureRange in
        /// lblPressureSetPer, using the same formula as PA01 but without the tenths scaling.
        /// Example: uPressureRange 10 and set 2.5 show "25%". A failed check keeps focus here. A
        /// parse failure, such as blank text, is swallowed, the label keeps its old text, and focus
        /// still moves on.
        /// </summary>
        private void txtPressureSet_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 0x0D)
            {
                try
                {
                    double dSet = Convert.ToDouble(txtPressureSet.Text.Trim());
                    if (dSet > uPressureRange)
                    {
                        MessageBox.Show("压力设定值不能大于压力表量程，请重新输入!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtPressureSet.SelectAll();
                        txtPressureSet.Focus();
                        return;
                    }

                    if (dSet == 0)
                    {
                        MessageBox.Show("压力设定值不能为0，请重新输入!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtPressureSet.SelectAll();
                        txtPressureSet.Focus();
                        return;
                    }

                    double dPer = dSet / uPressureRange * 100;
                    dPer = Math.Round(dPer, 1);
                    lblPressureSetPer.Text = dPer.ToString() + "%";
                }
                catch { }

                txtPressureAddSet.SelectAll();
                txtPressureAddSet.Focus();
            }
            else if ((e.KeyChar != 0x08 && (e.KeyChar < '0' && e.KeyChar != '.')) || e.KeyChar > '9')
            {
                e.KeyChar = Convert.ToChar(0);
            }
        }

        /// <summary>
        /// On Enter, previews the add deviation in lblDataA919 with the same formula as A919.
        /// Example: set 4 and add 3 show "25%". The add-greater-than-set check comes first, so with
        /// set 0 and add 0 the zero-set message is the one shown. A parse failure of either box is
        /// swallowed and focus moves to txtPressureReduceSet.
        /// </summary>
        private void txtPressureAddSet_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 0x0D)
            {
                try
                {
                    double dSet = Convert.ToDouble(txtPressureSet.Text.Trim());

                    double dAdd = Convert.ToDouble(txtPressureAddSet.Text.Trim());
                    if (dAdd > dSet)
                    {
                        MessageBox.Show("加泵压力不能大于设定压力，请重新输入!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtPressureAddSet.SelectAll();
                        txtPressureAddSet.Focus();
                        return;
                    }

                    if (dSet == 0)
                    {
                        MessageBox.Show("压力设定值不能为0，请重新输入!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtPressureSet.SelectAll();
                        txtPressureSet.Focus();
                        return;
                    }

                    double dPer = (dSet - dAdd) / dSet * 100;
                    dPer = Math.Round(dPer, 1);
                    lblDataA919.Text = dPer.ToString() + "%";
                }
                catch { }

                txtPressureReduceSet.SelectAll();
                txtPressureReduceSet.Focus();
            }
            else if ((e.KeyChar != 0x08 && (e.KeyChar < '0' && e.KeyChar != '.')) || e.KeyChar > '9')
            {
                e.KeyChar = Convert.ToChar(0);
            }
        }

        /// <summary>
        /// On Enter, previews the reduce deviation in lblDataA924 with the same formula as A924.
        /// Example: set 4 and reduce 5 show "25%". A parse failure is swallowed and focus moves on
        /// to txtDataA921_2.
        /// </summary>
        private void txtPressureReduceSet_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 0x0D)
            {
                try
                {
                    double dSet = Convert.ToDouble(txtPressureSet.Text.Trim());

                    double dReduce = Convert.ToDouble(txtPressureReduceSet.Text.Trim());
                    if (dReduce < dSet)
                    {
                        MessageBox.Show("减泵压力不能小于设定压力，请重新输入!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtPressureReduceSet.SelectAll();
                        txtPressureReduceSet.Focus();
                        return;
                    }

                    if (dSet == 0)
                    {
                        MessageBox.Show("压力设定值不能为0，请重新输入!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtPressureSet.SelectAll();
                        txtPressureSet.Focus();
                        return;
                    }

                    double dPer = (dReduce - dSet) / dSet * 100;
                    dPer = Math.Round(dPer, 1);
                    lblDataA924.Text = dPer.ToString() + "%";
                }
                catch { }

                txtDataA921_2.SelectAll();
                txtDataA921_2.Focus();
            }
            else if ((e.KeyChar != 0x08 && (e.KeyChar < '0' && e.KeyChar != '.')) || e.KeyChar > '9')
            {
                e.KeyChar = Convert.ToChar(0);
            }
        }

        /// <summary>
        /// The mode-2 Enter chain after the pressure fields does not follow the numbering: A921_2,
        /// then A926_2, then A922_2, A928_2, A929_2 and finally the set button.
        /// </summary>
        private void txtDataA921_2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 0x0D)
            {
                txtDataA926_2.SelectAll();
                txtDataA926_2.Focus();
            }
            else if ((e.KeyChar != 0x08 && (e.KeyChar < '0' && e.KeyChar != '.')) || e.KeyChar > '9')
            {
                e.KeyChar = Convert.ToChar(0);
            }
        }

        /// <summary>
        /// Same filter; Enter goes back to txtDataA922_2, skipping the A927 radio buttons.
        /// </summary>
        private void txtDataA926_2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 0x0D)
            {
                txtDataA922_2.SelectAll();
                txtDataA922_2.Focus();
            }
            else if ((e.KeyChar != 0x08 && (e.KeyChar < '0' && e.KeyChar != '.')) || e.KeyChar > '9')
            {
                e.KeyChar = Convert.ToChar(0);
            }
        }

        /// <summary>
        /// Same filter; Enter moves on to txtDataA928_2.
        /// </summary>
        private void txtDataA922_2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 0x0D)
            {
                txtDataA928_2.SelectAll();
                txtDataA928_2.Focus();
            }
            else if ((e.KeyChar != 0x08 && (e.KeyChar < '0' && e.KeyChar != '.')) || e.KeyChar > '9')
            {
                e.KeyChar = Convert.ToChar(0);
            }
        }

        /// <summary>
        /// Same filter; Enter moves on to txtDataA929_2.
        /// </summary>
        private void txtDataA928_2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 0x0D)
            {
                txtDataA929_2.SelectAll();
                txtDataA929_2.Focus();
            }
            else if ((e.KeyChar != 0x08 && (e.KeyChar < '0' && e.KeyChar != '.')) || e.KeyChar > '9')
            {
                e.KeyChar = Convert.ToChar(0);
            }
        }

        /// <summary>
        /// Last mode-2 field: Enter focuses the set button without clicking it.
        /// </summary>
        private void txtDataA929_2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 0x0D)
            {
                btnSetData.Focus();
            }
            else if ((e.KeyChar != 0x08 && (e.KeyChar < '0' && e.KeyChar != '.')) || e.KeyChar > '9')
            {
                e.KeyChar = Convert.ToChar(0);
            }
        }
    }
}
