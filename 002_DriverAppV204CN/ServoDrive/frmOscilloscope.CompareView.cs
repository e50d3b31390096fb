/*
 * Handles the compare view of an oscilloscope form: it switches the acquisition controls on and
 * off, records the four selected channel definitions, and turns four compare queues of raw samples
 * into scaled chart series. GetChannelInfo fills channelInfo1 to channelInfo4 from the channel
 * combo boxes and GlobalVar.ListAllScopeChannel. ShowCompareDataScopeview reads their
 * coefficients, sign flags and numbers, together with typeRecvData, so GetChannelInfo has to run
 * first for the scaling to match the current selection. The Y-range fields MinimumY1, MaximumY1,
 * MinimumY2 and MaximumY2 are only widened here and never reset. Control and chart updates go
 * through a Task that Invokes onto the UI thread.
 */
using CCWin;
using Model;
using System;
using System.Collections.Generic;
using Common;
using System.Windows.Forms.DataVisualization.Charting;
using System.Threading.Tasks;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using System.Numerics;

namespace ServoDrive
{
    public partial class frmOscilloscope : Form
    {
        #region 私有方法
        /// <summary>
        /// Queues the work to a Task that Invokes onto the UI thread, so it returns before any
        /// control changes and can be called from any thread. With type 0x00 the continuity button
        /// follows enabled and the trigger button keeps working as the stop button; any other type
        /// swaps these roles.
        /// </summary>
        private void EnabledControls(bool enabled, int type)
        {
            Task.Factory.StartNew(() =>
            {
                this.Invoke((Action)(() =>
                {
                    // Only re-enabling resets GlobalVar.iOsciStatus to 0x00. Disabling leaves the
                    // status as it was.
                    if (enabled)
                        GlobalVar.iOsciStatus = 0x00;
                    cmbZoomY1.Enabled = enabled;
                    cmbZoomY2.Enabled = enabled;

                    btnUpY.Enabled = enabled;
                    btnUpY2.Enabled = enabled;
                    btnDownY.Enabled = enabled;
                    btnDownY2.Enabled = enabled;
                    btnRecoverY1.Enabled = enabled;
                    btnRecoverY2.Enabled = enabled;

                    btnLocation.Enabled = enabled;
                    btnSpeed.Enabled = enabled;
                    btnTorque.Enabled = enabled;

                    cmbViewCh1.Enabled = enabled;
                    cmbViewCh2.Enabled = enabled;
                    cmbViewCh3.Enabled = enabled;
                    cmbViewCh4.Enabled = enabled;


                    txtH32_11.Enabled = enabled;
                    btnTriggerCondSet.Enabled = enabled;
                    // With type 0x00 the trigger button's Enabled state is left alone, so the user
                    // can still press it to stop, and only its caption and colour change. The else
                    // branch treats the continuity button the same way.
                    if (type == 0x00)
                    {

                        btnStartContinuity.Enabled = enabled;

                        if (enabled)
                        {
                            btnStartTrigger.Text = "触发采集";
                            btnStartTrigger.BaseColor = Color.FromArgb(224, 224, 224); ;
                        }
                        else
                        {
                            btnStartTrigger.Text = "停止采集";
                            btnStartTrigger.BaseColor = Color.PaleGoldenrod;
                        }
                    }
                    else
                    {
                        btnStartTrigger.Enabled = enabled;

                        if (enabled)
                        {
                            btnStartContinuity.Text = "连续采集";
                            btnStartContinuity.BaseColor = Color.FromArgb(224, 224, 224); ;
                        }
                        else
                        {
                            btnStartContinuity.Text = "停止采集";
                            btnStartContinuity.BaseColor = Color.PaleGoldenrod;
                        }
                    }
                    if (enabled)
                    {
                        // The Sleep runs inside the Invoke delegate, so the UI thread is blocked
                        // for 500 ms. The form cannot repaint or respond until the mode combo is
                        // enabled again. Disabling skips the wait.
                        Thread.Sleep(500);
                        cmbCHMODE.Enabled = enabled;
                    }
                    else
                        cmbCHMODE.Enabled = enabled;
                }));
            });
        }

