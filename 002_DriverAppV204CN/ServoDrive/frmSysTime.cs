/*
 * Reads the device clock on load when connected. Set writes the picker's value in one
 * multi-register write and reads the clock back, and Sync first puts the PC's time in the picker.
 */
using System;
using System.Windows.Forms;
using Common;
using ModbusCom;

namespace ServoDrive
{
    /// <summary>
    /// 系统时间：设备时钟为 AddrSysTimeStartReg 起的6个寄存器（年、月、日、时、分、秒）
    /// </summary>
    public partial class frmSysTime : Form
    {
        public frmSysTime()
        {
            InitializeComponent();
            dtpTime.Value = DateTime.Now;
        }

        private void frmSysTime_Load(object sender, EventArgs e)
        {
            if (GlobalVar.bDeviceConnect)
            {
                ReadDeviceTime();
            }
        }

        private bool ReadDeviceTime()
        {
            ushort[] t = ModbusCtrl.Instance.ReadDatasRegisters(0x03, GlobalVar.paramsAddr.AddrSysTimeStartReg, 6);
            // A null reply or fewer than six values throws at the indexing, and an impossible
            // field such as month 13 throws in the DateTime constructor; each case shows "--",
            // logs and returns false.
            try
            {
                lblDeviceTime.Text = new DateTime(t[0], t[1], t[2], t[3], t[4], t[5]).ToString("yyyy-MM-dd HH:mm:ss");
                return true;
            }
            catch
            {
                lblDeviceTime.Text = "--";
                MyLog.WriteToLogList("读取设备系统时间失败！");
                return false;
            }
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("设备串口未连接成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!ReadDeviceTime())
            {
                MessageBox.Show("读取设备系统时间失败！", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSyncPC_Click(object sender, EventArgs e)
        {
            dtpTime.Value = DateTime.Now;
            // Reuses the Set handler, so syncing passes the same connection check and write.
            btnSet_Click(sender, e);
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("设备串口未连接成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DateTime t = dtpTime.Value;
            // Same order as the read, so the values land where ReadDeviceTime expects them.
            ushort[] values = { (ushort)t.Year, (ushort)t.Month, (ushort)t.Day, (ushort)t.Hour, (ushort)t.Minute, (ushort)t.Second };
            if (ModbusCtrl.Instance.WriteDataRegisters(GlobalVar.paramsAddr.AddrSysTimeStartReg, values))
            {
                MyLog.WriteToLogList("设置设备系统时间成功：" + t.ToString("yyyy-MM-dd HH:mm:ss"));
                // The read-back refreshes the label with the device's own value; if it fails the
                // label shows "--", but the success message is still shown.
                ReadDeviceTime();
                MessageBox.Show("设置设备系统时间成功！", "成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("设置设备系统时间失败！", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
