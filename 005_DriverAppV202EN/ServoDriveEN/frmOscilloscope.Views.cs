/*
 * Turns raw 16-bit register samples from four oscilloscope channels into scaled values and draws
 * them on a two-axis chart. ShowDataScopeview draws them as time traces and ShowFFTScopeview as
 * FFT magnitude spectra. Both decode by a mode from 0 to 4, which decides which channels are plain
 * 16-bit words and which join two word streams into one 32-bit value. They then multiply by each
 * channel's fCoef and honor bSign. Channels 1 and 2 feed the left Y range (MinimumY1/MaximumY1)
 * and channels 3 and 4 the right one (MinimumY2/MaximumY2). These shared fields are only widened
 * here, then padded into the Now* fields that set the axes, and chart changes are marshalled onto
 * the form's thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Common;

using ModbusCom;
using System.Windows.Forms.DataVisualization.Charting;
using DataManagement;
using System.Threading.Tasks;
using CentralControl;
using System.Numerics;

namespace ServoDriveEN
{
    public partial class frmOscilloscope : Form
    {
        /// <summary>
        /// Decodes one block of samples per channel, widens the shared Y ranges and queues a rebind
        /// of the chart series. All arrays are read only up to the shortest array's length, so
        /// extra samples in a longer array are ignored. A null array throws and is logged by the
        /// catch at the end.
        /// </summary>
        private void ShowDataScopeview(int mode, ushort[] dataCh1, ushort[] dataCh2, ushort[] dataCh3, ushort[] dataCh4)
        {
            // Modes outside 0..4 have no decode path or series binding, so the call does nothing.
            if (mode < 0 || mode > 4)
            {
                return;
            }
            try
            {
                int dataCh1Len, dataCh2Len, dataCh3Len, dataCh4Len, t;
                dataCh1Len = dataCh1.Length;
                dataCh2Len = dataCh2.Length;
                dataCh3Len = dataCh3.Length;
                dataCh4Len = dataCh4.Length;
                // t is the sample count shared by every output array and by the time axis; for
                // example lengths 200, 200, 198 and 200 give t = 198.
                t = Math.Min(dataCh1Len, Math.Min(dataCh2Len, Math.Min(dataCh3Len, dataCh4Len)));
                // Every output array is allocated at length t even when its channel is off (iNo <
                // 0) or not decoded in this mode; it then stays all zeros and is not bound to the
                // chart.
                double[] iListCha1 = new double[t];
                if (channelInfo1.iNo >= 0)
                {
                    // Channel 1 reads single 16-bit words only in modes 0 and 3; modes 1, 2 and 4
                    // fall through to the 32-bit branches, which combine channel 1 with channel
                    // 2's buffer.
                    if (mode == 0 || mode == 3)
                    {
                        for (int i = 0; i < t; i++)
                        {
                            // With bSign the ushort is reinterpreted as Int16, so 0xFFFF becomes
                            // -1 before scaling; without it the word stays 65535.
                            if (channelInfo1.bSign )
                            {
                                iListCha1[i] =  (Int16)dataCh1[i] * channelInfo1.fCoef ;

                            }
                            else
                            {
                                iListCha1[i] = (dataCh1[i]) * channelInfo1.fCoef;
                            }
                            // These fields are compared against but not reset in this method, so
                            // values from earlier calls still bound the left-axis range.
                            if (iListCha1[i] < MinimumY1)
                            {
                                MinimumY1 = iListCha1[i];
                            }
                            if (iListCha1[i] > MaximumY1)
                            {
                                MaximumY1 = iListCha1[i];
                            }
                            
                        }
                    }
                    else if (typeRecvData == 0)
                    {
                        for (int i = 0; i < t / 2; i++)
                        {
                            if (channelInfo1.bSign )
                            {
                                // The high word is shifted as an int, so in the default unchecked
                                // context the sum wraps to a signed 32-bit value: low 0xFFFF and
                                // high 0xFFFF give 65535 + (-65536) = -1.
                                iListCha1[i] = (dataCh1[2 * i] + (dataCh1[2 * i + 1] << 16)) * channelInfo1.fCoef;
                            }
                            else
                            {
                                // Casting the same wrapped sum to UInt32 gives the unsigned
                                // reading, so the 0xFFFF/0xFFFF example becomes 4294967295 instead
                                // of -1.
                                iListCha1[i] = ((UInt32)(dataCh1[i * 2] + (dataCh1[2 * i + 1] << 16))) * channelInfo1.fCoef;
                            }
                            if (iListCha1[i] < MinimumY1)
                            {
                                MinimumY1 = iListCha1[i];
                            }
                            if (iListCha1[i] > MaximumY1)
                            {
                                MaximumY1 = iListCha1[i];
                            }
                        }
                        // Channel 2's pairs are decoded with channel 1's fCoef and bSign, because
                        // they form the same trace.
                        for (int i = 0; i < t / 2; i++)
                        {
                            if (channelInfo1.bSign )
                            {
                                // Writing from index t / 2 places these samples directly after the
                                // ones decoded from channel 1's buffer.
                                iListCha1[t / 2 + i] = (dataCh2[2 * i] + (dataCh2[2 * i + 1] << 16)) * channelInfo1.fCoef;
                            }
                            else
                            {
                                iListCha1[t / 2 + i] = ((UInt32)(dataCh2[2 * i] + (dataCh2[2 * i + 1] << 16))) * channelInfo1.fCoef;
                            }
                            if (iListCha1[t / 2 + i] < MinimumY1)
                            {
                                MinimumY1 = iListCha1[t / 2 + i];
                            }
                            if (iListCha1[t / 2 + i] > MaximumY1)
                            {
                                MaximumY1 = iListCha1[t / 2 + i];
                            }
                        }
                    }
                    else
                    {
                        // For any other typeRecvData, channel 1 carries the low word and channel 2
                        // the high word of the same sample, giving t full samples. For example
                        // dataCh1[i] = 0x0010 and dataCh2[i] = 0x0002 give 0x00020010 = 131088
                        // before scaling.
                        for (int i = 0; i < t; i++)
                        {
                            if (channelInfo1.bSign )
                            {
                                iListCha1[i] = (dataCh1[i] + (dataCh2[i] << 16)) * channelInfo1.fCoef;
                            }
                            else
                            {
                                iListCha1[i] = ((UInt32)(dataCh1[i] + (dataCh2[i] << 16))) * channelInfo1.fCoef;
                            }
                            if (iListCha1[i] < MinimumY1)
                            {
                                MinimumY1 = iListCha1[i];
                            }
                            if (iListCha1[i] > MaximumY1)
                            {
                                MaximumY1 = iListCha1[i];
                            }
                        }
                    }
                }
                double[] iListCha2 = new double[t];
                // Channel 2 is decoded on its own only in mode 0; in other modes its buffer
                // supplies the high words or second half of channel 1, and iListCha2 stays zero.
                if (channelInfo2.iNo >= 0)
                {
                    if (mode == 0)
                    {
                        for (int i = 0; i < t; i++)
                        {
                            if (channelInfo2.bSign )
                            {
                                iListCha2[i] = (Int16)dataCh2[i] * channelInfo2.fCoef;
                            }
                            else
                            {
                                iListCha2[i] = (dataCh2[i]) * channelInfo2.fCoef;
                            }
                            // Channel 2 shares the left axis with channel 1, so it widens
                            // MinimumY1/MaximumY1.
                            if (iListCha2[i] < MinimumY1)
                            {
                                MinimumY1 = iListCha2[i];
                            }
                            if (iListCha2[i] > MaximumY1)
                            {
                                MaximumY1 = iListCha2[i];
                            }
                        }
                    }

                }
                double[] iListCha3 = new double[t];
                // Channel 3 mirrors channel 1 on the right axis: it is 16-bit in modes 0 and 1,
                // 32-bit with channel 4's buffer in mode 2, and left at zero in modes 3 and 4.
                if (channelInfo3.iNo >= 0)
                {
                    if (mode == 0 || mode == 1)
                    {
                        for (int i = 0; i < t; i++)
                        {
                            if (channelInfo3.bSign )
                            {
                                iListCha3[i] = (Int16)dataCh3[i] * channelInfo3.fCoef;
                            }
                            else
                            {
                                iListCha3[i] = (dataCh3[i]) * channelInfo3.fCoef;
                            }
                            // Channels 3 and 4 widen the right-axis range MinimumY2/MaximumY2.
                            if (iListCha3[i] < MinimumY2)
                            {
                                MinimumY2 = iListCha3[i];
                            }
                            if (iListCha3[i] > MaximumY2)
                            {
                                MaximumY2 = iListCha3[i];
                            }
                        }
                    }
                    else if (mode == 2)
                    {
                        // Same two layouts as channel 1. Either pairs sit within each buffer, with
                        // channel 3 filling the first half and channel 4 the second, or the low
                        // word comes from dataCh3 and the high word from dataCh4.
                        if (typeRecvData == 0)
                        {
                            for (int i = 0; i < t / 2; i++)
                            {
                                if (channelInfo3.bSign )
                                {
                                    iListCha3[i] = (dataCh3[2 * i] + (dataCh3[2 * i + 1] << 16)) * channelInfo3.fCoef;
                                }
                                else
                                {
                                    iListCha3[i] = ((UInt32)(dataCh3[i * 2] + (dataCh3[2 * i + 1] << 16))) * channelInfo3.fCoef;
                                }
                                if (iListCha3[i] < MinimumY2)
                                {
                                    MinimumY2 = iListCha3[i];
                                }
                                if (iListCha3[i] > MaximumY2)
                                {
                                    MaximumY2 = iListCha3[i];
                                }
                            }
                            for (int i = 0; i < t / 2; i++)
                            {
                                if (channelInfo3.bSign )
                                {
                                    iListCha3[t / 2 + i] = (dataCh4[2 * i] + (dataCh4[2 * i + 1] << 16)) * channelInfo3.fCoef;
                                }
                                else
                                {
                                    iListCha3[t / 2 + i] = ((UInt32)(dataCh4[2 * i] + (dataCh4[2 * i + 1] << 16))) * channelInfo3.fCoef;
                                }
                                if (iListCha3[t / 2 + i] < MinimumY2)
                                {
                                    MinimumY2 = iListCha3[t / 2 + i];
                                }
                                if (iListCha3[t / 2 + i] > MaximumY2)
                                {
                                    MaximumY2 = iListCha3[t / 2 + i];
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < t; i++)
                            {
                                if (channelInfo3.bSign )
                                {
                                    iListCha3[i] = (dataCh3[i] + (dataCh4[i] << 16)) * channelInfo3.fCoef;
                                }
                                else
                                {
                                    iListCha3[i] = ((UInt32)(dataCh3[i] + (dataCh4[i] << 16))) * channelInfo3.fCoef;
                                }
                                if (iListCha3[i] < MinimumY2)
                                {
                                    MinimumY2 = iListCha3[i];
                                }
                                if (iListCha3[i] > MaximumY2)
                                {
                                    MaximumY2 = iListCha3[i];
                                }
                            }
                        }
                    }
                }
                double[] iListCha4 = new double[t];
                // Channel 4 is decoded on its own only in modes 0 and 1; in mode 2 its buffer is
                // consumed by channel 3.
                if (channelInfo4.iNo >= 0)
                {
                    if (mode == 0 || mode == 1)
                    {
                        for (int i = 0; i < t; i++)
                        {
                            if (channelInfo4.bSign )
                            {
                                iListCha4[i] = (Int16)dataCh4[i] * channelInfo4.fCoef;
                            }
                            else
                            {
                                iListCha4[i] = (dataCh4[i]) * channelInfo4.fCoef;
                            }
                            if (iListCha4[i] < MinimumY2)
                            {
                                MinimumY2 = iListCha4[i];
                            }
                            if (iListCha4[i] > MaximumY2)
                            {
                                MaximumY2 = iListCha4[i];
                            }
                        }
                    }

                }
                    
                // Left-axis limits start from the raw range and, when the span exceeds 10, each
                // end is padded by 10% and truncated to an integer. With min 20 and max 120 the
                // span is 100, the top becomes 130 and the bottom 10. A span of 10 or less is used
                // unpadded.
                double le1 = MaximumY1 - MinimumY1;
                NowMaximumY1 = MaximumY1;
                NowMinimumY1 = MinimumY1;
                if (le1 > 10)
                {
                    // A limit that is exactly zero is not padded.
                    if (MaximumY1 != 0)
                    {
                        NowMaximumY1 = (int)(MaximumY1 + Math.Abs(le1 * 0.1));
                    }
                    // Padding may not push a limit across zero. With min 5 and max 105 the bottom
                    // would be (int)(5 - 10) = -5, which is raised back to 0 because the data
                    // minimum was positive.
                    if (MaximumY1 < 0 && NowMaximumY1 > 0)
                    {
                        NowMaximumY1 = 0;
                    }
                    if (MinimumY1 != 0)
                    {
                        NowMinimumY1 = (int)(MinimumY1 - Math.Abs(le1 * 0.1));
                    }
                    if (MinimumY1 > 0 && NowMinimumY1 < 0)
                    {
                        NowMinimumY1 = 0;
                    }

                }
                // lenHalfY1 holds half the displayed left-axis span; with the 10..130 example it
                // is 60.
                lenHalfY1 = Math.Abs((NowMaximumY1 - NowMinimumY1) / 2);
                // The right axis follows the same padding and zero-clamping rules, using
                // MinimumY2/MaximumY2.
                double le2 = MaximumY2 - MinimumY2;
                NowMaximumY2 = MaximumY2;
                NowMinimumY2 = MinimumY2;
                if (le2 > 10)
                {
                    if (MaximumY2 != 0)
                    {
                        NowMaximumY2 = (int)(MaximumY2 + Math.Abs(le2 * 0.1));
                    }
                    if (MaximumY2 < 0 && NowMaximumY2 > 0)
                    {
                        NowMaximumY2 = 0;
                    }
                    if (MinimumY2 != 0)
                    {
                        NowMinimumY2 = (int)(MinimumY2 - Math.Abs(le2 * 0.1));
                    }
                    if (MinimumY2 > 0 && NowMinimumY2 < 0)
                    {
                        NowMinimumY2 = 0;
                    }

                }
                lenHalfY2 = Math.Abs((NowMaximumY2 - NowMinimumY2) / 2);

                // X values are sample positions times xCogTime, aligned so the last sample sits at
                // countContData - 1. With countContData 1000 and t 200 the positions run 800..999.
                // If countContData is not greater than t, positions start at 0.
                List<double> listTimes = new List<double>();

                long StartCountContData = 0;
                if (countContData > t)
                {
                    StartCountContData = countContData - t;
                }
                for (int i = 0; i < t; i++)
                {
                    listTimes.Add((StartCountContData + i) * xCogTime);
                }

                // Chart and button changes are queued onto the form's thread with BeginInvoke, so
                // this method returns before they run. The lambda reads the Now* fields when it
                // executes, and exceptions thrown inside it are not caught by the catch here.
                this.BeginInvoke(new Action(() =>
                {
                    btnDisCoordinate.Enabled = true;
                    btnDisDisCursor.Enabled = true;
                    btnZoomIn.Enabled = true;
                    btnZoomOut.Enabled = true;

                    MyChart.ChartAreas[0].AxisY.Minimum = NowMinimumY1;
                    MyChart.ChartAreas[0].AxisY.Maximum = NowMaximumY1;
                    // Ten grid intervals span each padded Y range; for example 10..130 gives an
                    // interval of 12.
                    MyChart.ChartAreas[0].AxisY.Interval = (NowMaximumY1 - NowMinimumY1) / 10;

                    MyChart.ChartAreas[0].AxisY2.Minimum = NowMinimumY2;
                    MyChart.ChartAreas[0].AxisY2.Maximum = NowMaximumY2;
                    MyChart.ChartAreas[0].AxisY2.Interval = (NowMaximumY2 - NowMinimumY2) / 10;
                    // With more than 20 points the X axis starts at the first time value and gets
                    // about 16 grid steps. The division is integer, so 200 points give 12 *
                    // xCogTime. Shorter blocks use one step per sample.
                    if (iListCha1.Length > 20)
                    {
                        MyChart.ChartAreas[0].AxisX.Minimum = listTimes[0];
                        MyChart.ChartAreas[0].AxisX.Interval = iListCha1.Length / 16 * xCogTime;
                    }
                    else
                    {
                        MyChart.ChartAreas[0].AxisX.Interval = xCogTime;
                    }
                    // Series 0 to 3 belong to channels 1 to 4. Each mode binds only the series it
                    // decoded and skips disabled channels; series that are not bound are not
                    // touched here.
                    switch (mode)
                    {
                        case 0:
                            if (channelInfo1.iNo >= 0)
                            {
                                MyChart.Series[0].Points.DataBindXY(listTimes, iListCha1);
                            }
                            if (channelInfo2.iNo >= 0)
                            {
                                MyChart.Series[1].Points.DataBindXY(listTimes, iListCha2);
                            }
                            if (channelInfo3.iNo >= 0)
                            {
                                MyChart.Series[2].Points.DataBindXY(listTimes, iListCha3);
                            }
                            if (channelInfo4.iNo >= 0)
                            {
                                MyChart.Series[3].Points.DataBindXY(listTimes, iListCha4);
                            }
                            break;
                        case 1:
                            if (channelInfo1.iNo >= 0)
                            {
                                MyChart.Series[0].Points.DataBindXY(listTimes, iListCha1);
                            }
                            if (channelInfo3.iNo >= 0)
                            {
                                MyChart.Series[2].Points.DataBindXY(listTimes, iListCha3);
                            }
                            if (channelInfo4.iNo >= 0)
                            {
                                MyChart.Series[3].Points.DataBindXY(listTimes, iListCha4);
                            }
                            break;
                        case 2:
                            if (channelInfo1.iNo >= 0)
                            {
                                MyChart.Series[0].Points.DataBindXY(listTimes, iListCha1);
                            }
                            if (channelInfo3.iNo >= 0)
                            {
                                MyChart.Series[2].Points.DataBindXY(listTimes, iListCha3);
                            }
                            break;
                        case 3:
                        case 4:
                            if (channelInfo1.iNo >= 0)
                            {
                                MyChart.Series[0].Points.DataBindXY(listTimes, iListCha1);
                            }
                            break;
                    }
                }));
            }
            catch (Exception err)
            {
                // Exceptions raised before the BeginInvoke call, such as from a null channel
                // array, are logged with their text and leave the chart unchanged.
                MyLog.WriteToLogList("ShowDataScopeview Exception:" + err.ToString());
            }
        }

        /// <summary>
        /// Decodes the whole contents of dataQueue1..4 by the same mode rules as ShowDataScopeview,
        /// transforms each channel with IterativeFFT and plots the rounded magnitudes. Each channel
        /// uses its own queue length, and the 32-bit branches check bounds against the partner
        /// queue instead of using a common minimum. Exceptions raised before the task starts are
        /// discarded without logging by the empty catch.
        /// </summary>
        private void ShowFFTScopeview(int mode)
        {
            if (mode < 0 || mode > 4)
            {
                return;
            }
            try
            {
                // The queue lengths are read once and used to size every array below.
                int dataQueue1Len, dataQueue2Len, dataQueue3Len, dataQueue4Len;
                dataQueue1Len = dataQueue1.Count;
                dataQueue2Len = dataQueue2.Count;
                dataQueue3Len = dataQueue3.Count;
                dataQueue4Len = dataQueue4.Count;
                double[] doData1 = new double[dataQueue1Len];
                if (channelInfo1.iNo >= 0)
                {
                    if (mode == 0 || mode == 3)
                    {
                        for (int i = 0; i < dataQueue1Len; i++)
                        {
                            if (channelInfo1.bSign)
                            {
                                doData1[i] = (Int16)dataQueue1[i] * channelInfo1.fCoef;

                            }
                            else
                            {
                                doData1[i] = (dataQueue1[i]) * channelInfo1.fCoef;
                            }

                        }
                    }
                    else if (typeRecvData == 0)
                    {
                        for (int i = 0; i < dataQueue1Len / 2; i++)
                        {
                            if (channelInfo1.bSign)
                            {
                                doData1[i] = (dataQueue1[2 * i] + (dataQueue1[2 * i + 1] << 16)) * channelInfo1.fCoef;
                            }
                            else
                            {
                                doData1[i] = ((UInt32)(dataQueue1[i * 2] + (dataQueue1[2 * i + 1] << 16))) * channelInfo1.fCoef;
                            }
                        }
                        // This guard keeps the second half inside doData1 when dataQueue2 is
                        // longer than dataQueue1; when dataQueue2 is shorter, the tail of doData1
                        // stays zero.
                        for (int i = 0; i < dataQueue2Len / 2; i++)
                        {
                            if (dataQueue1Len / 2 + i < dataQueue1Len)
                            {
                                if (channelInfo1.bSign)
                                {
                                    doData1[dataQueue1Len / 2 + i] = (dataQueue2[2 * i] + (dataQueue2[2 * i + 1] << 16)) * channelInfo1.fCoef;
                                }
                                else
                                {
                                    doData1[dataQueue1Len / 2 + i] = ((UInt32)(dataQueue2[2 * i] + (dataQueue2[2 * i + 1] << 16))) * channelInfo1.fCoef;
                                }
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < dataQueue1Len; i++)
                        {
                            // Positions beyond dataQueue2's length have no high word, so they stay
                            // zero.
                            if (i < dataQueue2Len)
                            {
                                if (channelInfo1.bSign)
                                {
                                    doData1[i] = (dataQueue1[i] + (dataQueue2[i] << 16)) * channelInfo1.fCoef;
                                }
                                else
                                {
                                    doData1[i] = ((UInt32)(dataQueue1[i] + (dataQueue2[i] << 16))) * channelInfo1.fCoef;
                                }
                            }
                        }
                    }
                }
                // Channel 2 is decoded on its own only in mode 0, as in the time view.
                double[] doData2 = new double[dataQueue2Len];
                if (channelInfo2.iNo >= 0)
                {
                    if (mode == 0)
                    {
                        for (int i = 0; i < dataQueue2Len; i++)
                        {
                            if (channelInfo2.bSign)
                            {
                                doData2[i] = (Int16)dataQueue2[i] * channelInfo2.fCoef;
                            }
                            else
                            {
                                doData2[i] = (dataQueue2[i]) * channelInfo2.fCoef;
                            }
                        }
                    }
                }
                double[] doData3 = new double[dataQueue3Len];
                if (channelInfo3.iNo >= 0)
                {
                    if (mode == 0 || mode == 1)
                    {
                        for (int i = 0; i < dataQueue3Len; i++)
                        {
                            if (channelInfo3.bSign)
                            {
                                doData3[i] = (Int16)dataQueue3[i] * channelInfo3.fCoef;
                            }
                            else
                            {
                                doData3[i] = (dataQueue3[i]) * channelInfo3.fCoef;
                            }
                        }
                    }
                    else if (mode == 2)
                    {
                        // In this branch only, the decoded first-half channel 3 values also widen
                        // MinimumY2/MaximumY2 before the transform, so the right-axis range covers
                        // them as well as the magnitudes found later.
                        if (typeRecvData == 0)
                        {
                            for (int i = 0; i < dataQueue3Len / 2; i++)
                            {
                                if (channelInfo3.bSign)
                                {
                                    doData3[i] = (dataQueue3[2 * i] + (dataQueue3[2 * i + 1] << 16)) * channelInfo3.fCoef;
                                }
                                else
                                {
                                    doData3[i] = ((UInt32)(dataQueue3[i * 2] + (dataQueue3[2 * i + 1] << 16))) * channelInfo3.fCoef;
                                }
                                if (doData3[i] < MinimumY2)
                                {
                                    MinimumY2 = doData3[i];
                                }
                                if (doData3[i] > MaximumY2)
                                {
                                    MaximumY2 = doData3[i];
                                }
                            }
                            for (int i = 0; i < dataQueue4Len / 2; i++)
                            {
                                if (dataQueue3Len / 2 + i < dataQueue3Len)
                                {
                                    if (channelInfo3.bSign)
                                    {
                                        doData3[dataQueue3Len / 2 + i] = (dataQueue4[2 * i] + (dataQueue4[2 * i + 1] << 16)) * channelInfo3.fCoef;
                                    }
                                    else
                                    {
                                        doData3[dataQueue3Len / 2 + i] = ((UInt32)(dataQueue4[2 * i] + (dataQueue4[2 * i + 1] << 16))) * channelInfo3.fCoef;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Positions beyond dataQueue4's length get no high word and stay zero.
                            for (int i = 0; i < dataQueue3Len; i++)
                            {
                                if (i < dataQueue4Len)
                                {
                                    if (channelInfo3.bSign)
                                    {
                                        doData3[i] = (dataQueue3[i] + (dataQueue4[i] << 16)) * channelInfo3.fCoef;
                                    }
                                    else
                                    {
                                        doData3[i] = ((UInt32)(dataQueue3[i] + (dataQueue4[i] << 16))) * channelInfo3.fCoef;
                                    }
                                }
                            }
                        }
                    }
                }
                double[] doData4 = new double[dataQueue4Len];
                if (channelInfo4.iNo >= 0)
                {
                    if (mode == 0 || mode == 1)
                    {
                        for (int i = 0; i < dataQueue4Len; i++)
                        {
                            if (channelInfo4.bSign)
                            {
                                doData4[i] = (Int16)dataQueue4[i] * channelInfo4.fCoef;
                            }
                            else
                            {
                                doData4[i] = (dataQueue4[i]) * channelInfo4.fCoef;
                            }
                        }
                    }
                }
                //-----------------------------fft
                Complex[] data1 = doData1.Select(x => new Complex(x, 0)).ToArray();
                Complex[] data2 = doData2.Select(x => new Complex(x, 0)).ToArray();
                Complex[] data3 = doData3.Select(x => new Complex(x, 0)).ToArray();
                Complex[] data4 = doData4.Select(x => new Complex(x, 0)).ToArray();
                // Each decoded array, with zero imaginary parts, is passed to
                // IterativeFFT.Transform with false as its second argument. The transform runs for
                // all four channels even when a channel is off, and the loops below index each
                // result up to its queue length.
                Complex[] output_fft1 = IterativeFFT.Transform(data1, false);
                Complex[] output_fft2 = IterativeFFT.Transform(data2, false);
                Complex[] output_fft3 = IterativeFFT.Transform(data3, false);
                Complex[] output_fft4 = IterativeFFT.Transform(data4, false);
                // Magnitudes are rounded to two decimals. Only enabled channels are filled and fed
                // into the range fields; the others stay zero.
                double[] dbData1 = new double[dataQueue1Len];
                double[] dbData2 = new double[dataQueue2Len];
                double[] dbData3 = new double[dataQueue3Len];
                double[] dbData4 = new double[dataQueue4Len];
                if (channelInfo1.iNo >= 0)
                {
                    for (int i = 0; i < dataQueue1Len; i++)
                    {
                        // Spectra of channels 1 and 2 widen the left-axis range, while those of
                        // channels 3 and 4 widen the right.
                        dbData1[i] = Math.Round(output_fft1[i].Magnitude, 2);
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
                    for (int i = 0; i < dataQueue2Len; i++)
                    {
                        dbData2[i] = Math.Round(output_fft2[i].Magnitude, 2);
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
                    for (int i = 0; i < dataQueue3Len; i++)
                    {
                        dbData3[i] = Math.Round(output_fft3[i].Magnitude, 2);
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
                    for (int i = 0; i < dataQueue4Len; i++)
                    {
                        dbData4[i] = Math.Round(output_fft4[i].Magnitude, 2);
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
                // The axis limits get the same 10% padding, integer truncation and zero clamping
                // as in the time view.
                double le1 = MaximumY1 - MinimumY1;
                NowMaximumY1 = MaximumY1;
                NowMinimumY1 = MinimumY1;
                if (le1 > 10)
                {
                    if (MaximumY1 != 0)
                    {
                        NowMaximumY1 = (int)(MaximumY1 + Math.Abs(le1 * 0.1));
                    }
                    if (MaximumY1 < 0 && NowMaximumY1 > 0)
                    {
                        NowMaximumY1 = 0;
                    }
                    if (MinimumY1 != 0)
                    {
                        NowMinimumY1 = (int)(MinimumY1 - Math.Abs(le1 * 0.1));
                    }
                    if (MinimumY1 > 0 && NowMinimumY1 < 0)
                    {
                        NowMinimumY1 = 0;
                    }

                }
                lenHalfY1 = Math.Abs((NowMaximumY1 - NowMinimumY1) / 2);
                double le2 = MaximumY2 - MinimumY2;
                NowMaximumY2 = MaximumY2;
                NowMinimumY2 = MinimumY2;
                if (le2 > 10)
                {
                    if (MaximumY2 != 0)
                    {
                        NowMaximumY2 = (int)(MaximumY2 + Math.Abs(le2 * 0.1));
                    }
                    if (MaximumY2 < 0 && NowMaximumY2 > 0)
                    {
                        NowMaximumY2 = 0;
                    }
                    if (MinimumY2 != 0)
                    {
                        NowMinimumY2 = (int)(MinimumY2 - Math.Abs(le2 * 0.1));
                    }
                    if (MinimumY2 > 0 && NowMinimumY2 < 0)
                    {
                        NowMinimumY2 = 0;
                    }

                }
                lenHalfY2 = Math.Abs((NowMaximumY2 - NowMinimumY2) / 2);
                // The X values reuse the time-view formula with channel 1's queue length as the
                // count, and the same list is bound to every series.
                int t = doData1.Length;
                List<double> listTimes = new List<double>();
                long StartCountContData = 0;
                if (countContData > t)
                {
                    StartCountContData = countContData - t;
                }
                
                for (int i = 0; i < t; i++)
                {
                    listTimes.Add((StartCountContData + i) * xCogTime);
                }

                // A separate task blocks on Invoke until the form's thread has applied the update,
                // while this method returns without waiting. Exceptions inside the task are not
                // seen by the catch below. The buttons and X axis settings are not changed here.
                Task.Factory.StartNew(() =>
                {
                    this.Invoke(new Action(() =>
                    {             
                        MyChart.ChartAreas[0].AxisY.Minimum = NowMinimumY1;
                        MyChart.ChartAreas[0].AxisY.Maximum = NowMaximumY1;
                        MyChart.ChartAreas[0].AxisY.Interval = (NowMaximumY1 - NowMinimumY1) / 10;

                        MyChart.ChartAreas[0].AxisY2.Minimum = NowMinimumY2;
                        MyChart.ChartAreas[0].AxisY2.Maximum = NowMaximumY2;
                        MyChart.ChartAreas[0].AxisY2.Interval = (NowMaximumY2 - NowMinimumY2) / 10;

                        // Series binding matches the time view; modes 3 and 4 both plot channel 1
                        // only.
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
                                if (channelInfo1.iNo >= 0)
                                {
                                    MyChart.Series[0].Points.DataBindXY(listTimes, dbData1);
                                }
                                break;
                            case 4:
                                if (channelInfo1.iNo >= 0)
                                {
                                    MyChart.Series[0].Points.DataBindXY(listTimes, dbData1);
                                }
                                break;
                        }

                    }));
                    return;

                });
                
               
            }
            catch
            { }
        }
    }
}
