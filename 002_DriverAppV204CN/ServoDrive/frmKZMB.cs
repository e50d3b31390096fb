/*
 * Operator control panel for a drive that the code calls a VFD: seven buttons write one command
 * code (1 to 7) to a control register, a text box writes a background frequency setpoint to
 * register 0xF008, and a timer keeps eight monitor labels refreshed. Every action has two paths
 * chosen by GlobalVar.iOsciStatus. When it equals 2, requests are queued on
 * GlobalVar.listAddModbusDatas and their replies come back through OnKZMB_AddModbusDataEvent.
 * Otherwise ModbusCtrl.Instance is called directly and the result is shown at once. Load picks the
 * control register and starts polling, and FormClosing stops the timer and detaches the event, so
 * the two must stay paired.
 */
using Common;
using ModbusCom;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace ServoDrive
{
    public partial class frmKZMB : Form
    {
        /// <summary>
        /// Register that all seven command buttons write to. frmKZMB_Load sets it from the value
        /// read at 0xF002: 0 gives 0x20FF and 2 gives 0x2000. If that read returns null it keeps
        /// this default.
        /// </summary>
        ushort addrCtrl = 0x20FF;

        /// <summary>
        /// Status polling timer. The 600 ms given here is replaced in Load by 1000 ms for the first
        /// tick, and each tick then sets the next interval. Its Elapsed event runs on a thread-pool
        /// thread, so label updates must go through Invoke.
        /// </summary>
        System.Timers.Timer getStatusTimer = new System.Timers.Timer(600);
        /// <summary>
        /// Guards bClosing and the timer's Enabled/Dispose calls together, so a tick that finishes
        /// during closing cannot turn a disposed timer back on.
        /// </summary>
        readonly object timerLock = new object();
        /// <summary>
        /// Set only by FormClosing, inside timerLock; OnGetStatusTimer checks it before re-arming
        /// the timer.
        /// </summary>
        bool bClosing = false;

        public frmKZMB()
        {
            // Builds the designer controls; polling and event wiring are left to frmKZMB_Load so
            // they start only once the form is actually shown.
            InitializeComponent();
        }

        private void frmKZMB_Load(object sender, EventArgs e)
        {
            //界面
            if (GlobalVar.DPI > 1.0f && GlobalVar.DPI < 1.7)
            {
                this.gbKZMB.Font = new Font(this.gbKZMB.Font.Name, 9, this.gbKZMB.Font.Style);
                this.groupBox2.Font = new Font(this.groupBox2.Font.Name, 9, this.groupBox2.Font.Style);
                this.groupBox3.Font = new Font(this.groupBox3.Font.Name, 9, this.groupBox3.Font.Style);
                this.btnTurnFwd.Font = new Font(this.btnTurnFwd.Font.Name, 9, this.btnTurnFwd.Font.Style);
                this.btnTurnRev.Font = new Font(this.btnTurnRev.Font.Name, 9, this.btnTurnRev.Font.Style);
                this.btnJogFwd.Font = new Font(this.btnJogFwd.Font.Name, 9, this.btnJogFwd.Font.Style);
                this.btnJogRev.Font = new Font(this.btnJogRev.Font.Name, 9, this.btnJogRev.Font.Style);
                this.btnStopFree.Font = new Font(this.btnStopFree.Font.Name, 9, this.btnStopFree.Font.Style);
                this.btnStopDec.Font = new Font(this.btnStopDec.Font.Name, 9, this.btnStopDec.Font.Style);
                this.btnFaultReset.Font = new Font(this.btnFaultReset.Font.Name, 9, this.btnFaultReset.Font.Style);
                this.btnFreqSet.Font = new Font(this.btnFreqSet.Font.Name, 9, this.btnFreqSet.Font.Style);
                this.lblRunStatus.Font = new Font(this.lblRunStatus.Font.Name, 9, this.lblRunStatus.Font.Style);
                this.lblRunFreq.Font = new Font(this.lblRunFreq.Font.Name, 9, this.lblRunFreq.Font.Style);
                this.lblSetFreq.Font = new Font(this.lblSetFreq.Font.Name, 9, this.lblSetFreq.Font.Style);
                this.lblBusVoltage.Font = new Font(this.lblBusVoltage.Font.Name, 9, this.lblBusVoltage.Font.Style);
                this.lblOutputVol.Font = new Font(this.lblOutputVol.Font.Name, 9, this.lblOutputVol.Font.Style);
                this.lblOutputCurrent.Font = new Font(this.lblOutputCurrent.Font.Name, 9, this.lblOutputCurrent.Font.Style);
                this.lblOutputPower.Font = new Font(this.lblOutputPower.Font.Name, 9, this.lblOutputPower.Font.Style);
                this.lblOutputTorque.Font = new Font(this.lblOutputTorque.Font.Name, 9, this.lblOutputTorque.Font.Style);
                this.label1.Font = new Font(this.label1.Font.Name, 9, this.label1.Font.Style);
                this.label2.Font = new Font(this.label2.Font.Name, 9, this.label2.Font.Style);
                this.label3.Font = new Font(this.label3.Font.Name, 9, this.label3.Font.Style);
                this.label4.Font = new Font(this.label4.Font.Name, 9, this.label4.Font.Style);
                this.label5.Font = new Font(this.label5.Font.Name, 9, this.label5.Font.Style);
                this.label6.Font = new Font(this.label6.Font.Name, 9, this.label6.Font.Style);
                this.label7.Font = new Font(this.label7.Font.Name, 9, this.label7.Font.Style);
                this.label8.Font = new Font(this.label8.Font.Name, 9, this.label8.Font.Style);
                this.label9.Font = new Font(this.label9.Font.Name, 9, this.label9.Font.Style);
                this.label1.Font = new Font(this.label1.Font.Name, 9, this.label1.Font.Style);
            }
            else if (GlobalVar.DPI >= 1.7)
            {
                // At DPI 1.7 and above, group boxes and buttons drop to 7 pt and the value and
                // caption labels to 6 pt, so text still fits the fixed 120x27 value boxes at high
                // scaling.
                this.gbKZMB.Font = new Font(this.gbKZMB.Font.Name, 7, this.gbKZMB.Font.Style);
                this.groupBox2.Font = new Font(this.groupBox2.Font.Name, 7, this.groupBox2.Font.Style);
                this.groupBox3.Font = new Font(this.groupBox3.Font.Name, 7, this.groupBox3.Font.Style);
                this.btnTurnFwd.Font = new Font(this.btnTurnFwd.Font.Name, 7, this.btnTurnFwd.Font.Style);
                this.btnTurnRev.Font = new Font(this.btnTurnRev.Font.Name, 7, this.btnTurnRev.Font.Style);
                this.btnJogFwd.Font = new Font(this.btnJogFwd.Font.Name, 7, this.btnJogFwd.Font.Style);
                this.btnJogRev.Font = new Font(this.btnJogRev.Font.Name, 7, this.btnJogRev.Font.Style);
                this.btnStopFree.Font = new Font(this.btnStopFree.Font.Name, 7, this.btnStopFree.Font.Style);
                this.btnStopDec.Font = new Font(this.btnStopDec.Font.Name, 7, this.btnStopDec.Font.Style);
                this.btnFaultReset.Font = new Font(this.btnFaultReset.Font.Name, 7, this.btnFaultReset.Font.Style);
                this.btnFreqSet.Font = new Font(this.btnFreqSet.Font.Name, 7, this.btnFreqSet.Font.Style);
                this.lblRunStatus.Font = new Font(this.lblRunStatus.Font.Name, 6, this.lblRunStatus.Font.Style);
                this.lblRunFreq.Font = new Font(this.lblRunFreq.Font.Name, 6, this.lblRunFreq.Font.Style);
                this.lblSetFreq.Font = new Font(this.lblSetFreq.Font.Name, 6, this.lblSetFreq.Font.Style);
                this.lblBusVoltage.Font = new Font(this.lblBusVoltage.Font.Name, 6, this.lblBusVoltage.Font.Style);
                this.lblOutputVol.Font = new Font(this.lblOutputVol.Font.Name, 6, this.lblOutputVol.Font.Style);
                this.lblOutputCurrent.Font = new Font(this.lblOutputCurrent.Font.Name, 6, this.lblOutputCurrent.Font.Style);
                this.lblOutputPower.Font = new Font(this.lblOutputPower.Font.Name, 6, this.lblOutputPower.Font.Style);
                this.lblOutputTorque.Font = new Font(this.lblOutputTorque.Font.Name, 6, this.lblOutputTorque.Font.Style);
                this.label1.Font = new Font(this.label1.Font.Name, 6, this.label1.Font.Style);
                this.label2.Font = new Font(this.label2.Font.Name, 6, this.label2.Font.Style);
                this.label3.Font = new Font(this.label3.Font.Name, 6, this.label3.Font.Style);
                this.label4.Font = new Font(this.label4.Font.Name, 6, this.label4.Font.Style);
                this.label5.Font = new Font(this.label5.Font.Name, 6, this.label5.Font.Style);
                this.label6.Font = new Font(this.label6.Font.Name, 6, this.label6.Font.Style);
                this.label7.Font = new Font(this.label7.Font.Name, 6, this.label7.Font.Style);
                this.label8.Font = new Font(this.label8.Font.Name, 6, this.label8.Font.Style);
                this.label9.Font = new Font(this.label9.Font.Name, 6, this.label9.Font.Style);
            }

            // Subscribe before the first tick or any button press can queue a request, so no reply
            // is missed. FormClosing removes this handler; without that, the shared static event
            // would keep the closed form alive and keep invoking it.
            EventsFuns.KZMB_AddModbusDataEvent += OnKZMB_AddModbusDataEvent;

            // The handler turns the timer off on entry and back on at the end, so AutoReset only
            // matters for the first Elapsed. Interval 1000 applies to that first tick only.
            getStatusTimer.Elapsed += OnGetStatusTimer;
            getStatusTimer.Interval = 1000;
            getStatusTimer.AutoReset = true;
            getStatusTimer.Enabled = true;

            // Global flag that stays true while this panel is open; FormClosing clears it.
            GlobalVar.bVFDKZMB = true;

            // Reads one register at 0xF002 into p019, which decides whether control is allowed and
            // which register the commands target. This is a synchronous read on the UI thread
            // during Load.
            ushort[] datas = ModbusCtrl.Instance.ReadDatasRegisters(0xF002, 1);
            if (datas != null)
            {
                int p019 = datas[0];
                // Only p019 values 0 and 2 enable the control group: 0 selects 0x20FF and 2
                // selects 0x2000. Any other value disables all seven command buttons, while
                // monitoring and the frequency setter remain usable.
                if (p019 == 0 || p019 == 2)
                {
                    if (p019 == 0)
                    {
                        addrCtrl = 0x20FF;
                    }
                    else
                    {
                        addrCtrl = 0x2000;
                    }

                    this.gbKZMB.Enabled = true;
                }
                else
                {
                    this.gbKZMB.Enabled = false;
                }
            }
        }

        // 添加Modbus数据事件
        void OnKZMB_AddModbusDataEvent(AddModbusData model, byte[] datas)
        {
            // Handles replies to queued requests. The code treats datas[0] as the function code
            // and datas[1] as the error code on failure replies. Entries are filtered to type 3,
            // which is the type this form gives every request it queues. Any exception, including
            // index errors on short frames or Invoke on a closed form, is swallowed.
            try
            {
                // A reply needs at least the function byte and one more byte; shorter frames are
                // ignored.
                if (model.type == 3 && datas.Length >= 2)
                {
                    byte func = datas[0];

                    switch (func)
                    {
                        case 0x06:  // 写入寄存器数据--成功
                            {
                                // For a successful single-register write, the command value in
                                // uDatasL picks the log line: 1 forward run, 2 reverse run, 3
                                // forward jog, 4 reverse jog, 5 coast stop, 6 decelerate stop, 7
                                // fault reset. These match the values the buttons below write.
                                if (model.addrReg == 0x20FF)
                                {
                                    if (model.uDatasL == 1)
                                    {
                                        MyLog.WriteToLogList("[附加帧]变频器正转运行控制成功！");
                                    }
                                    else if (model.uDatasL == 2)
                                    {
                                        MyLog.WriteToLogList("[附加帧]变频器反转运行控制成功！");
                                    }
                                    else if (model.uDatasL == 3)
                                    {
                                        MyLog.WriteToLogList("[附加帧]变频器正转点动控制成功！");
                                    }
                                    else if (model.uDatasL == 4)
                                    {
                                        MyLog.WriteToLogList("[附加帧]变频器反转点动控制成功！");
                                    }
                                    else if (model.uDatasL == 5)
                                    {
                                        MyLog.WriteToLogList("[附加帧]变频器自由停机控制成功！");
                                    }
                                    else if (model.uDatasL == 6)
                                    {
                                        MyLog.WriteToLogList("[附加帧]变频器减速停机控制成功！");
                                    }
                                    else if (model.uDatasL == 7)
                                    {
                                        MyLog.WriteToLogList("[附加帧]变频器故障复位控制成功！");
                                    }
                                }
                                else if (model.addrReg == 0xF008)
                                {
                                    // The stored setpoint is in hundredths, so the log multiplies
                                    // by 0.01. For example, uDatasL 5000 is logged as 50 Hz.
                                    MyLog.WriteToLogList(string.Format("[附加帧]向变频器寄存器地址0xF008写入设定后台频率值{0}Hz成功", model.uDatasL * 0.01));
                                }
                            }
                            break;

                        case 0x73:  // 查询变频器状态
                            {
                                // The status reply is read up to datas[19], so anything under 26
                                // bytes is dropped rather than partly parsed.
                                if (datas.Length < 26) break;

                                // Each value is a big-endian 16-bit pair: high byte times 0x100
                                // plus low byte. For example, bytes 0x00 0x03 at datas[4..5] give
                                // status 3, which is shown as the stop state.
                                GlobalVar.ErrorNo = (ushort)(datas[2] * 0x100 + datas[3]);
                                ushort status = (ushort)(datas[4] * 0x100 + datas[5]);     //变频器运行状态 1-正转；2-反转；3-停机；4-故障；5-等待自学习；6-正在自学习                                
                                GlobalVar.uVFDStatus = status;
                                // Frequency scale depends on GlobalVar.VFD_P022_HZ: when it is 1
                                // the unit is 0.1 Hz, otherwise 0.01 Hz. For example, raw 0x1388
                                // (5000) shows as 500 Hz when it is 1 and as 50 Hz otherwise. The
                                // same rule is used by the polling path and by btnFreqSet_Click
                                // when encoding.
                                double frequency = GlobalVar.VFD_P022_HZ == 1 ? ((datas[6] * 0x100 + datas[7]) * 0.1) : ((datas[6] * 0x100 + datas[7]) * 0.01);     //变频器当前运行频率  单位Hz
                                double frequencySet = GlobalVar.VFD_P022_HZ == 1 ? ((datas[8] * 0x100 + datas[9]) * 0.1) : ((datas[8] * 0x100 + datas[9]) * 0.01);    //变频器设定运行频率  单位Hz
                                // Fixed scales apply to the other values: bus voltage, current,
                                // power and torque are in tenths, and output voltage is whole
                                // volts. For example, raw 5400 bus voltage reads 540 V.
                                double busVolage = (datas[10] * 0x100 + datas[11]) * 0.1;     //变频器母线电压  单位V
                                double outputVoltage = datas[12] * 0x100 + datas[13];     //变频器输出电压  单位V
                                double outputCurrent = (datas[14] * 0x100 + datas[15]) * 0.1;     //变频器输出电流  单位A
                                double outputPower = (datas[16] * 0x100 + datas[17]) * 0.1;    //变频器输出功率  单位KW
                                double outputTorque = (datas[18] * 0x100 + datas[19]) * 0.1;     //变频器输出转矩  单位N.m

                                // Status codes 1 to 6 map to the run-state texts listed on the
                                // status line above; any other value shows the fallback text.
                                string strStatus = "无";
                                switch (status)
                                {
                                    case 1: strStatus = "正转"; break;
                                    case 2: strStatus = "反转"; break;
                                    case 3: strStatus = "停机"; break;
                                    case 4: strStatus = "故障"; break;
                                    case 5: strStatus = "等待自学习"; break;
                                    case 6: strStatus = "正在自学习"; break;
                                    default: strStatus = "无"; break;
                                }

                                // The event may be raised off the UI thread, so all labels are
                                // written in one marshalled call.
                                this.Invoke(new Action(() =>
                                {
                                    this.lblRunStatus.Text = strStatus;
                                    this.lblRunFreq.Text = frequency.ToString() + " Hz";
                                    this.lblSetFreq.Text = frequencySet.ToString() + " Hz";
                                    this.lblBusVoltage.Text = busVolage.ToString() + " V";
                                    this.lblOutputVol.Text = outputVoltage.ToString() + " V";
                                    this.lblOutputCurrent.Text = outputCurrent.ToString() + " A";
                                    this.lblOutputPower.Text = outputPower.ToString() + " kW";
                                    this.lblOutputTorque.Text = outputTorque.ToString() + " N.m";

                                }));
                            }
                            break;

                        case 0x83:  // 读取寄存器数据--失败
                            {
                                // Read failure reply: datas[1] carries the drive's error code,
                                // logged in hex next to the register address from the queued
                                // request.
                                byte errorNo = datas[1];
                                MyLog.WriteToLogList(string.Format("[附加帧]读取变频器寄存器地址0x{0}数据失败，反馈错误码为{1}", model.addrReg.ToString("X2"), errorNo.ToString("X2")));
                            }
                            break;

                        case 0x86:  // 写入寄存器数据--失败
                            {
                                // Write failure reply: logs the register address, the value that
                                // was attempted, and the returned error code, all in hex.
                                byte errorNo = datas[1];
                                MyLog.WriteToLogList(string.Format("[附加帧]向变频器寄存器地址0x{0}写入值0x{1}失败，反馈错误码为{2}", model.addrReg.ToString("X2"), model.uDatasL.ToString("X2"), errorNo.ToString("X2")));
                            }
                            break;
                    }
                }
            }
            catch { }
        }

        void OnGetStatusTimer(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Disabling first prevents overlapping ticks while a slow Modbus read is in progress.
            // The timer is re-armed only in the final lock block.
            getStatusTimer.Enabled = false;
            try
            {
                // In queued mode the form does not read directly. It queues a 0x73 request for 12
                // registers starting at 0 and polls every 2000 ms. The answer arrives later
                // through OnKZMB_AddModbusDataEvent and is decoded from bytes there.
                if (GlobalVar.iOsciStatus == 2)
                {
                    AddModbusData data = new AddModbusData();
                    data.type = 3;
                    data.cmdCode = 0x73;
                    data.addrReg = 0;
                    data.countReg = 12;

                    // GlobalVar.lockListAdd is the shared lock for listAddModbusDatas; every
                    // producer in this form adds under it.
                    lock (GlobalVar.lockListAdd)
                    {
                        GlobalVar.listAddModbusDatas.Add(data);
                    }

                    // The interval set here takes effect when the timer is re-enabled below.
                    getStatusTimer.Interval = 2000;
                }
                else
                {
                    // Direct mode: the array is already in 16-bit words. Index 1 is the status,
                    // then frequency, setpoint, bus voltage, output voltage, current, power and
                    // torque at indexes 2 to 8, using the same scales as the byte-level decoder
                    // above.
                    ushort[] datas = ModbusCtrl.Instance.GetVFDDeviceStatusData();
                    if (datas != null)
                    {
                        ushort status = (ushort)(datas[1]);     //变频器运行状态 1-正转；2-反转；3-停机；4-故障；5-等待自学习；6-正在自学习                                
                        double frequency = GlobalVar.VFD_P022_HZ == 1 ? (datas[2] * 0.1) : (datas[2] * 0.01);     //变频器当前运行频率  单位Hz
                        double frequencySet = GlobalVar.VFD_P022_HZ == 1 ? (datas[3] * 0.1) : (datas[3] * 0.01);    //变频器设定运行频率  单位Hz
                        double busVolage = (datas[4] * 0.1);     //变频器母线电压  单位V
                        double outputVoltage = datas[5];     //变频器输出电压  单位V
                        double outputCurrent = (datas[6] * 0.1);     //变频器输出电流  单位A
                        double outputPower = (datas[7] * 0.1);    //变频器输出功率  单位KW
                        double outputTorque = (datas[8] * 0.1);     //变频器输出转矩  单位N.m

                        string strStatus = "无";
                        switch (status)
                        {
                            case 1: strStatus = "正转"; break;
                            case 2: strStatus = "反转"; break;
                            case 3: strStatus = "停机"; break;
                            case 4: strStatus = "故障"; break;
                            case 5: strStatus = "等待自学习"; break;
                            case 6: strStatus = "正在自学习"; break;
                            default: strStatus = "无"; break;
                        }

                        // Called from a timer thread, so label writes are marshalled. If the form
                        // has already been closed, the exception is caught below and the tick
                        // simply re-arms or stops.
                        this.Invoke(new Action(() =>
                        {
                            this.lblRunStatus.Text = strStatus;
                            this.lblRunFreq.Text = frequency.ToString() + " Hz";
                            this.lblSetFreq.Text = frequencySet.ToString() + " Hz";
                            this.lblBusVoltage.Text = busVolage.ToString() + " V";
                            this.lblOutputVol.Text = outputVoltage.ToString() + " V";
                            this.lblOutputCurrent.Text = outputCurrent.ToString() + " A";
                            this.lblOutputPower.Text = outputPower.ToString() + " kW";
                            this.lblOutputTorque.Text = outputTorque.ToString() + " N.m";
                        }));
                    }
                    else
                    {
                        // A null result replaces every value with the read-failure text, so stale
                        // readings are not left on screen. The next tick tries again.
                        this.Invoke(new Action(() =>
                        {
                            this.lblRunStatus.Text = "读取失败";
                            this.lblRunFreq.Text = "读取失败";
                            this.lblSetFreq.Text = "读取失败";
                            this.lblBusVoltage.Text = "读取失败";
                            this.lblOutputVol.Text = "读取失败";
                            this.lblOutputCurrent.Text = "读取失败";
                            this.lblOutputPower.Text = "读取失败";
                            this.lblOutputTorque.Text = "读取失败";
                        }));
                    }

                    // Direct polling runs every 600 ms.
                    getStatusTimer.Interval = 600;
                }
            }
            catch { }
            // Re-arming is checked against bClosing under the same lock FormClosing uses. Without
            // it, a tick ending just after close would call Enabled on a disposed timer.
            lock (timerLock)
            {
                if (!bClosing) getStatusTimer.Enabled = true;
            }
        }

        // 正转运行
        private void btnTurnFwd_Click(object sender, EventArgs e)
        {
            // With no device connected the click does nothing: no log line and no message. This
            // guard, the disable and re-enable of the button, and the two send paths are repeated
            // in every command handler below, with only the command value changing.
            if (!GlobalVar.bDeviceConnect) return;

            // The button is disabled for the duration. The direct path blocks the UI thread for up
            // to ten write attempts with 5 ms between them.
            this.btnTurnFwd.Enabled = false;
            bool success = false;
            MyLog.WriteToLogList("变频器正转运行控制……");
            try
            {
                // Queued mode only enqueues a single-register write (cmdCode 6) of value 1 to
                // addrCtrl. success stays false, and the outcome is logged later by the reply
                // handler instead of a message box.
                if (GlobalVar.iOsciStatus == 2)
                {
                    AddModbusData data = new AddModbusData();
                    data.type = 3;
                    data.cmdCode = 6;
                    data.addrReg = addrCtrl;
                    data.countReg = 1;
                    data.uDatasL = 1;
                    data.uDatasH = 0;

                    lock (GlobalVar.lockListAdd)
                    {
                        GlobalVar.listAddModbusDatas.Add(data);
                    }
                }
                else
                {
                    // count++ < max gives exactly ten attempts (count 0 through 9). The loop stops
                    // at the first write that returns true.
                    int max = 10; int count = 0;
                    while (count++ < max)
                    {
                        if (ModbusCtrl.Instance.WriteDataOneRegister(addrCtrl, 0x0001))
                        {
                            success = true;
                            if (GlobalVar.bDebugLog)
                            {
                                MyLog.WriteToLogList(string.Format("变频器正转运行控制成功，向寄存器地址0x{0}写入值0x01成功", addrCtrl.ToString("X2")));
                            }
                            else
                            {
                                MyLog.WriteToLogList("变频器正转运行控制成功!");
                            }
                            break;
                        }

                        // Short pause before retrying, so a busy line has a moment to clear.
                        Thread.Sleep(5);
                    }
                }
            }
            catch
            {
            }

            // Re-enabled whether the write succeeded, failed or threw, because the empty catch
            // above lets control fall through here.
            this.btnTurnFwd.Enabled = true;
            // A message box is shown only for the direct path. In queued mode the result is
            // unknown at this point.
            if (GlobalVar.iOsciStatus != 2)
            {
                if (success)
                {
                    MessageBox.Show("变频器正转运行控制成功！", "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("变频器正转运行控制失败！", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        // 反转运行
        private void btnTurnRev_Click(object sender, EventArgs e)
        {
            // Same flow as forward run, writing command value 2 (reverse run) to addrCtrl.
            if (!GlobalVar.bDeviceConnect) return;

            this.btnTurnRev.Enabled = false;
            bool success = false;
            MyLog.WriteToLogList("变频器反转运行控制……");
            try
            {
                if (GlobalVar.iOsciStatus == 2)
                {
                    AddModbusData data = new AddModbusData();
                    data.type = 3;
                    data.cmdCode = 6;
                    data.addrReg = addrCtrl;
                    data.countReg = 1;
                    data.uDatasL = 2;
                    data.uDatasH = 0;

                    lock (GlobalVar.lockListAdd)
                    {
                        GlobalVar.listAddModbusDatas.Add(data);
                    }
                }
                else
                {
                    int max = 10; int count = 0;
                    while (count++ < max)
                    {
                        if (ModbusCtrl.Instance.WriteDataOneRegister(addrCtrl, 0x0002))
                        {
                            success = true;
                            if (GlobalVar.bDebugLog)
                            {
                                MyLog.WriteToLogList(string.Format("变频器反转运行控制成功，向寄存器地址0x{0}写入值0x02成功", addrCtrl.ToString("X2")));
                            }
                            else
                            {
                                MyLog.WriteToLogList("变频器反转运行控制成功!");
                            }
                            break;
                        }

                        Thread.Sleep(5);
                    }
                }
            }
            catch
            {
            }

            this.btnTurnRev.Enabled = true;
            // Besides its own button, this handler also re-enables the forward jog button.
            this.btnJogFwd.Enabled = true;
            if (GlobalVar.iOsciStatus != 2)
            {
                if (success)
                {
                    MessageBox.Show("变频器反转运行控制成功！", "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("变频器反转运行控制失败！", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        // 正转点动
        private void btnJogFwd_Click(object sender, EventArgs e)
        {
            // Same flow as forward run, writing command value 3 (forward jog).
            if (!GlobalVar.bDeviceConnect) return;

            this.btnJogFwd.Enabled = false;
            bool success = false;
            MyLog.WriteToLogList("变频器正转点动控制……");
            try
            {
                if (GlobalVar.iOsciStatus == 2)
                {
                    AddModbusData data = new AddModbusData();
                    data.type = 3;
                    data.cmdCode = 6;
                    data.addrReg = addrCtrl;
                    data.countReg = 1;
                    data.uDatasL = 3;
                    data.uDatasH = 0;

                    lock (GlobalVar.lockListAdd)
                    {
                        GlobalVar.listAddModbusDatas.Add(data);
                    }
                }
                else
                {
                    int max = 10; int count = 0;
                    while (count++ < max)
                    {
                        if (ModbusCtrl.Instance.WriteDataOneRegister(addrCtrl, 0x0003))
                        {
                            success = true;
                            if (GlobalVar.bDebugLog)
                            {
                                MyLog.WriteToLogList(string.Format("变频器正转点动控制成功，向寄存器地址0x{0}写入值0x03成功", addrCtrl.ToString("X2")));
                            }
                            else
                            {
                                MyLog.WriteToLogList("变频器正转点动控制成功!");
                            }
                            break;
                        }

                        Thread.Sleep(5);
                    }
                }
            }
            catch
            {
            }

            this.btnJogFwd.Enabled = true;
            if (GlobalVar.iOsciStatus != 2)
            {
                if (success)
                {
                    MessageBox.Show("变频器正转点动控制成功！", "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("变频器正转点动控制失败！", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        // 反转点动
        private void btnJogRev_Click(object sender, EventArgs e)
        {
            // Same flow as forward run, writing command value 4 (reverse jog).
            if (!GlobalVar.bDeviceConnect) return;

            this.btnJogRev.Enabled = false;
            bool success = false;
            MyLog.WriteToLogList("变频器反转点动控制……");
            try
            {
                if (GlobalVar.iOsciStatus == 2)
                {
                    AddModbusData data = new AddModbusData();
                    data.type = 3;
                    data.cmdCode = 6;
                    data.addrReg = addrCtrl;
                    data.countReg = 1;
                    data.uDatasL = 4;
                    data.uDatasH = 0;

                    lock (GlobalVar.lockListAdd)
                    {
                        GlobalVar.listAddModbusDatas.Add(data);
                    }
                }
                else
                {
                    int max = 10; int count = 0;
                    while (count++ < max)
                    {
                        if (ModbusCtrl.Instance.WriteDataOneRegister(addrCtrl, 0x0004))
                        {
                            success = true;
                            if (GlobalVar.bDebugLog)
                            {
                                MyLog.WriteToLogList(string.Format("变频器反转点动控制成功，向寄存器地址0x{0}写入值0x04成功", addrCtrl.ToString("X2")));
                            }
                            else
                            {
                                MyLog.WriteToLogList("变频器反转点动控制成功!");
                            }
                            break;
                        }

                        Thread.Sleep(5);
                    }
                }
            }
            catch
            {
            }

            this.btnJogRev.Enabled = true;
            if (GlobalVar.iOsciStatus != 2)
            {
                if (success)
                {
                    MessageBox.Show("变频器反转点动控制成功！", "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("变频器反转点动控制失败！", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        // 自由停机
        private void btnStopFree_Click(object sender, EventArgs e)
        {
            // Same flow as forward run, writing command value 5 (coast stop).
            if (!GlobalVar.bDeviceConnect) return;

            this.btnStopFree.Enabled = false;
            bool success = false;
            MyLog.WriteToLogList("变频器自由停机控制……");
            try
            {
                if (GlobalVar.iOsciStatus == 2)
                {
                    AddModbusData data = new AddModbusData();
                    data.type = 3;
                    data.cmdCode = 6;
                    data.addrReg = addrCtrl;
                    data.countReg = 1;
                    data.uDatasL = 5;
                    data.uDatasH = 0;

                    lock (GlobalVar.lockListAdd)
                    {
                        GlobalVar.listAddModbusDatas.Add(data);
                    }
                }
                else
                {
                    int max = 10; int count = 0;
                    while (count++ < max)
                    {
                        if (ModbusCtrl.Instance.WriteDataOneRegister(addrCtrl, 0x0005))
                        {
                            success = true;
                            if (GlobalVar.bDebugLog)
                            {
                                MyLog.WriteToLogList(string.Format("变频器自由停机控制成功，向寄存器地址0x{0}写入值0x05成功", addrCtrl.ToString("X2")));
                            }
                            else
                            {
                                MyLog.WriteToLogList("变频器自由停机控制成功!");
                            }
                            break;
                        }

                        Thread.Sleep(5);
                    }
                }
            }
            catch
            {
            }

            this.btnStopFree.Enabled = true;
            if (GlobalVar.iOsciStatus != 2)
            {
                if (success)
                {
                    MessageBox.Show("变频器自由停机控制成功！", "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("变频器自由停机控制失败！", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        // 减速停机
        private void btnStopDec_Click(object sender, EventArgs e)
        {
            // Same flow as forward run, writing command value 6 (decelerate stop).
            if (!GlobalVar.bDeviceConnect) return;

            this.btnStopDec.Enabled = false;
            bool success = false;
            MyLog.WriteToLogList("变频器减速停机控制……");
            try
            {
                if (GlobalVar.iOsciStatus == 2)
                {
                    AddModbusData data = new AddModbusData();
                    data.type = 3;
                    data.cmdCode = 6;
                    data.addrReg = addrCtrl;
                    data.countReg = 1;
                    data.uDatasL = 6;
                    data.uDatasH = 0;

                    lock (GlobalVar.lockListAdd)
                    {
                        GlobalVar.listAddModbusDatas.Add(data);
                    }
                }
                else
                {
                    int max = 10; int count = 0;
                    while (count++ < max)
                    {
                        if (ModbusCtrl.Instance.WriteDataOneRegister(addrCtrl, 0x0006))
                        {
                            success = true;
                            if (GlobalVar.bDebugLog)
                            {
                                MyLog.WriteToLogList(string.Format("变频器减速停机控制成功，向寄存器地址0x{0}写入值0x06成功", addrCtrl.ToString("X2")));
                            }
                            else
                            {
                                MyLog.WriteToLogList("变频器减速停机控制成功!");
                            }
                            break;
                        }

                        Thread.Sleep(5);
                    }
                }
            }
            catch
            {
            }

            this.btnStopDec.Enabled = true;
            if (GlobalVar.iOsciStatus != 2)
            {
                if (success)
                {
                    MessageBox.Show("变频器减速停机控制成功！", "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("变频器减速停机控制失败！", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        // 故障复位
        private void btnFaultReset_Click(object sender, EventArgs e)
        {
            // Same flow as forward run, writing command value 7 (fault reset), which the reply
            // handler logs as a fault reset.
            if (!GlobalVar.bDeviceConnect) return;

            this.btnFaultReset.Enabled = false;
            bool success = false;
            MyLog.WriteToLogList("变频器故障复位控制……");
            try
            {
                if (GlobalVar.iOsciStatus == 2)
                {
                    AddModbusData data = new AddModbusData();
                    data.type = 3;
                    data.cmdCode = 6;
                    data.addrReg = addrCtrl;
                    data.countReg = 1;
                    data.uDatasL = 7;
                    data.uDatasH = 0;

                    lock (GlobalVar.lockListAdd)
                    {
                        GlobalVar.listAddModbusDatas.Add(data);
                    }
                }
                else
                {
                    int max = 10; int count = 0;
                    while (count++ < max)
                    {
                        if (ModbusCtrl.Instance.WriteDataOneRegister(addrCtrl, 0x0007))
                        {
                            success = true;
                            if (GlobalVar.bDebugLog)
                            {
                                MyLog.WriteToLogList(string.Format("变频器故障复位控制成功，向寄存器地址0x{0}写入值0x07成功", addrCtrl.ToString("X2")));
                            }
                            else
                            {
                                MyLog.WriteToLogList("变频器故障复位控制成功!");
                            }
                            break;
                        }

                        Thread.Sleep(5);
                    }
                }
            }
            catch
            {
            }

            this.btnFaultReset.Enabled = true;
            if (GlobalVar.iOsciStatus != 2)
            {
                if (success)
                {
                    MessageBox.Show("变频器故障复位控制成功！", "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("变频器故障复位控制失败！", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        // 频率设定
        private void btnFreqSet_Click(object sender, EventArgs e)
        {
            // Unlike the command buttons, this handler writes to the fixed register 0xF008, not
            // addrCtrl, so it works even when p019 disabled the control group.
            if (!GlobalVar.bDeviceConnect) return;

            bool success = false;
            try
            {
                // Blank input is rejected with a warning and focus is returned; nothing is sent
                // and the button is never disabled.
                if (this.txtSetFrequency.Text.Trim().Length == 0)
                {
                    MessageBox.Show("变频器后台频率设定值不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txtSetFrequency.Focus(); return;
                }
                double frq = Convert.ToDouble(this.txtSetFrequency.Text.Trim());
                // Encodes the setpoint with the VFD_P022_HZ scale. For example, 12.34 becomes 1234
                // when the flag is not 1, and Math.Round(123.4) = 123 when it is 1. The largest
                // allowed value, 500, gives 50000, which still fits a ushort.
                ushort us_frq = GlobalVar.VFD_P022_HZ == 1 ? (ushort)Math.Round(frq * 10) : (ushort)Math.Round(frq * 100);
                // The upper limit is checked on the entered number, not the encoded one. Negative
                // values cannot be typed, because KeyPress blocks '-'.
                if (frq > 500)
                {
                    MessageBox.Show("变频器后台频率设定值超出范围（0~500.00Hz）！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txtSetFrequency.SelectAll();
                    this.txtSetFrequency.Focus(); return;
                }

                MyLog.WriteToLogList(string.Format("变频器后台频率[{0}Hz]设置……", frq));
                this.btnFreqSet.Enabled = false;

                // Queued mode enqueues a single-register write of the encoded value to 0xF008. The
                // reply handler logs its success in hundredths of a hertz.
                if (GlobalVar.iOsciStatus == 2)
                {
                    AddModbusData data = new AddModbusData();
                    data.type = 3;
                    data.cmdCode = 6;
                    data.addrReg = 0xF008;
                    data.countReg = 1;
                    data.uDatasL = us_frq;
                    data.uDatasH = 0;

                    lock (GlobalVar.lockListAdd)
                    {
                        GlobalVar.listAddModbusDatas.Add(data);
                    }
                }
                else
                {
                    // Same ten-attempt retry as the command buttons, each try 5 ms apart.
                    int max = 10; int count = 0;
                    while (count++ < max)
                    {
                        if (ModbusCtrl.Instance.WriteDataOneRegister(0xF008, us_frq))
                        {
                            success = true;
                            MyLog.WriteToLogList(string.Format("变频器后台频率[{0}Hz]设置成功", frq));
                            break;
                        }

                        Thread.Sleep(5);
                    }
                }
            }
            catch
            {
            }

            // Also runs after an early return is skipped by an exception; on the blank and
            // out-of-range returns the button was never disabled.
            this.btnFreqSet.Enabled = true;
            if (GlobalVar.iOsciStatus != 2)
            {
                if (success)
                {
                    MessageBox.Show("变频器后台频率设置成功！", "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("变频器后台频率设置失败！", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void txtSetFrequency_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter and Backspace always pass through unchanged.
            if (e.KeyChar != '\r' && (Keys)e.KeyChar != Keys.Back)
            {
                // Any character below '0' other than '.', or any above '9', is rejected. Letters,
                // '-', spaces and '/' are all blocked this way.
                if (((e.KeyChar < '0') && (e.KeyChar != '.')) || ((e.KeyChar > '9'))
                    )
                {
                    // Setting KeyChar to character 0 stops the TextBox from inserting the key.
                    e.KeyChar = Convert.ToChar(0);
                }
            }
        }

        private void frmKZMB_FormClosing(object sender, FormClosingEventArgs e)
        {
            // bClosing is set and the timer stopped inside timerLock. A tick that is still running
            // will then see bClosing and leave the timer off, instead of re-enabling a disposed
            // timer.
            lock (timerLock)
            {
                bClosing = true;
                getStatusTimer.Enabled = false;
                getStatusTimer.Dispose();
            }

            // Clears the flag set in frmKZMB_Load, so other code no longer treats this panel as
            // open.
            GlobalVar.bVFDKZMB = false;

            // Detaches from the static event subscribed in Load; replies that arrive later are no
            // longer delivered to this closed form.
            EventsFuns.KZMB_AddModbusDataEvent -= OnKZMB_AddModbusDataEvent;
        }


    }
}
