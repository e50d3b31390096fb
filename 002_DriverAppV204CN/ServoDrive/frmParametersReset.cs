/*
 * Runs a parameter-reset dialog. The button handler writes 1 to the device's reset register over
 * Modbus, retrying up to 10 times, and on success sets Common.GlobalVar.bSoftOrParamReset and
 * starts a 500 ms timer. Each tick raises the progress by 5. Once past 50, each tick checks bit 3
 * of the low byte of uDeviceStatus: a value other than 1 ends the wait as a success, otherwise the
 * wait ends as a timeout on the 21st tick. Both endings, and closing the form, stop the timer and
 * clear the flag, and resetTimes is the tick count shared by the click handler and the timer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Timers;

namespace ServoDrive
{
    public partial class frmParametersReset : Form
    {
        /// <summary>
        /// Counts timer ticks since the last successful reset command; it is zeroed in
        /// btnStartReset_Click before the timer starts and drives both the percentage and the
        /// timeout.
        /// </summary>
        private int resetTimes = 0;

        private System.Timers.Timer ParamResetSendTimer = new System.Timers.Timer(500);
        public frmParametersReset()
        {
            InitializeComponent();
            // The group box is painted over by groupBox_Paint, which draws its caption and a gold
            // frame.
            groupBox1.Paint += new PaintEventHandler(groupBox_Paint);
        }

        private void frmParametersReset_Load(object sender, EventArgs e)
        {
            // Shrinks the button font on scaled displays: a DPI above 1 and below 1.7 gives 10.5
            // pt, 1.7 and above gives 6 pt, and at 1 or below the designer's 14.25 pt stays.
            if (Common.GlobalVar.DPI > 1f && Common.GlobalVar.DPI < 1.7)
            {
                btnStartReset.Font = new Font(btnStartReset.Font.Name, 10.5f, btnStartReset.Font.Style);
            }
            else if (Common.GlobalVar.DPI >= 1.7)
            {
                btnStartReset.Font = new Font(btnStartReset.Font.Name, 6f, btnStartReset.Font.Style);
            }
            skinProgress.Visible = false;
            skinProgress.Percentage = 0;

            // The handler is attached here, but the timer stays disabled until a reset command has
            // been written successfully.
            ParamResetSendTimer.Elapsed += new ElapsedEventHandler(OnParamResetSendTimer);
            ParamResetSendTimer.Interval = 500;
            ParamResetSendTimer.AutoReset = true;
            ParamResetSendTimer.Enabled = false;
        }

        private void OnParamResetSendTimer(object sender, System.Timers.ElapsedEventArgs e)
        {
            resetTimes++;

            bool b_OK = false;
            // For example, tick 10 gives 50 and the status bit is not read yet; tick 11 gives 55
            // and is the first tick that can report success, about 5.5 s after the command.
            int pecent = resetTimes * 5;
            if (pecent > 50)
            {
                // The code treats a bit value of 1 as a reset still in progress and any other
                // value as finished.
                byte outByte = (byte)Common.BitAnysis.GetByteBit((byte)(Common.GlobalVar.uDeviceStatus & 0xff), 3);
                if (outByte == 1)
                {
                    if (pecent >= 100)
                    {
                        pecent = 99; //百分比控件大于99%会变成0
                    }
                }
                else
                {
                    b_OK = true;
                    pecent = 100;
                }

            }

            // Elapsed runs on a thread-pool thread because no SynchronizingObject is set, so
            // control updates are marshalled to the UI thread with Invoke.
            this.Invoke(new Action(() =>
            {
                skinProgress.Percentage = pecent;
                progressBarReset.Value = pecent;
            }));

            if (b_OK)
            {
                ParamResetSendTimer.Enabled = false;

                Common.GlobalVar.bSoftOrParamReset = false;  //关闭复位超时等待


                this.Invoke(new Action(() =>
                {

                    skinProgress.Stop();
                    skinProgress.Visible = false;
                    lblMsg.Text = "参数复位成功！";
                    lblMsg.ForeColor = Color.Lime;
                    btnStartReset.Enabled = true;
                    Common.MyLog.WriteToLogList(string.Format("参数复位成功！{0}s", resetTimes * 2));
                    MessageBox.Show("参数复位成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    
                }));
            }
            else
            {
                // Without success, the 21st tick (about 10.5 s) ends the wait as a timeout. From
                // tick 20 on, the percentage is held at 99 while the bit stays 1.
                if (resetTimes > 20)
                {
                    ParamResetSendTimer.Enabled = false;

                    Common.GlobalVar.bSoftOrParamReset = false;  //关闭复位超时等待

                    this.Invoke(new Action(() =>
                    {
                        skinProgress.Stop();
                        skinProgress.Visible = false;
                        lblMsg.Text = "参数复位执行超时！";
                        lblMsg.ForeColor = Color.Red;
                        btnStartReset.Enabled = true;
                        Common.MyLog.WriteToLogList(string.Format("参数复位执行超时！"));
                        MessageBox.Show("参数复位执行超时！", "复位失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    }));
                }
            }
        }

        private void btnStartReset_Click(object sender, EventArgs e)
        {
            if (!Common.GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("设备串口未连接成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (Common.GlobalVar.iOsciStatus == 2)
            {
                MessageBox.Show("正在进行连续波形采集，不能进行参数复位！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;

            }

            bool b_OK = false;
            // Makes up to 10 write attempts, 5 ms apart, on the UI thread; the reset-wait flag is
            // set only once a write succeeds.
            int iTimes = 10;
            for (int i = 0; i < iTimes; i++)
            {
                if (ModbusCom.ModbusCtrl.Instance.WriteDataOneRegister(Common.GlobalVar.paramsAddr.AddrParamReset, 1))
                {
                    b_OK = true;
                    Common.GlobalVar.bSoftOrParamReset = true;  //参数复位超时等待
                    if (Common.GlobalVar.bDebugLog)
                    {
                        Common.MyLog.WriteToLogList(string.Format("发送参数复位指令，向寄存器地址0x{0}写入值1成功", Common.GlobalVar.paramsAddr.AddrParamReset.ToString("X2")));
                    }
                    else
                    {
                        Common.MyLog.WriteToLogList(string.Format("发送参数复位指令成功!"));
                    }

                    break;
                }
                Thread.Sleep(5);
            }

            // If every attempt fails, nothing visible changes and the button stays enabled.
            if (b_OK)
            {
                lblMsg.Text = "请等待几秒钟参数复位！";
                lblMsg.ForeColor = Color.White;
                lblMsg.Visible = true;
                resetTimes = 0;

                skinProgress.Visible = true;
                skinProgress.Percentage = 0;
                skinProgress.Start();
                progressBarReset.Value = 0;
                btnStartReset.Enabled = false;

                // The timer is enabled last, after resetTimes and both progress displays are
                // zeroed, so the first tick starts from a clean state.
                ParamResetSendTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Clears the box to its back colour and draws the caption in aqua at (10, 1). The gold
        /// frame's top edge runs at half the caption height and leaves a gap from x 8 to the
        /// caption width plus 8 for the text.
        /// </summary>
        private void groupBox_Paint(object sender, PaintEventArgs e)
        {
            GroupBox groupBox = (GroupBox)sender;
            e.Graphics.Clear(groupBox.BackColor);
            e.Graphics.DrawString(groupBox.Text, groupBox.Font, Brushes.Aqua, 10, 1);
            SizeF textSize = e.Graphics.MeasureString(groupBox.Text, groupBox.Font);
            e.Graphics.DrawLine(Pens.Gold, 1, textSize.Height / 2, 8, textSize.Height / 2);
            e.Graphics.DrawLine(Pens.Gold, textSize.Width + 8, textSize.Height / 2, groupBox.Width - 2, textSize.Height / 2);
            e.Graphics.DrawLine(Pens.Gold, 1, textSize.Height / 2, 1, groupBox.Height - 2);
            e.Graphics.DrawLine(Pens.Gold, 1, groupBox.Height - 2, groupBox.Width - 2, groupBox.Height - 2);
            e.Graphics.DrawLine(Pens.Gold, groupBox.Width - 2, textSize.Height / 2, groupBox.Width - 2, groupBox.Height - 2);
        }

        /// <summary>
        /// Stops the timer and clears the reset-wait flag, so a wait in progress is abandoned; any
        /// exception is swallowed so that closing goes on.
        /// </summary>
        private void frmParametersReset_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                ParamResetSendTimer.Enabled = false;
                Common.GlobalVar.bSoftOrParamReset = false; 
            }
            catch (Exception)
            {

            }
        }
    }
}
