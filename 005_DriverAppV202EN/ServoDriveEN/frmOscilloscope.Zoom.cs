/*
 * Handles mouse and button input on the oscilloscope chart. On left-button release it drops a
 * dragged cursor (A or B) on the X, Y or Y2 axis, and while zoom mode is on it gives the Y2 axis
 * the same zoom window as the Y axis. The zoom buttons switch zoom mode through the shared
 * bZoomFlag, which also decides whether the chart's range selection is active. The Y and Y2
 * handlers shift, rescale or restore each axis range directly, and always set the grid interval to
 * a tenth of the new span.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ServoDriveEN
{
    public partial class frmOscilloscope : Form
    {
        /// <summary>
        /// Runs its two parts in order for the left button only. The cursor drop runs first, so the
        /// Y2 sync that follows sees the final cursor state. Each part is a while loop that ends in
        /// break, so it runs at most once and acts like a guarded block.
        /// </summary>
        private void MyChart_MouseUp(object sender, MouseEventArgs e)
        {    
            if (e.Button == MouseButtons.Left)
            {
                #region 游标显示部分  
                // Only runs when cursor display is on; the break below ends it after one pass.
                while (bDisCursor)
                {
                    if (sender is Chart)
                    {
                        Chart objSender = sender as Chart;
                        // The A flag wins, because it is checked first in every axis branch. If
                        // both flags are set, only A is moved and B follows it.
                        if (bMouseDroppingA == true || bMouseDroppingB == true)
                        {
                            // typeCursor picks the axis: 0 is horizontal (AxisX, from e.X), 1 is
                            // AxisY and 2 is AxisY2 (both from e.Y).
                            if (typeCursor == 0)
                            {
                                double dTemp = objSender.ChartAreas[0].AxisX.PixelPositionToValue(e.X);
                                if (bMouseDroppingA == true)
                                {
                                    dCursorValueX_A = dTemp;    //左段赋值
                                }
                                else if (bMouseDroppingB == true)
                                {
                                    dCursorValueX_B = dTemp;  //右段赋值
                                }
                                // With fixed spacing, the other cursor follows the dragged one.
                                // Example: A dropped at 3.0 with dFixDisBAX = 1.5 puts B at 4.5; B
                                // dropped at 4.5 puts A at 3.0.
                                if (bFixCursor == true)  //游标间距固定
                                {
                                    if (bMouseDroppingA == true)
                                    {
                                        dCursorValueX_B = dCursorValueX_A + dFixDisBAX; //左段拖动
                                    }
                                    else
                                        dCursorValueX_A = dCursorValueX_B - dFixDisBAX; //右段拖动
                                }
                            }
                            else if (typeCursor == 1)
                            {
                                double dTemp = objSender.ChartAreas[0].AxisY.PixelPositionToValue(e.Y);
                                if (bMouseDroppingA == true)
                                {
                                    dCursorValueY1_A = dTemp;    //左段赋值
                                }
                                else if (bMouseDroppingB == true)
                                {
                                    dCursorValueY1_B = dTemp;  //右段赋值
                                }
                                if (bFixCursor == true)  //游标间距固定
                                {
                                    if (bMouseDroppingA == true)
                                    {
                                        dCursorValueY1_B = dCursorValueY1_A + dFixDisBAY1; //左段拖动
                                    }
                                    else
                                        dCursorValueY1_A = dCursorValueY1_B - dFixDisBAY1; //右段拖动
                                }
                            }
                            else if (typeCursor == 2)
                            {
                                double dTemp = objSender.ChartAreas[0].AxisY2.PixelPositionToValue(e.Y);
                                if (bMouseDroppingA == true)
                                {
                                    dCursorValueY2_A = dTemp;    //左段赋值
                                }
                                else if (bMouseDroppingB == true)
                                {
                                    dCursorValueY2_B = dTemp;  //右段赋值
                                }
                                if (bFixCursor == true)  //游标间距固定
                                {
                                    if (bMouseDroppingA == true)
                                    {
                                        dCursorValueY2_B = dCursorValueY2_A + dFixDisBAY2; //左段拖动
                                    }
                                    else
                                        dCursorValueY2_A = dCursorValueY2_B - dFixDisBAY2; //右段拖动
                                }
                            }

                            // In zoom mode, turns range selection back on for both chart cursors
                            // once a cursor drop ends.
                            if (bZoomFlag == true)
                            {
                                MyChart.ChartAreas[0].CursorX.IsUserSelectionEnabled = true;
                                MyChart.ChartAreas[0].CursorY.IsUserSelectionEnabled = true;
                            }
                        }
                        // Both drag flags are cleared on every left release over a chart, even
                        // when nothing was being dragged, so the next drag must set them again.
                        bMouseDroppingA = false;
                        bMouseDroppingB = false;
                    }
                    break;
                #endregion
                }

                #region 局部放大部分
                // Copies the Y zoom to Y2 by proportion, so both traces keep the same vertical
                // framing.
                while (bZoomFlag == true)
                {
                    if (sender is Chart)
                    {
                        Chart objChart = sender as Chart;
                        double dYMin = objChart.ChartAreas[0].AxisY.ScaleView.ViewMinimum;
                        double dYMax = objChart.ChartAreas[0].AxisY.ScaleView.ViewMaximum;

                        // The Y view edges become fractions of the full Y range. Example: Y runs
                        // -100..100 and the view is -50..50, giving 0.25 and 0.75. With Y2 running
                        // 0..10, these map to 2.5..7.5 below.
                        double dYMinSingle = (objChart.ChartAreas[0].AxisY.ScaleView.ViewMinimum - MyChart.ChartAreas[0].AxisY.Minimum) / (MyChart.ChartAreas[0].AxisY.Maximum - MyChart.ChartAreas[0].AxisY.Minimum);
                        double dYMaxSingle = (objChart.ChartAreas[0].AxisY.ScaleView.ViewMaximum - MyChart.ChartAreas[0].AxisY.Minimum) / (MyChart.ChartAreas[0].AxisY.Maximum - MyChart.ChartAreas[0].AxisY.Minimum);
                        double dYMinSingle2 = (objChart.ChartAreas[0].AxisY2.Maximum - MyChart.ChartAreas[0].AxisY2.Minimum) * dYMinSingle + MyChart.ChartAreas[0].AxisY2.Minimum;
                        double dYMaxSingle2 = (objChart.ChartAreas[0].AxisY2.Maximum - MyChart.ChartAreas[0].AxisY2.Minimum) * dYMaxSingle + MyChart.ChartAreas[0].AxisY2.Minimum;
                        // Rounds the mapped Y2 edges to two decimals before zooming.
                        dYMinSingle2 = System.Math.Round(dYMinSingle2, 2);
                        dYMaxSingle2 = System.Math.Round(dYMaxSingle2, 2);

                        objChart.ChartAreas[0].AxisY2.ScaleView.Zoom(dYMinSingle2, dYMaxSingle2);
                    }
                    break;
                }
                #endregion
            }
        }

        /// <summary>
        /// Toggles zoom mode. Entering it needs at least one point in series 0; if there are none,
        /// the click does nothing.
        /// </summary>
        private void btnZoomIn_Click(object sender, EventArgs e)
        {
            if (bZoomFlag == false)
            {
                if (MyChart.Series[0].Points.Count > 0)
                {
                    // All six cursor positions are set to 0 when zoom mode starts.
                    dCursorValueX_A = 0;  //游标清零
                    dCursorValueX_B = 0;
                    dCursorValueY1_A = 0;
                    dCursorValueY1_B = 0;
                    dCursorValueY2_A = 0;
                    dCursorValueY2_B = 0;

                    bZoomFlag = true;
                    btnZoomIn.BaseColor = Color.Goldenrod;
                    // Lets the user drag-select a zoom region on both chart cursors.
                    MyChart.ChartAreas[0].CursorX.IsUserSelectionEnabled = true;
                    MyChart.ChartAreas[0].CursorY.IsUserSelectionEnabled = true;
                }
            }
            else
            {
                // Leaving zoom mode: ZoomReset(0) clears every stacked zoom level on all three
                // axes, and selection is turned off so drags no longer zoom.
                bZoomFlag = false;
                btnZoomIn.BaseColor = Color.FromArgb(224, 224, 224);
                MyChart.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);
                MyChart.ChartAreas[0].AxisY.ScaleView.ZoomReset(0);
                MyChart.ChartAreas[0].AxisY2.ScaleView.ZoomReset(0);

                MyChart.ChartAreas[0].CursorX.IsUserSelectionEnabled = false;
                MyChart.ChartAreas[0].CursorY.IsUserSelectionEnabled = false;
            }
        }

        /// <summary>
        /// Exits zoom mode the same way as the second click of the zoom-in button. It does nothing
        /// when zoom mode is already off.
        /// </summary>
        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            if (bZoomFlag == true)
            {
                bZoomFlag = false;
                btnZoomIn.BaseColor = Color.FromArgb(224, 224, 224);
                MyChart.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);
                MyChart.ChartAreas[0].AxisY.ScaleView.ZoomReset(0);
                MyChart.ChartAreas[0].AxisY2.ScaleView.ZoomReset(0);

                MyChart.ChartAreas[0].CursorX.IsUserSelectionEnabled = false;
                MyChart.ChartAreas[0].CursorY.IsUserSelectionEnabled = false;
            }
        }

        /// <summary>
        /// Shifts the Y window down by a tenth of its span. Despite their names, "maximum" holds
        /// AxisY.Minimum and "minimum" holds AxisY.Maximum. Example: 0..100 gives pulse 10, so the
        /// new range is -10..90 with interval 10.
        /// </summary>
        private void btnUpY_Click(object sender, EventArgs e)
        {
            try
            {
                // Requires captured data and iOsciStatus == 0. Any exception is swallowed, so a
                // failed update leaves the axis as it was.
                if (MyChart.Series[0].Points.Count > 0 && Common.GlobalVar.iOsciStatus == 0)    //需要捕获数据且不能在波形放大时运行
                {
                    double maximum = MyChart.ChartAreas[0].AxisY.Minimum;
                    double minimum = MyChart.ChartAreas[0].AxisY.Maximum;
                    double pulse = (minimum - maximum) / 10;
                    double max = maximum - pulse;
                    double min = minimum - pulse;
                    MyChart.ChartAreas[0].AxisY.Minimum = max;
                    MyChart.ChartAreas[0].AxisY.Maximum = min;
                    MyChart.ChartAreas[0].AxisY.Interval = (min - max) / 10 ;
                }
            }
            catch { }
        }

        /// <summary>
        /// Mirror of btnUpY_Click: adds the tenth-span pulse to both ends, so 0..100 becomes
        /// 10..110.
        /// </summary>
        private void btnDownY_Click(object sender, EventArgs e)
        {
            try
            {
                if (MyChart.Series[0].Points.Count > 0 && Common.GlobalVar.iOsciStatus == 0)    //需要捕获数据且不能在波形放大时运行
                {
                    double maximum = MyChart.ChartAreas[0].AxisY.Minimum;
                    double minimum = MyChart.ChartAreas[0].AxisY.Maximum;
                    double pulse = (minimum - maximum) / 10;
                    double max = maximum + pulse;
                    double min = minimum + pulse;
                    MyChart.ChartAreas[0].AxisY.Minimum = max;
                    MyChart.ChartAreas[0].AxisY.Maximum = min;
                    MyChart.ChartAreas[0].AxisY.Interval = (min - max) / 10;
                }
            }
            catch { }
        }

        /// <summary>
        /// Same shift-down as btnUpY_Click, but on AxisY2. It is guarded by Series[2] having points
        /// instead of Series[0].
        /// </summary>
        private void btnUpY2_Click(object sender, EventArgs e)
        {
            try
            {
                if (MyChart.Series[2].Points.Count > 0 && Common.GlobalVar.iOsciStatus == 0)    //需要捕获数据且不能在波形放大时运行
                {
                    double maximum = MyChart.ChartAreas[0].AxisY2.Minimum;
                    double minimum = MyChart.ChartAreas[0].AxisY2.Maximum;
                    double pulse = (minimum - maximum) / 10;
                    double max = maximum - pulse;
                    double min = minimum - pulse;
                    MyChart.ChartAreas[0].AxisY2.Minimum = max;
                    MyChart.ChartAreas[0].AxisY2.Maximum = min;
                    MyChart.ChartAreas[0].AxisY2.Interval = (min - max) / 10;
                }
            }
            catch { }
        }

        /// <summary>
        /// Shifts the AxisY2 window up by a tenth of its span, the Y2 counterpart of
        /// btnDownY_Click.
        /// </summary>
        private void btnDownY2_Click(object sender, EventArgs e)
        {
            try
            {
                if (MyChart.Series[2].Points.Count > 0 && Common.GlobalVar.iOsciStatus == 0)    //需要捕获数据且不能在波形放大时运行
                {
                    double maximum = MyChart.ChartAreas[0].AxisY2.Minimum;
                    double minimum = MyChart.ChartAreas[0].AxisY2.Maximum;
                    double pulse = (minimum - maximum) / 10;
                    double max = maximum + pulse;
                    double min = minimum + pulse;
                    MyChart.ChartAreas[0].AxisY2.Minimum = max;
                    MyChart.ChartAreas[0].AxisY2.Maximum = min;
                    MyChart.ChartAreas[0].AxisY2.Interval = (min - max) / 10;
                }
            }
            catch { }
        }

        /// <summary>
        /// Rescales AxisY around the centre of its current range. The new half-span is lenHalfY1
        /// times the ratio typed or chosen in the combo box, so larger ratios show a wider range.
        /// </summary>
        private void cmbZoomY1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (MyChart.Series[0].Points.Count > 0 && Common.GlobalVar.iOsciStatus == 0 && cmbZoomY1.SelectedIndex >= 0)    //需要捕获数据且不能在波形放大时运行
                {
                    double dMin = MyChart.ChartAreas[0].AxisY.Minimum;
                    double dMax = MyChart.ChartAreas[0].AxisY.Maximum;
                    // Example: range 0..100 gives centre 50. With lenHalfY1 = 20 and ratio 2, the
                    // new range is 10..90.
                    double centralLine = dMin + System.Math.Abs((dMax - dMin)/2);
                    // Text that does not parse as a number makes Convert throw. The empty catch
                    // then leaves the axis unchanged.
                    double dRatio = Convert.ToDouble(cmbZoomY1.Text);
                    double maximumY1 = centralLine - lenHalfY1 * dRatio;
                    double minimumY1 = centralLine + lenHalfY1 * dRatio;
                    // For ratios of 1 or more, the int cast truncates each bound toward zero.
                    // Example: 10.7 becomes 10 and -10.7 becomes -10.
                    if (dRatio >= 1)
                    {//放大，取整数
                        maximumY1 = (int)maximumY1;
                        minimumY1 = (int)minimumY1;
                    }

                    // The interval is a tenth of the new span, matching the other axis handlers,
                    // so the axis keeps ten divisions.
                    double dInterval = (minimumY1 - maximumY1) / 10;
                    MyChart.ChartAreas[0].AxisY.Minimum = maximumY1;
                    MyChart.ChartAreas[0].AxisY.Maximum = minimumY1;
                    MyChart.ChartAreas[0].AxisY.Interval = dInterval;
                }
            }
            catch { }
        }

        /// <summary>
        /// Y2 version of cmbZoomY1_SelectedIndexChanged. It uses lenHalfY2, the cmbZoomY2 text and
        /// the Series[2] data guard.
        /// </summary>
        private void cmbZoomY2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (MyChart.Series[2].Points.Count > 0 && Common.GlobalVar.iOsciStatus == 0 && cmbZoomY2.SelectedIndex >= 0)    //需要捕获数据且不能在波形放大时运行
                {
                    double dMin = MyChart.ChartAreas[0].AxisY2.Minimum;
                    double dMax = MyChart.ChartAreas[0].AxisY2.Maximum;
                    double centralLine = dMin + System.Math.Abs((dMax - dMin) / 2);
                    double dRatio = Convert.ToDouble(cmbZoomY2.Text);
                    double maximumY2 = centralLine - lenHalfY2 * dRatio;
                    double minimumY2 = centralLine + lenHalfY2 * dRatio;
                    if (dRatio >= 1)
                    {//放大，取整数
                        maximumY2 = (int)maximumY2;
                        minimumY2 = (int)minimumY2;
                    }
                    double dInterval = (minimumY2 - maximumY2) / 10;
                    MyChart.ChartAreas[0].AxisY2.Minimum = maximumY2;
                    MyChart.ChartAreas[0].AxisY2.Maximum = minimumY2;
                    MyChart.ChartAreas[0].AxisY2.Interval = dInterval;
                }
            }
            catch { }
        }

        /// <summary>
        /// Restores AxisY to the stored NowMinimumY1..NowMaximumY1 range with ten divisions. This
        /// undoes any shifts or rescales made by the handlers above.
        /// </summary>
        private void btnRecoverY1_Click(object sender, EventArgs e)
        {
            try
            {
                if (MyChart.Series[0].Points.Count > 0 && Common.GlobalVar.iOsciStatus == 0)    //需要捕获数据且不能在波形放大时运行
                {
                    double dIntervalY1 = (NowMaximumY1 - NowMinimumY1) / 10;
                    MyChart.ChartAreas[0].AxisY.Minimum = NowMinimumY1;
                    MyChart.ChartAreas[0].AxisY.Maximum = NowMaximumY1;
                    MyChart.ChartAreas[0].AxisY.Interval = dIntervalY1;
                }
            }
            catch { }
        }

        /// <summary>
        /// Restores AxisY2 to NowMinimumY2..NowMaximumY2 with ten divisions. It is guarded by
        /// Series[2] having points.
        /// </summary>
        private void btnRecoverY2_Click(object sender, EventArgs e)
        {
            try
            {
                if (MyChart.Series[2].Points.Count > 0 && Common.GlobalVar.iOsciStatus == 0)    //需要捕获数据且不能在波形放大时运行
                {
                    double dIntervalY2 = (NowMaximumY2 - NowMinimumY2) / 10;
                    MyChart.ChartAreas[0].AxisY2.Minimum = NowMinimumY2;
                    MyChart.ChartAreas[0].AxisY2.Maximum = NowMaximumY2;
                    MyChart.ChartAreas[0].AxisY2.Interval = dIntervalY2;
                }
            }
            catch { }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container only on an explicit dispose. The base form
            // is disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
