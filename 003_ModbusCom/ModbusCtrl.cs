/*
 * Runs a request/response protocol in the style of Modbus RTU over one serial port, talking to the
 * slave whose address is in Common.GlobalVar.SlaveAddress. Each transaction follows the same path:
 * build a request frame, append a two-byte check value from Crc16, write it, then poll BytesToRead
 * in a sleep loop, collecting bytes until a whole reply can be framed, checked and decoded.
 * OpenCom or RestartCom must configure and open the port from GlobalVar settings before any
 * transaction runs. CloseCom and every transaction method hold lockModbus for the whole exchange,
 * so requests and replies from different threads never interleave; OpenCom and RestartCom do not
 * take it. Alongside the standard 0x03/0x04 reads and 0x06/0x10 writes, the class sends
 * device-specific functions for status (0x73), triggered sampling (0x7B), continuous sampling that
 * can carry one queued extra command (0x7C), firmware info (0x51) and upgrade start (0x50/0x52),
 * and callers see failures only as null, false or -1.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
namespace ModbusCom
{
    /// <summary>
    /// Singleton around the one serial link. The constructor is private, so Instance is the only
    /// way to get an object, and every caller shares the same port field and the same lock.
    /// </summary>
    public class ModbusCtrl
    {
        /// <summary>
        /// Stays null until Instance is first read. From then on it holds the only ModbusCtrl
        /// object for the rest of the process.
        /// </summary>
        private static ModbusCtrl _instance;
        public static ModbusCtrl Instance
        {
            get
            {
                if (_instance == null)
                {
                    // Lazy creation on first access. No lock is taken here, so the first call to
                    // Instance is best made before several threads start using the class.
                    _instance = new ModbusCtrl();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Monitor held across a whole send-and-poll exchange and by CloseCom. A reply read by one
        /// thread's poll loop therefore always belongs to that thread's request, and the port
        /// cannot be disposed mid-transaction by CloseCom.
        /// </summary>
        object lockModbus = new object();
        /// <summary>
        /// The single port used by every transaction. It is null until OpenCom or RestartCom
        /// creates it. Transactions use it without a null check, so calling them first ends in
        /// their catch block and a null, false or -1 result.
        /// </summary>
        private SerialPort _serialPort;
        /// <summary>
        /// Does no work: the port is created only later by OpenCom or RestartCom.
        /// </summary>
        private ModbusCtrl()
        {
        }

        //打开串口
        public bool OpenCom()
        {
            // Creates the port on first use, or closes an already-open one, then reapplies every
            // setting from Common.GlobalVar and opens it. Returns true after logging success. An
            // exception from any setter or from Open (for example a busy or unknown port name) is
            // caught, logged in full and turned into false.
            try
            {
                if (_serialPort == null)
                {
                    // First call only: later calls reuse the same SerialPort object and just
                    // reconfigure it.
                    _serialPort = new SerialPort();
                }
                else if (_serialPort.IsOpen)
                {
                    // PortName cannot be changed on an open SerialPort, so an open port is closed
                    // before the settings are rewritten. This lets OpenCom be called again after
                    // GlobalVar.mbsCom changes.
                    _serialPort.Close();
                }
                // All five line settings come from GlobalVar, so they must be valid before this
                // call. An invalid value throws here and lands in the catch with a false result.
                _serialPort.PortName = Common.GlobalVar.mbsCom;
                _serialPort.BaudRate = Common.GlobalVar.mbsBaudRate;
                _serialPort.DataBits = Common.GlobalVar.mbsDataBits;
                _serialPort.StopBits = Common.GlobalVar.mbsStopBits;
                _serialPort.Parity = Common.GlobalVar.mbsParity;
                // These 500 ms limits bound the blocking Write calls. The reply loops read only
                // the count BytesToRead reports, so they rely on their own sleep counters to time
                // out rather than on ReadTimeout.
                _serialPort.ReadTimeout = 500;
                _serialPort.WriteTimeout = 500;
                _serialPort.Open();
                // Log language follows typeLanguage: only the Chinese value picks the Chinese
                // text, and every other value falls to English. The same two-way choice wraps
                // every log message in this class.
                if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                {
                    Common.MyLog.WriteToLogList("设备串口打开成功！");
                }
                else
                {
                    Common.MyLog.WriteToLogList("Device serial port successfully opened!");
                }
                return true;
            }
            catch (Exception ex)
            {
                // ex.ToString() puts the exception type, message and stack trace in the log, which
                // is how a failed open can be diagnosed afterwards.
                if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                {
                    Common.MyLog.WriteToLogList("设备串口打开异常：" + ex.ToString());
                }
                else
                {
                    Common.MyLog.WriteToLogList("Device serial port open failed: " + ex.ToString());
                }
                return false;
            }
        }

        //关闭串口
        public void CloseCom()
        {
            // Closes and disposes the port under lockModbus. A transaction already running on
            // another thread finishes (or times out) before the port goes away. If the port was
            // never created, nothing happens and nothing is logged.
            try
            {
                lock (lockModbus)
                {
                    if (_serialPort != null)
                    {
                        // Close only when open; Dispose runs either way, so a port that failed to
                        // open is still released.
                        if (_serialPort.IsOpen)
                        {
                            _serialPort.Close();
                        }
                        _serialPort.Dispose();
                        if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                            Common.MyLog.WriteToLogList("设备串口关闭连接！");
                        else
                            Common.MyLog.WriteToLogList("Close the device serial port connection！",true,true);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure during Close or Dispose is logged but not rethrown, so CloseCom never
                // throws.
                if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                {
                    Common.MyLog.WriteToLogList("设备串口关闭异常：" + ex.ToString());
                }
                else
                {
                    Common.MyLog.WriteToLogList("The device serial port close failed: " + ex.ToString());
                }
            }
        }

        //重启开串口
        public bool RestartCom()
        {
            // Same reconfigure-and-open sequence as OpenCom, differing only in its log text. It
            // does not take lockModbus, so callers must make sure no transaction is in progress
            // while it closes and reopens the port.
            try
            {
                if (_serialPort != null)
                {
                    // The port is closed first because PortName cannot be changed while it is
                    // open. A port that was never created skips this and is built just below.
                    if (_serialPort.IsOpen)
                    {
                        _serialPort.Close();
                    }
                }
                if (_serialPort == null)
                {
                    _serialPort = new SerialPort();
                }
                // Settings are re-read from GlobalVar, so a restart also picks up any port,
                // baud-rate or framing change made since the last open.
                _serialPort.PortName = Common.GlobalVar.mbsCom;
                _serialPort.BaudRate = Common.GlobalVar.mbsBaudRate;
                _serialPort.DataBits = Common.GlobalVar.mbsDataBits;
                _serialPort.StopBits = Common.GlobalVar.mbsStopBits;
                _serialPort.Parity = Common.GlobalVar.mbsParity;
                _serialPort.ReadTimeout = 500;
                _serialPort.WriteTimeout = 500;
                _serialPort.Open();
                if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                {
                    Common.MyLog.WriteToLogList("设备串口重启成功！");
                }
                else
                {
                    Common.MyLog.WriteToLogList("Device serial port reset successful!");
                }
                // true means the port is open with the current settings; any exception along the
                // way gives false and leaves it closed.
                return true;
            }
            catch (Exception ex)
            {
                if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                {
                    Common.MyLog.WriteToLogList("设备串口重启异常：" + ex.ToString());
                }
                else
                {
                    Common.MyLog.WriteToLogList("Device serial port reset exception: " + ex.ToString());
                }
                return false;
            }
        }

        //读取寄存器数据
        public UInt16[] ReadDatasRegisters(UInt16 addrReg, UInt16 countReg)
        {
            // Shortcut for the common case: function 0x03, which in standard Modbus reads holding
            // registers. Result and failure rules are those of the three-argument overload.
            return ReadDatasRegisters(0x03, addrReg, countReg);
        }
        //读取寄存器数据（00H (01)读线圈DO ;01H (05)读线圈DI ;03H (02)读寄存器（long）;04H (06) 读寄存器（short); 06 写寄存器(1个); 10 写寄存器(多个) ）
        public UInt16[] ReadDatasRegisters(byte cmd,UInt16 addrReg, UInt16 countReg)
        {
            // Sends an eight-byte read request and returns the reply's registers as big-endian
            // 16-bit values. Null comes back for a count above 12, a reply with another function
            // (such as an exception frame), a check mismatch, a timeout or an exception. The lock
            // is held for the whole wait, up to about a second.
            lock (lockModbus)
            {
                // Requests for more than 12 registers are refused before anything is sent. Twelve
                // registers fit in a 29-byte reply: slave, function and byte count, then 24 data
                // bytes, then 2 check bytes. A count of 0 is not refused and is sent as it is.
                if (countReg > 12)
                {
                    Common.MyLog.WriteToLogList(string.Format("The number of registers read is {0} (exceeding the maximum of 12)", countReg));
                    return null;
                }
                try
                {
                    // Drops any stale bytes, such as a late reply to an earlier call that timed
                    // out. This keeps the first buffered byte lined up with the start of this
                    // request's response.
                    _serialPort.DiscardInBuffer();
                    // Request layout: [0] slave, [1] function, [2..3] start address, [4..5]
                    // register count, [6..7] check. Every 16-bit field is high byte first.
                    byte[] sendBytes = new byte[8];
                    //设备地址
                    sendBytes[0] = Common.GlobalVar.SlaveAddress;
                    //功能码
                    sendBytes[1] = cmd;
                    //寄存器首地址
                    sendBytes[2] = (byte)((addrReg >> 8) & 0xFF);
                    // Worked example: addrReg 0x1234 becomes byte [2] = 0x12 and byte [3] = 0x34.
                    // The count is split the same way.
                    sendBytes[3] = (byte)(addrReg & 0xFF);
                    //寄存器数量
                    sendBytes[4] = (byte)((countReg >> 8) & 0xFF);
                    sendBytes[5] = (byte)(countReg & 0xFF);
                    //CRC校验
                    Crc16 Crc16 = new Crc16();
                    // The check covers bytes 0..5 only. Its high byte goes to [6] and its low byte
                    // to [7], and replies below are compared in that same high-then-low order.
                    UInt16 crc16 = Crc16.calculateCrc(sendBytes, 6);
                    sendBytes[6] = (byte)((crc16 >> 8) & 0xFF);
                    sendBytes[7] = (byte)(crc16 & 0xFF);
                    //发送串口数据 
                    _serialPort.Write(sendBytes, 0, sendBytes.Length);
                    //打印调试
                    if (Common.GlobalVar.bDebugLog)
                    {
                        //调试发送出命令
                        string sSend = BitConverter.ToString(sendBytes).Replace("-", " ");
                        // BitConverter gives dash-separated hex such as "01-03"; the Replace turns
                        // that into space-separated pairs for the log.
                        Common.MyLog.WriteToLogList("Send data: TX-->" + sSend);
                    }
                    //接收串口反馈数据
                    List<byte> getBufs = new List<byte>(1024 * 1);
                    //接收成功标志
                    bool bSuccess = true;
                    //超时次数
                    int iOverTimes = 0;
                    // Poll loop. Each pass drains whatever has arrived, tries to frame a complete
                    // reply, and otherwise sleeps 50 ms. It ends only by returning a result or
                    // when the pass counter passes 20.
                    while (bSuccess)
                    {
                        //获取串口数据
                        int nChars = _serialPort.BytesToRead;
                        // Passes with nothing waiting skip straight to the timeout check and
                        // sleep, so an idle line costs one sleep per pass.
                        if (nChars > 0)
                        {
                            byte[] getBuf = new byte[nChars];
                            // Reads exactly the number of bytes reported as available, so this
                            // Read returns at once rather than waiting on ReadTimeout. Chunks are
                            // appended to getBufs until a full frame is present.
                            _serialPort.Read(getBuf, 0, nChars);
                            getBufs.AddRange(getBuf);
                            //打印调试
                            if (Common.GlobalVar.bDebugLog)
                            {
                                //调试发送出命令
                                string sSend = BitConverter.ToString(getBuf).Replace("-", " ");
                                Common.MyLog.WriteToLogList("Receive data: RX<--" + sSend);
                            }
                            // The reply must begin with this slave's address. If the first
                            // buffered byte differs, the whole buffer is dropped and collection
                            // starts again with the next chunk, so bytes already received with a
                            // wrong first byte are not searched for a later frame start.
                            if (getBufs[0] == Common.GlobalVar.SlaveAddress)
                            {
                                //正常返回数据的长度（包括设备号，功能码，返回字节数，校验2个字节）
                                if (getBufs.Count >= 5)
                                {
                                    // Five bytes is the shortest frame: slave, function, one byte,
                                    // two check bytes. Five is used as the frame length for any
                                    // function other than 0x03/0x04, which covers a standard
                                    // exception reply such as 0x83 plus its code.
                                    int senL = 5; //（其他）
                                    byte Fun = getBufs[1];
                                    // For a 0x03/0x04 reply, byte [2] is the number of data bytes
                                    // that follow, so the frame length is that count plus 5.
                                    int len_reg = getBufs[2];
                                    if (Fun == 0x03 || Fun == 0x04)//读取（01 05）无返回的寄存器个数
                                    {
                                        // Worked example: reading 2 registers gives a reply of
                                        // slave, 0x03, 0x04, four data bytes and two check bytes,
                                        // so len_reg = 4 and senL = 9.
                                        senL = len_reg + 5;
                                    }
                                    // While fewer than senL bytes are buffered, the loop falls
                                    // through to sleep and read more. A frame is examined only
                                    // once it is complete.
                                    if (getBufs.Count >= senL)
                                    {
                                        byte[] bytes = new byte[senL];
                                        // Only the first senL bytes are taken; anything buffered
                                        // after them is ignored.
                                        getBufs.CopyTo(0, bytes, 0, senL);
                                        // checkCRC16 holds everything except the two trailing
                                        // check bytes, which are the ones the recomputed value is
                                        // compared against.
                                        byte[] checkCRC16 = new byte[senL - 2];
                                        for (int i = 0; i < checkCRC16.Length; i++)
                                        {
                                            checkCRC16[i] = bytes[i];
                                        }
                                        //CRC计算
                                        Crc16 = new Crc16();
                                        // The check is recomputed over the received frame minus
                                        // its last two bytes, then compared with the last two
                                        // bytes read high byte first.
                                        UInt16 A1 = Crc16.calculateCrc(checkCRC16, senL - 2);
                                        //校验码
                                        if ((UInt16)((bytes[senL - 2] << 8) + bytes[senL - 1]) == A1)
                                        {
                                            //反馈命令正确
                                            if (cmd == Fun)
                                            {
                                                //获取数据内容
                                                byte[] datas = new byte[senL - 5];
                                                // Data starts at offset 3, after slave, function and
                                                // byte count. For a 0x03/0x04 reply, senL - 5 equals
                                                // len_reg.
                                                Array.Copy(bytes, 3, datas, 0, senL - 5);
                                                //计算数据
                                                UInt16[] regs = new UInt16[len_reg / 2];
                                                for (int j = 0; j < regs.Length; j++)
                                                {
                                                    // Each register is assembled high byte first: data
                                                    // bytes 0x01 and 0x2C give 0x012C = 300.
                                                    regs[j] = (UInt16)(datas[2 * j] * 256 + datas[2 * j + 1]);
                                                }
                                                return regs;
                                            }
                                            else
                                            {
                                                //反馈命令错误码
                                                byte bFun = bytes[1];
                                                // Reached when the check matched but the function
                                                // differs from the request, for example 0x83 after a
                                                // 0x03 read. Byte [2] then carries the exception
                                                // code; both bytes are logged and null is returned.
                                                byte bErr = bytes[2];
                                                if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                                                {
                                                    Common.MyLog.WriteToLogList(string.Format("串口通信[功能码0x{0}，起始地址0x{1}，寄存器数量{2}] 反馈功能码为：0x{3},错误码为：0x{4}！", cmd.ToString("X2"), addrReg.ToString("X2"), countReg, bFun.ToString("X2"), bErr.ToString("X2")));
                                                }
                                                else
                                                {
                                                    Common.MyLog.WriteToLogList(string.Format("Serial [cmd:0x{0},address:0x{1},count:{2}] Feedback code:0x{3},Error code:0x{4}！", cmd.ToString("X2"), addrReg.ToString("X2"), countReg, bFun.ToString("X2"), bErr.ToString("X2")));
                                                }
                                                return null;
                                            }
                                        }
                                        else
                                        {
                                            if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                                            {
                                                Common.MyLog.WriteToLogList(string.Format("串口通信[功能码0x{0}，起始地址0x{1}，寄存器数量{2}]接收数据CRC校验失败！", cmd.ToString("X2"), addrReg.ToString("X2"), countReg));
                                            }
                                            else
                                            {
                                                Common.MyLog.WriteToLogList(string.Format("Serial [cmd:0x{0},address:0x{1},count:{2}] received data CRC check failed!", cmd.ToString("X2"), addrReg.ToString("X2"), countReg));
                                            }
                                            // A damaged frame ends the call at once with null.
                                            // There is no retry and no waiting for a better copy.
                                            return null;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                //数据不是需要的数据，丢弃
                                getBufs.Clear();
                            }
                        }
                        //超时50*20=1000ms
                        if (iOverTimes > 20)
                        {
                            if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                            {
                                Common.MyLog.WriteToLogList(string.Format("串口通信[功能码0x{0}，起始地址0x{1}，寄存器数量{2}]读取超时！", cmd.ToString("X2"), addrReg.ToString("X2"), countReg));
                            }
                            else
                            {
                                Common.MyLog.WriteToLogList(string.Format("Serial [cmd:0x{0},address:0x{1},count:{2}] read timeout!", cmd.ToString("X2"), addrReg.ToString("X2"), countReg));
                            }
                            // The counter is tested before it is incremented, so this branch runs
                            // on the pass after the 21st 50 ms sleep: about 1050 ms of sleeping
                            // plus processing time.
                            bSuccess = false;
                        }
                        if (bSuccess)
                        {
                            iOverTimes++;
                            Thread.Sleep(50);
                        }
                    }
                    // Reached only through the timeout branch above, which clears bSuccess.
                    return null;
                }
                catch (Exception ex)
                {
                    if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                    {
                        Common.MyLog.WriteToLogList(string.Format("读取数据[功能码0x{0}，起始地址0x{1}，寄存器数量{2}]出现异常: ", cmd.ToString("X2"), addrReg.ToString("X2"), countReg) + ex.ToString());
                    }
                    else
                    {
                        Common.MyLog.WriteToLogList(string.Format("Serial Read Data [cmd:0x{0},address:0x{1},count:{2}] Exception: ", cmd.ToString("X2"), addrReg.ToString("X2"), countReg) + ex.ToString());
                    }
                    // Any exception ends up here with null and the request details logged. That
                    // includes a never-opened port (null _serialPort), a closed port, or an I/O
                    // error during Write or Read.
                    return null;
                }
            }
        }

        //写入一个寄存器数据
        public bool WriteDataOneRegister(UInt16 addrReg,UInt16 uData)
        {
            // Writes one register with function 0x06. It returns true as soon as a check-valid
            // 8-byte 0x06 reply arrives; the echoed address and value in that reply are not
            // inspected. Exception replies, check mismatches, timeouts and exceptions all give
            // false.
            lock (lockModbus)
            {
                try
                {
                    _serialPort.DiscardInBuffer();
                    // Same eight-byte layout as the read request, except that bytes [4..5] carry
                    // the value to write instead of a count.
                    byte[] sendBytes = new byte[8];
                    //设备地址
                    sendBytes[0] = Common.GlobalVar.SlaveAddress;
                    //功能码
                    sendBytes[1] = 0x06;
                    //寄存器首地址
                    sendBytes[2] = (byte)((addrReg >> 8) & 0xFF);
                    sendBytes[3] = (byte)(addrReg & 0xFF);
                    //需要写入的数据
                    sendBytes[4] = (byte)((uData >> 8) & 0xFF);
                    // Example: uData 0x01F4 (500) is sent as 0x01 then 0xF4.
                    sendBytes[5] = (byte)(uData & 0xFF);
                    //CRC校验
                    Crc16 Crc16 = new Crc16();
                    UInt16 crc16 = Crc16.calculateCrc(sendBytes, 6);
                    sendBytes[6] = (byte)((crc16 >> 8) & 0xFF);
                    sendBytes[7] = (byte)(crc16 & 0xFF);
                    //发送
                    _serialPort.Write(sendBytes, 0, sendBytes.Length);                    
                    //打印调试
                    if (Common.GlobalVar.bDebugLog)
                    {
                        //调试发送出命令
                        string sSend = BitConverter.ToString(sendBytes).Replace("-", " ");
                        Common.MyLog.WriteToLogList("Send data: TX-->" + sSend);
                    }

                    //接收串口反馈数据
                    List<byte> getBufs = new List<byte>(1024 * 1);
                    //接收成功标志
                    bool bSuccess = true;
                    //超时次数
                    int iOverTimes = 0;

                    // Same polling scheme as the reads but with 20 ms sleeps. Twenty-one sleeps
                    // before the timeout branch give roughly 420 ms.
                    while (bSuccess)
                    {
                        //获取串口数据
                        int nChars = _serialPort.BytesToRead;
                        if (nChars > 0)
                        {
                            byte[] getBuf = new byte[nChars];
                            _serialPort.Read(getBuf, 0, nChars);
                            getBufs.AddRange(getBuf);
                            //打印调试
                            if (Common.GlobalVar.bDebugLog)
                            {
                                //调试发送出命令
                                string sSend = BitConverter.ToString(getBuf).Replace("-", " ");
                                Common.MyLog.WriteToLogList("Receive data: RX<--" + sSend);
                            }                            
                            //判断数据头
                            if (getBufs[0] == Common.GlobalVar.SlaveAddress)
                            {
                                //正常返回数据的长度（包括设备号，功能码，校验2个字节）
                                if (getBufs.Count >= 5)
                                {
                                    // Frame length depends on the reply's function. A normal 0x06
                                    // reply echoes the full 8-byte request. 0x86 (0x06 with the
                                    // high bit set) is the 5-byte exception reply with its code at
                                    // [2]. Any other function is also framed as 5 bytes.
                                    int senL = 5; //（其他）
                                    byte Fun = getBufs[1];
                                    if (Fun == 0x06)
                                    {
                                        senL = 8;
                                    }
                                    else if (Fun == 0x86)
                                    {
                                        senL = 5;
                                    }

                                    //be the feedback data of the write command properly
                                    if (getBufs.Count >= senL)
                                    {
                                        byte[] bytes = new byte[senL];
                                        // A frame is copied out only after senL bytes have
                                        // arrived; extra bytes behind it are not used.
                                        getBufs.CopyTo(0, bytes, 0, senL);
                                        byte[] arrCRC16 = new byte[senL - 2];
                                        for (int i = 0; i < arrCRC16.Length; i++)
                                        {
                                            arrCRC16[i] = bytes[i];
                                        }
                                        //CRC计算
                                        Crc16 = new Crc16();
                                        // The check covers all but the last two bytes and is
                                        // compared high byte first, as in the request.
                                        UInt16 A1 = Crc16.calculateCrc(arrCRC16, senL - 2);
                                        //校验码
                                        if ((UInt16)((bytes[senL - 2] << 8) + bytes[senL - 1]) == A1)
                                        {
                                            //命令正确                                           
                                            if (Fun == 0x06)
                                            {
                                                // Any check-valid 0x06 reply counts as success.
                                                return true;
                                            }
                                            else
                                            {
                                                //反馈命令错误码
                                                byte bFun = bytes[1];
                                                // Every check-valid reply whose function is not 0x06
                                                // lands here, normally the 0x86 exception reply.
                                                // Function and code are logged as hex and the call
                                                // fails.
                                                byte bErr = bytes[2];
                                                if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                                                {
                                                    Common.MyLog.WriteToLogList(string.Format("串口通信[功能码0x06,寄存器地址0x{0},数值0x{1}]反馈功能码为0x{2},错误码为0x{3}！", addrReg.ToString("X2"), uData.ToString("X2"), bFun.ToString("X2"), bErr.ToString("X2")));
                                                }
                                                else
                                                {
                                                    Common.MyLog.WriteToLogList(string.Format("Serial [Cmd:0x06,address:0x{0},value:0x{1}] Feedback code:0x{2},Error code:0x{3}!", addrReg.ToString("X2"), uData.ToString("X2"), bFun.ToString("X2"), bErr.ToString("X2")));
                                                }

                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                                            {
                                                Common.MyLog.WriteToLogList(string.Format("串口通信[功能码0x06,寄存器地址0x{0},数值0x{1}]接收数据CRC校验失败！", addrReg.ToString("X2"), uData.ToString("X2")));
                                            }
                                            else
                                            {
                                                Common.MyLog.WriteToLogList(string.Format("Serial [Cmd:0x06,address:0x{0},value:0x{1}] received data CRC check failed!", addrReg.ToString("X2"), uData.ToString("X2")));
                                            }

                                            // A check mismatch fails the call immediately rather
                                            // than waiting for a resend.
                                            return false;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                //数据不是需要的数据，丢弃
                                getBufs.Clear();
                            }
                        }
                        //超时20*20=400ms
                        if (iOverTimes > 20)
                        {
                            if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                            {
                                Common.MyLog.WriteToLogList(string.Format("串口通信[功能码0x06, 寄存器地址0x{0},数值0x{1}]反馈超时！", addrReg.ToString("X2"), uData.ToString("X2")));
                            }
                            else
                            {
                                Common.MyLog.WriteToLogList(string.Format("Serial [cmd:0x06,address:0x{0},value:0x{1}] wrtie timeout！", addrReg.ToString("X2"), uData.ToString("X2")));
                            }
                            // Timeout path: bSuccess false ends the loop and the method returns
                            // false just after it.
                            bSuccess = false;
                        }
                        if (bSuccess)
                        {
                            iOverTimes++;
                            Thread.Sleep(20);
                        }
                    }

                    return false;
                }
                catch (Exception ex)
                {
                    if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                    {
                        Common.MyLog.WriteToLogList(string.Format("写入数据[功能码0x06,寄存器地址0x{0},数值0x{1}]出现异常: ", addrReg.ToString("X2"), uData.ToString("X2")) + ex.ToString());
                    }
                    else
                    {
                        Common.MyLog.WriteToLogList(string.Format("Serial Write Data [cmd:0x06,address:0x{0},value:0x{1}] Exception: ", addrReg.ToString("X2"), uData.ToString("X2")) + ex.ToString());
                    }
                    // Exceptions, including use before the port is opened, are logged with the
                    // address and value and turned into false.
                    return false;
                }
            }
        }

        //写入多个寄存器数据
        public bool WriteDataRegisters(UInt16 addrReg, UInt16[] uDatas)
        {
            // A null array is rejected before the lock is taken, and nothing is logged.
            if (uDatas == null)
                return false;
            int i = uDatas.Length;
            // More than 12 values is refused, the same limit as the read. An empty array passes
            // and produces a 9-byte frame with count 0 and byte count 0.
            if (i > 12)
            {
                Common.MyLog.WriteToLogList(string.Format("The number of registers write is {0} (exceeding the maximum of 12)", i));
                return false;
            }
            lock (lockModbus)
            {
                try
                {
                    _serialPort.DiscardInBuffer();
                    int iDatasLen = uDatas.Length;
                    // Frame size is 7 header bytes plus 2 per value plus 2 check bytes. For
                    // example, 3 values give 3*2+9 = 15 bytes.
                    byte[] sendBytes= new byte[iDatasLen * 2 + 9];
                    // 设备地址
                    sendBytes[0] = Common.GlobalVar.SlaveAddress;
                    // 功能码
                    sendBytes[1] = 0x10;
                    // 寄存器首地址
                    sendBytes[2] = (byte)((addrReg >> 8) & 0xFF);
                    sendBytes[3] = (byte)(addrReg & 0xFF);
                    //  寄存器数量
                    sendBytes[4] = (byte)((iDatasLen >> 8) & 0xFF);
                    // The register count is taken from the array length, so count and data can
                    // never disagree.
                    sendBytes[5] = (byte)(iDatasLen & 0xFF);
                    // 字节数
                    sendBytes[6] = (byte)( iDatasLen * 2);
                    //数据 
                    for (int j=0;j<iDatasLen;j++)
                    {
                        // Value j goes to offset 7+2j (high byte) and 8+2j (low byte). For 3
                        // values the data fills offsets 7 through 12.
                        sendBytes[6 + j*2 + 1] = (byte)((uDatas[j] >> 8) & 0xFF);
                        sendBytes[6 + j*2 + 2] = (byte)(uDatas[j]  & 0xFF);
                    }
                    //CRC校验
                    Crc16 Crc16 = new Crc16();
                    // The check covers header and data, 2n+7 bytes, and is stored at offsets 2n+7
                    // and 2n+8. For 3 values it covers bytes 0..12 and lands at 13 and 14.
                    UInt16 crc16 = Crc16.calculateCrc(sendBytes, iDatasLen * 2 + 7);
                    sendBytes[iDatasLen * 2 + 7] = (byte)((crc16 >> 8) & 0xFF);
                    sendBytes[iDatasLen * 2 + 8] = (byte)(crc16 & 0xFF);
                    //发送
                    _serialPort.Write(sendBytes, 0, sendBytes.Length);
                    //打印调试
                    if (Common.GlobalVar.bDebugLog)
                    {
                        //调试发送出命令
                        string sSend = BitConverter.ToString(sendBytes).Replace("-", " ");
                        Common.MyLog.WriteToLogList("Send data: TX-->" + sSend);
                    }

                    //接收串口反馈数据
                    List<byte> getBufs = new List<byte>(1024 * 1);
                    //接收成功标志
                    bool bSuccess = true;
                    //超时次数
                    int iOverTimes = 0;

                    // 50 ms polling with the same limit as the register read, about one second of
                    // sleeping before the timeout.
                    while (bSuccess)
                    {
                        //获取串口数据
                        int nChars = _serialPort.BytesToRead;
                        if (nChars > 0)
                        {
                            byte[] getBuf = new byte[nChars];
                            _serialPort.Read(getBuf, 0, nChars);
                            //打印调试
                            if (Common.GlobalVar.bDebugLog)
                            {
                                //调试发送反馈
                                string sSend = BitConverter.ToString(getBuf).Replace("-", " ");
                                Common.MyLog.WriteToLogList("Receive data: RX<--" + sSend);
                            }
                            getBufs.AddRange(getBuf);
                            //判断数据头
                            if (getBufs[0] == Common.GlobalVar.SlaveAddress)
                            {
                                //正常返回数据的长度（包括设备号，功能码，校验2个字节）
                                if (getBufs.Count >= 5)
                                {
                                    int senL = 5; //（其他）
                                    byte Fun = getBufs[1];
                                    // A normal 0x10 reply is 8 bytes (slave, function, start
                                    // address, count, check); 0x90 is the 5-byte exception reply.
                                    if (Fun == 0x10)
                                    {
                                        senL = 8;
                                    }
                                    else if (Fun == 0x90)
                                    {
                                        senL = 5;
                                    }

                                    if (getBufs.Count >= senL)//指令正确，带数据
                                    {
                                        byte[] bytes = new byte[senL];
                                        // Only the framed bytes are checked; anything after them
                                        // in getBufs is ignored.
                                        getBufs.CopyTo(0, bytes, 0, senL);
                                        byte[] arrCRC16 = new byte[senL - 2];
                                        for (int k=0;k< arrCRC16.Length;k++)
                                        {
                                            arrCRC16[k] = bytes[k];
                                        }    
                                        //CRC计算
                                        Crc16 = new ModbusCom.Crc16();
                                        UInt16 A1 = Crc16.calculateCrc(arrCRC16, senL - 2);
                                        //校验码
                                        if ((UInt16)((bytes[senL - 2] << 8) + bytes[senL - 1]) == A1)
                                        {                                            
                                            // As with the single write, only the function is
                                            // tested. The echoed start address and count are not
                                            // compared with the request.
                                            if (Fun == 0x10)//指令正确
                                            {
                                                return true;
                                            }
                                            else //指令错误码
                                            {
                                                byte bFun = bytes[1];
                                                // The exception code sits at [2] of the 5-byte 0x90
                                                // frame; it is logged with the function byte and the
                                                // call fails.
                                                byte bErr = bytes[2];
                                                if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                                                {
                                                    Common.MyLog.WriteToLogList(string.Format("串口通信[功能码0x10,起始地址0x{0},数量{1}]反馈功能码为0x{2},错误码为0x{3}！", addrReg.ToString("X2"), uDatas.Length, bFun.ToString("X2"), bErr.ToString("X2")));
                                                }
                                                else
                                                {
                                                    Common.MyLog.WriteToLogList(string.Format("Serial [cmd:0x10,address:0x{0},count:{1}] Feedback code:0x{2},Error code:0x{3}!", addrReg.ToString("X2"), uDatas.Length, bFun.ToString("X2"), bErr.ToString("X2")));
                                                }                                                
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                                            {
                                                Common.MyLog.WriteToLogList(string.Format("串口通信[功能码0x10,起始地址0x{0},数量{1}]接收数据CRC校验失败！", addrReg.ToString("X2"), uDatas.Length));
                                            }
                                            else
                                            {
                                                Common.MyLog.WriteToLogList(string.Format("Serial [cmd:0x10,address:0x{0},count:{1}] received data CRC check failed!", addrReg.ToString("X2"), uDatas.Length));
                                            }                                            
                                            return false;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A first byte that is not the slave address discards everything
                                // collected so far, and the next chunk starts a new frame.
                                getBufs.Clear();
                                //数据不是需要的数据，丢弃
                            }
                        }
                        //超时50*20=1000ms
                        if (iOverTimes > 20)
                        {
                            if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                            {
                                Common.MyLog.WriteToLogList(string.Format("串口通信[功能码0x10, 起始地址0x{0},数量为{1}]反馈超时！", addrReg.ToString("X2"), uDatas.Length));
                            }
                            else
                            {
                                Common.MyLog.WriteToLogList(string.Format("Serial [cmd:0x10,address:0x{0},count:{1}] read timeout", addrReg.ToString("X2"), uDatas.Length));
                            }
                            // The timeout is logged with start address and value count, then the
                            // method returns false.
                            bSuccess = false;
                        }
                        if (bSuccess)
                        {
                            iOverTimes++;
                            Thread.Sleep(50);
                        }
                    }

                    return false;
                }
                catch (Exception ex)
                {
                    if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                    {
                        Common.MyLog.WriteToLogList(string.Format("写入多寄存器数据[功能码0x10,起始地址0x{0},数量{1}]出现异常: ", addrReg.ToString("X2"), uDatas.Length) + ex.ToString());
                    }
                    else
                    {
                        Common.MyLog.WriteToLogList(string.Format("Serial Write Data [cmd:0x10,address:0x{0},count:{1}] Exception: ", addrReg.ToString("X2"), uDatas.Length) + ex.ToString());
                    }
                    return false;
                }
            }
        }



        //获得伺服设备状态（功能码0x73，4个寄存器）
        public UInt16[] GetDeviceStatusData()
        {
            // Reads four status registers with function 0x73 using a 5-byte request: slave, 0x73,
            // the register count 0x04, then the check. It returns the registers decoded high byte
            // first, or null on a check failure, wrong function, timeout or exception.
            lock (lockModbus)
            {
                try
                {
                    _serialPort.DiscardInBuffer();
                    byte[] sendBytes = new byte[5];
                    //设备地址
                    sendBytes[0] = Common.GlobalVar.SlaveAddress;
                    //功能码
                    sendBytes[1] = 0x73;
                    //寄存器个数
                    sendBytes[2] = 0x04;
                    //CRC校验
                    Crc16 Crc16 = new Crc16();
                    // The check covers only the three header bytes and is stored at [3] and [4],
                    // high byte first.
                    UInt16 crc16 = Crc16.calculateCrc(sendBytes, 3);
                    sendBytes[3] = (byte)((crc16 >> 8) & 0xFF);
                    sendBytes[4] = (byte)(crc16 & 0xFF);
                    //发送串口数据                    
                    _serialPort.Write(sendBytes, 0, sendBytes.Length);
                    //打印调试
                    if (Common.GlobalVar.bDebugLog)
                    {
                        //调试发送出命令
                        string sSend = BitConverter.ToString(sendBytes).Replace("-", " ");
                        Common.MyLog.WriteToLogList("Send data: TX-->" + sSend);
                    }
                    //接收串口反馈数据
                    List<byte> getBufs = new List<byte>(1024 * 1);
                    //接收成功标志
                    bool bSuccess = true;
                    //超时次数
                    int iOverTimes = 0;
                    while (bSuccess)
                    {
                        //获取串口数据
                        int nChars = _serialPort.BytesToRead;
                        if (nChars > 0)
                        {
                            byte[] getBuf = new byte[nChars];
                            _serialPort.Read(getBuf, 0, nChars);
                            getBufs.AddRange(getBuf);
                            //打印调试
                            if (Common.GlobalVar.bDebugLog)
                            {
                                //调试发送出命令
                                string sSend = BitConverter.ToString(getBuf).Replace("-", " ");
                                Common.MyLog.WriteToLogList("Receive data: RX<--" + sSend);
                            }
                            if (getBufs[0] == Common.GlobalVar.SlaveAddress)
                            {
                                //正常返回数据的长度（包括设备号，功能码，返回字节数，校验2个字节）
                                if (getBufs.Count >= 13)
                                {
                                    // Nothing is inspected until 13 bytes are buffered: 3 header
                                    // bytes, 8 data bytes for four registers and 2 check bytes. A
                                    // shorter reply, such as a 5-byte exception frame, is never
                                    // examined and ends in the silent timeout below.
                                    byte Fun = getBufs[1];
                                    if (Fun == 0x73)
                                    {
                                        // The frame length is still read from byte [2]. If the
                                        // device announces more than 8 data bytes, the loop waits
                                        // until that many have arrived.
                                        int len_reg = getBufs[2];//寄存器数据长度（寄存器个数*2）
                                        int senL = len_reg + 5;//+5(其他）
                                        if (getBufs.Count >= senL)
                                        {
                                            byte[] bytes = new byte[senL];
                                            getBufs.CopyTo(0, bytes, 0, senL);
                                            byte[] checkCRC16 = new byte[senL - 2];
                                            for (int i = 0; i < checkCRC16.Length; i++)
                                            {
                                                checkCRC16[i] = bytes[i];
                                            }
                                            //CRC计算
                                            Crc16 = new Crc16();
                                            UInt16 A1 = Crc16.calculateCrc(checkCRC16, senL - 2);
                                            //校验码
                                            if ((UInt16)((bytes[senL - 2] << 8) + bytes[senL - 1]) == A1)
                                            {
                                                //获取数据内容
                                                byte[] datas = new byte[len_reg];
                                                // Data starts at offset 3 and runs len_reg bytes;
                                                // the register count in the result is len_reg / 2.
                                                Array.Copy(bytes, 3, datas, 0, len_reg);
                                                //计算数据
                                                UInt16[] regs = new UInt16[len_reg / 2];
                                                for (int j = 0; j < regs.Length; j++)
                                                {
                                                    // High byte first: data bytes 0x00 0x0A give
                                                    // register value 10.
                                                    regs[j] = (UInt16)(datas[2 * j] * 256 + datas[2 * j + 1]);
                                                }
                                                return regs;
                                            }
                                            else
                                            {
                                                if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                                                {
                                                    Common.MyLog.WriteToLogList("串口通信[功能码0x73]读取伺服设备状态接收数据CRC校验失败！");
                                                }
                                                else
                                                {
                                                    Common.MyLog.WriteToLogList("Serial [cmd:0x73] CRC check failed for reading servo device status and receiving data!");
                                                }                                                
                                                return null;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        //反馈命令错误码
                                        byte bErr = getBufs[1];
                                        if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                                        {
                                            Common.MyLog.WriteToLogList(string.Format("串口通信[功能码0x73]读取伺服设备状态反馈错误码为0x{0}！", bErr.ToString("X2")));
                                        }
                                        else
                                        {
                                            Common.MyLog.WriteToLogList(string.Format("Serial [cmd:0x73] read the error code of the servo device status feedback code:0x{0}！", bErr.ToString("X2")));
                                        }                                        
                                        bSuccess = false;
                                    }
                                }
                            }
                            else
                            {
                                //数据不是需要的数据，丢弃
                                getBufs.Clear();
                            }
                        }
                        //超时50*20=1000ms
                        if (iOverTimes > 20)
                        {
                            // Unlike most methods, this timeout is not logged; the caller only
                            // sees null.
                            bSuccess = false;
                        }
                        if (bSuccess)
                        {
                            iOverTimes++;
                            Thread.Sleep(50);
                        }
                    }
                    return null;
                }
                catch (Exception ex)
                {
                    if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                    {
                        Common.MyLog.WriteToLogList("串口通信[功能码0x73]读取伺服设备状态出现异常:" + ex.ToString());
                    }
                    else
                    {
                        Common.MyLog.WriteToLogList("Serial [cmd:0x73] - Reading device status data exception:" + ex.ToString());
                    }                    
                    return null;
                }
            }
        }

        //获得变频器设备状态（功能码0x73，12个寄存器）
        public UInt16[] GetVFDDeviceStatusData()
        {
            // Status read for the other device type, using an 8-byte request with start address
            // 0x0000 and count 0x000C, so twelve registers are expected back. Decoding and failure
            // handling mirror GetDeviceStatusData.
            lock (lockModbus)
            {
                try
                {
                    _serialPort.DiscardInBuffer();
                    byte[] sendBytes = new byte[8];
                    //设备地址
                    sendBytes[0] = Common.GlobalVar.SlaveAddress;
                    //功能码
                    sendBytes[1] = 0x73;
                    // 寄存器首地址
                    sendBytes[2] = 0x00;
                    sendBytes[3] = 0x00;
                    // 寄存器数量
                    sendBytes[4] = 0x00;
                    sendBytes[5] = 0x0C;
                    //CRC校验
                    Crc16 Crc16 = new Crc16();
                    // Standard six-byte header plus check, laid out like the 0x03 request apart
                    // from the function code.
                    UInt16 crc16 = Crc16.calculateCrc(sendBytes, 6);
                    sendBytes[6] = (byte)((crc16 >> 8) & 0xFF);
                    sendBytes[7] = (byte)(crc16 & 0xFF);
                    //发送串口数据                    
                    _serialPort.Write(sendBytes, 0, sendBytes.Length);
                    //打印调试
                    if (Common.GlobalVar.bDebugLog)
                    {
                        //调试发送出命令
                        string sSend = BitConverter.ToString(sendBytes).Replace("-", " ");
                        Common.MyLog.WriteToLogList("Send data: TX-->" + sSend);
                    }
                    //接收串口反馈数据
                    List<byte> getBufs = new List<byte>(1024 * 1);
                    //接收成功标志
                    bool bSuccess = true;
                    //超时次数
                    int iOverTimes = 0;
                    while (bSuccess)
                    {
                        //获取串口数据
                        int nChars = _serialPort.BytesToRead;
                        if (nChars > 0)
                        {
                            byte[] getBuf = new byte[nChars];
                            _serialPort.Read(getBuf, 0, nChars);
                            getBufs.AddRange(getBuf);
                            //打印调试
                            if (Common.GlobalVar.bDebugLog)
                            {
                                //调试发送出命令
                                string sSend = BitConverter.ToString(getBuf).Replace("-", " ");
                                Common.MyLog.WriteToLogList("Receive data: RX<--" + sSend);
                            }
                            if (getBufs[0] == Common.GlobalVar.SlaveAddress)
                            {
                                //正常返回数据的长度（包括设备号，功能码，返回字节数，校验2个字节）
                                if (getBufs.Count >= 29)
                                {
                                    // Nothing is parsed until 29 bytes are present: 3 header
                                    // bytes, 24 data bytes for twelve registers and 2 check bytes.
                                    // A short exception reply is never looked at and ends in a
                                    // silent timeout.
                                    byte Fun = getBufs[1];
                                    if (Fun == 0x73)
                                    {
                                        int len_reg = getBufs[2];//寄存器数据长度（寄存器个数*2）
                                        // Frame length taken from the announced byte count: 24
                                        // data bytes give senL = 29.
                                        int senL = len_reg + 5;//+5(其他）
                                        if (getBufs.Count >= senL)
                                        {
                                            byte[] bytes = new byte[senL];
                                            getBufs.CopyTo(0, bytes, 0, senL);
                                            byte[] checkCRC16 = new byte[senL - 2];
                                            for (int i = 0; i < checkCRC16.Length; i++)
                                            {
                                                checkCRC16[i] = bytes[i];
                                            }
                                            //CRC计算
                                            Crc16 = new Crc16();
                                            UInt16 A1 = Crc16.calculateCrc(checkCRC16, senL - 2);
                                            //校验码
                                            if ((UInt16)((bytes[senL - 2] << 8) + bytes[senL - 1]) == A1)
                                            {
                                                //获取数据内容
                                                byte[] datas = new byte[len_reg];
                                                Array.Copy(bytes, 3, datas, 0, len_reg);
                                                //计算数据
                                                UInt16[] regs = new UInt16[len_reg / 2];
                                                for (int j = 0; j < regs.Length; j++)
                                                {
                                                    // Each of the twelve values is assembled high byte
                                                    // first, the same as in the standard register reads.
                                                    regs[j] = (UInt16)(datas[2 * j] * 256 + datas[2 * j + 1]);
                                                }
                                                return regs;
                                            }
                                            else
                                            {
                                                if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                                                {
                                                    Common.MyLog.WriteToLogList("变频器串口通信[功能码0x73]读取变频器设备状态接收数据CRC校验失败！");
                                                }
                                                else
                                                {
                                                    Common.MyLog.WriteToLogList("Serial [cmd:0x73] CRC check failed for reading VFD device status and receiving data!");
                                                }
                                                return null;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        //反馈命令错误码
                                        byte bErr = getBufs[1];
                                        if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                                        {
                                            Common.MyLog.WriteToLogList(string.Format("串口通信[功能码0x73]读取变频器设备状态反馈错误码为0x{0}！", bErr.ToString("X2")));
                                        }
                                        else
                                        {
                                            Common.MyLog.WriteToLogList(string.Format("Serial [cmd:0x73] read the error code of the VFD device status feedback code:0x{0}！", bErr.ToString("X2")));
                                        }
                                        bSuccess = false;
                                    }
                                }
                            }
                            else
                            {
                                //数据不是需要的数据，丢弃
                                getBufs.Clear();
                            }
                        }
                        //超时50*20=1000ms
                        if (iOverTimes > 20)
                        {
                            // A silent timeout, as in GetDeviceStatusData: no log line, just null.
                            bSuccess = false;
                        }
                        if (bSuccess)
                        {
                            iOverTimes++;
                            Thread.Sleep(50);
                        }
                    }
                    return null;
                }
                catch (Exception ex)
                {
                    if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                    {
                        Common.MyLog.WriteToLogList("串口通信[功能码0x73]读取变频器设备状态出现异常:" + ex.ToString());
                    }
                    else
                    {
                        Common.MyLog.WriteToLogList("Serial [cmd:0x73] - Reading VFD device status data exception:" + ex.ToString());
                    }
                    return null;
                }
            }
        }
        //读取触发采样数据（功能码0x7B，64个寄存器）no=0时，为0-F ;no=1时，为10-1F； no=2时，为20-2F........
        public UInt16[] GetTriggerSamplingData(int no)
        {
            // Fetches one 64-word block of triggered sample data with function 0x7B. The argument
            // no selects the block and must be echoed back. The reply uses a fixed frame header, a
            // different check routine and little-endian words, unlike the register calls.
            lock (lockModbus)
            {
                try
                {
                    _serialPort.DiscardInBuffer();
                    byte[] sendBytes = new byte[8];
                    //设备地址
                    sendBytes[0] = Common.GlobalVar.SlaveAddress;
                    //功能码
                    sendBytes[1] = 0x7B;
                    //数据帧头
                    sendBytes[2] = 0xAD;
                    //地址增量
                    sendBytes[3] = (byte)(no & 0xFF);
                    // The block index goes low byte first, unlike the big-endian standard fields:
                    // no = 2 gives [3] = 0x02 and [4] = 0x00. Byte [5] = 0x40 asks for 64 words.
                    sendBytes[4] = (byte)((no >> 8) & 0xFF);
                    //数据长度
                    sendBytes[5] = 0x40;

                    //CRC校验
                    Crc16 Crc16 = new Crc16();
                    // The request is protected with calculateCrc, high byte first, like every
                    // other request. Only the reply uses the different check routine below.
                    UInt16 crc16 = Crc16.calculateCrc(sendBytes, 6);
                    sendBytes[6] = (byte)((crc16 >> 8) & 0xFF);
                    sendBytes[7] = (byte)(crc16 & 0xFF);
                    //发送串口数据                    
                    _serialPort.Write(sendBytes, 0, sendBytes.Length);
                    //打印调试
                    if (Common.GlobalVar.bDebugLog)
                    {
                        //调试发送出命令
                        string sSend = BitConverter.ToString(sendBytes).Replace("-", " ");
                        Common.MyLog.WriteToLogList("Send data: TX-->" + sSend);
                    }
                    //接收串口反馈数据
                    List<byte> getBufs = new List<byte>(1024 * 1);
                    //接收成功标志
                    bool bSuccess = true;
                    //超时次数
                    int iOverTimes = 0;
                    while (bSuccess)
                    {
                        //获取串口数据
                        int nChars = _serialPort.BytesToRead;
                        if (nChars > 0)
                        {
                            byte[] getBuf = new byte[nChars];
                            _serialPort.Read(getBuf, 0, nChars);
                            getBufs.AddRange(getBuf);
                            //打印调试
                            if (Common.GlobalVar.bDebugLog)
                            {
                                //调试发送出命令
                                string sSend = BitConverter.ToString(getBuf).Replace("-", " ");
                                Common.MyLog.WriteToLogList("Receive data: RX<--" + sSend);
                            }
                            if (getBufs[0] == Common.GlobalVar.SlaveAddress)
                            {
                                //正常返回数据的长度（（包括设备号，功能码，数据头，数据长度）+256字节数据 +校验2个字节）
                                if (getBufs.Count >= 137)
                                {
                                    // Reply layout: [0] slave, [1] 0x7B, [2..5] a fixed four-byte
                                    // header, [6] the echoed block index, [7..134] 128 data bytes,
                                    // [135..136] check. That totals the 137 bytes waited for
                                    // above.
                                    byte Fun = getBufs[1];
                                    // The echo is a single byte, compared below against the int
                                    // argument no.
                                    byte incr = getBufs[6];
                                    if (Fun == 0x7B)
                                    {
                                        // A header differing from AA 0F 55 F0 in any byte ends the
                                        // call with null straight away.
                                        if (getBufs[2] != 0xAA || getBufs[3] != 0x0F || getBufs[4] != 0x55 || getBufs[5] != 0xF0)
                                        {
                                            if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                                            {
                                                Common.MyLog.WriteToLogList(string.Format("读取触发采集反馈[功能码0x7B，地址增量{0}]数据帧头错误！", no.ToString()));
                                            }
                                            else
                                            {
                                                Common.MyLog.WriteToLogList(string.Format("Serial [cmd:0x7B] -Triggered data collection feedback [Address increment:{0}] Frame header error!", no.ToString()));
                                            }
                                            return null;
                                        }
                                        else
                                        {
                                            if (incr == no) //反馈数据正确
                                            {
                                                // Fixed frame size, not read from the reply: 7
                                                // leading bytes + 64*2 data bytes + 2 check bytes =
                                                // 137.
                                                int senL = 137; //7+64*2+2
                                                if (getBufs.Count >= senL)
                                                {
                                                    byte[] bytes = new byte[senL];
                                                    getBufs.CopyTo(0, bytes, 0, senL);
                                                    Crc16 sumCheck = new Crc16();
                                                    // The reply is verified with GetSumCheck instead of
                                                    // calculateCrc, over the first 135 bytes. The stored
                                                    // value is read low byte first: [135] is the low
                                                    // byte and [136] the high byte.
                                                    UInt16 A1 = sumCheck.GetSumCheck(bytes, senL - 2);
                                                    //校验码
                                                    if ((UInt16)((bytes[senL - 1] << 8) + bytes[senL - 2]) == A1)
                                                    {
                                                        //获取数据内容
                                                        byte[] datas = new byte[128];
                                                        // Data starts after the seven leading bytes and is
                                                        // always exactly 128 bytes.
                                                        Array.Copy(bytes, 7, datas, 0, 128);
                                                        //计算数据
                                                        UInt16[] regs = new UInt16[64];
                                                        for (int j = 0; j < regs.Length; j++)
                                                        {
                                                            // Words are little-endian here, the reverse of the
                                                            // register reads: data bytes 0x2C 0x01 give 0x012C =
                                                            // 300.
                                                            regs[j] = (UInt16)(datas[2 * j] + datas[2 * j + 1] * 256);
                                                        }
                                                        return regs;
                                                    }
                                                    else
                                                    {
                                                        if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                                                        {
                                                            Common.MyLog.WriteToLogList(string.Format("串口通信[功能码0x7B，地址增量{0}]接收数据CRC校验失败！", no.ToString()));
                                                        }
                                                        else
                                                        {
                                                            Common.MyLog.WriteToLogList("Serial [cmd:0x7B]- Received data CRC check failed!");
                                                        }                                                        
                                                        return null;
                                                    }

                                                }
                                            }
                                            else
                                            {
                                                if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                                                {
                                                    Common.MyLog.WriteToLogList(string.Format("串口通信[功能码0x7B，地址增量{0}]触点采样反馈数据地址增量错误{1}！", no.ToString(), incr.ToString()));
                                                }
                                                else
                                                {
                                                    Common.MyLog.WriteToLogList(string.Format("Serial [cmd:0x7B]- Address increment[{0}] check failed!", incr.ToString()));
                                                }                                                
                                                // A wrong block echo clears bSuccess rather than
                                                // returning, so the loop ends and null comes back
                                                // after the log line.
                                                bSuccess = false;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        //反馈命令错误码
                                        if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                                        {
                                            Common.MyLog.WriteToLogList(string.Format("串口通信[功能码0x7B，地址增量{0}]触点采样反馈功能码错误{1}！", no.ToString(), Fun.ToString("X2")));
                                        }
                                        else
                                        {
                                            Common.MyLog.WriteToLogList(string.Format("Serial [cmd:0x7B]- Read the error code:0x{0}！", Fun.ToString("X2")));
                                        }
                                        // A reply with any other function is logged with that
                                        // function byte and also ends in null through the loop
                                        // exit.
                                        bSuccess = false;
                                    }
                                }
                            }
                            else
                            {
                                //数据不是需要的数据，丢弃
                                getBufs.Clear();
                            }
                        }
                        //超时50*20=1000ms
                        if (iOverTimes > 20)
                        {
                            if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                            {
                                Common.MyLog.WriteToLogList(string.Format("串口通信[功能码0x7B，地址增量{0}]触点采样读取超时！", no.ToString()));
                            }
                            else
                            {
                                Common.MyLog.WriteToLogList("Serial [cmd:0x7B] - Triggered data collection timed out!");
                            }                            
                            // Timeout after the usual 21 sleeps of 50 ms; the block index is
                            // included in the Chinese message only.
                            bSuccess = false;
                        }
                        if (bSuccess)
                        {
                            iOverTimes++;
                            Thread.Sleep(50);
                        }
                    }
                    return null;
                }
                catch (Exception ex)
                {
                    if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                    {
                        Common.MyLog.WriteToLogList(string.Format("读取数据[功能码0x7B，地址增量{0}]触点采样出现异常:", no.ToString()) + ex.ToString());
                    }
                    else
                    {
                        Common.MyLog.WriteToLogList("Serial [cmd:0x7B]-  Triggered data collection exception:" + ex.ToString());
                    }                    
                    return null;
                }
            }
        }

        //读取续采采样数据(添加数据块发送方式，增加输出项可以添加额外的数据块)
        public UInt16[] GetContinuousSamplingData()
        {
            // Requests a chunk of continuous sampling data with function 0x7C. When the shared
            // queue Common.GlobalVar.listAddModbusDatas has an entry, one extra command rides in
            // the same frame. The extra command's reply goes to an EventsFuns handler chosen by
            // the entry's type, and the sampled words are returned little-endian.
            lock (lockModbus)
            {
                try
                {
                    _serialPort.DiscardInBuffer();
                    // iAdd is the length of the embedded command and stays 0 when nothing is
                    // queued. It sizes the request and selects the flag byte below.
                    int iAdd = 0;
                    bool bAdd = false;
                    Common.AddModbusData nowAdd = new Common.AddModbusData();
                    //获取添加数据
                    lock (Common.GlobalVar.lockListAdd)
                    {
                        // The queue is read under lockListAdd. At most one entry, the head, is
                        // taken per call, and it is removed at once, so it is used up even if this
                        // exchange later fails or times out.
                        if (Common.GlobalVar.listAddModbusDatas.Count > 0)
                        {
                            bAdd = true;
                            // Fields are copied into the fresh nowAdd, so the request below and
                            // the handler call at the end work from these values after the entry
                            // has left the list.
                            nowAdd.type = Common.GlobalVar.listAddModbusDatas[0].type;
                            nowAdd.cmdCode = Common.GlobalVar.listAddModbusDatas[0].cmdCode;
                            nowAdd.addrReg = Common.GlobalVar.listAddModbusDatas[0].addrReg;
                            nowAdd.countReg = Common.GlobalVar.listAddModbusDatas[0].countReg;
                            nowAdd.uDatasL = Common.GlobalVar.listAddModbusDatas[0].uDatasL;
                            nowAdd.uDatasH = Common.GlobalVar.listAddModbusDatas[0].uDatasH;

                            Common.GlobalVar.listAddModbusDatas.RemoveAt(0);
                        }
                    }

                    byte[] addBytes=null;
                    if (bAdd)
                    {
                        // Embedded commands carry neither the slave address nor a check: just a
                        // function byte and its fields. A cmdCode not listed here leaves iAdd at 0
                        // and addBytes null, so the frame goes out as a plain 0x01 request while
                        // the queue entry is still consumed.
                        switch (nowAdd.cmdCode)
                        {
                            case 0x03:
                                {
                                    // Embedded 0x03 read: 5 bytes, function then start address and
                                    // register count, each high byte first.
                                    iAdd = 5;
                                    addBytes = new byte[5];
                                    //功能码
                                    addBytes[0] = 0x03;
                                    //寄存器首地址
                                    addBytes[1] = (byte)((nowAdd.addrReg >> 8) & 0xFF);
                                    addBytes[2] = (byte)(nowAdd.addrReg & 0xFF);
                                    //寄存器数量
                                    addBytes[3] = (byte)((nowAdd.countReg >> 8) & 0xFF);
                                    addBytes[4] = (byte)(nowAdd.countReg & 0xFF);
                                }
                                break;
                            case 0x06:
                                {
                                    // Embedded 0x06 write: 5 bytes. uDatasL supplies the value;
                                    // uDatasH and countReg are not used.
                                    iAdd = 5;
                                    addBytes = new byte[5];
                                    //功能码
                                    addBytes[0] = 0x06;
                                    //寄存器地址
                                    addBytes[1] = (byte)((nowAdd.addrReg >> 8) & 0xFF);
                                    addBytes[2] = (byte)(nowAdd.addrReg & 0xFF);
                                    addBytes[3] = (byte)((nowAdd.uDatasL >> 8) & 0xFF);
                                    addBytes[4] = (byte)(nowAdd.uDatasL & 0xFF);
                                }
                                break;
                            case 0x10:
                                {
                                    // Embedded 0x10 write: 10 bytes. It carries address, count and
                                    // byte count (countReg*2), then always exactly two values,
                                    // uDatasH followed by uDatasL, each high byte first.
                                    iAdd = 10;
                                    addBytes = new byte[10];
                                    //功能码
                                    addBytes[0] = 0x10;
                                    //寄存器首地址
                                    addBytes[1] = (byte)((nowAdd.addrReg >> 8) & 0xFF);
                                    addBytes[2] = (byte)(nowAdd.addrReg & 0xFF);
                                    //寄存器数量
                                    addBytes[3] = (byte)((nowAdd.countReg >> 8) & 0xFF);
                                    addBytes[4] = (byte)(nowAdd.countReg & 0xFF);
                                    addBytes[5] = (byte)(nowAdd.countReg * 2);
                                    //寄存器值数量
                                    addBytes[6] = (byte)((nowAdd.uDatasH >> 8) & 0xFF);
                                    addBytes[7] = (byte)(nowAdd.uDatasH & 0xFF);
                                    addBytes[8] = (byte)((nowAdd.uDatasL >> 8) & 0xFF);
                                    addBytes[9] = (byte)(nowAdd.uDatasL & 0xFF);
                                }
                                break;
                            case 0x73:
                                {
                                    // DeviceType 0 chooses the 2-byte form that
                                    // GetDeviceStatusData sends (0x73, 0x04). Any other DeviceType
                                    // uses the 5-byte form with start 0 and count 12 that
                                    // GetVFDDeviceStatusData sends.
                                    if (Common.GlobalVar.DeviceType == 0)//伺服设备0x73功能码
                                    {
                                        iAdd = 2;
                                        addBytes = new byte[2];
                                        //功能码
                                        addBytes[0] = 0x73;
                                        //寄存器个数
                                        addBytes[1] = 0x04;
                                    }
                                    else //变频器设备0x73功能码
                                    {
                                        iAdd = 5;
                                        addBytes = new byte[5];
                                        //功能码
                                        addBytes[0] = 0x73;
                                        //寄存器首地址
                                        addBytes[1] = 0x00;
                                        addBytes[2] = 0x00;
                                        //寄存器数量
                                        addBytes[3] = 0x00;
                                        addBytes[4] = 0x0C;
                                    }

                                }
                                break;
                            default:
                                {

                                }
                                break;
                        }
                    }
                    

                    //发送串口数据
                    byte[] sendBytes = new byte[5 + iAdd];
                    //设备地址
                    sendBytes[0] = Common.GlobalVar.SlaveAddress;
                    //功能码
                    sendBytes[1] = 0x7c;
                    //添加标志
                    if (iAdd == 0)
                    {
                        // Flag 0x01 marks a plain sampling request, giving a 5-byte frame: slave,
                        // 0x7C, 0x01, two check bytes.
                        sendBytes[2] = 0x01;
                    }
                    else
                    {
                        sendBytes[2] = 0x02;
                        // Flag 0x02 means the embedded command follows at offset 3. For example, a
                        // queued 0x03 read gives slave, 0x7C, 0x02, five command bytes and two
                        // check bytes: 10 bytes in all.
                        Array.Copy(addBytes, 0, sendBytes, 3, iAdd);
                    }
                    //CRC校验
                    Crc16 Crc16 = new Crc16();
                    // The check covers the 3 header bytes plus the embedded command and is placed
                    // right after them, high byte first.
                    UInt16 crc16 = Crc16.calculateCrc(sendBytes, 3 + iAdd);
                    sendBytes[3 + iAdd] = (byte)((crc16 >> 8) & 0xFF);
                    sendBytes[4 + iAdd] = (byte)(crc16 & 0xFF);
                    //发送串口数据                    
                    _serialPort.Write(sendBytes, 0, sendBytes.Length);
                    //打印调试
                    if (Common.GlobalVar.bDebugLog)
                    {
                        //调试发送出命令
                        string sSend = BitConverter.ToString(sendBytes).Replace("-", " ");
                        Common.MyLog.WriteToLogList("Send data: TX-->" + sSend);
                    }

                    //接收串口反馈数据
                    List<byte> getBufs = new List<byte>(1024 * 4);
                    //接收成功标志
                    bool bSuccess = true;
                    //超时次数
                    int iOverTimes = 0;
                    // Tighter polling than the other calls: 10 ms sleeps and a limit of 50 passes,
                    // about 510 ms of sleeping before the timeout.
                    while (bSuccess)
                    {
                        //获取串口数据
                        int nChars = _serialPort.BytesToRead;
                        if (nChars > 0)
                        {
                            byte[] getBuf = new byte[nChars];
                            _serialPort.Read(getBuf, 0, nChars);
                            getBufs.AddRange(getBuf);
                            //打印调试
                            if (Common.GlobalVar.bDebugLog)
                            {
                                //调试发送出命令
                                string sSend = BitConverter.ToString(getBuf).Replace("-", " ");
                                Common.MyLog.WriteToLogList("Receive data: RX<--" + sSend);
                            }
                            if (getBufs[0] == Common.GlobalVar.SlaveAddress)
                            {
                                //正常返回数据的长度（包括设备号，功能码，返回字节数，校验2个字节）
                                if (getBufs.Count >= 8)
                                {
                                    // Reply layout: [0] slave, [1] 0x7C, [2] the flag, [3..4]
                                    // sample byte count, [5..] sample bytes. With flag 0x02 the
                                    // embedded reply follows, then two check bytes. Nothing is
                                    // read until 8 bytes are present.
                                    byte Fun = getBufs[1];
                                    byte len_type = getBufs[2];
                                    if (Fun == 0x7c)
                                    {
                                        // The byte count is little-endian: [3] = 0x80 and [4] =
                                        // 0x00 give 128 bytes, so a plain reply is senL = 128 + 7
                                        // = 135 bytes.
                                        int len_reg = getBufs[3] + getBufs[4] * 256;//寄存器数据长度（寄存器个数*2）
                                        int senL = len_reg + 7;//+7(其他）
                                        int len_add = 0;
                                        // For flag 0x02, len_add = 2 is a provisional minimum. It
                                        // makes sure the embedded reply's function and length
                                        // bytes, at offsets len_reg+5 and len_reg+6, are buffered
                                        // before they are read.
                                        if (len_type == 0x02)
                                        {
                                            len_add = 2;
                                        }
                                        if (getBufs.Count >= (senL + len_add))
                                        {
                                            int senL2 = senL;
                                            if (len_type == 0x02)
                                            {
                                                // Embedded reply size depends on its function. 0x03
                                                // and 0x73 are function + byte count + that many
                                                // data bytes. 0x06 and 0x10 are 5 bytes (function
                                                // plus four echoed bytes). Anything else, such as an
                                                // exception function, is taken as 2 bytes (function
                                                // plus code).
                                                byte Fun2 = getBufs[len_reg + 5];
                                                if (Fun2 == 0x03)
                                                {
                                                    byte lenD2 = getBufs[len_reg + 6];
                                                    // Example: an embedded 0x03 read of two registers
                                                    // announces 4 data bytes, so len_add = 6, and with
                                                    // 128 sample bytes the whole frame is 128 + 7 + 6 =
                                                    // 141 bytes.
                                                    len_add = 2 + lenD2;
                                                }
                                                else if (Fun2 == 0x06 || Fun2 == 0x10)
                                                {
                                                    len_add = 5;
                                                }
                                                else if (Fun2 == 0x73)
                                                {
                                                    byte lenD2 = getBufs[len_reg + 6];
                                                    len_add = 2 + lenD2;
                                                }
                                                else
                                                {
                                                    len_add = 2;
                                                }
                                                senL2 = senL + len_add;
                                            }
                                            // Second wait. If the frame including the embedded
                                            // reply is not complete yet, the loop keeps polling,
                                            // and the first-stage length tests are recomputed on
                                            // the next chunk.
                                            if (getBufs.Count >= senL2)
                                            {
                                                byte[] bytes = new byte[senL2];
                                                getBufs.CopyTo(0, bytes, 0, senL2);
                                                byte[] checkCRC16 = new byte[senL2 - 2];
                                                for (int i = 0; i < checkCRC16.Length; i++)
                                                {
                                                    checkCRC16[i] = bytes[i];
                                                }
                                                //CRC计算
                                                Crc16 = new Crc16();
                                                // One check spans the sample data and the embedded
                                                // reply together; it sits in the last two bytes,
                                                // high byte first.
                                                UInt16 A1 = Crc16.calculateCrc(checkCRC16, senL2 - 2);
                                                //校验码
                                                if ((UInt16)((bytes[senL2 - 2] << 8) + bytes[senL2 - 1]) == A1)
                                                {
                                                    if (len_type == 0x02)
                                                    {
                                                        //获取额外数据内容
                                                        byte[] addDatas = new byte[len_add];
                                                        // addDatas starts at the embedded reply's function
                                                        // byte, offset 5 + len_reg, and runs len_add bytes.
                                                        // The handler gets these raw bytes together with the
                                                        // queue entry that caused them.
                                                        Array.Copy(bytes, 5 + len_reg, addDatas, 0, len_add);

                                                        // The handler runs synchronously, inside lockModbus,
                                                        // before the samples are returned. A type not listed
                                                        // here is ignored, but the sample data is still
                                                        // returned.
                                                        switch (nowAdd.type)
                                                        {
                                                            case Common.EnumModbusType.GetDeviceStatus:
                                                                {
                                                                    EventsFuns.GetDeviceStatusDataEventHandler(nowAdd,addDatas);
                                                                }
                                                                break;
                                                            case Common.EnumModbusType.EditParameter:
                                                                {
                                                                    EventsFuns.ParametersEditEventHandler(nowAdd, addDatas);
                                                                }
                                                                break;
                                                            case Common.EnumModbusType.JogAddModbusData:
                                                                {
                                                                    EventsFuns.JogAddModbusDataEventHandler(nowAdd, addDatas);
                                                                }
                                                                break;
                                                            case Common.EnumModbusType.KZMB_AddModbusData:
                                                                {
                                                                    EventsFuns.KZMB_AddModbusDataEventHandler(nowAdd, addDatas);
                                                                }
                                                                break;
                                                        }
                                                    }

                                                    //获取数据内容
                                                    byte[] datas = new byte[len_reg];
                                                    // Sample bytes start at offset 5, right after the
                                                    // two-byte length.
                                                    Array.Copy(bytes, 5, datas, 0, len_reg);
                                                    //计算数据
                                                    UInt16[] regs = new UInt16[len_reg / 2];
                                                    for (int j = 0; j < regs.Length; j++)
                                                    {
                                                        // Little-endian words, as in the 0x7B data: bytes
                                                        // 0x10 0x27 give 0x2710 = 10000.
                                                        regs[j] = (UInt16)(datas[2 * j] +  datas[2 * j + 1] * 256);
                                                    }
                                                    return regs;
                                                }
                                                else
                                                {
                                                    if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                                                    {
                                                        Common.MyLog.WriteToLogList("串口通信[功能码0x7C]接收数据CRC校验失败！");
                                                    }
                                                    else
                                                    {
                                                        Common.MyLog.WriteToLogList("Serial [cmd:0x7C]- Received data CRC check failed!");
                                                    }                                                    
                                                    return null;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        //反馈命令错误码
                                        if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                                        {
                                            Common.MyLog.WriteToLogList(string.Format("串口通信[功能码0x7C]连续采样反馈功能码错误{0}！", Fun.ToString("X2")));
                                        }
                                        else
                                        {
                                            Common.MyLog.WriteToLogList(string.Format("Serial [cmd:0x7C]- Read the error code:0x{0}！", Fun.ToString("X2")));
                                        }                                       
                                        // A reply with a function other than 0x7C ends the loop
                                        // without returning, and the method then returns null.
                                        bSuccess = false;
                                    }
                                }
                            }
                            else
                            {
                                //数据不是需要的数据，丢弃
                                getBufs.Clear();
                            }
                        }
                        //超时10*50=500ms
                        if (iOverTimes > 50)
                        {
                            if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                            {
                                Common.MyLog.WriteToLogList("串口通信[功能码0x7C]连续采样读取超时！");
                            }
                            else
                            {
                                Common.MyLog.WriteToLogList("Serial [cmd:0x7C] - Read continuous sampling timeout!");
                            }                            
                            // Timeout after 51 passes. Any queued command taken for this call has
                            // already been removed from the list and is not requeued.
                            bSuccess = false;
                        }
                        if (bSuccess)
                        {
                            iOverTimes++;
                            Thread.Sleep(10);
                        }
                    }
                    return null;
                }
                catch(Exception ex)
                {
                    if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                    {
                        Common.MyLog.WriteToLogList("读取数据[功能码0x7C]连续采样出现异常:" + ex.ToString());
                    }
                    else
                    {
                        Common.MyLog.WriteToLogList("Serial [cmd:0x7C]-  Read continuous sampling exception:" + ex.ToString());
                    }
                    return null;
                }
            }         
        }

        //获得固件状态（功能码0x51）
        public UInt16[] ReadBinInfoDatas()
        {
            // Reads firmware information with function 0x51, start address 0 and count 8, and
            // returns the reply's registers decoded high byte first. Returns null on the 0xD1
            // reply, on any other function, a check mismatch, a timeout or an exception.
            lock (lockModbus)
            {
                try
                {
                    _serialPort.DiscardInBuffer();
                    byte[] sendBytes = new byte[8];
                    //设备地址
                    sendBytes[0] = Common.GlobalVar.SlaveAddress;
                    //功能码
                    sendBytes[1] = 0x51;
                    //寄存器首地址
                    sendBytes[2] = 0x00;
                    sendBytes[3] = 0x00;
                    //寄存器数量
                    sendBytes[4] = 0x00;
                    sendBytes[5] = 0x08;
                    //CRC校验
                    Crc16 Crc16 = new Crc16();
                    UInt16 crc16 = Crc16.calculateCrc(sendBytes, 6);
                    sendBytes[6] = (byte)((crc16 >> 8) & 0xFF);
                    sendBytes[7] = (byte)(crc16 & 0xFF);
                    //发送串口数据                    
                    _serialPort.Write(sendBytes, 0, sendBytes.Length);
                    //打印调试
                    if (Common.GlobalVar.bDebugLog)
                    {
                        //调试发送出命令
                        string sSend = BitConverter.ToString(sendBytes).Replace("-", " ");
                        Common.MyLog.WriteToLogList("Send data: TX-->" + sSend);
                    }
                    //接收串口反馈数据
                    List<byte> getBufs = new List<byte>(1024 * 1);
                    //接收成功标志
                    bool bSuccess = true;
                    //超时次数
                    int iOverTimes = 0;
                    while (bSuccess)
                    {
                        //获取串口数据
                        int nChars = _serialPort.BytesToRead;
                        if (nChars > 0)
                        {
                            byte[] getBuf = new byte[nChars];
                            _serialPort.Read(getBuf, 0, nChars);
                            getBufs.AddRange(getBuf);
                            //打印调试
                            if (Common.GlobalVar.bDebugLog)
                            {
                                //调试发送出命令
                                string sSend = BitConverter.ToString(getBuf).Replace("-", " ");
                                Common.MyLog.WriteToLogList("Receive data: RX<--" + sSend);
                            }
                            if (getBufs[0] == Common.GlobalVar.SlaveAddress)
                            {
                                //正常返回数据的长度（包括设备号，功能码，返回字节数，校验2个字节）
                                if (getBufs.Count >= 5)
                                {
                                    int senL = 5; //（其他）
                                    byte Fun = getBufs[1];
                                    int len_reg = getBufs[2];
                                    if (Fun == 0x51)//读取(01 05）N个寄存器个数
                                    {
                                        // A 0x51 reply is sized by its byte count like a 0x03
                                        // read: 16 data bytes for 8 registers give senL = 21.
                                        senL = len_reg + 5;
                                    }
                                    else if (Fun == 0xD1)//读取(01 05）无返回的寄存器个数
                                    {
                                        // 0xD1 is 0x51 with the high bit set, the 5-byte exception
                                        // form. Other functions also default to 5 bytes.
                                        senL = 5;
                                    }
                                    if (getBufs.Count >= senL)
                                    {
                                        byte[] bytes = new byte[senL];
                                        getBufs.CopyTo(0, bytes, 0, senL);
                                        byte[] checkCRC16 = new byte[senL - 2];
                                        for (int i = 0; i < checkCRC16.Length; i++)
                                        {
                                            checkCRC16[i] = bytes[i];
                                        }
                                        //CRC计算
                                        Crc16 = new Crc16();
                                        UInt16 A1 = Crc16.calculateCrc(checkCRC16, senL - 2);
                                        //校验码
                                        if ((UInt16)((bytes[senL - 2] << 8) + bytes[senL - 1]) == A1)
                                        {
                                            //反馈命令正确
                                            if (Fun == 0x51)
                                            {
                                                //获取数据内容
                                                byte[] datas = new byte[senL - 5];
                                                // Data starts after the 3-byte header and runs senL
                                                // - 5 bytes, the same as len_reg for a 0x51 reply.
                                                Array.Copy(bytes, 3, datas, 0, senL - 5);
                                                //计算数据
                                                UInt16[] regs = new UInt16[len_reg / 2];
                                                for (int j = 0; j < regs.Length; j++)
                                                {
                                                    regs[j] = (UInt16)(datas[2 * j] * 256 + datas[2 * j + 1]);
                                                }
                                                return regs;
                                            }
                                            else if(Fun == 0xD1)
                                            {
                                                // A check-valid 0xD1 reply returns null without
                                                // logging, so to the caller it looks the same as a
                                                // timeout.
                                                return null;
                                            }
                                            else
                                            {
                                                //反馈命令错误码
                                                byte bErr = bytes[1];
                                                // Other check-valid functions log bytes [1] and [2]
                                                // as function and code, then return null.
                                                byte bErr1 = bytes[2];
                                                if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                                                {
                                                    Common.MyLog.WriteToLogList(string.Format("串口通信[功能码0x51]读取固件信息反馈功能码为{0},错误码为：{1}！", bErr.ToString("X2"), bErr1.ToString("X2")));
                                                }
                                                else
                                                {
                                                    Common.MyLog.WriteToLogList(string.Format("Serial [cmd:0x51]-Read the firmware information feedback function code is:0x{0},error code is:0x{1}!", bErr.ToString("X2"), bErr1.ToString("X2")));
                                                }                                               
                                                return null;
                                            }
                                        }
                                        else
                                        {
                                            if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                                            {
                                                Common.MyLog.WriteToLogList("串口通信[功能码0x51]读取固件信息接收数据CRC校验失败！");
                                            }
                                            else
                                            {
                                                Common.MyLog.WriteToLogList("Serial [cmd:0x51]-Read firmware information, receive data, CRC check failed!");
                                            }                                           
                                            return null;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                //数据不是需要的数据，丢弃
                                getBufs.Clear();
                            }
                        }
                        //超时50*20=1000ms
                        if (iOverTimes > 20)
                        {
                            if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                            {
                                Common.MyLog.WriteToLogList("串口通信[功能码0x51]读取固件信息读取超时！");
                            }
                            else
                            {
                                Common.MyLog.WriteToLogList("Serial [cmd:0x51]-Read firmware information timeout!");
                            }
                            // Timeout after 21 sleeps of 50 ms, as in the register reads.
                            bSuccess = false;
                        }
                        if (bSuccess)
                        {
                            iOverTimes++;
                            Thread.Sleep(50);
                        }
                    }
                    return null;
                }
                catch(Exception ex)
                {
                    if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                    {
                        Common.MyLog.WriteToLogList("读取数据[功能码0x51]读取固件信息出现异常:" + ex.ToString());
                    }
                    else
                    {
                        Common.MyLog.WriteToLogList("Serial [cmd:0x51]-Read firmware information exception:" + ex.ToString());
                    }
                    return null;
                }
            }
        }


        //程序升级发起开始访问指令（功能码0x50 OR 0x52）
        public int UpgradeEquest(bool oldVer)
        {
            // oldVer selects function 0x50, otherwise 0x52. The request carries the fixed values
            // 0x0006 and 0x001F in its address and count fields. The result is byte [4] of the
            // reply, or -1 on any failure.
            byte bFun = oldVer ? (byte)0x50 : (byte)0x52;

            lock (lockModbus)
            {
                try
                {
                    // Stale input is cleared before the request, as in every transaction, so the
                    // 7-byte framing below starts at the reply's first byte.
                    _serialPort.DiscardInBuffer();
                    byte[] sendBytes = new byte[8];
                    //设备地址
                    sendBytes[0] = Common.GlobalVar.SlaveAddress;
                    //功能码
                    sendBytes[1] = bFun;
                    //寄存器首地址
                    sendBytes[2] = 0x00;
                    sendBytes[3] = 0x06;
                    //寄存器数量
                    sendBytes[4] = 0x00;
                    sendBytes[5] = 0x1F;
                    //CRC校验
                    Crc16 Crc16 = new Crc16();
                    UInt16 crc16 = Crc16.calculateCrc(sendBytes, 6);
                    sendBytes[6] = (byte)((crc16 >> 8) & 0xFF);
                    sendBytes[7] = (byte)(crc16 & 0xFF);
                    //发送串口数据                    
                    _serialPort.Write(sendBytes, 0, sendBytes.Length);

                    //打印调试
                    if (Common.GlobalVar.bDebugLog)
                    {
                        //调试发送出命令
                        string sSend = BitConverter.ToString(sendBytes).Replace("-", " ");
                        Common.MyLog.WriteToLogList("Send data: TX-->" + sSend);
                    }
                    //接收串口反馈数据
                    List<byte> getBufs = new List<byte>(1024 * 1);
                    //接收成功标志
                    bool bSuccess = true;
                    //超时次数
                    int iOverTimes = 0;
                    while (bSuccess)
                    {
                        //获取串口数据
                        int nChars = _serialPort.BytesToRead;
                        if (nChars > 0)
                        {
                            byte[] getBuf = new byte[nChars];
                            _serialPort.Read(getBuf, 0, nChars);
                            getBufs.AddRange(getBuf);
                            //打印调试
                            if (Common.GlobalVar.bDebugLog)
                            {
                                //调试发送出命令
                                string sSend = BitConverter.ToString(getBuf).Replace("-", " ");
                                Common.MyLog.WriteToLogList("Receive data: RX<--" + sSend);
                            }
                            // Frames starting with 0x01 are also accepted, so a reply from address
                            // 1 is processed even when SlaveAddress is set to something else.
                            if (getBufs[0] == Common.GlobalVar.SlaveAddress || getBufs[0] == 0x01)
                            {
                                //正常返回数据的长度（包括设备号，功能码，返回字节数，校验2个字节）
                                if (getBufs.Count >= 7)
                                {
                                    // Every reply is framed as exactly 7 bytes whatever its
                                    // function; the check covers the first 5 and is read from [5]
                                    // and [6], high byte first.
                                    int senL = 7; //（其他）
                                    byte Fun = getBufs[1];

                                    byte[] bytes = new byte[senL];
                                    getBufs.CopyTo(0, bytes, 0, senL);
                                    byte[] checkCRC16 = new byte[senL - 2];
                                    for (int i = 0; i < checkCRC16.Length; i++)
                                    {
                                        checkCRC16[i] = bytes[i];
                                    }
                                    //CRC计算
                                    Crc16 = new Crc16();
                                    UInt16 A1 = Crc16.calculateCrc(checkCRC16, senL - 2);
                                    //校验码
                                    if ((UInt16)((bytes[senL - 2] << 8) + bytes[senL - 1]) == A1)
                                    {
                                        //反馈命令正确
                                        if (Fun == 0x50 || Fun == 0x52)
                                        {
                                            // Byte [4] is returned as an int, 0..255, which keeps
                                            // -1 free as the failure value.
                                            int KEPTClearFlag = bytes[4];
                                            return KEPTClearFlag;
                                        }
                                        else
                                        {
                                            //反馈命令错误码
                                            byte bErr = getBufs[1];
                                            if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                                            {
                                                Common.MyLog.WriteToLogList(string.Format("程序升级发起开始访问指令[功能码0x{0}]反馈错误码为：0x{1}！", bFun.ToString("X2"), bErr.ToString("X2")));
                                            }
                                            else
                                            {
                                                Common.MyLog.WriteToLogList(string.Format("Serial [cmd:0x{0}]-Program upgrade access instruction feedback function code is:0x{1},error code is:0x{2}!", bFun.ToString("X2"), Fun.ToString("X2"), bErr.ToString("X2")));
                                            }                                            
                                            return -1;
                                        }
                                    }
                                    else
                                    {
                                        if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                                        {
                                            Common.MyLog.WriteToLogList(string.Format("程序升级发起开始访问指令[功能码0x{0}]接收数据CRC校验失败！", bFun.ToString("X2")));
                                        }
                                        else
                                        {
                                            Common.MyLog.WriteToLogList(string.Format("Serial [cmd:0x{0}]-Program upgrade access instruction receive data, CRC check failed!", bFun.ToString("X2")));
                                        }                                        
                                        return -1;
                                    }
                                }
                            }
                            else
                            {
                                //数据不是需要的数据，丢弃
                                getBufs.Clear();
                            }
                        }                        
                        // Limit of 10 passes here: 11 sleeps of 50 ms, about 550 ms. This branch
                        // returns -1 directly instead of ending the loop.
                        if (iOverTimes > 10)
                        {
                            if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                            {
                                Common.MyLog.WriteToLogList(string.Format("程序升级发起开始访问指令[功能码0x{0}]反馈超时！", bFun.ToString("X2")));
                            }
                            else
                            {
                                Common.MyLog.WriteToLogList(string.Format("Serial [cmd:0x{0}]-Program upgrade access instruction timeout!", bFun.ToString("X2")));
                            }
                            return -1;
                        }
                        if (bSuccess)
                        {
                            iOverTimes++;
                            Thread.Sleep(50);
                        }
                    }
                    return -1;
                }
                catch (Exception ex)
                {
                    if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                    {
                        Common.MyLog.WriteToLogList(string.Format("程序升级发起开始访问指令[功能码0x{0}]出现异常: ", bFun.ToString("X2")) + ex.ToString());
                    }
                    else
                    {
                        Common.MyLog.WriteToLogList(string.Format("Serial [cmd:0x{0}]-Program upgrade access instruction exception:" , bFun.ToString("X2")) + ex.ToString());
                    }                    
                    // Exceptions, including use before the port is opened, give -1 like every
                    // other failure of this call.
                    return -1;
                }
            }
        }

        //写入客户密钥
        public bool WriteUserKey(UInt16 addrReg, UInt16 uData)
        {
            // Writes one value with function 0x06, the same frame as WriteDataOneRegister. Success
            // needs more than a valid echo, though: the reply's value bytes [4..5] must read
            // 0x8888, and any other value is logged and gives false.
            lock (lockModbus)
            {
                try
                {
                    _serialPort.DiscardInBuffer();
                    byte[] sendBytes = new byte[8];
                    //设备地址
                    sendBytes[0] = Common.GlobalVar.SlaveAddress;
                    //功能码
                    sendBytes[1] = 0x06;
                    //寄存器首地址
                    sendBytes[2] = (byte)((addrReg >> 8) & 0xFF);
                    sendBytes[3] = (byte)(addrReg & 0xFF);
                    //需要写入的数据
                    sendBytes[4] = (byte)((uData >> 8) & 0xFF);
                    sendBytes[5] = (byte)(uData & 0xFF);
                    //CRC校验
                    Crc16 Crc16 = new Crc16();
                    UInt16 crc16 = Crc16.calculateCrc(sendBytes, 6);
                    sendBytes[6] = (byte)((crc16 >> 8) & 0xFF);
                    sendBytes[7] = (byte)(crc16 & 0xFF);
                    //发送
                    _serialPort.Write(sendBytes, 0, sendBytes.Length);
                    
                    //打印调试
                    if (Common.GlobalVar.bDebugLog)
                    {
                        //调试发送出命令（密钥及校验不输出）
                        string sSend = BitConverter.ToString(sendBytes, 0, 4).Replace("-", " ") + " ** ** ** **";
                        Common.MyLog.WriteToLogList("Send data [Password]: TX-->" + sSend);
                    }

                    //接收串口反馈数据
                    List<byte> getBufs = new List<byte>(1024 * 1);
                    //接收成功标志
                    bool bSuccess = true;
                    //超时次数
                    int iOverTimes = 0;

                    while (bSuccess)
                    {
                        //获取串口数据
                        int nChars = _serialPort.BytesToRead;
                        if (nChars > 0)
                        {
                            byte[] getBuf = new byte[nChars];
                            _serialPort.Read(getBuf, 0, nChars);
                            getBufs.AddRange(getBuf);
                            //打印调试
                            if (Common.GlobalVar.bDebugLog)
                            {
                                //调试发送出命令
                                string sSend = BitConverter.ToString(getBuf).Replace("-", " ");
                                // The reply is logged in full, unlike the masked request above.
                                Common.MyLog.WriteToLogList("Receive data [Password]: RX<--" + sSend);
                            }
                            //判断数据头
                            if (getBufs[0] == Common.GlobalVar.SlaveAddress)
                            {
                                //正常返回数据的长度（包括设备号，功能码，校验2个字节）
                                if (getBufs.Count >= 5)
                                {
                                    int senL = 5; //（其他）
                                    byte Fun = getBufs[1];
                                    if (Fun == 0x06)
                                    {
                                        // A normal 0x06 reply is 8 bytes and the 0x86 exception
                                        // reply is 5, the same framing as WriteDataOneRegister.
                                        senL = 8;
                                    }
                                    else if (Fun == 0x86)
                                    {
                                        senL = 5;
                                    }
                                    if (getBufs.Count >= senL)
                                    {
                                        byte[] bytes = new byte[senL];
                                        getBufs.CopyTo(0, bytes, 0, senL);
                                        byte[] arrCRC16 = new byte[senL - 2];
                                        for (int i = 0; i < arrCRC16.Length; i++)
                                        {
                                            arrCRC16[i] = bytes[i];
                                        }
                                        //CRC计算
                                        Crc16 = new Crc16();
                                        UInt16 A1 = Crc16.calculateCrc(arrCRC16, senL - 2);
                                        //校验码
                                        if ((UInt16)((bytes[senL - 2] << 8) + bytes[senL - 1]) == A1)
                                        {
                                            //反馈命令正确
                                            if (Fun == 0x06)
                                            {
                                                // The reply's value field is read high byte first
                                                // from bytes [4] and [5].
                                                UInt16 uValue = (UInt16)(bytes[4] * 256 + bytes[5]);
                                                // 0x8888 is the only value accepted as success. A
                                                // plain echo of the written value therefore returns
                                                // false unless that value is itself 0x8888.
                                                if (uValue == 0x8888)
                                                {
                                                    return true;
                                                }
                                                else
                                                {
                                                    if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                                                    {
                                                        Common.MyLog.WriteToLogList(string.Format("串口通信[写入用户密码],返回数据错误：0x{0}！", uValue.ToString("X2")));
                                                    }
                                                    else
                                                    {
                                                        Common.MyLog.WriteToLogList(string.Format("Serial[VFD Password]-Return data error:0x{0}！", uValue.ToString("X2")));
                                                    }                                            
                                                    return false;
                                                }
                                            }
                                            else
                                            {
                                                //反馈命令错误码
                                                byte bFun = getBufs[1];
                                                // For a non-0x06 reply, bytes [1] and [2] are read
                                                // from getBufs, which at this point starts with the
                                                // same bytes as the framed copy.
                                                byte bErr = getBufs[2];
                                                if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                                                {
                                                    Common.MyLog.WriteToLogList(string.Format("串口通信[写入用户密码],反馈功能码为0x{0},错误码为：0x{1}！", bFun.ToString("X2"), bErr.ToString("X2")));
                                                }
                                                else
                                                {
                                                    Common.MyLog.WriteToLogList(string.Format("Serial[VFD Password]-The feedback cmd:0x{0},error code :0x{1}！", bFun.ToString("X2"), bErr.ToString("X2")));
                                                }
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                                            {
                                                Common.MyLog.WriteToLogList("串口通信[写入用户密码],接收数据CRC校验失败！");
                                            }
                                            else
                                            {
                                                Common.MyLog.WriteToLogList("Serial[VFD Password]-CRC check failed!");
                                            }
                                            return false;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                getBufs.Clear();
                                //数据不是需要的数据，丢弃
                            }
                        }
                        //超时50*10=500ms
                        if (iOverTimes > 10)
                        {
                            // Timeout after 11 sleeps of 50 ms, about 550 ms; false is returned
                            // once the loop ends.
                            if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                            {
                                Common.MyLog.WriteToLogList("串口通信[写入用户密码]反馈超时！");
                            }
                            else
                            {
                                Common.MyLog.WriteToLogList("Serial[VFD Password]-feedback timeout!");
                            }
                            bSuccess = false;
                        }
                        if (bSuccess)
                        {
                            iOverTimes++;
                            Thread.Sleep(50);
                        }
                    }

                    return false;
                }
                catch (Exception ex)
                {
                    if (Common.GlobalVar.typeLanguage == (short)Common.TYPE_LANGUAGE.Chinese)
                    {
                        Common.MyLog.WriteToLogList("串口通信[写入用户密码]出现异常: " + ex.ToString());
                    }
                    else
                    {
                        Common.MyLog.WriteToLogList("Serial[VFD Password]-Exception: " + ex.ToString());
                    }                    
                    // Any exception is logged without the value or address and gives false.
                    return false;
                }
            }
        }
    }
}
