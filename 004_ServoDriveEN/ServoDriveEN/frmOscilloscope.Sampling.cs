/*
 * Drives a servo drive's oscilloscope over Modbus in two ways: a one-shot triggered capture and a
 * continuous stream. Each is started and stopped by a toggle button handler that writes
 * configuration registers from 0x320A and then hands reading to a background thread. The handlers
 * and threads share the bSingleSampRecvData and bContinuousRecvData flags: the UI thread sets a
 * flag before starting a worker and clears it to stop, and each worker checks it between reads.
 * Both workers fill the four dataQueue lists and end by passing arrays to ShowDataScopeview. The
 * channel mode and view combo boxes fill the channelInfo fields that the start handlers pack into
 * the configuration, and closing the form stops acquisition and saves these settings to
 * config.ini.
 */
using Common;
using Model;
using ModbusCom;
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

namespace ServoDriveEN
{
    public partial class frmOscilloscope : Form
    {
        #region 示波器接收数据处理

        /// <summary>
        /// 手动触发采样数据
        /// </summary>
        private void SingleSampScopeViewThreadMethed()
        {
            // Runs on SingleSampScopeViewThread in three phases. It polls register 0x3215 until it
            // reads 2, then pulls 64 blocks through GetTriggerSamplingData while updating the
            // progress bar. Finally it reads the trigger position from 0x3216 and rotates the
            // buffers so the waveform starts there. Clearing bSingleSampRecvData from the UI
            // thread ends any phase early. The progress bar and panels are changed through
            // BeginInvoke or Invoke because this is not the UI thread.
            try
            {
                // Value 2 ends the wait and value 1 waits 10 ms before polling again. A null read
                // or any other value polls again at once with no delay.
                while (bSingleSampRecvData)
                {   //读取示波器采样状态H32_21=2
                    ushort[] datas = ModbusCtrl.Instance.ReadDatasRegisters(0x03, 0x3215, 1);

                    if (datas != null)
                    {
                        int scopestatus = (int)(datas[0]);
                        if (scopestatus == 2)
                        {
                            MyLog.WriteToLogList("Sampling completed[H32_21=2]！");
                            break;
                        }
                        else if (scopestatus == 1)
                        {
                            Thread.Sleep(10);
                        }
                    }
                }

                // The wait loop exits either at status 2 or when the flag is cleared by the stop
                // branch of btnStartTrigger_Click or by form closing. A cleared flag therefore
                // means the capture was stopped, not completed, so only the waiting panel is
                // hidden.
                if (!bSingleSampRecvData) //单次采样ok
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        this.panel_TriggerWaiting.Visible = false;

                    }));

