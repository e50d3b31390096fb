/*
 * Runs a servo JOG panel where a speed box, an ON/OFF radio pair and two hold-to-move buttons
 * drive Modbus writes to a JOG control register and a JOG speed register. Each user action, and
 * the load and close steps, picks one of two routes from GlobalVar.iOsciStatus. When it is 2, an
 * AddModbusData record is queued on GlobalVar.listAddModbusDatas under GlobalVar.lockListAdd, and
 * the reply returns through JogAddModbusDataEvent. Otherwise ModbusCtrl writes synchronously
 * inside a short retry loop. bJogOn gates motion, bLeft picks the direction value, and bJoging
 * plus a 500 ms timer keep resending that value on the direct route while a button is held.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using System.Threading.Tasks;

using Common;
using ModbusCom;

namespace ServoDrive
{
    public partial class frmJog : Form
    {
        //JOG On为允许运动，Off禁止运动
        private bool bJogOn = false;

        //用于循环发更数据定时器
        System.Timers.Timer JogSendTimer = new System.Timers.Timer(500);
        //true为左转，false为右转
        bool bLeft = true;
        //true为正在JOG运动，false不在JOG运动
        bool bJoging = false;

        /// <summary>
        /// InitializeComponent must run first because groupBox1 only exists after it. This
        /// constructor hooks the custom border painter to groupBox1 alone, not to groupBox2 or
        /// groupBox3.
        /// </summary>
        public frmJog()
        {
            InitializeComponent();
            groupBox1.Paint += groupBox_Paint;
        }

        private void frmJog_Load(object sender, EventArgs e)
        {
            // StartJog stores every accepted speed in GlobalVar.jogSpeed, so reopening the form
            // shows the last speed used instead of the designer's default.
            txtSpeed.Text = GlobalVar.jogSpeed.ToString();

            //缩放面板及控件大小
            #region 自动缩放控件
            if (GlobalVar.DPI > 1.0f && GlobalVar.DPI < 1.7)
            {
                //缩放charSet_Data控件
                groupBox2.Font = new Font(groupBox2.Font.Name, 7, groupBox2.Font.Style);
                // Fonts change only for DPI strictly between 1.0 and 1.7 (e.g. 1.25 lands here) or
                // above 1.7. A DPI of exactly 1.7, or 1.0 and below, keeps the designer sizes.
                groupBox3.Font = new Font(groupBox3.Font.Name, 7, groupBox3.Font.Style);

                //缩放label控件
                label1.Font = new Font(label1.Font.Name, 8, label1.Font.Style);
                label2.Font = new Font(label2.Font.Name, 8, label2.Font.Style);
                label3.Font = new Font(label3.Font.Name, 8, label3.Font.Style);

                rbServoJogOn.Font = new Font(rbServoJogOn.Font.Name, 8, rbServoJogOn.Font.Style);
                rbServoJogOff.Font = new Font(rbServoJogOff.Font.Name, 8, rbServoJogOff.Font.Style);
            }
            else if (GlobalVar.DPI > 1.7)
            {
                //缩放charSet_Data控件
                groupBox2.Font = new Font(groupBox2.Font.Name, 5, groupBox2.Font.Style);
                groupBox3.Font = new Font(groupBox3.Font.Name, 5, groupBox3.Font.Style);

                //缩放label控件
                label1.Font = new Font(label1.Font.Name, 5, label1.Font.Style);
                label2.Font = new Font(label2.Font.Name, 5, label2.Font.Style);
                label3.Font = new Font(label3.Font.Name, 5, label3.Font.Style);

                rbServoJogOn.Font = new Font(rbServoJogOn.Font.Name, 6, rbServoJogOn.Font.Style);
                rbServoJogOff.Font = new Font(rbServoJogOff.Font.Name, 6, rbServoJogOff.Font.Style);
            }
            #endregion

            //绑定EventsFuns.AddModbusDataEvent事件
            EventsFuns.JogAddModbusDataEvent += new Action<AddModbusData, byte[]>(JogAddModbusDataEvent);

            // System.Timers.Timer has no SynchronizingObject here, so Elapsed runs on a
            // thread-pool thread. The timer stays disabled until StartJog's direct route turns it
            // on.
            JogSendTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnJogSendTimer);
            JogSendTimer.Interval = 500;
            JogSendTimer.AutoReset = true;
            JogSendTimer.Enabled = false;

            // The 0x80 write to the JOG control register is sent once per form load. On the queued
            // route its success is only logged later by JogAddModbusDataEvent.
            if (GlobalVar.bDeviceConnect)
            {
                if (GlobalVar.iOsciStatus == 2)   //设备示波器通讯
                {
                    // ad is filled field by field without new, which compiles only for a struct.
                    // Adding it therefore stores a copy. type 2 is the marker
                    // JogAddModbusDataEvent checks before handling a reply.
                    AddModbusData ad;
                    ad.type = 2;
                    ad.cmdCode = (byte)MODBUS_CMD.MODBUS_CMD_6_SIGN_WRITE;
                    ad.addrReg = (ushort)ENAddress.ADDRESS_JOG_ON_OFF_FORWARD_BACkWARD;
                    ad.countReg = 1;
                    ad.uDatasL = 0x80;
                    ad.uDatasH = 0x00;

                    lock (GlobalVar.lockListAdd)
                    {
                        GlobalVar.listAddModbusDatas.Add(ad);
                    }
                }
                else  //PC机通讯
                {
                    // i++ < trycount allows five attempts (i = 0 to 4) with 5 ms between them.
                    // bret keeps the last result, so failing all five is logged below.
                    bool bret = false;
                    int trycount = 5, i = 0;
                    while (i++ < trycount)
                    {
                        bret = ModbusCtrl.Instance.WriteDataOneRegister((ushort)ENAddress.ADDRESS_JOG_ON_OFF_FORWARD_BACkWARD, 0x80);
                        if (bret)
                        {
                            if (GlobalVar.bDebugLog)
                                MyLog.WriteToLogList("JOG运动初始化，向寄存器地址0x0d0b写入值0x80成功");
                            else
                                MyLog.WriteToLogList("JOG运动初始化成功!");
                            break;
                        }
                        System.Threading.Thread.Sleep(5);
                    }
                    if (!bret)
                    {
                        if (GlobalVar.bDebugLog)
                            MyLog.WriteToLogList("JOG运动初始化，向寄存器地址0x0d0b写入值0x80失败！");
                        else
                            MyLog.WriteToLogList("JOG运动初始化失败！");
                    }
                }

            }
            else
            {
                MessageBox.Show("设备串口未连接成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        //写modbus指令返回数据
        private void JogAddModbusDataEvent(AddModbusData model, byte[] datas)
        {
            // Handles replies to queued writes. Records whose type is not 2 are ignored, the reply
            // needs at least two bytes, and datas[0] is the function code sent back. The empty
            // catch swallows any exception, such as the one a null datas would raise on Length.
            try
            {
                byte recode = 0;

                if (model.type != 2)
                {
                    return;
                }

                if (datas.Length >= 2)
                {
                    switch (datas[0])
                    {
                        case (byte)MODBUS_CMD.MODBUS_CMD_3_READ:
                            break;
                        case (byte)MODBUS_CMD.MODBUS_CMD_6_SIGN_WRITE:
                            {
                                // Only replies for the control register change state: 0x01 sets
                                // bJogOn and 0x41 clears it. On the queued route the radios
                                // therefore take effect when the reply arrives, not when clicked.
                                // StopJog's queued 0x01 also lands here and leaves bJogOn true.
                                if (model.addrReg == (ushort)ENAddress.ADDRESS_JOG_ON_OFF_FORWARD_BACkWARD)
                                {
                                    if (model.uDatasL == 0x80)  //初始化
                                    {
                                        if (GlobalVar.bDebugLog)
                                            MyLog.WriteToLogList("[附加帧]JOG运动初始化，向寄存器地址0x0d0b写入值0x80成功");
                                        else
                                            MyLog.WriteToLogList("[附加帧]JOG运动初始化成功!");
                                    }
                                    else if (model.uDatasL == 0x01)
                                    {
                                        bJogOn = true;

                                        if (GlobalVar.bDebugLog)
                                            MyLog.WriteToLogList("[附加帧]JOG:On，向寄存器地址0x0d0b写入值0x01成功");
                                        else
                                            MyLog.WriteToLogList("[附加帧]JOG:On");
                                    }
                                    else if (model.uDatasL == 0x41)
                                    {
                                        bJogOn = false;

                                        if (GlobalVar.bDebugLog)
                                            MyLog.WriteToLogList("[附加帧]JOG:Off，向寄存器地址0x0d0b写入值0x41成功");
                                        else
                                            MyLog.WriteToLogList("[附加帧]JOG:Off");
                                    }
                                    else if (model.uDatasL == 0x11)
                                    {
                                        if (GlobalVar.bDebugLog)
                                            MyLog.WriteToLogList("[附加帧]JOG正向运动，向寄存器地址0x0d0b写入值0x11成功");
                                        else
                                            MyLog.WriteToLogList("[附加帧]JOG正向运动");
                                    }
                                    else if (model.uDatasL == 0x21)
                                    {
                                        if (GlobalVar.bDebugLog)
                                            MyLog.WriteToLogList("[附加帧]JOG反向运动，向寄存器地址0x0d0b写入值0x21成功");
                                        else
                                            MyLog.WriteToLogList("[附加帧]JOG反向运动");
                                    }
                                }
                                else if (model.addrReg == (ushort)ENAddress.ADDRESS_JOG_SPEED)
                                {
                                    // uDatasL holds the rpm value StartJog queued, or 0 when the
                                    // record came from StopJog.
                                    if (GlobalVar.bDebugLog)
                                        MyLog.WriteToLogList(string.Format("[附加帧]向寄存器地址0x4604写入JOG运动速度值{0}rpm成功", model.uDatasL));
                                    else
                                        MyLog.WriteToLogList(string.Format("[附加帧]写入JOG运动速度值{0}rpm成功", model.uDatasL));
                                }
                            }
                            break;
                        // In Modbus, an exception reply sets the high bit of the function code and
                        // carries the exception code in the next byte. That is why these two cases
                        // read the error code from datas[1].
                        case (byte)MODBUS_CMD.MODBUS_CMD_83_READ:
                            recode = datas[1];
                            // ToString("X2") pads to at least two hex digits but never truncates,
                            // so a four-digit register address prints in full.
                            MyLog.WriteToLogList(string.Format("[附加帧]读取寄存器地址0x{0}数据失败，反馈错误码为{1}", model.addrReg.ToString("X2"), recode.ToString("X2")));
                            break;
                        case (byte)MODBUS_CMD.MODBUS_CMD_86_SIGN_WRITE:
                            recode = datas[1];
                            MyLog.WriteToLogList(string.Format("[附加帧]向寄存器地址0x{0}写入值0x{1}失败，反馈错误码为{2}", model.addrReg.ToString("X2"), model.uDatasL.ToString("X2"), recode.ToString("X2")));
                            break;
                        default:
                            break;
                    }
                }

            }
            catch { }
        }

        //groupBox对象设置边框的属性
        private void groupBox_Paint(object sender, PaintEventArgs e)
        {
            // Repaints the whole box: it clears to the back color, draws the caption in aqua at
            // (10,1), then draws a gold frame whose top edge sits at half the caption height with
            // a gap for the text. Example: a caption 60 px wide and 20 px high gives top segments
            // from x=1 to 8 and from x=68 to Width-2, both at y=10.
            GroupBox gbox = (GroupBox)sender;
            e.Graphics.Clear(gbox.BackColor);
            e.Graphics.DrawString(gbox.Text, gbox.Font, Brushes.Aqua, 10, 1);
            SizeF strSize = e.Graphics.MeasureString(gbox.Text, gbox.Font);
            e.Graphics.DrawLine(Pens.Gold, 1, strSize.Height / 2, 8, strSize.Height / 2);
            e.Graphics.DrawLine(Pens.Gold, strSize.Width + 8, strSize.Height / 2, gbox.Width - 2, strSize.Height / 2);
            e.Graphics.DrawLine(Pens.Gold, 1, strSize.Height / 2, 1, gbox.Height - 2);
            e.Graphics.DrawLine(Pens.Gold, 1, gbox.Height - 2, gbox.Width - 2, gbox.Height - 2);
            e.Graphics.DrawLine(Pens.Gold, gbox.Width - 2, strSize.Height / 2, gbox.Width - 2, gbox.Height - 2);
        }

        /// <summary>
        /// Unsubscribing with a fresh delegate works because delegates compare equal by target and
        /// method. It happens before the connection check, so the closed form stops getting replies
        /// even when disconnected. This also means the queued 0x41 reply below is no longer logged
        /// by this form.
        /// </summary>
        private void frmJog_FormClosing(object sender, FormClosingEventArgs e)
        {
            EventsFuns.JogAddModbusDataEvent -= new Action<AddModbusData, byte[]>(JogAddModbusDataEvent);

            if (!GlobalVar.bDeviceConnect)
                return;

            // On close the OFF value 0x41 is written, the same value rbServoJogOff_Click uses.
            if (GlobalVar.iOsciStatus == 2)   //设备示波器通讯
            {
                AddModbusData ad;
                ad.type = 2;
                ad.cmdCode = (byte)MODBUS_CMD.MODBUS_CMD_6_SIGN_WRITE;
                ad.addrReg = (ushort)ENAddress.ADDRESS_JOG_ON_OFF_FORWARD_BACkWARD;
                ad.countReg = 1;
                ad.uDatasL = 0x41;
                ad.uDatasH = 0x00;
                lock (GlobalVar.lockListAdd)
                {
                    GlobalVar.listAddModbusDatas.Add(ad);
                }
            }
            else  //PC机通讯
            {
                // Ten attempts here; unlike Load, failing all ten writes no log entry.
                int trycount = 10, i = 0;
                while (i++ < trycount)
                {
                    if (ModbusCtrl.Instance.WriteDataOneRegister((ushort)ENAddress.ADDRESS_JOG_ON_OFF_FORWARD_BACkWARD, 0x41))
                    {
                        if (GlobalVar.bDebugLog)
                            MyLog.WriteToLogList("JOG运动结束，向寄存器地址0x0d0b写入值0x41成功");
                        else
                            MyLog.WriteToLogList("JOG运动结束!");
                        break;
                    }
                    System.Threading.Thread.Sleep(5);
                }
            }
        }

        //JOG运动循环发送定时
        private void OnJogSendTimer(object sender, ElapsedEventArgs e)
        {
            // Fires every 500 ms while enabled. It resends the direction value (0x11 when bLeft,
            // 0x21 otherwise) only while a button is held (bJoging) and JOG is on (bJogOn).
            if (!GlobalVar.bDeviceConnect)
                return;

            if (bJoging && bJogOn)
            {
                ushort uValue = 0;
                if (bLeft)
                    uValue = 0x11;
                else
                    uValue = 0x21;

                int trycount = 10, i = 0;
                while (i++ < trycount)
                {
                    // bJoging is rechecked before each of the up to ten attempts. A StopJog on the
                    // UI thread therefore cuts a pending retry run short instead of resending a
                    // direction after release.
                    if (!bJoging)
                        return;
                    if (ModbusCtrl.Instance.WriteDataOneRegister((ushort)ENAddress.ADDRESS_JOG_ON_OFF_FORWARD_BACkWARD, uValue))
                        break;
                    System.Threading.Thread.Sleep(5);
                }
            }
        }


        //这是一个共用的开始JOG运动函数
        private void StartJog(bool bleft)
        {
            // Returns silently when disconnected, before validation, so no speed is stored. Empty
            // text, text that fails int.TryParse, and values above 6000 are rejected with focus
            // returned to the box. Example: "1500" passes as uSpeed 1500, "7000" is refused, and
            // "99999999999" fails TryParse.
            if (!GlobalVar.bDeviceConnect)
                return;

            if (txtSpeed.Text.Trim().Length == 0)
            {
                MessageBox.Show("JOG速度值不能为空！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtSpeed.Focus();
                return;
            }
            int sp;
            if (!int.TryParse(txtSpeed.Text.Trim(), out sp) || sp > 6000)
            {
                MessageBox.Show("JOG速度值超出范围！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtSpeed.SelectAll();
                txtSpeed.Focus();
                return;
            }

            // KeyPress admits only digits, so typed input is non-negative. Values up to 6000 fit
            // the 16-bit register value unchanged.
            ushort uSpeed = (ushort)sp;
            ushort uValue = 0;
            if (bleft)
                uValue = 0x11;
            else
                uValue = 0x21;

            // On the queued route the speed record goes first and the direction record 100 ms
            // later, inside a background task so the UI thread does not sleep. bJoging is set only
            // inside that task, and the resend timer is not started on this route.
            if (GlobalVar.iOsciStatus == 2)   //设备示波器通讯
            {
                Task taskSendOrder = Task.Factory.StartNew(() =>
                {
                    AddModbusData ad;
                    ad.type = 2;
                    ad.cmdCode = (byte)MODBUS_CMD.MODBUS_CMD_6_SIGN_WRITE;
                    ad.addrReg = (ushort)ENAddress.ADDRESS_JOG_SPEED;
                    ad.countReg = 1;
                    ad.uDatasL = uSpeed;
                    ad.uDatasH = 0x00;

                    lock (GlobalVar.lockListAdd)
                    {
                        GlobalVar.listAddModbusDatas.Add(ad);
                    }

                    System.Threading.Thread.Sleep(100);

                    // The first record was copied into the list when added, so reusing ad for the
                    // direction record leaves the queued speed record unchanged.
                    ad.type = 2;
                    ad.cmdCode = (byte)MODBUS_CMD.MODBUS_CMD_6_SIGN_WRITE;
                    ad.addrReg = (ushort)ENAddress.ADDRESS_JOG_ON_OFF_FORWARD_BACkWARD;
                    ad.countReg = 1;
                    ad.uDatasL = uValue;
                    ad.uDatasH = 0x00;

                    lock (GlobalVar.lockListAdd)
                    {
                        GlobalVar.listAddModbusDatas.Add(ad);
                    }

                    bJoging = true;
                });
            }
            else  //PC机通讯
            {
                //发送JOG运行速度指令
                int trycount = 10, i = 0;
                // Speed is written before the direction value, the same order the queued route
                // uses. Each write gets up to ten attempts, and the loop stops at the first
                // success.
                while (i++ < trycount)
                {
                    if (ModbusCtrl.Instance.WriteDataOneRegister((ushort)ENAddress.ADDRESS_JOG_SPEED, uSpeed))
                    {
                        if (GlobalVar.bDebugLog)
                            MyLog.WriteToLogList(string.Format("JOG运动开始，向寄存器地址0x4604写入速度值{0}rpm成功", uSpeed));
                        else
                            MyLog.WriteToLogList(string.Format("JOG运动开始成功！[速度值{0}rpm]", uSpeed));
                        break;
                    }
                    System.Threading.Thread.Sleep(5);
                }
                //发送JOG运动指令
                trycount = 10; i = 0;
                while (i++ < trycount)
                {
                    if (ModbusCtrl.Instance.WriteDataOneRegister((ushort)ENAddress.ADDRESS_JOG_ON_OFF_FORWARD_BACkWARD, uValue))
                    {
                        if (GlobalVar.bDebugLog)
                            MyLog.WriteToLogList(string.Format("向寄存器地址0x0d0b定时写入状态值0x{0}成功", uValue.ToString("X2")));
                        else
                            MyLog.WriteToLogList(string.Format("写入状态值0x{0}成功", uValue.ToString("X2")));
                        break;
                    }
                    System.Threading.Thread.Sleep(5);
                }

                // bJoging and the timer are turned on together, so OnJogSendTimer keeps resending
                // the direction every 500 ms until StopJog clears both.
                bJoging = true;
                JogSendTimer.Enabled = true;
            }
            // Reached on both routes once validation passes. frmJog_Load reads it back the next
            // time the form opens.
            GlobalVar.jogSpeed = uSpeed;
        }
        /// <summary>
        /// The yellow base color shows the press. bLeft is set before StartJog because
        /// OnJogSendTimer reads it to choose the direction value. Nothing is sent unless JOG is on.
        /// </summary>
        private void btnLeft_MouseDown(object sender, MouseEventArgs e)
        {
            btnLeft.BaseColor = Color.Yellow;
            if (bJogOn)
            {
                bLeft = true;
                StartJog(true);
            }
        }

        //这是一个共用的停止JOG运动函数
        private void StopJog()
        {
            // bJoging and the timer are cleared before the connection check, so local jogging
            // stops even when the device is gone. An in-flight OnJogSendTimer sees bJoging false
            // and abandons its retries.
            bJoging = false;
            JogSendTimer.Enabled = false;
            if (!GlobalVar.bDeviceConnect)
                return;

            // Stop reverses the start order: 0x01 (the value the ON radio writes) goes to the
            // control register first, then speed 0, 100 ms apart on a background task.
            if (GlobalVar.iOsciStatus == 2)   //设备示波器通讯
            {
                Task taskSendOrder = Task.Factory.StartNew(() =>
                {
                    AddModbusData ad;
                    ad.type = 2;
                    ad.cmdCode = (byte)MODBUS_CMD.MODBUS_CMD_6_SIGN_WRITE;
                    ad.addrReg = (ushort)ENAddress.ADDRESS_JOG_ON_OFF_FORWARD_BACkWARD;
                    ad.countReg = 1;
                    ad.uDatasL = 0x01;
                    ad.uDatasH = 0x00;
                    lock (GlobalVar.lockListAdd)
                    {
                        GlobalVar.listAddModbusDatas.Add(ad);
                    }

                    System.Threading.Thread.Sleep(100);

                    ad.type = 2;
                    ad.cmdCode = (byte)MODBUS_CMD.MODBUS_CMD_6_SIGN_WRITE;
                    ad.addrReg = (ushort)ENAddress.ADDRESS_JOG_SPEED;
                    ad.countReg = 1;
                    ad.uDatasL = 0;
                    ad.uDatasH = 0x00;
                    lock (GlobalVar.lockListAdd)
                    {
                        GlobalVar.listAddModbusDatas.Add(ad);
                    }
                });
            }
            else  //PC机通讯
            {
                // The direct route blocks the UI thread: a 50 ms pause, then up to ten attempts
                // for each of the two writes.
                System.Threading.Thread.Sleep(50);
                int trycount = 10, i = 0;
                while (i++ < trycount)
                {
                    if (ModbusCtrl.Instance.WriteDataOneRegister((ushort)ENAddress.ADDRESS_JOG_ON_OFF_FORWARD_BACkWARD, 0x01))
                        break;
                    System.Threading.Thread.Sleep(5);
                }

                // Only i is reset; trycount still holds 10, giving the speed write its own ten
                // attempts.
                i = 0;
                while (i++ < trycount)
                {
                    if (ModbusCtrl.Instance.WriteDataOneRegister((ushort)ENAddress.ADDRESS_JOG_SPEED, 0))
                        break;
                    System.Threading.Thread.Sleep(5);
                }

            }
        }
        /// <summary>
        /// Restores the designer base color (78, 99, 146). StopJog runs only while JOG is on, so if
        /// JOG was switched off during the press the release sends nothing.
        /// </summary>
        private void btnLeft_MouseUp(object sender, MouseEventArgs e)
        {
            btnLeft.BaseColor = Color.FromArgb(78, 99, 146);
            if (bJogOn)
                StopJog();
        }



        /// <summary>
        /// Mirror of btnLeft_MouseDown with bLeft false, so the timer resends 0x21 instead of 0x11.
        /// </summary>
        private void btnRight_MouseDown(object sender, MouseEventArgs e)
        {
            btnRight.BaseColor = Color.Yellow;
            if (bJogOn)
            {
                bLeft = false;
                StartJog(false);
            }

        }
        private void btnRight_MouseUp(object sender, MouseEventArgs e)
        {
            btnRight.BaseColor = Color.FromArgb(78, 99, 146);
            if (bJogOn)
                StopJog();
        }

        /// <summary>
        /// Enter and Backspace pass through. Any other non-digit becomes the null character, which
        /// the text box does not insert, so only 0–9 can be typed. Pasted text is not filtered
        /// here; StartJog's TryParse and range check cover it.
        /// </summary>
        private void txtSpeed_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r' || e.KeyChar == '\b')
                return;
            if ((e.KeyChar < '0') || (e.KeyChar > '9'))
                e.KeyChar = Convert.ToChar(0);
        }

        /// <summary>
        /// Refuses JOG when disconnected or when GlobalVar.ErrorNo is positive. Each refusal checks
        /// the OFF radio again so the radios keep showing JOG as off.
        /// </summary>
        private void rbServoJogOn_Click(object sender, EventArgs e)
        {
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("设备串口未连接成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                rbServoJogOff.Checked = true;
                return;
            }

            if (GlobalVar.ErrorNo > 0)
            {
                MessageBox.Show(string.Format("设备有故障[{0}]，不能进行JOG运动！", GlobalVar.ErrorNo), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                rbServoJogOff.Checked = true;
                return;
            }

            // The queued route skips the ready and S-ON checks. bJogOn is set later, by
            // JogAddModbusDataEvent, when the 0x01 reply comes back.
            if (GlobalVar.iOsciStatus == 2)   //设备示波器通讯
            {
                AddModbusData ad;
                ad.type = 2;
                ad.cmdCode = (byte)MODBUS_CMD.MODBUS_CMD_6_SIGN_WRITE;
                ad.addrReg = (ushort)ENAddress.ADDRESS_JOG_ON_OFF_FORWARD_BACkWARD;
                ad.countReg = 1;
                ad.uDatasL = 0x01;
                ad.uDatasH = 0x00;
                lock (GlobalVar.lockListAdd)
                {
                    GlobalVar.listAddModbusDatas.Add(ad);
                }
            }
            else
            {
                // Only the low byte of uDeviceStatus is checked. A result of 0 for the 0x01 mask
                // rejects the request as not ready, and a result of 1 for the 0x02 mask rejects it
                // as S-ON active, as the messages state.
                byte byte0 = (byte)(GlobalVar.uDeviceStatus & 0xFF);
                int b0_RDY = BitAnysis.GetByteBit(byte0, 0x01);
                int b0_SON = BitAnysis.GetByteBit(byte0, 0x02);
                if (b0_RDY == 0)
                {
                    MessageBox.Show("设备未准备好，不能进行JOG运动！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    rbServoJogOff.Checked = true;
                    return;
                }
                if (b0_SON == 1)
                {
                    MessageBox.Show("S-ON端子有效，不允许JOG！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    rbServoJogOff.Checked = true;
                    return;
                }

                int trycount = 10, i = 0;
                while (i++ < trycount)
                {
                    if (ModbusCtrl.Instance.WriteDataOneRegister((ushort)ENAddress.ADDRESS_JOG_ON_OFF_FORWARD_BACkWARD, 0x01))
                    {
                        if (GlobalVar.bDebugLog)
                            MyLog.WriteToLogList("JOG:On，向寄存器地址0x0d0b写入值0x01成功");
                        else
                            MyLog.WriteToLogList("JOG:On");
                        break;
                    }
                    System.Threading.Thread.Sleep(5);
                }
                // On the direct route bJogOn follows the click as soon as the retry loop ends,
                // without waiting for any reply.
                bJogOn = true;
            }
        }

        /// <summary>
        /// Writes the OFF value 0x41. When disconnected nothing is sent and bJogOn keeps its value.
        /// On the queued route bJogOn clears only when JogAddModbusDataEvent sees the 0x41 reply.
        /// </summary>
        private void rbServoJogOff_Click(object sender, EventArgs e)
        {
            if (!GlobalVar.bDeviceConnect)
                return;
            if (GlobalVar.iOsciStatus == 2)   //设备示波器通讯
            {
                AddModbusData ad;
                ad.type = 2;
                ad.cmdCode = (byte)MODBUS_CMD.MODBUS_CMD_6_SIGN_WRITE;
                ad.addrReg = (ushort)ENAddress.ADDRESS_JOG_ON_OFF_FORWARD_BACkWARD;
                ad.countReg = 1;
                ad.uDatasL = 0x41;
                ad.uDatasH = 0x00;
                lock (GlobalVar.lockListAdd)
                {
                    GlobalVar.listAddModbusDatas.Add(ad);
                }
            }
            else  //PC机通讯
            {
                int trycount = 10, i = 0;
                while (i++ < trycount)
                {
                    if (ModbusCtrl.Instance.WriteDataOneRegister((ushort)ENAddress.ADDRESS_JOG_ON_OFF_FORWARD_BACkWARD, 0x41))
                    {
                        if (GlobalVar.bDebugLog)
                            MyLog.WriteToLogList("JOG:Off，向寄存器地址0x0d0b写入值0x41成功");
                        else
                            MyLog.WriteToLogList("JOG:Off");
                        break;
                    }
                    System.Threading.Thread.Sleep(5);
                }
                bJogOn = false;
            }
        }
    }
}
