/*
 * Starts electrical angle initialisation by writing 1 to AddrSelfLearning, but only when the
 * device is connected, reports no fault and has the S-ON bit clear. A one-shot 500 ms timer then
 * reads that register back. Each result is handled on the UI thread, which finishes on a 0, gives
 * up after 60 reads, or re-arms the timer. Cancel and closing the form stop the timer, and Cancel
 * also writes 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using ModbusCom;

namespace ServoDrive
{
    /// <summary>
    /// 伺服电角度初始化：向 AddrSelfLearning 写1启动，驱动器完成后该寄存器回到0；取消写0
    /// </summary>
    public partial class frmSelfLearning : Form
    {
        /// <summary>
        /// AutoReset is set false in the constructor, so polls never overlap: the next one is armed
        /// only after the previous result reached the UI thread.
        /// </summary>
        private System.Timers.Timer SelfLearnSendTimer = new System.Timers.Timer(500);
        private int learnTimes = 0;

        public frmSelfLearning()
        {
            InitializeComponent();
            SelfLearnSendTimer.AutoReset = false;
            SelfLearnSendTimer.Elapsed += OnSelfLearnSendTimer;
        }

        private void btnStartSelfLearn_Click(object sender, EventArgs e)
        {
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("设备串口未连接成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (GlobalVar.ErrorNo > 0)
            {
                MessageBox.Show(string.Format("设备存在故障[0x{0}]，不能进行电角度初始化！", GlobalVar.ErrorNo.ToString("X2")), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Refused while bit 2 of the low byte of GlobalVar.uDeviceStatus reads 1.
            if (BitAnysis.GetByteBit((byte)(GlobalVar.uDeviceStatus & 0xff), 2) == 1)
            {
                MessageBox.Show("S-ON端子有效，不能进行电角度初始化！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!ModbusCtrl.Instance.WriteDataOneRegister(GlobalVar.paramsAddr.AddrSelfLearning, 1))
            {
                MessageBox.Show("发送电角度初始化指令失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MyLog.WriteToLogList("发送电角度初始化指令成功！");
            learnTimes = 0;
            lblMsg.Text = "正在进行电角度初始化，请等待……";
            lblMsg.ForeColor = Color.White;
            progressBarLearn.Value = 0;
            btnStartSelfLearn.Enabled = false;
            btnCancel.Enabled = true;
            SelfLearnSendTimer.Enabled = true;
        }

        private void OnSelfLearnSendTimer(object sender, System.Timers.ElapsedEventArgs e)
        {
            learnTimes++;
            ushort[] data = ModbusCtrl.Instance.ReadDatasRegisters(0x03, GlobalVar.paramsAddr.AddrSelfLearning, 1);
            // A failed read gives null and counts as not done, so a silent device runs into the
            // timeout after 60 polls, about 30 s.
            bool bDone = data != null && data[0] == 0;
            bool bTimeout = !bDone && learnTimes >= 60;
            this.BeginInvoke(new Action(() =>
            {
                // Integer progress: 30 polls give 30 × 100 / 60 = 50. It is held at 99 until the
                // register reads 0, so a timeout ends at 99.
                progressBarLearn.Value = bDone ? 100 : Math.Min(99, learnTimes * 100 / 60);
                if (bDone || bTimeout)
                {
                    Finish(bDone ? "电角度初始化成功！" : "电角度初始化超时！", bDone);
                }
                else if (!btnStartSelfLearn.Enabled)
                {
                    SelfLearnSendTimer.Enabled = true;
                }
            }));
        }

        private void Finish(string msg, bool bSucc)
        {
            SelfLearnSendTimer.Enabled = false;
            lblMsg.Text = msg;
            lblMsg.ForeColor = bSucc ? Color.Lime : Color.Red;
            btnStartSelfLearn.Enabled = true;
            btnCancel.Enabled = false;
            MyLog.WriteToLogList(msg);
            MessageBox.Show(msg, bSucc ? "成功" : "失败", MessageBoxButtons.OK, bSucc ? MessageBoxIcon.Asterisk : MessageBoxIcon.Error);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            SelfLearnSendTimer.Enabled = false;
            ModbusCtrl.Instance.WriteDataOneRegister(GlobalVar.paramsAddr.AddrSelfLearning, 0);
            lblMsg.Text = "电角度初始化已取消！";
            lblMsg.ForeColor = Color.Yellow;
            btnStartSelfLearn.Enabled = true;
            btnCancel.Enabled = false;
        }

        private void frmSelfLearning_FormClosing(object sender, FormClosingEventArgs e)
        {
            SelfLearnSendTimer.Enabled = false;
        }
    }
}
