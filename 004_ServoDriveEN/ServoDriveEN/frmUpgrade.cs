/*
 * Runs a firmware upgrade of the connected device from a chosen .bin file. Opening a file checks
 * its size (at most 2 MiB) and a 16-byte info block at offset 1024, whose two attribute words must
 * hold fixed values. Start then checks that block against registers read over Modbus, asks the
 * device to leave its running program, replaces the Modbus port with the SerialUpgrade port, and
 * repeats a handshake frame. From then on OnGetBoodLoadDataEvent drives a reply-by-reply sequence
 * (erase, address, data chunk, end), re-arming DataTimeoutTimer after each send so that a missing
 * reply aborts. The UI thread, the start task, two background threads and two timers share plain
 * fields such as bStartSend, indexSended, bConnect and bThresdRun, and StopUpgrade is the common
 * way out.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using CCWin.SkinControl;
using Common;
using ModbusCom;
using Timer = System.Timers.Timer;

namespace ServoDriveEN
{
    public partial class frmUpgrade : Form
    {
        /// <summary>
        /// True only between a successful SerialUpgrade.Instance.OpenCom in StartThreadThreadMethed
        /// and the CloseCom in StopUpgrade or FormClosing, so the upgrade port is closed only when
        /// this form opened it.
        /// </summary>
        private bool bConnect;
        /// <summary>
        /// 程序文件大小
        /// </summary>
        private int sizeFileData;
        /// <summary>
        /// 程序文件索引
        /// </summary>
        private int indexSended;
        /// <summary>
        /// 待发送文件数据
        /// </summary>
        private byte[] byteFileDatas = new byte[ 2097152 ];
        /// <summary>
        /// 一包包含的字节数
        /// </summary>
        private int PacketBytes = 32;//32  256
        /// <summary>
        /// 单片机写Falsh起始地址
        /// </summary>
        private uint addrFlash = 0x08004000;
        /// <summary>
        /// 是否程序文件数据正确
        /// </summary>
        private bool bFileData;
        /// <summary>
        /// 是否开始发送
        /// </summary>
        private bool bStartSend;

        /// <summary>
        /// 数据超时处理定时器
        /// </summary>
        private Timer DataTimeoutTimer = new Timer(100);

        /// <summary>
        /// 数据超时处理定时器函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TimeoutFunOnTimer( object sender, ElapsedEventArgs e )
        {
            // Runs on a timer thread when no reply came within the interval set after the last
            // send. AutoReset is false, so each arming fires at most once. WriteToListBox and
            // StopUpgrade hand their UI work to the UI thread themselves, so they can be called
            // from here.
            WriteToListBox( "Serial communication timeout, program upgrade failed!" );
            StopUpgrade();
        }

        //处理连接线程
        public Thread StartThread;
        /// <summary>
        /// Sends the handshake frame in a loop. It is started by StartThreadThreadMethed only after
        /// the upgrade port has opened.
        /// </summary>
        public Thread ConnectThread;
        /// <summary>
        /// Keeps ConnectThreadMethed looping. It is cleared by the first handshake reply, by the
        /// 20-attempt limit, by an exception and by FormClosing.
        /// </summary>
        private bool bThresdRun;
        /// <summary>
        /// Counts handshake attempts. It is reset to 0 before each new ConnectThread and at the
        /// 20-attempt limit.
        /// </summary>
        private int ConnectCount;//接收到的信息的计数  //记录未接收到Start返回处理信息次数
        /// <summary>
        /// Counts consecutive 0x11 replies for the frame now in flight. Every 0x1F reply resets it
        /// to 0.
        /// </summary>
        private int dataRepeat = 0;//重发次数

        /// <summary>
        /// BIN文件信息定义
        /// </summary>
        struct BIN_INFO
        {
            //byte[0]
            public Byte H00VIN_H; //VIN
            //byte[1]
            public Byte H01VIN_L; //VIN
            //byte[2]
            public Byte H02DeviceType; //设备类型 //0交流伺服 1直流无刷 2数字电源 3温控器 4开关电源...
            //byte[3]
            public Byte H03DeviceSeries; //设备系列...
            //byte[4]
            public Byte H04ProductDescription; //产品介绍
            //byte[5]
            public Byte H05ProductDescription; //产品介绍
            //byte[6~7]
            public UInt16 H0607SoftVer; //程序版本信息
            //byte[8]
            public Byte H08IAP_VER; //IAP程序版本
            //byte[9]
            public Byte H09IAP_VER_Boot; //BOOT程序版本
            //byte[10]
            public Byte H0AChipTypes; //芯片类型
            //byte[11]
            public Byte H0BChipset; //芯片系列
            //byte[12~13]
            public UInt16 H0C0DAttributeCode; //属性码 byte[13]=0x63
            //byte[14~15]
            public UInt16 H0E0FAttributeCode; //属性码 byte[14]=0x34
        }

        /// <summary>
        /// Filled by btnSelectFile_Click from the file's info block, then compared field by field
        /// with the device's registers when Start is clicked.
        /// </summary>
        private BIN_INFO binInfoStruct;

        /// <summary>
        /// Set only when the device returns no info registers and the user confirms the upgrade
        /// anyway. It is passed to ModbusCtrl.Instance.UpgradeEquest and reset to false on every
        /// Start.
        /// </summary>
        private bool oldBinVer;
        
        public frmUpgrade()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmUpgrade_Load( object sender, EventArgs e )
        {
            //以deviceType为依据进行升级相关的设置
            if( GlobalVar.DeviceType == 0 )
            {
                // Sets the data chunk size per device type. A type that is neither 0 nor 1 keeps
                // the field's initial 32. For example, a 102400-byte file takes 3200 data frames
                // at 32 bytes or 800 at 128.
                PacketBytes = 32;
            }
            else if( GlobalVar.DeviceType == 1 )
            {
                PacketBytes = 128;
            }

            // Shrinks the button fonts at high DPI factors. A factor in (1.0, 1.7) gives 12 pt
            // buttons. A factor of 1.7 or more gives 8 pt buttons and 6 pt text for the list,
            // labels and group boxes. A factor of 1.0 or less keeps the designer sizes.
            if( GlobalVar.DPI > 1.0f && GlobalVar.DPI < 1.7 )
            {
                btnSelectFile.Font = new Font(btnSelectFile.Font.Name, 12, btnSelectFile.Font.Style);
                btnStartLoadBinData.Font = new Font(btnStartLoadBinData.Font.Name, 12, btnStartLoadBinData.Font.Style);
                btnStopLoad.Font = new Font(btnStopLoad.Font.Name, 12, btnStopLoad.Font.Style);
                btnClearInfo.Font = new Font(btnClearInfo.Font.Name, 12, btnClearInfo.Font.Style);
            }
            else if( GlobalVar.DPI >= 1.7 )
            {
                btnSelectFile.Font = new Font(btnSelectFile.Font.Name, 8, btnSelectFile.Font.Style);
                btnStartLoadBinData.Font = new Font(btnStartLoadBinData.Font.Name, 8, btnStartLoadBinData.Font.Style);
                btnStopLoad.Font = new Font(btnStopLoad.Font.Name, 8, btnStopLoad.Font.Style);
                btnClearInfo.Font = new Font(btnClearInfo.Font.Name, 8, btnClearInfo.Font.Style);
                listBoxUpgrade.Font = new Font(listBoxUpgrade.Font.Name, 6, listBoxUpgrade.Font.Style);
                lblFileName.Font = new Font(lblFileName.Font.Name, 6, lblFileName.Font.Style);
                lblFileSize.Font = new Font(lblFileSize.Font.Name, 6, lblFileSize.Font.Style);
                groupBox2.Font = new Font(groupBox2.Font.Name, 6, groupBox2.Font.Style);
                groupBox3.Font = new Font(groupBox3.Font.Name, 6, groupBox3.Font.Style);
                groupBox4.Font = new Font(groupBox4.Font.Name, 6, groupBox4.Font.Style);
            }

            // Makes the global upgradeCom reference point at the same object that mbsCom holds.
            GlobalVar.upgradeCom = GlobalVar.mbsCom;

            skinProgress.Visible = false;
            skinProgress.Percentage = 0;

            // Sets up the elapsed-time clock to tick each second. It stays disabled until
            // verification passes in btnStartLoadBinData_Click.
            updateLostTime.Elapsed += UpdateLostTimeFunOnTimer;
            updateLostTime.Interval = 1000;
            updateLostTime.AutoReset = true;
            updateLostTime.Enabled = false;

            // Sets up the reply watchdog as one-shot with a 3000 ms default. Each step in
            // OnGetBoodLoadDataEvent sets its own interval before enabling it.
            DataTimeoutTimer.Elapsed += TimeoutFunOnTimer;
            DataTimeoutTimer.Interval = 3000;
            DataTimeoutTimer.AutoReset = false;
            DataTimeoutTimer.Enabled = false;

            //显示升级时间
            string s = "00:00:00";
            ucledTime1.Value = Convert.ToDateTime( s );

            // Replies from the device arrive through this event. FormClosing removes the handler
            // again, so a closed form gets no further frames.
            EventsFuns.GetBoodLoadDataEvent += OnGetBoodLoadDataEvent;

            // Stays true while this form is open and is cleared in frmUpgrade_FormClosing.
            GlobalVar.bUpgrade = true;
        }

        /// <summary>
        /// 接收底层串口指令事件
        /// </summary>
        /// <param name="datas">接收的数据</param>
        private void OnGetBoodLoadDataEvent( byte[] datas )
        {
            // A reply frame carries the echoed command in datas[1] and the result code in
            // datas[4]. The command picks the stage, and the code picks whether to go on, resend
            // or stop. Any exception raised while handling a frame ends in the catch below, which
            // stops the upgrade.
            try
            {
                // Disarms the watchdog of the previous send before anything else, so it cannot
                // fire while this reply is handled. Every branch that sends a new frame arms it
                // again.
                DataTimeoutTimer.Enabled = false;

                // Frames shorter than five bytes are ignored, because datas[4] would not exist.
                if( datas.Length >= 5 ) //最小数据长度为5
                {
                    byte cmd = datas[1];
                    byte code = datas[4];//0x1F OK 0x00无应答 0x02地址错误 0x03正在工作 0x11 校验错 0x05数据字节错 0x06数据协议错 0xFF版本不一致
                    if( cmd == ( byte )ReceiveCmd.IAP_BOOTFLAG )
                    {
                        // Any handshake reply ends the ConnectThreadMethed loop, whether its code
                        // reports success or failure.
                        bThresdRun = false;
                        if( code == 0x1F )//0x1F OK 0x02地址错误 0x03正在工作
                        {
                            WriteToListBox( "Connection successful" );

                            Thread.Sleep( 50 );
                            WriteToListBox( string.Format( "Command to erase Flash, program data size is {0} bytes...", sizeFileData.ToString() ) );

                            // bStartSend is checked before each send, so a StopUpgrade that ran
                            // between frames prevents any further frame.
                            if( bStartSend )
                            {
                                // The erase frame carries the file size big-endian. For example,
                                // 70000 bytes (0x00011170) is sent as 00 01 11 70.
                                byte[] array = new byte[ 4 ];
                                array[ 0 ] = ( byte )( sizeFileData >> 24 & 0xFF );
                                array[ 1 ] = ( byte )( sizeFileData >> 16 & 0xFF );
                                array[ 2 ] = ( byte )( sizeFileData >> 8 & 0xFF );
                                array[ 3 ] = ( byte )( sizeFileData & 0xFF );

                                SerialUpgrade.Instance.SendData( ( byte )ExecCmd.IAP_FLASHERASE, array );

                                //等待擦除数据返回
                                DataTimeoutTimer.Interval = 40000; //擦除时间可能较长 10M写入950ms  20M时间约在1500ms以上 //此处放大10倍
                                DataTimeoutTimer.Enabled = true;
                            }
                        }
                        else
                        {
                            WriteToListBox( "Connection failed!" );
                            StopUpgrade();
                        }
                    }
                    else if( cmd == ( byte )ReceiveCmd.IAP_FLASHERASE )
                    {
                        if( code == 0x1F ) //0x1F OK 0x02地址错误 0x03正在工作
                        {
                            WriteToListBox( "Flash erase successful, start sending upgrade program data..." );
                            //发送第一包数据
                            if( bStartSend )
                            {
                                // Data always starts at offset 0, so the first address frame
                                // carries addrFlash itself, split big-endian like the size above.
                                indexSended = 0;
                                uint byteTemp1 = ( uint )( addrFlash + indexSended );

                                byte[] array = new byte[ 4 ];
                                array[ 0 ] = ( byte )( ( byteTemp1 >> 24 ) & 0xff );
                                array[ 1 ] = ( byte )( ( byteTemp1 >> 16 ) & 0xff );
                                array[ 2 ] = ( byte )( ( byteTemp1 >> 8 ) & 0xff );
                                array[ 3 ] = ( byte )( byteTemp1 & 0xff );
                                SerialUpgrade.Instance.SendData( ( byte )ExecCmd.IAP_DATASENDADDR, array );

                                DataTimeoutTimer.Interval = 3000;
                                DataTimeoutTimer.Enabled = true;
                            }
                        }
                        else
                        {
                            WriteToListBox( "Erasing Flash command feedback failed!" );
                            StopUpgrade();
                        }
                    }
                    else if( cmd == ( byte )ExecCmd.IAP_DATASENDADDR )
                    {

                        // For device type 1 only, this waits 2 ms before the next frame is sent.
                        if (GlobalVar.DeviceType == 1)
                        {
                            Thread.Sleep(2);
                        }

                        if ( code == 0x1F ) //0x1F OK 0x02地址错误 0x03正在工作
                        {
                            dataRepeat = 0;
                            if( bStartSend )
                            {
                                // The chunk is PacketBytes long, or whatever remains at the end.
                                // For example, with 100 bytes and 32-byte packets the chunks are
                                // 32, 32, 32 and 4, and indexSended becomes 32, 64, 96 and then
                                // 100. indexSended moves on as soon as a chunk is sent, so it
                                // marks the end of the chunk in flight.
                                int syNum = sizeFileData - indexSended; //剩余字节数
                                if( syNum >= PacketBytes )
                                {
                                    byte[] array = new byte[ PacketBytes ];
                                    Buffer.BlockCopy( byteFileDatas, indexSended, array, 0, PacketBytes );
                                    indexSended += PacketBytes;
                                    //发送数据
                                    SerialUpgrade.Instance.SendData( ( byte )ExecCmd.IAP_DATASEND, array );
                                }
                                else
                                {
                                    byte[] array = new byte[ syNum ];
                                    Buffer.BlockCopy( byteFileDatas, indexSended, array, 0, syNum );
                                    indexSended += syNum;
                                    //发送数据
                                    SerialUpgrade.Instance.SendData( ( byte )ExecCmd.IAP_DATASEND, array );
                                }

                                DataTimeoutTimer.Interval = 20000; //写Flash时间可能较长 此处放大10倍
                                DataTimeoutTimer.Enabled = true;
                            }
                        }
                        else if( code == 0x11 )
                        {
                            // dataRepeat runs 0→1→2→3→4 over four resends. A fifth 0x11 in a row
                            // finds it above 3 and stops the upgrade.
                            if( dataRepeat > 3 )//重发3次以上提示编程失败
                            {
                                WriteToListBox( "Sending the burning address more than three times failed, program upgrade failed!" );
                                StopUpgrade();
                            }
                            else
                            {
                                dataRepeat++;
                                WriteToListBox( string.Format( "Sending burning address feedback failed, resend burning address for the {0} th time...", dataRepeat ) );

                                // Address frames do not move indexSended, so the same address is
                                // rebuilt and sent again.
                                uint byteTemp1 = ( uint )( addrFlash + indexSended );

                                byte[] array = new byte[ 4 ];
                                array[ 0 ] = ( byte )( ( byteTemp1 >> 24 ) & 0xff );
                                array[ 1 ] = ( byte )( ( byteTemp1 >> 16 ) & 0xff );
                                array[ 2 ] = ( byte )( ( byteTemp1 >> 8 ) & 0xff );
                                array[ 3 ] = ( byte )( byteTemp1 & 0xff );
                                SerialUpgrade.Instance.SendData( ( byte )ExecCmd.IAP_DATASENDADDR, array );

                                DataTimeoutTimer.Interval = 3000;
                                DataTimeoutTimer.Enabled = true;
                            }
                        }
                        else
                        {
                            WriteToListBox( "Sending register burning address feedback exception, program upgrade failed! feedback code:0x" + code.ToString( "x2" ) );
                            StopUpgrade();
                        }
                    }
                    else if( cmd == ( byte )ExecCmd.IAP_DATASEND )
                    {

                        if (GlobalVar.DeviceType == 1)
                        {
                            Thread.Sleep(2);
                        }

                        if ( code == 0x1F ) //0x1F OK 0x02地址错误 0x03正在工作
                        {
                            dataRepeat = 0;
                            // indexSended has reached sizeFileData only after the last chunk was
                            // sent, so an OK here for that chunk means that all data has been
                            // written.
                            if( indexSended >= ( sizeFileData ) )
                            {
                                WriteToListBox( "All message data transmission is completed, send burning end command..." );
                                // BeginInvoke queues the progress update on the UI thread without
                                // waiting, so the serial handling goes on at once.
                                this.BeginInvoke( new Action( () =>
                                {
                                  tsLoadProgressBar.Value = sizeFileData;
                                  skinProgress.Percentage = 100;
                                } ) );

                                // The end frame has a one-byte payload, the same 0x1F value that
                                // the handshake frame carries.
                                byte[] array = new byte[ 1 ];
                                array[ 0 ] = 0x1F;

                                SerialUpgrade.Instance.SendData( ( byte )ExecCmd.IAP_EPECUTE, array );

                                DataTimeoutTimer.Interval = 3000;
                                DataTimeoutTimer.Enabled = true;
                            }
                            else//继续发送数据
                            {
                                // The percentage is rounded to one decimal. For example, 1000 of
                                // 3000 bytes gives 33.333…, shown as 33.3. The lambda reads
                                // indexSended when it runs, which may already be later than this
                                // reply.
                                this.BeginInvoke( new Action( () =>
                                {
                                    tsLoadProgressBar.Value = indexSended;
                                    double realVaue = ( double )indexSended / ( double )sizeFileData * 100;
                                    realVaue = Math.Round( realVaue, 1 );
                                    skinProgress.Percentage = ( float )( realVaue );
                                } ) );

                                if( bStartSend )
                                {
                                    // The next address is the flash base plus the bytes already
                                    // sent. For example, 0x08004000 + 32 = 0x08004020.
                                    uint byteTemp1 = ( uint )( addrFlash + indexSended );//首地址

                                    byte[] array = new byte[ 4 ];
                                    array[ 0 ] = ( byte )( ( byteTemp1 >> 24 ) & 0xff );
                                    array[ 1 ] = ( byte )( ( byteTemp1 >> 16 ) & 0xff );
                                    array[ 2 ] = ( byte )( ( byteTemp1 >> 8 ) & 0xff );
                                    array[ 3 ] = ( byte )( byteTemp1 & 0xff );
                                    SerialUpgrade.Instance.SendData( ( byte )ExecCmd.IAP_DATASENDADDR, array );

                                    DataTimeoutTimer.Interval = 3000;
                                    DataTimeoutTimer.Enabled = true;
                                }
                            }
                        }
                        else if( code == 0x11 )
                        {
                            if( dataRepeat > 3 )//重发3次以上提示编程失败
                            {
                                WriteToListBox( "Sending burn code more than three times failed, program upgrade failed!" );
                                StopUpgrade();
                            }
                            else
                            {
                                dataRepeat++;
                                WriteToListBox( string.Format( "Sending burn code feedback failed, resend burn code for the {0} th time...", dataRepeat ) );
                                // Works out the size of the chunk in flight so that it can be
                                // resent. In the middle of the file that is PacketBytes. After the
                                // last chunk it is the remainder: for 100 bytes at 32 it is 100 %
                                // 32 = 4, copied from offset 96. For 96 bytes the remainder 0 is
                                // replaced by 32, copied from offset 64.
                                int tempDataSize = PacketBytes;
                                if( indexSended >= ( sizeFileData ) )
                                {
                                    tempDataSize = sizeFileData % PacketBytes;
                                    if( tempDataSize == 0 )
                                    {
                                        tempDataSize = PacketBytes;
                                    }
                                }
                                byte[] array = new byte[ tempDataSize ];
                                Buffer.BlockCopy( byteFileDatas, indexSended - tempDataSize, array, 0, tempDataSize );

                                SerialUpgrade.Instance.SendData( ( byte )ExecCmd.IAP_DATASEND, array );

                                DataTimeoutTimer.Interval = 10000; //写Flash时间可能较长 此处放大10倍
                                DataTimeoutTimer.Enabled = true;
                            }
                        }
                        else
                        {
                            WriteToListBox( "Sending burning code feedback exception, program upgrade failed! feedback code:0x" + code.ToString( "x2" ) );
                            StopUpgrade();
                        }
                    }
                    else if( cmd == ( byte )ExecCmd.IAP_EPECUTE )
                    {
                        // Either result ends the session through StopUpgrade, which also closes
                        // the upgrade port.
                        if( code == 0x1F ) //0x1F OK
                        {
                            WriteToListBox( "Burning completed, program upgrade successful!" );
                        }
                        else
                        {
                            WriteToListBox( "Failed to send burn end identifier response!" );
                        }
                        StopUpgrade();
                    }
                }
            }
            catch
            {
                // Any exception in the steps above, such as a failed send, lands here and aborts
                // the upgrade.
                WriteToListBox( "Burning process exception, stop upgrading!" );
                StopUpgrade();
            }
        }

        /// <summary>
        /// 更新升级时间定时器
        /// </summary>
        private Timer updateLostTime = new Timer( 1000 );
        /// <summary>
        /// Set again in btnStartLoadBinData_Click right before StartThread starts, so the clock
        /// counts from the start of the upgrade request.
        /// </summary>
        private DateTime timeStart = DateTime.Now;//升级开始时间

        /// <summary>
        /// 更新升级时间定时器函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateLostTimeFunOnTimer( object sender, ElapsedEventArgs e )
        {
            // Runs on a timer thread, so the display update goes through BeginInvoke. The elapsed
            // parts are joined without padding, for example 1 h 2 m 5 s becomes "1:2:5", and
            // Convert.ToDateTime reads that as a time of the current day for the LED clock.
            DateTime timeNow = DateTime.Now;
            var ts = timeNow - timeStart;

            this.BeginInvoke( new Action( () =>
            {
                string s = ts.Hours + ":" + ts.Minutes + ":" + ts.Seconds;
                ucledTime1.Value = Convert.ToDateTime( s );
            } ) );
        }

        /// <summary>
        /// 点击选择bin文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectFile_Click( object sender, EventArgs e )
        {
            // Cancelling the dialog returns before anything changes, so a file loaded earlier
            // stays in use.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = "Please select the binary program file to import";
            ofd.Multiselect = false;
            ofd.Filter = "Binary program file|*.bin;*.BIN";
            if( !( ofd.ShowDialog() == DialogResult.OK ) )
            {
                return;
            }
            try
            {
                // bFileData is cleared first, so any rejection or exception below leaves Start
                // refusing to run. The finally block turns the button back on in every case.
                btnSelectFile.Enabled = false;
                bFileData = false;
                lblFileName.Text = "File Path: " + ofd.FileName;

                using( FileStream fs = System.IO.File.OpenRead( ofd.FileName ) )
                {
                    using( BinaryReader br = new BinaryReader( fs ) )
                    {
                        // Reads the whole file at once, with its length cast to int.
                        int len = ( int )fs.Length;
                        byte[] filedata = br.ReadBytes( len );

                        sizeFileData = filedata.Length;
                        indexSended = 0;
                        tsLoadProgressBar.Maximum = sizeFileData;
                        tsLoadProgressBar.Value = 0;
                        
                        lblFileSize.Text = string.Format( "File Size: {0}K", ( sizeFileData / 1024.0 ).ToString( "f1" ) );

                        
                        // 2097152 bytes (2 MiB) is the capacity of byteFileDatas. A larger file is
                        // reported and not copied, and bFileData stays false.
                        if( sizeFileData > 2097152 )
                        {
                            MessageBox.Show( "Program file size exceeds 2M, opening failed!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error );
                            WriteToListBox( "Program file size exceeds 2M, opening failed!" );
                        }
                        else
                        {
                            //读取文件标识
                            byte[] readInfodatas = new byte[ 16 ];
                            // Reads the 16-byte info block at offset 1024. A file shorter than
                            // 1040 bytes makes BlockCopy throw, which the catch below reports as
                            // an exception while opening.
                            Buffer.BlockCopy( filedata, 1024, readInfodatas, 0, 16 );
                            // Each pair of bytes is stored low byte first, so the field named for
                            // byte 0 takes readInfodatas[1]. For 16-bit fields, bytes 6 = 0x05 and
                            // 7 = 0x01 give 0x0105.
                            binInfoStruct.H00VIN_H = readInfodatas[ 1 ];
                            binInfoStruct.H01VIN_L = readInfodatas[ 0 ];
                            binInfoStruct.H02DeviceType = readInfodatas[ 3 ];
                            binInfoStruct.H03DeviceSeries = readInfodatas[ 2 ];
                            binInfoStruct.H04ProductDescription = readInfodatas[ 5 ];
                            binInfoStruct.H05ProductDescription = readInfodatas[ 4 ];
                            binInfoStruct.H0607SoftVer = ( UInt16 )( readInfodatas[ 7 ] * 256 + readInfodatas[ 6 ] );
                            binInfoStruct.H08IAP_VER = readInfodatas[ 9 ];
                            binInfoStruct.H09IAP_VER_Boot = readInfodatas[ 8 ];
                            binInfoStruct.H0AChipTypes = readInfodatas[ 11 ];
                            binInfoStruct.H0BChipset = readInfodatas[ 10 ];
                            binInfoStruct.H0C0DAttributeCode = ( UInt16 )( readInfodatas[ 13 ] * 256 + readInfodatas[ 12 ] );
                            binInfoStruct.H0E0FAttributeCode = ( UInt16 )( readInfodatas[ 15 ] * 256 + readInfodatas[ 14 ] );

                            // Both attribute words must equal these fixed values. The early
                            // returns leave bFileData false, and the finally block still runs.
                            if( binInfoStruct.H0C0DAttributeCode != 0x4B30 )
                            {
                                WriteToListBox( "Low bit error in program file feature value!" );
                                MessageBox.Show( "The program file feature value is incorrect and cannot be used for burning. Please select the correct bin file!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
                                return;
                            }
                            if( binInfoStruct.H0E0FAttributeCode != 0x4154 )//0x4154
                            {
                                WriteToListBox( "High bit error in program file feature value!" );
                                MessageBox.Show( "The program file feature value is incorrect and cannot be used for burning. Please select the correct bin file!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
                                return;
                            }

                            // Only sizeFileData bytes are copied. Bytes left in the buffer from a
                            // larger earlier file lie past sizeFileData, and the chunk logic never
                            // reads past that point.
                            Buffer.BlockCopy( filedata, 0, byteFileDatas, 0, sizeFileData );

                            bFileData = true;

                            WriteToListBox( string.Format( "Open file successfully, path is '{0} '", ofd.FileName ) );
                            WriteToListBox( string.Format( "The file data size is {0} bytes，the firmware information in the file is as follows:", sizeFileData ) );
                            WriteToListBox( string.Format( "The device type code is [0x{0}]，series code is [0x{1}]", binInfoStruct.H02DeviceType.ToString( "X2" ), binInfoStruct.H03DeviceSeries.ToString( "X2" ) ) );
                            WriteToListBox( string.Format( "The software version code is [0x{0}]", binInfoStruct.H0607SoftVer.ToString( "X2" ) ) );
                            WriteToListBox( string.Format( "The IAP protocol version code is [0x{0}]，BOOT version code is [0x{1}]", binInfoStruct.H08IAP_VER.ToString( "X2" ), binInfoStruct.H09IAP_VER_Boot.ToString( "X2" ) ) );
                            WriteToListBox( string.Format( "The chip type code is [0x{0}]，series code is [0x{1}]", binInfoStruct.H0AChipTypes.ToString( "X2" ), binInfoStruct.H0BChipset.ToString( "X2" ) ) );
                        }
                    }
                }
                return;
            }
            catch( Exception ex )
            {
                // Exceptions while reading the file, including a file too short for the info
                // block, end here. The full exception text goes only to the log.
                WriteToListBox( "Opening program file exception!" );
                MessageBox.Show( "Opening program file exception", "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error );
                MyLog.WriteToLogList( "Opening program file exception:" + ex.ToString() );
                return;
            }
            finally
            {
                btnSelectFile.Enabled = true;
            }
        }


        /// <summary>
        /// 开始加载升级
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStartLoadBinData_Click( object sender, EventArgs e )
        {
            // Refuses to start while iOsciStatus is 2, which the message describes as continuous
            // waveform acquisition.
            if (GlobalVar.iOsciStatus == 2)
            {
                MessageBox.Show("Program upgrade cannot be performed during continuous waveform acquisition!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Opens the Modbus port first if no device is connected, because the firmware check
            // and the upgrade request both use ModbusCtrl.
            if( !GlobalVar.bDeviceConnect )
            {
                if( !ModbusCtrl.Instance.OpenCom() )
                {
                    MessageBox.Show( "Device connection failed！", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Error );
                    return;
                }
                GlobalVar.bDeviceConnect = true;
            }

            // A click while an upgrade is running (bStartSend true) does nothing.
            if( !bStartSend )
            {
                if( !bFileData )
                {
                    MessageBox.Show( "Please select the binary program upgrade file first!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
                    return;
                }

                oldBinVer = false;
                // The Modbus reads and the prompt run in a task, so the UI thread stays free. UI
                // changes from the task go through Invoke.
                Task.Factory.StartNew( () =>
                {
                    bool isNext = true;

                    WriteToListBox( "Verify firmware information..." );
                    // A null result is treated as a device that cannot report its info registers,
                    // which leads to the fallback branches below.
                    ushort[] PlateInfoData = ModbusCtrl.Instance.ReadBinInfoDatas();
                    if( PlateInfoData != null )
                    {
                        // Register 1 holds the device type in its high byte and the series in its
                        // low byte. For example, 0x0203 means type 2, series 3. Every failed field
                        // is logged before the result is decided.
                        byte devType = ( byte )( ( PlateInfoData[ 1 ] >> 8 ) & 0xff );  //设备型号
                        byte devSeries = ( byte )( PlateInfoData[ 1 ] & 0xff );  //设备序列
                        if( devType != binInfoStruct.H02DeviceType )//读取设备类型信息
                        {
                            WriteToListBox( "Device type information verification failed!" );
                            isNext = false;
                        }
                        if( devSeries != binInfoStruct.H03DeviceSeries )//读取设备系列信息
                        {
                            WriteToListBox( "Device series information verification failed!" );
                            isNext = false;
                        }

                        byte chipType = ( byte )( ( PlateInfoData[ 5 ] >> 8 ) & 0xff );//芯片类型
                        byte chipset = ( byte )( PlateInfoData[ 5 ] & 0xff );//芯片系列
                        if( chipType != binInfoStruct.H0AChipTypes )//芯片类型
                        {
                            WriteToListBox( "The chip type information verification failed!" );
                            isNext = false;
                        }
                        if( chipset != binInfoStruct.H0BChipset )//芯片系列
                        {
                            WriteToListBox( "The chip series information verification failed!" );
                            isNext = false;
                        }


                        // Registers 6 and 7 are compared as whole words with the file's two
                        // attribute words.
                        ushort AttributeCode0 = PlateInfoData[ 6 ] ;//属性码 modbus0x06 0x06
                        ushort AttributeCode1 = PlateInfoData[ 7 ] ;//属性码 modbus0x07 0x07
                        if( AttributeCode0 != binInfoStruct.H0C0DAttributeCode || AttributeCode1 != binInfoStruct.H0E0FAttributeCode )
                        {
                            WriteToListBox( "Firmware information verification failed!" );
                            isNext = false;
                        }
                        if( isNext )
                        {
                            WriteToListBox( "Firmware information verification successful!" );
                        }
                    }
                    else if( binInfoStruct.H02DeviceType == 2 && binInfoStruct.H03DeviceSeries < 3 )
                    {
                        // Without register data, the upgrade may go on only for a file with device
                        // type 2 and series below 3, and only if the user confirms. Confirming
                        // sets oldBinVer, which changes the upgrade request below.
                        if( DialogResult.Cancel == MessageBox.Show( "This device program may be an outdated version and cannot verify firmware information. Are you sure you want to upgrade?", "Question", MessageBoxButtons.OKCancel, MessageBoxIcon.Question ) )
                        {
                            WriteToListBox( "Cancel program upgrade operation for low version  devices!" );
                            isNext = false;
                        }
                        else
                        {
                            WriteToListBox( "Cancel program upgrade operation for low version  devices..." );
                            oldBinVer = true;
                        }
                    }
                    else
                    {
                        // Any other file with no readable device info is rejected.
                        WriteToListBox( "Firmware information verification failed!" );
                        isNext = false;
                    }

                    if( isNext )
                    {
                        // Invoke waits until the UI has been set up, so the buttons are already
                        // locked before bStartSend is set and the start thread runs.
                        Invoke( new EventHandler( ( obj, ee ) =>
                        {
                            btnStartLoadBinData.Enabled = false;
                            btnSelectFile.Enabled = false;
                            btnStopLoad.Enabled = true;
                            skinProgress.Visible = true;
                            skinProgress.Percentage = 0;
                            skinProgress.Start();
                            tsLoadProgressBar.Maximum = sizeFileData;
                            tsLoadProgressBar.Value = 0;

                            string s = "00:00:00";
                            ucledTime1.Value = Convert.ToDateTime( s );

                            updateLostTime.Enabled = true;
                        } ) );

                        // Resets the flash base for each attempt, since every address frame is
                        // computed from addrFlash.
                        bStartSend = true;
                        addrFlash = 0x08004000;//写Flash初始地址

                        WriteToListBox( "Initiate the start access command..." );

                        //启动解析线程
                        timeStart = DateTime.Now;
                        // Runs as a background thread so that it does not keep the process alive
                        // once the form is closed.
                        StartThread = new Thread( StartThreadThreadMethed );
                        StartThread.IsBackground = true;
                        StartThread.Start();
                    }
                } );
            }
        }

        /// <summary>
        /// 处理连接线程
        /// </summary>
        private void ConnectThreadMethed()
        {
            // Sends the handshake about every 500 ms while bThresdRun and bStartSend are both
            // true. The reply handler ends the loop on the first handshake reply. With no reply,
            // the 20th attempt, about 10 s in, gives up.
            try
            {
            while( bThresdRun )
            {
                if( bStartSend )
                {
                    ConnectCount++;
                    WriteToListBox( "The " + ( ConnectCount ) + "th attempt to establish a connection..." );

                    byte cmd = ( byte )ExecCmd.IAP_BOOTFLAG;
                    byte[] array = new byte[ 1 ];
                    array[ 0 ] = 0x1F;

                    //发送数据
                    SerialUpgrade.Instance.SendData( cmd, array );

                    // The counter is increased before the check, so the 20th handshake is still
                    // sent before the loop gives up.
                    if( ConnectCount >= 20 ) //最多20次
                    {
                        ConnectCount = 0;
                        WriteToListBox( "Connection establishment timeout, program upgrade failed!" );
                        bThresdRun = false;
                        StopUpgrade();
                    }
                    Thread.Sleep( 500 );//500ms
                }
                else
                {
                    // A stop (bStartSend false) ends the loop without a message.
                    bThresdRun = false;
                }
            }
            }
            catch
            {
                // An exception only ends the loop. No StopUpgrade is called from here.
                bThresdRun = false;
            }
        }

        /// <summary>
        /// Asks the device over Modbus to leave its running program, for up to 50 rounds 200 ms
        /// apart. A result of 0x1F ends the rounds at once. A result of -1 is counted and never
        /// reset, so the fifth -1 also counts as success. A result of 0x11 is logged as running,
        /// and the rounds go on.
        /// </summary>
        private void StartThreadThreadMethed()
        {
            try
            {
                bool bSuccess = false;
                int LoopCount = 50;
                int count = 0;
                int readBmDataCount = 0;
                while( count++ < LoopCount )
                {
                    if( !bStartSend )
                    {
                        return;
                    }

                    // Each round checks bStartSend first, so Stop ends this thread at the start of
                    // the next round.
                    int closeResult = ModbusCtrl.Instance.UpgradeEquest( oldBinVer );
                    if( closeResult == -1 )//关闭数据
                    {
                        readBmDataCount++;
                        if( readBmDataCount >= 5 )//排除第一次短时无应答返回  加入连续超时5次停止操作
                        {
                            bSuccess = true;
                            break;
                        }
                    }
                    else if( closeResult == 0x1F )//Promgram
                    {
                        WriteToListBox( "Activate program jump, device rebooting..." );
                        bSuccess = true;
                        break;
                    }
                    else if( closeResult == 0x11 )//Running
                    {
                        WriteToListBox( "The device is running!" );
                    }

                    Thread.Sleep( 200 );
                }

                // On success the Modbus port is closed and the connection flag is cleared. The
                // connection event is raised with false, and after the one-second pause the
                // upgrade port is opened at GlobalVar.upgradeBaudRate.
                if( bSuccess )
                {
                    ModbusCtrl.Instance.CloseCom();
                    GlobalVar.bDeviceConnect = false;
                    EventsFuns.ConnectComEventHandler( false );

                    Thread.Sleep( 1000 );//关闭端口需要一段时间，否则新开失败
                    WriteToListBox( string.Format( "Reopen serial connection [BoodLoad program baud rate: {0}]", GlobalVar.upgradeBaudRate ) );
                    if( SerialUpgrade.Instance.OpenCom() )
                    {
                        // The handshake thread starts only if no stop came during the pause. A
                        // fresh ConnectCount gives it the full 20 attempts.
                        bConnect = true;
                        if( bStartSend )
                        {
                            //建立IAP连接
                            bThresdRun = true;
                            ConnectCount = 0;
                            ConnectThread = new Thread( ConnectThreadMethed );
                            ConnectThread.IsBackground = true;
                            ConnectThread.Start();
                        }
                    }
                    else
                    {
                        bConnect = false;
                        WriteToListBox( "BoodLoad program serial port reopening failed, stop upgrading!" );
                        StopUpgrade();
                    }
                }
                else if( readBmDataCount<5 )
                {
                    // Reached after 50 rounds with fewer than five -1 results and no 0x1F.
                    WriteToListBox( "Resend access command more than 50 times, program upgrade failed!" );
                    StopUpgrade();
                }
            }
            catch
            {
                // An exception in the rounds or while reopening the port aborts the upgrade here.
                WriteToListBox( "Initiate access instruction thread exception!" );
                StopUpgrade();
            }
        }

        /// <summary>
        /// 停止升级
        /// </summary>
        private void StopUpgrade()
        {
            // Can be called from any thread. bStartSend is cleared before the UI update, so
            // replies and threads that are still running send nothing more. Invoke blocks until
            // the buttons and spinner are reset on the UI thread.
            updateLostTime.Enabled = false;
            WriteToListBox( "Stop burning upgrade!" );
            bStartSend = false;
            this.Invoke( new EventHandler( ( e, i ) =>
            {
              btnSelectFile.Enabled = true;
              btnStartLoadBinData.Enabled = true;
              btnStopLoad.Enabled = false;
              skinProgress.Visible = false;
              skinProgress.Stop();
            } ) );

            // Closes the upgrade port only if this form opened it. The Modbus port closed earlier
            // is not reopened here.
            if( bConnect )
            {
                SerialUpgrade.Instance.CloseCom();
                bConnect = false;
            }
        }

        /// <summary>
        /// 停止升级
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStopLoad_Click( object sender, EventArgs e )
        {
            StopUpgrade();
        }

        private void btnClearInfo_Click( object sender, EventArgs e )
        {
            try
            {
                // Resets the log list, the elapsed clock and the status bar progress. Any
                // exception is ignored.
                this.listBoxUpgrade.Items.Clear();

                string s = "00:00:00";
                ucledTime1.Value = Convert.ToDateTime( s );

                tsLoadProgressBar.Value = 0;
            }
            catch
            {
            }
        }

        private void WriteToListBox( string logInfo )
        {
            // Each line starts with a millisecond timestamp and a tab, for example
            // "[14:03:07:215]\t Connection successful".
            string str = DateTime.Now.ToString( "[HH:mm:ss:fff]" ) + "\t " + logInfo;

            // Invoke runs the update on the UI thread and waits for it. Background threads, timers
            // and the serial handler can all log this way.
            listBoxUpgrade.Invoke( new EventHandler( ( e, i ) =>
            {
                // Once the list holds 201 entries it is cleared, and the new line becomes its only
                // entry.
                if( listBoxUpgrade.Items.Count > 200 )
                    listBoxUpgrade.Items.Clear();
                listBoxUpgrade.Items.Add( str );
                // Selecting the last entry keeps the newest line in view.
                listBoxUpgrade.SelectedIndex = listBoxUpgrade.Items.Count - 1;
            } ) );

            // Only the message goes to the log file, without the timestamp prefix.
            MyLog.WriteToLogList( logInfo );
        }

        /// <summary>
        /// 状态栏状态进度调整
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void statusStrip1_Resize( object sender, EventArgs e )
        {
            // Fills the strip with the progress bar. For example, a 1008-wide strip with a 57-wide
            // label gives 1008 - 57 - 20 = 931.
            tsLoadProgressBar.Width = this.statusStrip1.Width - tsLblJD.Width - 20;
        }

        private void listBoxUpgrade_DrawItem( object sender, DrawItemEventArgs e )
        {
            // Index -1 is passed when there is nothing to draw, so the list is not read then.
            if( e.Index >= 0 )
            {
                e.DrawBackground();

                Brush bk = Brushes.White;
                string str = listBoxUpgrade.Items[ e.Index ].ToString();
                // Lines whose text contains failed, exception, timeout or error in any case, or
                // the lowercase word fail, are drawn in red. All other lines are drawn in white.
                if( str.ToLower().IndexOf( "failed" ) != -1 || str.IndexOf( "fail" ) != -1 || str.ToLower().IndexOf( "exception" ) != -1
                    || str.ToLower().IndexOf( "timeout" ) != -1 || str.ToLower().IndexOf( "error" ) != -1 )
                {
                    bk = Brushes.Red;
                }

                e.DrawFocusRectangle();
                e.Graphics.DrawString( listBoxUpgrade.Items[ e.Index ].ToString(),
                    e.Font, bk, e.Bounds, StringFormat.GenericDefault );
            }
        }

        private void frmUpgrade_FormClosing( object sender, FormClosingEventArgs e )
        {
            // Unsubscribes and clears bStartSend and bThresdRun first, so late replies and the
            // background loops stop doing work. The timers are then stopped and unhooked.
            GlobalVar.bUpgrade = false;
            EventsFuns.GetBoodLoadDataEvent -= OnGetBoodLoadDataEvent;

            bStartSend = false;
            bThresdRun = false;
            updateLostTime.Enabled = false;
            DataTimeoutTimer.Enabled = false;
            updateLostTime.Elapsed -= UpdateLostTimeFunOnTimer;
            DataTimeoutTimer.Elapsed -= TimeoutFunOnTimer;

            // Closes the upgrade port only if this form opened it, as StopUpgrade does.
            if( bConnect )
            {
                SerialUpgrade.Instance.CloseCom();
                bConnect = false;
            }
        }
    }
}
