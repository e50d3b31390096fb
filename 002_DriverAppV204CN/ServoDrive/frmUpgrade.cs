/*
 * Upgrades the connected device's firmware over serial. A .bin image is loaded and its header is
 * checked, then compared with information read from the device over Modbus, and the device is
 * asked to jump into its boot program. The Modbus port is then closed and SerialUpgrade opens the
 * boot port; a connect loop sends 0x21, and OnGetBoodLoadDataEvent drives the rest from each
 * reply: erase (0x43), alternating address (0x30) and data (0x31) frames, then end (0x7F). Each
 * send re-arms the one-shot DataTimeoutTimer and each reply disarms it, so a silent device ends
 * the run through TimeoutFunOnTimer. bStartSend, indexSended and the boot port are shared by the
 * UI thread, a Task, two background threads and timer callbacks, and StopUpgrade is the common
 * exit.
 */
using ModbusCom;
using System;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.IO;
using System.Timers;

namespace ServoDrive
{
    /// <summary>
    /// 设备Bootload程序升级
    /// </summary>
    public partial class frmUpgrade : Form
    {
        #region 属性变量

        /// <summary>
        /// 2 * 1024 * 1024 = 2,097,152 bytes; btnSelectFile_Click rejects any file larger than
        /// this, so an accepted image always fits in byteFileDatas.
        /// </summary>
        private const int FileDataBuffer = 2 * 1024 * 1024;     //程序文件缓存大小
        /// <summary>
        /// Holds the accepted image from offset 0. Only the first sizeFileData bytes are
        /// meaningful; bytes left over from an earlier, larger file are never sent because every
        /// copy is bounded by sizeFileData.
        /// </summary>
        private byte[] byteFileDatas = new byte[FileDataBuffer];  //程序数据
        /// <summary>
        /// True only while this form has the SerialUpgrade port open. StopUpgrade and FormClosing
        /// test it, so the boot port is closed once and is not touched if it was never opened.
        /// </summary>
        private bool bConnect = false;    //串口连接建立
        private int sizeFileData = 0;  //代码数据大小
        /// <summary>
        /// Offset of the next unsent byte. It is advanced when a data frame is sent, before the
        /// device answers, so during a 0x31 reply it marks the end of the chunk being acknowledged.
        /// </summary>
        private int indexSended = 0;   //索引
        /// <summary>
        /// Set only after a file passes the size and feature-code checks; the start button refuses
        /// to run while it is false.
        /// </summary>
        private bool bFileData = false;  //是否导入Bin文件
        /// <summary>
        /// Data bytes per 0x31 frame, chosen in frmUpgrade_Load from Common.GlobalVar.DeviceType;
        /// any type other than 0 or 1 keeps this default of 32.
        /// </summary>
        private int PacketBytes = 32;    //每次发送报文字节数
        /// <summary>
        /// Base address; each 0x30 frame carries addrFlash + indexSended. It is reset to the same
        /// value each time an upgrade starts.
        /// </summary>
        private uint addrFlash = 0x08005000; //Flash烧录地址

        /// <summary>
        /// Run flag read by the connect thread, the start thread and the reply handler before each
        /// send. Clearing it, as StopUpgrade does, makes those paths stop sending new frames.
        /// </summary>
        private bool bStartSend = false;  //开始烧录标识
        public Thread StartThread = null; //访问启动线程
        public Thread ConnectThread = null; //连接建立线程
        /// <summary>
        /// Loop flag for ConnectThreadMethed. The 0x21 reply clears it so the connect frames stop
        /// as soon as the device answers.
        /// </summary>
        private bool bThresdRun = false;  //建立连接线程控制

        /// <summary>
        /// Connect attempts in the current run; the connect thread gives up at 20.
        /// </summary>
        private int ConnectCount = 0;  //建立连接次数
        /// <summary>
        /// Consecutive rejections (result 17) of the current 0x30 or 0x31 frame. Any accepted reply
        /// resets it to 0.
        /// </summary>
        private int dataRepeat = 0;    //数据重复

        /// <summary>
        /// Reconfigured in frmUpgrade_Load as one-shot (AutoReset false). Each send sets Interval
        /// to the time allowed for that reply and enables it; if it fires, TimeoutFunOnTimer aborts
        /// the upgrade.
        /// </summary>
        private System.Timers.Timer DataTimeoutTimer = new System.Timers.Timer(100);     //数据通信超时计时器
        /// <summary>
        /// Ticks every second while an upgrade runs to refresh the elapsed-time display from
        /// timeStart.
        /// </summary>
        private System.Timers.Timer updateLostTime = new System.Timers.Timer(1000);    //剩余时间计时器

        /// <summary>
        /// Reset just before the start thread launches, so the displayed time counts from the start
        /// of the upgrade, not from when the form opened.
        /// </summary>
        DateTime timeStart = DateTime.Now; //程序启动时间
        /// <summary>
        /// Header fields read from the selected .bin. They are compared with the device's own
        /// information before an upgrade may start.
        /// </summary>
        private BIN_INFO binInfoStruct; //bin固件信息
        /// <summary>
        /// Set when a device whose information cannot be read is upgraded after the user confirms;
        /// it is passed to UpgradeEquest to choose how the jump request is made.
        /// </summary>
        private bool oldBinVer = false;//老版本程序

        #endregion

