/*
 * Drives a serial link that exchanges checksummed binary frames, built on SerialPort and reached
 * through a single shared instance. OpenCom or RestartCom configure and open the port from
 * Common.GlobalVar settings. SendData builds a frame, records its command byte and writes it.
 * Incoming bytes reach SerialPortReceive, through the DataReceived event or a polling thread under
 * Mono. There they pile up in a shared buffer and are split into frames whose first two bytes must
 * be 0x01 and the last sent command. Frames that pass the XOR check go to EventsFuns. The buffer,
 * the closing flag and the expected command are shared between the sending caller and the receive
 * path, and lockData guards the buffer.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace ModbusCom
{
    public class SerialUpgrade
    {
        private static SerialUpgrade _instance;
        List<byte> buffer = new List<byte>(4096);
        bool bClosing = false;
        byte cmdSend = 0;
        object lockData = new object();
        SerialPort _serialPort;
        System.Threading.Thread pollThread;

        /// <summary>
        /// Created lazily on first access and reused after that, so every caller shares one port,
        /// buffer and expected command.
        /// </summary>
        public static SerialUpgrade Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new SerialUpgrade();
                }

                return _instance;
            }
        }

        //串口数据返回委托
        internal Action<byte[]> SerialReturn { set; get; }

        /// <summary>
        /// 打开串口
        /// </summary>
        /// <returns></returns>
        public bool OpenCom()
        {
            // Log text is chosen by Common.GlobalVar.typeLanguage: 0 selects the Chinese message,
            // any other value the English one; the other methods follow the same rule.
            try
            {
                bClosing = false;

                // The port object is created and its DataReceived handler subscribed only once, so
                // calling OpenCom again reopens the same object and does not add a second handler.
                if (_serialPort == null)
                {
                    _serialPort = new SerialPort();
                    _serialPort.DataReceived += SerialPortReceive;
                }
                else if (_serialPort.IsOpen)
                {
                    _serialPort.Close();
                }

                _serialPort.PortName = Common.GlobalVar.upgradeCom;
                _serialPort.BaudRate = Common.GlobalVar.upgradeBaudRate;
                _serialPort.DataBits = Common.GlobalVar.upgradeDataBits;
                _serialPort.StopBits = Common.GlobalVar.upgradeStopBits;
                _serialPort.Parity = Common.GlobalVar.upgradeParity;

                _serialPort.Open();
                // The polling thread is started at most once per process, runs an endless loop in
                // the background and passes null event args, which SerialPortReceive never reads.
                // It checks bClosing and IsOpen each pass so it stays idle while the port is
                // closed, swallows any error and sleeps 5 ms between polls.
                if (pollThread == null && Type.GetType("Mono.Runtime") != null)
                {
                    //Mono不触发DataReceived事件，改为轮询接收
                    pollThread = new System.Threading.Thread(() => { while (true) { try { if (!bClosing && _serialPort.IsOpen && _serialPort.BytesToRead > 0) SerialPortReceive(_serialPort, null); } catch { } System.Threading.Thread.Sleep(5); } }) { IsBackground = true };
                    pollThread.Start();
                }
                if(Common.GlobalVar.typeLanguage == 0)
                {
                    Common.MyLog.WriteToLogList("BoodLoad程序串口打开成功");
                }
                else
                {
                    Common.MyLog.WriteToLogList("[BoodLoad]serial port successfully opened!");
                }
                return true;
            }
            catch (Exception ex)
            {
                if (Common.GlobalVar.typeLanguage == 0)
                {
                    Common.MyLog.WriteToLogList("BoodLoad程序设备串口打开异常:" + ex.ToString());
                }
                else
                {
                    Common.MyLog.WriteToLogList("[BoodLoad]serial port open failed:" + ex.ToString());
                }
                // Any failure while configuring or opening is logged and reported as false; the
                // port is then left closed.
                return false;
            }
        }

        /// <summary>
        /// 关闭串口
        /// </summary>
        public void CloseCom()
        {
            try
            {
                // Raised first so the receive path drops data while the buffer is cleared and the
                // port shut down; if Close or Dispose throws, the flag stays true until OpenCom or
                // a successful restart clears it.
                bClosing = true;
                lock (lockData)
                {
                    this.buffer.Clear();
                }

                if (_serialPort != null)
                {
                    if(_serialPort.IsOpen)
                    {
                        _serialPort.Close();
                    }

                    _serialPort.Dispose();

                    if (Common.GlobalVar.typeLanguage == 0)
                    {
                        Common.MyLog.WriteToLogList("BoodLoad程序串口关闭连接！");
                    }
                    else
                    {
                        Common.MyLog.WriteToLogList("[BoodLoad]serial port close!");
                    }
                }
                bClosing = false;
            }
            catch (Exception ex)
            {
                if (Common.GlobalVar.typeLanguage == 0)
                {
                    Common.MyLog.WriteToLogList("BoodLoad程序设备串口关闭异常:" + ex.ToString());
                }
                else
                {
                    Common.MyLog.WriteToLogList("[BoodLoad]serial port close failed:" + ex.ToString());
                }
            }
        }

        /// <summary>
        /// 重启串口
        /// </summary>
        public void RestartCom()
        {
            // Unlike OpenCom, a failed Open here leaves bClosing true, so received data keeps
            // being ignored until a later open succeeds.
            bClosing = true;
            lock (lockData)
            {
                this.buffer.Clear();
            }
            if (_serialPort != null && _serialPort.IsOpen)
            {
                _serialPort.Close();
            }
            if (_serialPort == null)
            {
                _serialPort = new SerialPort();
                _serialPort.DataReceived += SerialPortReceive;
            }
            _serialPort.PortName = Common.GlobalVar.upgradeCom;
            _serialPort.BaudRate = Common.GlobalVar.upgradeBaudRate;
            _serialPort.DataBits = Common.GlobalVar.upgradeDataBits;
            _serialPort.StopBits = Common.GlobalVar.upgradeStopBits;
            _serialPort.Parity = Common.GlobalVar.upgradeParity;
            try
            {
                _serialPort.Open();
                if (Common.GlobalVar.typeLanguage == 0)
                {
                    Common.MyLog.WriteToLogList("BoodLoad程序串口重启……");
                }
                else
                {
                    Common.MyLog.WriteToLogList("[BoodLoad]serial port restart......");
                }
                bClosing = false;
            }
            catch
            {
                if (Common.GlobalVar.typeLanguage == 0)
                {
                    Common.MyLog.WriteToLogList("BoodLoad程序串口重启失败！");
                }
                else
                {
                    Common.MyLog.WriteToLogList("[BoodLoad]serial port restart failed!");
                }
            }
        }

        private void SerialPortReceive(object sender, SerialDataReceivedEventArgs e)
        {
            // Returns before touching the port, so bytes arriving during a close or restart stay
            // in the driver until SendData discards them.
            if (bClosing)
                return;

            try
            {
                int len = _serialPort.BytesToRead;
                byte[] buf = new byte[len];
                _serialPort.Read(buf, 0, len);

                // Debug hex dumps, such as "01 30 00 05 AA 9E", are skipped while the last command
                // sent was 0x30 or 0x31.
                if(Common.GlobalVar.bDebugLog)
                {
                    if(cmdSend != 0x30 && cmdSend != 0x31)
                    {
                        string strReceive = BitConverter.ToString(buf).Replace("-", " ");
                        Common.MyLog.WriteToLogList("BoodLoad RX<--" + strReceive);
                    }
                }
                lock (this.lockData)
                {
                    this.buffer.AddRange(buf);

                    // Frame layout is 0x01, command, 16-bit big-endian length, payload, XOR byte,
                    // where the length field is the index of the XOR byte. With six or more bytes
                    // buffered, the loop parses as many whole frames as are present and waits for
                    // more when one is incomplete.
                    while (this.buffer.Count >= 6)
                    {
                        if (this.buffer[0] == 0x01 && this.buffer[1] == cmdSend)
                        {
                            // Example: header 01 30 00 05 gives length 5 and marklen 6, so the
                            // frame is six bytes and its XOR byte sits at index 5.
                            int length = this.buffer[2] * 256 + this.buffer[3];
                            int marklen = 0x01 + length;

                            if (this.buffer.Count < marklen)
                                break;

                            bool bvalid = true;

                            byte[] bytedata = new byte[marklen];
                            this.buffer.CopyTo(0, bytedata, 0, marklen);

                            // The XOR covers bytes 0 to length-1 and is compared with the byte at
                            // index length; a failed frame is logged and dropped, but still
                            // consumed.
                            if (GetXORCheck(bytedata, length) != bytedata[length])
                            {
                                bvalid = false;
                                

                                if (Common.GlobalVar.typeLanguage == 0)
                                {
                                    Common.MyLog.WriteToLogList("BoodLoad程序串口接收数据异或校验失败！" + this.buffer[1].ToString("X2"));
                                }
                                else
                                {
                                    Common.MyLog.WriteToLogList("[BoodLoad]serial XOR check error！" + this.buffer[1].ToString("X2"));
                                }
                            }

                            if (bvalid)
                            {
                                // The whole frame, header and checksum included, is handed on
                                // while lockData is still held.
                                EventsFuns.GetBoodLoadDataEventtHandler(bytedata);
                            }

                            if (this.buffer.Count >= marklen)
                            {
                                // Removing just the consumed frame lets a following frame that
                                // came in the same read be parsed on the next loop pass.
                                this.buffer.RemoveRange(0, marklen);
                            }
                            else
                            {
                                this.buffer.Clear();
                            }
                        }
                        else
                        {
                            if (Common.GlobalVar.typeLanguage == 0)
                            {
                                Common.MyLog.WriteToLogList(String.Format("BoodLoad程序串口数据格式不正确，地址：0x{0},命令字：0x{1}", buffer[0].ToString("X2"), buffer[1].ToString("X2")));
                            }
                            else
                            {
                                Common.MyLog.WriteToLogList(String.Format("[BoodLoad]serial data error,address:0x{0},cmd:0x{1}", buffer[0].ToString("X2"), buffer[1].ToString("X2")));
                            }
                            // A wrong address or an unexpected command byte discards everything
                            // buffered instead of searching for the next 0x01.
                            buffer.Clear();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any read or parse error drops the partial data so the next frame starts from an
                // empty buffer.
                lock (this.lockData)
                {
                    this.buffer.Clear();
                }

                Common.MyLog.WriteToLogList(String.Format("BoodLoad [DataReceived] Exception：{0}", ex.ToString()));
            }
        }

        public void SendData(byte cmd, byte[] datas)
        {
            try
            {
                // Clearing both the local buffer and the driver's input buffer before sending
                // means leftover bytes from an earlier exchange cannot be matched against the new
                // command.
                lock (this.lockData)
                {
                    this.buffer.Clear();
                    this._serialPort.DiscardInBuffer();

                    int htlen = 5 + datas.Length;

                    byte[] txdatas = new byte[htlen];
                    txdatas[0] = 0x01;
                    txdatas[1] = cmd;
                    // The length field is payload plus four, the index of the XOR byte; the ushort
                    // cast keeps only the low 16 bits.
                    ushort datalen = (ushort)(datas.Length + 4);
                    txdatas[2] = (byte)((datalen >> 8) & 0xff);
                    txdatas[3] = (byte)(datalen & 0xff);

                    for (int i = 0; i < datas.Length; i++)
                    {
                        txdatas[4 + i] = datas[i];
                    }

                    // Example: an empty payload with command 0x30 gives 01 30 00 04 and XOR 0x35,
                    // so the frame sent is 01 30 00 04 35.
                    txdatas[htlen - 1] = GetXORCheck(txdatas, htlen - 1);

                    // Set before Write so a reply that arrives right away is checked against this
                    // command rather than the previous one.
                    this.cmdSend = cmd;

                    if(Common.GlobalVar.bDebugLog)
                    {
                        if (cmd != 0x30 && cmd != 0x31)
                        {
                            string strContent = BitConverter.ToString(txdatas).Replace("-", " ");
                            Common.MyLog.WriteToLogList("BoodLoad Cmd: 0x" + cmd.ToString("X2") + " Data TX-->" + strContent);
                        }
                    }

                    this._serialPort.Write(txdatas, 0, txdatas.Length);
                }
            }
            catch (Exception ex)
            {
                // Errors such as a null payload or a port that was never created are only logged;
                // the caller gets no failure signal.
                Common.MyLog.WriteToLogList(String.Format("BoodLoad[SendData] Exception: {0}！", ex.ToString()));
            }
        }

        /// <summary>
        /// XORs the first len bytes; a len of 0, or one larger than the array, covers the whole
        /// array. Example: 01 30 00 05 AA gives 0x31, 0x31, 0x34 and then 0x9E.
        /// </summary>
        private byte GetXORCheck(byte[] bs, int len = 0)
        {
            try
            {
                if (len == 0 || bs.Length < len)
                    len = bs.Length;

                byte XORCheck = 0;

                for (int i = 0; i < len; i++)
                {
                    XORCheck ^= bs[i];
                }

                return XORCheck;
            }
            catch (Exception ex)
            {
                Common.MyLog.WriteToLogList(String.Format("BoodLoad[GetXORCheck] Exception:{0}", ex.ToString()));
                // On an exception, such as a null array, 0 is returned as the checksum.
                return 0;
            }
        }
    }
}
