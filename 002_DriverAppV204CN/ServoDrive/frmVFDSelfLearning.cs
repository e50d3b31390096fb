/*
 * Runs a motor-parameter self-learning session on the drive over Modbus and shows the drive's
 * state while it runs. On load the form reads the motor type to choose which mode buttons are
 * enabled, and it refuses to start if the drive is running. The start click writes the chosen mode
 * code and arms a 500 ms timer. Each timer tick reads the status: on the waiting state it sends
 * the run command, and on the stopped state after that run it ends the session. The flags bStart,
 * bRunStep and bFaultStep are shared between the UI thread and the timer thread, and lockStart
 * keeps a cancel from racing the run write.
 */
using Common;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ServoDrive
{
    public partial class frmVFDSelfLearning : Form
    {
        /// <summary>
        /// Ticks arrive on a thread-pool thread, so every control update inside a tick goes through
        /// BeginInvoke or Invoke.
        /// </summary>
        private System.Timers.Timer SelfLearnSendTimer = new System.Timers.Timer(500); 
        /// <summary>
        /// True from a successful start write until the session ends, fails or is cancelled; ticks
        /// only re-arm the timer while it is set.
        /// </summary>
        private bool bStart = false;             
        /// <summary>
        /// Set once the run command has been written; after that, a stopped status means the
        /// session has finished.
        /// </summary>
        private bool bRunStep = false;         
        /// <summary>
        /// Makes the fault message and reset write happen only once per session, and suppresses the
        /// success message if a fault was seen.
        /// </summary>
        private bool bFaultStep = false;           
        private readonly object lockStart = new object();

        public frmVFDSelfLearning()
        {
            InitializeComponent();

            // Only groupBox1 gets the custom border painting; the other group boxes draw normally.
            this.groupBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox_Paint);
        }

         private void frmVFDSelfLearning_Load(object sender, EventArgs e)
        {
            SelfLearnSendTimer.Elapsed += OnSelfLearnSendTimer;
            SelfLearnSendTimer.Interval = 500;
            // AutoReset is true, but each tick disables the timer on entry and re-enables it at
            // the end, so handlers never overlap.
            SelfLearnSendTimer.AutoReset = true;
            SelfLearnSendTimer.Enabled = false;

            ushort[] data = ModbusCom.ModbusCtrl.Instance.ReadDatasRegisters((ushort)0xF100, 1);
            if (data != null)
            {
                // A motor-type value of 0 or 1 enables the three asynchronous modes (1, 2, 3); any
                // higher value enables the synchronous modes (11, 12) instead.
                if (data[0] < 2)
                {
                    rbModeData1.Enabled = true;
                    rbModeData2.Enabled = true;
                    rbModeData3.Enabled = true;

                    rbModeData11.Enabled = false;
                    rbModeData12.Enabled = false;

                    MyLog.WriteToLogList(string.Format("变频器读取电机类型为异步电机{0}", data[0]));
                }
                else
                {
                    rbModeData1.Enabled = false;
                    rbModeData2.Enabled = false;
                    rbModeData3.Enabled = false;

                    rbModeData11.Enabled = true;
                    rbModeData12.Enabled = true;

                    MyLog.WriteToLogList("变频器读取电机类型为同步电机");
                }


                // These reads and sleeps run on the UI thread during Load.
                System.Threading.Thread.Sleep(50);
                ushort[] status = ModbusCom.ModbusCtrl.Instance.GetVFDDeviceStatusData();
                if (status != null)
                {
                    ushort flag = status[1];
                    // Status 1 or 2 is the forward or reverse running state, as the timer's switch
                    // labels them. Self-learning is blocked before any start can happen.
                    if (flag == 1 || flag == 2)
                    {
                        this.btnStartSelfLearn.Enabled = false;
                        System.Windows.Forms.MessageBox.Show("电机运行状态不能进行电机参数自学习！", "失败", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return;
                    }

                    // If the drive is already in a fault state (4), the form writes the value the
                    // log labels a reset, so a session can begin from a cleared drive.
                    if (flag == 4)
                    {
                        System.Threading.Thread.Sleep(10);
                        if (ModbusCom.ModbusCtrl.Instance.WriteDataOneRegister((ushort)0x20FF, 7))
                        {
                            MyLog.WriteToLogList("故障状态发送复位指令成功！");
                        }
                        else
                        {
                            MyLog.WriteToLogList("故障状态发送复位指令失败！");
                        }
                    }
                }
            }
            else
            {
                // A failed motor-type read leaves the start button disabled, so self-learning
                // cannot begin.
                this.btnStartSelfLearn.Enabled = false;
                System.Windows.Forms.MessageBox.Show("变频器读取电机类型失败！不能进行电机参数自学习！", "失败", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void OnSelfLearnSendTimer(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Disabling first keeps a slow Modbus exchange from letting the next tick start while
            // this one is still running.
            SelfLearnSendTimer.Enabled = false;
            try
            {
                bool bStop = false;
                ushort[] data = ModbusCom.ModbusCtrl.Instance.GetVFDDeviceStatusData();
                if (data != null)
                {
                    ushort status = data[1];
                    string strStatus = "无";
                    switch (status)
                    {
                        case 1:
                            strStatus = "正转";
                            break;
                        case 2:
                            strStatus = "反转";
                            break;
                        case 3:
                            strStatus = "停机";
                            break;
                        case 4:
                            strStatus = "故障";
                            break;
                        case 5:
                            strStatus = "等待自学习";
                            break;
                        case 6:
                            strStatus = "正在自学习";
                            break;
                        default:
                            strStatus = "无";
                            break;
                    }
                    // The label is refreshed on every successful read, even when no session step
                    // applies; only the fault state turns it red.
                    this.BeginInvoke(new Action(() =>
                    {
                        lblRunStatus.Text = strStatus;
                        lblRunStatus.ForeColor = Color.Lime;
                        if (status == 4)
                        {
                            lblRunStatus.ForeColor = Color.Red;
                        }
                    }));

                    // This is the normal end of a session: the drive went from waiting (5) to
                    // running self-learning (6) and back to stopped (3). If a fault was already
                    // reported, the session stops without the success message.
                    if (status == 3 && bRunStep)
                    {
                        bStop = true;
                        if (!bFaultStep)
                        {
                            MyLog.WriteToLogList("变频器电机参数自学习成功！");
                            this.Invoke(new Action(() =>
                            {
                                System.Windows.Forms.MessageBox.Show("变频器电机参数自学习成功！", "OK", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            }));
                        }
                    }
                    else if (status == 4 && bStart)
                    {
                        // A fault while a session is active shows one message and sends one reset.
                        // Polling continues, so a later stopped status after the run step still
                        // ends the session.
                        if (!bFaultStep)
                        {
                            bFaultStep = true;
                            this.Invoke(new Action(() =>
                            {
                                System.Windows.Forms.MessageBox.Show("出现状态故障，电机自学习失败！", "失败", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            }));

                            if (ModbusCom.ModbusCtrl.Instance.WriteDataOneRegister((ushort)0x20FF, 7))
                            {
                                MyLog.WriteToLogList("故障状态发送复位指令成功！");
                            }
                            else
                            {
                                MyLog.WriteToLogList("故障状态发送复位指令失败！");
                            }
                        }
                    }
                    else if (status == 5 && !bRunStep)
                    {
                        bool bRunSent;
                        // Checking bStart and writing the run command under the same lock as the
                        // cancel path means that once a cancel has cleared bStart, no run command
                        // is written afterwards.
                        lock (lockStart)
                        {
                            if (!bStart)
                            {
                                // Returning here leaves the timer disabled, so polling ends for a
                                // session cancelled between ticks.
                                return;
                            }
                            bRunSent = ModbusCom.ModbusCtrl.Instance.WriteDataOneRegister((ushort)0x20FF, 1);
                        }
                        if (bRunSent)
                        {
                            bRunStep = true;
                            MyLog.WriteToLogList("等待自学习状态发送运行成功！");
                        }
                        else
                        {
                            // A failed run write ends the session through the bStop path below.
                            bStop = true;
                            MyLog.WriteToLogList("等待自学习状态发送运行失败！");
                            System.Windows.Forms.MessageBox.Show("等待自学习状态发送运行失败，电机自学习停止！", "失败", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        }
                    }

                }

                if (bStop)
                {
                    bStart = false;
                    Common.GlobalVar.bVFDKZMB = false;
                    this.BeginInvoke(new Action(() =>
                    {
                        btnStartSelfLearn.Text = "开始自学习";
                        btnStartSelfLearn.BaseColor = Color.DarkSlateGray;
                    }));
                }
                else
                {
                    // A failed status read (null) is not treated as an error: the timer is
                    // re-armed and the next tick reads again.
                    if (bStart)
                    {
                        SelfLearnSendTimer.Enabled = true;
                    }
                }
            }
            catch {             
            }
        }

        private void btnStartSelfLearn_Click(object sender, EventArgs e)
        {
            if (!bStart)
            {
                // The value stays 0 when rbModeData0 is checked. For example, checking rbModeData2
                // writes 2 to the self-learning parameter address.
                ushort data = 0;
                if (rbModeData1.Checked)
                {
                    data = 1;
                }
                else if (rbModeData2.Checked)
                {
                    data = 2;
                }
                else if (rbModeData3.Checked)
                {
                    data = 3;
                }
                else if (rbModeData11.Checked)
                {
                    data = 11;
                }
                else if (rbModeData12.Checked)
                {
                    data = 12;
                }

                // Both step flags are cleared before the write, so a new session never inherits a
                // finished run or an earlier fault.
                bRunStep = false;
                bFaultStep = false;
                Common.GlobalVar.bVFDKZMB = true;
                if (ModbusCom.ModbusCtrl.Instance.WriteDataOneRegister(Common.GlobalVar.paramsAddr.AddrSelfLearning, data))
                {
                    lblRunStatus.Text = "准备……";
                    btnStartSelfLearn.Text = "取消自学习";
                    btnStartSelfLearn.BaseColor = Color.Olive;
                    bStart = true;
                    MyLog.WriteToLogList("变频器开始电机自学习……");
                    // The timer only starts after the mode write succeeds; a failed write leaves
                    // bStart false and the button text unchanged.
                    SelfLearnSendTimer.Enabled = true;
                }
                else
                {
                    MyLog.WriteToLogList("变频器发送电机自学习指令失败！");
                    System.Windows.Forms.MessageBox.Show("变频器发送电机自学习指令失败！", "失败", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            else
            {
                lock (lockStart)
                {
                    // Clearing bStart under the lock waits for any tick that is in the middle of
                    // sending the run command.
                    bStart = false;
                }
                btnStartSelfLearn.Text = "开始自学习";
                btnStartSelfLearn.BaseColor = Color.DarkSlateGray;
                MyLog.WriteToLogList("变频器取消电机自学习！");

                Common.GlobalVar.bVFDKZMB = false;
                // The stop value is sent whatever the drive's state; the UI is already back to
                // idle even if this write fails.
                if (ModbusCom.ModbusCtrl.Instance.WriteDataOneRegister((ushort)0x20FF, 5))
                {
                    MyLog.WriteToLogList("变频器发送电机停止指令成功！");
                }
                else
                {
                    MyLog.WriteToLogList("变频器发送电机停止指令失败！");
                    System.Windows.Forms.MessageBox.Show("变频器发送电机停止指令失败！", "失败", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }

        private void groupBox_Paint(object sender, PaintEventArgs e)
        {
            GroupBox box = ((GroupBox)sender);
            e.Graphics.Clear(box.BackColor);
            e.Graphics.DrawString(box.Text, box.Font, System.Drawing.Brushes.Aqua, 10, 1);
            // The frame is drawn at half the text height, with a gap for the caption. For example,
            // a caption 60 wide and 20 high gives a gold top line at y 10 from x 1 to 8 and from x
            // 68 to the right edge.
            SizeF size = e.Graphics.MeasureString(box.Text, box.Font);
            e.Graphics.DrawLine(System.Drawing.Pens.Gold, 1, (float)(size.Height / 2), 8, (float)(size.Height / 2));
            e.Graphics.DrawLine(System.Drawing.Pens.Gold, (float)(size.Width + 8), size.Height / 2, (float)(box.Width - 2), (float)(size.Height / 2));
            e.Graphics.DrawLine(System.Drawing.Pens.Gold, 1, size.Height / 2, 1, box.Height - 2);
            e.Graphics.DrawLine(System.Drawing.Pens.Gold, 1, box.Height - 2, box.Width - 2, box.Height - 2);
            e.Graphics.DrawLine(System.Drawing.Pens.Gold, box.Width - 2, size.Height / 2, box.Width - 2, box.Height - 2);
        }

        private void frmVFDSelfLearning_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the form clears the global flag even if a session is still polling.
            Common.GlobalVar.bVFDKZMB = false;
        }
    }
}
