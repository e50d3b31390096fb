/*
 * Runs a device software reset and waits for the device to answer again. The reset button writes 1
 * to the soft-reset register, trying up to 10 times, then sets GlobalVar.bSoftOrParamReset and
 * starts a 500 ms timer. Each tick advances the progress by 5 percent and, from the 13th tick on,
 * polls the software-version register; any reply counts as success, and no reply by the 31st tick
 * is a timeout. The timer keeps re-arming only while the shared flag stays true, so success,
 * timeout and closing the form all stop it by clearing that flag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using ModbusCom;
using System.Threading;

namespace ServoDrive
{
    public partial class frmSoftReset : Form
    {
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a pool thread, which is why the tick handler
        /// touches controls only through Invoke.
        /// </summary>
        System.Timers.Timer SoftResetSendTimer = new System.Timers.Timer(500);
        private int resetTimes = 0;

        public frmSoftReset()
        {
            InitializeComponent();
            // Replaces the group box's default frame with the custom gold border drawn in
            // groupBox_Paint.
            this.groupBox1.Paint += new PaintEventHandler(this.groupBox_Paint);
        }
        private void frmSoftReset_Load(object sender, EventArgs e)
        {
            // Shrinks the button font on scaled displays: 10.5 pt between 1 and 1.7, 6 pt at 1.7
            // or above.
            if (GlobalVar.DPI > 1 && GlobalVar.DPI < 1.7)
            {
                this.btnStartReset.Font = new System.Drawing.Font(this.btnStartReset.Font.Name, 10.5F, this.btnStartReset.Font.Style);
            }
            else if (GlobalVar.DPI >= 1.7)
            {
                this.btnStartReset.Font = new System.Drawing.Font(this.btnStartReset.Font.Name, 6F, this.btnStartReset.Font.Style);
            }
            this.skinProgress.Visible = false;
            this.skinProgress.Percentage = 0;
            // The handler is attached once here; later clicks only switch Enabled, so ticks never
            // run twice per interval.
            this.SoftResetSendTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnSoftResetSendTimer);
            this.SoftResetSendTimer.Interval = 500;
            this.SoftResetSendTimer.AutoReset = true;
            this.SoftResetSendTimer.Enabled = false;
        }
        private void OnSoftResetSendTimer(object sender, System.Timers.ElapsedEventArgs e)
        {
            this.SoftResetSendTimer.Enabled = false;
            this.resetTimes++;
            bool softResetSuccess = false;
            // Worked values: tick 13 gives 65, the first tick above 60, so polling starts there.
            // Tick 20 gives 100; with no reply it is held at 99 and the port is restarted, and
            // every later silent tick does the same.
            int pecent = this.resetTimes * 5;
            if (pecent > 60)
            {
                var paramValue = ModbusCtrl.Instance.ReadDatasRegisters(3, GlobalVar.paramsAddr.AddrSoftVer, 1);
                if (paramValue != null)
                {
                    softResetSuccess = true;
                    pecent = 100;
                }
                else if (pecent >= 100)
                {
                    pecent = 99;
                    ModbusCtrl.Instance.RestartCom();
                }
            }
            // Marshals the progress update onto the UI thread. The percent never exceeds 100,
            // which keeps it inside the progress bar's default range.
            this.Invoke(new Action(() =>
            {
                this.skinProgress.Percentage = pecent;
                this.progressBarReset.Value = pecent;
            }));
            if (softResetSuccess)
            {
                GlobalVar.bSoftOrParamReset = false;
                this.Invoke(new Action(() =>
                {
                    this.skinProgress.Stop();
                    this.skinProgress.Visible = false;
                    this.lblMsg.Text = "软件复位成功！";
                    this.lblMsg.ForeColor = System.Drawing.Color.Lime;
                    this.btnStartReset.Enabled = true;
                    MyLog.WriteToLogList(string.Format("软件复位成功！{0}s", this.resetTimes * 2));
                    MessageBox.Show("软件复位成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }));
            }
            else if (this.resetTimes > 30)
            {
                GlobalVar.bSoftOrParamReset = false;
                this.Invoke(new Action(() =>
                {
                    this.skinProgress.Stop();
                    this.skinProgress.Visible = false;
                    this.lblMsg.Text = "软件复位执行超时！";
                    this.lblMsg.ForeColor = System.Drawing.Color.Red;
                    this.btnStartReset.Enabled = true;
                    MyLog.WriteToLogList("软件复位执行超时！");
                    MessageBox.Show("软件复位执行超时，请重启设备！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }));
            }

            // Re-arms the timer only while the reset is still pending. Once the flag is cleared by
            // success, timeout or FormClosing, polling ends.
            if(GlobalVar.bSoftOrParamReset)
            {
                this.SoftResetSendTimer.Enabled = true;
            }
        }
        //重写GroupBox的外边框, 双色
        private void groupBox_Paint(object sender, PaintEventArgs e)
        {
            GroupBox groupBox = (GroupBox)sender;
            //清除组
            e.Graphics.Clear(groupBox.BackColor);
            //绘制标题文本
            e.Graphics.DrawString(groupBox.Text, groupBox.Font, Brushes.Aqua, 10, 1);
            //得到文本的长度
            SizeF strSize = e.Graphics.MeasureString(groupBox.Text, groupBox.Font);
            //画边框
            e.Graphics.DrawLine(Pens.Gold, 1, strSize.Height / 2, 8, strSize.Height / 2);
            // Starts the top edge at the title's measured width plus 8, so the title text is left
            // unbroken.
            e.Graphics.DrawLine(Pens.Gold, strSize.Width + 8, strSize.Height / 2, groupBox.Width - 2, strSize.Height / 2);
            e.Graphics.DrawLine(Pens.Gold, 1, strSize.Height / 2, 1, groupBox.Height - 2);
            e.Graphics.DrawLine(Pens.Gold, 1, groupBox.Height - 2, groupBox.Width - 2, groupBox.Height - 2);
            e.Graphics.DrawLine(Pens.Gold, groupBox.Width - 2, strSize.Height / 2, groupBox.Width - 2, groupBox.Height - 2);
        }
        /// <summary>
        /// 软件复位按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStartReset_Click(object sender, EventArgs e)
        {
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("设备串口未连接成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // An iOsciStatus of 2 blocks the reset, matching the message about continuous waveform
            // capture.
            if(GlobalVar.iOsciStatus == 2)
            {
                MessageBox.Show("正在进行连续波形采集，不能进行软件复位！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            bool bStartReset = false;
            int tryTotalTime = 10;
            int tryTime = 0;
            // Makes at most 10 write attempts, 5 ms apart, and stops at the first write that
            // succeeds.
            while (tryTime++ < tryTotalTime)
            {
                if (ModbusCtrl.Instance.WriteDataOneRegister(GlobalVar.paramsAddr.AddrSoftReset, 0x01))
                {
                    GlobalVar.bSoftOrParamReset = true;
                    bStartReset = true;
                    if (GlobalVar.bDebugLog)
                    {
                        MyLog.WriteToLogList(string.Format("发送软件复位指令，向寄存器地址0x{0}写入值1成功", GlobalVar.paramsAddr.AddrSoftReset.ToString("X2")));
                    }
                    else
                    {
                        MyLog.WriteToLogList("发送软件复位指令成功!");
                    }
                    break;
                }
                Thread.Sleep(5);
            }
            if (bStartReset)
            {
                this.lblMsg.Text = "请等待几秒钟软件复位！";
                this.lblMsg.ForeColor = System.Drawing.Color.White;

                // The tick count is zeroed before the timer starts, so the percent and the timeout
                // count from this reset.
                resetTimes = 0;
                this.lblMsg.Visible = true;
                this.skinProgress.Visible = true;
                this.skinProgress.Percentage = 0;
                this.skinProgress.Start();
                this.progressBarReset.Value = 0;
                // The button stays disabled until the tick handler re-enables it on success or
                // timeout, which blocks a second concurrent reset.
                this.btnStartReset.Enabled = false;

                this.SoftResetSendTimer.Enabled = true;
            }
        }

        private void frmSoftReset_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Stops polling and releases the shared reset flag, so other code no longer sees a
                // reset in progress.
                SoftResetSendTimer.Enabled = false;
                GlobalVar.bSoftOrParamReset = false;
            }
            catch
            {
            }
        }
    }
}
