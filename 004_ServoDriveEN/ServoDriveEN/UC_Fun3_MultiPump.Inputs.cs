/*
 * Validates the multi-pump control settings entered on this control, converts them to 16-bit
 * register values and writes them to the connected drive over Modbus. It also keeps the
 * mode-specific group boxes in step with the two selector combos and filters keystrokes in the
 * numeric text boxes. The set handler reads and checks every input on the UI thread. It then
 * writes the registers one after another on a background task and marshals the final result back
 * with Invoke. Each write goes through the shared ModbusCtrl.Instance and each outcome is logged
 * with MyLog.WriteToLogList. Within any one parameter group, the hex register address ends in the
 * decimal parameter number from the log text; for example, A920 is written at 0xA914 and P524 at
 * 0xF518.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using ModbusCom;

namespace ServoDriveEN
{
    public partial class UC_Fun3_MultiPump : UserControl
    {
        /// <summary>
        /// Handles the set button. Mode and auxiliary pump count come straight from the combo
        /// indexes, so index 0 of either combo means "off". With both nonzero, the handler fills
        /// fixed-size buffers from the controls and starts one background sequence that writes them
        /// all.
        /// </summary>
        private void btnSetData_Click(object sender, EventArgs e)
        {
            int iSelModel = cmbDataA900.SelectedIndex;
            int iMotorNum = cmbDataA911.SelectedIndex;
            // No register is touched unless the global connection flag is set; the handler shows
            // an error and returns before reading any text box.
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("串口未连接成功，请检查串口连接！"
                    , "错误"
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Error);
                return;
            }
            try
            {
                // When the mode or the pump count is 0, only a single register is cleared and no
                // other parameter is sent.
                if (iSelModel == 0 || iMotorNum == 0)
                {
                    ushort u16Addr;
                    string sContent = "";
                    // Mode takes priority: if both indexes are 0, A900 (0xA900) is cleared and
                    // A911 (0xA90B) is left as it is.
                    if (iSelModel == 0)
                    {
                        u16Addr = 0xA900;
                        sContent = "多泵控制无效模式";
                    }
                    else
                    {
                        u16Addr = 0xA90B;
                        sContent = "辅泵个数为0";
                    }

                    // This short-path write runs synchronously on the UI thread, unlike the full
                    // sequence below.
                    if (ModbusCtrl.Instance.WriteDataOneRegister(u16Addr, 0))
                    {
                        MessageBox.Show($"多泵控制功能参数[{sContent}]设置成功!"
                            , "成功"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Information);
                    }
                    else
                    {
                        MyLog.WriteToLogList($"多泵控制功能参数[{sContent}]设置失败!");
                        MessageBox.Show($"多泵控制功能参数[{sContent}]设置失败!"
                            , "失败"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Error);
                    }
                    return;
                }

                // Each array covers a whole block of terminal parameters and is written in one
                // call, so any terminal the user did not assign is sent as 0 rather than left
                // unchanged.
                ushort[] uDataP4 = new ushort[8];
                ushort[] uDataP501 = new ushort[5];
                ushort[] uDataP524 = new ushort[5];
                int iSelValue = cmbManualControl.SelectedIndex;
                // A combo index n > 0 selects terminal n, stored at slot n-1. If two combos pick
                // the same terminal, the later one in this sequence wins. An index above 8 throws
                // IndexOutOfRangeException, which the outer catch reports.
                if (iSelValue > 0)
                {
                    uDataP4[iSelValue - 1] = 67;//设置为“手动控制”
                }
                iSelValue = cmbInvalidMotor1.SelectedIndex;
                if (iSelValue > 0)
                {
                    uDataP4[iSelValue - 1] = 72;//设置为“无效电机”
                }
                iSelValue = cmbInvalidMotor2.SelectedIndex;
                if (iSelValue > 0)
                {
                    uDataP4[iSelValue - 1] = 73;//设置为“无效电机”
                }
                iSelValue = cmbInvalidMotor3.SelectedIndex;
                if (iSelValue > 0)
                {
                    uDataP4[iSelValue - 1] = 74;//设置为“无效电机”
                }
                iSelValue = cmbInvalidMotor4.SelectedIndex;
                if (iSelValue > 0)
                {
                    uDataP4[iSelValue - 1] = 75;//设置为“无效电机”
                }
                // Indexes 1–5 map to the P501 block and 6–10 to the P524 block; for example, index
                // 7 writes 51 into uDataP524[1]. An index above 10 throws and is caught by the
                // outer catch.
                iSelValue = cmbCirculatingMotor1.SelectedIndex;
                if (iSelValue > 0)
                {
                    if (iSelValue < 6)
                    {
                        uDataP501[iSelValue - 1] = 51;//设置为“轮换电机1”
                    }
                    else
                    {
                        uDataP524[iSelValue - 6] = 51;//设置为“轮换电机1”
                    }
                }
                iSelValue = cmbCirculatingMotor2.SelectedIndex;
                if (iSelValue > 0)
                {
                    if (iSelValue < 6)
                    {
                        uDataP501[iSelValue - 1] = 52;//设置为“轮换电机2”
                    }
                    else
                    {
                        uDataP524[iSelValue - 6] = 52;//设置为“轮换电机2”
                    }
                }
                iSelValue = cmbCirculatingMotor3.SelectedIndex;
                if (iSelValue > 0)
                {
                    if (iSelValue < 6)
                    {
                        uDataP501[iSelValue - 1] = 53;//设置为“轮换电机3”
                    }
                    else
                    {
                        uDataP524[iSelValue - 6] = 53;//设置为“轮换电机3”
                    }
                }
                iSelValue = cmbCirculatingMotor4.SelectedIndex;
                if (iSelValue > 0)
                {
                    if (iSelValue < 6)
                    {
                        uDataP501[iSelValue - 1] = 54;//设置为“轮换电机4”
                    }
                    else
                    {
                        uDataP524[iSelValue - 6] = 54;//设置为“轮换电机4”
                    }
                }
                // The checkbox selects 8 or 0 for P003; no other value is produced.
                ushort uDataP003 = cbDataP003.Checked ? (ushort)8 : (ushort)0;
                ushort uDataPA01 = 0;
                ushort uDataPA04 = 0;
                // Two consecutive registers, A910 and A911. The first holds 0 or 1 from the radio
                // pair and the second holds the pump count index (1–4 once the short path is
                // passed).
                ushort[] ulistDataA910 = new ushort[2] {
                    rbDataA910_0.Checked?(ushort)0:(ushort)1
                    , (ushort)iMotorNum
                };
                // These buffers stay all-zero unless their mode branch fills them, and only the
                // branch for the selected mode is ever sent.
                ushort[] ulistMode1DataA920 = new ushort[3];
                ushort[] ulistMode1DataA925 = new ushort[5];
                ushort uDataA919 = 0;
                ushort[] ulistMode2DataA921 = new ushort[2];
                ushort uDataA924 = 0;
                ushort[] ulistMode2DataA926 = new ushort[4];
                // In mode 1, an empty box is set to "0" on screen and then sent as 0. Text with a
                // '.' (the key filter allows it) or above 65535 makes Convert.ToUInt16 throw, and
                // the outer catch reports it.
                if (iSelModel == 1)
                {
                    if (txtDataA920.Text.Trim().Length == 0)
                    {
                        txtDataA920.Text = "0";
                    }
                    ulistMode1DataA920[0] = Convert.ToUInt16(txtDataA920.Text.Trim());
                    if (txtDataA921_1.Text.Trim().Length == 0)
                    {
                        txtDataA921_1.Text = "0";
                    }
                    ulistMode1DataA920[1] = Convert.ToUInt16(txtDataA921_1.Text.Trim());
                    if (txtDataA922_1.Text.Trim().Length == 0)
                    {
                        txtDataA922_1.Text = "0";
                    }
                    ulistMode1DataA920[2] = Convert.ToUInt16(txtDataA922_1.Text.Trim());
                    if (txtDataA925.Text.Trim().Length == 0)
                    {
                        txtDataA925.Text = "0";
                    }
                    ulistMode1DataA925[0] = Convert.ToUInt16(txtDataA925.Text.Trim());
                    if (txtDataA926_1.Text.Trim().Length == 0)
                    {
                        txtDataA926_1.Text = "0";
                    }
                    ulistMode1DataA925[1] = Convert.ToUInt16(txtDataA926_1.Text.Trim());
                    // The A927 value comes from a radio pair rather than a text box: 0 when the
                    // first button is checked, otherwise 1.
                    ulistMode1DataA925[2] = rbDataA927_1_0.Checked ? (ushort)0 : (ushort)1;
                    if (txtDataA928_1.Text.Trim().Length == 0)
                    {
                        txtDataA928_1.Text = "0";
                    }
                    ulistMode1DataA925[3] = Convert.ToUInt16(txtDataA928_1.Text.Trim());
                    if (txtDataA929_1.Text.Trim().Length == 0)
                    {
                        txtDataA929_1.Text = "0";
                    }
                    ulistMode1DataA925[4] = Convert.ToUInt16(txtDataA929_1.Text.Trim());
                }
                else if (iSelModel == 2)
                {
                    // In mode 2, the four pressure fields must be non-empty; each missing one
                    // stops the handler with focus placed on it. The other mode-2 boxes default to
                    // "0" like in mode 1.
                    if (txtPressureMax.Text.Trim().Length == 0)
                    {
                        MessageBox.Show("压力表量程值不能为空，请输入!"
                            , "失败"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Error);
                        txtPressureMax.SelectAll();
                        txtPressureMax.Focus();
                        return;
                    }
                    if (txtPressureSet.Text.Trim().Length == 0)
                    {
                        MessageBox.Show("压力设定值不能为空，请输入!"
                            , "失败"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Error);
                        txtPressureSet.SelectAll();
                        txtPressureSet.Focus();
                        return;
                    }
                    if (txtPressureAddSet.Text.Trim().Length == 0)
                    {
                        MessageBox.Show("加泵压力设定值不能为空，请输入!"
                            , "失败"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Error);
                        txtPressureAddSet.SelectAll();
                        txtPressureAddSet.Focus();
                        return;
                    }
                    if (txtPressureReduceSet.Text.Trim().Length == 0)
                    {
                        MessageBox.Show("减泵压力设定值不能为空，请输入!"
                            , "失败"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Error);
                        txtPressureReduceSet.SelectAll();
                        txtPressureReduceSet.Focus();
                        return;
                    }

                    // The gauge range is parsed as an integer, matching the digits-only key filter
                    // on its box, and is sent unchanged as the PID range PA04.
                    ushort ui16Range = Convert.ToUInt16(txtPressureMax.Text.Trim());

                    uDataPA04 = ui16Range;//直接取压力表的量程值，设置为A04给定量程
                    double ui16Set = Convert.ToDouble(txtPressureSet.Text.Trim());
                    // Because the set value is checked against the range before the zero check, a
                    // range of 0 always fails one of the two checks, so the divisions below never
                    // divide by zero.
                    if (ui16Set > ui16Range)
                    {
                        MessageBox.Show("压力设定值不能大于压力表量程，请重新输入!"
                            , "失败"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Error);
                        txtPressureSet.SelectAll();
                        txtPressureSet.Focus();
                        return;
                    }
                    if (ui16Set == 0)
                    {
                        MessageBox.Show("压力设定值不能为0，请重新输入!"
                            , "失败"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Error);
                        txtPressureSet.SelectAll();
                        txtPressureSet.Focus();
                        return;
                    }
                    // PA01 is the set point as a percentage of the range with one decimal, scaled
                    // by 10. For example, range 10 and set 3.5 give 35.0 and then 350. The cast
                    // drops any remaining fraction.
                    double val = (double)ui16Set / (double)ui16Range * 100.0;
                    val = Math.Round(val, 1);
                    uDataPA01 = (ushort)(val * 10);//设定值=“压力设定值/压力表量程”*100%。
                    double ui16PressureAdd = Convert.ToDouble(txtPressureAddSet.Text.Trim());
                    // The pump-add pressure must not exceed the set pressure, so the add deviation
                    // below is never negative.
                    if (ui16PressureAdd > ui16Set)
                    {
                        MessageBox.Show("加泵压力不能大于设定压力，请重新输入!"
                            , "失败"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Error);
                        txtPressureAddSet.SelectAll();
                        txtPressureAddSet.Focus();
                        return;
                    }
                    // A919 is how far the add pressure lies below the set point, as a percentage
                    // with one decimal, scaled by 10. For example, set 4 and add 3 give 25.0 and
                    // then 250.
                    double temp = ((double)ui16Set - ui16PressureAdd) / (double)ui16Set * 100.0;
                    temp = Math.Round(temp, 1);
                    uDataA919 = (ushort)(temp * 10);
                    if (txtDataA921_2.Text.Trim().Length == 0)
                    {
                        txtDataA921_2.Text = "0";
                    }
                    ulistMode2DataA921[0] = Convert.ToUInt16(txtDataA921_2.Text.Trim());
                    if (txtDataA922_2.Text.Trim().Length == 0)
                    {
                        txtDataA922_2.Text = "0";
                    }
                    ulistMode2DataA921[1] = Convert.ToUInt16(txtDataA922_2.Text.Trim());
                    double ui16PressureReduce = Convert.ToDouble(txtPressureReduceSet.Text.Trim());
                    // The pump-reduce pressure must be at least the set pressure, so the reduce
                    // deviation is never negative.
                    if (ui16PressureReduce < ui16Set)
                    {
                        MessageBox.Show("减泵压力不能小于设定压力，请重新输入!"
                            , "失败"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Error);
                        txtPressureReduceSet.SelectAll();
                        txtPressureReduceSet.Focus();
                        return;
                    }
                    // A924 is how far the reduce pressure lies above the set point, scaled the
                    // same way. For example, set 4 and reduce 5 give 25.0 and then 250.
                    temp = (ui16PressureReduce - (double)ui16Set) / (double)ui16Set * 100.0;
                    temp = Math.Round(temp, 1);
                    uDataA924 = (ushort)(temp * 10);
                    if (txtDataA926_2.Text.Trim().Length == 0)
                    {
                        txtDataA926_2.Text = "0";
                    }
                    ulistMode2DataA926[0] = Convert.ToUInt16(txtDataA926_2.Text.Trim());
                    // The second register of the A926 block (A927) is again 0 or 1 from a radio
                    // pair.
                    ulistMode2DataA926[1] = rbDataA927_2_0.Checked ? (ushort)0 : (ushort)1;
                    if (txtDataA928_2.Text.Trim().Length == 0)
                    {
                        txtDataA928_2.Text = "0";
                    }
                    ulistMode2DataA926[2] = Convert.ToUInt16(txtDataA928_2.Text.Trim());
                    if (txtDataA929_2.Text.Trim().Length == 0)
                    {
                        txtDataA929_2.Text = "0";
                    }
                    ulistMode2DataA926[3] = Convert.ToUInt16(txtDataA929_2.Text.Trim());
                }
                // The click handler returns as soon as the task starts. The lambda only reads the
                // local arrays and values captured above, which are not changed after this point.
                // Exceptions inside the task are not seen by the outer catch.
                Task.Factory.StartNew(() =>
                {
                    // The writes form one chain. Each step runs only while bSucc is still true, so
                    // the first failed write skips every later one, and a single message reports
                    // the overall result.
                    bool bSucc = true;
                    try
                    {
                        // Eight registers starting at 0xF400 hold the functions of input terminals
                        // S1–S8, taken from uDataP4.
                        if (ModbusCtrl.Instance.WriteDataRegisters(0xF400, uDataP4))
                        {
                            MyLog.WriteToLogList("写入S1~S8多功能端子[P400~P407]参数值成功！"
);
                        }
                        else
                        {
                            bSucc = false;
                            MyLog.WriteToLogList("写入S1~S8多功能端子[P400~P407]参数值失败！"
);
                        }
                        if (bSucc)
                        {
                            // Each write in the chain waits 20 ms first, so consecutive Modbus
                            // requests are spaced out.
                            System.Threading.Thread.Sleep(20);
                            if (ModbusCtrl.Instance.WriteDataRegisters(0xF501, uDataP501))
                            {
                                MyLog.WriteToLogList("写入多功能输出端子[P501~P505]参数值成功！"
);
                            }
                            else
                            {
                                bSucc = false;
                                MyLog.WriteToLogList("写入多功能输出端子[P501~P505]参数值失败！"
);
                            }
                        }
                        if (bSucc)
                        {
                            System.Threading.Thread.Sleep(20);
                            // 0xF518 is P524; decimal 24 is 0x18 in hex. Five registers are
                            // written from uDataP524.
                            if (ModbusCtrl.Instance.WriteDataRegisters(0xF518, uDataP524))
                            {
                                MyLog.WriteToLogList("写入外部扩展多功能端子[P524~P528]参数值成功！"
);
                            }
                            else
                            {
                                bSucc = false;
                                MyLog.WriteToLogList("写入外部扩展多功能端子[P524~P528]参数值失败！"
);
                            }
                        }
                        if (bSucc)
                        {
                            System.Threading.Thread.Sleep(20);
                            if (ModbusCtrl.Instance.WriteDataOneRegister(0xF003, uDataP003))
                            {
                                MyLog.WriteToLogList("写入运行指令通道[P003]参数值成功！"
);
                            }
                            else
                            {
                                bSucc = false;
                                MyLog.WriteToLogList("写入运行指令通道[P003]参数值失败！"
);
                            }
                        }
                        // The mode register A900 is written only after all terminal parameters and
                        // P003 have succeeded, and the mode-specific blocks follow it.
                        if (bSucc)
                        {
                            ushort uVal = (ushort)iSelModel;
                            System.Threading.Thread.Sleep(20);
                            if (ModbusCtrl.Instance.WriteDataOneRegister(0xA900, uVal))
                            {
                                MyLog.WriteToLogList("写入多泵模式控制模式选择[A900]参数值成功！"
);
                            }
                            else
                            {
                                bSucc = false;
                                MyLog.WriteToLogList("写入多泵模式控制模式选择[A900]参数值失败！"
);
                            }
                            if (bSucc)
                            {
                                System.Threading.Thread.Sleep(20);
                                // 0xA90A starts the two-register block A910–A911 built from the
                                // radio pair and the pump count.
                                if (ModbusCtrl.Instance.WriteDataRegisters(0xA90A, ulistDataA910))
                                {
                                    MyLog.WriteToLogList("写入变频电机运行选择和辅泵个数[A910~A911]参数值成功！"
);
                                }
                                else
                                {
                                    bSucc = false;
                                    MyLog.WriteToLogList("写入变频电机运行选择和辅泵个数[A910~A911]参数值失败！"
);
                                }
                            }
                            // Mode 1 writes the two blocks filled from the mode-1 text boxes.
                            // Modes other than 1 and 2 send nothing beyond A910–A911.
                            if (iSelModel == 1)
                            {
                                if (bSucc)
                                {
                                    System.Threading.Thread.Sleep(20);
                                    // 0xA914 is A920, so the three registers are A920, A921 and
                                    // A922.
                                    if (ModbusCtrl.Instance.WriteDataRegisters(0xA914, ulistMode1DataA920))
                                    {
                                        MyLog.WriteToLogList("写入加泵运行[A920~A922]相关参数值成功！"
);
                                    }
                                    else
                                    {
                                        bSucc = false;
                                        MyLog.WriteToLogList("写入加泵运行[A920~A922]相关参数值失败！"
);
                                    }
                                }
                                if (bSucc)
                                {
                                    System.Threading.Thread.Sleep(20);
                                    // 0xA919 is A925, so the five registers are A925 through A929.
                                    if (ModbusCtrl.Instance.WriteDataRegisters(0xA919, ulistMode1DataA925))
                                    {
                                        MyLog.WriteToLogList("写入减泵运行[A925~A929]相关参数值成功！"
);
                                    }
                                    else
                                    {
                                        bSucc = false;
                                        MyLog.WriteToLogList("写入减泵运行[A925~A929]相关参数值失败！"
);
                                    }
                                }
                            }
                            else if (iSelModel == 2)
                            {
                                // Mode 2 writes the computed deviations as single registers and
                                // writes the remaining settings as shorter blocks, so registers
                                // A920 and A925 are not written in this mode.
                                if (bSucc)
                                {
                                    System.Threading.Thread.Sleep(20);
                                    if (ModbusCtrl.Instance.WriteDataOneRegister(0xA913, uDataA919))
                                    {
                                        MyLog.WriteToLogList($"写入加泵压力偏差值[A919]参数值[{uDataA919}]成功！"
);
                                    }
                                    else
                                    {
                                        bSucc = false;
                                        MyLog.WriteToLogList($"写入加泵压力偏差值[A919]参数值[{uDataA919}]失败！"
);
                                    }
                                }
                                if (bSucc)
                                {
                                    System.Threading.Thread.Sleep(20);
                                    // 0xA915 is A921, so this block covers only A921–A922.
                                    if (ModbusCtrl.Instance.WriteDataRegisters(0xA915, ulistMode2DataA921))
                                    {
                                        MyLog.WriteToLogList("写入加泵判断延时时间和加泵变频运行频率[A921~A922]相关参数值成功！"
);
                                    }
                                    else
                                    {
                                        bSucc = false;
                                        MyLog.WriteToLogList("写入加泵判断延时时间和加泵变频运行频率[A921~A922]相关参数值失败！"
);
                                    }
                                }
                                if (bSucc)
                                {
                                    System.Threading.Thread.Sleep(20);
                                    // 0xA918 is A924, the reduce deviation computed on the UI
                                    // thread.
                                    if (ModbusCtrl.Instance.WriteDataOneRegister(0xA918, uDataA924))
                                    {
                                        MyLog.WriteToLogList($"写入减泵压力偏差值[A924]参数值[{uDataA924}]成功！"
);
                                    }
                                    else
                                    {
                                        bSucc = false;
                                        MyLog.WriteToLogList($"写入减泵压力偏差值[A924]参数值[{uDataA924}]失败！"
);
                                    }
                                }
                                if (bSucc)
                                {
                                    System.Threading.Thread.Sleep(20);
                                    // 0xA91A is A926, so the four registers are A926 through A929.
                                    if (ModbusCtrl.Instance.WriteDataRegisters(0xA91A, ulistMode2DataA926))
                                    {
                                        MyLog.WriteToLogList("写入减泵[A926~A929]相关参数值成功！"
);
                                    }
                                    else
                                    {
                                        bSucc = false;
                                        MyLog.WriteToLogList("写入减泵[A926~A929]相关参数值失败！"
);
                                    }
                                }
                                //PID参数
                                if (bSucc)
                                {
                                    System.Threading.Thread.Sleep(20);
                                    // The PID set point PA01 and range PA04 are sent last, and
                                    // only in mode 2, because only the mode-2 branch computes
                                    // them.
                                    if (ModbusCtrl.Instance.WriteDataOneRegister(0xFA01, uDataPA01))
                                    {
                                        MyLog.WriteToLogList($"写入PID数值设定值[PA01]参数值[{uDataPA01}]成功！"
);
                                    }
                                    else
                                    {
                                        bSucc = false;
                                        MyLog.WriteToLogList("写入PID数值设定值[PA01]参数值失败！"
);
                                    }
                                }
                                if (bSucc)
                                {
                                    System.Threading.Thread.Sleep(20);
                                    if (ModbusCtrl.Instance.WriteDataOneRegister(0xFA04, uDataPA04))
                                    {
                                        MyLog.WriteToLogList($"写入PID给定量程设定值[PA04]参数值[{uDataPA04}]成功！"
);
                                    }
                                    else
                                    {
                                        bSucc = false;
                                        MyLog.WriteToLogList("写入PID给定量程设定值[PA04]参数值失败！"
);
                                    }
                                }
                            }
                        }

                        // The task runs off the UI thread, so the button and the message box are
                        // reached through Invoke.
                        this.Invoke(new Action(() =>
                        {
                            btnSetData.Enabled = true;
                            if (bSucc)
                            {
                                MessageBox.Show("多泵控制功能参数设置成功!"
                                    , "成功"
                                    , MessageBoxButtons.OK
                                    , MessageBoxIcon.Information);
                            }
                            else
                            {
                                MessageBox.Show("多泵控制功能参数设置失败!"
                                    , "失败"
                                    , MessageBoxButtons.OK
                                    , MessageBoxIcon.Error);
                            }
                        }));
                    }
                    catch
                    {
                        // Any exception thrown by a write lands here. The user sees a generic
                        // error, and nothing is logged from this catch.
                        this.Invoke(new Action(() =>
                        {
                            btnSetData.Enabled = true;
                            MessageBox.Show("设置多泵控制功能参数异常!"
                                , "异常"
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Error);
                        }));
                    }

                });

            }
            catch (Exception ex)
            {
                // This catch covers only the UI-thread part of the handler, such as bad number
                // formats or an out-of-range combo index. It logs the full exception and
                // re-enables the button.
                MyLog.WriteToLogList("设置多泵控制功能参数异常:" + ex.ToString());
                MessageBox.Show("设置多泵控制功能参数异常!"
                    , "异常"
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Error);
                btnSetData.Enabled = true;
            }

        }

        /// <summary>
        /// Shows only the group boxes for the selected mode. Mode 1 or 2 enables the manual-control
        /// group and that mode's parameter group, but only when the pump count is above 0.
        /// </summary>
        private void cmbDataA900_SelectedIndexChanged(object sender, EventArgs e)
        {
            //多泵控制模式
            int iSelModel = cmbDataA900.SelectedIndex;
            //辅泵个数
            int iMotorNum = cmbDataA911.SelectedIndex;

            // All three groups are disabled first, so any other mode or a count of 0 leaves them
            // all disabled.
            gbModeManual.Enabled = false;
            gbDataA900_1.Enabled = false;
            gbDataA900_2.Enabled = false;

            if (iSelModel == 1)
            {
                if (iMotorNum > 0)
                {
                    gbModeManual.Enabled = true;
                    gbDataA900_1.Enabled = true;
                }
            }
            else if (iSelModel == 2)
            {
                if (iMotorNum > 0)
                {
                    gbModeManual.Enabled = true;
                    gbDataA900_2.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Applies the same group-box rule as the mode handler, so changing either combo gives the
        /// same result. It also enables one invalid-motor combo per auxiliary pump.
        /// </summary>
        private void cmbDataA911_SelectedIndexChanged(object sender, EventArgs e)
        {
            //多泵控制模式
            int iSelModel = cmbDataA900.SelectedIndex;
            //辅泵个数
            int iMotorNum = cmbDataA911.SelectedIndex;

            gbModeManual.Enabled = false;
            gbDataA900_1.Enabled = false;
            gbDataA900_2.Enabled = false;

            if (iMotorNum > 0)
            {
                if (iSelModel == 1)
                {
                    gbModeManual.Enabled = true;
                    gbDataA900_1.Enabled = true;
                }
                else if (iSelModel == 2)
                {
                    gbModeManual.Enabled = true;
                    gbDataA900_2.Enabled = true;
                }
            }

            // A count of n enables cmbInvalidMotor1 through cmbInvalidMotorN and disables the
            // rest. For example, 2 enables the first two. An index above 4 leaves these combos as
            // they were.
            if (iMotorNum == 0)
            {
                cmbInvalidMotor1.Enabled = false;
                cmbInvalidMotor2.Enabled = false;
                cmbInvalidMotor3.Enabled = false;
                cmbInvalidMotor4.Enabled = false;
            }
            else if (iMotorNum == 1)
            {
                cmbInvalidMotor1.Enabled = true;
                cmbInvalidMotor2.Enabled = false;
                cmbInvalidMotor3.Enabled = false;
                cmbInvalidMotor4.Enabled = false;
            }
            else if (iMotorNum == 2)
            {
                cmbInvalidMotor1.Enabled = true;
                cmbInvalidMotor2.Enabled = true;
                cmbInvalidMotor3.Enabled = false;
                cmbInvalidMotor4.Enabled = false;
            }
            else if (iMotorNum == 3)
            {
                cmbInvalidMotor1.Enabled = true;
                cmbInvalidMotor2.Enabled = true;
                cmbInvalidMotor3.Enabled = true;
                cmbInvalidMotor4.Enabled = false;
            }
            else if (iMotorNum == 4)
            {
                cmbInvalidMotor1.Enabled = true;
                cmbInvalidMotor2.Enabled = true;
                cmbInvalidMotor3.Enabled = true;
                cmbInvalidMotor4.Enabled = true;
            }
        }

        /// <summary>
        /// Every key filter below follows the same pattern. Enter moves focus to the next field,
        /// backspace (8) passes through, and any other key except the digits 48–57 and '.' (46) is
        /// replaced with character 0 so it is not typed.
        /// </summary>
        private void txtDataA920_KeyPress(object sender, KeyPressEventArgs e)
        {
            // In mode 1, Enter follows the chain A920 → A921_1 → A922_1 → A925 → A926_1 → A928_1 →
            // A929_1 → set button.
            if (e.KeyChar == '\r')
            {
                txtDataA921_1.SelectAll();
                txtDataA921_1.Focus();
                return;
            }

            //backspace delete
            if (e.KeyChar == 8)
            {
                return;
            }

            //检测是否输入为数字,或'.'
            if (!((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 46))
            {

                // Only typed characters are filtered, so pasted text is not checked here. The set
                // handler's conversions are where such text fails.
                e.KeyChar = (char)0;
            }
        }

        /// <summary>
        /// Moves to txtDataA922_1 on Enter and allows digits, '.' and backspace.
        /// </summary>
        private void txtDataA921_1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtDataA922_1.SelectAll();
                txtDataA922_1.Focus();
                return;
            }

            //backspace delete
            if (e.KeyChar == 8)
            {
                return;
            }

            //检测是否输入为数字,或'.'
            if (!((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 46))
            {

                e.KeyChar = (char)0;
            }
        }

        /// <summary>
        /// Moves to txtDataA925 on Enter, which crosses from the A920 group to the A925 group.
        /// </summary>
        private void txtDataA922_1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtDataA925.SelectAll();
                txtDataA925.Focus();
                return;
            }

            //backspace delete
            if (e.KeyChar == 8)
            {
                return;
            }

            //检测是否输入为数字,或'.'
            if (!((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 46))
            {

                e.KeyChar = (char)0;
            }
        }

        /// <summary>
        /// Moves to txtDataA926_1 on Enter. There is no text box for A927 because that value comes
        /// from a radio pair.
        /// </summary>
        private void txtDataA925_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtDataA926_1.SelectAll();
                txtDataA926_1.Focus();
                return;
            }

            //backspace delete
            if (e.KeyChar == 8)
            {
                return;
            }

            //检测是否输入为数字,或'.'
            if (!((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 46))
            {

                e.KeyChar = (char)0;
            }
        }

        /// <summary>
        /// Moves to txtDataA928_1 on Enter, skipping the A927 radio pair.
        /// </summary>
        private void txtDataA926_1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtDataA928_1.SelectAll();
                txtDataA928_1.Focus();
                return;
            }

            //backspace delete
            if (e.KeyChar == 8)
            {
                return;
            }

            //检测是否输入为数字,或'.'
            if (!((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 46))
            {

                e.KeyChar = (char)0;
            }
        }

        /// <summary>
        /// Moves to txtDataA929_1, the last mode-1 text box, on Enter.
        /// </summary>
        private void txtDataA928_1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtDataA929_1.SelectAll();
                txtDataA929_1.Focus();
                return;
            }

            //backspace delete
            if (e.KeyChar == 8)
            {
                return;
            }

            //检测是否输入为数字,或'.'
            if (!((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 46))
            {

                e.KeyChar = (char)0;
            }
        }

        /// <summary>
        /// Enter ends the mode-1 chain by focusing the set button, without clicking it.
        /// </summary>
        private void txtDataA929_1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btnSetData.Focus();
                return;
            }

            //backspace delete
            if (e.KeyChar == 8)
            {
                return;
            }

            //检测是否输入为数字,或'.'
            if (!((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 46))
            {

                e.KeyChar = (char)0;
            }
        }

        /// <summary>
        /// The range box accepts digits only, with no '.', because the set handler parses it as an
        /// unsigned 16-bit integer.
        /// </summary>
        private void txtPressureMax_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtPressureSet.SelectAll();
                txtPressureSet.Focus();
                return;
            }

            //backspace delete
            if (e.KeyChar == 8)
            {
                return;
            }

            //检测是否输入为数字
            if (!((e.KeyChar >= 48 && e.KeyChar <= 57)))
            {

                e.KeyChar = (char)0;
            }
        }

        /// <summary>
        /// On Enter, shows the set point as a percentage before moving to the add-pressure box. It
        /// compares against the field uPressureRange rather than the text in txtPressureMax.
        /// </summary>
        private void txtPressureSet_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                try
                {
                    double ui16Set = Convert.ToDouble(txtPressureSet.Text.Trim());
                    // A failed check returns without moving focus, so the user stays on this box.
                    if (ui16Set > uPressureRange)
                    {
                        MessageBox.Show("The pressure setting value cannot exceed the range of the pressure gauge, please re-enter!"
                            , "Error"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Error);
                        txtPressureSet.SelectAll();
                        txtPressureSet.Focus();
                        return;
                    }
                    if (ui16Set == 0)
                    {
                        MessageBox.Show("The pressure setting value cannot be 0, please re-enter!"
                            , "Error"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Error);
                        txtPressureSet.SelectAll();
                        txtPressureSet.Focus();
                        return;
                    }
                    // Uses the same percentage as PA01 without the factor of 10; for example, set
                    // 4 with a range of 16 shows 25%.
                    double val = ui16Set / (double)uPressureRange * 100;
                    val = Math.Round(val, 1);
                    lblPressureSetPer.Text = val.ToString() + "%";
                }
                catch { }
                // If the text does not parse, the empty catch leaves the label unchanged and focus
                // still moves on.
                txtPressureAddSet.SelectAll();
                txtPressureAddSet.Focus();
                return;
            }

            //backspace delete
            if (e.KeyChar == 8)
            {
                return;
            }

            //检测是否输入为数字,或'.'
            if (!((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 46))
            {

                e.KeyChar = (char)0;
            }
        }

        /// <summary>
        /// On Enter, previews the add deviation that the set handler later sends as A919, then
        /// moves to the reduce-pressure box.
        /// </summary>
        private void txtPressureAddSet_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                try
                {
                    double ui16Set = Convert.ToDouble(txtPressureSet.Text.Trim());
                    double ui16PressAdd = Convert.ToDouble(txtPressureAddSet.Text.Trim());
                    // The add-greater-than-set check comes first. With set and add both 0 it
                    // passes, and the zero check below catches the case.
                    if (ui16PressAdd > ui16Set)
                    {
                        MessageBox.Show("The pump pressure cannot exceed the set pressure, please re-enter!"
                            , "Error"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Error);
                        txtPressureAddSet.SelectAll();
                        txtPressureAddSet.Focus();
                        return;
                    }
                    if (ui16Set == 0)
                    {
                        MessageBox.Show("The pressure setting value cannot be 0, please re-enter!"
                            , "Error"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Error);
                        txtPressureSet.SelectAll();
                        txtPressureSet.Focus();
                        return;
                    }
                    // Same formula as A919 without the factor of 10; for example, set 4 and add 3
                    // show 25%.
                    double val = (double)(ui16Set - ui16PressAdd) / ui16Set * 100;
                    val = Math.Round(val, 1);
                    lblDataA919.Text = val.ToString() + "%";
                }
                catch { }
                txtPressureReduceSet.SelectAll();
                txtPressureReduceSet.Focus();
                return;
            }

            //backspace delete
            if (e.KeyChar == 8)
            {
                return;
            }

            //检测是否输入为数字,或'.'
            if (!((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 46))
            {

                e.KeyChar = (char)0;
            }
        }

        /// <summary>
        /// On Enter, previews the reduce deviation that the set handler later sends as A924, then
        /// moves to txtDataA921_2.
        /// </summary>
        private void txtPressureReduceSet_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                try
                {
                    double ui16Set = Convert.ToDouble(txtPressureSet.Text.Trim());
                    double ui16PressReduce = Convert.ToDouble(txtPressureReduceSet.Text.Trim());
                    // With set 0, any reduce value of 0 or more passes this check and is stopped
                    // by the zero check, so the division is never reached with set 0.
                    if (ui16PressReduce < ui16Set)
                    {
                        MessageBox.Show("The pressure of the pump cannot be less than the set pressure. Please re-enter!"
                            , "Error"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Error);
                        txtPressureReduceSet.SelectAll();
                        txtPressureReduceSet.Focus();
                        return;
                    }
                    if (ui16Set == 0)
                    {
                        MessageBox.Show("The pressure setting value cannot be 0, please re-enter!"
                            , "Error"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Error);
                        txtPressureSet.SelectAll();
                        txtPressureSet.Focus();
                        return;
                    }
                    // Same formula as A924 without the factor of 10; for example, set 4 and reduce
                    // 5 show 25%.
                    double val = (ui16PressReduce - ui16Set) / ui16Set * 100;
                    val = Math.Round(val, 1);
                    lblDataA924.Text = val.ToString() + "%";
                }
                catch { }
                txtDataA921_2.SelectAll();
                txtDataA921_2.Focus();
                return;
            }

            //backspace delete
            if (e.KeyChar == 8)
            {
                return;
            }

            //检测是否输入为数字,或'.'
            if (!((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 46))
            {

                e.KeyChar = (char)0;
            }
        }

        /// <summary>
        /// In mode 2, Enter continues to txtDataA926_2 rather than txtDataA922_2.
        /// </summary>
        private void txtDataA921_2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtDataA926_2.SelectAll();
                txtDataA926_2.Focus();
                return;
            }

            //backspace delete
            if (e.KeyChar == 8)
            {
                return;
            }

            //检测是否输入为数字,或'.'
            if (!((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 46))
            {

                e.KeyChar = (char)0;
            }
        }

        /// <summary>
        /// Enter goes back to txtDataA922_2, the last stop in the mode-2 chain; that box's own key
        /// handling is not set here.
        /// </summary>
        private void txtDataA926_2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtDataA922_2.SelectAll();
                txtDataA922_2.Focus();
                return;
            }

            //backspace delete
            if (e.KeyChar == 8)
            {
                return;
            }

            //检测是否输入为数字,或'.'
            if (!((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 46))
            {

                e.KeyChar = (char)0;
            }
        }
    }
}
