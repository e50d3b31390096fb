/*
 * Turns raw 16-bit sample words from four oscilloscope channels into scaled values and plots them
 * on a WinForms Chart, either as time traces or as FFT magnitude spectra. The mode (0–4) picks
 * which channels are drawn. In modes 1, 2 and 4 channel 1 builds 32-bit values from two words and
 * borrows channel 2's words, and in mode 2 channel 3 does the same with channel 4's; typeRecvData
 * decides how those words pair up. Both methods share form state: channelInfo1–4 (iNo below zero
 * disables a channel, bSign, fCoef), running extremes MinimumY1/MaximumY1/MinimumY2/MaximumY2 that
 * they only widen, the padded NowMaximum/NowMinimum bounds, lenHalfY1/lenHalfY2, and countContData
 * and xCogTime for the time axis. Channels 1 and 2 scale the primary Y axis, channels 3 and 4 the
 * secondary Y2 axis.
 */
using CCWin.SkinControl;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Numerics;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ServoDriveEN
{
    public partial class frmOscilloscope : Form
    {
        /// <summary>
        /// Draws one block of time-domain samples: scales each enabled channel, widens the shared
        /// extremes, pads them into axis bounds and rebinds the chart series. The axes are only
        /// rescaled when a bound moves by more than 15%, so the trace does not jump on every frame.
        /// </summary>
        private void ShowDataScopeview(int mode, ushort[] dataCh1, ushort[] dataCh2, ushort[] dataCh3, ushort[] dataCh4)
        {
            // Modes outside 0–4 draw nothing and leave the chart and the extremes unchanged.
            if (mode < 0 || mode > 4)
                return;

            // 如果在UI线程之外调用，则切换到UI线程执行
            if (MyChart.InvokeRequired)
            {
                // Invoke blocks until the UI thread has run the same call with the same arrays, so
                // everything below always runs on the UI thread; the caller's thread then returns
                // here and does nothing more.
                MyChart.Invoke(new Action(() => { ShowDataScopeview(mode, dataCh1, dataCh2, dataCh3, dataCh4); }));
                return;
            }

            // A null channel array makes the Length reads below throw, which lands in the catch
            // and is logged instead of drawn.
            try
            {
                int lenData1 = dataCh1.Length;
                int lenData2 = dataCh2.Length;
                int lenData3 = dataCh3.Length;
                int lenData4 = dataCh4.Length;
                // Every channel is cut to the shortest array, so all series share one X list; for
                // example lengths 100, 100, 98 and 100 give 98 rows and the last two words of the
                // longer arrays are ignored.
                int dataRows = Math.Min(lenData1, Math.Min(lenData2, Math.Min(lenData3, lenData4)));

                // Nothing is drawn and no axis changes when any array is empty.
                if (dataRows == 0)
                    return;

                // cnt counts channels that feed the Y axis and cntY2 those that feed Y2; an axis
                // is only rescaled when its count is above zero.
                int cnt = 0;
                int cntY2 = 0;

                // A disabled channel, or one the mode does not use, keeps this array at all zeros.
                double[] dbData1 = new double[dataRows];
                if (channelInfo1.iNo >= 0)
                {
                    // 16-bit path: the cast picks how the raw word is read, e.g. 0xFFFF becomes -1
                    // when bSign is set and 65535 otherwise, then fCoef scales it.
                    if (mode == 0 || mode == 3)
                    {
                        for (int i = 0; i < dataRows; i++)
                        {
                            if (channelInfo1.bSign)
                                dbData1[i] = (short)dataCh1[i] * channelInfo1.fCoef;
                            else
                                dbData1[i] = (ushort)dataCh1[i] * channelInfo1.fCoef;

                            // The extremes are fields that this method only widens and never
                            // resets, so the axis range covers every value seen since they were
                            // last set elsewhere.
                            if (dbData1[i] < MinimumY1)
                            {
                                MinimumY1 = dbData1[i];
                            }

                            if (dbData1[i] > MaximumY1)
                            {
                                MaximumY1 = dbData1[i];
                            }
                        }
                    }
                    else
                    {
                        // With typeRecvData 0 each channel array holds consecutive word pairs, low
                        // word first; the first half of the trace comes from channel 1's pairs and
                        // the second half from channel 2's.
                        if (typeRecvData == 0)
                        {
                            // Only dataRows / 2 pairs fit per source, so with an odd row count
                            // such as 5, indices 0–1 come from channel 1, 2–3 from channel 2, and
                            // index 4 stays 0 and is not counted in the extremes.
                            for (int i = 0; i < dataRows / 2; i++)
                            {
                                // The ushort words are promoted to int and the high word is
                                // shifted into the top 16 bits. For low 0x0001 and high 0xFFFF the
                                // sum is -65535 as int, while the uint cast reads the same bits as
                                // 4294901761, both then scaled by fCoef.
                                if (channelInfo1.bSign)
                                    dbData1[i] = (int)(dataCh1[i * 2] + (dataCh1[i * 2 + 1] << 16)) * channelInfo1.fCoef;
                                else
                                    dbData1[i] = (uint)(dataCh1[i * 2] + (dataCh1[i * 2 + 1] << 16)) * channelInfo1.fCoef;

                                if (dbData1[i] < MinimumY1)
                                {
                                    MinimumY1 = dbData1[i];
                                }

                                if (dbData1[i] > MaximumY1)
                                {
                                    MaximumY1 = dbData1[i];
                                }
                            }

                            // The second half is written from offset dataRows / 2 so it follows
                            // channel 1's values in time order.
                            for (int i = 0; i < dataRows / 2; i++)
                            {
                                if (channelInfo1.bSign)
                                    dbData1[dataRows / 2 + i] = (int)(dataCh2[i * 2] + (dataCh2[i * 2 + 1] << 16)) * channelInfo1.fCoef;
                                else
                                    dbData1[dataRows / 2 + i] = (uint)(dataCh2[i * 2] + (dataCh2[i * 2 + 1] << 16)) * channelInfo1.fCoef;

                                if (dbData1[dataRows / 2 + i] < MinimumY1)
                                {
                                    MinimumY1 = dbData1[dataRows / 2 + i];
                                }

                                if (dbData1[dataRows / 2 + i] > MaximumY1)
                                {
                                    MaximumY1 = dbData1[dataRows / 2 + i];
                                }
                            }
                        }
                        else
                        {
                            // Otherwise word i of channel 1 is the low half and word i of channel
                            // 2 the high half, giving one 32-bit value per row.
                            for (int i = 0; i < dataRows; i++)
                            {
                                if (channelInfo1.bSign)
                                    dbData1[i] = (int)(dataCh1[i] + (dataCh2[i] << 16)) * channelInfo1.fCoef;
                                else
                                    dbData1[i] = (uint)(dataCh1[i] + (dataCh2[i] << 16)) * channelInfo1.fCoef;

                                if (dbData1[i] < MinimumY1)
                                {
                                    MinimumY1 = dbData1[i];
                                }

                                if (dbData1[i] > MaximumY1)
                                {
                                    MaximumY1 = dbData1[i];
                                }
                            }
                        }
                    }

                    // Channel 1 counts for the Y axis in every mode once it is enabled, because
                    // one of the three paths above always fills it.
                    cnt++;
                }

                double[] dbData2 = new double[dataRows];
                if (channelInfo2.iNo >= 0)
                {
                    // Channel 2 is only drawn in mode 0; in the other modes its words are either
                    // merged into channel 1 or unused, and dbData2 stays zeros.
                    if (mode == 0)
                    {
                        for (int i = 0; i < dataRows; i++)
                        {
                            if (channelInfo2.bSign)
                                dbData2[i] = (short)dataCh2[i] * channelInfo2.fCoef;
                            else
                                dbData2[i] = (ushort)dataCh2[i] * channelInfo2.fCoef;

                            if (dbData2[i] < MinimumY1)
                            {
                                MinimumY1 = dbData2[i];
                            }

                            if (dbData2[i] > MaximumY1)
                            {
                                MaximumY1 = dbData2[i];
                            }
                        }

                        cnt++;
                    }
                }

                double[] dbData3 = new double[dataRows];
                if (channelInfo3.iNo >= 0)
                {
                    // Channel 3 uses 16-bit samples in modes 0 and 1 and feeds the Y2 extremes
                    // instead of Y1.
                    if (mode == 0 || mode == 1)
                    {
                        for (int i = 0; i < dataRows; i++)
                        {
                            if (channelInfo3.bSign)
                                dbData3[i] = (short)dataCh3[i] * channelInfo3.fCoef;
                            else
                                dbData3[i] = (ushort)dataCh3[i] * channelInfo3.fCoef;

                            if (dbData3[i] < MinimumY2)
                            {
                                MinimumY2 = dbData3[i];
                            }

                            if (dbData3[i] > MaximumY2)
                            {
                                MaximumY2 = dbData3[i];
                            }
                        }

                    }
                    else if (mode == 2)
                    {
                        // Mode 2 builds 32-bit channel 3 values from channels 3 and 4, with the
                        // same pairing rules and odd-length behaviour as channel 1.
                        if (typeRecvData == 0)
                        {
                            for (int i = 0; i < dataRows / 2; i++)
                            {
                                if (channelInfo3.bSign)
                                    dbData3[i] = (int)(dataCh3[i * 2] + (dataCh3[i * 2 + 1] << 16)) * channelInfo3.fCoef;
                                else
                                    dbData3[i] = (uint)(dataCh3[i * 2] + (dataCh3[i * 2 + 1] << 16)) * channelInfo3.fCoef;

                                if (dbData3[i] < MinimumY2)
                                {
                                    MinimumY2 = dbData3[i];
                                }

                                if (dbData3[i] > MaximumY2)
                                {
                                    MaximumY2 = dbData3[i];
                                }
                            }

                            for (int i = 0; i < dataRows / 2; i++)
                            {
                                if (channelInfo3.bSign)
                                    dbData3[dataRows / 2 + i] = (int)(dataCh4[i * 2] + (dataCh4[i * 2 + 1] << 16)) * channelInfo3.fCoef;
                                else
                                    dbData3[dataRows / 2 + i] = (uint)(dataCh4[i * 2] + (dataCh4[i * 2 + 1] << 16)) * channelInfo3.fCoef;

                                if (dbData3[dataRows / 2 + i] < MinimumY2)
                                {
                                    MinimumY2 = dbData3[dataRows / 2 + i];
                                }

                                if (dbData3[dataRows / 2 + i] > MaximumY2)
                                {
                                    MaximumY2 = dbData3[dataRows / 2 + i];
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < dataRows; i++)
                            {
                                if (channelInfo3.bSign)
                                    dbData3[i] = (int)(dataCh3[i] + (dataCh4[i] << 16)) * channelInfo3.fCoef;
                                else
                                    dbData3[i] = (uint)(dataCh3[i] + (dataCh4[i] << 16)) * channelInfo3.fCoef;

                                if (dbData3[i] < MinimumY2)
                                {
                                    MinimumY2 = dbData3[i];
                                }

                                if (dbData3[i] > MaximumY2)
                                {
                                    MaximumY2 = dbData3[i];
                                }
                            }
                        }
                    }
                    // This counter sits outside the mode checks, so an enabled channel 3 counts
                    // for Y2 in every mode, unlike channel 4 whose counter is inside its mode
                    // check.
                    cntY2++;
                }

                double[] dbData4 = new double[dataRows];
                if (channelInfo4.iNo >= 0)
                {
                    // Channel 4 is drawn only in modes 0 and 1, as 16-bit samples on the Y2 axis.
                    if (mode == 0 || mode == 1)
                    {
                        for (int i = 0; i < dataRows; i++)
                        {
                            if (channelInfo4.bSign)
                                dbData4[i] = (short)dataCh4[i] * channelInfo4.fCoef;
                            else
                                dbData4[i] = (ushort)dataCh4[i] * channelInfo4.fCoef;

                            if (dbData4[i] < MinimumY2)
                            {
                                MinimumY2 = dbData4[i];
                            }

                            if (dbData4[i] > MaximumY2)
                            {
                                MaximumY2 = dbData4[i];
                            }
                        }

                        cntY2++;
                    }
                }

                // X values are sample indices times xCogTime, placed so the last row lines up with
                // the running sample count.
                List<double> listTimes = new List<double>();
                long iStartData = 0;
                // For example countContData 1000 and 200 rows start the axis at index 800, so
                // points sit at 800·xCogTime through 999·xCogTime; with fewer samples counted than
                // rows the axis starts at 0.
                if (countContData > dataRows)
                    iStartData = this.countContData - dataRows;

                for (int i = 0; i < dataRows; i++)
                {
                    listTimes.Add((iStartData + i) * this.xCogTime);
                }

                // The Y bounds start from the raw extremes and get 10% padding on each side only
                // when the span is larger than 10.
                double lenData = MaximumY1 - MinimumY1;
                NowMaximumY1 = MaximumY1;
                NowMinimumY1 = MinimumY1;
                // For example a minimum of 20 and a maximum of 120 give span 100 and bounds 10 and
                // 130; the int cast truncates toward zero.
                if (lenData > 10)
                {
                    NowMaximumY1 = (int)(MaximumY1 + Math.Abs((lenData) * 0.1));
                    // Padding may not carry a bound across zero: a minimum of 5 with a maximum of
                    // 100 would pad to (int)-4.5 = -4, and this is clamped back to 0.
                    if (MaximumY1 < 0 && NowMaximumY1 > 0) NowMaximumY1 = 0;
                    NowMinimumY1 = (int)(MinimumY1 - Math.Abs((lenData) * 0.1));
                    if (MinimumY1 > 0 && NowMinimumY1 < 0) NowMinimumY1 = 0;
                }
                // Half of the padded Y span is stored on the form for other code to use.
                this.lenHalfY1 = Math.Abs((NowMaximumY1 - NowMinimumY1) / 2.0);

                // The change is measured against the last applied bounds, relative to their size
                // plus 1 so a zero bound cannot divide by zero. For example a last maximum of 100
                // and a new one of 120 give 20/101 ≈ 0.198, which redraws the axis; 110 gives
                // about 0.099, which does not.
                bool bUpdateY1 = Math.Abs(NowMaximumY1 - _lastStableY1Max) / (Math.Abs(_lastStableY1Max) + 1) > 0.15 ||
                                 Math.Abs(NowMinimumY1 - _lastStableY1Min) / (Math.Abs(_lastStableY1Min) + 1) > 0.15;

                // Y2轴范围计算
                lenData = MaximumY2 - MinimumY2;
                // The Y2 bounds are padded, clamped at zero and halved with exactly the same rules
                // as the Y axis above.
                NowMaximumY2 = MaximumY2;
                NowMinimumY2 = MinimumY2;
                if (lenData > 10)
                {
                    NowMaximumY2 = (int)(MaximumY2 + Math.Abs((lenData) * 0.1));
                    if (MaximumY2 < 0 && NowMaximumY2 > 0) NowMaximumY2 = 0;
                    NowMinimumY2 = (int)(MinimumY2 - Math.Abs((lenData) * 0.1));
                    if (MinimumY2 > 0 && NowMinimumY2 < 0) NowMinimumY2 = 0;
                }
                this.lenHalfY2 = Math.Abs((NowMaximumY2 - NowMinimumY2) / 2.0);

                // Y2 uses the same 15% threshold, tracked against its own last applied bounds.
                bool bUpdateY2 = Math.Abs(NowMaximumY2 - _lastStableY2Max) / (Math.Abs(_lastStableY2Max) + 1) > 0.15 ||
                                 Math.Abs(NowMinimumY2 - _lastStableY2Min) / (Math.Abs(_lastStableY2Min) + 1) > 0.15;

                // All chart changes are made under _chartUpdateLocker, so any other code holding
                // the same lock cannot interleave with this update.
                lock (_chartUpdateLocker)
                {
                    // The last stable bounds are only stored when applied, so small changes add up
                    // until together they pass the 15% mark and then trigger one rescale.
                    if (bUpdateY1 && cnt > 0)
                    {
                        MyChart.ChartAreas[0].AxisY.Minimum = NowMinimumY1;
                        MyChart.ChartAreas[0].AxisY.Maximum = NowMaximumY1;
                        // Ten grid steps across the axis, e.g. bounds 10 to 130 give an interval
                        // of 12.
                        MyChart.ChartAreas[0].AxisY.Interval = (NowMaximumY1 - NowMinimumY1) / 10.0;
                        _lastStableY1Max = NowMaximumY1;
                        _lastStableY1Min = NowMinimumY1;
                    }

                    if (bUpdateY2 && cntY2 > 0)
                    {
                        // Y2 is rescaled with the same ten-step grid and stable-bound bookkeeping
                        // as the Y axis.
                        MyChart.ChartAreas[0].AxisY2.Minimum = NowMinimumY2;
                        MyChart.ChartAreas[0].AxisY2.Maximum = NowMaximumY2;
                        MyChart.ChartAreas[0].AxisY2.Interval = (NowMaximumY2 - NowMinimumY2) / 10.0;
                        _lastStableY2Max = NowMaximumY2;
                        _lastStableY2Min = NowMinimumY2;
                    }

                    // With more than 20 points the X axis is pinned to the first time and split
                    // into about 16 steps; with fewer points each step is one sample period.
                    if (dbData1.Length > 20)
                    {
                        MyChart.ChartAreas[0].AxisX.Minimum = listTimes[0];
                        // The point count is divided as integers before it is scaled, e.g. 200
                        // points give 200 / 16 = 12, so the interval is 12·xCogTime.
                        MyChart.ChartAreas[0].AxisX.Interval = (dbData1.Length / 16) * this.xCogTime;
                    }
                    else
                    {
                        MyChart.ChartAreas[0].AxisX.Interval = this.xCogTime;
                    }

                    // Series index is channel number minus one; each mode binds only the channels
                    // it filled above, so series of channels left out keep whatever points they
                    // had before.
                    switch (mode)
                    {
                        case 0:
                            if (channelInfo1.iNo >= 0)
                            {
                                MyChart.Series[0].Points.DataBindXY(listTimes, dbData1);
                            }

                            if (channelInfo2.iNo >= 0)
                            {
                                MyChart.Series[1].Points.DataBindXY(listTimes, dbData2);
                            }

                            if (channelInfo3.iNo >= 0)
                            {
                                MyChart.Series[2].Points.DataBindXY(listTimes, dbData3);
                            }

                            if (channelInfo4.iNo >= 0)
                            {
                                MyChart.Series[3].Points.DataBindXY(listTimes, dbData4);
                            }
                            break;

                        case 1:
                            if (channelInfo1.iNo >= 0)
                            {
                                MyChart.Series[0].Points.DataBindXY(listTimes, dbData1);
                            }

                            if (channelInfo3.iNo >= 0)
                            {
                                MyChart.Series[2].Points.DataBindXY(listTimes, dbData3);
                            }

                            if (channelInfo4.iNo >= 0)
                            {
                                MyChart.Series[3].Points.DataBindXY(listTimes, dbData4);
                            }
                            break;

                        case 2:
                            if (channelInfo1.iNo >= 0)
                            {
                                MyChart.Series[0].Points.DataBindXY(listTimes, dbData1);
                            }

                            if (channelInfo3.iNo >= 0)
                            {
                                MyChart.Series[2].Points.DataBindXY(listTimes, dbData3);
                            }
                            break;

                        case 3:
                        case 4:
                            if (channelInfo1.iNo >= 0)
                            {
                                MyChart.Series[0].Points.DataBindXY(listTimes, dbData1);
                            }
                            break;
                    }

                    // The display and zoom buttons are enabled once a frame has been bound to the
                    // chart.
                    btnDisCoordinate.Enabled = btnDisDisCursor.Enabled = btnZoomIn.Enabled = btnZoomOut.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a null array or a missing series or chart area, is
                // written to the log list and the frame is skipped.
                Common.MyLog.WriteToLogList("ShowDataScopeview Exception:" + ex.ToString());
            }
        }

        /// <summary>
        /// Scales the queued samples of each enabled channel, runs each channel through
        /// Common.IterativeFFT.Transform and plots the rounded magnitudes. The work runs on the
        /// calling thread, and only the chart update is handed to the UI thread.
        /// </summary>
        private void ShowFFTScopeview(int mode)
        {
            // Modes outside 0–4 leave the chart untouched, as in the time-domain view.
            if (mode < 0 || mode > 4)
                return;

            // Unlike the time-domain view, failures during the calculation are discarded here
            // without logging.
            try
            {
                // Each channel keeps its own length here instead of being cut to the shortest, so
                // the spectra can differ in size.
                int lenData1 = dataQueue1.Count;
                int lenData2 = dataQueue2.Count;
                int lenData3 = dataQueue3.Count;
                int lenData4 = dataQueue4.Count;

                // Channel selection, sign handling and 32-bit pairing match ShowDataScopeview,
                // except that the raw values are not fed into the extremes, apart from the mode 2
                // channel 3 loop below.
                double[] dbTemp1 = new double[lenData1];
                if (channelInfo1.iNo >= 0)
                {
                    if (mode == 0 || mode == 3)
                    {
                        for (int i = 0; i < lenData1; i++)
                        {
                            if (channelInfo1.bSign)
                                dbTemp1[i] = (short)dataQueue1[i] * channelInfo1.fCoef;
                            else
                                dbTemp1[i] = (ushort)dataQueue1[i] * channelInfo1.fCoef;
                        }
                    }
                    else
                    {
                        if (typeRecvData == 0)
                        {
                            for (int i = 0; i < lenData1 / 2; i++)
                            {
                                if (channelInfo1.bSign)
                                    dbTemp1[i] = (int)(dataQueue1[i * 2] + (dataQueue1[i * 2 + 1] << 16)) * channelInfo1.fCoef;
                                else
                                    dbTemp1[i] = (uint)(dataQueue1[i * 2] + (dataQueue1[i * 2 + 1] << 16)) * channelInfo1.fCoef;
                            }

                            // Channel 2 may hold a different number of words than channel 1, so
                            // each write into the second half is checked against channel 1's
                            // length.
                            for (int i = 0; i < lenData2 / 2; i++)
                            {
                                // For example with lenData1 = 8 and lenData2 = 12, channel 2
                                // offers 6 pairs, but only indices 4–7 exist, so the last two
                                // pairs are skipped.
                                if (lenData1 / 2 + i < lenData1)
                                {
                                    if (channelInfo1.bSign)
                                        dbTemp1[lenData1 / 2 + i] = (int)(dataQueue2[i * 2] + (dataQueue2[i * 2 + 1] << 16)) * channelInfo1.fCoef;
                                    else
                                        dbTemp1[lenData1 / 2 + i] = (uint)(dataQueue2[i * 2] + (dataQueue2[i * 2 + 1] << 16)) * channelInfo1.fCoef;
                                }
                            }
                        }
                        else
                        {
                            // In this pairing channel 1's length sets the output length; rows past
                            // channel 2's length have no high word and stay 0.
                            for (int i = 0; i < lenData1; i++)
                            {
                                if (i < lenData2)
                                {
                                    if (channelInfo1.bSign)
                                        dbTemp1[i] = (int)(dataQueue1[i] + (dataQueue2[i] << 16)) * channelInfo1.fCoef;
                                    else
                                        dbTemp1[i] = (uint)(dataQueue1[i] + (dataQueue2[i] << 16)) * channelInfo1.fCoef;
                                }
                            }
                        }
                    }
                }

                double[] dbTemp2 = new double[lenData2];
                if (channelInfo2.iNo >= 0)
                {
                    // Channel 2 is only transformed with real data in mode 0; otherwise its array
                    // stays zeros, though it is still passed to the transform.
                    if (mode == 0)
                    {
                        for (int i = 0; i < lenData2; i++)
                        {
                            if (channelInfo2.bSign)
                                dbTemp2[i] = (short)dataQueue2[i] * channelInfo2.fCoef;
                            else
                                dbTemp2[i] = (ushort)dataQueue2[i] * channelInfo2.fCoef;
                        }
                    }
                }

                double[] dbTemp3 = new double[lenData3];
                if (channelInfo3.iNo >= 0)
                {
                    if (mode == 0 || mode == 1)
                    {
                        for (int i = 0; i < lenData3; i++)
                        {
                            if (channelInfo3.bSign)
                                dbTemp3[i] = (short)dataQueue3[i] * channelInfo3.fCoef;
                            else
                                dbTemp3[i] = (ushort)dataQueue3[i] * channelInfo3.fCoef;
                        }

                    }
                    else if (mode == 2)
                    {
                        // In mode 2 channel 3 pairs words with channel 4 the same way channel 1
                        // pairs with channel 2; this loop also widens the Y2 extremes with the
                        // scaled values before the transform.
                        if (typeRecvData == 0)
                        {
                            for (int i = 0; i < lenData3 / 2; i++)
                            {
                                if (channelInfo3.bSign)
                                    dbTemp3[i] = (int)(dataQueue3[i * 2] + (dataQueue3[i * 2 + 1] << 16)) * channelInfo3.fCoef;
                                else
                                    dbTemp3[i] = (uint)(dataQueue3[i * 2] + (dataQueue3[i * 2 + 1] << 16)) * channelInfo3.fCoef;

                                if (dbTemp3[i] < MinimumY2)
                                {
                                    MinimumY2 = dbTemp3[i];
                                }

                                if (dbTemp3[i] > MaximumY2)
                                {
                                    MaximumY2 = dbTemp3[i];
                                }
                            }

                            // Each write into the second half is checked against channel 3's
                            // length, as for channel 1.
                            for (int i = 0; i < lenData4 / 2; i++)
                            {
                                if (lenData3 / 2 + i < lenData3)
                                {
                                    if (channelInfo3.bSign)
                                        dbTemp3[lenData3 / 2 + i] = (int)(dataQueue4[i * 2] + (dataQueue4[i * 2 + 1] << 16)) * channelInfo3.fCoef;
                                    else
                                        dbTemp3[lenData3 / 2 + i] = (uint)(dataQueue4[i * 2] + (dataQueue4[i * 2 + 1] << 16)) * channelInfo3.fCoef;
                                }
                            }
                        }
                        else
                        {
                            // Rows past channel 4's length have no high word and stay 0.
                            for (int i = 0; i < lenData3; i++)
                            {
                                if (i < lenData4)
                                {
                                    if (channelInfo3.bSign)
                                        dbTemp3[i] = (int)(dataQueue3[i] + (dataQueue4[i] << 16)) * channelInfo3.fCoef;
                                    else
                                        dbTemp3[i] = (uint)(dataQueue3[i] + (dataQueue4[i] << 16)) * channelInfo3.fCoef;
                                }
                            }
                        }
                    }

                }

                double[] dbTemp4 = new double[lenData4];
                if (channelInfo4.iNo >= 0)
                {
                    // Channel 4 is transformed with real data only in modes 0 and 1.
                    if (mode == 0 || mode == 1)
                    {
                        for (int i = 0; i < lenData4; i++)
                        {
                            if (channelInfo4.bSign)
                                dbTemp4[i] = (short)dataQueue4[i] * channelInfo4.fCoef;
                            else
                                dbTemp4[i] = (ushort)dataQueue4[i] * channelInfo4.fCoef;
                        }
                    }
                }

                // Each real sample becomes a complex value with a zero imaginary part so it can go
                // into the transform.
                Complex[] x = dbTemp1.Select(max => new Complex(max, 0)).ToArray();
                Complex[] y = dbTemp2.Select(max => new Complex(max, 0)).ToArray();
                Complex[] z = dbTemp3.Select(max => new Complex(max, 0)).ToArray();
                Complex[] addr = dbTemp4.Select(max => new Complex(max, 0)).ToArray();

                // All four arrays are transformed, including those of disabled channels, which
                // hold only zeros.
                Complex[] xOut = Common.IterativeFFT.Transform(x, false);
                Complex[] yOut = Common.IterativeFFT.Transform(y, false);
                Complex[] zOut = Common.IterativeFFT.Transform(z, false);
                Complex[] addrOut = Common.IterativeFFT.Transform(addr, false);

                double[] dbData1 = new double[lenData1];
                double[] dbData2 = new double[lenData2];
                double[] dbData3 = new double[lenData3];
                double[] dbData4 = new double[lenData4];

                if (channelInfo1.iNo >= 0)
                {
                    for (int i = 0; i < lenData1; i++)
                    {
                        // The magnitude of each output bin is rounded to two decimals, and these
                        // magnitudes widen the same shared extremes that the time-domain view
                        // uses.
                        dbData1[i] = Math.Round(xOut[i].Magnitude, 2);

                        if (dbData1[i] < MinimumY1)
                        {
                            MinimumY1 = dbData1[i];
                        }

                        if (dbData1[i] > MaximumY1)
                        {
                            MaximumY1 = dbData1[i];
                        }
                    }
                }

                if (channelInfo2.iNo >= 0)
                {
                    for (int i = 0; i < lenData2; i++)
                    {
                        dbData2[i] = Math.Round(yOut[i].Magnitude, 2);

                        if (dbData2[i] < MinimumY1)
                        {
                            MinimumY1 = dbData2[i];
                        }

                        if (dbData2[i] > MaximumY1)
                        {
                            MaximumY1 = dbData2[i];
                        }
                    }
                }

                if (channelInfo3.iNo >= 0)
                {
                    for (int i = 0; i < lenData3; i++)
                    {
                        dbData3[i] = Math.Round(zOut[i].Magnitude, 2);

                        if (dbData3[i] < MinimumY2)
                        {
                            MinimumY2 = dbData3[i];
                        }

                        if (dbData3[i] > MaximumY2)
                        {
                            MaximumY2 = dbData3[i];
                        }
                    }
                }
                if (channelInfo4.iNo >= 0)
                {
                    for (int i = 0; i < lenData4; i++)
                    {
                        dbData4[i] = Math.Round(addrOut[i].Magnitude, 2);

                        if (dbData4[i] < MinimumY2)
                        {
                            MinimumY2 = dbData4[i];
                        }

                        if (dbData4[i] > MaximumY2)
                        {
                            MaximumY2 = dbData4[i];
                        }
                    }
                }

                // The spectrum bounds are padded as in the time view, but a bound that is exactly
                // 0 keeps its value. For example magnitudes from 0 to 50 give span 50 and bounds 0
                // to 55, so the axis still starts at zero.
                double lenData = MaximumY1 - MinimumY1;
                NowMaximumY1 = MaximumY1;
                NowMinimumY1 = MinimumY1;
                if (lenData > 10)
                {
                    if (MaximumY1 != 0)
                        NowMaximumY1 = (int)(MaximumY1 + Math.Abs((lenData) * 0.1));
                    if (MaximumY1 < 0 && NowMaximumY1 > 0) NowMaximumY1 = 0;
                    if (MinimumY1 != 0)
                        NowMinimumY1 = (int)(MinimumY1 - Math.Abs((lenData) * 0.1));
                    if (MinimumY1 > 0 && NowMinimumY1 < 0) NowMinimumY1 = 0;
                }
                this.lenHalfY1 = Math.Abs((NowMaximumY1 - NowMinimumY1) / 2.0);

                // Y2 uses the same rule, so a zero bound on either side stays fixed.
                lenData = MaximumY2 - MinimumY2;
                NowMaximumY2 = MaximumY2;
                NowMinimumY2 = MinimumY2;
                if (lenData > 10)
                {
                    if (MaximumY2 != 0)
                        NowMaximumY2 = (int)(MaximumY2 + Math.Abs(lenData * 0.1));
                    if (MaximumY2 < 0 && NowMaximumY2 > 0) NowMaximumY2 = 0;
                    if (MinimumY2 != 0)
                        NowMinimumY2 = (int)(MinimumY2 - Math.Abs(lenData * 0.1));
                    if (MinimumY2 > 0 && NowMinimumY2 < 0) NowMinimumY2 = 0;
                }
                this.lenHalfY2 = Math.Abs((NowMaximumY2 - NowMinimumY2) / 2.0);


                // The X values are built from channel 1's length with the same sample-count offset
                // as the time view, and every series is bound against this one list.
                int iDataRows = dbTemp1.Length;
                List<double> listTimes = new List<double>();
                long iStartData = 0;
                if (countContData > iDataRows)
                    iStartData = this.countContData - iDataRows;
                for (int i = 0; i < iDataRows; i++)
                {
                    listTimes.Add((iStartData + i) * this.xCogTime);
                }

                // The task only waits on Invoke, which runs the chart update on the form's UI
                // thread. This method returns before the chart changes, and errors thrown inside
                // the update are not caught by the catch here.
                Task.Factory.StartNew(() =>
                {
                    this.Invoke(new Action(() =>
                    {
                        // There is no 15% hysteresis and no lock here, so both Y axes are set to
                        // the new bounds on every call.
                        MyChart.ChartAreas[0].AxisY.Minimum = NowMinimumY1;
                        MyChart.ChartAreas[0].AxisY.Maximum = NowMaximumY1;
                        MyChart.ChartAreas[0].AxisY.Interval = (NowMaximumY1 - NowMinimumY1) / 10;

                        MyChart.ChartAreas[0].AxisY2.Minimum = NowMinimumY2;
                        MyChart.ChartAreas[0].AxisY2.Maximum = NowMaximumY2;
                        MyChart.ChartAreas[0].AxisY2.Interval = (NowMaximumY2 - NowMinimumY2) / 10;

                        // Series mapping per mode is the same as in the time-domain view: series
                        // index equals channel number minus one.
                        switch (mode)
                        {
                            case 0:
                                if (channelInfo1.iNo >= 0)
                                    MyChart.Series[0].Points.DataBindXY(listTimes, dbData1);

                                if (channelInfo2.iNo >= 0)
                                    MyChart.Series[1].Points.DataBindXY(listTimes, dbData2);

                                if (channelInfo3.iNo >= 0)
                                    MyChart.Series[2].Points.DataBindXY(listTimes, dbData3);

                                if (channelInfo4.iNo >= 0)
                                    MyChart.Series[3].Points.DataBindXY(listTimes, dbData4);
                                break;
                            case 1:
                                if (channelInfo1.iNo >= 0)
                                    MyChart.Series[0].Points.DataBindXY(listTimes, dbData1);
                                if (channelInfo3.iNo >= 0)
                                    MyChart.Series[2].Points.DataBindXY(listTimes, dbData3);
                                if (channelInfo4.iNo >= 0)
                                    MyChart.Series[3].Points.DataBindXY(listTimes, dbData4);
                                break;
                            case 2:
                                if (channelInfo1.iNo >= 0)
                                    MyChart.Series[0].Points.DataBindXY(listTimes, dbData1);
                                if (channelInfo3.iNo >= 0)
                                    MyChart.Series[2].Points.DataBindXY(listTimes, dbData3);
                                break;
                            case 3:
                                if (channelInfo1.iNo >= 0)
                                    MyChart.Series[0].Points.DataBindXY(listTimes, dbData1);
                                break;
                            case 4:
                                if (channelInfo1.iNo >= 0)
                                    MyChart.Series[0].Points.DataBindXY(listTimes, dbData1);
                                break;
                            default:
                                break;
                        }

                        return;
                    }));
                });
            }
            catch { }
        }
    }
}
