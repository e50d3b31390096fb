/*
 * Runs a motor parameter self-learning sequence on a frequency converter over Modbus. On load it
 * reads the motor-type register to enable either the asynchronous or the synchronous mode buttons,
 * then reads the device status: it blocks Start if the motor is running and sends a reset pulse if
 * it is faulted. Start writes the chosen mode code to the self-learning address and arms a 500 ms
 * timer. Each tick polls the status, shows it in the label, sends a run pulse once the drive
 * reports waiting-for-learning, and finishes when the status returns to stop after that pulse. The
 * flags bStart, bRunStep and bFaultStep are shared between the UI thread and the timer thread, and
 * lockStart orders a cancel against the run-pulse write.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using ModbusCom;

namespace ServoDriveEN
{
    public partial class frmVFDSelfLearning : Form
    {
        /// <summary>
        /// Poll period in milliseconds, used both for the timer's constructor and again in Load.
        /// </summary>
        private const double timeInterval500ms = 500d;
        /// <summary>
        /// Register read once in Load to learn the motor type.
        /// </summary>
        private const ushort DW_MOTOR_TYPE_ADDRESS = 61696;
        /// <summary>
        /// Control-word register that receives the run, stop and reset pulse values below.
        /// </summary>
        private const ushort DW_CONTROL_WORD_ADDRESS = 8447;
        /// <summary>
        /// Position of the run-status word inside the array returned by GetVFDDeviceStatusData.
        /// </summary>
        private const int INDEX_DEVICE_STATUS_ADDR = 1;
        /// <summary>
        /// Pulse values written to the control word: 1 starts the drive, 5 stops it and 7 resets a
        /// fault.
        /// </summary>
        private const ushort VFD_CONTROL_RUN_PULSE_DATA = 1;
        private const ushort VFD_CONTROL_STOP_PULSE_DATA = 5;
        private const ushort VFD_CONTROL_RESET_PULSE_DATA = 7;
        private const string VFD_DEVICE_STATUS_FORWARD = "Forward";
        private const string VFD_DEVICE_STATUS_REVERSE = " Reverse";
        private const string VFD_DEVICE_STATUS_STOP = "Stop";
        private const string VFD_DEVICE_STATUS_FAULT = "Fault";

        /// <summary>
        /// Run-status codes as read from the status word; the timer shows any value outside 1..6 as
        /// "None".
        /// </summary>
        private enum VFD_STATUS
        {
            VFD_STATUS_FORWARD_RUN = 1,
            VFD_STATUS_REVERSE_RUN = 2,
            VFD_STATUS_STOP = 3,
            VFD_STATUS_FAULT = 4,
            VFD_STATUS_WAIT_LEARNING = 5,
            VFD_STATUS_SELF_LEARNING = 6
        }

        /// <summary>
        /// A System.Timers.Timer raises Elapsed on a thread-pool thread, so the handler must reach
        /// the controls through Invoke or BeginInvoke.
        /// </summary>
        System.Timers.Timer SelfLearnSendTimer = new System.Timers.Timer(timeInterval500ms);
        /// <summary>
        /// True from a successful mode write until the sequence ends or is cancelled.
        /// </summary>
        bool bStart = false;
        /// <summary>
        /// Set once the run pulse has been accepted; the stop status only counts as completion
        /// after that.
        /// </summary>
        bool bRunStep = false;
        /// <summary>
        /// Set when a fault has been reported during this run, so the fault dialog and reset happen
        /// once and the later stop shows no success message.
        /// </summary>
        bool bFaultStep = false;
        /// <summary>
        /// Guards bStart so that a cancel cannot interleave with the check-then-write of the run
        /// pulse.
        /// </summary>
        private readonly object lockStart = new object();
        public frmVFDSelfLearning()
        {
            InitializeComponent();
            // Only the outer group box gets the custom border; the inner boxes keep their default
            // drawing.
            groupBox1.Paint += groupBox_Paint;
        }

        private void frmVFDSelfLearning_Load(object sender, EventArgs e)
        {
            // The timer stays disabled until Start succeeds; AutoReset is true, but the handler
            // disables the timer itself on every tick.
            SelfLearnSendTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnSelfLearnSendTimer);
            SelfLearnSendTimer.Interval = timeInterval500ms;
            SelfLearnSendTimer.AutoReset = true;
            SelfLearnSendTimer.Enabled = false;

            // Null means the read failed, and the else branch disables Start.
            ushort[] datas = ModbusCtrl.Instance.ReadDatasRegisters(DW_MOTOR_TYPE_ADDRESS, 1);
            if (datas != null)
            {
                // Values 0 and 1 count as asynchronous and 2 or more as synchronous. For example,
                // a reading of 1 enables modes 1–3 and a reading of 2 enables modes 11 and 12; "No
                // action" stays enabled either way.
                if (datas[0] < 2)
                {
                    rbModeData1.Enabled = true;
                    rbModeData2.Enabled = true;
                    rbModeData3.Enabled = true;

                    rbModeData11.Enabled = false;
                    rbModeData12.Enabled = false;

                    MyLog.WriteToLogList(string.Format("The frequency converter reads the motor type as asynchronous motor{0}", datas[0]));
                }
                else
                {
                    rbModeData1.Enabled = false;
                    rbModeData2.Enabled = false;
                    rbModeData3.Enabled = false;

                    rbModeData11.Enabled = true;
                    rbModeData12.Enabled = true;

                    MyLog.WriteToLogList("The frequency converter reads that the motor type is synchronous motor");
                }

                System.Threading.Thread.Sleep(50);// 50ms后读取

                // 读取设备状态数据
                ushort[] deviceStatusDatas = ModbusCtrl.Instance.GetVFDDeviceStatusData();
                if (deviceStatusDatas!=null)
                {
                    ushort nStatus = deviceStatusDatas[INDEX_DEVICE_STATUS_ADDR];// 运行状态
                    // A running drive disables Start and returns at once, skipping the fault check
                    // below.
                    if(nStatus== (int)VFD_STATUS.VFD_STATUS_FORWARD_RUN || nStatus == (int)VFD_STATUS.VFD_STATUS_REVERSE_RUN)// 正/反转运行状态
                    {
                        btnStartSelfLearn.Enabled = false;
                        MessageBox.Show("The motor operation status cannot perform self-learning of motor parameters!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // In a faulted drive a reset pulse is attempted; the result is only logged,
                    // and Start stays enabled.
                    if (nStatus== (int)VFD_STATUS.VFD_STATUS_FAULT)// 故障状态
                    {
                        System.Threading.Thread.Sleep(10);// 10ms后重试
                        if (ModbusCtrl.Instance.WriteDataOneRegister(DW_CONTROL_WORD_ADDRESS, VFD_CONTROL_RESET_PULSE_DATA))
                        {
                            MyLog.WriteToLogList("Fault status successfully sent reset command!");
                        }
                        else
                        {
                            MyLog.WriteToLogList("Failed to send reset command in fault state!");
                        }
                    }
                }
            }
            else
            {
                btnStartSelfLearn.Enabled = false;
                MessageBox.Show("The frequency converter failed to read the motor type! Cannot perform self-learning of motor parameters!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 响应自学习发送定时器
        /// </summary>
        /// <param name="sender">消息对象</param>
        /// <param name="e">消息参数</param>
        private void OnSelfLearnSendTimer(object sender, System.Timers.ElapsedEventArgs e)
        {
            // The timer is re-enabled at the end only while the sequence continues, so one slow
            // Modbus round trip never overlaps the next tick.
            SelfLearnSendTimer.Enabled = false;// 先关闭再处理，防止长时间处理导致回调重复投入处理

            try
            {
                // Marks the sequence as finished, either by completion or by a failed run pulse.
                bool bEnd = false;
                // 读取设备状态数据
                ushort[] deviceStatusDatas = ModbusCtrl.Instance.GetVFDDeviceStatusData();
                if (deviceStatusDatas != null)
                {
                    ushort nStatus = deviceStatusDatas[INDEX_DEVICE_STATUS_ADDR];// 运行状态
                    string strStatus = "None";

                    switch (nStatus)
                    {
                        case (int)VFD_STATUS.VFD_STATUS_FORWARD_RUN:
                            strStatus = VFD_DEVICE_STATUS_FORWARD;
                            break;
                        case (int)VFD_STATUS.VFD_STATUS_REVERSE_RUN:
                            strStatus = VFD_DEVICE_STATUS_REVERSE;
                            break;
                        case (int)VFD_STATUS.VFD_STATUS_STOP:
                            strStatus = VFD_DEVICE_STATUS_STOP;
                            break;
                        case (int)VFD_STATUS.VFD_STATUS_FAULT:
                            strStatus = VFD_DEVICE_STATUS_FAULT;
                            break;
                        case (int)VFD_STATUS.VFD_STATUS_WAIT_LEARNING:// 等待自学习
                            strStatus = "Wait-learning";
                            break;
                        case (int)VFD_STATUS.VFD_STATUS_SELF_LEARNING:// 自学习
                            strStatus = "Self-learning";
                            break;
                        default:
                            strStatus = "None";
                            break;
                    }

                    // BeginInvoke posts the update without waiting; nStatus and strStatus are
                    // locals captured by the lambda.
                    this.BeginInvoke(new Action(() =>
                    {
                        lblRunStatus.Text = strStatus;
                        lblRunStatus.ForeColor = Color.Lime;
                        if (nStatus == (int)VFD_STATUS.VFD_STATUS_FAULT)// 故障状态
                        {
                            lblRunStatus.ForeColor = Color.Red;
                        }
                    }));

                    // Completion is a stop seen after the run pulse. For example, status 5
                    // triggers the pulse, 6 follows while learning, and 3 ends the sequence with
                    // the success message unless a fault was reported first.
                    if (nStatus == (int)VFD_STATUS.VFD_STATUS_STOP && bRunStep)// 运行状态到停止状态
                    {
                        bEnd = true;

                        if (!bFaultStep)// 非错误处理
                        {
                            MyLog.WriteToLogList("Motor parameter self-learning successful!");
                            // Invoke blocks the timer thread until the dialog closes, and because
                            // the timer is disabled no poll runs in the meantime.
                            this.Invoke(new Action(() =>
                            {
                                MessageBox.Show("Motor parameter self-learning successful!", "OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }));
                        }
                    }
                    else if (nStatus == (int)VFD_STATUS.VFD_STATUS_FAULT && bStart)// 故障状态
                    {
                        if (!bFaultStep)// 非错误处理
                        {
                            bFaultStep = true;
                            // 这里需要弹出消息，不然就直接复位了
                            this.Invoke(new Action(() =>
                            {
                                MessageBox.Show("Status malfunction occurs, motor self-learning fails!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }));

                            // 故障状态时停止以免再次进入这个判断
                            if (ModbusCtrl.Instance.WriteDataOneRegister(DW_CONTROL_WORD_ADDRESS, VFD_CONTROL_RESET_PULSE_DATA))
                            {
                                MyLog.WriteToLogList("Fault status successfully sent reset command!");
                            }
                            else
                            {
                                MyLog.WriteToLogList("Failed to send reset command in fault state!");
                            }
                        }
                    }
                    else if (nStatus == (int)VFD_STATUS.VFD_STATUS_WAIT_LEARNING && !bRunStep)// 等待自学习状态
                    {
                        bool bRunSent;
                        // bStart is tested and the run pulse written under the same lock the
                        // cancel path uses, so a cancel that finished first prevents the pulse.
                        // The early return leaves the timer disabled, so polling stops.
                        lock (lockStart)
                        {
                            if (!bStart)
                            {
                                return;
                            }
                            bRunSent = ModbusCtrl.Instance.WriteDataOneRegister(DW_CONTROL_WORD_ADDRESS, VFD_CONTROL_RUN_PULSE_DATA);
                        }
                        if (bRunSent)
                        {
                            // Once this is set the wait-learning branch no longer fires, so the
                            // run pulse is sent at most once per sequence.
                            bRunStep = true;
                            MyLog.WriteToLogList("Waiting for self-learning status to send and run successfully!");
                        }
                        else
                        {
                            // A rejected run pulse ends the sequence at once.
                            bEnd = true;
                            MyLog.WriteToLogList("Waiting for self-learning status to send and run failed!");
                            MessageBox.Show("Waiting for self-learning status to send operation failure, motor self-learning stops!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }

                // Ending clears bStart and the global flag on this thread and restores the button
                // through the UI thread.
                if (bEnd)
                {
                    bStart = false;
                    GlobalVar.bVFDKZMB = false;

                    this.BeginInvoke(new Action(() =>
                    {
                        btnStartSelfLearn.Text = "Start";
                        btnStartSelfLearn.BaseColor = Color.DarkSlateGray;
                    }));
                }
                else if (bStart)
                {
                    SelfLearnSendTimer.Enabled = true;// 重新开始定时
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Toggles between the two states: when idle it writes the mode and starts polling, and
        /// when started it cancels and sends a stop pulse.
        /// </summary>
        private void btnStartSelfLearn_Click(object sender, EventArgs e)
        {
            if (!bStart)
            {
                // 发送自学习命令
                ushort nCommand = 0;
                // The mode code equals the number in the checked radio button's name. With "No
                // action" checked, code 0 is still written.
                if (rbModeData1.Checked)// 异步机定子部分参数自学习
                {
                    nCommand = 1;
                }
                else if (rbModeData2.Checked)// 异步机动态完整自学习
                {
                    nCommand = 2;
                }
                else if (rbModeData3.Checked)// 异步机静态完整自学习
                {
                    nCommand = 3;
                }
                else if (rbModeData11.Checked)// 同步机带载自学习
                {
                    nCommand = 11;
                }
                else if (rbModeData12.Checked)// 同步机空载自学习
                {
                    nCommand = 12;
                }

                // Cleared before the write so that flags from an earlier run cannot affect the
                // first tick.
                bRunStep = false;
                bFaultStep = false;

                // Set before the write, not after it succeeds.
                GlobalVar.bVFDKZMB = true;
                if (ModbusCtrl.Instance.WriteDataOneRegister(GlobalVar.paramsAddr.AddrSelfLearning, nCommand))
                {
                    lblRunStatus.Text = "Ready……";
                    btnStartSelfLearn.Text = "Cancel";
                    btnStartSelfLearn.BaseColor = Color.Olive;
                    bStart = true;

                    MyLog.WriteToLogList("The frequency converter begins motor self-learning……");

                    // Armed only after bStart is true, so the first tick sees the sequence as
                    // started.
                    SelfLearnSendTimer.Enabled = true;
                }
                else
                {
                    MyLog.WriteToLogList("The frequency converter failed to send the motor self-learning command!");
                    MessageBox.Show("The frequency converter failed to send the motor self-learning command!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                // 等待发送停止自学习命令
                lock (lockStart)
                {
                    // After this the timer has either already sent the run pulse or will see
                    // bStart false and stop polling.
                    bStart = false;
                }
                btnStartSelfLearn.Text = "Start";
                btnStartSelfLearn.BaseColor = Color.DarkSlateGray;

                MyLog.WriteToLogList("The frequency converter cancels the motor self-learning function!");

                GlobalVar.bVFDKZMB = false;

                // The stop pulse is sent whatever the drive's current state is.
                if (ModbusCtrl.Instance.WriteDataOneRegister(DW_CONTROL_WORD_ADDRESS, VFD_CONTROL_STOP_PULSE_DATA))
                {
                    MyLog.WriteToLogList("The frequency converter successfully sent the motor stop command!");
                }
                else
                {
                    MyLog.WriteToLogList("The frequency converter failed to send the motor stop command!");
                    MessageBox.Show("The frequency converter failed to send the motor stop command!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Repaints the box: clears it, draws the title in aqua at (10,1), then a gold border whose
        /// top edge sits at half the text height with a gap for the title. For example, a title
        /// measuring 40×16 gives a top line at y=8, running from x=1 to 8 and from x=48 to the
        /// width minus 2.
        /// </summary>
        private void groupBox_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
        {
            GroupBox box = (GroupBox)sender;

            e.Graphics.Clear(box.BackColor);           //清除控件的背景样式
            e.Graphics.DrawString(box.Text, box.Font, Brushes.Aqua, 10, 1);    //写控件的名称
            SizeF sizeText = e.Graphics.MeasureString(box.Text, box.Font);      //控件名称的长度，后面用来确定线段的长度
            e.Graphics.DrawLine(Pens.Gold, 1, sizeText.Height / 2, 8, sizeText.Height / 2);    //绘制GroupBox 左侧上边线段
            e.Graphics.DrawLine(Pens.Gold, sizeText.Width + 8, sizeText.Height / 2, box.Width - 2, sizeText.Height / 2);    //绘制GroupBox 右侧线段
            e.Graphics.DrawLine(Pens.Gold, 1, sizeText.Height / 2, 1, box.Height - 2);//绘制GroupBox 左侧线段
            e.Graphics.DrawLine(Pens.Gold, 1, box.Height - 2, box.Width - 2, box.Height - 2);//绘制GroupBox 底边线段
            e.Graphics.DrawLine(Pens.Gold, box.Width - 2, sizeText.Height / 2, box.Width - 2, box.Height - 2);//绘制 右线段
        }

        private void frmVFDSelfLearning_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears the shared flag however the dialog is closed.
            GlobalVar.bVFDKZMB = false;
        }

        private void lblRunStatus_Click(object sender, EventArgs e)
        {

        }
    }
}
