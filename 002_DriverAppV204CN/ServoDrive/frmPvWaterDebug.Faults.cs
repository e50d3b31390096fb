/*
 * Reads and writes groups of drive parameters over Modbus for a photovoltaic water-pump debug
 * form. The groups are the photovoltaic start, stop and overvoltage voltages, the dry-pumping
 * detection values, the fault auto-reset wait time and the run command channel. Each read handler
 * checks GlobalVar.bDeviceConnect, clears its boxes, reads a register block through
 * ModbusCtrl.Instance, scales the raw words into the boxes and shows one result message. Each set
 * handler fills blank boxes with defaults, checks ranges and writes the whole block in one call.
 * KeyPress handlers filter typed characters and move focus down a group on Enter; only the
 * combined P0-02/A300 read runs off the UI thread.
 */
using CCWin.SkinControl;
using Common;
using ModbusCom;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ServoDrive
{
    /// <summary>
    /// 光伏水泵专用调试界面
    /// </summary>
    public partial class frmPvWaterDebug : System.Windows.Forms.Form
    {
        /// <summary>
        /// 故障诊断参数(A300-A305)-读取
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetDataA300_5_Click(object sender, EventArgs e)
        {
            // The connection flag is checked before any box is touched, so with no device the
            // values already on screen stay as they are and nothing is sent.
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("串口未连接成功，请检查串口连接！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The boxes are emptied first so that, if the read fails, no value from an earlier
            // read or from typing stays on screen looking as if it came from the drive.
            txtDataA300.Text = "";
            txtDataA301.Text = "";
            txtDataA302.Text = "";
            txtDataA303.Text = "";
            txtDataA304.Text = "";
            txtDataA305.Text = "";

            // The button stays disabled while the read runs and is re-enabled on the normal path
            // and in the catch; an exception only re-enables it, with no message or log entry.
            btnGetDataA300_5.Enabled = false;
            try
            {
                bool bFalg = true;
                // Reads five consecutive holding registers starting at 0xA300. The set handler
                // below writes the same five addresses in the same order, so uDatas[0..4] here
                // lines up with uSendDatas[0..4] there.
                ushort[] uDatas = ModbusCtrl.Instance.ReadDatasRegisters(0xA300, 5);
                if (uDatas != null)
                {
                    // A null result and a short result differ only in the log text; both set bFalg
                    // to false and lead to the same failure message.
                    if (uDatas.Length >= 5)
                    {
                        // Voltages are held in tenths of a volt, so a raw 2000 is shown as 200.0
                        // and a raw 1005 as 100.5; the delay in index 1 is shown unscaled.
                        txtDataA300.Text = (uDatas[0] * 0.1).ToString("f1");//光伏系统启动电压值[200.0~800.0]，[40C8H]，默认值：200.0
                        txtDataA301.Text = uDatas[1].ToString();//光伏启动延时时间[0~100]，[40C9H]，默认值：0
                        txtDataA302.Text = (uDatas[2] * 0.1).ToString("f1");//光伏系统停机电压值[100.0~600.0]，[40CAH]，默认值：100.0
                        txtDataA303.Text = (uDatas[3] * 0.1).ToString("f1");//光伏过压电压值[100.0~800.0]，[40CBH]，默认值：100.0
                        txtDataA304.Text = (uDatas[4] * 0.1).ToString("f1");//光伏过压恢复电压值[100.0~800.0]，[40CCH]，默认值：100.0
                    }
                    else
                    {
                        bFalg = false;
                        MyLog.WriteToLogList("读取水位电压故障检测[A3-00~A3-04]相关参数返回数据长度错误！");
                    }
                }
                else
                {
                    bFalg = false;
                    MyLog.WriteToLogList("读取水位电压故障检测[A3-00~A3-04]相关参数失败！");
                }
                // One message box is shown per click, chosen by bFalg after both the null check
                // and the length check.
                if (bFalg)
                {
                    MessageBox.Show("读取水位电压故障检测相关参数成功!", "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("读取水位电压故障检测相关参数失败!", "失败", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                btnGetDataA300_5.Enabled = true;
            }
            catch
            {
                btnGetDataA300_5.Enabled = true;
            }
        }

        /// <summary>
        /// 故障诊断参数(A300-A305)-设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetDataA300_5_Click(object sender, EventArgs e)
        {
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("串口未连接成功，请检查串口连接！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Blank boxes are refilled with the same defaults noted on the read side before
            // parsing. Clicking set with an empty field therefore writes the default, for example
            // "200.0" becomes raw 2000, and the box shows what was sent.
            if (txtDataA300.Text.Trim().Length == 0)
            {
                txtDataA300.Text = "200.0";
            }
            if (txtDataA301.Text.Trim().Length == 0)
            {
                txtDataA301.Text = "0";
            }
            if (txtDataA302.Text.Trim().Length == 0)
            {
                txtDataA302.Text = "100.0";
            }
            if (txtDataA303.Text.Trim().Length == 0)
            {
                txtDataA303.Text = "100.0";
            }
            if (txtDataA304.Text.Trim().Length == 0)
            {
                txtDataA304.Text = "100.0";
            }
            double dDataA300;
            // TryParse also rejects text the KeyPress filter lets through, such as "1.2.3". The
            // range test uses volts, before scaling. On any failure the box is selected and
            // focused and the handler returns, so nothing is written unless all five fields pass.
            if (!double.TryParse(txtDataA300.Text.Trim(), out dDataA300) || dDataA300 < 200 || dDataA300 > 800)
            {
                MessageBox.Show("光伏系统启动电压值超出范围(200.0~800.0V)，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDataA300.SelectAll();
                txtDataA300.Focus();
                return;
            }
            int iDataA301;
            // Only the upper bound is tested here; the KeyPress filter for this box admits digits
            // and backspace only, so a minus sign cannot be typed.
            if (!int.TryParse(txtDataA301.Text.Trim(), out iDataA301) || iDataA301 > 100)
            {
                MessageBox.Show("光伏启动延时时间值超出范围(0~100s)，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDataA301.SelectAll();
                txtDataA301.Focus();
                return;
            }
            double dDataA302;
            if (!double.TryParse(txtDataA302.Text.Trim(), out dDataA302) || dDataA302 < 100 || dDataA302 > 600)
            {
                MessageBox.Show("光伏系统停机电压值超出范围(100.0~600.0V)，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDataA302.SelectAll();
                txtDataA302.Focus();
                return;
            }
            double dDataA303;
            if (!double.TryParse(txtDataA303.Text.Trim(), out dDataA303) || dDataA303 < 100 || dDataA303 > 800)
            {
                MessageBox.Show("光伏过压电压值超出范围(100.0~800.0V)，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDataA303.SelectAll();
                txtDataA303.Focus();
                return;
            }
            double dDataA304;
            if (!double.TryParse(txtDataA304.Text.Trim(), out dDataA304) || dDataA304 < 100 || dDataA304 > 800)
            {
                MessageBox.Show("光伏过压恢复电压值超出范围(100.0~800.0V)，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDataA304.SelectAll();
                txtDataA304.Focus();
                return;
            }
            try
            {
                btnSetDataA300_5.Enabled = false;
                ushort[] uSendDatas = new ushort[5];
                // Convert.ToUInt16 rounds to the nearest integer instead of truncating, which
                // matters because the scaled double is often inexact: 123.4 * 10 evaluates to
                // 1233.9999..., which becomes 1234. The range checks above keep every voltage at
                // most 8000 raw, well inside a ushort.
                uSendDatas[0] = Convert.ToUInt16(dDataA300 * 10);
                uSendDatas[1] = Convert.ToUInt16(iDataA301);
                uSendDatas[2] = Convert.ToUInt16(dDataA302 * 10);
                uSendDatas[3] = Convert.ToUInt16(dDataA303 * 10);
                uSendDatas[4] = Convert.ToUInt16(dDataA304 * 10);
                // All five registers go out in one multi-register write starting at 0xA300, so the
                // order of uSendDatas must match the read order. The returned bool alone decides
                // which message is shown.
                bool bFalg = ModbusCtrl.Instance.WriteDataRegisters(0xA300, uSendDatas);
                if (bFalg)
                {
                    MessageBox.Show("水位电压故障检测参数设置成功!", "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("水位电压故障检测参数设置失败!", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                btnSetDataA300_5.Enabled = true;
            }
            catch
            {
                btnSetDataA300_5.Enabled = true;
            }
        }

        /// <summary>
        /// 光伏系统启动电压值textbox回车事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDataA300_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves to the next box and selects its text so new typing replaces it. The
            // chain runs A300, A301, A302, A303, A304 and ends on the set button.
            if (e.KeyChar == (char)13)
            {
                txtDataA301.SelectAll();
                txtDataA301.Focus();
            }
            else if (e.KeyChar != (char)8 && ((e.KeyChar < '0' && e.KeyChar != '.') || e.KeyChar > '9'))
            {
                // The condition keeps backspace, '.' and '0' to '9'. It does not limit how many
                // dots are typed, which is why the set handler still has to parse and check the
                // text.
                e.KeyChar = Convert.ToChar(0);  //将输入的字符消除
            }
        }

        /// <summary>
        ///  光伏启动延时时间textbox回车事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDataA301_KeyPress(object sender, KeyPressEventArgs e)
        {
            // This box holds whole seconds. Its filter has no exception for '.', so only digits
            // and backspace get through; Enter moves on to A302.
            if (e.KeyChar == (char)13)
            {
                txtDataA302.SelectAll();
                txtDataA302.Focus();
            }
            else if (e.KeyChar != (char)8 && (e.KeyChar < '0' || e.KeyChar > '9'))
            {
                e.KeyChar = Convert.ToChar(0);  //将输入的字符消除
            }
        }

        /// <summary>
        /// 光伏系统停机电压值textbox回车事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDataA302_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Decimal voltage field: dots are allowed. Enter continues to A303.
            if (e.KeyChar == (char)13)
            {
                txtDataA303.SelectAll();
                txtDataA303.Focus();
            }
            else if (e.KeyChar != (char)8 && ((e.KeyChar < '0' && e.KeyChar != '.') || e.KeyChar > '9'))
            {
                e.KeyChar = Convert.ToChar(0);  //将输入的字符消除
            }
        }

        /// <summary>
        /// 光伏过压电压值textbox回车事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDataA303_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter continues to A304, the last box of the group.
            if (e.KeyChar == (char)13)
            {
                txtDataA304.SelectAll();
                txtDataA304.Focus();
            }
            else if (e.KeyChar != (char)8 && ((e.KeyChar < '0' && e.KeyChar != '.') || e.KeyChar > '9'))
            {
                e.KeyChar = Convert.ToChar(0);  //将输入的字符消除
            }
        }

        /// <summary>
        /// 光伏过压恢复电压值textbox回车事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDataA304_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                // Enter on the last box moves focus to the set button instead of clicking it, so
                // the write happens only on a further key press or click.
                btnSetDataA300_5.Focus();
            }
            else if (e.KeyChar != (char)8 && ((e.KeyChar < '0' && e.KeyChar != '.') || e.KeyChar > '9'))
            {
                e.KeyChar = Convert.ToChar(0);  //将输入的字符消除
            }
        }

        /// <summary>
        /// 故障诊断参数(A319-A321)-读取
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetDataA319_3_Click(object sender, EventArgs e)
        {
            // Same connection gate as the other handlers: without a device the boxes keep their
            // values.
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("串口未连接成功，请检查串口连接！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            txtDataA319.Text = "";
            txtDataA320.Text = "";
            txtDataA321.Text = "";

            btnGetDataA319_3.Enabled = false;
            try
            {
                bool bFalg = true;
                // Reads three registers starting at 0xA313 for the boxes named A319 to A321. The
                // set handler writes to the same start address, so read and write stay consistent
                // with each other.
                ushort[] uDatas = ModbusCtrl.Instance.ReadDatasRegisters(0xA313, 3);
                if (uDatas != null)
                {
                    if (uDatas.Length >= 3)
                    {
                        // Index 0 is in tenths (a raw 555 shows as 55.5). The two delays in
                        // indexes 1 and 2 are whole seconds and are shown raw.
                        txtDataA319.Text = (uDatas[0] * 0.1).ToString("f1");//干抽运行检测值[0~100.0]，[40D3H]，默认值：0.0
                        txtDataA320.Text = uDatas[1].ToString();//干抽保护延时时间[0~1000]，[40D4H]，默认值：0
                        txtDataA321.Text = uDatas[2].ToString();//干抽复位延时时间[0~1000]，[40D5H]，默认值：0
                    }
                    else
                    {
                        bFalg = false;
                        MyLog.WriteToLogList("读取干抽运行判断[A3-19~A3-21]相关参数返回数据长度错误！");
                    }
                }
                else
                {
                    bFalg = false;
                    MyLog.WriteToLogList("读取干抽运行判断[A3-19~A3-21]相关参数失败！");
                }
                if (bFalg)
                {
                    MessageBox.Show("读取干抽运行判断相关参数成功!", "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("读取干抽运行判断相关参数失败!", "失败", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                btnGetDataA319_3.Enabled = true;
            }
            catch
            {
                btnGetDataA319_3.Enabled = true;
            }
        }

        /// <summary>
        /// 故障诊断参数(A319-A321)-设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetDataA319_3_Click(object sender, EventArgs e)
        {
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("串口未连接成功，请检查串口连接！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Blank boxes default to "0.0", "0" and "0", matching the defaults noted on the read
            // side, so an empty form writes three zero registers.
            if (txtDataA319.Text.Trim().Length == 0)
            {
                txtDataA319.Text = "0.0";
            }
            if (txtDataA320.Text.Trim().Length == 0)
            {
                txtDataA320.Text = "0";
            }
            if (txtDataA321.Text.Trim().Length == 0)
            {
                txtDataA321.Text = "0";
            }
            // Only an upper bound is tested. The KeyPress filter admits no minus sign, which keeps
            // the lower end at 0 for typed input.
            double dDataA319 = Convert.ToDouble(txtDataA319.Text.Trim());
            if (dDataA319 > 100)
            {
                MessageBox.Show("干抽运行检测值超出范围(0~100.0)，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDataA319.SelectAll();
                txtDataA319.Focus();
                return;
            }
            // Both delays are whole seconds up to 1000 and are written unscaled.
            int iDataA320 = Convert.ToInt32(txtDataA320.Text.Trim());
            if (iDataA320 > 1000)
            {
                MessageBox.Show("干抽保护延时时间值超出范围(0~1000s)，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDataA320.SelectAll();
                txtDataA320.Focus();
                return;
            }
            int iDataA321 = Convert.ToInt32(txtDataA321.Text.Trim());
            if (iDataA321 > 1000)
            {
                MessageBox.Show("干抽复位延时时间值超出范围(0~1000s)，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDataA321.SelectAll();
                txtDataA321.Focus();
                return;
            }
            try
            {
                btnSetDataA319_3.Enabled = false;
                ushort[] uSendDatas = new ushort[3];
                // The detection value is scaled to tenths with rounding: 100.0 becomes 1000 at
                // most, and 12.3 becomes 123 even though 12.3 * 10 is not exactly 123 as a double.
                uSendDatas[0] = Convert.ToUInt16(dDataA319 * 10);
                uSendDatas[1] = Convert.ToUInt16(iDataA320);
                uSendDatas[2] = Convert.ToUInt16(iDataA321);
                // Writes the three words as one block at 0xA313, the same start address the read
                // handler uses.
                bool bFalg = ModbusCtrl.Instance.WriteDataRegisters(0xA313, uSendDatas);
                if (bFalg)
                {
                    MessageBox.Show("干抽运行判断参数设置成功!", "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("干抽运行判断参数设置失败!", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                btnSetDataA319_3.Enabled = true;
            }
            catch
            {
                btnSetDataA319_3.Enabled = true;
            }
        }

        /// <summary>
        /// 保护枯水位值textbox回车事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDataA319_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Decimal field: Enter moves to A320.
            if (e.KeyChar == (char)13)
            {
                txtDataA320.SelectAll();
                txtDataA320.Focus();
            }
            else if (e.KeyChar != (char)8 && ((e.KeyChar < '0' && e.KeyChar != '.') || e.KeyChar > '9'))
            {
                e.KeyChar = Convert.ToChar(0);  //将输入的字符消除
            }
        }

        /// <summary>
        /// 保护枯水位延时时间textbox回车事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDataA320_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Integer field: only digits and backspace pass, and Enter moves to A321.
            if (e.KeyChar == (char)13)
            {
                txtDataA321.SelectAll();
                txtDataA321.Focus();
            }
            else if (e.KeyChar != (char)8 && (e.KeyChar < '0' || e.KeyChar > '9'))
            {
                e.KeyChar = Convert.ToChar(0);  //将输入的字符消除
            }
        }

        /// <summary>
        ///恢复枯水位延时时间textbox回车事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDataA321_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                // Enter on the last box of this group focuses its set button.
                btnSetDataA319_3.Focus();
            }
            else if (e.KeyChar != (char)8 && ((e.KeyChar < '0' || e.KeyChar > '9')))
            {
                e.KeyChar = Convert.ToChar(0);  //将输入的字符消除
            }
        }

        /// <summary>
        /// 故障自动复位等待时间(P9-11)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetDataP911_Click(object sender, EventArgs e)
        {
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("串口未连接成功，请检查串口连接！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            txtDataP911.Text = "";

            btnGetDataP911.Enabled = false;
            try
            {
                bool bFalg = true;
                // Reads one register at 0xF90B; the set handler writes the same address with a
                // single-register write.
                ushort[] uDatas = ModbusCtrl.Instance.ReadDatasRegisters(0xF90B, 1);
                if (uDatas != null)
                {
                    // Unlike the block reads, there is no length check here: an empty array would
                    // throw at uDatas[0] and end in the catch, which only re-enables the button. A
                    // raw 50 is shown as 5.0 seconds.
                    txtDataP911.Text = (uDatas[0] * 0.1).ToString("f1");//故障自动复位等待时间
                }
                else
                {
                    bFalg = false;
                    MyLog.WriteToLogList("读取故障自动复位等待时间[P9-11]相关参数失败！");
                }
                if (bFalg)
                {
                    MessageBox.Show("读取故障自动复位等待时间参数成功!", "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("读取故障自动复位等待时间参数失败!", "失败", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                btnGetDataP911.Enabled = true;
            }
            catch
            {
                btnGetDataP911.Enabled = true;
            }
        }

        /// <summary>
        /// 故障自动复位等待时间(P9-11)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetDataP911_Click(object sender, EventArgs e)
        {
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("串口未连接成功，请检查串口连接！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A blank box defaults to "0.1", the lowest value the range test accepts, which is
            // written as raw 1.
            if (txtDataP911.Text.Trim().Length == 0)
            {
                txtDataP911.Text = "0.1";
            }
            double dDataP911 = Convert.ToDouble(txtDataP911.Text.Trim());
            // The accepted range is 0.1 to 100.0 seconds, which after scaling gives raw words from
            // 1 to 1000.
            if (dDataP911 < 0.1 || dDataP911 > 100)
            {
                MessageBox.Show("故障自动复位等待时间值超出范围(0.1~100.0s)，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDataP911.SelectAll();
                txtDataP911.Focus();
                return;
            }
            try
            {
                btnSetDataP911.Enabled = false;
                // Scaling by 10 with rounding removes floating error: 0.3 * 10 evaluates to
                // 3.0000000000000004, which becomes 3.
                ushort uSendDatas = Convert.ToUInt16(dDataP911 * 10);
                // A single-register write is used because this parameter stands alone at 0xF90B.
                bool bFalg = ModbusCtrl.Instance.WriteDataOneRegister(0xF90B, uSendDatas);
                if (bFalg)
                {
                    MessageBox.Show("故障自动复位等待时间参数设置成功!", "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("故障自动复位等待时间参数设置失败!", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                btnSetDataP911.Enabled = true;
            }
            catch
            {
                btnSetDataP911.Enabled = true;
            }
        }

        /// <summary>
        /// 故障自动复位等待时间值P9-11，textbox回车事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDataP911_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                // The value has one decimal place, so '.' is allowed; Enter focuses the set
                // button.
                btnSetDataP911.Focus();
            }
            else if (e.KeyChar != (char)8 && ((e.KeyChar < '0' && e.KeyChar != '.') || e.KeyChar > '9'))
            {
                e.KeyChar = Convert.ToChar(0);  //将输入的字符消除
            }
        }

        /// <summary>
        /// 运行指令通道(P0-02)、运行判断相关参数(A300-A302)-读取
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetDataP002A300_3_Click(object sender, EventArgs e)
        {
            // Same connection gate: nothing is cleared or read without a device.
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("串口未连接成功，请检查串口连接！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Only the three voltage and delay boxes are cleared; the P0-02 radio buttons keep
            // their previous state until the read sets one.
            txtDataA300_2.Text = "";
            txtDataA301_2.Text = "";
            txtDataA302_2.Text = "";

            // The button is re-enabled by the last Invoke inside the task, not when this handler
            // returns, because the reads run in the background.
            btnGetDataP002A300_3.Enabled = false;
            try
            {
                // The Modbus reads run on a background task so the form stays responsive. Every
                // control access inside goes through this.Invoke, which blocks the task until the
                // UI thread has run the delegate. The catch below covers only starting the task;
                // failures inside the body are reported through bFalg and the final Invoke.
                Task.Factory.StartNew(() =>
                {
                    //读取运行指令通道[P0-02]
                    bool bFalg = true;
                    // P0-02 is read as one register at 0xF002. The A300 block is read only if this
                    // read succeeds.
                    ushort[] uDatas = ModbusCtrl.Instance.ReadDatasRegisters(0xF002, 1);
                    if (uDatas != null)
                    {
                        // The value is copied into a local before Invoke so the UI delegate works
                        // with a plain int. Values 0 to 3 check the matching radio button; any
                        // other value leaves all four as they were.
                        int iDataP002 = uDatas[0];
                        this.Invoke(new Action(() => 
                        {
                            if (iDataP002 == 0)
                            {
                                rbDataP002_0.Checked = true;//运行指令通道[0x00端子控制]，[F002]，默认值：0
                            }
                            else if (iDataP002 == 1)
                            {
                                rbDataP002_1.Checked = true;//运行指令通道[0x01键盘控制]
                            }
                            else if (iDataP002 == 2)
                            {
                                rbDataP002_2.Checked = true;//运行指令通道[0x02上位机控制]
                            }
                            else if (iDataP002 == 3)
                            {
                                rbDataP002_3.Checked = true;//运行指令通道[0x03光伏知能化专项]
                            }
                        }));
                    }
                    else
                    {
                        bFalg = false;
                        MyLog.WriteToLogList("读取运行指令通道[P0-02]参数失败！");
                    }

                    // The second read depends on the first: if P0-02 failed, the A300 read is
                    // skipped and the failure message is shown.
                    if (bFalg)
                    {
                        //读取运行判断相关参数(A300-A302)
                        Thread.Sleep(20);
                        // After a 20 ms pause between the two requests, only the first three
                        // registers of the A300 block are read. These are the same registers
                        // btnSetDataA300_5 writes, so both groups show and edit the same drive
                        // values.
                        ushort[] uDatasA300 = ModbusCtrl.Instance.ReadDatasRegisters(0xA300, 3);
                        if (uDatasA300 != null)
                        {
                            if (uDatasA300.Length >= 3)
                            {
                                // Invoke is synchronous, so the captured uDatasA300 is already
                                // filled when the UI thread copies it into the boxes.
                                this.Invoke(new Action(() => 
                                {
                                    txtDataA300_2.Text = (uDatasA300[0] * 0.1).ToString("f1");//光伏系统启动电压值[200.0~800.0]，[40C8H]，默认值：200.0
                                    txtDataA301_2.Text = uDatasA300[1].ToString();//光伏启动延时时间[0~100]，[40C9H]，默认值：0
                                    txtDataA302_2.Text = (uDatasA300[2] * 0.1).ToString("f1");//光伏系统停机电压值[100.0~600.0]，[40CAH]，默认值：100.0
                                }));
                            }
                            else
                            {
                                bFalg = false;
                                MyLog.WriteToLogList("读取运行判断[A3-00~A3-02]相关参数反馈数据长度错误！");
                            }
                        }
                        else
                        {
                            bFalg = false;
                            MyLog.WriteToLogList("读取运行判断[A3-00~A3-02]相关参数失败！");
                        }
                    }

                    // The result message and the re-enabling of the button run together on the UI
                    // thread, whichever read failed.
                    this.Invoke(new Action(() =>
                    {
                        if (bFalg)
                        {
                            MessageBox.Show("读取运行判断相关参数成功!", "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("读取运行判断相关参数失败!", "失败", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        btnGetDataP002A300_3.Enabled = true;
                    }));
                });
            }
            catch
            {
                // Reached only if scheduling the task throws; errors inside the task body never
                // come here.
                btnGetDataP002A300_3.Enabled = true;
            }
        }

        /// <summary>
        /// 运行指令通道(P0-02)-设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetDataP002_Click(object sender, EventArgs e)
        {
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("串口未连接成功，请检查串口连接！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                btnSetDataP002.Enabled = false;
                // The word starts at 0, so if no radio button is checked the value 0 is written.
                // The 0 to 3 mapping is the same one the read handler uses to pick a button.
                ushort uSendDatas = 0;
                if (rbDataP002_0.Checked)
                {
                    uSendDatas = 0;
                }
                else if (rbDataP002_1.Checked)
                {
                    uSendDatas = 1;
                }
                else if (rbDataP002_2.Checked)
                {
                    uSendDatas = 2;
                }
                else if (rbDataP002_3.Checked)
                {
                    uSendDatas = 3;
                }
                // A single-register write to 0xF002, the address the read handler reads for P0-02.
                bool bFalg = ModbusCtrl.Instance.WriteDataOneRegister(0xF002, uSendDatas);
                if (bFalg)
                {
                    MessageBox.Show("运行指令通道参数设置成功!", "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("运行指令通道参数设置失败!", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                btnSetDataP002.Enabled = true;
            }
            catch
            {
                btnSetDataP002.Enabled = true;
            }
        }

        /// <summary>
        /// 运行判断光伏相关参数(A300-A302)-设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetDataA300_3_Click(object sender, EventArgs e)
        {
            // Same connection gate as the other set handlers: no device, no validation and no
            // write.
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("串口未连接成功，请检查串口连接！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Blank boxes get the same defaults as btnSetDataA300_5 uses for these three fields.
            if (txtDataA300_2.Text.Trim().Length == 0)
            {
                txtDataA300_2.Text = "200.0";
            }
            if (txtDataA301_2.Text.Trim().Length == 0)
            {
                txtDataA301_2.Text = "0";
            }
            if (txtDataA302_2.Text.Trim().Length == 0)
            {
                txtDataA302_2.Text = "100.0";
            }
            // The range limits match btnSetDataA300_5 for the start voltage (200 to 800 V) and,
            // below, for the stop voltage (100 to 600 V).
            double dDataA300 = Convert.ToDouble(txtDataA300_2.Text.Trim());
            if (dDataA300 < 200 || dDataA300 > 800)
            {
                MessageBox.Show("光伏系统启动电压值超出范围(200.0~800.0V)，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDataA300_2.SelectAll();
                txtDataA300_2.Focus();
                return;
            }
            // Only the upper bound is tested; this box's KeyPress filter admits digits only, so no
            // minus sign can be typed.
            int iDataA301 = Convert.ToInt32(txtDataA301_2.Text.Trim());
            if (iDataA301 > 100)
            {
                MessageBox.Show("光伏启动延时时间值超出范围(0~100s)，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDataA301_2.SelectAll();
                txtDataA301_2.Focus();
                return;
            }
            double dDataA302 = Convert.ToDouble(txtDataA302_2.Text.Trim());
            if (dDataA302 < 100 || dDataA302 > 600)
            {
                MessageBox.Show("光伏系统停机电压值超出范围(100.0~600.0V)，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDataA302_2.SelectAll();
                txtDataA302_2.Focus();
                return;
            }
            try
            {
                btnSetDataA300_3.Enabled = false;
                // Writes three registers starting at 0xA300. This overlaps the first three of the
                // five-register block written by btnSetDataA300_5, so a write here changes what
                // that group reads back. The overvoltage registers are not touched.
                ushort[] uSendDatas = new ushort[3];
                uSendDatas[0] = Convert.ToUInt16(dDataA300 * 10);
                uSendDatas[1] = Convert.ToUInt16(iDataA301);
                uSendDatas[2] = Convert.ToUInt16(dDataA302 * 10);
                bool bFalg = ModbusCtrl.Instance.WriteDataRegisters(0xA300, uSendDatas);
                if (bFalg)
                {
                    MessageBox.Show("运行判断光伏相关参数设置成功!", "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("运行判断光伏相关参数设置失败!", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                btnSetDataA300_3.Enabled = true;
            }
            catch
            {
                btnSetDataA300_3.Enabled = true;
            }
        }

        /// <summary>
        /// 光伏系统启动电压值textbox回车事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDataA300_2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves through A300_2, A301_2 and A302_2, then to this group's set button.
            if (e.KeyChar == (char)13)
            {
                txtDataA301_2.SelectAll();
                txtDataA301_2.Focus();
            }
            else if (e.KeyChar != (char)8 && ((e.KeyChar < '0' && e.KeyChar != '.') || e.KeyChar > '9'))
            {
                e.KeyChar = Convert.ToChar(0);  //将输入的字符消除
            }
        }

        /// <summary>
        ///  光伏启动延时时间textbox回车事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDataA301_2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Integer field for the delay: only digits and backspace pass, and Enter moves on to
            // A302_2.
            if (e.KeyChar == (char)13)
            {
                txtDataA302_2.SelectAll();
                txtDataA302_2.Focus();
            }
            else if (e.KeyChar != (char)8 && (e.KeyChar < '0' || e.KeyChar > '9'))
            {
                e.KeyChar = Convert.ToChar(0);  //将输入的字符消除
            }
        }

        /// <summary>
        /// 光伏系统停机电压值textbox回车事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDataA302_2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                // Enter on the last box of this group focuses its set button, so the write needs a
                // further key press or click.
                btnSetDataA300_3.Focus();
            }
            else if (e.KeyChar != (char)8 && ((e.KeyChar < '0' && e.KeyChar != '.') || e.KeyChar > '9'))
            {
                e.KeyChar = Convert.ToChar(0);  //将输入的字符消除
            }
        }
    }
}
