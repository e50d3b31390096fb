/*
 * Runs the oscilloscope's two capture modes over Modbus: a one-shot triggered capture and a
 * continuous stream. Each start button writes a configuration block at register 0x320A and then
 * starts a background thread. Pressing the same button again stops the capture by writing 2 to
 * 0x3214. The triggered thread polls 0x3215 until it reads 2, then reads 64 blocks into four
 * channel groups, rotates them around the trigger position from 0x3216 and passes them to
 * ShowDataScopeview. The continuous thread appends interleaved four-value groups to the shared
 * dataQueue1..4 lists under lockQueue1. The flags bSingleSampRecvData and bContinuousRecvData are
 * the stop signals that both the buttons and FormClosing clear, and channelInfo1..4 (filled by the
 * channel combo handlers) supply the channel numbers packed into the configuration.
 */
using CCWin.SkinClass;
using CCWin.SkinControl;
using System;
using System.Collections.Generic;
using System.Windows.Forms.DataVisualization.Charting;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Timers;
using ModbusCom;
using Model;
using Common;

namespace ServoDrive
{
    public partial class frmOscilloscope : Form
    {
        // 触发采集线程
        private void SingleSampScopeViewThreadMethed()
        {
            // Any exception ends the capture: the handler below clears the flag, hides the
            // progress UI and re-enables the controls.
            try
            {
                // First phase waits for the device. A read of 1 sleeps 10 ms, while a null read or
                // any other value loops again at once. The loop also ends when the stop button or
                // FormClosing clears the flag.
                while (bSingleSampRecvData)
                {
                    ushort[] arrayHoldRegister = ModbusCtrl.Instance.ReadDatasRegisters((byte)0x03, 0x3215, 1);
                    if (arrayHoldRegister != null)
                    {
                        // 2 in 0x3215 means the device has finished sampling, so block reading can
                        // start.
                        if (arrayHoldRegister[0] == 0x02)
                        {
                            MyLog.WriteToLogList("读取采样完成[H32_21=2]！");
                            break;
                        }
                        else if (arrayHoldRegister[0] == 0x01)
                        {
                            Thread.Sleep(10);
                        }
                    }
                }
                // The wait ended because the flag was cleared, not because sampling finished, so
                // only the waiting panel is hidden and no data is read.
                if (!bSingleSampRecvData)
                {
                    // BeginInvoke is used because this runs on the worker thread, and controls
                    // must be changed on the UI thread.
                    this.BeginInvoke(new Action(() =>
                    {
                        this.panel_TriggerWaiting.Visible = false;
                    }));

                    return;
                }
                // Switches the UI from "waiting for trigger" to "collecting" with the progress bar
                // starting at 0.
                BeginInvoke(new Action(() =>
                {
                    this.lblScopeViewStatus.Text = "正在采集……";
                    this.skinProgress.Visible = true;
                    this.skinProgress.Percentage = 0;
                    this.skinProgress.Start();
                }));

                bool success = false;
                // Counts successfully read blocks and is also the block index passed to
                // GetTriggerSamplingData. A failed read leaves it unchanged, so the same block is
                // requested again.
                int iLastReadMemAddr = 0;
                // The device buffer is read channel by channel: blocks 1–16 go to g1, 17–32 to g2,
                // 33–48 to g3 and 49–64 to g4.
                var g1 = new List<ushort>();
                var g2 = new List<ushort>();
                var g3 = new List<ushort>();
                var g4 = new List<ushort>();
                while (bSingleSampRecvData)
                {
                    ushort[] recvDatas = ModbusCtrl.Instance.GetTriggerSamplingData(iLastReadMemAddr);
                    if (recvDatas != null)
                    {
                        // Incremented before the range tests, so the first block (index 0) gives 1
                        // and lands in g1.
                        iLastReadMemAddr++;
                        // A block shorter than 64 words still counts toward progress and toward
                        // the 64-block total, but its data is dropped, leaving that group short.
                        if (recvDatas.Length >= 64)
                        {
                            // With 64-word blocks, 16 blocks give each group 1024 samples, which
                            // is the length the rotation below walks.
                            if (iLastReadMemAddr <= 16)
                            {
                                g1.AddRange(recvDatas);
                            }
                            else if (iLastReadMemAddr > 16 && iLastReadMemAddr <= 32)
                            {
                                g2.AddRange(recvDatas);
                            }
                            else if (iLastReadMemAddr > 32 && iLastReadMemAddr <= 48)
                            {
                                g3.AddRange(recvDatas);
                            }
                            else if (iLastReadMemAddr > 48)
                            {
                                g4.AddRange(recvDatas);
                            }
                        }

                        // Progress is blocks read / 64 × 100. For example, 16 blocks gives 25.0
                        // and 1 block gives 1.5625, rounded to 1.6.
                        double dPer = (iLastReadMemAddr / (64 * 1.0)) * 100;
                        dPer = Math.Round(dPer, 1);
                        // Invoke is synchronous, so the worker waits for the UI to apply the
                        // percentage before its next read. The value is clamped to 100.
                        this.Invoke(new Action(() =>
                        {
                            if (dPer > 100)
                            {
                                dPer = 100;
                            }
                            this.skinProgress.Percentage = (float)dPer;
                        }));

                        Thread.Sleep(2);//读设备寄存器有等待2ms
                        // Exactly 64 blocks completes the capture. This is the only path that sets
                        // success.
                        if (iLastReadMemAddr == 64)
                        {
                            success = true;
                            MyLog.WriteToLogList("触发采集数据完成！");
                            break;
                        }
                    }
                    else
                    {
                        // No data for this block: wait 50 ms and retry the same index.
                        Thread.Sleep(50);
                    }

                    // Checked after every read attempt so a stop request cancels mid-transfer and
                    // the partial groups are discarded.
                    if (!bSingleSampRecvData)
                    {
                        this.BeginInvoke(new Action(() =>
                        {
                            this.skinProgress.Stop();
                            this.skinProgress.Visible = false;
                            this.panel_TriggerWaiting.Visible = false;
                        }));
                        return;
                    }
                }
                // Reached after success, or when the flag was cleared between the check above and
                // the loop test. In both cases the progress UI is hidden.
                this.BeginInvoke(new Action(() =>
                {
                    this.skinProgress.Stop();
                    this.skinProgress.Visible = false;
                    this.panel_TriggerWaiting.Visible = false;
                }));

                if (success)
                {
                    // Stays 0 if the trigger position read fails, so the data is then shown in
                    // buffer order without rotation.
                    int readTriggerPos = 0;
                    ushort[] arrayHoldRegister1 = ModbusCtrl.Instance.ReadDatasRegisters((byte)0x03, 0x3216, 1);
                    if (arrayHoldRegister1 != null)
                    {
                        readTriggerPos = arrayHoldRegister1[0];
                    }
                    else
                    {
                        MyLog.WriteToLogList("读取示波器缓冲区触发位置[H32_22]失败!");
                    }

                    // The display lists are rebuilt from the four groups for this capture.
                    dataQueue1.Clear();
                    dataQueue2.Clear();
                    dataQueue3.Clear();
                    dataQueue4.Clear();
                    // Rotates each group so it starts at the trigger position. For readTriggerPos
                    // = 300, output index 0 is g[300], index 723 is g[1023], and the second loop
                    // then appends g[0]..g[299]. Short groups simply stop early here.
                    for (int i = readTriggerPos; i < 1024; i++)
                    {
                        if (g1.Count > i)
                        {
                            dataQueue1.Add(g1[i]);
                        }
                        if (g2.Count > i)
                        {
                            dataQueue2.Add(g2[i]);
                        }
                        if (g3.Count > i)
                        {
                            dataQueue3.Add(g3[i]);
                        }
                        if (g4.Count > i)
                        {
                            dataQueue4.Add(g4[i]);
                        }
                    }
                    if (readTriggerPos > 0)
                    {
                        // This loop does no count checks, so it requires every group to hold at
                        // least readTriggerPos samples; otherwise the exception handler ends the
                        // capture.
                        for (int i = 0; i < readTriggerPos; i++)
                        {
                            dataQueue1.Add(g1[i]);
                            dataQueue2.Add(g2[i]);
                            dataQueue3.Add(g3[i]);
                            dataQueue4.Add(g4[i]);
                        }
                    }
                    // Clearing the flag makes the trigger button act as "start" again for the next
                    // capture.
                    bSingleSampRecvData = false;
                    EnabledControls(true);
                    ushort[] weaveFormData1 = dataQueue1.ToArray();
                    ushort[] weaveFormData2 = dataQueue2.ToArray();
                    ushort[] weaveFormData3 = dataQueue3.ToArray();
                    ushort[] weaveFormData4 = dataQueue4.ToArray();
                    // Passes the current channel mode with the four rotated arrays for drawing.
                    ShowDataScopeview(CHMODE, weaveFormData1, weaveFormData2, weaveFormData3, weaveFormData4);
                }
            }
            catch (Exception ex)
            {
                MyLog.WriteToLogList("触发采集读取地址增量数据出现异常：" + ex.ToString());
                this.bSingleSampRecvData = false;
                // Once the form is disposed or has no handle, BeginInvoke cannot be used, so the
                // UI reset is skipped.
                if (this.IsDisposed || !this.IsHandleCreated)
                {
                    return;
                }
                this.BeginInvoke(new Action(() =>
                {
                    skinProgress.Stop();
                    skinProgress.Visible = false;
                    panel_TriggerWaiting.Visible = false;
                }));
                EnabledControls(true);
            }
        }

