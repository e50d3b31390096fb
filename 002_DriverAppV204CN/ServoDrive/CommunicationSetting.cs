/*
 * Lets the user choose the serial port and Modbus settings. On load the lists are filled from the
 * current GlobalVar values. On OK the entries are checked, stored in GlobalVar and config.ini, and
 * the port is opened. The dialog closes with OK only when the port opens; otherwise it stays open
 * and shows an error.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using Common;
using ModbusCom;

namespace ServoDrive
{
    /// <summary>
    /// 通讯设置：串口参数，打开串口成功才返回OK
    /// </summary>
    public partial class CommunicationSetting : Form
    {
        public CommunicationSetting()
        {
            InitializeComponent();
        }

        private void CommunicationSetting_Load(object sender, EventArgs e)
        {
            String[] ports = SerialPort.GetPortNames(); //获得所有可用串口列表
            // Sorted as plain strings, so the ports appear as COM1, COM10, COM2.
            Array.Sort(ports);
            cmbCom.Items.AddRange(ports);
            cmbCom.Text = GlobalVar.mbsCom;
            cmbBaudRate.Text = GlobalVar.mbsBaudRate.ToString();
            cmbDataBits.Text = GlobalVar.mbsDataBits.ToString();
            // StopBits casts to its enum number, which reads right for One (1) and Two (2) but
            // would give 3 for OnePointFive, hence the separate "1.5".
            cmbStopBits.Text = GlobalVar.mbsStopBits == StopBits.OnePointFive ? "1.5" : ((int)GlobalVar.mbsStopBits).ToString();
            cmbParity.Text = GlobalVar.mbsParity.ToString();
            cmbAddr.Text = GlobalVar.SlaveAddress.ToString();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int baudRate, dataBits;
            byte addr;
            // Baud rate and data bits only need to parse as integers and the address as a byte, 0
            // to 255; stop bits and parity are not checked here.
            if (cmbCom.Text.Trim().Length == 0 || !int.TryParse(cmbBaudRate.Text.Trim(), out baudRate)
                || !int.TryParse(cmbDataBits.Text.Trim(), out dataBits) || !byte.TryParse(cmbAddr.Text.Trim(), out addr))
            {
                MessageBox.Show("串口参数设置错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            GlobalVar.mbsCom = cmbCom.Text.Trim();
            GlobalVar.upgradeCom = GlobalVar.mbsCom;
            GlobalVar.mbsBaudRate = baudRate;
            GlobalVar.mbsDataBits = dataBits;
            GlobalVar.mbsStopBits = GlobalVar.GetStopBits(cmbStopBits.Text.Trim());
            GlobalVar.mbsParity = GlobalVar.GetParity(cmbParity.Text.Trim());
            GlobalVar.SlaveAddress = addr;
            OperateIniFile.WriteIniData("Modbus", "Com", GlobalVar.mbsCom, "./config.ini");
            OperateIniFile.WriteIniData("Modbus", "BaudRate", cmbBaudRate.Text.Trim(), "./config.ini");
            OperateIniFile.WriteIniData("Modbus", "DataBits", cmbDataBits.Text.Trim(), "./config.ini");
            OperateIniFile.WriteIniData("Modbus", "StopBits", cmbStopBits.Text.Trim(), "./config.ini");
            OperateIniFile.WriteIniData("Modbus", "Parity", cmbParity.Text.Trim(), "./config.ini");
            OperateIniFile.WriteIniData("Modbus", "SlaveAddr", cmbAddr.Text.Trim(), "./config.ini");
            // Opening comes after the values are saved, so a port that fails to open still leaves
            // the new settings in GlobalVar and config.ini.
            if (ModbusCtrl.Instance.OpenCom())
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(string.Format("串口{0}打开失败！", GlobalVar.mbsCom), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
