/*
 * Turns the multi-pump settings entered on this control into Modbus register writes through the
 * shared ModbusCtrl.Instance, logging each outcome with MyLog and reporting it in a message box.
 * The single-value handlers read one control, write one register on the UI thread, and disable
 * their button only while that call runs. The manual, frequency and pressure mode handlers first
 * check GlobalVar.bDeviceConnect and convert every field on the UI thread. They then run a chain
 * of writes on a background task that stops at the first failure, and use Invoke to return to the
 * UI thread, re-enable the button and report. Text fields are scaled to integer register units,
 * and GlobalVar.VFD_P022_HZ chooses one or two decimals for frequency values.
 */
using CCWin.SkinControl;
using Common;
using ModbusCom;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ServoDrive
{
    /// <summary>
    /// 三菱变频器应用-多泵控制功能 
    /// </summary>
    public partial class UC_Fun3_MultiPump : UserControl
    {
        /// <summary>
        /// Writes 8 to register 0xF003 when cbDataP003 is checked and 0 otherwise. The button is
        /// disabled around the synchronous call, and any exception from the write is logged and
        /// shown instead of reaching the event loop.
        /// </summary>
        private void btnSetPID_Click(object sender, EventArgs e)
        {
            this.btnSetPID.Enabled = false;
            try
            {
                ushort uData = (ushort)(this.cbDataP003.Checked ? 8 : 0);
                if (ModbusCtrl.Instance.WriteDataOneRegister(0xF003, uData))
                {
                    // The logged text includes the value that was sent, while the dialog shows
                    // only success or failure.
                    MyLog.WriteToLogList(string.Format("频率源选择值{0}设置成功！", uData));
                    MessageBox.Show("频率源选择值设置成功！", "成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MyLog.WriteToLogList(string.Format("频率源选择值{0}设置失败！", uData));
                    MessageBox.Show("频率源选择值设置失败！", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MyLog.WriteToLogList("设置频率源指令选择异常" + ex.ToString());
                MessageBox.Show("设置频率源指令选择异常！", "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Runs after the success branch, the failure branch and the catch, so the button comes
            // back on every path.
            this.btnSetPID.Enabled = true;
        }

        /// <summary>
        /// 设置压力量程值
        /// </summary>
        private void btnSetDataPA04_Click(object sender, EventArgs e)
        {
            // Writes the whole number in txtPressureMax to register 0xFA04. An empty box is first
            // filled with "10", so that value is both shown and sent.
            this.btnSetDataPA04.Enabled = false;
            if (this.txtPressureMax.Text.Trim().Length == 0)
            {
                this.txtPressureMax.Text = "10";
            }
            try
            {
                // Convert.ToUInt16 on a string accepts only a whole number in 0..65535. Text such
                // as "10.5" or "70000" throws, and the catch below reports it without writing
                // anything.
                ushort uData = Convert.ToUInt16(txtPressureMax.Text.Trim());
                if (ModbusCtrl.Instance.WriteDataOneRegister(0xFA04, uData))
                {
                    MyLog.WriteToLogList(string.Format("压力量程值{0}设置成功！", uData));
                    MessageBox.Show("压力量程值设置成功！", "成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MyLog.WriteToLogList(string.Format("压力量程值{0}设置失败！", uData));
                    MessageBox.Show("压力量程值设置失败！", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MyLog.WriteToLogList("设置压力量程值异常" + ex.ToString());
                MessageBox.Show("设置压力量程值异常！", "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.btnSetDataPA04.Enabled = true;
        }

        /// <summary>
        /// Copies the unit text chosen in cmbDataUnit onto all six unit labels so they show the
        /// same unit; nothing is sent to the device.
        /// </summary>
        private void cmbDataUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.lblUnit1.Text = this.cmbDataUnit.Text;
            this.lblUnit2.Text = this.cmbDataUnit.Text;
            this.lblUnit3.Text = this.cmbDataUnit.Text;
            this.lblUnit4.Text = this.cmbDataUnit.Text;
            this.lblUnit5.Text = this.cmbDataUnit.Text;
            this.lblUnit6.Text = this.cmbDataUnit.Text;
        }

        /// <summary>
        /// 设置多泵模式运行选择
        /// </summary>
        private void btnSetDataA900_Click(object sender, EventArgs e)
        {
            // Sends the selected row number of cmbDataA900 as the value of register 0xA900, so the
            // order of items in the combo box decides the values written.
            this.btnSetDataA900.Enabled = false;
            try
            {
                int index = this.cmbDataA900.SelectedIndex;
                // With no selection (SelectedIndex -1) the value 0 is sent, but the combo box
                // itself stays unselected.
                if (index < 0)
                {
                    index = 0;
                }
                ushort uData = (ushort)index;
                if (ModbusCtrl.Instance.WriteDataOneRegister(0xA900, uData))
                {
                    MyLog.WriteToLogList(string.Format("多泵模式运行选择{0}设置成功！", uData));
                    MessageBox.Show("多泵模式运行选择设置成功！", "成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MyLog.WriteToLogList(string.Format("多泵模式运行选择{0}设置失败！", uData));
                    MessageBox.Show("多泵模式运行选择设置失败！", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MyLog.WriteToLogList("设置多泵模式运行选择异常" + ex.ToString());
                MessageBox.Show("设置多泵模式运行选择异常！", "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.btnSetDataA900.Enabled = true;
        }

        /// <summary>
        /// 设置变频电机运行选择
        /// </summary>
        private void btnSetDataA910_Click(object sender, EventArgs e)
        {
            // Sends 0 to register 0xA90A when rbDataA910_0 is checked and 1 otherwise, which also
            // covers the case where neither radio button is checked.
            this.btnSetDataA910.Enabled = false;
            try
            {
                ushort uData = (ushort)(this.rbDataA910_0.Checked ? 0 : 1);
                if (ModbusCtrl.Instance.WriteDataOneRegister(0xA90A, uData))
                {
                    MyLog.WriteToLogList(string.Format("变频电机运行选择{0}设置成功！", uData));
                    MessageBox.Show("变频电机运行选择设置成功！", "成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MyLog.WriteToLogList(string.Format("变频电机运行选择{0}设置失败！", uData));
                    MessageBox.Show("变频电机运行选择设置失败！", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MyLog.WriteToLogList("设置变频电机运行选择异常" + ex.ToString());
                MessageBox.Show("设置变频电机运行选择异常！", "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.btnSetDataA910.Enabled = true;
        }

        /// <summary>
        /// 设置辅泵个数
        /// </summary>
        private void btnSetDataA911_Click(object sender, EventArgs e)
        {
            // An empty selection is written back into the combo box here, so the first item
            // appears selected and its index 0 is what goes to register 0xA90B. This happens
            // before the button is disabled.
            if (this.cmbDataA911.SelectedIndex < 0)
            {
                this.cmbDataA911.SelectedIndex = 0;
            }
            this.btnSetDataA911.Enabled = false;
            try
            {
                ushort uData = (ushort)(this.cmbDataA911.SelectedIndex);
                if (ModbusCtrl.Instance.WriteDataOneRegister(0xA90B, uData))
                {
                    MyLog.WriteToLogList(string.Format("辅泵个数{0}设置成功！", uData));
                    MessageBox.Show("辅泵个数设置成功！", "成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MyLog.WriteToLogList(string.Format("辅泵个数{0}设置失败！", uData));
                    MessageBox.Show("辅泵个数设置失败！", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MyLog.WriteToLogList("设置辅泵个数异常" + ex.ToString());
                MessageBox.Show("设置辅泵个数异常！", "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.btnSetDataA911.Enabled = true;
        }

        /// <summary>
        /// 设置手动模式多泵控制参数
        /// </summary>
        private void btnSetModeManual_Click(object sender, EventArgs e)
        {
            // The mode handlers stop when GlobalVar.bDeviceConnect is false. The button is left
            // alone because it has not been disabled yet.
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("串口未连接成功，请检查串口连接！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                #region 手动模式数据转换

                // All three buffers start at zero, so every terminal slot not claimed by a combo
                // box below is written as 0. This clears whatever the device held in that slot.
                ushort[] uDataP4 = new ushort[8];
                ushort[] uDataP501 = new ushort[5];
                ushort[] uDataP524 = new ushort[5];
                // Each combo uses index 0 for no assignment, and index k from 1 up puts its
                // function code into slot k-1; for example, index 3 puts 67 into uDataP4[2]. If
                // two combos pick the same slot, the one handled later here overwrites the
                // earlier. An index past the end of the array throws IndexOutOfRangeException,
                // which the outer catch handles.
                int index = this.cmbManualControl.SelectedIndex;
                if (index > 0) uDataP4[index - 1] = 67; //强制辅助1~4功能
                index = this.cmbInvalidMotor1.SelectedIndex;
                if (index > 0) uDataP4[index - 1] = 72; //辅助1无效功能
                index = this.cmbInvalidMotor2.SelectedIndex;
                if (index > 0) uDataP4[index - 1] = 73; //辅助2无效功能
                index = this.cmbInvalidMotor3.SelectedIndex;
                if (index > 0) uDataP4[index - 1] = 74; //辅助3无效功能
                index = this.cmbInvalidMotor4.SelectedIndex;
                if (index > 0) uDataP4[index - 1] = 75; //辅助4无效功能
                // Output combos cover ten positions across two blocks: indexes 1 to 5 fill
                // uDataP501[0..4] and indexes 6 to 10 fill uDataP524[0..4]. For example, index 7
                // puts 51 into uDataP524[1].
                index = this.cmbCirculatingMotor1.SelectedIndex;
                if (index > 0)
                {
                    if (index < 6)
                    {
                        uDataP501[index - 1] = 51; //辅助1动作中功能
                    }
                    else
                    {
                        uDataP524[index - 6] = 51;
                    }
                }
                index = this.cmbCirculatingMotor2.SelectedIndex;
                if (index > 0)
                {
                    if (index < 6)
                    {
                        uDataP501[index - 1] = 52; //辅助2动作中功能
                    }
                    else
                    {
                        uDataP524[index - 6] = 52;
                    }
                }
                index = this.cmbCirculatingMotor3.SelectedIndex;
                if (index > 0)
                {
                    if (index < 6)
                    {
                        uDataP501[index - 1] = 53; //辅助3动作中功能
                    }
                    else
                    {
                        uDataP524[index - 6] = 53;
                    }
                }
                index = this.cmbCirculatingMotor4.SelectedIndex;
                if (index > 0)
                {
                    if (index < 6)
                    {
                        uDataP501[index - 1] = 54; //辅助4动作中功能
                    }
                    else
                    {
                        uDataP524[index - 6] = 54;
                    }
                }

                #endregion

                // The button is disabled only after all arrays are built. If building them throws,
                // the outer catch re-enables it.
                this.btnSetModeManual.Enabled = false;
                // The writes run on a thread-pool task so the UI stays responsive. The lambda
                // captures the three arrays, which are not changed after this point.
                Task.Factory.StartNew(() =>
                {
                    // bSucc gates each later write, so the first failure stops the chain. Blocks
                    // written before it stay written on the device.
                    bool bSucc = true;
                    try
                    {
                        //P400~P407 多功能端子
                        if (!ModbusCtrl.Instance.WriteDataRegisters(0xF400, uDataP4))
                        {
                            bSucc = false;
                            MyLog.WriteToLogList("写入S1~S8多功能端子[P400~P407]参数值失败！");
                        }
                        //P50 多功能输出端子
                        if (bSucc)
                        {
                            // Consecutive writes in the chain are spaced 20 ms apart on the
                            // background thread.
                            Thread.Sleep(20);
                            if (!ModbusCtrl.Instance.WriteDataRegisters(0xF501, uDataP501))
                            {
                                bSucc = false;
                                MyLog.WriteToLogList("写入多功能输出端子[P501~P505]参数值失败！");
                            }
                        }
                        //P52 外部扩展多功能端子
                        if (bSucc)
                        {
                            Thread.Sleep(20);
                            // The uDataP524 block starts at register 0xF518, while the uDataP501
                            // block starts at 0xF501.
                            if (!ModbusCtrl.Instance.WriteDataRegisters(0xF518, uDataP524))
                            {
                                bSucc = false;
                                MyLog.WriteToLogList("写入外部扩展多功能端子[P524~P528]参数值失败！");
                            }
                        }
                        // Control properties may only be touched from the UI thread, so the result
                        // is marshalled back with Invoke. The button is re-enabled before the
                        // dialog appears.
                        this.Invoke(new Action(() =>
                        {
                            this.btnSetModeManual.Enabled = true;
                            if (bSucc)
                            {
                                MyLog.WriteToLogList("多泵控制功能[手动模式]参数设置成功!");
                                MessageBox.Show("多泵控制功能[手动模式]参数设置成功!", "成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBox.Show("多泵控制功能[手动模式]参数设置失败!", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }));
                    }
                    catch
                    {
                        // An exception inside the task is not logged here. The handler only
                        // re-enables the button and shows a generic dialog.
                        this.Invoke(new Action(() =>
                        {
                            this.btnSetModeManual.Enabled = true;
                            MessageBox.Show("手动模式设置多泵控制功能参数异常!", "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }));
                    }
                });
            }
            catch (Exception ex)
            {
                // Reached only by exceptions raised while reading the combo selections on the UI
                // thread; exceptions from the writes are handled inside the task.
                MyLog.WriteToLogList("设置手动模式运行控制多泵控制功能参数异常:" + ex.ToString());
                MessageBox.Show("设置手动模式运行控制多泵控制功能参数异常!", "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.btnSetModeManual.Enabled = true;
            }
        }

        /// <summary>
        /// 设置频率控制模式参数
        /// </summary>
        private void btnSetModeFreq_Click(object sender, EventArgs e)
        {
            // Same connection check as manual mode, done before any field is read.
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("串口未连接成功，请检查串口连接！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                #region 频率控制模式[1]数据转换

                // The first array's three values go to the block starting at 0xA914. The second
                // array's five values go to the block starting at 0xA919, in the order they are
                // filled below.
                ushort[] ulistMode1DataA920 = new ushort[3];
                ushort[] ulistMode1DataA925 = new ushort[5];

                //加泵运行频率
                if (GlobalVar.VFD_P022_HZ == 1)
                {
                    // When GlobalVar.VFD_P022_HZ is 1, frequencies carry one decimal and are
                    // multiplied by 10; otherwise they carry two decimals and are multiplied by
                    // 100. So "50.0" becomes 500 in the first case and "50.00" becomes 5000 in the
                    // second. The default written back into an empty box has the same number of
                    // decimals.
                    if (this.txtDataA920.Text.Trim().Length == 0)
                    {
                        this.txtDataA920.Text = "0.0";
                    }
                    // float.Parse rejects non-numeric text. Convert.ToUInt16(float) rounds to the
                    // nearest integer and throws when the scaled value falls outside 0..65535, for
                    // example 700 at scale 100. Both errors reach the outer catch before anything
                    // is sent.
                    ulistMode1DataA920[0] = Convert.ToUInt16(float.Parse(this.txtDataA920.Text.Trim()) * 10);
                }
                else
                {
                    if (this.txtDataA920.Text.Trim().Length == 0)
                    {
                        this.txtDataA920.Text = "0.00";
                    }
                    ulistMode1DataA920[0] = Convert.ToUInt16(float.Parse(this.txtDataA920.Text.Trim()) * 100);
                }
                //加泵判断延时 0.0-999.9s
                if (this.txtDataA921_1.Text.Trim().Length == 0)
                {
                    this.txtDataA921_1.Text = "0.0";
                }
                // Delays are always in tenths of a second, whatever the frequency setting: "12.5"
                // becomes 125.
                ulistMode1DataA920[1] = Convert.ToUInt16(float.Parse(this.txtDataA921_1.Text.Trim()) * 10);
                //辅泵加泵不减频时间值
                if (GlobalVar.VFD_P022_HZ == 1)
                {
                    if (this.txtDataA922_1.Text.Trim().Length == 0)
                    {
                        this.txtDataA922_1.Text = "0.0";
                    }
                    // The add-pump hold time follows the same precision switch as the frequencies,
                    // not the fixed tenths used for delays.
                    ulistMode1DataA920[2] = Convert.ToUInt16(float.Parse(this.txtDataA922_1.Text.Trim()) * 10);
                }
                else
                {
                    if (this.txtDataA922_1.Text.Trim().Length == 0)
                    {
                        this.txtDataA922_1.Text = "0.00";
                    }
                    ulistMode1DataA920[2] = Convert.ToUInt16(float.Parse(this.txtDataA922_1.Text.Trim()) * 100);
                }
                //减泵运行频率
                if (GlobalVar.VFD_P022_HZ == 1)
                {
                    if (this.txtDataA925.Text.Trim().Length == 0)
                    {
                        this.txtDataA925.Text = "0.0";
                    }
                    // Index 0 of the second block holds the reduce-pump frequency, scaled like the
                    // add-pump frequency above.
                    ulistMode1DataA925[0] = Convert.ToUInt16(float.Parse(this.txtDataA925.Text.Trim()) * 10);
                }
                else
                {
                    if (this.txtDataA925.Text.Trim().Length == 0)
                    {
                        this.txtDataA925.Text = "0.00";
                    }
                    ulistMode1DataA925[0] = Convert.ToUInt16(float.Parse(this.txtDataA925.Text.Trim()) * 100);
                }
                //减泵判断延时 0.0-999.9s
                if (this.txtDataA926_1.Text.Trim().Length == 0)
                {
                    this.txtDataA926_1.Text = "0.0";
                }
                // Index 1 of the second block is the reduce-pump delay in tenths; index 2 then
                // takes the timeout-stop flag, 0 when rbDataA927_1_0 is checked and 1 otherwise.
                ulistMode1DataA925[1] = Convert.ToUInt16(float.Parse(this.txtDataA926_1.Text.Trim()) * 10);
                //泵超时停机使能设置
                ulistMode1DataA925[2] = (ushort)(this.rbDataA927_1_0.Checked ? 0 : 1);
                //减泵不减泵时间
                if (GlobalVar.VFD_P022_HZ == 1)
                {
                    if (this.txtDataA928_1.Text.Trim().Length == 0)
                    {
                        this.txtDataA928_1.Text = "0.0";
                    }
                    // Index 3 follows the frequency precision switch, like the add-pump hold time.
                    ulistMode1DataA925[3] = Convert.ToUInt16(float.Parse(this.txtDataA928_1.Text.Trim()) * 10);
                }
                else
                {
                    if (this.txtDataA928_1.Text.Trim().Length == 0)
                    {
                        this.txtDataA928_1.Text = "0.00";
                    }
                    ulistMode1DataA925[3] = Convert.ToUInt16(float.Parse(this.txtDataA928_1.Text.Trim()) * 100);
                }
                //泵超时运行故障延时时间 0.0-999.9s
                if (this.txtDataA929_1.Text.Trim().Length == 0)
                {
                    this.txtDataA929_1.Text = "0.0";
                }
                // Index 4 is the last of the five values sent from 0xA919. It is in tenths of a
                // second, so "999.9" becomes 9999.
                ulistMode1DataA925[4] = Convert.ToUInt16(float.Parse(this.txtDataA929_1.Text.Trim()) * 10);

                #endregion

                // As in manual mode, the button is disabled only after every field has converted,
                // so a parse error leaves it enabled.
                this.btnSetModeFreq.Enabled = false;
                Task.Factory.StartNew(() =>
                {
                    bool bSucc = true;
                    try
                    {
                        //加泵运行
                        if (!ModbusCtrl.Instance.WriteDataRegisters(0xA914, ulistMode1DataA920))
                        {
                            bSucc = false;
                            MyLog.WriteToLogList("写入加泵运行[A920~A922]相关参数值失败！");
                        }
                        //减泵运行
                        if (bSucc)
                        {
                            Thread.Sleep(20);
                            // The second block is written only if the first succeeded, after a 20
                            // ms pause.
                            if (!ModbusCtrl.Instance.WriteDataRegisters(0xA919, ulistMode1DataA925))
                            {
                                bSucc = false;
                                MyLog.WriteToLogList("写入减泵运行[A925~A929]相关参数值失败！");
                            }
                        }
                        // Hands the result back to the UI thread to re-enable the button and show
                        // success or failure.
                        this.Invoke(new Action(() =>
                        {
                            this.btnSetModeFreq.Enabled = true;
                            if (bSucc)
                            {
                                MyLog.WriteToLogList("频率控制模式多泵控制功能参数设置成功!");
                                MessageBox.Show("频率控制模式多泵控制功能参数设置成功!", "成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBox.Show("频率控制模式多泵控制功能参数设置失败!", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }));
                    }
                    catch
                    {
                        // Task exceptions end up here without being logged, unlike the outer
                        // catch.
                        this.Invoke(new Action(() =>
                        {
                            this.btnSetModeFreq.Enabled = true;
                            MessageBox.Show("设置频率控制模式多泵控制功能参数异常!", "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }));
                    }
                });
            }
            catch (Exception ex)
            {
                // Covers parse and range errors from the conversions above, raised on the UI
                // thread before the task starts.
                MyLog.WriteToLogList("设置频率控制模式多泵控制功能参数异常:" + ex.ToString());
                MessageBox.Show("设置频率控制模式多泵控制功能参数异常!", "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.btnSetModeFreq.Enabled = true;
            }
        }

        /// <summary>
        /// 设置压力控制模式参数
        /// </summary>
        private void btnSetModePres_Click(object sender, EventArgs e)
        {
            // Same connection check as the other mode handlers.
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("串口未连接成功，请检查串口连接！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                #region 压力控制模式[2]数据转换

                // uDataA919 and uDataA924 are single registers. The two arrays fill the blocks
                // starting at 0xA915 and 0xA91A.
                ushort uDataA919 = 0;
                ushort[] ulistMode2DataA921 = new ushort[2];
                ushort uDataA924 = 0;
                ushort[] ulistMode2DataA926 = new ushort[4];

                // Each validation failure returns before the button is disabled. The button stays
                // usable, and the offending box gets focus with its text selected.
                if (this.txtPressureMax.Text.Trim().Length == 0)
                {
                    MessageBox.Show("压力表量程值不能为空，请输入!", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtPressureMax.SelectAll();
                    this.txtPressureMax.Focus();
                    return;
                }
                if (this.txtPressureSet.Text.Trim().Length == 0)
                {
                    MessageBox.Show("压力设定值不能为空，请输入!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtPressureSet.SelectAll();
                    this.txtPressureSet.Focus();
                    return;
                }
                if (this.txtPressureAddSet.Text.Trim().Length == 0)
                {
                    MessageBox.Show("加泵压力设定值不能为空，请输入!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtPressureAddSet.SelectAll();
                    this.txtPressureAddSet.Focus();
                    return;
                }
                if (this.txtPressureReduceSet.Text.Trim().Length == 0)
                {
                    MessageBox.Show("减泵压力设定值不能为空，请输入!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtPressureReduceSet.SelectAll();
                    this.txtPressureReduceSet.Focus();
                    return;
                }
                //PA04 检测压力最大值
                ushort uMaxValue = uPressureRange;
                double dPressureSet = Convert.ToDouble(this.txtPressureSet.Text.Trim());
                if (dPressureSet > uMaxValue)
                {
                    MessageBox.Show("压力设定值不能大于压力表量程，请重新输入!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtPressureSet.SelectAll();
                    this.txtPressureSet.Focus();
                    return;
                }
                // A zero set value is rejected because it is the divisor of both deviation
                // percentages below.
                if (dPressureSet == 0)
                {
                    MessageBox.Show("压力设定值不能为0，请重新输入!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtPressureSet.SelectAll();
                    this.txtPressureSet.Focus();
                    return;
                }
                //压力设定值计算
                double dPressurePresent = ((double)dPressureSet / uMaxValue) * 100;
                // The set value becomes a percentage of the range, rounded to one decimal and sent
                // in tenths of a percent. For example, set 4 with range 10 gives 40.0, and 400
                // goes to register 0xFA01; the cast to ushort drops any fraction left after
                // rounding.
                dPressurePresent = Math.Round(dPressurePresent, 1);
                ushort uDataPA01 = (ushort)(dPressurePresent * 10);

                //加泵压力偏差值
                double dPressureAddSet = Convert.ToDouble(this.txtPressureAddSet.Text.Trim());
                // The add-pump pressure may not exceed the set pressure, so the deviation below is
                // never negative.
                if (dPressureAddSet > dPressureSet)
                {
                    MessageBox.Show("加泵压力不能大于设定压力，请重新输入!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtPressureAddSet.SelectAll();
                    this.txtPressureAddSet.Focus();
                    return;
                }
                // The add-pump deviation is the shortfall as a percentage of the set value, sent
                // in tenths. For example, set 4 and add 3 give 25.0, and 250 goes to register
                // 0xA913.
                double dPressureDevSet = ((double)(dPressureSet - dPressureAddSet) / dPressureSet) * 100;
                dPressureDevSet = Math.Round(dPressureDevSet, 1);
                uDataA919 = (ushort)(dPressureDevSet * 10);

                //加泵判断延时 0.0-999.9 s
                if (this.txtDataA921_2.Text.Trim().Length == 0)
                {
                    this.txtDataA921_2.Text = "0.0";
                }
                // The add-pump delay is in tenths of a second, the first of two values sent from
                // 0xA915.
                ulistMode2DataA921[0] = Convert.ToUInt16(float.Parse(this.txtDataA921_2.Text.Trim()) * 10);
                //辅泵加泵不减频时间值
                if (GlobalVar.VFD_P022_HZ == 1)
                {
                    if (this.txtDataA922_2.Text.Trim().Length == 0)
                    {
                        this.txtDataA922_2.Text = "0.0";
                    }
                    // The second value from 0xA915 is the hold time, scaled by 10 or 100 depending
                    // on the frequency precision.
                    ulistMode2DataA921[1] = Convert.ToUInt16(float.Parse(this.txtDataA922_2.Text.Trim()) * 10);
                }
                else
                {
                    if (this.txtDataA922_2.Text.Trim().Length == 0)
                    {
                        this.txtDataA922_2.Text = "0.00";
                    }
                    ulistMode2DataA921[1] = Convert.ToUInt16(float.Parse(this.txtDataA922_2.Text.Trim()) * 100);
                }

                //减泵压力偏差值 
                double dPressureReduceSet = Convert.ToDouble(this.txtPressureReduceSet.Text.Trim());
                // The reduce-pump pressure must be at least the set pressure, which keeps the
                // deviation below non-negative.
                if (dPressureReduceSet < dPressureSet)
                {
                    MessageBox.Show("减泵压力不能小于设定压力，请重新输入!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtPressureReduceSet.SelectAll();
                    this.txtPressureReduceSet.Focus();
                    return;
                }
                // The reduce-pump deviation is the excess as a percentage of the set value, sent
                // in tenths. For example, set 4 and reduce 5 give 25.0, and 250 goes to register
                // 0xA918.
                double dPressureDecSet = ((dPressureReduceSet - dPressureSet) / dPressureSet) * 100;
                dPressureDecSet = Math.Round(dPressureDecSet, 1);
                uDataA924 = (ushort)(dPressureDecSet * 10);

                //减泵判断延时 0.0-999.9s
                if (this.txtDataA926_2.Text.Trim().Length == 0)
                {
                    this.txtDataA926_2.Text = "0.0";
                }
                // Index 0 of the 0xA91A block is the reduce-pump delay in tenths; index 1 is the
                // timeout-stop flag, 0 when rbDataA927_2_0 is checked and 1 otherwise.
                ulistMode2DataA926[0] = Convert.ToUInt16(float.Parse(this.txtDataA926_2.Text.Trim()) * 10);
                //泵超时停机使能设置
                ulistMode2DataA926[1] = (ushort)(this.rbDataA927_2_0.Checked ? 0 : 1);
                //减泵不减泵时间
                if (GlobalVar.VFD_P022_HZ == 1)
                {
                    if (this.txtDataA928_2.Text.Trim().Length == 0)
                    {
                        this.txtDataA928_2.Text = "0.0";
                    }
                    // Index 2 uses the frequency precision switch, like the hold time in the
                    // add-pump pair.
                    ulistMode2DataA926[2] = Convert.ToUInt16(float.Parse(this.txtDataA928_2.Text.Trim()) * 10);
                }
                else
                {
                    if (this.txtDataA928_2.Text.Trim().Length == 0)
                    {
                        this.txtDataA928_2.Text = "0.00";
                    }
                    ulistMode2DataA926[2] = Convert.ToUInt16(float.Parse(this.txtDataA928_2.Text.Trim()) * 100);
                }
                //泵超时运行故障延时时间 0.0-999.9s
                if (this.txtDataA929_2.Text.Trim().Length == 0)
                {
                    this.txtDataA929_2.Text = "0.0";
                }
                // Index 3 completes the four values sent from 0xA91A, in tenths of a second.
                ulistMode2DataA926[3] = Convert.ToUInt16(float.Parse(this.txtDataA929_2.Text.Trim()) * 10);

                #endregion

                // Disabled only after all validation and conversion have passed; every earlier
                // return or exception leaves it enabled.
                this.btnSetModePres.Enabled = false;
                Task.Factory.StartNew(() =>
                {
                    // Five writes run in fixed order: 0xA913, the block from 0xA915, 0xA918, the
                    // block from 0xA91A, and last the set point to 0xFA01. The first failure skips
                    // the rest, so the set point is written only when every deviation and delay
                    // before it was accepted.
                    bool bSucc = true;
                    try
                    {
                        //加泵压力偏差值
                        if (!ModbusCtrl.Instance.WriteDataOneRegister(0xA913, uDataA919))
                        {
                            bSucc = false;
                            MyLog.WriteToLogList(string.Format("写入加泵压力偏差值[A919]参数值[{0}]失败！", uDataA919));
                        }
                        //加泵判断延时 A921 A922
                        if (bSucc)
                        {
                            Thread.Sleep(20);
                            if (!ModbusCtrl.Instance.WriteDataRegisters(0xA915, ulistMode2DataA921))
                            {
                                bSucc = false;
                                MyLog.WriteToLogList("写入加泵判断延时时间和加泵变频运行频率[A921~A922]相关参数值失败！");
                            }
                        }
                        //减泵压力偏差值
                        if (bSucc)
                        {
                            Thread.Sleep(20);
                            if (!ModbusCtrl.Instance.WriteDataOneRegister(0xA918, uDataA924))
                            {
                                bSucc = false;
                                MyLog.WriteToLogList(string.Format("写入减泵压力偏差值[A924]参数值[{0}]失败！", uDataA924));
                            }
                        }
                        //减泵
                        if (bSucc)
                        {
                            Thread.Sleep(20);
                            if (!ModbusCtrl.Instance.WriteDataRegisters(0xA91A, ulistMode2DataA926))
                            {
                                bSucc = false;
                                MyLog.WriteToLogList("写入减泵[A926~A929]相关参数值失败！");
                            }
                        }
                        //PID数值设定值
                        if (bSucc)
                        {
                            Thread.Sleep(20);
                            // The percentage set point computed from the gauge range goes out
                            // last, and only if every earlier write succeeded.
                            if (!ModbusCtrl.Instance.WriteDataOneRegister(0xFA01, uDataPA01))
                            {
                                bSucc = false;
                                MyLog.WriteToLogList("写入PID数值设定值[PA01]参数值失败！");
                            }
                        }
                        // Returns to the UI thread to re-enable the button and report the overall
                        // outcome.
                        this.Invoke(new Action(() =>
                        {
                            this.btnSetModePres.Enabled = true;
                            if (bSucc)
                            {
                                MyLog.WriteToLogList("压力控制模式多泵控制功能参数设置成功!");
                                MessageBox.Show("压力控制模式多泵控制功能参数设置成功!", "成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBox.Show("压力控制模式多泵控制功能参数设置失败!", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }));
                    }
                    catch
                    {
                        // Task exceptions land here; they re-enable the button and show a generic
                        // dialog without logging.
                        this.Invoke(new Action(() =>
                        {
                            this.btnSetModePres.Enabled = true;
                            MessageBox.Show("设置压力控制模式多泵控制功能参数异常!", "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }));
                    }
                });
            }
            catch (Exception ex)
            {
                // Reports validation-stage exceptions such as non-numeric pressure text; it
                // re-enables the button, which is harmless when it was never disabled.
                MyLog.WriteToLogList("设置压力控制模式多泵控制功能参数异常:" + ex.ToString());
                MessageBox.Show("设置压力控制模式多泵控制功能参数异常!", "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.btnSetModePres.Enabled = true;
            }
        }

        /// <summary>
        /// Releases the components container when called with disposing true, then lets UserControl
        /// release the control and its children. When disposing is false, only the base class runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