        /// <summary>
        /// 记录通道变量值
        /// </summary>
        private void GetChannelInfo()
        {
            #region 通道1
            // Convert.ToInt32 turns a null SelectedValue into 0. A negative number marks the
            // channel as off, and ShowCompareDataScopeview then skips binding its series.
            channelInfo1.iNo = Convert.ToInt32(cmbViewCh1.SelectedValue);
            // List.Find returns the first entry whose iNO matches. If several channels share a
            // number, only the first is used.
            ScopeChannel ch1 = GlobalVar.ListAllScopeChannel.Find(s => { return s.iNO == channelInfo1.iNo; });
            if (ch1 != null)
            {

                channelInfo1.sName = ch1.sName;
                channelInfo1.fCoef = ch1.fCoef;
                channelInfo1.bSign = ch1.bSign;
                // The limits are stored already scaled by fCoef. For example, iMax 32767 with
                // fCoef 0.1 is kept as 3276.7 in display units.
                channelInfo1.iMax = ch1.iMax * ch1.fCoef;
                channelInfo1.iMin = ch1.iMin * ch1.fCoef;
            }
            else
            {
                // When no definition matches, the channel falls back to unscaled unsigned samples
                // with a 0 to 10 range, so later arithmetic still has valid values.
                channelInfo1.sName = "Null";
                channelInfo1.fCoef = 1;
                channelInfo1.bSign = false;
                channelInfo1.iMax = 10;
                channelInfo1.iMin = 0;
            }
            #endregion

            #region 通道2
            // Same lookup and fallback as channel 1, driven by the second channel combo box.
            channelInfo2.iNo = Convert.ToInt32(cmbViewCh2.SelectedValue);
            ScopeChannel ch2 = GlobalVar.ListAllScopeChannel.Find(s => { return s.iNO == channelInfo2.iNo; });
            if (ch2 != null)
            {
                channelInfo2.sName = ch2.sName;
                channelInfo2.fCoef = ch2.fCoef;
                channelInfo2.bSign = ch2.bSign;
                channelInfo2.iMax = ch2.iMax * ch2.fCoef;
                channelInfo2.iMin = ch2.iMin * ch2.fCoef;
            }
            else
            {
                channelInfo2.sName = "Null";
                channelInfo2.fCoef = 1;
                channelInfo2.bSign = false;
                channelInfo2.iMax = 10;
                channelInfo2.iMin = 0;
            }
            #endregion

            #region 通道3
            // Same lookup and fallback, driven by the third channel combo box.
            channelInfo3.iNo = Convert.ToInt32(cmbViewCh3.SelectedValue);
            ScopeChannel ch3 = GlobalVar.ListAllScopeChannel.Find(s => { return s.iNO == channelInfo3.iNo; });
            if (ch3 != null)
            {
                channelInfo3.sName = ch3.sName;
                channelInfo3.fCoef = ch3.fCoef;
                channelInfo3.bSign = ch3.bSign;
                channelInfo3.iMax = ch3.iMax * ch3.fCoef;
                channelInfo3.iMin = ch3.iMin * ch3.fCoef;
            }
            else
            {
                channelInfo3.sName = "Null";
                channelInfo3.fCoef = 1;
                channelInfo3.bSign = false;
                channelInfo3.iMax = 10;
                channelInfo3.iMin = 0;
            }
            #endregion

            #region 通道4
            // Same lookup and fallback, driven by the fourth channel combo box.
            channelInfo4.iNo = Convert.ToInt32(cmbViewCh4.SelectedValue);
            ScopeChannel ch4 = GlobalVar.ListAllScopeChannel.Find(s => { return s.iNO == channelInfo4.iNo; });
            if (ch4 != null)
            {
                channelInfo4.sName = ch4.sName;
                channelInfo4.fCoef = ch4.fCoef;
                channelInfo4.bSign = ch4.bSign;
                channelInfo4.iMax = ch4.iMax * ch4.fCoef;
                channelInfo4.iMin = ch4.iMin * ch4.fCoef;
            }
            else
            {
                channelInfo4.sName = "Null";
                channelInfo4.fCoef = 1;
                channelInfo4.bSign = false;
                channelInfo4.iMax = 10;
                channelInfo4.iMin = 0;
            }
            #endregion
        }

