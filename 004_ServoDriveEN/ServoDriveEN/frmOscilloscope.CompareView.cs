/*
 * Builds the oscilloscope's comparison view. GetChannelInfo maps each of the four view combo boxes
 * to a scope channel definition and caches its name, scale coefficient, sign flag and scaled
 * limits in the channelInfo fields. ShowCompareDataScopeview reads those fields to turn the four
 * dataCompareQueue buffers into scaled series, either as single 16-bit samples or as 32-bit values
 * built from two 16-bit words, depending on mode. Channels 1 and 2 widen the primary Y range and
 * channels 3 and 4 the secondary one. Both ranges are padded, then the axes and series 4 to 7 are
 * updated on the chart's thread.
 */
using Model;
using Common;
using ModbusCom;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ServoDriveEN
{
    public partial class frmOscilloscope : Form
    {
        // Loading channel information
        private void GetChannelInfo()
        {
            // Channel 1
            channelInfo1.iNo = System.Convert.ToInt32(cmbViewCh1.SelectedValue);

            // Find returns the first scope channel whose iNO equals the selected number, or null
            // when none matches. The same lookup and fallback are repeated below for channels 2, 3
            // and 4, each with its own combo box and channelInfo field.
            ScopeChannel pic1 = GlobalVar.ListAllScopeChannel.Find(
                delegate (ScopeChannel s)
                {
                    // The delegate reads channelInfo1.iNo, so the assignment from the combo box
                    // has to come before this Find.
                    return s.iNO == channelInfo1.iNo;
                }
            );

            if (pic1 != null)
            {
                // Copies the definition's fields so the display code can scale and interpret raw
                // words without searching the list again.
                channelInfo1.sName = pic1.sName;
                channelInfo1.fCoef = pic1.fCoef;
                channelInfo1.bSign = pic1.bSign;
                // Limits are stored in scaled units, raw limit times coefficient. For example,
                // iMax 32767 with fCoef 0.1 is stored as 3276.7.
                channelInfo1.iMax = ((double)pic1.iMax) * pic1.fCoef;
                channelInfo1.iMin = ((double)pic1.iMin) * pic1.fCoef;
            }
            else
            {
                // Fallback when no definition matches: labelled "Null", with coefficient 1 so raw
                // values pass through unscaled, read as unsigned, with limits 0 to 10.
                channelInfo1.sName = "Null";
                channelInfo1.fCoef = 1.0f;
                channelInfo1.bSign = false;
                channelInfo1.iMax = 10;
                channelInfo1.iMin = 0;
            }

            // Channel 2
            channelInfo2.iNo = System.Convert.ToInt32(cmbViewCh2.SelectedValue);

            ScopeChannel pic2 = GlobalVar.ListAllScopeChannel.Find(
                delegate (ScopeChannel s)
                {
                    return s.iNO == channelInfo2.iNo;
                }
            );

            if (pic2 != null)
            {
                channelInfo2.sName = pic2.sName;
                channelInfo2.fCoef = pic2.fCoef;
                channelInfo2.bSign = pic2.bSign;
                channelInfo2.iMax = ((double)pic2.iMax) * pic2.fCoef;
                channelInfo2.iMin = ((double)pic2.iMin) * pic2.fCoef;
            }
            else
            {
                channelInfo2.sName = "Null";
                channelInfo2.fCoef = 1.0f;
                channelInfo2.bSign = false;
                channelInfo2.iMax = 10;
                channelInfo2.iMin = 0;
            }

            // Channel 3
            channelInfo3.iNo = System.Convert.ToInt32(cmbViewCh3.SelectedValue);

            ScopeChannel pic3 = GlobalVar.ListAllScopeChannel.Find(
                delegate (ScopeChannel s)
                {
                    return s.iNO == channelInfo3.iNo;
                }
            );

            if (pic3 != null)
            {
                channelInfo3.sName = pic3.sName;
                channelInfo3.fCoef = pic3.fCoef;
                channelInfo3.bSign = pic3.bSign;
                channelInfo3.iMax = ((double)pic3.iMax) * pic3.fCoef;
                channelInfo3.iMin = ((double)pic3.iMin) * pic3.fCoef;
            }
            else
            {
                channelInfo3.sName = "Null";
                channelInfo3.fCoef = 1.0f;
                channelInfo3.bSign = false;
                channelInfo3.iMax = 10;
                channelInfo3.iMin = 0;
            }

            // Channel 4
            channelInfo4.iNo = System.Convert.ToInt32(cmbViewCh4.SelectedValue);

            ScopeChannel pic4 = GlobalVar.ListAllScopeChannel.Find(
                delegate (ScopeChannel s)
                {
                    return s.iNO == channelInfo4.iNo;
                }
            );

            if (pic4 != null)
            {
                channelInfo4.sName = pic4.sName;
                channelInfo4.fCoef = pic4.fCoef;
                channelInfo4.bSign = pic4.bSign;
                channelInfo4.iMax = ((double)pic4.iMax) * pic4.fCoef;
                channelInfo4.iMin = ((double)pic4.iMin) * pic4.fCoef;
            }
            else
            {
                channelInfo4.sName = "Null";
                channelInfo4.fCoef = 1.0f;
                channelInfo4.bSign = false;
                channelInfo4.iMax = 10;
                channelInfo4.iMin = 0;
            }
        }

        // 波形数据显示
        private void ShowCompareDataScopeview(int mode, double xConf, long totalCount)
        {
            // Only modes 0 to 4 are handled, matching the cases of the switch that binds the
            // series. Any other mode returns before anything is read or changed.
            if (mode < 0) return;
            if (mode > 4) return;

            // The catch is empty, so a failure while building the arrays is dropped silently and
            // no chart update is scheduled. The chart update itself runs later inside the task,
            // outside this try.
            try
            {
                // Queue lengths are read once, and every loop below uses these counts.
                int iLenDataCha1 = dataCompareQueue1.Count;
                int iLenDataCha2 = dataCompareQueue2.Count;
                int iLenDataCha3 = dataCompareQueue3.Count;
                int iLenDataCha4 = dataCompareQueue4.Count;

                // New double arrays start zero-filled, so any entry a branch does not write is
                // plotted as 0.
                double[] Cha1 = new double[iLenDataCha1];
                int i;
                // A channel whose iNo is negative is neither computed nor bound to a series.
                if (channelInfo1.iNo >= 0)
                {
                    // In modes 0 and 3, each queue word is one sample.
                    if ((mode == 0) || (mode == 3))
                    {
                        for (i = 0; i < iLenDataCha1; i++)
                        {
                            if (channelInfo1.bSign)
                            {
                                // With the sign flag set, the word is reinterpreted as Int16, so
                                // 0xFFFF becomes -1 before scaling. Without it, the same word
                                // becomes 65535.
                                Cha1[i] = ((int)(Int16)(dataCompareQueue1[i])) * channelInfo1.fCoef;
                            }
                            else
                            {
                                Cha1[i] = (uint)(dataCompareQueue1[i]) * channelInfo1.fCoef;
                            }
                            // MinimumY1 and MaximumY1 are only ever widened here and never reset
                            // by this method, so the range also covers values seen in earlier
                            // calls.
                            if (Cha1[i] < MinimumY1)
                            {
                                MinimumY1 = Cha1[i];
                            }
                            if (Cha1[i] > MaximumY1)
                            {
                                MaximumY1 = Cha1[i];
                            }
                        }
                    }
                    else if (typeRecvData == 0)
                    {
                        // Modes 1, 2 and 4 with typeRecvData 0: each value is two consecutive
                        // words of one queue, the first as the low 16 bits and the second as the
                        // high 16 bits. For example, words 0x0010 and 0x0001 give 0x00010010 =
                        // 65552, then times fCoef. Pairs from queue 1 fill the first half of Cha1.
                        for (i = 0; i < (iLenDataCha1 / 2); i++)
                        {
                            if (channelInfo1.bSign)
                            {
                                // The signed form shifts the high word into bits 16 to 31 of an
                                // int, so a set top bit yields a negative value. The unsigned form
                                // uses uint and gives 0 to 4294967295.
                                Cha1[i] = (((int)(dataCompareQueue1[i * 2])) + (((int)(dataCompareQueue1[i * 2 + 1])) << 16)) * channelInfo1.fCoef;
                            }
                            else
                            {
                                Cha1[i] = ((uint)(dataCompareQueue1[i * 2])+ (((uint)(dataCompareQueue1[i * 2 + 1])) << 16)) * channelInfo1.fCoef;
                            }
                            if (Cha1[i] < MinimumY1)
                            {
                                MinimumY1 = Cha1[i];
                            }
                            if (Cha1[i] > MaximumY1)
                            {
                                MaximumY1 = Cha1[i];
                            }
                        }

                        // Pairs from queue 2 fill the second half. With 1000 words in each queue,
                        // Cha1[0..499] comes from queue 1 and Cha1[500..999] from queue 2.
                        for (i = 0; i < (iLenDataCha2 / 2); i++)
                        {
                            // This guard keeps writes inside Cha1 when queue 2 holds more pairs
                            // than the second half has room for.
                            if ((iLenDataCha1 / 2 + i) < iLenDataCha1)
                            {
                                if (channelInfo1.bSign)
                                {
                                    Cha1[iLenDataCha1 / 2 + i] = (((int)(dataCompareQueue2[i * 2])) + (((int)(dataCompareQueue2[i * 2 + 1])) << 16)) * channelInfo1.fCoef;
                                }
                                else
                                {
                                    Cha1[iLenDataCha1 / 2 + i] = ((uint)(dataCompareQueue2[i * 2]) + (((uint)(dataCompareQueue2[i * 2 + 1])) << 16)) * channelInfo1.fCoef;
                                }
                                if (Cha1[iLenDataCha1 / 2 + i] < MinimumY1)
                                {
                                    MinimumY1 = Cha1[iLenDataCha1 / 2 + i];
                                }
                                if (Cha1[iLenDataCha1 / 2 + i] > MaximumY1)
                                {
                                    MaximumY1 = Cha1[iLenDataCha1 / 2 + i];
                                }
                            }
                        }
                    }
                    else
                    {
                        // For a nonzero typeRecvData, the queues run in parallel: queue1[i] is the
                        // low word and queue2[i] the high word of sample i.
                        for (i = 0; i < iLenDataCha1; i++)
                        {
                            // Past the end of queue 2, entries keep their 0.
                            if (i < iLenDataCha2)
                            {
                                if (channelInfo1.bSign)
                                {
                                    Cha1[i] = (((int)(dataCompareQueue1[i])) + (((int)(dataCompareQueue2[i])) << 16)) * channelInfo1.fCoef;
                                }
                                else
                                {
                                    Cha1[i] = ((uint)(dataCompareQueue1[i]) + (((uint)(dataCompareQueue2[i])) << 16)) * channelInfo1.fCoef;
                                }
                            }
                            // Zero entries left past the end of queue 2 are still compared here,
                            // so the Y1 range is then pulled out to include 0.
                            if (Cha1[i] < MinimumY1)
                            {
                                MinimumY1 = Cha1[i];
                            }
                            if (Cha1[i] > MaximumY1)
                            {
                                MaximumY1 = Cha1[i];
                            }
                        }
                    }
                }

                // Channel 2 is converted only in mode 0. In modes 1, 2 and 4, its queue supplies
                // words for channel 1 instead. Its values widen the Y1 range, so it shares the
                // primary axis with channel 1.
                double[] Cha2 = new double[iLenDataCha2];
                if (channelInfo2.iNo >= 0)
                {
                    if (mode == 0)
                    {
                        for (i = 0; i < iLenDataCha2; i++)
                        {
                            if (channelInfo2.bSign)
                            {
                                Cha2[i] = ((int)(Int16)(dataCompareQueue2[i])) * channelInfo2.fCoef;
                            }
                            else
                            {
                                Cha2[i] = (uint)(dataCompareQueue2[i]) * channelInfo2.fCoef;
                            }
                            if (Cha2[i] < MinimumY1)
                            {
                                MinimumY1 = Cha2[i];
                            }
                            if (Cha2[i] > MaximumY1)
                            {
                                MaximumY1 = Cha2[i];
                            }
                        }
                    }
                }

                // Channels 3 and 4 widen MinimumY2 and MaximumY2, which drive the secondary axis.
                double[] Cha3 = new double[iLenDataCha3];
                if (channelInfo3.iNo >= 0)
                {
                    // Modes 0 and 1 read channel 3 one word per sample.
                    if ((mode == 0) || (mode == 1))
                    {
                        for (i = 0; i < iLenDataCha3; i++)
                        {
                            if (channelInfo3.bSign)
                            {
                                Cha3[i] = ((int)(Int16)(dataCompareQueue3[i])) * channelInfo3.fCoef;
                            }
                            else
                            {
                                Cha3[i] = (uint)(dataCompareQueue3[i]) * channelInfo3.fCoef;
                            }
                            if (Cha3[i] < MinimumY2)
                            {
                                MinimumY2 = Cha3[i];
                            }
                            if (Cha3[i] > MaximumY2)
                            {
                                MaximumY2 = Cha3[i];
                            }
                        }
                    }
                    else
                    {
                        // Mode 2 builds 32-bit values as channel 1 does, with queue 3 as the base
                        // and queue 4 as the second half or high word. In modes 3 and 4, Cha3
                        // stays all zeros and is not bound.
                        if (mode == 2)
                        {
                            if (typeRecvData == 0)
                            {
                                for (i = 0; i < (iLenDataCha3 / 2); i++)
                                {
                                    if (channelInfo3.bSign)
                                    {
                                        Cha3[i] = (((int)(dataCompareQueue3[i * 2])) + (((int)(dataCompareQueue3[i * 2 + 1])) << 16)) * channelInfo3.fCoef;
                                    }
                                    else
                                    {
                                        Cha3[i] = ((uint)(dataCompareQueue3[i * 2]) + (((uint)(dataCompareQueue3[i * 2 + 1])) << 16)) * channelInfo3.fCoef;
                                    }
                                    if (Cha3[i] < MinimumY2)
                                    {
                                        MinimumY2 = Cha3[i];
                                    }
                                    if (Cha3[i] > MaximumY2)
                                    {
                                        MaximumY2 = Cha3[i];
                                    }
                                }
                                // Pairs from queue 4 fill the second half of Cha3, bounded by its
                                // length.
                                for (i = 0; i < (iLenDataCha4 / 2); i++)
                                {
                                    if ((iLenDataCha3 / 2 + i) < iLenDataCha3)
                                    {
                                        if (channelInfo3.bSign)
                                        {
                                            Cha3[iLenDataCha3 / 2 + i] = (((int)(dataCompareQueue4[i * 2])) + (((int)(dataCompareQueue4[i * 2 + 1])) << 16)) * channelInfo3.fCoef;
                                        }
                                        else
                                        {
                                            Cha3[iLenDataCha3 / 2 + i] = (((uint)(dataCompareQueue4[i * 2])) + (((uint)(dataCompareQueue4[i * 2 + 1])) << 16)) * channelInfo3.fCoef;
                                        }

                                        if (Cha3[iLenDataCha3 / 2 + i] < MinimumY2)
                                        {
                                            MinimumY2 = Cha3[iLenDataCha3 / 2 + i];
                                        }
                                        if (Cha3[iLenDataCha3 / 2 + i] > MaximumY2)
                                        {
                                            MaximumY2 = Cha3[iLenDataCha3 / 2 + i];
                                        }
                                    }
                                }
                            }
                            else
                            {
                                for (i = 0; i < iLenDataCha3; i++)
                                {
                                    // Past the end of queue 4, entries stay 0 but still take part
                                    // in the Y2 min/max below.
                                    if (i < iLenDataCha4)
                                    {
                                        if (channelInfo3.bSign)
                                        {
                                            Cha3[i] = (((int)(dataCompareQueue3[i])) + (((int)(dataCompareQueue4[i])) << 16)) * channelInfo3.fCoef;
                                        }
                                        else
                                        {
                                            Cha3[i] = (((uint)(dataCompareQueue3[i])) + (((uint)(dataCompareQueue4[i])) << 16)) * channelInfo3.fCoef;
                                        }
                                    }

                                    if (Cha3[i] < MinimumY2)
                                    {
                                        MinimumY2 = Cha3[i];
                                    }
                                    if (Cha3[i] > MaximumY2)
                                    {
                                        MaximumY2 = Cha3[i];
                                    }
                                }
                            }
                        }
                    }
                }

                // Channel 4 is converted only in modes 0 and 1. In mode 2, its queue is used by
                // channel 3.
                double[] Cha4 = new double[iLenDataCha4];
                if (channelInfo4.iNo >= 0)
                {
                    if ((mode == 0) || (mode == 1))
                    {
                        for (i = 0; i < iLenDataCha4; i++)
                        {
                            if (channelInfo4.bSign)
                            {
                                Cha4[i] = ((int)(Int16)(dataCompareQueue4[i])) * channelInfo4.fCoef;
                            }
                            else
                            {
                                Cha4[i] = (uint)(dataCompareQueue4[i]) * channelInfo4.fCoef;
                            }
                            if (Cha4[i] < MinimumY2)
                            {
                                MinimumY2 = Cha4[i];
                            }
                            if (Cha4[i] > MaximumY2)
                            {
                                MaximumY2 = Cha4[i];
                            }
                        }
                    }
                }

                double y_range = MaximumY1 - MinimumY1;
                NowMaximumY1 = MaximumY1;
                NowMinimumY1 = MinimumY1;

                // A span of 10 or less is used exactly as found. A wider span gets 10% padding on
                // each side.
                if (y_range > 10)
                {
                    // A maximum of exactly 0 is not padded, so 0 stays at the top edge.
                    if (MaximumY1 != 0)
                    {
                        // Padding is truncated to a whole number by the Int32 cast. With Min 20
                        // and Max 120, the span is 100, so the top becomes 130 and the bottom 10.
                        NowMaximumY1 = (Int32)(MaximumY1 + Math.Abs(y_range * 0.1));
                    }

                    // Keeps an all-negative range from crossing zero. With Max -5 and Min -200,
                    // padding 19.5 would give 14, so the top is set to 0.
                    if ((MaximumY1 < 0) && (NowMaximumY1 > 0))
                    {
                        NowMaximumY1 = 0;
                    }

                    if (MinimumY1 != 0)
                    {
                        NowMinimumY1 = (Int32)(MinimumY1 - Math.Abs(y_range * 0.1));
                    }

                    // Likewise keeps an all-positive range from extending below zero.
                    if ((MinimumY1 > 0) && (NowMinimumY1 < 0))
                    {
                        NowMinimumY1 = 0;
                    }
                }

                // Half the padded primary span, kept in a field. This method does not use it
                // further.
                lenHalfY1 = Math.Abs(((NowMaximumY1 - NowMinimumY1) / 2));


                y_range = MaximumY2 - MinimumY2;
                NowMaximumY2 = MaximumY2;
                NowMinimumY2 = MinimumY2;

                // Same padding and clamping rules applied to the secondary axis.
                if (y_range > 10)
                {
                    if (MaximumY2 != 0)
                    {
                        NowMaximumY2 = (Int32)(MaximumY2 + Math.Abs(y_range * 0.1));
                    }
                    if ((MaximumY2 < 0) && (NowMaximumY2 > 0))
                    {
                        NowMaximumY2 = 0;
                    }
                    if (MinimumY2 != 0)
                    {
                        NowMinimumY2 = (Int32)(MinimumY2 - Math.Abs(y_range * 0.1));
                    }
                    if ((MinimumY2 > 0) && (NowMinimumY2 < 0))
                    {
                        NowMinimumY2 = 0;
                    }
                }
                lenHalfY2 = Math.Abs(((NowMaximumY2 - NowMinimumY2) / 2));

                // The X values follow channel 1's array length, and this one list is bound with
                // every series.
                int lenDate = Cha1.Length;

                System.Collections.Generic.List<double> listTimes = new System.Collections.Generic.List<double>();

                long beginCount = 0;
                {
                    // Places the samples at their absolute sample index. With totalCount 1500 and
                    // 1000 points, X runs from 500×xConf to 1499×xConf. With totalCount at or
                    // below the point count, it starts at 0.
                    if (totalCount > lenDate)
                    {
                        beginCount = totalCount - lenDate;
                    }

                    for (int j = 0; j < lenDate; j++)
                    {
                        listTimes.Add((beginCount + j) * xConf);
                    }
                }

                // The chart is changed only through Invoke on the chart's thread. Invoke blocks
                // the task thread, not the caller of this method. The arrays and time list are
                // locals and are not touched again after this point.
                Task.Factory.StartNew(() =>
                {
                    MyChart.Invoke(new Action(() =>
                    {
                        MyChart.ChartAreas[0].AxisY.Minimum = NowMinimumY1;
                        MyChart.ChartAreas[0].AxisY.Maximum = NowMaximumY1;
                        // Divides each axis into ten intervals.
                        MyChart.ChartAreas[0].AxisY.Interval = (NowMaximumY1 - NowMinimumY1) / 10;
                        MyChart.ChartAreas[0].AxisY2.Minimum = NowMinimumY2;
                        MyChart.ChartAreas[0].AxisY2.Maximum = NowMaximumY2;
                        MyChart.ChartAreas[0].AxisY2.Interval = (NowMaximumY2 - NowMinimumY2) / 10;

                        switch (mode)
                        {
                            // Channels 1 to 4 are bound to series 4 to 7. Mode 0 binds all four as
                            // single-word samples.
                            case 0:
                                if (channelInfo1.iNo >= 0)
                                {
                                    MyChart.Series[4].Points.DataBindXY(listTimes, Cha1);
                                }

                                if (channelInfo2.iNo >= 0)
                                {
                                    MyChart.Series[5].Points.DataBindXY(listTimes, Cha2);
                                }

                                if (channelInfo3.iNo >= 0)
                                {
                                    MyChart.Series[6].Points.DataBindXY(listTimes, Cha3);
                                }

                                if (channelInfo4.iNo >= 0)
                                {
                                    MyChart.Series[7].Points.DataBindXY(listTimes, Cha4);
                                }
                                break;

                            // Mode 1 binds channel 1 as 32-bit values and channels 3 and 4 as
                            // single-word samples.
                            case 1:
                                if (channelInfo1.iNo >= 0)
                                {
                                    MyChart.Series[4].Points.DataBindXY(listTimes, Cha1);
                                }

                                if (channelInfo3.iNo >= 0)
                                {
                                    MyChart.Series[6].Points.DataBindXY(listTimes, Cha3);
                                }

                                if (channelInfo4.iNo >= 0)
                                {
                                    MyChart.Series[7].Points.DataBindXY(listTimes, Cha4);
                                }
                                break;

                            // Mode 2 binds the two 32-bit channels, 1 and 3.
                            case 2:
                                if (channelInfo1.iNo >= 0)
                                {
                                    MyChart.Series[4].Points.DataBindXY(listTimes, Cha1);
                                }

                                if (channelInfo3.iNo >= 0)
                                {
                                    MyChart.Series[6].Points.DataBindXY(listTimes, Cha3);
                                }
                                break;

                            // Modes 3 and 4 both bind only channel 1. They differ only in whether
                            // Cha1 was built from single words (3) or word pairs (4).
                            case 3:
                                if (channelInfo1.iNo >= 0)
                                {
                                    MyChart.Series[4].Points.DataBindXY(listTimes, Cha1);
                                }
                                break;
                            case 4:
                                if (channelInfo1.iNo >= 0)
                                {
                                    MyChart.Series[4].Points.DataBindXY(listTimes, Cha1);
                                }
                                break;

                            default:
                                break;
                        }

                    }));
                });
            }
            catch
            {

            }
        }
    }
}
