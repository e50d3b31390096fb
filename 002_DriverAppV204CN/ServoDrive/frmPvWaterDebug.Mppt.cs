/*
 * Reads and writes three groups of a drive's photovoltaic MPPT parameters over Modbus. The groups
 * are four integer gains at 0xA305–0xA308, three voltages at 0xA309–0xA311, and three tuning
 * values at 0xA316–0xA318, which the page shows in the A322–A324 boxes. One read button fetches
 * both register blocks on a background task and hands the results back to the text boxes through
 * Invoke. Each of the three set buttons validates its own boxes on the UI thread, scales them to
 * register units and writes one block synchronously. Every handler first checks
 * GlobalVar.bDeviceConnect and stops with an error box when no device link is up; scaled registers
 * hold ten times the displayed number.
 */
using CCWin;
using Common;
using ModbusCom;
using System;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ServoDrive
{
    /// <summary>
    /// 光伏模块-调试页面
    /// </summary>
    public partial class frmPvWaterDebug : Form
    {
        /// <summary>
        /// Clears the ten boxes and disables the button, then reads on a thread-pool task so the
        /// form stays responsive during the Modbus exchange. The button comes back only through the
        /// final Invoke, or through the catch if starting the task throws, so a second click cannot
        /// start an overlapping read.
        /// </summary>
        private void btnGetDataA305A322_Click(object sender, EventArgs e)
        {
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("串口未连接成功，请检查串口连接！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Cleared first so that values from an earlier read do not stay on screen when this
            // read fails part-way.
            txtDataA305.Text = "";
            txtDataA306.Text = "";
            txtDataA307.Text = "";
            txtDataA308.Text = "";
            txtDataA309.Text = "";
            txtDataA310.Text = "";
            txtDataA311.Text = "";
            txtDataA322.Text = "";
            txtDataA323.Text = "";
            txtDataA324.Text = "";
            btnGetDataA305A322.Enabled = false;
            try
            {
                Task.Factory.StartNew(() =>
                {
                    // Success flag shared by both reads. A null or short reply clears it, and the
                    // closing message box reports on it.
                    bool bFalg = true;
                    // Reads seven consecutive registers from 0xA305 through 0xA311; index 0 maps
                    // to A305 and index 6 to A311.
                    ushort[] uDatasA305 = ModbusCtrl.Instance.ReadDatasRegisters(0xA305, 7);
                    if (uDatasA305 != null)
                    {
                        if (uDatasA305.Length >= 7)
                        {
                            // Controls may only be touched on the thread that created them, so the
                            // text updates are passed to the UI thread with Invoke.
                            this.Invoke(new Action(() => {
                                txtDataA305.Text = uDatasA305[0].ToString();
                                txtDataA306.Text = uDatasA305[1].ToString();
                                txtDataA307.Text = uDatasA305[2].ToString();
                                txtDataA308.Text = uDatasA305[3].ToString();
                                // The three voltage registers are in tenths: a raw 3805 becomes
                                // 3805 * 0.1 and is shown with one decimal as "380.5".
                                txtDataA309.Text = (uDatasA305[4] * 0.1).ToString("f1");
                                txtDataA310.Text = (uDatasA305[5] * 0.1).ToString("f1");
                                txtDataA311.Text = (uDatasA305[6] * 0.1).ToString("f1");
                            }));
                        }
                        else
                        {
                            bFalg = false;
                            MyLog.WriteToLogList("读取光伏MPPT运行逻辑[A305-A311]相关参数反馈数据长度错误！");
                        }
                    }
                    else
                    {
                        bFalg = false;
                        MyLog.WriteToLogList("读取光伏MPPT运行逻辑[A305-A311]相关参数失败！");
                    }
                    // The second block is read only when the first one succeeded; otherwise its
                    // boxes stay empty and the failure box appears.
                    if (bFalg)
                    {
                        // Waits 20 ms before sending the next request, leaving a short gap between
                        // the two exchanges.
                        Thread.Sleep(20);
                        // Reads three registers from 0xA316. They fill the boxes named A322 to
                        // A324, which is the same block that btnSetDataA322_3_Click writes.
                        ushort[] uDatasA322 = ModbusCtrl.Instance.ReadDatasRegisters(0xA316, 3);
                        if (uDatasA322 != null)
                        {
                            if (uDatasA322.Length >= 3)
                            {
                                this.Invoke(new Action(() => {
                                    // Also in tenths: raw 5 shows as "0.5" and raw 800 as "80.0".
                                    txtDataA322.Text = (uDatasA322[0] * 0.1).ToString("f1");
                                    txtDataA323.Text = (uDatasA322[1] * 0.1).ToString("f1");
                                    txtDataA324.Text = (uDatasA322[2] * 0.1).ToString("f1");
                                }));
                            }
                            else
                            {
                                bFalg = false;
                                MyLog.WriteToLogList("读取光伏MPPT运行逻辑[A322-A324]相关参数反馈数据长度错误！");
                            }
                        }
                        else
                        {
                            bFalg = false;
                            MyLog.WriteToLogList("读取光伏MPPT运行逻辑[A322-A324]相关参数失败！");
                        }
                    }
                    // Runs on the UI thread once the task body reaches this point, so a single
                    // result box appears and the button is enabled again.
                    this.Invoke(new Action(() => {
                        if (bFalg)
                        {
                            MessageBox.Show("读取光伏MPPT运行逻辑相关参数成功!", "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("读取光伏MPPT运行逻辑相关参数失败!", "失败", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        btnGetDataA305A322.Enabled = true;
                    }));
                });
            }
            catch
            {
                // Exceptions raised inside the task body are held by the returned Task rather than
                // thrown here.
                btnGetDataA305A322.Enabled = true;
            }
        }

        /// <summary>
        /// Validates the four gains in order and stops at the first invalid one, leaving that box
        /// selected and focused. It then writes the gains unscaled as four consecutive registers
        /// from 0xA305.
        /// </summary>
        private void btnSetDataA305_4_Click(object sender, EventArgs e)
        {
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("串口未连接成功，请检查串口连接！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // An empty box becomes "0", which fails the lower bound of 1, so any empty gain field
            // ends in the range warning rather than a write.
            if (txtDataA305.Text.Trim().Length == 0)
            {
                txtDataA305.Text = "0";
            }
            if (txtDataA306.Text.Trim().Length == 0)
            {
                txtDataA306.Text = "0";
            }
            if (txtDataA307.Text.Trim().Length == 0)
            {
                txtDataA307.Text = "0";
            }
            if (txtDataA308.Text.Trim().Length == 0)
            {
                txtDataA308.Text = "0";
            }
            int gain11;
            // int.TryParse rejects text containing a dot, which the key filter lets through, so
            // "12.5" is reported as out of range.
            if (!int.TryParse(txtDataA305.Text.Trim(), out gain11) || gain11 < 1 || gain11 > 5000)
            {
                MessageBox.Show("光伏比例增益1值超出范围(1~5000)，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDataA305.SelectAll();
                txtDataA305.Focus();
                return;
            }
            int gain12;
            if (!int.TryParse(txtDataA306.Text.Trim(), out gain12) || gain12 < 1 || gain12 > 1000)
            {
                MessageBox.Show("光伏积分增益1值超出范围(0~1000)，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDataA306.SelectAll();
                txtDataA306.Focus();
                return;
            }
            int gain21;
            if (!int.TryParse(txtDataA307.Text.Trim(), out gain21) || gain21 < 1 || gain21 > 5000)
            {
                MessageBox.Show("光伏比例增益2值超出范围(1~5000)，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDataA307.SelectAll();
                txtDataA307.Focus();
                return;
            }
            int gain22;
            if (!int.TryParse(txtDataA308.Text.Trim(), out gain22) || gain22 < 1 || gain22 > 1000)
            {
                MessageBox.Show("光伏积分增益2值超出范围(0~1000)，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDataA308.SelectAll();
                txtDataA308.Focus();
                return;
            }
            try
            {
                btnSetDataA305_4.Enabled = false;
                // Order matters: index 0 goes to 0xA305 and index 3 to 0xA308, matching the boxes.
                ushort[] uSettingA305 = new ushort[4];
                uSettingA305[0] = Convert.ToUInt16(gain11);
                uSettingA305[1] = Convert.ToUInt16(gain12);
                uSettingA305[2] = Convert.ToUInt16(gain21);
                uSettingA305[3] = Convert.ToUInt16(gain22);
                // Runs on the UI thread, so the form waits for the write to finish; a false result
                // is reported with the error box.
                if (ModbusCtrl.Instance.WriteDataRegisters(0xA305, uSettingA305))
                {
                    MessageBox.Show("光伏增益参数设置成功!", "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("光伏增益参数设置失败!", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                btnSetDataA305_4.Enabled = true;
            }
            catch
            {
                // An exception from the conversion or the write skips the message box and only
                // re-enables the button.
                btnSetDataA305_4.Enabled = true;
            }
        }

        /// <summary>
        /// Accepts volts with one decimal, in the range 100.0–800.0 for each box, and writes ten
        /// times each value to the three registers from 0xA309.
        /// </summary>
        private void btnSetDataA309_3_Click(object sender, EventArgs e)
        {
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("串口未连接成功，请检查串口连接！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Empty boxes default to "100.0", the lowest accepted value, so an empty field writes
            // 1000.
            if (txtDataA309.Text.Trim().Length == 0)
            {
                txtDataA309.Text = "100.0";
            }
            if (txtDataA310.Text.Trim().Length == 0)
            {
                txtDataA310.Text = "100.0";
            }
            if (txtDataA311.Text.Trim().Length == 0)
            {
                txtDataA311.Text = "100.0";
            }
            double v1;
            if (!double.TryParse(txtDataA309.Text.Trim(), out v1) || v1 < 100 || v1 > 800)
            {
                MessageBox.Show("PV控制切换电压点值超出范围(100.0~800.0V)，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDataA309.SelectAll();
                txtDataA309.Focus();
                return;
            }
            double v2;
            if (!double.TryParse(txtDataA310.Text.Trim(), out v2) || v2 < 100 || v2 > 800)
            {
                MessageBox.Show("光伏最小输入电压值超出范围(100.0~800.0V)，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDataA310.SelectAll();
                txtDataA310.Focus();
                return;
            }
            double v3;
            if (!double.TryParse(txtDataA311.Text.Trim(), out v3) || v3 < 100 || v3 > 800)
            {
                MessageBox.Show("光伏开路电压值超出范围(100.0~800.0V)，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDataA311.SelectAll();
                txtDataA311.Focus();
                return;
            }
            try
            {
                btnSetDataA309_3.Enabled = false;
                ushort[] uSettingA305 = new ushort[3];
                // Scales volts to tenths: 380.5 * 10 gives 3805. Convert.ToUInt16 rounds to the
                // nearest integer, so 380.56 * 10 ≈ 3805.6 becomes 3806, and the 800.0 maximum
                // gives 8000.
                uSettingA305[0] = Convert.ToUInt16(v1 * 10);
                uSettingA305[1] = Convert.ToUInt16(v2 * 10);
                uSettingA305[2] = Convert.ToUInt16(v3 * 10);
                if (ModbusCtrl.Instance.WriteDataRegisters(0xA309, uSettingA305))
                {
                    MessageBox.Show("光伏电压相关参数设置成功!", "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("光伏电压相关参数设置失败!", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                btnSetDataA309_3.Enabled = true;
            }
            catch
            {
                btnSetDataA309_3.Enabled = true;
            }
        }

        /// <summary>
        /// Follows the same flow as the voltage setter for the MPPT step time (0.1–5.0 s), maximum
        /// voltage (80.0–100.0 %) and step voltage (1.0–50.0 V). All three are written in tenths to
        /// the registers from 0xA316, which the read handler shows in these boxes.
        /// </summary>
        private void btnSetDataA322_3_Click(object sender, EventArgs e)
        {
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("串口未连接成功，请检查串口连接！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Each default equals the field's lower bound, so empty boxes write 1, 800 and 10.
            if (txtDataA322.Text.Trim().Length == 0)
            {
                txtDataA322.Text = "0.1";
            }
            if (txtDataA323.Text.Trim().Length == 0)
            {
                txtDataA323.Text = "80.0";
            }
            if (txtDataA324.Text.Trim().Length == 0)
            {
                txtDataA324.Text = "1.0";
            }
            double v1 = Convert.ToDouble(txtDataA322.Text.Trim());
            if (v1 < 0.1 || v1 > 5)
            {
                MessageBox.Show("MPPT调节步长时间值超出范围(0.1~5.0s)，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDataA322.SelectAll();
                txtDataA322.Focus();
                return;
            }
            double v2 = Convert.ToDouble(txtDataA323.Text.Trim());
            if (v2 < 80 || v2 > 100)
            {
                MessageBox.Show("MPPT调节最大电压值超出范围(80.0~100.0%)，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDataA323.SelectAll();
                txtDataA323.Focus();
                return;
            }
            double v3 = Convert.ToDouble(txtDataA324.Text.Trim());
            if (v3 < 1 || v3 > 50)
            {
                MessageBox.Show("MPPT步调节电压值超出范围(1.0~50.0V)，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDataA324.SelectAll();
                txtDataA324.Focus();
                return;
            }
            try
            {
                btnSetDataA322_3.Enabled = false;
                ushort[] uSettingA305 = new ushort[3];
                // Tenths again: 0.1 s * 10 gives 1, while 5.0 s gives 50 and 100.0 % gives 1000,
                // all within ushort range.
                uSettingA305[0] = Convert.ToUInt16(v1 * 10);
                uSettingA305[1] = Convert.ToUInt16(v2 * 10);
                uSettingA305[2] = Convert.ToUInt16(v3 * 10);
                if (ModbusCtrl.Instance.WriteDataRegisters(0xA316, uSettingA305))
                {
                    MessageBox.Show("MPPT调节相关参数设置成功!", "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("MPPT调节相关参数设置失败!", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                btnSetDataA322_3.Enabled = true;
            }
            catch
            {
                btnSetDataA322_3.Enabled = true;
            }
        }


        /// <summary>
        /// KeyChar 13 is Enter and moves to the next gain box with its text selected. KeyChar 8 is
        /// Backspace and always passes the filter.
        /// </summary>
        private void txtDataA305_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                txtDataA306.SelectAll();
                txtDataA306.Focus();
                return;
            }
            if (e.KeyChar != 8)
            {
                // Keeps only '0'–'9' (codes 48–57) and '.'; any other character is replaced by the
                // null character instead of the one typed.
                if ((e.KeyChar < 48 && e.KeyChar != '.') || e.KeyChar > 57)
                {
                    e.KeyChar = Convert.ToChar(0);
                }
            }
        }

        /// <summary>
        /// Same filter; Enter moves on to the third gain box.
        /// </summary>
        private void txtDataA306_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                txtDataA307.SelectAll();
                txtDataA307.Focus();
                return;
            }
            if (e.KeyChar != 8)
            {
                if ((e.KeyChar < 48 && e.KeyChar != '.') || e.KeyChar > 57)
                {
                    e.KeyChar = Convert.ToChar(0);
                }
            }
        }

        private void txtDataA307_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                txtDataA308.SelectAll();
                txtDataA308.Focus();
                return;
            }
            if (e.KeyChar != 8)
            {
                if ((e.KeyChar < 48 && e.KeyChar != '.') || e.KeyChar > 57)
                {
                    e.KeyChar = Convert.ToChar(0);
                }
            }
        }

        /// <summary>
        /// Enter in the last gain box moves focus to its set button, ready to be pressed, instead
        /// of to another box.
        /// </summary>
        private void txtDataA308_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                btnSetDataA305_4.Focus();
                return;
            }
            if (e.KeyChar != 8)
            {
                if ((e.KeyChar < 48 && e.KeyChar != '.') || e.KeyChar > 57)
                {
                    e.KeyChar = Convert.ToChar(0);
                }
            }
        }

        /// <summary>
        /// Same filter as the gain boxes; here the dot matters because these voltages carry one
        /// decimal.
        /// </summary>
        private void txtDataA309_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                txtDataA310.SelectAll();
                txtDataA310.Focus();
                return;
            }
            if (e.KeyChar != 8)
            {
                if ((e.KeyChar < 48 && e.KeyChar != '.') || e.KeyChar > 57)
                {
                    e.KeyChar = Convert.ToChar(0);
                }
            }
        }

        private void txtDataA310_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                txtDataA311.SelectAll();
                txtDataA311.Focus();
                return;
            }
            if (e.KeyChar != 8)
            {
                if ((e.KeyChar < 48 && e.KeyChar != '.') || e.KeyChar > 57)
                {
                    e.KeyChar = Convert.ToChar(0);
                }
            }
        }

        /// <summary>
        /// Enter in the last voltage box moves focus to the voltage set button.
        /// </summary>
        private void txtDataA311_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                btnSetDataA309_3.Focus();
                return;
            }
            if (e.KeyChar != 8)
            {
                if ((e.KeyChar < 48 && e.KeyChar != '.') || e.KeyChar > 57)
                {
                    e.KeyChar = Convert.ToChar(0);
                }
            }
        }

        /// <summary>
        /// Enter chains A322 to A323 to A324 and then to the MPPT set button, like the other two
        /// groups.
        /// </summary>
        private void txtDataA322_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                txtDataA323.SelectAll();
                txtDataA323.Focus();
                return;
            }
            if (e.KeyChar != 8)
            {
                if ((e.KeyChar < 48 && e.KeyChar != '.') || e.KeyChar > 57)
                {
                    e.KeyChar = Convert.ToChar(0);
                }
            }
        }

        private void txtDataA323_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                txtDataA324.SelectAll();
                txtDataA324.Focus();
                return;
            }
            if (e.KeyChar != 8)
            {
                if ((e.KeyChar < 48 && e.KeyChar != '.') || e.KeyChar > 57)
                {
                    e.KeyChar = Convert.ToChar(0);
                }
            }
        }

        /// <summary>
        /// Enter in the last MPPT box moves focus to btnSetDataA322_3.
        /// </summary>
        private void txtDataA324_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                btnSetDataA322_3.Focus();
                return;
            }
            if (e.KeyChar != 8)
            {
                if ((e.KeyChar < 48 && e.KeyChar != '.') || e.KeyChar > 57)
                {
                    e.KeyChar = Convert.ToChar(0);
                }
            }
        }

        /// <summary>
        /// Designer dispose pattern: disposes the components container only on an explicit dispose,
        /// then lets Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