        /// <summary>
        /// 显示示波器数据
        /// </summary>
        private void ShowCompareDataScopeview(int mode, double xConf, long totalCount)
        {
            // Only modes 0 to 4 are handled. Mode 0 shows four 16-bit channels. Mode 1 shows a
            // 32-bit channel 1 plus 16-bit channels 3 and 4. Mode 2 shows 32-bit channels 1 and 3.
            // Mode 3 shows a 16-bit channel 1 and mode 4 a 32-bit channel 1.
            if (mode < 0 || mode > 4)
                return;
            // The empty catch swallows any exception thrown while building the arrays. Code inside
            // the Invoke delegate runs later on the UI thread, outside this try.
            try
            {
                // The queue counts are read once and used to size the arrays. Items added
                // afterwards are picked up on the next call.
                int cnt3 = dataCompareQueue1.Count;
                int cnt4 = dataCompareQueue2.Count;
                int cnt5 = dataCompareQueue3.Count;
                int cnt6 = dataCompareQueue4.Count;

                #region 通道1数据处理
                // The array is sized from queue 1 even when the data is 32-bit. Slots that no
                // branch fills stay 0.
                double[] iListCha1 = new double[cnt3];
                if (channelInfo1.iNo >= 0x00)
                {
                    if (mode == 0x00 || mode == 0x03)
                    {
                        for (int i = 0; i < cnt3; i++)
                        {
                            // Casting to short reads the low 16 bits as two's complement before
                            // scaling. For example, raw 0xFFFE becomes -2 and, with fCoef 0.5,
                            // gives -1.0. Without the cast it would read as 65534.
                            if (channelInfo1.bSign)
                                iListCha1[i] = ((short)dataCompareQueue1[i] * channelInfo1.fCoef);
                            else
                                iListCha1[i] = (dataCompareQueue1[i] * channelInfo1.fCoef);
                            //Y1轴最小值、最大值
                            if (iListCha1[i] < MinimumY1)
                                MinimumY1 = iListCha1[i];
                            if (iListCha1[i] > MaximumY1)
                                MaximumY1 = iListCha1[i];
                        }
                    }
                    else if (typeRecvData == 0x00)
                    {
                        // With typeRecvData 0 each queue holds low/high word pairs, at index 2i
                        // and 2i+1. For example, low 0x0001 and high 0x0002 combine to 0x00020001,
                        // which is 131073. The signed path keeps the int result, which is negative
                        // when the high word's top bit is set. The unsigned path casts to UInt32
                        // to read the same bits as a positive value.
                        for (int i = 0; i < cnt3 / 2; i++)
                        {
                            if (channelInfo1.bSign)
                                iListCha1[i] = (dataCompareQueue1[i * 2] + (dataCompareQueue1[i * 2 + 1] << 16)) * channelInfo1.fCoef;
                            else
                                iListCha1[i] = (UInt32)((dataCompareQueue1[i * 2] + (dataCompareQueue1[i * 2 + 1] << 16))) * channelInfo1.fCoef;
                            if (iListCha1[i] < MinimumY1)
                                MinimumY1 = iListCha1[i];
                            if (iListCha1[i] > MaximumY1)
                                MaximumY1 = iListCha1[i];
                        }
                        // Pairs from queue 2 continue the series at offset cnt3/2. For example,
                        // with cnt3 = cnt4 = 1000, queue 1 fills slots 0 to 499 and queue 2 fills
                        // slots 500 to 999. The index check stops a longer queue 2 from writing
                        // past the array.
                        for (int i = 0; i < cnt4 / 2; i++)
                        {
                            if ((cnt3 / 2 + i) < cnt3)
                            {
                                if (channelInfo1.bSign)
                                    iListCha1[cnt3 / 2 + i] = (dataCompareQueue2[i * 2] + (dataCompareQueue2[i * 2 + 1] << 16)) * channelInfo1.fCoef;
                                else
                                    iListCha1[cnt3 / 2 + i] = (UInt32)((dataCompareQueue2[i * 2] + (dataCompareQueue2[i * 2 + 1] << 16))) * channelInfo1.fCoef;
                                if (iListCha1[cnt3 / 2 + i] < MinimumY1)
                                    MinimumY1 = iListCha1[cnt3 / 2 + i];
                                if (iListCha1[cnt3 / 2 + i] > MaximumY1)
                                    MaximumY1 = iListCha1[cnt3 / 2 + i];
                            }
                        }
                    }
                    else
                    {
                        // Otherwise queue 1 supplies the low words and queue 2 the high words at
                        // the same index. When queue 2 is shorter, the remaining slots stay 0 and
                        // still count toward the Y1 minimum and maximum.
                        for (int i = 0; i < cnt3; i++)
                        {
                            if (i < cnt4)
                            {
                                if (channelInfo1.bSign)
                                    iListCha1[i] = (dataCompareQueue1[i] + (dataCompareQueue2[i] << 16)) * channelInfo1.fCoef;
                                else
                                    iListCha1[i] = (UInt32)((dataCompareQueue1[i] + (dataCompareQueue2[i] << 16))) * channelInfo1.fCoef;
                            }
                            if (iListCha1[i] < MinimumY1)
                                MinimumY1 = iListCha1[i];
                            if (iListCha1[i] > MaximumY1)
                                MaximumY1 = iListCha1[i];
                        }
                    }
                }
                #endregion

                #region 通道2数据处理
                // Channel 2 is decoded only in mode 0. In the other modes queue 2 has already been
                // used for channel 1's high words.
                double[] iListCha2 = new double[cnt4];
                if (channelInfo2.iNo >= 0x00 && mode == 0x00)
                {
                    for (int i = 0; i < cnt4; i++)
                    {
                        if (channelInfo2.bSign)
                            iListCha2[i] = ((short)dataCompareQueue2[i] * channelInfo2.fCoef);
                        else
                            iListCha2[i] = (dataCompareQueue2[i] * channelInfo2.fCoef);
                        //Y1轴最小值、最大值
                        if (iListCha2[i] < MinimumY1)
                            MinimumY1 = iListCha2[i];
                        if (iListCha2[i] > MaximumY1)
                            MaximumY1 = iListCha2[i];
                    }
                }
                #endregion

                #region 通道3数据处理
                // Channel 3 is decoded as 16-bit in modes 0 and 1 and as 32-bit in mode 2. It
                // feeds the secondary Y2 range.
                double[] iListCha3 = new double[cnt5];
                if (channelInfo3.iNo >= 0x00)
                {
                    if (mode == 0x00 || mode == 0x01)
                    {
                        for (int i = 0; i < cnt5; i++)
                        {
                            if (channelInfo3.bSign)
                                iListCha3[i] = ((short)dataCompareQueue3[i] * channelInfo3.fCoef);
                            else
                                iListCha3[i] = (dataCompareQueue3[i] * channelInfo3.fCoef);
                            //Y2轴最小值、最大值
                            if (iListCha3[i] < MinimumY2)
                                MinimumY2 = iListCha3[i];
                            if (iListCha3[i] > MaximumY2)
                                MaximumY2 = iListCha3[i];
                        }
                    }
                    else if (mode == 2)
                    {
                        // This uses the same word layout as channel 1: pairs within queue 3, then
                        // pairs from queue 4 written at offset cnt5/2.
                        if (typeRecvData == 0x00)
                        {
                            for (int i = 0; i < cnt5 / 2; i++)
                            {
                                //Y2轴最小值
                                if (channelInfo3.bSign)
                                    iListCha3[i] = (dataCompareQueue3[i * 2] + (dataCompareQueue3[i * 2 + 1] << 16)) * channelInfo3.fCoef;
                                else
                                    iListCha3[i] = (UInt32)((dataCompareQueue3[i * 2] + (dataCompareQueue3[i * 2 + 1] << 16))) * channelInfo3.fCoef;
                                //Y2轴最大值
                                if (iListCha3[i] < MinimumY2)
                                    MinimumY2 = iListCha3[i];
                                if (iListCha3[i] > MaximumY2)
                                    MaximumY2 = iListCha3[i];
                            }
                            // The cnt5 bound stops queue 4 from writing past channel 3's array.
                            for (int i = 0; i < cnt6 / 2; i++)
                            {
                                if ((cnt5 / 2 + i) < cnt5)
                                {
                                    //Y2轴最小值
                                    if (channelInfo3.bSign)
                                        iListCha3[cnt5 / 2 + i] = (dataCompareQueue4[i * 2] + (dataCompareQueue4[i * 2 + 1] << 16)) * channelInfo3.fCoef;
                                    else
                                        iListCha3[cnt5 / 2 + i] = (UInt32)((dataCompareQueue4[i * 2] + (dataCompareQueue4[i * 2 + 1] << 16))) * channelInfo3.fCoef;
                                    //Y2轴最大值
                                    if (iListCha3[cnt5 / 2 + i] < MinimumY2)
                                        MinimumY2 = iListCha3[cnt5 / 2 + i];
                                    if (iListCha3[cnt5 / 2 + i] > MaximumY2)
                                        MaximumY2 = iListCha3[cnt5 / 2 + i];
                                }
                            }
                        }
                        else
                        {
                            // Queue 3 supplies the low words and queue 4 the high words at the
                            // same index. Slots beyond cnt6 stay 0 and still affect the Y2 range.
                            for (int i = 0; i < cnt5; i++)
                            {
                                if (i < cnt6)
                                {
                                    //Y2轴最小值
                                    if (channelInfo3.bSign)
                                        iListCha3[i] = (dataCompareQueue3[i] + (dataCompareQueue4[i] << 16)) * channelInfo3.fCoef;
                                    else
                                        iListCha3[i] = (UInt32)((dataCompareQueue3[i] + (dataCompareQueue4[i] << 16))) * channelInfo3.fCoef;
                                }
                                //Y2轴最大值
                                if (iListCha3[i] < MinimumY2)
                                    MinimumY2 = iListCha3[i];
                                if (iListCha3[i] > MaximumY2)
                                    MaximumY2 = iListCha3[i];
                            }
                        }
                    }
                }
                #endregion

                #region 通道4数据处理
                // Channel 4 is filled only in modes 0 and 1, because mode 2 uses queue 4 as
                // channel 3's high words. In other modes the array stays all zero and is not
                // bound.
                double[] iListCha4 = new double[cnt6];
                // Channel 4 samples also widen the Y2 range, not Y1.
                if (channelInfo4.iNo >= 0x00)
                    if (mode == 0x00 || mode == 0x01)
                    {
                        for (int i = 0; i < cnt6; i++)
                        {
                            //Y2轴最小值
                            if (channelInfo4.bSign)
                                iListCha4[i] = ((short)dataCompareQueue4[i] * channelInfo4.fCoef);
                            else
                                iListCha4[i] = (dataCompareQueue4[i] * channelInfo4.fCoef);
                            //Y2轴最大值
                            if (iListCha4[i] < MinimumY2)
                                MinimumY2 = iListCha4[i];
                            if (iListCha4[i] > MaximumY2)
                                MaximumY2 = iListCha4[i];
                        }
                    }
                #endregion

                //Y1轴扩展
                var v1 = MaximumY1 - MinimumY1;
                // The range starts from the accumulated minimum and maximum. Those fields are
                // never reset here, so the axis never shrinks back after a spike.
                NowMaximumY1 = MaximumY1;
                NowMinimumY1 = MinimumY1;
                // Spans of 10 or less get no padding. Larger spans are padded by 10 percent on
                // each side and truncated to int. For example, min -50 and max 150 give a span of
                // 200 and become -70 to 170. A bound of exactly 0 is left unpadded.
                if (v1 > 10)
                {
                    //Y1轴:计算最大最小值后最大值扩展10%
                    if (MaximumY1 != 0.0)
                        NowMaximumY1 = (Int32)(MaximumY1 + Math.Abs(v1 * 0.1));
                    //Y1轴:原最大值小于0-且新最大值大于0-则扩展后最大值设置为0
                    if (MaximumY1 < 0.0 && NowMaximumY1 > 0.0)
                        NowMaximumY1 = 0.0;
                    //Y1轴:计算最大最小值后最小值扩展10%
                    if (MinimumY1 != 0.0)
                        NowMinimumY1 = (Int32)(MinimumY1 - Math.Abs(v1 * 0.1));
                    //Y1轴:原最小值大于0-且新最小值小于0-则扩展后最小值设置为0
                    if (MinimumY1 > 0.0 && NowMinimumY1 < 0.0)
                        NowMinimumY1 = 0.0;
                }
                //计算Y1轴视图长度一半
                lenHalfY1 = Math.Abs((NowMaximumY1 - NowMinimumY1) / 2);



                //Y2轴扩展
                var v2 = MaximumY2 - MinimumY2;
                // Y2 uses the same padding rule. For example, max -5 and min -200 give a span of
                // 195, so the padded max is (int)14.5, which is 14. The sign check below then
                // pulls it back to 0 so the axis does not cross zero.
                NowMaximumY2 = MaximumY2;
                NowMinimumY2 = MinimumY2;
                // Spans of 10 or less on Y2 are used without padding, so a flat signal gives an
                // axis of zero height.
                if (v2 > 10)
                {
                    //Y2轴:计算最大最小值后最大值扩展10%
                    if (MaximumY2 != 0.0)
                        NowMaximumY2 = (Int32)(MaximumY2 + Math.Abs(v2 * 0.1));
                    //Y2轴:原最大值小于0-且新最大值大于0-则扩展后最大值设置为0
                    if (MaximumY2 < 0.0 && NowMaximumY2 > 0.0)
                        NowMaximumY2 = 0.0;
                    //Y2轴:计算最大最小值后最小值扩展10%
                    if (MinimumY2 != 0.0)
                        NowMinimumY2 = (Int32)(MinimumY2 - Math.Abs(v2 * 0.1));
                    //Y2轴:原最小值大于0-且新最小值小于0-则扩展后最小值设置为0
                    if (MinimumY2 > 0.0 && NowMinimumY2 < 0.0)
                        NowMinimumY2 = 0.0;
                }
                //计算Y2轴视图长度一半
                lenHalfY2 = Math.Abs((NowMaximumY2 - NowMinimumY2) / 2);
                #region 输出
                // The time axis has one entry per channel 1 slot, and every series bound below
                // shares this X list.
                int len = iListCha1.Length;
                List<double> listTimes = new List<double>();
                long idx = 0;
                // When more samples have been counted in total than are shown, the X values are
                // shifted so the window ends at the latest sample. For example, totalCount 5000
                // with 1000 points gives X from 4000 * xConf to 4999 * xConf. Otherwise X starts
                // at 0.
                if (totalCount > len)
                    idx = totalCount - len;
                for (int i = 0; i < len; i++)
                    listTimes.Add((idx + i) * xConf);

                // The lambda captures this, so NowMinimumY1 and the other fields are read when the
                // UI thread runs it, not when it is queued. A newer call can change them in
                // between.
                Task.Factory.StartNew(() =>
                {
                    this.Invoke((Action)(() =>
                    {
                        MyChart.ChartAreas[0].AxisY.Minimum = NowMinimumY1;
                        MyChart.ChartAreas[0].AxisY.Maximum = NowMaximumY1;
                        // Dividing the span by 10 gives ten grid divisions on each Y axis.
                        MyChart.ChartAreas[0].AxisY.Interval = (NowMaximumY1 - NowMinimumY1) / 10;
                        MyChart.ChartAreas[0].AxisY2.Minimum = NowMinimumY2;
                        MyChart.ChartAreas[0].AxisY2.Maximum = NowMaximumY2;
                        MyChart.ChartAreas[0].AxisY2.Interval = (NowMaximumY2 - NowMinimumY2) / 10;
                        // Series 4 to 7 show channels 1 to 4 and are the only series this method
                        // changes. Series whose channel number is negative keep their previous
                        // points.
                        switch (mode)
                        {
                            case 0:
                                if (channelInfo1.iNo >= 0x00)
                                    MyChart.Series[4].Points.DataBindXY(listTimes, iListCha1);
                                if (channelInfo2.iNo >= 0x00)
                                    MyChart.Series[5].Points.DataBindXY(listTimes, iListCha2);
                                if (channelInfo3.iNo >= 0x00)
                                    MyChart.Series[6].Points.DataBindXY(listTimes, iListCha3);
                                if (channelInfo4.iNo >= 0x00)
                                    MyChart.Series[7].Points.DataBindXY(listTimes, iListCha4);
                                break;
                            // Channel 2 is left out because queue 2 supplied channel 1's high
                            // words.
                            case 1:
                                if (channelInfo1.iNo >= 0x00)
                                    MyChart.Series[4].Points.DataBindXY(listTimes, iListCha1);
                                if (channelInfo3.iNo >= 0x00)
                                    MyChart.Series[6].Points.DataBindXY(listTimes, iListCha3);
                                if (channelInfo4.iNo >= 0x00)
                                    MyChart.Series[7].Points.DataBindXY(listTimes, iListCha4);
                                break;
                            // Only channels 1 and 3 are bound, because queues 2 and 4 were used as
                            // their high words.
                            case 2:
                                if (channelInfo1.iNo >= 0x00)
                                    MyChart.Series[4].Points.DataBindXY(listTimes, iListCha1);
                                if (channelInfo3.iNo >= 0x00)
                                    MyChart.Series[6].Points.DataBindXY(listTimes, iListCha3);
                                break;
                            // Mode 3 binds a 16-bit channel 1, read only from queue 1.
                            case 3:
                                if (channelInfo1.iNo >= 0x00)
                                    MyChart.Series[4].Points.DataBindXY(listTimes, iListCha1);
                                break;
                            // Mode 4 binds a 32-bit channel 1 built from queues 1 and 2. It
                            // differs from mode 3 only in the decoding above.
                            case 4:
                                if (channelInfo1.iNo >= 0x00)
                                    MyChart.Series[4].Points.DataBindXY(listTimes, iListCha1);
                                break;
                            default:
                                break;
                        }
                    }));
                });
                #endregion
            }
            catch { }
        }
        #endregion
    }
}
