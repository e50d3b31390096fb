/*
 * Drives a servo's JOG mode from a small form. An ON/OFF radio pair enables or disables JOG, and
 * holding the left or right button runs the motor at the typed rpm until release. Every command is
 * a single-register write to 0x0d0b (mode and direction values) or to 0x4604 (speed). When
 * Common.GlobalVar.iOsciStatus is 2, writes are queued in Common.GlobalVar.listAddModbusDatas
 * under lockListAdd and their replies come back through EventsFuns.JogAddModbusDataEvent;
 * otherwise ModbusCtrl.Instance writes directly inside retry loops. The fields bJogOn, bJoging and
 * bLeft are shared by the UI handlers, background tasks and the timer thread, and they gate what
 * each handler does.
 */
using ModbusCom;
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ServoDriveEN
{
    public partial class frmJog : Form
    {
        /// <summary>
        /// Resends the direction command in direct mode. System.Timers.Timer raises Elapsed on a
        /// pool thread, so OnJogSendTimer runs off the UI thread. Only StartJog enables it and only
        /// StopJog disables it.
        /// </summary>
        private System.Timers.Timer JogSendTimer = new System.Timers.Timer(500d);
        /// <summary>
        /// True once JOG mode is on. In direct mode it is set after the 0x01 write; in queued mode
        /// the reply handler sets it when the queued 0x01 write is echoed. It is cleared the same
        /// two ways for 0x41. The button handlers do nothing while it is false.
        /// </summary>
        private bool bJogOn = false;
        /// <summary>
        /// Direction of the held button, true for left. OnJogSendTimer uses it to pick 0x11 or 0x21
        /// for each resend.
        /// </summary>
        private bool bLeft = false;
        /// <summary>
        /// True while a direction button is held and its start sequence has been issued. StopJog
        /// clears it first, so the timer stops resending.
        /// </summary>
        private bool bJoging = false;

        public frmJog()
        {
            InitializeComponent();
            // Only groupBox1 gets the painted border; groupBox2 and groupBox3 keep the standard
            // GroupBox drawing.
            groupBox1.Paint += groupBox_Paint;
        }

        private void frmJog_Load(object sender, EventArgs e)
        {
            // Restores the last speed that StartJog stored, replacing the designer default of 100.
            this.txtSpeed.Text = Common.GlobalVar.jogSpeed.ToString();

            // Picks smaller point sizes by DPI band. Above 1 and below 1.7, the frames get 7 pt
            // and the text 8 pt. Above 1.7, the frames and labels get 5 pt and the radios 6 pt. A
            // DPI of exactly 1.7, or of 1 or less, keeps the designer sizes of 9 and 12 pt.
            if (Common.GlobalVar.DPI > 1f && Common.GlobalVar.DPI < 1.7)
            {
                groupBox2.Font = new Font(groupBox2.Font.Name, 7, groupBox2.Font.Style);
                groupBox3.Font = new Font(groupBox3.Font.Name, 7, groupBox3.Font.Style);

                label1.Font = new Font(label1.Font.Name, 8, label1.Font.Style);
                label2.Font = new Font(label2.Font.Name, 8, label2.Font.Style);
                label3.Font = new Font(label3.Font.Name, 8, label3.Font.Style);
                rbServoJogOn.Font = new Font(rbServoJogOn.Font.Name, 8, rbServoJogOn.Font.Style);
                rbServoJogOff.Font = new Font(rbServoJogOff.Font.Name, 8, rbServoJogOff.Font.Style);
            }
            else if (Common.GlobalVar.DPI > 1.7)
            {
                groupBox2.Font = new Font(groupBox2.Font.Name, 5, groupBox2.Font.Style);
                groupBox3.Font = new Font(groupBox3.Font.Name, 5, groupBox3.Font.Style);

                label1.Font = new Font(label1.Font.Name, 5, label1.Font.Style);
                label2.Font = new Font(label2.Font.Name, 5, label2.Font.Style);
                label3.Font = new Font(label3.Font.Name, 5, label3.Font.Style);
                rbServoJogOn.Font = new Font(rbServoJogOn.Font.Name, 6, rbServoJogOn.Font.Style);
                rbServoJogOff.Font = new Font(rbServoJogOff.Font.Name, 6, rbServoJogOff.Font.Style);
            }

            // Subscribes to replies for queued writes. FormClosing removes this handler, so each
            // form instance holds one subscription while it is open.
            EventsFuns.JogAddModbusDataEvent += JogAddModbusDataEvent;

            // The timer is wired here but left disabled; only direct-mode StartJog turns it on.
            // The interval repeats the 500 ms set in the field initializer.
            this.JogSendTimer.Elapsed += OnJogSendTimer;
            this.JogSendTimer.Interval = 500d;
            this.JogSendTimer.AutoReset = true;
            this.JogSendTimer.Enabled = false;

            // Opening the form sends 0x80 to register 0x0d0b, which the logs call JOG motion
            // initialization. Without a connection only a warning box is shown and no register is
            // written.
            if(Common.GlobalVar.bDeviceConnect)
            {
                // In this state the write is only queued; the background exchange sends it and the
                // reply handler logs the outcome.
                if (Common.GlobalVar.iOsciStatus == 2)//后台运行可以数据交换阶段
                {
                    // type 2 marks the message for this form's reply handler. cmdCode 6 is the
                    // Modbus write-single-register function, and uDatasL carries the register
                    // value.
                    Common.AddModbusData addMsg = new Common.AddModbusData();
                    addMsg.type = 2;
                    addMsg.cmdCode = 6;//写入0点运行指令数据
                    addMsg.addrReg = 0x0d0b;
                    addMsg.countReg = 1;
                    addMsg.uDatasL = 0x80;
                    addMsg.uDatasH = 0;

                    lock (Common.GlobalVar.lockListAdd)
                    {
                        Common.GlobalVar.listAddModbusDatas.Add(addMsg);
                    }
                }
                else
                {
                    //写入modbus数据
                    bool bOk = false;

                    // The direct write gets up to 5 attempts 5 ms apart. The test wI++ < 5 runs
                    // the body for wI values 0 through 4.
                    int writeCount = 5;
                    int wI = 0;
                    while (wI++ < writeCount)
                    {
                        if (ModbusCtrl.Instance.WriteDataOneRegister(0x0d0b, 0x80))//0x0d0b 0x4604
                        {
                            bOk = true;

                            if (Common.GlobalVar.bDebugLog)
                            {
                                Common.MyLog.WriteToLogList("JOG motion initialization completed successfully[addr:0x0d0b;value:0x80]!");
                            }
                            else
                            {
                                Common.MyLog.WriteToLogList("JOG motion initialization completed successfully!");
                            }
                            break;
                        }
                        System.Threading.Thread.Sleep(5);
                    }

                    // After five failed attempts only a failure line is logged; the form stays
                    // open and its controls stay usable.
                    if (!bOk)
                    {
                        if (Common.GlobalVar.bDebugLog)
                        {
                            Common.MyLog.WriteToLogList("JOG motion initialization failed[addr:0x0d0b;value:0x80]!");
                        }
                        else
                        {
                            Common.MyLog.WriteToLogList("JOG motion initialization failed!");
                        }
                        return;
                    }
                }
            }
            else
            {
                MessageBox.Show("Device connection failed!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //报文处理事件
        void JogAddModbusDataEvent(Common.AddModbusData model, byte[] datas)
        {
            // Every exception raised while handling a reply is caught and discarded, so none
            // reaches the code that raised the event.
            try
            {
                // Only type 2 messages, the kind this form queues, are handled, and only when the
                // reply holds at least two bytes. datas[0] is the Modbus function code of the
                // reply.
                if (model.type == 2 && datas.Length >= 2) //功能码报文数据
                {
                    switch (datas[0])
                    {
                        // Read replies (function 3) are accepted and ignored.
                        case 0x03:
                            {
                            }
                            break;
                        // Function 6 is the echo of a write-single-register. The value tested is
                        // the one queued in model, not one read from datas. For example, an echoed
                        // 0x01 to 0x0d0b sets bJogOn and so enables the direction buttons.
                        case 0x06:
                            {
                                if (model.addrReg == 0x0d0b)
                                {
                                    if (model.uDatasL == 0x80)
                                    {
                                        Common.MyLog.WriteToLogList("[AdditionalFrames06H]JOG motion initialization completed successfully!");
                                    }
                                    else if (model.uDatasL == 0x01)
                                    {
                                        // In queued mode this is the only place bJogOn becomes
                                        // true, so the buttons stay inert until the device echoes
                                        // the 0x01 write.
                                        bJogOn = true;

                                        if (Common.GlobalVar.bDebugLog)
                                        {
                                            Common.MyLog.WriteToLogList("[AdditionalFrames06H]JOG:On [addr:0x0d0b;value:0x01]");
                                        }
                                        else
                                        {
                                            Common.MyLog.WriteToLogList("[AdditionalFrames06H]JOG:On");
                                        }
                                    }
                                    else if (model.uDatasL == 0x41)
                                    {
                                        // Clears the button gate when the queued 0x41 from the OFF
                                        // radio or from FormClosing is echoed.
                                        bJogOn = false;

                                        if (Common.GlobalVar.bDebugLog)
                                        {
                                            Common.MyLog.WriteToLogList("[AdditionalFrames06H]JOG:Off [addr:0x0d0b;value:0x41]");
                                        }
                                        else
                                        {
                                            Common.MyLog.WriteToLogList("[AdditionalFrames06H]JOG:Off");
                                        }
                                    }
                                    else if (model.uDatasL == 0x11)
                                    {
                                        if (Common.GlobalVar.bDebugLog)
                                        {
                                            Common.MyLog.WriteToLogList("[AdditionalFrames06H]JOG forward  [addr:0x0d0b;value:0x11]");
                                        }
                                        else
                                        {
                                            Common.MyLog.WriteToLogList("[AdditionalFrames06H]JOG forward");
                                        }
                                    }
                                    else if (model.uDatasL == 0x21)
                                    {
                                        if (Common.GlobalVar.bDebugLog)
                                        {
                                            Common.MyLog.WriteToLogList("[AdditionalFrames06H]JOG reverse  [addr:0x0d0b;value:0x21]");
                                        }
                                        else
                                        {
                                            Common.MyLog.WriteToLogList("[AdditionalFrames06H]JOG reverse");
                                        }
                                    }
                                }
                                else if (model.addrReg ==0x4604)
                                {
                                    if(Common.GlobalVar.bDebugLog)
                                    {
                                        Common.MyLog.WriteToLogList(string.Format("[AdditionalFrames06H-Jog]Successfully written JOG motion speed value {0} rpm to register address 0x4604!", model.uDatasL));
                                    }
                                    else
                                    {
                                        Common.MyLog.WriteToLogList(string.Format("[AdditionalFrames06H-Jog]Successfully written JOG motion speed value {0} rpm", model.uDatasL));
                                    }
                                }
                            }
                            break;
                        // 0x83 and 0x86 are Modbus exception replies to reads and to
                        // single-register writes. datas[1] holds the exception code, which is
                        // logged as hex next to the queued address.
                        case 0x83:
                            {
                                byte errorCode = datas[1];
                                Common.MyLog.WriteToLogList(string.Format("[AdditionalFrames83H-Jog]Failed to read data![addr:0x{0},error code:{1}]", model.addrReg.ToString("X2"), errorCode.ToString("X2")));
                            }
                            break;
                        case 0x86:
                            {
                                byte errorCode = datas[1];
                                Common.MyLog.WriteToLogList(string.Format("[AdditionalFrames86H-Jog]Failed to write data![addr:0x{0},value:{1},error code:{2}]", model.addrReg.ToString("X2"), model.uDatasL.ToString("X2"), errorCode.ToString("X2")));
                            }
                            break;
                        default: break;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Replaces the frame drawing: it clears to the back colour, draws the caption in aqua at
        /// (10,1), then draws gold lines at half the caption height. The top line is split around
        /// the caption. For a caption measuring 60 by 16, it runs from x 1 to 8 and from x 68 to
        /// the right edge, at y 8. The other three sides sit 1 or 2 pixels inside the box.
        /// </summary>
        void groupBox_Paint(object sender, PaintEventArgs e)
        {
            GroupBox box = (GroupBox)sender;
            e.Graphics.Clear(box.BackColor);
            e.Graphics.DrawString(box.Text, box.Font, Brushes.Aqua, 10, 1);
            SizeF sz = e.Graphics.MeasureString(box.Text, box.Font);
            e.Graphics.DrawLine(Pens.Gold, 1, sz.Height / 2, 8, sz.Height / 2);
            e.Graphics.DrawLine(Pens.Gold, sz.Width + 8, sz.Height / 2, box.Width - 2, sz.Height / 2);
            e.Graphics.DrawLine(Pens.Gold, 1, sz.Height / 2, 1, box.Height - 2);
            e.Graphics.DrawLine(Pens.Gold, 1, box.Height - 2, box.Width - 2, box.Height - 2);
            e.Graphics.DrawLine(Pens.Gold, box.Width - 2, sz.Height / 2, box.Width - 2, box.Height - 2);
        }

        private void frmJog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unsubscribed before anything else, so a late reply is not handled by a closing form.
            EventsFuns.JogAddModbusDataEvent -= JogAddModbusDataEvent;

            if (!Common.GlobalVar.bDeviceConnect) return;

            // Closing sends 0x41 to switch JOG off whatever the radio shows, queued or direct
            // depending on the mode.
            if (Common.GlobalVar.iOsciStatus == 2)//后台运行可以数据交换阶段
            {
                Common.AddModbusData addMsg = new Common.AddModbusData();
                addMsg.type = 2;
                addMsg.cmdCode = 6;//写入0点运行指令数据
                addMsg.addrReg = 0x0d0b;
                addMsg.countReg = 1;
                addMsg.uDatasL = 0x41;
                addMsg.uDatasH = 0;

                lock (Common.GlobalVar.lockListAdd)
                {
                    Common.GlobalVar.listAddModbusDatas.Add(addMsg);
                }
            }
            else
            {
                // Up to 10 attempts 5 ms apart. If all of them fail, nothing is logged and the
                // form still closes.
                int writeCount = 10;
                int wI = 0;
                while (wI++ < writeCount)
                {
                    if (ModbusCtrl.Instance.WriteDataOneRegister(0x0d0b, 0x41))//0x0d0b 0x4604
                    {
                        if (Common.GlobalVar.bDebugLog)
                        {
                            Common.MyLog.WriteToLogList("JOG Off [addr:0x0d0b;value:0x41]");
                        }
                        else
                        {
                            Common.MyLog.WriteToLogList("JOG Off!");
                        }
                        break;
                    }
                    System.Threading.Thread.Sleep(5);
                }
            }
        }

        /// <summary>
        /// In direct mode, resends the direction command every 500 ms while a button is held. It
        /// does nothing unless both bJoging and bJogOn are true, and it picks 0x11 for left or 0x21
        /// for right from bLeft.
        /// </summary>
        private void OnJogSendTimer(object sender, System.Timers.ElapsedEventArgs e) 
        {
            if (!Common.GlobalVar.bDeviceConnect) return;

            if (this.bJoging && this.bJogOn)
            {
                ushort value = 0;
                if(this.bLeft)
                {
                    value = 0x11;
                }
                else
                {
                    value = 0x21;
                }

                int writeCount = 10;
                int wI = 0;
                // Stops at the first successful write. If bJoging turns false mid-loop, the
                // remaining passes write nothing and the loop ends after 10 passes.
                while (wI++ < writeCount)
                {
                    if (this.bJoging)
                    {
                        if (ModbusCtrl.Instance.WriteDataOneRegister(0x0d0b, value))//0x0d0b 0x4604
                        {
                            break;
                        }
                        System.Threading.Thread.Sleep(5);
                    }
                }
            }
        }

        /// <summary>
        /// Validates the speed, then writes the speed to 0x4604 before the direction to 0x0d0b, and
        /// marks jogging as started. Queued mode runs the two enqueues on a task 100 ms apart and
        /// sets bJoging there. Direct mode writes inline on the UI thread and also enables the
        /// resend timer.
        /// </summary>
        private void StartJog(bool bleft)
        {
            if (!Common.GlobalVar.bDeviceConnect) return;

            // Empty or whitespace-only text is refused and focus returns to the box; nothing is
            // written.
            if (this.txtSpeed.Text.Trim().Length == 0)
            {
                MessageBox.Show("The JOG speed value cannot be empty!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.txtSpeed.Focus();
                return;
            }

            int value;
            // A failed parse, including text too long for int, or any value above 6000 rpm is
            // refused. KeyPress lets only digits in, so typed input is never negative. For
            // example, "1500" passes and "7000" is refused.
            if (!int.TryParse(this.txtSpeed.Text.Trim(), out value) || value > 6000)
            {
                MessageBox.Show("JOG speed value exceeds the range!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.txtSpeed.SelectAll();
                this.txtSpeed.Focus();
                return;
            }

            // Values from 0 to 6000 fit in ushort unchanged, so the cast keeps the number. Zero
            // passes validation.
            ushort uSpeed = (ushort)value;
            ushort uValue = 0;
            if (bleft)
            {
                uValue = 0x11;
            }
            else
            {
                uValue = 0x21;
            }

            if (Common.GlobalVar.iOsciStatus == 2)//后台运行可以数据交换阶段
            {
                // Runs on a pool thread, so the 100 ms gap between the speed and direction
                // enqueues does not block the UI. bJoging becomes true only after both are queued.
                Task.Factory.StartNew(() =>
                {
                    Common.AddModbusData addMsg = new Common.AddModbusData();
                    addMsg.type = 2;
                    addMsg.cmdCode = 6;//写入JOG速度值
                    addMsg.addrReg = 0x4604;
                    addMsg.countReg = 1;
                    addMsg.uDatasL = uSpeed;
                    addMsg.uDatasH = 0;

                    lock (Common.GlobalVar.lockListAdd)
                    {
                        Common.GlobalVar.listAddModbusDatas.Add(addMsg);
                    }

                    System.Threading.Thread.Sleep(100);

                    addMsg = new Common.AddModbusData();
                    addMsg.type = 2;
                    addMsg.cmdCode = 6;//写入指令值
                    addMsg.addrReg = 0x0d0b;
                    addMsg.countReg = 1;
                    addMsg.uDatasL = uValue;
                    addMsg.uDatasH = 0;

                    lock (Common.GlobalVar.lockListAdd)
                    {
                        Common.GlobalVar.listAddModbusDatas.Add(addMsg);
                    }

                    this.bJoging = true;
                });
            }
            else
            {
                //写入JOG速度值
                int writeCount = 10;
                int wI = 0;
                // Each of the two writes gets up to 10 attempts 5 ms apart. A failure of either is
                // not reported, and jogging is still marked as started afterwards.
                while (wI++ < writeCount)
                {
                    if (ModbusCtrl.Instance.WriteDataOneRegister(0x4604, uSpeed))
                    {
                        if (Common.GlobalVar.bDebugLog)
                        {
                            Common.MyLog.WriteToLogList(string.Format("JOG Start [addr:0x4604,value:{0}rpm]", uSpeed));
                        }
                        else
                        {
                            Common.MyLog.WriteToLogList(string.Format("JOG Start [value:{0}rpm]", uSpeed));
                        }
                        break;
                    }
                    System.Threading.Thread.Sleep(5);
                }

                writeCount = 10;
                wI = 0;
                while (wI++ < writeCount)
                {
                    if (ModbusCtrl.Instance.WriteDataOneRegister(0x0d0b, uValue))
                    {
                        if (Common.GlobalVar.bDebugLog)
                        {
                            Common.MyLog.WriteToLogList(string.Format("JOG Run  [addr:0x0d0b;value:{0}]", uValue.ToString("X2")));
                        }
                        else
                        {
                            Common.MyLog.WriteToLogList("JOG Run");
                        }
                        break;
                    }
                    System.Threading.Thread.Sleep(5);
                }

                // Set before the timer is enabled, so the first tick already sees a held button.
                this.bJoging = true;
                //启动定时器，重复发布运转指令
                this.JogSendTimer.Enabled = true;
            }

            // Stored in both modes, even if the writes failed; the next Load puts it back in the
            // text box.
            Common.GlobalVar.jogSpeed = uSpeed;
        }

        private void btnLeft_MouseDown(object sender, MouseEventArgs e)
        {
            // Yellow marks the pressed button, and MouseUp restores the designer base colour. The
            // colour changes even when JOG is off.
            this.btnLeft.BaseColor = Color.Yellow;

            // With JOG off, a press only changes the colour. bLeft is set before StartJog, so the
            // resend timer uses the new direction.
            if (this.bJogOn)
            {
                this.bLeft = true;
                StartJog(true);
            }
        }

        /// <summary>
        /// Clears bJoging and disables the timer before any check or write, so no further direction
        /// resend is started. It then writes 0x01 to 0x0d0b and 0 to the speed register.
        /// </summary>
        private void StopJog()
        {
            this.bJoging = false;
            this.JogSendTimer.Enabled = false;

            if (!Common.GlobalVar.bDeviceConnect) return;

            if (Common.GlobalVar.iOsciStatus == 2)//后台运行可以数据交换阶段
            {
                // Queued mode mirrors StartJog: a pool task enqueues 0x01, then enqueues speed 0
                // 100 ms later.
                Task.Factory.StartNew(() =>
                {
                    Common.AddModbusData addMsg = new Common.AddModbusData();
                    addMsg.type = 2;
                    addMsg.cmdCode = 6;//写入0点运行指令数据
                    addMsg.addrReg = 0x0d0b;
                    addMsg.countReg = 1;
                    addMsg.uDatasL = 0x01;
                    addMsg.uDatasH = 0;

                    lock (Common.GlobalVar.lockListAdd)
                    {
                        Common.GlobalVar.listAddModbusDatas.Add(addMsg);
                    }

                    System.Threading.Thread.Sleep(100);

                    addMsg = new Common.AddModbusData();
                    addMsg.type = 2;
                    addMsg.cmdCode = 6;//写入0点运行指令数据
                    addMsg.addrReg = 0x4604;
                    addMsg.countReg = 1;
                    addMsg.uDatasL = 0;
                    addMsg.uDatasH = 0;

                    lock (Common.GlobalVar.lockListAdd)
                    {
                        Common.GlobalVar.listAddModbusDatas.Add(addMsg);
                    }
                });
            }
            else
            {
                // Waits 50 ms on the UI thread before the two writes. Each write then gets up to
                // 10 attempts 5 ms apart, and the second loop reuses writeCount.
                System.Threading.Thread.Sleep(50);

                int writeCount = 10;
                int wI = 0;
                while (wI++ < writeCount)
                {
                    if (ModbusCtrl.Instance.WriteDataOneRegister(0x0d0b, 0x01))// 0x0d0b
                    {
                        break;
                    }
                    System.Threading.Thread.Sleep(5);
                }

                wI = 0;
                while (wI++ < writeCount)
                {
                    if (ModbusCtrl.Instance.WriteDataOneRegister(0x4604, 0))
                    {
                        break;
                    }
                    System.Threading.Thread.Sleep(5);
                }
            }
        }

        private void btnLeft_MouseUp(object sender, MouseEventArgs e)
        {
            this.btnLeft.BaseColor = Color.FromArgb(78, 99, 146);

            // The stop sequence is sent only while JOG is on, matching the guard in the press
            // handler.
            if (bJogOn)
            {
                StopJog();
            }
        }

        /// <summary>
        /// Mirrors the left press, with bLeft false and the direction value 0x21.
        /// </summary>
        private void btnRight_MouseDown(object sender, MouseEventArgs e)
        {
            this.btnRight.BaseColor = Color.Yellow;

            if (bJogOn)
            {
                this.bLeft = false;
                StartJog(false);
            }
        }

        private void btnRight_MouseUp(object sender, MouseEventArgs e)
        {
            this.btnRight.BaseColor = Color.FromArgb(78, 99, 146);

            if (bJogOn)
            {
                StopJog();
            }
        }

        /// <summary>
        /// Lets Enter (13) and Backspace (8) through unchanged and replaces any other non-digit
        /// with character 0, so only digits are entered.
        /// </summary>
        private void txtSpeed_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13 || e.KeyChar == 8)
            {

            }
            else if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                e.KeyChar = Convert.ToChar(0);
            }
        }

        /// <summary>
        /// Turning JOG on is refused, and the radio set back to OFF, when there is no connection or
        /// when Common.GlobalVar.ErrorNo is above 0.
        /// </summary>
        private void rbServoJogOn_Click(object sender, EventArgs e)
        {
            if (!Common.GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("Device connection failed！", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.rbServoJogOff.Checked = true;
                return;
            }

            if (Common.GlobalVar.ErrorNo > 0)
            {
                MessageBox.Show(string.Format("The device has a malfunction[0x{0}] and cannot perform JOG!", Common.GlobalVar.ErrorNo.ToString("X2")), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.rbServoJogOff.Checked = true;
                return;
            }

            // Queued mode only enqueues 0x01 and skips the device status checks below. bJogOn
            // stays false until the reply handler sees the echo.
            if(Common.GlobalVar.iOsciStatus==2)//后台运行可以数据交换阶段
            {
                Common.AddModbusData addMsg = new Common.AddModbusData();
                addMsg.type = 2;
                addMsg.cmdCode = 6;//写入0点运行指令数据
                addMsg.addrReg = 0x0d0b;
                addMsg.countReg = 1;
                addMsg.uDatasL = 0x01;
                addMsg.uDatasH = 0;

                lock (Common.GlobalVar.lockListAdd)
                {
                    Common.GlobalVar.listAddModbusDatas.Add(addMsg);
                }
            }
            else
            {
                // Uses the low byte of uDeviceStatus. A GetByteBit result of 0 at position 1 is
                // reported as not ready, and 1 at position 2 as the S-ON terminal being valid.
                // Either case refuses JOG and resets the radio.
                byte uStatus = (byte)(Common.GlobalVar.uDeviceStatus & 0xff);
                int iRun = Common.BitAnysis.GetByteBit(uStatus, 1);
                int iOut = Common.BitAnysis.GetByteBit(uStatus, 2);
                if (iRun == 0)
                {
                    MessageBox.Show("The device is not ready for JOG!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.rbServoJogOff.Checked = true;
                    return;
                }
                else if (iOut == 1)
                {
                    MessageBox.Show("S-ON terminal is valid, JOG is not allowed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.rbServoJogOff.Checked = true;
                    return;
                }

                int writeCount = 10;
                int wI = 0;
                while (wI++ < writeCount)
                {
                    if (ModbusCtrl.Instance.WriteDataOneRegister(0x0d0b, 0x01))
                    {
                        if (Common.GlobalVar.bDebugLog)
                        {
                            Common.MyLog.WriteToLogList("JOG:On [addr:0x0d0b,value:0x01]");
                        }
                        else
                        {
                            Common.MyLog.WriteToLogList("JOG:On");
                        }
                        break;
                    }
                    System.Threading.Thread.Sleep(5);
                }

                // Set after the loop whether or not any of the 10 attempts succeeded.
                this.bJogOn = true;
            }
        }

        /// <summary>
        /// With no connection nothing is sent and bJogOn keeps its value.
        /// </summary>
        private void rbServoJogOff_Click(object sender, EventArgs e)
        {
            if (!Common.GlobalVar.bDeviceConnect) return;

            // Queued mode enqueues 0x41 and leaves clearing bJogOn to the reply handler.
            if (Common.GlobalVar.iOsciStatus == 2)//后台运行可以数据交换阶段
            {
                Common.AddModbusData addMsg = new Common.AddModbusData();
                addMsg.type = 2;
                addMsg.cmdCode = 6;//写入0点运行指令数据
                addMsg.addrReg = 0x0d0b;
                addMsg.countReg = 1;
                addMsg.uDatasL = 0x41;
                addMsg.uDatasH = 0;

                lock (Common.GlobalVar.lockListAdd)
                {
                    Common.GlobalVar.listAddModbusDatas.Add(addMsg);
                }
            }
            else
            {
                int writeCount = 10;
                int wI = 0;
                while (wI++ < writeCount)
                {
                    if (ModbusCtrl.Instance.WriteDataOneRegister(0x0d0b, 0x41))
                    {
                        if (Common.GlobalVar.bDebugLog)
                        {
                            Common.MyLog.WriteToLogList("JOG:Off [addr:0x0d0b,value:0x41]");
                        }
                        else
                        {
                            Common.MyLog.WriteToLogList("JOG:Off");
                        }
                        break;
                    }
                    System.Threading.Thread.Sleep(5);
                }

                // Cleared after the loop whether or not a write succeeded.
                this.bJogOn = false;
            }
        }
    }
}
