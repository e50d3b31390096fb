/*
 * Logs in by writing the typed number to the factory password register and reading it back. A
 * read-back of 1430 sets GlobalVar.bLogined and closes the form with OK.
 */
using System;
using System.Windows.Forms;
using Common;
using ModbusCom;

namespace ServoDrive
{
    /// <summary>
    /// 管理员登录：把输入的密码写入厂家密码寄存器，回读为1430即登录成功
    /// </summary>
    public partial class frmLogin : Form
    {
        public frmLogin()
        {
            InitializeComponent();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("设备串口未连接成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ushort uPassword;
            // ushort.TryParse admits only 0 to 65535, so an entry such as 70000 or -1 is refused
            // before anything is sent.
            if (!ushort.TryParse(txtPassword.Text.Trim(), out uPassword))
            {
                MessageBox.Show("请输入0~65535的数字密码！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ushort[] uValues = null;
            if (ModbusCtrl.Instance.WriteDataOneRegister(GlobalVar.paramsAddr.AddrFactoryPassword, uPassword))
            {
                uValues = ModbusCtrl.Instance.ReadDatasRegisters(0x03, GlobalVar.paramsAddr.AddrFactoryPassword, 1);
            }
            // Reassigned on every attempt, so a failed try also clears an earlier successful
            // login.
            GlobalVar.bLogined = uValues != null && uValues[0] == 1430;
            if (GlobalVar.bLogined)
            {
                MyLog.WriteToLogList("管理员登录成功！");
                this.DialogResult = DialogResult.OK;
                return;
            }
            MyLog.WriteToLogList("管理员登录失败！");
            // A null read-back, from either a failed write or a failed read, gives the
            // write-failure message.
            MessageBox.Show(uValues == null ? "密码写入设备失败！" : "密码错误，登录失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            txtPassword.SelectAll();
            txtPassword.Focus();
        }
    }
}