        // 开始触发
        private void btnStartTrigger_Click(object sender, EventArgs e)
        {
            // Nothing is sent unless the device connection flag is set.
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBoxHelper.ShowTopMost("设备串口未连接成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The button toggles: a false flag starts a capture, a true flag stops the running
            // one.
            if (this.bSingleSampRecvData == false)
            {
                // Resets zoom to index 6 and both Y ranges to 0..10 and clears old data before
                // cycle and channel settings are re-read.
                this.cmbZoomY1.SelectedIndex = 6;
                this.cmbZoomY2.SelectedIndex = 6;
                this.skinProgress.Visible = false;
                this.skinProgress.Percentage = 0;
                GetCycle();
                GetChannelInfo();
                this.MinimumY1 = 0;
                this.MaximumY1 = 10;
                this.MinimumY2 = 0;
                this.MaximumY2 = 10;
                dataQueue1.Clear();
                dataQueue2.Clear();
                dataQueue3.Clear();
                dataQueue4.Clear();
                countContData = 0;
                ushort uParsedH3211;
                // The period count must parse as a ushort (0..65535); otherwise a warning is shown
                // and nothing is written to the device.
                if (!ushort.TryParse(this.txtH32_11.Text.Trim(), out uParsedH3211))
                {
                    MessageBoxHelper.ShowTopMost("采样周期数无效！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                this.uH3211 = uParsedH3211;
                // Minimum period count is dTime / (dUsH3209 × 0.001) + 2, truncated. For example,
                // dTime 20 and dUsH3209 500 give 20 / 0.5 + 2 = 42. A smaller entry is raised to
                // this value and written back to the textbox, except at 921600 baud.
                ushort a1 = (ushort)(dTime / (dUsH3209 * 0.001) + 2);
                if (uH3211 < a1 && GlobalVar.mbsBaudRate != 921600)
                {
                    uH3211 = a1;
                    txtH32_11.Text = a1.ToString();
                }
                // Same example: 500 × 42 × 0.001 gives an xCogTime of 21.
                xCogTime = dUsH3209 * uH3211 * 0.001;
                // Eleven registers 0x320A..0x3214: [0] mode, [1] period count, [2..3] packed
                // channel addresses, [4] trigger object in the high byte and condition in the low
                // byte, [5] trigger value, [6..9] zero, and [10] = 1 into 0x3214, so this single
                // write both configures and starts the capture.
                ushort[] arrayData = new ushort[11];
                arrayData[0] = (byte)CHMODE;
                arrayData[1] = this.uH3211;
                byte iAddr11 = 0, iAddr12 = 0, iAddr13 = 0, iAddr14 = 0;
                // Each slot address is 0x80 + channel number (channel 3 gives 0x83), or 0 when iNo
                // is negative. Modes 1, 2 and 4 copy an address into the paired slot, and modes 3
                // and 4 zero the unused slots.
                switch (CHMODE)
                {
                    case 0x00:
                        iAddr11 = channelInfo1.iNo >= 0 ? (byte)(0x80 + channelInfo1.iNo) : (byte)0x00;
                        iAddr12 = channelInfo2.iNo >= 0 ? (byte)(0x80 + channelInfo2.iNo) : (byte)0x00;
                        iAddr13 = channelInfo3.iNo >= 0 ? (byte)(0x80 + channelInfo3.iNo) : (byte)0x00;
                        iAddr14 = channelInfo4.iNo >= 0 ? (byte)(0x80 + channelInfo4.iNo) : (byte)0x00;
                        break;
                    case 0x01:
                        iAddr11 = channelInfo1.iNo >= 0 ? (byte)(0x80 + channelInfo1.iNo) : (byte)0x00;
                        iAddr12 = iAddr11;
                        iAddr13 = channelInfo3.iNo >= 0 ? (byte)(0x80 + channelInfo3.iNo) : (byte)0x00;
                        iAddr14 = channelInfo4.iNo >= 0 ? (byte)(0x80 + channelInfo4.iNo) : (byte)0x00;
                        break;
                    case 0x02:
                        iAddr11 = channelInfo1.iNo >= 0 ? (byte)(0x80 + channelInfo1.iNo) : (byte)0x00;
                        iAddr12 = iAddr11;
                        iAddr13 = channelInfo3.iNo >= 0 ? (byte)(0x80 + channelInfo3.iNo) : (byte)0x00;
                        iAddr14 = iAddr13;
                        break;
                    case 0x03:
                        iAddr11 = channelInfo1.iNo >= 0 ? (byte)(0x80 + channelInfo1.iNo) : (byte)0x00;
                        iAddr12 = 0x00;
                        iAddr13 = 0x00;
                        iAddr14 = 0x00;
                        break;
                    case 0x04:
                        iAddr11 = channelInfo1.iNo >= 0 ? (byte)(0x80 + channelInfo1.iNo) : (byte)0x00;
                        iAddr12 = iAddr11;
                        iAddr13 = 0x00;
                        iAddr14 = 0x00;
                        break;
                }
                // Two addresses share one register with the first slot in the high byte. For
                // example, 0x83 and 0x84 pack to 0x8384.
                arrayData[2] = (ushort)((iAddr11 << 8) + iAddr12);
                arrayData[3] = (ushort)((iAddr13 << 8) + iAddr14);
                arrayData[4] = (ushort)((GlobalVar.TriggerObjectA << 8) + GlobalVar.TriggerCondA);
                arrayData[5] = GlobalVar.TriggerValueA;
                arrayData[6] = 0;
                arrayData[7] = 0;
                arrayData[8] = 0;
                arrayData[9] = 0;
                arrayData[10] = 0x01;
                bool bFlag = false;
                int counter = 10;
                int index = 0;
                // Up to 10 write attempts, 5 ms apart. The first success ends the loop.
                while (index++ < counter)
                {
                    if (ModbusCtrl.Instance.WriteDataRegisters(0x320A, arrayData))
                    {
                        bFlag = true;
                        MyLog.WriteToLogList(string.Format("发送触发采集配置指令，向寄存器地址0x320A~0x3214写入配置值成功"));
                        break;
                    }
                    Thread.Sleep(5);
                    continue;
                }
                if (bFlag)
                {
                    // iOsciStatus 1 marks a triggered capture; the continuous thread sets 2, and
                    // stopping resets it to 0.
                    GlobalVar.iOsciStatus = 1;
                    this.lblScopeViewStatus.Text = "等待触发采集……";
                    this.panel_TriggerWaiting.Visible = true;
                    this.btnDisCoordinate.Enabled = false;
                    this.btnDisDisCursor.Enabled = false;
                    EnabledControls(false);
                    typeRecvData = 0;
                    // The flag must be set before the thread starts, or its polling loop would
                    // exit immediately.
                    this.bSingleSampRecvData = true;
                    // A background thread, so an unfinished capture does not keep the process
                    // alive on exit.
                    SingleSampScopeViewThread = new Thread(new ThreadStart(SingleSampScopeViewThreadMethed));
                    SingleSampScopeViewThread.IsBackground = true;
                    SingleSampScopeViewThread.Start();
                }
                else
                {
                    // On failure only a log entry is made; the UI stays in its idle state.
                    MyLog.WriteToLogList("发送触发采集配置值[0x320A~0x3214]写入指令失败！");
                }
            }
            else
            {
                // Stop branch: writes 2 to 0x3214 up to 10 times with no delay, then clears the
                // flag so the worker exits at its next check.
                this.skinProgress.Stop();
                this.skinProgress.Visible = false;
                int counter = 10;
                int index = 0;
                while (index++ < counter)
                {
                    if (ModbusCtrl.Instance.WriteDataOneRegister(0x3214, 0x0002))
                    {
                        break;
                    }
                    continue;
                }
                this.panel_TriggerWaiting.Visible = false;
                this.bSingleSampRecvData = false;
                EnabledControls(true);
            }
        }

        // 连续采集线程
        private void ContinuousScopeViewThreadMethed()
        {
            // The refresh timer is enabled for the life of the stream and disabled after the loop
            // ends.
            UpdateScopeviewTimer.Enabled = true;
            countContData = 0;

            while (bContinuousRecvData)
            {
                try
                {
                    // Marks continuous sampling (2) on every pass. After the loop it is reset to
                    // 0.
                    Common.GlobalVar.iOsciStatus = 2;
                    ushort[] recvDatas = ModbusCtrl.Instance.GetContinuousSamplingData();
                    if (recvDatas != null)
                    {
                        // Samples arrive interleaved ch1, ch2, ch3, ch4. Values that do not fill a
                        // whole group are ignored; for example, 10 values give 2 groups and the
                        // last 2 are dropped.
                        int groupCount = recvDatas.Length / 4; // 每组4个值
                        // Running count of four-value groups received since the stream started.
                        countContData += groupCount;
                        for (int i = 0; i < groupCount; i++)
                        {
                            ushort data1 = recvDatas[i * 4 + 0];
                            ushort data2 = recvDatas[i * 4 + 1];
                            ushort data3 = recvDatas[i * 4 + 2];
                            ushort data4 = recvDatas[i * 4 + 3];

                            // lockQueue1 guards all four lists together, so a reader holding the
                            // same lock sees them at equal lengths.
                            lock (lockQueue1)
                            {
                                // Each list is capped at maxCountQueue by dropping its oldest
                                // sample before appending, giving a sliding window of the latest
                                // samples.
                                if (dataQueue1.Count >= maxCountQueue)
                                {
                                    dataQueue1.RemoveAt(0);
                                }
                                dataQueue1.Add(data1);

                                if (dataQueue2.Count >= maxCountQueue)
                                {
                                    dataQueue2.RemoveAt(0);
                                }
                                dataQueue2.Add(data2);
                                if (dataQueue3.Count >= maxCountQueue)
                                {
                                    dataQueue3.RemoveAt(0);
                                }
                                dataQueue3.Add(data3);
                                if (dataQueue4.Count >= maxCountQueue)
                                {
                                    dataQueue4.RemoveAt(0);
                                }
                                dataQueue4.Add(data4);
                            }
                        }
                    }
                    // Polls the device about every 150 ms plus the read time.
                    Thread.Sleep(150);
                }
                catch (Exception ex)
                {
                    // Errors are logged and the loop goes on after 50 ms, so only clearing
                    // bContinuousRecvData ends the stream.
                    MyLog.WriteToLogList(string.Format("连续采集线程异常:{0}", ex.Message));
                    Thread.Sleep(50);
                    continue;
                }
            }
            Common.GlobalVar.iOsciStatus = 0;
            UpdateScopeviewTimer.Enabled = false;
            ushort[] weaveFormData1, weaveFormData2, weaveFormData3, weaveFormData4;
            // Takes a final snapshot under the lock and draws it once the stream has stopped.
            lock (lockQueue1)
            {
                weaveFormData1 = dataQueue1.ToArray();
                weaveFormData2 = dataQueue2.ToArray();
                weaveFormData3 = dataQueue3.ToArray();
                weaveFormData4 = dataQueue4.ToArray();
            }
            this.ShowDataScopeview(CHMODE, weaveFormData1, weaveFormData2, weaveFormData3, weaveFormData4);
        }

        // 开始连续
        private void btnStartContinuity_Click(object sender, EventArgs e)
        {
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBoxHelper.ShowTopMost("设备串口未连接成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Toggle again: a false flag starts streaming, a true flag stops it.
            if (this.bContinuousRecvData == false)
            {
                this.cmbZoomY1.SelectedIndex = 6;
                this.cmbZoomY2.SelectedIndex = 6;
                GetCycle();
                GetChannelInfo();
                this.MinimumY1 = 0;
                this.MaximumY1 = 10;
                this.MinimumY2 = 0;
                this.MaximumY2 = 10;
                // ---- 初始化稳定缓存 ----
                _lastStableY1Min = 0;
                _lastStableY1Max = 10;
                _lastStableY2Min = 0;
                _lastStableY2Max = 10;

                // Everything below is reset before the period count is validated, so an invalid
                // entry still leaves the chart and lists cleared.
                countContData = 0;
                dataQueue1.Clear();
                dataQueue2.Clear();
                dataQueue3.Clear();
                dataQueue4.Clear();
                // Clears the points of chart series 0..3 so the new stream starts on an empty
                // chart.
                for (int i = 0; i < 4; i++)
                {
                    MyChart.Series[i].Points.Clear();
                }
                // 根据模式分配示波器通道
                ushort[] arrayData = new ushort[4];
                // Only four registers (0x320A..0x320D) are written here. Unlike the triggered
                // mode, the run command goes to 0x3214 in a separate write below.
                arrayData[0] = (byte)(CHMODE + 6);   // 模式字 (6/7/8/9/10)
                ushort uParsedH3211;
                if (!ushort.TryParse(this.txtH32_11.Text.Trim(), out uParsedH3211))
                {
                    MessageBoxHelper.ShowTopMost("采样周期数无效！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                this.uH3211 = uParsedH3211;
                // Same minimum period rule as the triggered start. For example, dTime 20 and
                // dUsH3209 500 give 42.
                ushort a1 = (ushort)(dTime / (dUsH3209 * 0.001) + 2);
                if (uH3211 < a1 && GlobalVar.mbsBaudRate != 921600)
                {
                    uH3211 = a1;
                    txtH32_11.Text = a1.ToString();
                }
                xCogTime = dUsH3209 * uH3211 * 0.001;
                arrayData[1] = this.uH3211;
                byte iAddr11 = 0, iAddr12 = 0, iAddr13 = 0, iAddr14 = 0;
                // Same slot address packing as the triggered start: 0x80 + channel number, paired
                // slots duplicated by mode.
                switch (CHMODE)
                {
                    case 0x00:
                        iAddr11 = channelInfo1.iNo >= 0 ? (byte)(0x80 + channelInfo1.iNo) : (byte)0x00;
                        iAddr12 = channelInfo2.iNo >= 0 ? (byte)(0x80 + channelInfo2.iNo) : (byte)0x00;
                        iAddr13 = channelInfo3.iNo >= 0 ? (byte)(0x80 + channelInfo3.iNo) : (byte)0x00;
                        iAddr14 = channelInfo4.iNo >= 0 ? (byte)(0x80 + channelInfo4.iNo) : (byte)0x00;
                        break;
                    case 0x01:
                        iAddr11 = channelInfo1.iNo >= 0 ? (byte)(0x80 + channelInfo1.iNo) : (byte)0x00;
                        iAddr12 = iAddr11;
                        iAddr13 = channelInfo3.iNo >= 0 ? (byte)(0x80 + channelInfo3.iNo) : (byte)0x00;
                        iAddr14 = channelInfo4.iNo >= 0 ? (byte)(0x80 + channelInfo4.iNo) : (byte)0x00;
                        break;
                    case 0x02:
                        iAddr11 = channelInfo1.iNo >= 0 ? (byte)(0x80 + channelInfo1.iNo) : (byte)0x00;
                        iAddr12 = iAddr11;
                        iAddr13 = channelInfo3.iNo >= 0 ? (byte)(0x80 + channelInfo3.iNo) : (byte)0x00;
                        iAddr14 = iAddr13;
                        break;
                    case 0x03:
                        iAddr11 = channelInfo1.iNo >= 0 ? (byte)(0x80 + channelInfo1.iNo) : (byte)0x00;
                        iAddr12 = 0x00;
                        iAddr13 = 0x00;
                        iAddr14 = 0x00;
                        break;
                    case 0x04:
                        iAddr11 = channelInfo1.iNo >= 0 ? (byte)(0x80 + channelInfo1.iNo) : (byte)0x00;
                        iAddr12 = iAddr11;
                        iAddr13 = 0x00;
                        iAddr14 = 0x00;
                        break;
                }
                arrayData[2] = (ushort)((iAddr11 << 8) + iAddr12);
                arrayData[3] = (ushort)((iAddr13 << 8) + iAddr14);

                bool bFlag = false;
                int counter = 10;
                int index = 0;
                // Up to 10 configuration write attempts, 5 ms apart.
                while (index++ < counter)
                {
                    if (ModbusCtrl.Instance.WriteDataRegisters(0x320A, arrayData))
                    {
                        bFlag = true;
                        MyLog.WriteToLogList(string.Format("发送连续采集配置指令，向寄存器地址0x320A~0x320D写入配置值成功"));
                        break;
                    }
                    Thread.Sleep(5);
                    continue;
                }
                if (bFlag)
                {
                    // The start command is written once with no retry. If it fails the stream is
                    // not started and only a log entry is made.
                    if (ModbusCtrl.Instance.WriteDataOneRegister(0x3214, 0x0001))
                    {
                        GlobalVar.listAddModbusDatas.Clear();
                        this.btnDisCoordinate.Enabled = false;
                        this.btnDisDisCursor.Enabled = false;
                        EnabledControls(false, 1);
                        // The flag is set before the thread starts so its receive loop runs.
                        // typeRecvData = 1 marks continuous data, while the triggered start sets
                        // 0.
                        this.bContinuousRecvData = true;
                        typeRecvData = 1;
                        ContinuousScopeViewThread = new Thread(new ThreadStart(ContinuousScopeViewThreadMethed));
                        ContinuousScopeViewThread.IsBackground = true;
                        ContinuousScopeViewThread.Start();
                    }
                    else
                    {
                        MyLog.WriteToLogList("发送启动连续采集使能[0x3214]写入指令失败！");
                    }
                }
                else
                {
                    MyLog.WriteToLogList("发送连续采集配置值[0x320A~0x320D]写入指令失败！");
                }
            }
            else
            {
                // Stop branch: clearing the flag first lets the worker leave its loop and draw the
                // final snapshot, then 2 is written to 0x3214 up to 10 times.
                bContinuousRecvData = false;
                GlobalVar.listAddModbusDatas.Clear();
                int counter = 10;
                int index = 0;
                while (index++ < counter)
                {
                    if (ModbusCtrl.Instance.WriteDataOneRegister(0x3214, 0x0002))
                    {
                        break;
                    }
                    continue;
                }
                EnabledControls(true, 1);
            }
        }

        // 定位
        private void btnLocation_Click(object sender, EventArgs e)
        {
            // Presets the channel combos for the current mode through SelectedValue, which raises
            // the channel handlers whenever the selection changes. Combos disabled in the current
            // mode are left alone, so mode 1 skips ch2 and modes 3 and 4 set only ch1. Any other
            // mode does nothing.
            switch (CHMODE)
            {
                case 0:
                    this.cmbViewCh1.SelectedValue = 0;
                    this.cmbViewCh2.SelectedValue = 1;
                    this.cmbViewCh3.SelectedValue = 2;
                    this.cmbViewCh4.SelectedValue = 4;
                    break;
                case 1:
                    this.cmbViewCh1.SelectedValue = 2;
                    this.cmbViewCh3.SelectedValue = 0;
                    this.cmbViewCh4.SelectedValue = 1;
                    break;
                case 2:
                    this.cmbViewCh1.SelectedValue = 0;
                    this.cmbViewCh3.SelectedValue = 2;
                    break;
                case 3:
                    this.cmbViewCh1.SelectedValue = 0;
                    break;
                case 4:
                    this.cmbViewCh1.SelectedValue = 0;
                    break;
                default:
                    return;
            }
        }
        // 速度
        private void btnSpeed_Click(object sender, EventArgs e)
        {
            // Same pattern as the location preset, with a different set of channel numbers per
            // mode.
            switch (CHMODE)
            {
                case 0:
                    this.cmbViewCh1.SelectedValue = 3;
                    this.cmbViewCh2.SelectedValue = 4;
                    this.cmbViewCh3.SelectedValue = 6;
                    this.cmbViewCh4.SelectedValue = 7;
                    break;
                case 1:
                    this.cmbViewCh1.SelectedValue = 3;
                    this.cmbViewCh3.SelectedValue = 4;
                    this.cmbViewCh4.SelectedValue = 7;
                    break;
                case 2:
                    this.cmbViewCh1.SelectedValue = 3;
                    this.cmbViewCh3.SelectedValue = 4;
                    break;
                case 3:
                    this.cmbViewCh1.SelectedValue = 3;
                    break;
                case 4:
                    this.cmbViewCh1.SelectedValue = 3;
                    break;
                default:
                    return;
            }
        }
        // 转矩
        private void btnTorque_Click(object sender, EventArgs e)
        {
            // Same pattern. In mode 0 channel 4 is set to the value -1.
            switch (CHMODE)
            {
                case 0:
                    this.cmbViewCh1.SelectedValue = 6;
                    this.cmbViewCh2.SelectedValue = 7;
                    this.cmbViewCh3.SelectedValue = 4;
                    this.cmbViewCh4.SelectedValue = -1;
                    break;
                case 1:
                    this.cmbViewCh1.SelectedValue = 6;
                    this.cmbViewCh3.SelectedValue = 7;
                    this.cmbViewCh4.SelectedValue = 4;
                    break;
                case 2:
                    this.cmbViewCh1.SelectedValue = 6;
                    this.cmbViewCh3.SelectedValue = 7;
                    break;
                case 3:
                    this.cmbViewCh1.SelectedValue = 6;
                    break;
                case 4:
                    this.cmbViewCh1.SelectedValue = 6;
                    break;
                default:
                    return;
            }
        }
        private void frmOscilloscope_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unsubscribes first so no cursor events reach the closing form, then closes the
            // cursor window if it exists.
            EventsFuns.FrmCursorChangeEvent -= OnFrmCursorChangeEvent;
            if (frm_cursor != null)
            {
                frm_cursor.Close();
            }
            // Clearing both flags makes any running capture thread leave its loop.
            bContinuousRecvData = false;
            bSingleSampRecvData = false;
            GlobalVar.listAddModbusDatas.Clear();
            // Saves the period count, mode and the four channel combo indices to the ScopeChannel
            // section of ./config.ini.
            Common.OperateIniFile.WriteIniData("ScopeChannel", "cyclecount", this.txtH32_11.Text, "./config.ini");
            Common.OperateIniFile.WriteIniData("ScopeChannel", "mode", CHMODE.ToString(), "./config.ini");
            Common.OperateIniFile.WriteIniData("ScopeChannel", "ch1sel", this.cmbViewCh1.SelectedIndex.ToString(), "./config.ini");
            Common.OperateIniFile.WriteIniData("ScopeChannel", "ch2sel", this.cmbViewCh2.SelectedIndex.ToString(), "./config.ini");
            Common.OperateIniFile.WriteIniData("ScopeChannel", "ch3sel", this.cmbViewCh3.SelectedIndex.ToString(), "./config.ini");
            Common.OperateIniFile.WriteIniData("ScopeChannel", "ch4sel", this.cmbViewCh4.SelectedIndex.ToString(), "./config.ini");
            int counter = 10;
            int index = 0;
            // Sends the stop command (2 to 0x3214) up to 10 times, whether or not a capture is
            // running.
            while (index++ < counter)
            {
                if (ModbusCtrl.Instance.WriteDataOneRegister(0x3214, 0x0002))
                {
                    break;
                }
                continue;
            }
            GlobalVar.iOsciStatus = 0;
        }

        private void cmbCHMODE_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The mode number is the combo index. The start handlers use it both as the mode word
            // and to decide which slot addresses are paired.
            CHMODE = this.cmbCHMODE.SelectedIndex;
            if (CHMODE == 0) // 1+1+1+1
            {
                this.cmbViewCh1.Enabled = true;
                this.cmbViewCh2.Enabled = true;
                this.cmbViewCh3.Enabled = true;
                this.cmbViewCh4.Enabled = true;
            }
            else if (CHMODE == 1) // 2+1+1
            {
                this.cmbViewCh1.Enabled = true;
                // In the paired modes the combos for merged slots are reset to index 0 and
                // disabled. Modes 3 and 4 give the same combo state and differ only in address
                // packing, where mode 4 copies slot 1 into slot 2.
                this.cmbViewCh2.SelectedIndex = 0;
                this.cmbViewCh2.Enabled = false;
                this.cmbViewCh3.Enabled = true;
                this.cmbViewCh4.Enabled = true;
            }
            else if (CHMODE == 2) // 2+2
            {
                this.cmbViewCh1.Enabled = true;
                this.cmbViewCh2.SelectedIndex = 0;
                this.cmbViewCh2.Enabled = false;
                this.cmbViewCh3.Enabled = true;
                this.cmbViewCh4.SelectedIndex = 0;
                this.cmbViewCh4.Enabled = false;
            }
            else if (CHMODE == 3) // 3
            {
                this.cmbViewCh1.Enabled = true;
                this.cmbViewCh2.SelectedIndex = 0;
                this.cmbViewCh2.Enabled = false;
                this.cmbViewCh3.SelectedIndex = 0;
                this.cmbViewCh3.Enabled = false;
                this.cmbViewCh4.SelectedIndex = 0;
                this.cmbViewCh4.Enabled = false;
            }
            else if (CHMODE == 4) // 2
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
        // 添加通道选择事件处理程序
        private void cmbViewCh1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While bFirst1 is true the handler does nothing, so channelInfo1 keeps its current
            // values.
            if (bFirst1)
                return;
            // Looks up the chosen channel number in GlobalVar.ListAllScopeChannel. Limits are
            // scaled by the coefficient; for example, iMax 3000 with fCoef 0.1 becomes 300.
            channelInfo1.iNo = Convert.ToInt32(this.cmbViewCh1.SelectedValue);
            ScopeChannel scopeChannel1 = GlobalVar.ListAllScopeChannel.Find(s => s.iNO == channelInfo1.iNo);
            if (scopeChannel1 != null)
            {
                channelInfo1.sName = scopeChannel1.sName;
                channelInfo1.fCoef = scopeChannel1.fCoef;
                channelInfo1.bSign = scopeChannel1.bSign;
                channelInfo1.iMax = scopeChannel1.iMax * scopeChannel1.fCoef;
                channelInfo1.iMin = scopeChannel1.iMin * scopeChannel1.fCoef;
            }
            else
            {
                // No matching channel: placeholder name "Null", coefficient 1, unsigned, range
                // 0..10.
                channelInfo1.sName = "Null";
                channelInfo1.fCoef = 1;
                channelInfo1.bSign = false;
                channelInfo1.iMax = 10;
                channelInfo1.iMin = 0;
            }
        }
        private void cmbViewCh2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same as the channel 1 handler, for channelInfo2 and gated by bFirst2.
            if (bFirst2)
                return;
            channelInfo2.iNo = Convert.ToInt32(this.cmbViewCh2.SelectedValue);
            ScopeChannel scopeChannel2 = GlobalVar.ListAllScopeChannel.Find(s => s.iNO == channelInfo2.iNo);
            if (scopeChannel2 != null)
            {
                channelInfo2.sName = scopeChannel2.sName;
                channelInfo2.fCoef = scopeChannel2.fCoef;
                channelInfo2.bSign = scopeChannel2.bSign;
                channelInfo2.iMax = scopeChannel2.iMax * scopeChannel2.fCoef;
                channelInfo2.iMin = scopeChannel2.iMin * scopeChannel2.fCoef;
            }
            else
            {
                channelInfo2.sName = "Null";
                channelInfo2.fCoef = 1;
                channelInfo2.bSign = false;
                channelInfo2.iMax = 10;
                channelInfo2.iMin = 0;
            }
        }
        private void cmbViewCh3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same as the channel 1 handler, for channelInfo3 and gated by bFirst3.
            if (bFirst3)
                return;
            channelInfo3.iNo = Convert.ToInt32(this.cmbViewCh3.SelectedValue);
            ScopeChannel scopeChannel3 = GlobalVar.ListAllScopeChannel.Find(s => s.iNO == channelInfo3.iNo);
            if (scopeChannel3 != null)
            {
                channelInfo3.sName = scopeChannel3.sName;
                channelInfo3.fCoef = scopeChannel3.fCoef;
                channelInfo3.bSign = scopeChannel3.bSign;
                channelInfo3.iMax = scopeChannel3.iMax * scopeChannel3.fCoef;
                channelInfo3.iMin = scopeChannel3.iMin * scopeChannel3.fCoef;
            }
            else
            {
                channelInfo3.sName = "Null";
                channelInfo3.fCoef = 1;
                channelInfo3.bSign = false;
                channelInfo3.iMax = 10;
                channelInfo3.iMin = 0;
            }
        }
        private void cmbViewCh4_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same as the channel 1 handler, for channelInfo4 and gated by bFirst4.
            if (bFirst4)
                return;
            channelInfo4.iNo = Convert.ToInt32(this.cmbViewCh4.SelectedValue);
            ScopeChannel scopeChannel4 = GlobalVar.ListAllScopeChannel.Find(s => s.iNO == channelInfo4.iNo);
            if (scopeChannel4 != null)
            {
                channelInfo4.sName = scopeChannel4.sName;
                channelInfo4.fCoef = scopeChannel4.fCoef;
                channelInfo4.bSign = scopeChannel4.bSign;
                channelInfo4.iMax = scopeChannel4.iMax * scopeChannel4.fCoef;
                channelInfo4.iMin = scopeChannel4.iMin * scopeChannel4.fCoef;
            }
            else
            {
                channelInfo4.sName = "Null";
                channelInfo4.fCoef = 1;
                channelInfo4.bSign = false;
                channelInfo4.iMax = 10;
                channelInfo4.iMin = 0;
            }
        }

        private void txtH32_11_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != 8 && e.KeyChar != 13)//再此处我们仅可以输入数字，13是回车，8是删除
            {
                // Replacing KeyChar with character 0 discards the keystroke, so only digits,
                // backspace and enter reach the textbox; the start handlers still check the value
                // with TryParse.
                if (e.KeyChar < '0' || e.KeyChar > '9')
                {
                    e.KeyChar = Convert.ToChar(0);
                }
            }
        }
    }
}