                    return;
                }
                else
                {
                    // BeginInvoke does not wait, so the progress bar may still be starting while
                    // the first block is already being requested.
                    this.BeginInvoke(new Action(() =>
                    {
                        // 5. 开始获取数据
                        this.lblScopeViewStatus.Text = "Collecting......";
                        this.skinProgress.Visible = true;
                        this.skinProgress.Percentage = 0;
                        this.skinProgress.Start();

                    }));
                }

                // bComplated only becomes true after all 64 blocks arrive. bCntTriggerRecv is both
                // the index passed to the block read and the count of blocks received so far.
                bool bComplated = false;
                int bCntTriggerRecv = 0;

                // Local buffers collect the raw blocks so the shared dataQueue lists stay
                // untouched until the capture is complete. An aborted capture leaves them as the
                // start handler cleared them.
                List<ushort> dataQueue1Buff = new List<ushort>();
                List<ushort> dataQueue2Buff = new List<ushort>();
                List<ushort> dataQueue3Buff = new List<ushort>();
                List<ushort> dataQueue4Buff = new List<ushort>();

                while (bSingleSampRecvData)
                {
                    // A null block is retried with the same index after 50 ms, because the counter
                    // only advances when a block arrives.
                    ushort[] triggerData = ModbusCtrl.Instance.GetTriggerSamplingData(bCntTriggerRecv);
                    if (triggerData != null)
                    {
                        // A block shorter than 64 words is still counted, and so still advances
                        // the progress, but is not stored in any buffer.
                        bCntTriggerRecv++;

                        // 处理新接收的数据
                        if (triggerData.Length >= 64)
                        {
                            // Blocks are routed by their 1-based number: 1-16 to channel 1, 17-32
                            // to channel 2, 33-48 to channel 3 and 49-64 to channel 4. With
                            // exactly 64 words per block, each channel gets 16 × 64 = 1024
                            // samples.
                            if (bCntTriggerRecv <= 16) //通道1
                            {
                                dataQueue1Buff.AddRange(triggerData);
                            }
                            else if (bCntTriggerRecv > 16 && bCntTriggerRecv <= 32) //通道2
                            {
                                dataQueue2Buff.AddRange(triggerData);
                            }
                            else if (bCntTriggerRecv > 32 && bCntTriggerRecv <= 48) //通道3
                            {
                                dataQueue3Buff.AddRange(triggerData);
                            }
                            else if (bCntTriggerRecv > 48) //通道4
                            {
                                dataQueue4Buff.AddRange(triggerData);
                            }
                        }

                        // 计算进度百分比
                        double progress = (double)(bCntTriggerRecv / 64.0) * 100.0;
                        // Progress is blocks / 64 × 100, rounded to one decimal. For example, 5
                        // blocks give 7.8125, stored as 7.8, and 16 blocks give 25.
                        progress = Math.Round(progress, 1);

                        // 更新UI进度条
                        this.Invoke(new Action(() =>
                        {
                            // Invoke blocks this thread until the UI thread has set the bar, so
                            // each block waits for the UI. The clamp keeps the shown value at or
                            // below 100.
                            if (progress > 100)
                            {
                                progress = 100;
                            }
                            this.skinProgress.Percentage = ((float)progress);
                        }));

                        // 适当延时，避免CPU占用过高
                        Thread.Sleep(2);

                        // 判断是否接收完成
                        if (bCntTriggerRecv == 64)
                        {
                            // This is the only normal exit from the loop, reached right after the
                            // 64th received block.
                            bComplated = true;
                            MyLog.WriteToLogList("Trigger data collection completion!");
                            break;
                        }
                    }
                    else
                    {
                        Thread.Sleep(50);
                    }
                    // Stop is checked after every attempt, successful or not. A cancelled capture
                    // is abandoned without reading the trigger position or touching the dataQueue
                    // lists.
                    if (!bSingleSampRecvData) //接收到停止
                    {
                        this.BeginInvoke(new Action(() =>
                        {
                            skinProgress.Stop();
                            this.skinProgress.Visible = false;
                            this.panel_TriggerWaiting.Visible = false; //等待触发
                        }));

                        return;
                    }
                }
                // Reached only after the 64th block, so the progress display is torn down before
                // the data is processed.
                this.BeginInvoke(new Action(() =>
                {
                    skinProgress.Stop();
                    this.skinProgress.Visible = false;
                    this.panel_TriggerWaiting.Visible = false; //等待触发
                }));

                if (bComplated) //有效数据
                {
                    int iTriggerPos = 0;
                    // If reading the trigger position fails it stays 0, and the data is shown in
                    // stored order.
                    ushort[] datas = ModbusCtrl.Instance.ReadDatasRegisters(0x03, 0x3216, 1);
                    if (datas != null)
                    {
                        iTriggerPos = (int)(datas[0]);
                    }
                    else
                    {
                        MyLog.WriteToLogList("Read oscilloscope buffer trigger position failed [H3_22]!");
                    }


                    // The queues are cleared again just before refilling, so each holds exactly
                    // one rotated capture.
                    this.dataQueue1.Clear();
                    this.dataQueue2.Clear();
                    this.dataQueue3.Clear();
                    this.dataQueue4.Clear();

                    // The buffers are rotated so the trigger sample comes first. For example, with
                    // iTriggerPos 100 each queue gets samples 100-1023 followed by 0-99. In this
                    // first pass the Count checks let a channel with fewer stored samples
                    // contribute only what it has.
                    for (int i = iTriggerPos; i < 1024; i++)
                    {
                        if (dataQueue1Buff.Count > i)
                        {
                            this.dataQueue1.Add(dataQueue1Buff[i]);
                        }
                        if (dataQueue2Buff.Count > i)
                        {
                            this.dataQueue2.Add(dataQueue2Buff[i]);
                        }
                        if (dataQueue3Buff.Count > i)
                        {
                            this.dataQueue3.Add(dataQueue3Buff[i]);
                        }
                        if (dataQueue4Buff.Count > i)
                        {
                            this.dataQueue4.Add(dataQueue4Buff[i]);
                        }
                    }

                    if (iTriggerPos > 0)
                    {
                        // Appends the samples before the trigger position to the end. A trigger
                        // position of 0 skips this pass entirely.
                        for (int i = 0; i < iTriggerPos; i++)
                        {
                            this.dataQueue1.Add(dataQueue1Buff[i]);
                            this.dataQueue2.Add(dataQueue2Buff[i]);
                            this.dataQueue3.Add(dataQueue3Buff[i]);
                            this.dataQueue4.Add(dataQueue4Buff[i]);
                        }
                    }

                    #region 界面显示波形图
                    // The flag is cleared before display so the toggle button acts as a start
                    // again. EnabledControls(true, 0) restores the controls the start handler
                    // disabled.
                    bSingleSampRecvData = false;

                    this.EnabledControls(true, 0);

                    // ToArray copies the lists, so ShowDataScopeview receives arrays independent
                    // of later changes to the queues.
                    ushort[] Data1 = dataQueue1.ToArray();
                    ushort[] Data2 = dataQueue2.ToArray();
                    ushort[] Data3 = dataQueue3.ToArray();
                    ushort[] Data4 = dataQueue4.ToArray();

                    ShowDataScopeview(this.CHMODE, Data1, Data2, Data3, Data4); //界面显示波形图
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the capture, and the flag is cleared so the button can start
                // a new one. The UI cleanup is skipped when the form is disposed or has no handle,
                // since BeginInvoke needs a window handle.
                MyLog.WriteToLogList("Read incremental address data resulted in an exception：" + ex.ToString());

                bSingleSampRecvData = false;
                if (this.IsDisposed || !this.IsHandleCreated)
                {
                    return;
                }

                this.BeginInvoke(new Action(() =>
                {
                    skinProgress.Stop();
                    this.skinProgress.Visible = false;
                    this.panel_TriggerWaiting.Visible = false; //等待触发
                }));

                this.EnabledControls(true, 0);
            }
        }


        /// <summary>
        /// 手动触发采样
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStartTrigger_Click(object sender, EventArgs e)
        {
            // Toggle keyed on bSingleSampRecvData: when idle it configures and arms a triggered
            // capture, otherwise it stops the running one. Without GlobalVar.bDeviceConnect it
            // only shows an error and returns.
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBoxHelper.ShowTopMost("Device connection failed！", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (!this.bSingleSampRecvData)
            {
                // Resets both zoom combos to index 6, the Y ranges to 0-10 and all four chart
                // series, so each capture starts from an empty display.
                this.cmbZoomY1.SelectedIndex = 6;
                this.cmbZoomY2.SelectedIndex = 6;

                this.skinProgress.Visible = false;
                this.skinProgress.Percentage = 0;

                // GetCycle and GetChannelInfo are called before dTime, dUsH3209 and the
                // channelInfo fields are read below.
                this.GetCycle();
                this.GetChannelInfo();

                this.MinimumY1 = 0;
                this.MaximumY1 = 10;
                this.MinimumY2 = 0;
                this.MaximumY2 = 10;

                this.dataQueue1.Clear();
                this.dataQueue2.Clear();
                this.dataQueue3.Clear();
                this.dataQueue4.Clear();

                for (int i = 0; i < 4; i++)
                {
                    this.MyChart.Series[i].Points.Clear();
                }

                // countContData counts samples taken in by the continuous worker and is zeroed for
                // each new capture.
                countContData = 0;

                ushort uCycle;
                // An empty box or a value over 65535 fails the parse and aborts before anything is
                // written to the drive.
                if (!ushort.TryParse(this.txtH32_11.Text.Trim(), out uCycle))
                {
                    MessageBoxHelper.ShowTopMost("Invalid cycle count！", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                this.uH3211 = uCycle;


                // maxData is the smallest accepted cycle count: dTime divided by (dUsH3209 ×
                // 0.001), plus 2, truncated to ushort. For example, dTime 10 and dUsH3209 62.5
                // give 10 / 0.0625 + 2 = 162. A smaller entry is raised to it and written back to
                // the box, except at 921600 baud, where any parsed value is kept.
                ushort maxData = (ushort)((this.dTime / (double)(this.dUsH3209 * 0.001)) + 2);
                if (this.uH3211 < maxData && GlobalVar.mbsBaudRate != 921600)
                {
                    this.uH3211 = maxData;
                    this.txtH32_11.Text = maxData.ToString();
                }

                //每64个数的时间
                xCogTime = this.dUsH3209 * this.uH3211 * 0.001;

                // xCogTime above is dUsH3209 × cycle count × 0.001, for example 62.5 × 162 × 0.001
                // = 10.125. The 11 words go to consecutive registers 0x320A-0x3214, so the last
                // element lands on 0x3214, the same register the stop paths set to 0x02.
                ushort[] datasTrig = new ushort[11];

                // Word 0 is the channel mode, 0-4 as taken from cmbCHMODE.
                datasTrig[0] = (byte)CHMODE;

                datasTrig[1] = this.uH3211;

                byte iCh1 = 0x00;
                byte iCh2 = 0x00;
                byte iCh3 = 0x00;
                byte iCh4 = 0x00;


                // Each channel byte is 0x80 plus the selected channel number, or 0 when that
                // number is negative. Mode 0 fills all four independently, mode 1 copies channel 1
                // into channel 2, and mode 2 also copies channel 3 into channel 4. Modes 3 and 4
                // use only channel 1, with mode 4 repeating it in channel 2. Any other mode value
                // leaves all four bytes at 0.
                switch (this.CHMODE)
                {
                    case 0:
                        if (this.channelInfo1.iNo >= 0)
                        {
                            iCh1 = (byte)(0x80 + this.channelInfo1.iNo);// 通道1
                        }
                        else
                        {
                            iCh1 = 0;
                        }

                        if (this.channelInfo2.iNo >= 0)
                        {
                            iCh2 = (byte)(0x80 + this.channelInfo2.iNo); // 通道2 
                        }
                        else
                        {
                            iCh2 = 0;
                        }


                        if (this.channelInfo3.iNo >= 0)
                        {
                            iCh3 = (byte)(0x80 + this.channelInfo3.iNo); // 通道3
                        }
                        else
                        {
                            iCh3 = 0;
                        }

                        if (this.channelInfo4.iNo >= 0)
                        {
                            iCh4 = (byte)(0x80 + this.channelInfo4.iNo); // 通道4
                        }
                        else
                        {
                            iCh4 = 0;
                        }

                        break;
                    case 1:
                        if (this.channelInfo1.iNo >= 0)
                        {
                            iCh1 = (byte)(0x80 + this.channelInfo1.iNo);// 通道1
                        }
                        else
                        {
                            iCh1 = 0;
                        }
                        // Mode 1 sends the same byte for channels 1 and 2, and
                        // cmbCHMODE_SelectedIndexChanged disables cmbViewCh2 in this mode to
                        // match.
                        iCh2 = iCh1;// 通道2


                        if (this.channelInfo3.iNo >= 0)
                        {
                            iCh3 = (byte)(0x80 + this.channelInfo3.iNo); // 通道3
                        }
                        else
                        {
                            iCh3 = 0;
                        }

                        if (this.channelInfo4.iNo >= 0)
                        {
                            iCh4 = (byte)(0x80 + this.channelInfo4.iNo); // 通道4
                        }
                        else
                        {
                            iCh4 = 0;
                        }

                        break;
                    case 2:
                        if (this.channelInfo1.iNo >= 0)
                        {
                            iCh1 = (byte)(0x80 + this.channelInfo1.iNo);// 通道1
                        }
                        else
                        {
                            iCh1 = 0;
                        }
                        iCh2 = iCh1;// 通道2

                        if (this.channelInfo3.iNo >= 0)
                        {
                            iCh3 = (byte)(0x80 + this.channelInfo3.iNo); // 通道3
                        }
                        else
                        {
                            iCh3 = 0;
                        }

                        // In mode 2 channel 4 follows channel 3, matching the disabled cmbViewCh4.
                        iCh4 = iCh3; // 通道4
                        break;
                    case 3:
                        if (this.channelInfo1.iNo >= 0)
                        {
                            iCh1 = (byte)(0x80 + this.channelInfo1.iNo);// 通道1
                        }
                        else
                        {
                            iCh1 = 0;
                        }
                        iCh2 = 0;// 通道2
                        iCh3 = 0; // 通道3
                        iCh4 = 0; // 通道4
                        break;

                    case 4:
                        if (this.channelInfo1.iNo >= 0)
                        {
                            iCh1 = (byte)(0x80 + this.channelInfo1.iNo);// 通道1
                        }
                        else
                        {
                            iCh1 = 0;
                        }
                        // Mode 4 differs from mode 3 only here, by repeating channel 1 in channel
                        // 2.
                        iCh2 = iCh1;// 通道2
                        iCh3 = 0; // 通道3
                        iCh4 = 0; // 通道4

                        break;
                }

                // Two channel bytes share one register, with the first in the high byte. For
                // example, iCh1 0x83 and iCh2 0x85 give 0x8385.
                datasTrig[2] = (ushort)((iCh1 << 8) + iCh2);
                datasTrig[3] = (ushort)((iCh3 << 8) + iCh4);


                // The trigger object goes in the high byte and the condition in the low byte.
                // These and the threshold come from GlobalVar, not from this form's controls.
                datasTrig[4] = (ushort)((GlobalVar.TriggerObjectA << 8) + GlobalVar.TriggerCondA);//A通道
                datasTrig[5] = GlobalVar.TriggerValueA;//阈值b

                datasTrig[6] = 0;//示波器监控模式
                datasTrig[7] = 0;//示波器监控数据1
                datasTrig[8] = 0;//示波器监控数据2
                datasTrig[9] = 0;//示波器缓存数据舍弃数量
                datasTrig[10] = 1;//轮巡步长

                //写指令
                bool bSendSucceed = false;
                int tryCount = 10;
                int cnt = 0;
                // Up to 10 write attempts, 5 ms apart. If all fail, bSendSucceed stays false and
                // only a log entry records it.
                while (cnt++ < tryCount)
                {
                    if (ModbusCtrl.Instance.WriteDataRegisters(0x320A, datasTrig))
                    {
                        bSendSucceed = true;
                        MyLog.WriteToLogList("Sending trigger collection configuration instruction, successfully writing configuration values to register addresses 0x320A~0x3214");
                        break;
                    }
                    Thread.Sleep(5);
                }


                if (bSendSucceed)
                {
                    // The waiting state and the disabled controls are applied only after a
                    // successful write, so a failed configuration leaves the form usable.
                    GlobalVar.iOsciStatus = 1;
                    this.lblScopeViewStatus.Text = "Waiting for triggering collection...";
                    this.panel_TriggerWaiting.Visible = true; //等待触发
                    this.btnDisCoordinate.Enabled = false;
                    this.btnDisDisCursor.Enabled = false;

                    this.EnabledControls(false, 0); //禁用界面


                    typeRecvData = 0;
                    // The flag must be set before Start, because a thread started with it false
                    // would skip both loops and return at once.
                    bSingleSampRecvData = true;
                    this.SingleSampScopeViewThread = new Thread(SingleSampScopeViewThreadMethed)
                    {
                        IsBackground = true
                    };
                    this.SingleSampScopeViewThread.Start();
                }
                else
                {
                    MyLog.WriteToLogList("Sending trigger collection configuration value [0x320A~0x3214] write instruction failed!");
                }
            }
            else
            {
                // Stop branch: writes 0x02 to 0x3214 up to 10 times with no delay between
                // attempts, then clears the flag the worker checks. The worker then returns
                // without showing data.
                this.skinProgress.Stop();
                this.skinProgress.Visible = false;

                int tryCount = 10;
                int cnt = 0;
                while (cnt++ < tryCount)
                {
                    if (ModbusCtrl.Instance.WriteDataOneRegister(0x3214, 0x02))
                    {
                        break;
                    }
                }


                panel_TriggerWaiting.Visible = false; //等待触发

                this.bSingleSampRecvData = false;

                this.EnabledControls(true, 0);
            }
        }
        #endregion

        #region 示波器接收数据处理

        /// <summary>
        /// 连续采样
        /// </summary>
        private void ContinuousScopeViewThreadMethed()
        {
            // Runs on ContinuousScopeViewThread until bContinuousRecvData is cleared, appending
            // each poll to the four shared queues. UpdateScopeviewTimer is enabled only for the
            // length of the run.
            UpdateScopeviewTimer.Enabled = true;

            countContData = 0;

            while (this.bContinuousRecvData)
            {
                try
                {
                    // iOsciStatus is set to 2 on every pass while running and back to 0 once the
                    // loop ends.
                    GlobalVar.iOsciStatus = 2;
                    ushort[] datasReceved = ModbusCtrl.Instance.GetContinuousSamplingData();
                    if (datasReceved != null)
                    {
                        // 处理新接收的数据
                        int ItemsCount = datasReceved.Length / 4;
                        // Samples arrive interleaved, four words per sample in channel order.
                        // Integer division drops a trailing partial group: 10 words give 2 samples
                        // and the last 2 words are ignored.
                        countContData += ItemsCount;

                        // 处理每个数据项，通道1，通道2，通道3,通道4
                        for (int i = 0; i < ItemsCount; i++)
                        {
                            // 获取当前数据项的四个值
                            ushort ch1 = datasReceved[i * 4];       // 通道1值
                            ushort ch2 = datasReceved[i * 4 + 1];   // 通道2值
                            ushort ch3 = datasReceved[i * 4 + 2];   // 通道3值
                            ushort ch4 = datasReceved[i * 4 + 3];

                            // All four queues are updated inside one lockQueue1 section, so a
                            // reader taking the same lock sees them in step. Each is a sliding
                            // window of at most maxCountQueue values that drops its oldest value
                            // before adding.
                            lock (lockQueue1)
                            {
                                if (this.dataQueue1.Count >= maxCountQueue)
                                {
                                    this.dataQueue1.RemoveAt(0);
                                }
                                this.dataQueue1.Add(ch1);


                                if (this.dataQueue2.Count >= maxCountQueue)
                                {
                                    this.dataQueue2.RemoveAt(0);
                                }
                                this.dataQueue2.Add(ch2);

                                if (this.dataQueue3.Count >= maxCountQueue)
                                {
                                    this.dataQueue3.RemoveAt(0);
                                }
                                this.dataQueue3.Add(ch3);

                                if (this.dataQueue4.Count >= maxCountQueue)
                                {
                                    this.dataQueue4.RemoveAt(0);
                                }
                                this.dataQueue4.Add(ch4);
                            }
                        }
                    }



                    // Polls about every 150 ms. The empty catch keeps the loop alive after any
                    // error, and because the sleep is inside the try, a failing poll is retried
                    // without the delay.
                    Thread.Sleep(150);
                }
                catch
                {

                }
            }

            // After stop, the timer is disabled and the queues are copied under the lock, so the
            // final chart is drawn from a consistent snapshot.
            GlobalVar.iOsciStatus = 0;
            UpdateScopeviewTimer.Enabled = false;

            ushort[] Data1;
            ushort[] Data2;
            ushort[] Data3;
            ushort[] Data4;

            lock (lockQueue1)
            {
                Data1 = this.dataQueue1.ToArray();
                Data2 = this.dataQueue2.ToArray();
                Data3 = this.dataQueue3.ToArray();
                Data4 = this.dataQueue4.ToArray();
            }

            ShowDataScopeview(this.CHMODE, Data1, Data2, Data3, Data4); //界面显示波形图
        }

        /// <summary>
        /// 连续采样数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStartContinuity_Click(object sender, EventArgs e)
        {
            // Toggle keyed on bContinuousRecvData. When idle it writes a 4-word configuration,
            // starts streaming by writing 0x01 to 0x3214 and launches the worker; otherwise it
            // stops streaming.
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBoxHelper.ShowTopMost("Device connection failed！", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            if (!this.bContinuousRecvData)
            {                 
                this.cmbZoomY1.SelectedIndex = 6;
                this.cmbZoomY2.SelectedIndex = 6;

                this.GetCycle();
                this.GetChannelInfo();

                this.MinimumY1 = 0;
                this.MaximumY1 = 10;
                this.MinimumY2 = 0;
                this.MaximumY2 = 10;

                // Unlike the triggered start, this also resets the _lastStable range fields to
                // 0-10.
                this._lastStableY1Min = 0;
                this._lastStableY1Max = 10;
                this._lastStableY2Min = 0;
                this._lastStableY2Max = 10;

                this.dataQueue1.Clear();
                this.dataQueue2.Clear();
                this.dataQueue3.Clear();
                this.dataQueue4.Clear();

                for (int i = 0; i < 4; i++)
                {
                    this.MyChart.Series[i].Points.Clear();
                }


                //写指令
                ushort[] datasTrig = new ushort[4];

                // Word 0 is CHMODE + 6, so modes 0-4 are sent as 6-10, outside the 0-4 range the
                // triggered capture sends. For example, mode 2 becomes 8.
                datasTrig[0] = (byte)(this.CHMODE + 6);

                ushort uCycle;
                // Parsing, the minimum-cycle clamp and xCogTime follow the same rules as in
                // btnStartTrigger_Click, but here they run after the display has already been
                // reset.
                if (!ushort.TryParse(this.txtH32_11.Text.Trim(), out uCycle))
                {
                    MessageBoxHelper.ShowTopMost("Invalid cycle count！", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                this.uH3211 = uCycle;

                ushort maxData = (ushort)((this.dTime / (double)(this.dUsH3209 * 0.001)) + 2);
                if (this.uH3211 < maxData && GlobalVar.mbsBaudRate != 921600)
                {
                    this.uH3211 = maxData;
                    this.txtH32_11.Text = maxData.ToString();
                }

                //每64个数的时间
                xCogTime = this.dUsH3209 * this.uH3211 * 0.001;

                datasTrig[1] = this.uH3211;

                byte iCh1 = 0x00;
                byte iCh2 = 0x00;
                byte iCh3 = 0x00;
                byte iCh4 = 0x00;

                // Channel bytes are built with the same mode mapping as the triggered capture.
                switch (this.CHMODE)
                {
                    case 0:
                        if (this.channelInfo1.iNo >= 0)
                        {
                            iCh1 = (byte)(0x80 + this.channelInfo1.iNo);// 通道1
                        }
                        else
                        {
                            iCh1 = 0;
                        }

                        if (this.channelInfo2.iNo >= 0)
                        {
                            iCh2 = (byte)(0x80 + this.channelInfo2.iNo); // 通道2 
                        }
                        else
                        {
                            iCh2 = 0;
                        }


                        if (this.channelInfo3.iNo >= 0)
                        {
                            iCh3 = (byte)(0x80 + this.channelInfo3.iNo); // 通道3
                        }
                        else
                        {
                            iCh3 = 0;
                        }

                        if (this.channelInfo4.iNo >= 0)
                        {
                            iCh4 = (byte)(0x80 + this.channelInfo4.iNo); // 通道4
                        }
                        else
                        {
                            iCh4 = 0;
                        }

                        break;
                    case 1:
                        if (this.channelInfo1.iNo >= 0)
                        {
                            iCh1 = (byte)(0x80 + this.channelInfo1.iNo);// 通道1
                        }
                        else
                        {
                            iCh1 = 0;
                        }
                        iCh2 = iCh1;// 通道2


                        if (this.channelInfo3.iNo >= 0)
                        {
                            iCh3 = (byte)(0x80 + this.channelInfo3.iNo); // 通道3
                        }
                        else
                        {
                            iCh3 = 0;
                        }

                        if (this.channelInfo4.iNo >= 0)
                        {
                            iCh4 = (byte)(0x80 + this.channelInfo4.iNo); // 通道4
                        }
                        else
                        {
                            iCh4 = 0;
                        }

                        break;
                    case 2:
                        if (this.channelInfo1.iNo >= 0)
                        {
                            iCh1 = (byte)(0x80 + this.channelInfo1.iNo);// 通道1
                        }
                        else
                        {
                            iCh1 = 0;
                        }
                        iCh2 = iCh1;// 通道2

                        if (this.channelInfo3.iNo >= 0)
                        {
                            iCh3 = (byte)(0x80 + this.channelInfo3.iNo); // 通道3
                        }
                        else
                        {
                            iCh3 = 0;
                        }

                        iCh4 = iCh3; // 通道4
                        break;
                    case 3:
                        if (this.channelInfo1.iNo >= 0)
                        {
                            iCh1 = (byte)(0x80 + this.channelInfo1.iNo);// 通道1
                        }
                        else
                        {
                            iCh1 = 0;
                        }
                        iCh2 = 0;// 通道2
                        iCh3 = 0; // 通道3
                        iCh4 = 0; // 通道4
                        break;

                    case 4:
                        if (this.channelInfo1.iNo >= 0)
                        {
                            iCh1 = (byte)(0x80 + this.channelInfo1.iNo);// 通道1
                        }
                        else
                        {
                            iCh1 = 0;
                        }
                        iCh2 = iCh1;// 通道2
                        iCh3 = 0; // 通道3
                        iCh4 = 0; // 通道4

                        break;
                }

                // Packed as in the triggered capture. Only four words are written, so the trigger
                // settings at 0x320E onward are left as they are.
                datasTrig[2] = (ushort)((iCh1 << 8) + iCh2);
                datasTrig[3] = (ushort)((iCh3 << 8) + iCh4);

                //写指令
                bool bSendSucceed = false;
                int tryCount = 10;
                int cnt = 0;
                while (cnt++ < tryCount)
                {
                    if (ModbusCtrl.Instance.WriteDataRegisters(0x320A, datasTrig))
                    {
                        bSendSucceed = true;
                        MyLog.WriteToLogList("Sending continuous acquisition configuration instructions, successfully writing configuration values to register addresses 0x320A~0x320D!");
                        break;
                    }
                    Thread.Sleep(5);
                }

                if (bSendSucceed)  //发送成功
                {
                    //启动连续采集模式
                    if (ModbusCtrl.Instance.WriteDataOneRegister(0x3214, 0x01))
                    {
                        // Streaming is started, the UI locked and the worker launched only after
                        // both writes succeed. GlobalVar.listAddModbusDatas is emptied both at
                        // start and at stop.
                        GlobalVar.listAddModbusDatas.Clear();
                        this.btnDisCoordinate.Enabled = false;
                        this.btnDisDisCursor.Enabled = false;
                        this.EnabledControls(false, 1);
                        // The flag is set before the thread starts, for the same reason as in the
                        // triggered capture.
                        this.bContinuousRecvData = true;
                        typeRecvData = 1;
                        this.ContinuousScopeViewThread = new Thread(ContinuousScopeViewThreadMethed)
                        {
                            IsBackground = true
                        };
                        this.ContinuousScopeViewThread.Start();
                    }
                    else
                    {
                        MyLog.WriteToLogList("Failed to send write command to enable continuous acquisition [0x3214]!");
                    }
                }
                else
                {
                    MyLog.WriteToLogList("Sending continuous collection configuration values [0x320A~0x320D] write command failed!");
                }
            }
            else
            {
                // Stop branch: up to 10 attempts to write 0x02 to 0x3214, then the flag is
                // cleared. The worker ends after its current pass, takes its snapshot and redraws
                // once.
                int tryCount = 10;
                int cnt = 0;
                while (cnt++ < tryCount)
                {
                    if (ModbusCtrl.Instance.WriteDataOneRegister(0x3214, 0x02))
                    {
                        break;
                    }
                }


                this.bContinuousRecvData = false;
                GlobalVar.listAddModbusDatas.Clear();
                this.EnabledControls(true, 1);
            }
        }
        #endregion

        #region 定点到标
        /// <summary>
        /// 定位到标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLocation_Click(object sender, EventArgs e)
        {
            // Presets the view combos by channel number (SelectedValue) for the current mode,
            // setting only the combos that cmbCHMODE_SelectedIndexChanged leaves enabled. A change
            // of selection raises the matching SelectedIndexChanged handler, which refreshes that
            // channelInfo.
            switch (CHMODE)
            {
                case 0:
                    cmbViewCh1.SelectedValue = 0;
                    cmbViewCh2.SelectedValue = 1;
                    cmbViewCh3.SelectedValue = 2;
                    cmbViewCh4.SelectedValue = 4;
                    break;

                case 1:
                    cmbViewCh1.SelectedValue = 2;
                    cmbViewCh3.SelectedValue = 0;
                    cmbViewCh4.SelectedValue = 1;
                    break;

                case 2:
                    cmbViewCh1.SelectedValue = 0;
                    cmbViewCh3.SelectedValue = 2;
                    break;

                case 3:
                    cmbViewCh1.SelectedValue = 0;
                    break;

                case 4:
                    cmbViewCh1.SelectedValue = 0;
                    break;
            }

        }
        #endregion

        #region 速度
        /// <summary>
        /// 速度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSpeed_Click(object sender, EventArgs e)
        {
            // Same preset pattern as btnLocation_Click, with a different set of channel numbers
            // per mode.
            switch (CHMODE)
            {
                case 0:
                    cmbViewCh1.SelectedValue = 3;
                    cmbViewCh2.SelectedValue = 4;
                    cmbViewCh3.SelectedValue = 6;
                    cmbViewCh4.SelectedValue = 7;
                    break;

                case 1:
                    cmbViewCh1.SelectedValue = 3;
                    cmbViewCh3.SelectedValue = 4;
                    cmbViewCh4.SelectedValue = 7;
                    break;

                case 2:
                    cmbViewCh1.SelectedValue = 3;
                    cmbViewCh3.SelectedValue = 4;
                    break;

                case 3:
                    cmbViewCh1.SelectedValue = 3;
                    break;

                case 4:
                    cmbViewCh1.SelectedValue = 3;
                    break;
            }
        }
        #endregion

        #region 力矩
        /// <summary>
        /// 力矩
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTorque_Click(object sender, EventArgs e)
        {
            // Same preset pattern. In mode 0, channel 4 is given -1 instead of a channel number.
            switch (CHMODE)
            {
                case 0:
                    cmbViewCh1.SelectedValue = 6;
                    cmbViewCh2.SelectedValue = 7;
                    cmbViewCh3.SelectedValue = 4;
                    cmbViewCh4.SelectedValue = -1;
                    break;

                case 1:
                    cmbViewCh1.SelectedValue = 6;
                    cmbViewCh3.SelectedValue = 7;
                    cmbViewCh4.SelectedValue = 4;
                    break;

                case 2:
                    cmbViewCh1.SelectedValue = 6;
                    cmbViewCh3.SelectedValue = 7;
                    break;

                case 3:
                    cmbViewCh1.SelectedValue = 6;
                    break;

                case 4:
                    cmbViewCh1.SelectedValue = 6;
                    break;
            }
        }

        #endregion


        #region 关闭连续采集并释放端口
        /// <summary>
        /// 关闭连续采集并保存示波器通道设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmOscilloscope_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Detaches from FrmCursorChangeEvent and closes the cursor form. It then clears both
            // acquisition flags so whichever worker is running leaves its loop.
            EventsFuns.FrmCursorChangeEvent -= OnFrmCursorChangeEvent;

            if (this.frm_cursor != null)
            {
                this.frm_cursor.Close();
            }

            this.bContinuousRecvData = false;
            this.bSingleSampRecvData = false;
            GlobalVar.listAddModbusDatas.Clear();
            #region 保存示波器通道
            //保存示波器循环数
            OperateIniFile.WriteIniData("ScopeChannel", "cyclecount", this.txtH32_11.Text, "./config.ini");
            //保存示波器通道模式
            OperateIniFile.WriteIniData("ScopeChannel", "mode", this.CHMODE.ToString(), "./config.ini");

            // The four channel selections are saved by SelectedIndex, not SelectedValue, in
            // section ScopeChannel of ./config.ini. The raw cycle-count text and the mode are
            // saved alongside them.
            OperateIniFile.WriteIniData("ScopeChannel", "ch1sel", this.cmbViewCh1.SelectedIndex.ToString(), "./config.ini");
            OperateIniFile.WriteIniData("ScopeChannel", "ch2sel", this.cmbViewCh2.SelectedIndex.ToString(), "./config.ini");
            OperateIniFile.WriteIniData("ScopeChannel", "ch3sel", this.cmbViewCh3.SelectedIndex.ToString(), "./config.ini");
            OperateIniFile.WriteIniData("ScopeChannel", "ch4sel", this.cmbViewCh4.SelectedIndex.ToString(), "./config.ini");


            // The stop command, 0x02 to 0x3214, is sent whether or not acquisition was running,
            // with up to 10 attempts. iOsciStatus is then reset to 0.
            int tryCount = 10;
            int cnt = 0;
            while (cnt++ < tryCount)
            {
                if (ModbusCtrl.Instance.WriteDataOneRegister(0x3214, 0x02))
                {
                    break;
                }
            }

            GlobalVar.iOsciStatus = 0;
            #endregion
        }
        #endregion

        #region 示波器选项参数调整
        /// <summary>
        /// 示波器选项参数调整
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbCHMODE_SelectedIndexChanged(object sender, EventArgs e)
        {
            // CHMODE takes the index directly, so the combo's item order must match the mode
            // numbers 0-4 used by the start handlers and presets. Each mode first sets to index 0,
            // then disables, the view combos whose bytes the start handlers copy or zero. Setting
            // SelectedIndex raises that combo's handler, which refreshes its channelInfo unless
            // the bFirst flag is set.
            this.CHMODE = this.cmbCHMODE.SelectedIndex;

            if (CHMODE == 0)
            {
                this.cmbViewCh1.Enabled = true;
                this.cmbViewCh2.Enabled = true;
                this.cmbViewCh3.Enabled = true;
                this.cmbViewCh4.Enabled = true;
            }
            else if (CHMODE == 1)
            {
                this.cmbViewCh1.Enabled = true;
                this.cmbViewCh2.SelectedIndex = 0;
                this.cmbViewCh2.Enabled = false;
                this.cmbViewCh3.Enabled = true;
                this.cmbViewCh4.Enabled = true;
            }
            else if (CHMODE == 2)
            {
                this.cmbViewCh1.Enabled = true;
                this.cmbViewCh2.SelectedIndex = 0;
                this.cmbViewCh2.Enabled = false;
                this.cmbViewCh3.Enabled = true;
                this.cmbViewCh4.SelectedIndex = 0;
                this.cmbViewCh4.Enabled = false;
            }
            else if (CHMODE == 3)
            {
                // Modes 3 and 4 lock the same three combos, matching start handlers that send only
                // channel 1, with mode 4 repeating it in channel 2.
                this.cmbViewCh1.Enabled = true;
                this.cmbViewCh2.SelectedIndex = 0;
                this.cmbViewCh2.Enabled = false;
                this.cmbViewCh3.SelectedIndex = 0;
                this.cmbViewCh3.Enabled = false;
                this.cmbViewCh4.SelectedIndex = 0;
                this.cmbViewCh4.Enabled = false;
            }
            else if (CHMODE == 4)
            {
                this.cmbViewCh1.Enabled = true;
                this.cmbViewCh2.SelectedIndex = 0;
                this.cmbViewCh2.Enabled = false;
                this.cmbViewCh3.SelectedIndex = 0;
                this.cmbViewCh3.Enabled = false;
                this.cmbViewCh4.SelectedIndex = 0;
                this.cmbViewCh4.Enabled = false;
            }
        }


        /// <summary>
        /// Copies the chosen channel's description into channelInfo1. SelectedValue becomes iNo,
        /// and the first entry of GlobalVar.ListAllScopeChannel with that iNO supplies name,
        /// coefficient, sign and a range scaled by the coefficient. Nothing changes while bFirst1
        /// is set.
        /// </summary>
        private void cmbViewCh1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bFirst1)
            {
                return;
            }
            // Convert.ToInt32 turns a null SelectedValue into 0, so a cleared selection looks up
            // channel number 0.
            channelInfo1.iNo = Convert.ToInt32(this.cmbViewCh1.SelectedValue);

            ScopeChannel channel1 = GlobalVar.ListAllScopeChannel.Find(s => s.iNO == channelInfo1.iNo);
            if (channel1 != null)
            {
                channelInfo1.sName = channel1.sName;
                channelInfo1.fCoef = channel1.fCoef;
                channelInfo1.bSign = channel1.bSign;
                // The range is stored in scaled units. For example, iMax 3000 with fCoef 0.1 gives
                // 300.
                channelInfo1.iMax = channel1.iMax * channel1.fCoef;
                channelInfo1.iMin = channel1.iMin * channel1.fCoef;
            }
            else
            {
                // With no matching entry, the channel gets coefficient 1, no sign, and the same
                // 0-10 range the start handlers give the axes.
                channelInfo1.sName = "Null";
                channelInfo1.fCoef = 1;
                channelInfo1.bSign = false;
                channelInfo1.iMax = 10.0;
                channelInfo1.iMin = 0.0;
            }
        }

        /// <summary>
        /// Same lookup as channel 1, filling channelInfo2 from cmbViewCh2 and skipped while bFirst2
        /// is set.
        /// </summary>
        private void cmbViewCh2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bFirst2)
            {
                return;
            }
            channelInfo2.iNo = Convert.ToInt32(this.cmbViewCh2.SelectedValue);
            ScopeChannel channel2 = GlobalVar.ListAllScopeChannel.Find(s => s.iNO == channelInfo2.iNo);
            if (channel2 != null)
            {
                channelInfo2.sName = channel2.sName;
                channelInfo2.fCoef = channel2.fCoef;
                channelInfo2.bSign = channel2.bSign;
                channelInfo2.iMax = channel2.iMax * channel2.fCoef;
                channelInfo2.iMin = channel2.iMin * channel2.fCoef;
            }
            else
            {
                channelInfo2.sName = "Null";
                channelInfo2.fCoef = 1;
                channelInfo2.bSign = false;
                channelInfo2.iMax = 10.0;
                channelInfo2.iMin = 0.0;
            }
        }

        /// <summary>
        /// Same lookup as channel 1, filling channelInfo3 from cmbViewCh3 and skipped while bFirst3
        /// is set.
        /// </summary>
        private void cmbViewCh3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bFirst3)
            {
                return;
            }
            channelInfo3.iNo = Convert.ToInt32(this.cmbViewCh3.SelectedValue);
            ScopeChannel channel3 = GlobalVar.ListAllScopeChannel.Find(s => s.iNO == channelInfo3.iNo);
            if (channel3 != null)
            {
                channelInfo3.sName = channel3.sName;
                channelInfo3.fCoef = channel3.fCoef;
                channelInfo3.bSign = channel3.bSign;
                channelInfo3.iMax = channel3.iMax * channel3.fCoef;
                channelInfo3.iMin = channel3.iMin * channel3.fCoef;
            }
            else
            {
                channelInfo3.sName = "Null";
                channelInfo3.fCoef = 1;
                channelInfo3.bSign = false;
                channelInfo3.iMax = 10.0;
                channelInfo3.iMin = 0.0;
            }
        }

        /// <summary>
        /// Same lookup as channel 1, filling channelInfo4 from cmbViewCh4 and skipped while bFirst4
        /// is set.
        /// </summary>
        private void cmbViewCh4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bFirst4)
            {
                return;
            }
            channelInfo4.iNo = Convert.ToInt32(this.cmbViewCh4.SelectedValue);
            ScopeChannel channel4 = GlobalVar.ListAllScopeChannel.Find(s => s.iNO == channelInfo4.iNo);
            if (channel4 != null)
            {
                channelInfo4.sName = channel4.sName;
                channelInfo4.fCoef = channel4.fCoef;
                channelInfo4.bSign = channel4.bSign;
                channelInfo4.iMax = channel4.iMax * channel4.fCoef;
                channelInfo4.iMin = channel4.iMin * channel4.fCoef;
            }
            else
            {
                channelInfo4.sName = "Null";
                channelInfo4.fCoef = 1;
                channelInfo4.bSign = false;
                channelInfo4.iMax = 10.0;
                channelInfo4.iMin = 0.0;
            }
        }
        #endregion


        /// <summary>
        /// Limits typing in the cycle-count box to digits, Enter and Backspace by replacing any
        /// other character with the null character. The start handlers still reject an empty box or
        /// a value over 65535 through ushort.TryParse.
        /// </summary>
        private void txtH32_11_KeyPress(object sender, KeyPressEventArgs e)
        {
            //只允许输入数字、回车、退格
            if ((e.KeyChar != '\r') && (e.KeyChar != '\b') && !(e.KeyChar >= '0' && e.KeyChar <= '9'))
            {
                e.KeyChar = Convert.ToChar(0);
            }
        }
    }
}