        #region 窗体基本功能
        /// <summary>
        /// 程序升级窗口
        /// </summary>
        public frmUpgrade()
        {
            // Only builds the designer controls; timers, the reply event and packet size are set
            // up later in frmUpgrade_Load.
            InitializeComponent();
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void frmUpgrade_Load(object sender, EventArgs e)
        {
            //通信协议分类
            if (Common.GlobalVar.DeviceType == 0)
            {
                // With DeviceType 0, a 1000-byte image goes out as 31 frames of 32 bytes plus one
                // of 8.
                PacketBytes = 32;
            }
            else if (Common.GlobalVar.DeviceType == 1)
            {
                // With DeviceType 1, the same 1000 bytes go out as 7 frames of 128 bytes plus one
                // of 104.
                PacketBytes = 128;
            }

            #region 窗体大小适应

            // Scale above 1.0 and below 1.7 moves the controls to 8–9 pt; a scale of 1.0 or less
            // keeps the designer fonts.
            if ((Common.GlobalVar.DPI > 1.0f) && (Common.GlobalVar.DPI < 1.7))
            {
                // Each control gets a new Font that keeps its family and style and changes only
                // the size.
                this.skinProgress.Font = new System.Drawing.Font(this.skinProgress.Font.Name, 8, this.skinProgress.Font.Style);
                this.btnSelectFile.Font = new System.Drawing.Font(this.btnSelectFile.Font.Name, 9, this.btnSelectFile.Font.Style);
                this.btnStartLoadBinData.Font = new System.Drawing.Font(this.btnStartLoadBinData.Font.Name, 9, this.btnStartLoadBinData.Font.Style);
                this.btnStopLoad.Font = new System.Drawing.Font(this.btnStopLoad.Font.Name, 9, this.btnStopLoad.Font.Style);
                this.btnClearInfo.Font = new System.Drawing.Font(this.btnClearInfo.Font.Name, 9, this.btnClearInfo.Font.Style);
                this.listBoxUpgrade.Font = new System.Drawing.Font(this.listBoxUpgrade.Font.Name, 9, this.listBoxUpgrade.Font.Style);
                this.lblFileName.Font = new System.Drawing.Font(this.lblFileName.Font.Name, 9, this.lblFileName.Font.Style);
                this.lblFileSize.Font = new System.Drawing.Font(this.lblFileSize.Font.Name, 9, this.lblFileSize.Font.Style);
                this.groupBox2.Font = new System.Drawing.Font(this.groupBox2.Font.Name, 9, this.groupBox2.Font.Style);
                this.groupBox3.Font = new System.Drawing.Font(this.groupBox3.Font.Name, 9, this.groupBox3.Font.Style);
                this.groupBox4.Font = new System.Drawing.Font(this.groupBox4.Font.Name, 9, this.groupBox4.Font.Style);
            }
            else if (Common.GlobalVar.DPI >= 1.7)
            {
                // At a scale of 1.7 or more, buttons drop to 5 pt and the other controls to 6 pt.
                this.skinProgress.Font = new System.Drawing.Font(this.skinProgress.Font.Name, 6, this.skinProgress.Font.Style);
                this.btnSelectFile.Font = new System.Drawing.Font(this.btnSelectFile.Font.Name, 5, this.btnSelectFile.Font.Style);
                this.btnStartLoadBinData.Font = new System.Drawing.Font(this.btnStartLoadBinData.Font.Name, 5, this.btnStartLoadBinData.Font.Style);
                this.btnStopLoad.Font = new System.Drawing.Font(this.btnStopLoad.Font.Name, 5, this.btnStopLoad.Font.Style);
                this.btnClearInfo.Font = new System.Drawing.Font(this.btnClearInfo.Font.Name, 5, this.btnClearInfo.Font.Style);
                this.listBoxUpgrade.Font = new System.Drawing.Font(this.listBoxUpgrade.Font.Name, 6, this.listBoxUpgrade.Font.Style);
                this.lblFileName.Font = new System.Drawing.Font(this.lblFileName.Font.Name, 6, this.lblFileName.Font.Style);
                this.lblFileSize.Font = new System.Drawing.Font(this.lblFileSize.Font.Name, 6, this.lblFileSize.Font.Style);
                this.groupBox2.Font = new System.Drawing.Font(this.groupBox2.Font.Name, 6, this.groupBox2.Font.Style);
                this.groupBox3.Font = new System.Drawing.Font(this.groupBox3.Font.Name, 6, this.groupBox3.Font.Style);
                this.groupBox4.Font = new System.Drawing.Font(this.groupBox4.Font.Name, 6, this.groupBox4.Font.Style);
            }

            #endregion

            //更新程序升级串口引用
            Common.GlobalVar.upgradeCom = Common.GlobalVar.mbsCom;

            #region 窗体控件初始化

            // The spinning indicator is shown only during an upgrade; the start path makes it
            // visible and StopUpgrade hides it.
            this.skinProgress.Visible = false;  //进度条
            this.skinProgress.Percentage = 0f;       //百分比

            //剩余时间定时器
            updateLostTime.Elapsed += new ElapsedEventHandler(UpdateLostTimeFunOnTimer);
            // Elapsed time is shown with one-second resolution, so the display can lag by up to a
            // second.
            updateLostTime.Interval = 1000;   //1s
            // Repeats every second until StopUpgrade or FormClosing disables it.
            updateLostTime.AutoReset = true;
            updateLostTime.Enabled = false;

            //数据通信超时计时器
            DataTimeoutTimer.Elapsed += new ElapsedEventHandler(TimeoutFunOnTimer);
            // Placeholder interval; every send sets its own value before enabling the timer.
            DataTimeoutTimer.Interval = 3000;  //3s
            // One-shot, so a timeout fires once per armed wait and cannot keep firing after a
            // failed run.
            DataTimeoutTimer.AutoReset = false;
            DataTimeoutTimer.Enabled = false;

            //剩余时间初始化
            string sTime = "00:00:00";
            // Parses to midnight of the current day; the LED control shows this as 00:00:00.
            this.ucledTime1.Value = Convert.ToDateTime(sTime);
            #endregion

            #region 设备数据配置
            //绑定bootload程序返回数据处理方法
            EventsFuns.GetBoodLoadDataEvent += new Action<byte[]>(OnGetBoodLoadDataEvent);
            #endregion

            //升级窗口打开
            Common.GlobalVar.bUpgrade = true;
        }

        /// <summary>
        /// 接收用户升级程序的回复数据，根据回复的数据，进行一系列的决策逐步的升级
        /// </summary>
        /// <param name="datas">数据报文</param>
        private void OnGetBoodLoadDataEvent(byte[] datas)
        {
            // Any exception in decoding or sending, such as a failure inside SendData, is caught
            // below and ends the upgrade, so a faulty frame does not leave the state machine
            // waiting.
            try
            {
                // A reply of any kind disarms the pending timeout first; the branch that handles
                // it re-arms the timer if it sends another frame.
                DataTimeoutTimer.Enabled = false;  //收到数据，禁用超时计时器

                // Byte 1 (command) and byte 4 (status) are read below, so shorter frames are
                // dropped without further action.
                if (datas.Length < 5)
                {
                    return;
                }

                byte cmd = datas[1];     //命令字回应
                byte result = datas[4];  //状态码

                // The boot program answers the connect frame. Clearing bThresdRun ends
                // ConnectThreadMethed's loop whatever the status is, so no further 0x21 frames are
                // sent.
                if (cmd == 0x21)   //连接请求回应
                {
                    bThresdRun = false; //建立连接成功，关闭循环
                    // Status 31 (0x1f) means accepted in every branch of this handler; for the
                    // data frames, 17 means rejected.
                    if (result == (byte)31)
                    {
                        WriteToListBox("连接成功");

                        Thread.Sleep(50);
                        WriteToListBox(string.Format("下发擦除Flash命令，程序数据大小{0}bytes……", sizeFileData.ToString()));
                        // bStartSend may have been cleared by Stop while the connect frame was in
                        // flight; in that case nothing more is sent.
                        if (bStartSend)
                        {
                            // The image size is sent as four bytes, most significant first. For
                            // 70000 bytes (0x00011170) the frame data is 0x00, 0x01, 0x11, 0x70.
                            byte[] buffer = new byte[4];
                            buffer[0] = (byte)((sizeFileData >> 24) & 0xff);
                            buffer[1] = (byte)((sizeFileData >> 16) & 0xff);
                            buffer[2] = (byte)((sizeFileData >> 8) & 0xff);
                            buffer[3] = (byte)(sizeFileData & 0xff);
                            //发送擦除Flash命令
                            SerialUpgrade.Instance.SendData(0x43, buffer);
                            // The erase reply is allowed 40 s, much longer than the other steps.
                            DataTimeoutTimer.Interval = 40000;
                            DataTimeoutTimer.Enabled = true;
                        }
                    }
                    else
                    {
                        WriteToListBox("建立连接失败");
                        StopUpgrade();
                    }
                }
                else if (cmd == 0x43)  //Flash擦除回应
                {
                    if (result == (byte)31)
                    {
                        WriteToListBox("Flash擦除成功，开始发送升级程序数据……");
                        if (bStartSend)
                        {
                            // Sending restarts from offset 0 after each erase, so the whole image
                            // is written from the base address.
                            indexSended = 0;
                            // With indexSended 0 this is the base address; its four bytes go out
                            // most significant first, as in the size frame.
                            uint Add = (uint)(addrFlash + indexSended);
                            byte[] buffer = new byte[4];
                            buffer[0] = (byte)((Add >> 24) & 0xff);
                            buffer[1] = (byte)((Add >> 16) & 0xff);
                            buffer[2] = (byte)((Add >> 8) & 0xff);
                            buffer[3] = (byte)(Add & 0xff);
                            //发送
                            SerialUpgrade.Instance.SendData(0x30, buffer);
                            DataTimeoutTimer.Interval = 3000;
                            DataTimeoutTimer.Enabled = true;
                        }
                    }
                    else
                    {
                        WriteToListBox("擦除Flash命令回应失败！");
                        StopUpgrade();
                    }
                }
                else if (cmd == 0x30)    //烧录地址反馈
                {
                    // DeviceType 1 devices get a 5 ms pause before the next frame is sent; this
                    // also delays the thread that raised the event.
                    if (Common.GlobalVar.DeviceType == 1)
                    {
                        Thread.Sleep(5);
                    }
                    if (result == (byte)31)    //通过
                    {
                        // An accepted address resets the rejection count, so each step gets its
                        // own retry budget.
                        dataRepeat = 0;
                        if (bStartSend)
                        {
                            // Bytes still to send. A full packet is sent while at least
                            // PacketBytes remain; otherwise the remainder is sent. For 1000 bytes
                            // at 128 per frame, the eighth frame carries 1000 − 896 = 104 bytes.
                            int sendBytes = (sizeFileData - indexSended);
                            if (sendBytes >= PacketBytes)
                            {
                                byte[] databuf = new byte[PacketBytes];
                                System.Buffer.BlockCopy(byteFileDatas, indexSended, databuf, 0, PacketBytes);
                                // indexSended moves past the chunk now, before the device confirms
                                // it; the 0x31 retry path relies on this and re-sends from
                                // indexSended minus the chunk length.
                                indexSended += PacketBytes;
                                SerialUpgrade.Instance.SendData(0x31, databuf);
                            }
                            else
                            {
                                byte[] databuf = new byte[sendBytes];
                                System.Buffer.BlockCopy(byteFileDatas, indexSended, databuf, 0, sendBytes);
                                indexSended += sendBytes;
                                SerialUpgrade.Instance.SendData(0x31, databuf);
                            }
                            // A data frame is allowed 20 s for its reply.
                            DataTimeoutTimer.Interval = 20000;
                            DataTimeoutTimer.Enabled = true;
                        }
                    }
                    else if (result == (byte)17)   //未通过
                    {
                        // dataRepeat goes 0→1→2→3→4 on the first four rejections, each followed by
                        // a resend; the fifth consecutive rejection finds it at 4 and stops the
                        // upgrade.
                        if (dataRepeat > 3)
                        {
                            WriteToListBox("超过三次发送烧录地址未通过，程序升级失败！");
                            StopUpgrade();
                        }
                        else
                        {
                            dataRepeat++;
                            WriteToListBox(string.Format("发送烧录地址反馈未通过，第{0}次重新发送烧录地址…", dataRepeat));
                            // indexSended has not moved since the address was first sent, so the
                            // same address is sent again.
                            uint Add = (uint)(addrFlash + indexSended);
                            byte[] buffer = new byte[4];
                            buffer[0] = (byte)((Add >> 24) & 0xff);
                            buffer[1] = (byte)((Add >> 16) & 0xff);
                            buffer[2] = (byte)((Add >> 8) & 0xff);
                            buffer[3] = (byte)(Add & 0xff);
                            //发送
                            SerialUpgrade.Instance.SendData(0x30, buffer);
                            DataTimeoutTimer.Interval = 3000;
                            DataTimeoutTimer.Enabled = true;
                        }
                    }
                    else
                    {
                        // A status other than 31 or 17 ends the upgrade at once, with the code
                        // shown in hex.
                        WriteToListBox("发送寄存器烧录地址反馈异常，程序升级失败！反馈码0x" + result.ToString("x2"));
                        StopUpgrade();
                    }
                }
                else if (cmd == 0x31)  //数据传输回应
                {
                    if (Common.GlobalVar.DeviceType == 1)
                    {
                        Thread.Sleep(5);
                    }
                    if (result == (byte)31)  //通过
                    {
                        dataRepeat = 0;
                        // indexSended already points past the acknowledged chunk, so reaching
                        // sizeFileData means the last chunk is confirmed.
                        if (indexSended >= sizeFileData)  //数据发送完毕
                        {
                            WriteToListBox("报文数据发送全部完成，发送烧录结束指令……");
                            // BeginInvoke queues the progress update on the UI thread without
                            // waiting for it, so the reply handler can send the next frame at
                            // once.
                            this.BeginInvoke(new Action(() =>
                            {
                                this.tsLoadProgressBar.Value = sizeFileData;
                                this.skinProgress.Percentage = 100.0f;
                            }));
                            byte[] buffer = new byte[1];
                            // The end frame carries the single byte 0x1f.
                            buffer[0] = (byte)0x1f;
                            //发送
                            SerialUpgrade.Instance.SendData(0x7F, buffer);
                            DataTimeoutTimer.Interval = 3000;
                            DataTimeoutTimer.Enabled = true;
                        }
                        else    //还没发送完毕
                        {
                            // Progress is set from the end of the acknowledged chunk;
                            // tsLoadProgressBar.Maximum equals sizeFileData, so the value stays in
                            // range.
                            this.BeginInvoke(new Action(() =>
                            {
                                this.tsLoadProgressBar.Value = indexSended;
                                // Percent to one decimal place: 384 of 1000 bytes gives 38.4.
                                double dd = (double)indexSended / (double)sizeFileData * 100.0;
                                dd = Math.Round(dd, 1);
                                this.skinProgress.Percentage = (float)dd;
                            }));
                            if (bStartSend)
                            {
                                //更新开始烧录地址
                                // 烧录地址
                                uint Add = (uint)(addrFlash + indexSended);
                                // 分解
                                byte[] buffer = new byte[4];
                                buffer[0] = (byte)((Add >> 24) & 0xff);
                                buffer[1] = (byte)((Add >> 16) & 0xff);
                                buffer[2] = (byte)((Add >> 8) & 0xff);
                                buffer[3] = (byte)(Add & 0xff);
                                //发送
                                SerialUpgrade.Instance.SendData(0x30, buffer);
                                DataTimeoutTimer.Interval = 3000;
                                DataTimeoutTimer.Enabled = true;
                            }
                        }
                    }
                    else if (result == (byte)17)  //未通过
                    {
                        if (dataRepeat > 3)
                        {
                            WriteToListBox("超过三次发送烧录码未通过，程序升级失败！");
                            StopUpgrade();
                        }
                        else
                        {
                            dataRepeat++;
                            WriteToListBox(string.Format("发送烧录码反馈未通过，第{0}次重新发送烧录码…", dataRepeat));
                            // The rejected chunk ends at indexSended, so it starts sendBytes
                            // before it. Every chunk except the last is PacketBytes long.
                            int sendBytes = PacketBytes;
                            if (indexSended >= sizeFileData)
                            {
                                // For the final chunk the length is the remainder: 1000 % 128 =
                                // 104, so bytes 896–999 are sent again. If the size divides
                                // evenly, for example 1024 % 128 = 0, the last chunk was a full
                                // packet and PacketBytes is used.
                                sendBytes = sizeFileData % PacketBytes;
                                if (sendBytes == 0)
                                {
                                    sendBytes = PacketBytes;
                                }
                            }
                            byte[] databuf = new byte[sendBytes];
                            System.Buffer.BlockCopy(byteFileDatas, (indexSended - sendBytes), databuf, 0, sendBytes);
                            //发送
                            SerialUpgrade.Instance.SendData(0x31, databuf);
                            // A resent data frame is allowed 10 s for its reply.
                            DataTimeoutTimer.Interval = 10000;
                            DataTimeoutTimer.Enabled = true;
                        }
                    }
                    else
                    {
                        WriteToListBox("发送烧录码反馈异常，程序升级失败！反馈码0x" + result.ToString("x2"));
                        StopUpgrade();
                    }
                }
                else if (cmd == 0x7F)  //烧录结束回应
                {
                    // Whether the end frame is accepted or rejected, the run ends: the result is
                    // logged and StopUpgrade closes the boot port.
                    if (result == (byte)31)  //通过
                    {
                        WriteToListBox("烧录结束，程序升级成功！");
                    }
                    else
                    {
                        WriteToListBox("发送烧录结束标识回应失败！");
                    }
                    StopUpgrade();  //烧录结束
                }
            }
            catch
            {
                WriteToListBox("烧录过程出现异常，停止升级！");
                StopUpgrade();
            }
        }

        /// <summary>
        /// 响应超时处理(升级中止)
        /// </summary>
        private void TimeoutFunOnTimer(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Runs on a timer thread; WriteToListBox and StopUpgrade marshal their UI work with
            // Invoke, so calling them from here works.
            WriteToListBox("串口通信超时，程序升级失败!");
            this.StopUpgrade();
        }

        /// <summary>
        /// 更新已用时间显示
        /// </summary>
        private void UpdateLostTimeFunOnTimer(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Elapsed time since timeStart, which is set when the start thread launches.
            DateTime timeStop = DateTime.Now;//记录程序结束时间
            TimeSpan ts = timeStop - timeStart;

            this.BeginInvoke(new Action(() =>
            {
                // Parts are joined without zero padding, for example "0:3:7"; Convert.ToDateTime
                // reads this as a time of the current day for the LED control.
                var sTime = ts.Hours + ":" + ts.Minutes + ":" + ts.Seconds;
                this.ucledTime1.Value = Convert.ToDateTime(sTime);
            }));
        }

        /// <summary>
        /// 选择Bin文件
        /// </summary>
        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            // The dialog restricts the choice to one .bin file; cancelling leaves the previously
            // loaded image and bFileData unchanged.
            OpenFileDialog open = new OpenFileDialog();
            open.Title = "请选择要导入的二进制程序文件";
            open.Multiselect = false;
            open.Filter = "二进制程序文件|*.bin;*.BIN";

            if (open.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            try
            {
                this.btnSelectFile.Enabled = false;
                // Cleared before anything is read, so a file that fails any check below leaves no
                // usable image, even if an earlier file had loaded.
                bFileData = false;
                this.lblFileName.Text = "文件路径：" + open.FileName;
                using (FileStream fs = File.OpenRead(open.FileName))
                using (BinaryReader br = new BinaryReader(fs))//创建方式FileStream
                {
                    // The whole file is read at once; the cast to int is reached before the 2 MiB
                    // check.
                    int dataLen = (int)fs.Length;
                    byte[] bytedat = br.ReadBytes(dataLen);
                    this.sizeFileData = bytedat.Length;
                    indexSended = 0;

                    // Progress bar bounds follow the new file at once, before the checks decide
                    // whether it is kept.
                    this.tsLoadProgressBar.Maximum = sizeFileData;
                    this.tsLoadProgressBar.Value = 0;
                    this.lblFileSize.Text = string.Format("文件大小：{0}K", (sizeFileData / 1024.0).ToString("f1"));
                    // A file over 2,097,152 bytes is refused before any copy into byteFileDatas,
                    // whose length is exactly that.
                    if (sizeFileData > 2 * 1024 * 1024)  //大于2M数据禁止打开
                    {
                        MessageBox.Show("程序文件大小超过2M，打开失败！", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        WriteToListBox("程序文件大小超过2M，打开失败！");
                        return;
                    }
                    //--------判断该固件信息是否是当前通讯协议设备可以升级的固件文件------
                    byte[] buffer = new byte[16];
                    // The 16 header bytes start at offset 1024 of the image. A file shorter than
                    // 1040 bytes makes BlockCopy throw, which is reported by the catch block
                    // below.
                    System.Buffer.BlockCopy(bytedat, 1024, buffer, 0, 16);  //多出1024个字节的固件信息
                    // Header fields are stored in byte pairs with the low byte first: H00 takes
                    // buffer[1] and H01 takes buffer[0], and so on through the chip fields.
                    binInfoStruct.H00VIN_H = buffer[1];
                    binInfoStruct.H01VIN_L = buffer[0];
                    binInfoStruct.H02DeviceType = buffer[3];
                    binInfoStruct.H03DeviceSeries = buffer[2];
                    binInfoStruct.H04ProductDescription = buffer[5];
                    binInfoStruct.H05ProductDescription = buffer[4];
                    // Two-byte values are little-endian: bytes 0x34 at [6] and 0x12 at [7] give
                    // 0x1234.
                    binInfoStruct.H0607SoftVer = (ushort)((buffer[7] << 8) + buffer[6]);
                    binInfoStruct.H08IAP_VER = buffer[9];
                    binInfoStruct.H09IAP_VER_Boot = buffer[8];
                    binInfoStruct.H0AChipTypes = buffer[11];
                    binInfoStruct.H0BChipset = buffer[10];
                    binInfoStruct.H0C0DAttributeCode = (ushort)((buffer[13] << 8) + buffer[12]);
                    binInfoStruct.H0E0FAttributeCode = (ushort)((buffer[15] << 8) + buffer[14]);

                    // Both feature codes must equal fixed values before the file is accepted; a
                    // mismatch keeps bFileData false.
                    if (binInfoStruct.H0C0DAttributeCode != 0x4B30)
                    {
                        WriteToListBox("程序文件特征值低位错误!");
                        MessageBox.Show("程序文件特征值低位错误，不能用来烧录，请选择正确的bin文件！", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (binInfoStruct.H0E0FAttributeCode != 0x4154)
                    {
                        WriteToListBox("程序文件特征值高位错误!");
                        MessageBox.Show("程序文件特征值高位错误，不能用来烧录，请选择正确的bin文件！", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // The image is copied only after every check passes, so byteFileDatas holds an
                    // unchecked file at no point.
                    System.Buffer.BlockCopy(bytedat, 0, byteFileDatas, 0, sizeFileData);
                    bFileData = true;
                    WriteToListBox(string.Format("打开文件成功,路径为{0}", open.FileName));
                    WriteToListBox(string.Format("二进制文件数据大小为{0}字节，bin程序文件中固件信息如下：", sizeFileData));
                    WriteToListBox(string.Format("设备类型编码为[0x{0}]，设备系列编码为[0x{1}]", binInfoStruct.H02DeviceType.ToString("X2"), binInfoStruct.H03DeviceSeries.ToString("X2")));
                    WriteToListBox(string.Format("产品软件版本编码为[0x{0}]", binInfoStruct.H0607SoftVer.ToString("X2")));
                    WriteToListBox(string.Format("IAP协议通讯交互版本编码为[0x{0}]，BOOT协议版本编码为[0x{1}]", binInfoStruct.H08IAP_VER.ToString("X2"), binInfoStruct.H09IAP_VER_Boot.ToString("X2")));
                    WriteToListBox(string.Format("芯片类型编码为[0x{0}]，芯片系列编码为[0x{1}]", binInfoStruct.H0AChipTypes.ToString("X2"), binInfoStruct.H0BChipset.ToString("X2")));
                }
            }
            catch (System.Exception ex)
            {
                // Read errors and the short-file case both end here; the full exception text goes
                // only to the main log.
                WriteToListBox("打开二进制程序文件异常！");
                MessageBox.Show("打开二进制程序文件失败！", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Common.MyLog.WriteToLogList("打开二进制程序文件异常信息:" + ex.ToString());
            }
            finally
            {
                // Runs on every path, including the early returns for failed checks, so the select
                // button is re-enabled in each case.
                this.btnSelectFile.Enabled = true;
            }
        }

        /// <summary>
        /// 开始升级
        /// </summary>
        private void btnStartLoadBinData_Click(object sender, EventArgs e)
        {
            // Status 2 of the waveform capture blocks the upgrade.
            if (Common.GlobalVar.iOsciStatus == 2)
            {
                MessageBox.Show("连续波形采集期间不能进行程序升级！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if (!Common.GlobalVar.bDeviceConnect)
            {
                // The Modbus port must be open to read the device information and send the jump
                // request below.
                if (!ModbusCtrl.Instance.OpenCom())
                {
                    MessageBox.Show("设备串口打开失败，请检查并重新连接！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                Common.GlobalVar.bDeviceConnect = true;
            }

            // A second click while a run is active does nothing, because bStartSend is still true.
            if (!bStartSend)
            {
                if (!bFileData)
                {
                    MessageBox.Show("请先选择二进制程序升级文件！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //第一步：读取设备固件信息核验与原来bin文件固件信息是否一致，若不一致，则不能用此升级文件
                this.btnStartLoadBinData.Enabled = false;
                oldBinVer = false;
                // The device read and the checks run off the UI thread; UI changes go through
                // Invoke and log lines through WriteToListBox.
                Task.Factory.StartNew(() =>
                {
                    bool bNotErro = true;
                    WriteToListBox("核验固件信息……");
                    // The code treats a null result as "information could not be read" and falls
                    // back to the compatibility branch below.
                    ushort[] buf = ModbusCtrl.Instance.ReadBinInfoDatas();
                    if (buf != null)
                    {
                        // Register 1 packs device type in the high byte and series in the low
                        // byte: 0x0203 gives type 0x02 and series 0x03.
                        byte devType = (byte)((buf[1] >> 8) & 0xFF);
                        byte devSeries = (byte)((buf[1]) & 0xFF);
                        if (devType != binInfoStruct.H02DeviceType)
                        {
                            WriteToListBox("设备类型信息核验失败，不能进行程序升级！");
                            bNotErro = false;
                        }
                        if (devSeries != binInfoStruct.H03DeviceSeries)
                        {
                            WriteToListBox("设备系列信息核验失败，不能进行程序升级！");
                            bNotErro = false;
                        }
                        // Register 5 packs chip type and chip series the same way.
                        byte chipTypes = (byte)((buf[5] >> 8) & 0xFF);
                        byte chipSeries = (byte)((buf[5]) & 0xFF);
                        if (chipTypes != binInfoStruct.H0AChipTypes)
                        {
                            WriteToListBox("芯片类型信息核验失败，不能进行程序升级！");
                            bNotErro = false;
                        }
                        if (chipSeries != binInfoStruct.H0BChipset)
                        {
                            WriteToListBox("芯片系列信息核验失败，不能进行程序升级！");
                            bNotErro = false;
                        }
                        // Registers 6 and 7 must match the two feature codes read from the file.
                        ushort attrLowBit = buf[6];
                        ushort attrHighBit = buf[7];
                        if ((attrLowBit != binInfoStruct.H0C0DAttributeCode) || (attrHighBit != binInfoStruct.H0E0FAttributeCode))
                        {
                            WriteToListBox("固件特征值信息核验失败，不能进行程序升级！");
                            bNotErro = false;
                        }
                        // All five checks run and each failure is logged, so one run reports every
                        // mismatch.
                        if (bNotErro)
                        {
                            WriteToListBox("固件信息核验成功！");
                        }
                    }
                    else
                    {
                        //为兼容老2.X程序，特殊处理，提示一下
                        if ((binInfoStruct.H02DeviceType == (byte)2) && (binInfoStruct.H03DeviceSeries < (byte)3))
                        {
                            // This MessageBox is shown from the Task's thread, not the UI thread.
                            if (DialogResult.Cancel == MessageBox.Show("此设备程序可能为低版本，无法核验固件信息，确定要进行升级吗？", "确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                            {
                                WriteToListBox("低版本设备取消程序升级操作！");
                                bNotErro = false;
                            }
                            else
                            {
                                WriteToListBox("低版本设备跳过核验固件信息，继续程序升级！");
                                // Makes UpgradeEquest use its handling for devices that cannot
                                // report their information.
                                oldBinVer = true;
                            }
                        }
                        else
                        {
                            WriteToListBox("读取设备固件信息核验失败，不能进行程序升级！");
                            bNotErro = false;
                        }
                    }
                    if (bNotErro)
                    {
                        // Invoke waits until the UI has switched to the running state before
                        // bStartSend is set and the start thread launches.
                        this.Invoke(new EventHandler((s, e2) =>
                        {
                            this.btnStartLoadBinData.Enabled = false;
                            this.btnSelectFile.Enabled = false;
                            this.btnStopLoad.Enabled = true;

                            this.skinProgress.Visible = true;  //进度显示
                            this.skinProgress.Percentage = 0f;     //百分比
                            this.skinProgress.Start();

                            this.tsLoadProgressBar.Maximum = sizeFileData;
                            this.tsLoadProgressBar.Value = 0;

                            //剩余时间初始化
                            string sTime0 = "00:00:00";
                            this.ucledTime1.Value = Convert.ToDateTime(sTime0);
                            // Starts the one-second elapsed-time refresh; StopUpgrade and
                            // FormClosing turn it off.
                            updateLostTime.Enabled = true;
                        }));

                        //开始发送数据
                        bStartSend = true;
                        addrFlash = 0x08005000;
                        WriteToListBox("发起开始访问指令……");
                        // Elapsed time counts from here, after the check has finished.
                        timeStart = DateTime.Now;
                        StartThread = new Thread(StartThreadThreadMethed);
                        StartThread.IsBackground = true;
                        StartThread.Start();
                    }
                    else
                    {
                        this.Invoke(new EventHandler((s, e2) =>
                        {
                            this.btnStartLoadBinData.Enabled = true;
                        }));
                    }
                });
            }
        }

        /// <summary>
        /// 连接线程建立方法
        /// </summary>
        private void ConnectThreadMethed()
        {
            // bThresdRun is cleared by the 0x21 reply, by the 20-try limit or when bStartSend is
            // false; any of these ends the loop.
            while (bThresdRun)
            {
                if (bStartSend)
                {
                    ConnectCount++;
                    WriteToListBox("第" + ConnectCount + "次尝试建立连接……");

                    byte cmd = (byte)0x21;
                    byte[] data = new byte[1];
                    data[0] = (byte)0x1f;

                    // The frame is resent every 500 ms until a reply clears bThresdRun.
                    SerialUpgrade.Instance.SendData(cmd, data);

                    // 20 attempts at 500 ms each give the boot program about 10 s to answer.
                    if (ConnectCount >= 20)
                    {
                        ConnectCount = 0;
                        WriteToListBox("建立连接超时，程序升级失败！");
                        bThresdRun = false;
                        StopUpgrade();
                    }

                    Thread.Sleep(500);
                }
                else
                {
                    bThresdRun = false;
                }
            }
        }

        /// <summary>
        /// 发起开始访问指令
        /// </summary>
        private void StartThreadThreadMethed()
        {
            try
            {
                bool bSucced = false;
                // Up to 50 requests 200 ms apart, about 10 s plus the time each request takes.
                int cnt = 50;       //访问超时时长(50*200)
                int k = 0;
                int timeTick = 0;
                while (k++ < cnt)
                {
                    // Stop or a failure elsewhere clears bStartSend, which ends this loop before
                    // the next request.
                    if (!bStartSend)
                    {
                        return;
                    }

                    // The code gives meaning to three return values: -1, 0x1f and 0x11; any other
                    // value just leads to another try.
                    int state = ModbusCtrl.Instance.UpgradeEquest(oldBinVer);

                    if (state == -1)
                    {
                        // timeTick is not reset between tries, so any five -1 results within the
                        // 50 tries, consecutive or not, count as success.
                        if (++timeTick >= 5)
                        {
                            bSucced = true;
                            break;
                        }
                    }
                    else if (state == 0x1f)
                    {
                        WriteToListBox("开启程序跳转，设备重启……");
                        bSucced = true;
                        break;
                    }
                    else if (state == 0x11)
                    {
                        // The device stays running and the request is repeated after 200 ms.
                        WriteToListBox("设备处于运行状态!");
                    }

                    Thread.Sleep(200);
                }

                if (bSucced)
                {
                    //关闭设备连接
                    ModbusCtrl.Instance.CloseCom();
                    Common.GlobalVar.bDeviceConnect = false;
                    EventsFuns.ConnectComEventHandler(false);

                    // Gives the device a second after the jump before the boot port is opened.
                    Thread.Sleep(1000);

                    WriteToListBox(string.Format("重新打开串口连接[BoodLoad程序波特率为：{0}]", Common.GlobalVar.upgradeBaudRate));
                    //打开串口，准备建立连接
                    if (SerialUpgrade.Instance.OpenCom())
                    {
                        bConnect = true;
                        // The user may stop the run during the one-second wait; then the port
                        // stays open only until StopUpgrade or closing sees bConnect.
                        if (bStartSend)  //程序升级，超时时，停止更新
                        {
                            //开始建立连接
                            bThresdRun = true;
                            ConnectCount = 0;
                            ConnectThread = new Thread(ConnectThreadMethed);
                            ConnectThread.IsBackground = true;
                            ConnectThread.Start();
                        }
                    }
                    else
                    {
                        bConnect = false;
                        WriteToListBox("BoodLoad程序串口重新打开失败，停止升级!");
                        StopUpgrade();
                    }

                }
                else if (timeTick < 5)
                {
                    WriteToListBox("重发访问指令超50次，程序升级失败！!");
                    StopUpgrade();
                }
            }
            catch
            {
                WriteToListBox("发起开始访问指令线程异常！");
                StopUpgrade();
            }
        }

        /// <summary>
        /// 停止升级
        /// </summary>
        private void StopUpgrade()
        {
            // Stopping the timer first freezes the elapsed time at the moment of the stop.
            updateLostTime.Enabled = false;
            WriteToListBox("停止烧录升级！");
            // Every loop and reply branch checks this flag, so no new frames go out once it is
            // cleared.
            bStartSend = false;
            // Invoke blocks until the UI thread has run the block; callers on timer or worker
            // threads wait here.
            this.Invoke(new EventHandler((s, e2) =>
            {
                this.btnSelectFile.Enabled = true;
                this.btnStartLoadBinData.Enabled = true;
                this.btnStopLoad.Enabled = false;
                this.skinProgress.Visible = false;  //进度显示
                this.skinProgress.Stop();
            }));
            //关闭串口
            if (bConnect)
            {
                SerialUpgrade.Instance.CloseCom();
                bConnect = false;
            }
        }

        /// <summary>
        /// 停止升级
        /// </summary>
        private void btnStopLoad_Click(object sender, EventArgs e)
        {
            StopUpgrade();
        }

        /// <summary>
        /// 清空文本框
        /// </summary>
        private void btnClearInfo_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the display is reset; loaded file data and any upgrade in progress are not
                // affected.
                this.listBoxUpgrade.Items.Clear();
                string sTime = "00:00:00";
                this.ucledTime1.Value = Convert.ToDateTime(sTime);
                this.tsLoadProgressBar.Value = 0;
            }
            catch { }
        }

        #endregion

        #region 自定义方法

        /// <summary>
        /// 输出信息到黑色文本框
        /// </summary>
        /// <param name="logInfo">显示信息</param>
        private void WriteToListBox(string logInfo)
        {
            //格式:[时:分:秒-毫秒] 日志内容
            string strData = System.DateTime.Now.ToString("【HH:mm:ss:fff】") + "\t " + logInfo;
            // Invoke marshals the list update to the UI thread, since callers include the Task,
            // background threads and timer threads.
            listBoxUpgrade.Invoke(new EventHandler((s, e) =>
            {
                //避免内存占用过多当超过200条记录清空
                if (listBoxUpgrade.Items.Count > 200)
                {
                    listBoxUpgrade.Items.Clear();
                }
                listBoxUpgrade.Items.Add(strData);
                // Selecting the new last item scrolls the list to the latest line.
                listBoxUpgrade.SelectedIndex = listBoxUpgrade.Items.Count - 1;
            }));

            //保存到日志列表在主界面统一显示
            Common.MyLog.WriteToLogList(logInfo);
        }

        #endregion

        /// <summary>
        /// 缩放进度条
        /// </summary>
        private void statusStrip1_Resize(object sender, EventArgs e)
        {
            // The bar fills the strip minus the label and a 20-pixel margin: 1008 − 48 − 20 = 940.
            this.tsLoadProgressBar.Width = this.statusStrip1.Width - this.tsLblJD.Width - 20;
        }

        /// <summary>
        /// ListBox控件，日志根据类型，颜色区分
        /// </summary>
        private void listBoxUpgrade_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The list is OwnerDrawFixed, so this paints every row; an index of -1 is passed when
            // there is nothing to draw and is skipped.
            if (e.Index >= 0)
            {
                // Draws the normal or selected background before the text is painted over it.
                e.DrawBackground();
                //黑色背景，白色字
                Brush mybsh = Brushes.White;
                //文字
                string text = listBoxUpgrade.Items[e.Index].ToString();

                //判断是不是错误日志
                if (text.IndexOf("失败") != -1 ||
                    text.IndexOf("未打开") != -1 ||
                    text.IndexOf("异常") != -1 ||
                    text.IndexOf("超时") != -1 ||
                    text.ToLower().IndexOf("error") != -1 ||
                    text.ToLower().IndexOf("failed") != -1 ||
                    text.IndexOf("错误") != -1)
                {
                    //注意此处的颜色最好和最后保存的错误日志颜色保持一致
                    mybsh = Brushes.Red;
                }
                //绘制焦点框
                e.DrawFocusRectangle();
                //写文字
                e.Graphics.DrawString(listBoxUpgrade.Items[e.Index].ToString(), e.Font, mybsh, e.Bounds, StringFormat.GenericDefault);
            }
        }

        /// <summary>
        /// 关闭窗口，释放所有资源
        /// </summary>
        private void frmUpgrade_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cleared first, so other code that tests bUpgrade sees the window as closed.
            Common.GlobalVar.bUpgrade = false;
            // A new delegate for the same instance method compares equal to the one added in Load,
            // so this removes that subscription.
            EventsFuns.GetBoodLoadDataEvent -= new Action<byte[]>(OnGetBoodLoadDataEvent);
            // Both timers are stopped so no tick or timeout callback touches the form after it
            // closes.
            updateLostTime.Enabled = false;
            DataTimeoutTimer.Enabled = false;
            // Clearing both flags lets the connect and start threads leave their loops on their
            // next check.
            bStartSend = false;
            bThresdRun = false;
            // The boot port is closed here too, since closing the window is not routed through
            // StopUpgrade.
            if (bConnect)
            {
                SerialUpgrade.Instance.CloseCom();
                bConnect = false;
            }
        }
    }
}
