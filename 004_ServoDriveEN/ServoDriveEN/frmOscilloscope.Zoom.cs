/*
 * Handles mouse and button input on the oscilloscope chart: dragging the two measurement cursors A
 * and B along X, AxisY or AxisY2, rubber-band zoom, and shifting or rescaling the AxisY and AxisY2
 * ranges. MyChart_MouseDown picks which cursor a click grabs and sets bMouseDroppingA or
 * bMouseDroppingB. MyChart_MouseUp then moves that cursor to the release point and clears both
 * flags. When bFixCursor is set, the B−A spacing captured on MouseDown is kept by moving the other
 * cursor as well. In zoom mode (bZoomFlag), the chart's own selection is paused during a cursor
 * drag, and after each left release AxisY2's view is zoomed to the same fraction of its range as
 * AxisY's view. The axis buttons, combo boxes and restore buttons act only when their series have
 * points and Common.GlobalVar.iOsciStatus is 0.
 */
using System;

namespace ServoDriveEN
{
    partial class frmOscilloscope
    {
        private void MyChart_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Cursor hit-testing runs only while cursor display is on; otherwise the drag flags
            // are left untouched.
            if (bDisCursor == false) return;
            System.Windows.Forms.DataVisualization.Charting.Chart ThisChart = sender as System.Windows.Forms.DataVisualization.Charting.Chart;
            if (ThisChart == null) return;

            // With all four series empty there is nothing to measure, so the click grabs no
            // cursor.
            if ((this.MyChart.Series[0].Points.Count == 0) && (this.MyChart.Series[1].Points.Count == 0) && (this.MyChart.Series[2].Points.Count == 0) && (this.MyChart.Series[3].Points.Count == 0)) return;

            // typeCursor chooses the axis: 0 compares the click with the X cursor values, 1 with
            // the AxisY values, and 2 with the AxisY2 values.
            if (typeCursor == 0)
            {
                // The grab tolerance is 1% of the full X range. For an axis from 0 to 500, dDelta
                // is 5, so a click at 203 grabs a cursor sitting at 200.
                double dDelta = 0.01 * (this.MyChart.ChartAreas[0].AxisX.Maximum - this.MyChart.ChartAreas[0].AxisX.Minimum);

                // PixelPositionToValue converts the mouse pixel into axis units, so the click can
                // be compared directly with the stored cursor values.
                double dValue = ThisChart.ChartAreas[0].AxisX.PixelPositionToValue(e.X);

                double ChangeA = Math.Abs(dCursorValueX_A - dValue);
                double ChangeB = Math.Abs(dCursorValueX_B - dValue);

                bool bTarget = false;

                // If both cursors are within tolerance, the nearer one wins, and A wins a tie. For
                // example, with A=200, B=204 and a click at 203, ChangeA is 3 and ChangeB is 1, so
                // B is grabbed.
                if (ChangeA <= dDelta)
                {
                    if ((ChangeB <= dDelta) && (ChangeB < ChangeA))
                    {
                        bMouseDroppingA = false;
                        bMouseDroppingB = true;
                        bTarget = true;
                    }
                    else
                    {
                        bMouseDroppingA = true;
                        bMouseDroppingB = false;
                        bTarget = true;
                    }
                }
                else
                {
                    // If neither cursor is within tolerance, the flags are not reset here. After a
                    // completed MouseUp they are already both false.
                    if (ChangeB <= dDelta)
                    {
                        bMouseDroppingA = false;
                        bMouseDroppingB = true;
                        bTarget = true;
                    }
                }

                // The B−A spacing is captured at grab time so that MouseUp can keep it when the
                // cursors are locked together.
                if ((bTarget == true) && (bFixCursor == true))
                {
                    dFixDisBAX = dCursorValueX_B - dCursorValueX_A;
                }
            }
            else if (typeCursor == 1)
            {
                // Same selection as the X case, but the tolerance and the click value come from
                // AxisY and the mouse's Y pixel.
                double dDelta = 0.01 * (this.MyChart.ChartAreas[0].AxisY.Maximum - this.MyChart.ChartAreas[0].AxisY.Minimum);

                double dValue = ThisChart.ChartAreas[0].AxisY.PixelPositionToValue(e.Y);

                double ChangeA = Math.Abs(dCursorValueY1_A - dValue);
                double ChangeB = Math.Abs(dCursorValueY1_B - dValue);
                bool bTarget = false;

                if (ChangeA <= dDelta)
                {
                    if ((ChangeB <= dDelta) && (ChangeB < ChangeA))
                    {
                        bMouseDroppingA = false;
                        bMouseDroppingB = true;
                        bTarget = true;
                    }
                    else
                    {
                        bMouseDroppingA = true;
                        bMouseDroppingB = false;
                        bTarget = true;
                    }
                }
                else if (ChangeB <= dDelta)
                {
                    bMouseDroppingA = false;
                    bMouseDroppingB = true;
                    bTarget = true;
                }
                if ((bTarget == true) && (bFixCursor == true))
                {
                    dFixDisBAY1 = dCursorValueY1_B - dCursorValueY1_A;
                }
            }
            else if ((typeCursor == 2) && (CHMODE < 3))
            {
                // Y2 cursors can be grabbed only when CHMODE is below 3; otherwise no branch runs
                // and no cursor is grabbed.
                double dDelta = 0.01 * (this.MyChart.ChartAreas[0].AxisY2.Maximum - this.MyChart.ChartAreas[0].AxisY2.Minimum);

                double dValue = ThisChart.ChartAreas[0].AxisY2.PixelPositionToValue(e.Y);

                double ChangeA = Math.Abs(dCursorValueY2_A - dValue);
                double ChangeB = Math.Abs(dCursorValueY2_B - dValue);
                bool bTarget = false;

                if (ChangeA <= dDelta)
                {
                    if ((ChangeB <= dDelta) && (ChangeB < ChangeA))
                    {
                        bMouseDroppingA = false;
                        bMouseDroppingB = true;
                        bTarget = true;
                    }
                    else
                    {
                        bMouseDroppingA = true;
                        bMouseDroppingB = false;
                        bTarget = true;
                    }
                }
                else if (ChangeB <= dDelta)
                {
                    bMouseDroppingA = false;
                    bMouseDroppingB = true;
                    bTarget = true;
                }
                if ((bTarget == true) && (bFixCursor == true))
                {
                    dFixDisBAY2 = dCursorValueY2_B - dCursorValueY2_A;
                }
            }

            // While a cursor is being dragged in zoom mode, user selection is switched off so the
            // drag does not also draw a zoom rectangle. MouseUp turns it back on.
            if (bMouseDroppingA || bMouseDroppingB)
            {
                if (bZoomFlag)
                {
                    this.MyChart.ChartAreas[0].CursorX.IsUserSelectionEnabled = false;
                    this.MyChart.ChartAreas[0].CursorY.IsUserSelectionEnabled = false;
                }
            }
        }
        private void MyChart_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only left-button releases finish a cursor drag or resync the Y2 zoom.
            if (e.Button != System.Windows.Forms.MouseButtons.Left) return;
            if (bDisCursor)
            {
                System.Windows.Forms.DataVisualization.Charting.Chart ThisChart = sender as System.Windows.Forms.DataVisualization.Charting.Chart;
                if (ThisChart == null) return;

                // The grabbed cursor is set to the axis value under the release point; MouseUp
                // does nothing else to move it.
                if (bMouseDroppingA || bMouseDroppingB)
                {
                    if (typeCursor == 0)
                    {
                        double dValue = ThisChart.ChartAreas[0].AxisX.PixelPositionToValue(e.X);

                        if (bMouseDroppingA)
                        {
                            dCursorValueX_A = dValue;
                        }
                        else if (bMouseDroppingB)
                        {
                            dCursorValueX_B = dValue;
                        }

                        // With locked cursors, the partner cursor follows at the spacing captured
                        // on MouseDown. If dFixDisBAX is 50, dropping A at 300 puts B at 350, and
                        // dropping B at 300 puts A at 250.
                        if (bFixCursor)
                        {
                            if (bMouseDroppingA)
                            {
                                dCursorValueX_B = dCursorValueX_A + dFixDisBAX;
                            }
                            else
                            {
                                dCursorValueX_A = dCursorValueX_B - dFixDisBAX;
                            }
                        }
                    }
                    else if (typeCursor == 1)
                    {
                        double dValue = ThisChart.ChartAreas[0].AxisY.PixelPositionToValue(e.Y);

                        if (bMouseDroppingA)
                        {
                            dCursorValueY1_A = dValue;
                        }
                        else if (bMouseDroppingB)
                        {
                            dCursorValueY1_B = dValue;
                        }

                        if (bFixCursor)
                        {
                            if (bMouseDroppingA)
                            {
                                dCursorValueY1_B = dCursorValueY1_A + dFixDisBAY1;
                            }
                            else
                            {
                                dCursorValueY1_A = dCursorValueY1_B - dFixDisBAY1;
                            }
                        }
                    }
                    else if (typeCursor == 2)
                    {
                        // Unlike MouseDown, this branch does not test CHMODE; it only acts if
                        // MouseDown set a drag flag.
                        double dValue = ThisChart.ChartAreas[0].AxisY2.PixelPositionToValue(e.Y);

                        if (bMouseDroppingA)
                        {
                            dCursorValueY2_A = dValue;
                        }
                        else if (bMouseDroppingB)
                        {
                            dCursorValueY2_B = dValue;
                        }

                        if (bFixCursor)
                        {
                            if (bMouseDroppingA)
                            {
                                dCursorValueY2_B = dCursorValueY2_A + dFixDisBAY2;
                            }
                            else
                            {
                                dCursorValueY2_A = dCursorValueY2_B - dFixDisBAY2;
                            }
                        }
                    }

                    // Re-enables the selection that MouseDown paused, so rubber-band zoom works
                    // again after the drag.
                    if (bZoomFlag)
                    {
                        this.MyChart.ChartAreas[0].CursorX.IsUserSelectionEnabled = true;
                        this.MyChart.ChartAreas[0].CursorY.IsUserSelectionEnabled = true;
                    }
                }

                // Both flags are cleared on every left release while cursors are shown, so the
                // next MouseDown starts with no cursor grabbed.
                bMouseDroppingA = false;
                bMouseDroppingB = false;
            }

            // After any left release in zoom mode, whether or not a cursor was moved, the Y2 view
            // is made to follow the current AxisY view.
            if (bZoomFlag)
            {
                System.Windows.Forms.DataVisualization.Charting.Chart ThisChart = sender as System.Windows.Forms.DataVisualization.Charting.Chart;
                if (ThisChart == null) return;

                //与原图坐标轴值相比的比例
                double dynMin = ThisChart.ChartAreas[0].AxisY.ScaleView.ViewMinimum;
                double dynMax = ThisChart.ChartAreas[0].AxisY.ScaleView.ViewMaximum;

                // The AxisY view limits are expressed as fractions of AxisY's full range. With
                // AxisY from −10 to 10 viewed from 0 to 5, mullMin is 0.5 and mullMax is 0.75.
                double mullMin = (dynMin - this.MyChart.ChartAreas[0].AxisY.Minimum) / (this.MyChart.ChartAreas[0].AxisY.Maximum - this.MyChart.ChartAreas[0].AxisY.Minimum);
                double mullMax = (dynMax - this.MyChart.ChartAreas[0].AxisY.Minimum) / (this.MyChart.ChartAreas[0].AxisY.Maximum - this.MyChart.ChartAreas[0].AxisY.Minimum);

                // Those fractions are applied to the AxisY2 range. With AxisY2 from 0 to 200,
                // fractions 0.5 and 0.75 give 100 and 150, so both traces show the same slice of
                // their scales.
                double SetAxisY2Min = (ThisChart.ChartAreas[0].AxisY2.Maximum - this.MyChart.ChartAreas[0].AxisY2.Minimum) * mullMin + (this.MyChart.ChartAreas[0].AxisY2.Minimum);
                double SetAxisY2Max = (ThisChart.ChartAreas[0].AxisY2.Maximum - this.MyChart.ChartAreas[0].AxisY2.Minimum) * mullMax + (this.MyChart.ChartAreas[0].AxisY2.Minimum);

                // Limits are rounded to two decimals before the zoom is applied.
                SetAxisY2Min = Math.Round(SetAxisY2Min, 2);
                SetAxisY2Max = Math.Round(SetAxisY2Max, 2);

                ThisChart.ChartAreas[0].AxisY2.ScaleView.Zoom(SetAxisY2Min, SetAxisY2Max);
            }
        }

        //放大缩小
        private void btnZoomIn_Click(object sender, System.EventArgs e)
        {
            // Turning zoom mode on resets all six cursor positions to 0, marks the button
            // Goldenrod and enables rubber-band selection on both axes. Turning it off undoes the
            // zoom on all three axes.
            if (bZoomFlag == false)
            {
                //没有设置任何时基或没有任何通道开启
                if ((this.MyChart.Series[0].Points.Count == 0) && (this.MyChart.Series[1].Points.Count == 0) && (this.MyChart.Series[2].Points.Count == 0) && (this.MyChart.Series[3].Points.Count == 0)) return;

                // Cursor values are zeroed when zoom mode is entered, so cursors placed at the old
                // scale do not carry over.
                this.dCursorValueX_A = 0;
                this.dCursorValueX_B = 0;

                this.dCursorValueY1_A = 0;
                this.dCursorValueY1_B = 0;

                this.dCursorValueY2_A = 0;
                this.dCursorValueY2_B = 0;

                bZoomFlag = true;

                this.btnZoomIn.BaseColor = System.Drawing.Color.Goldenrod;

                this.MyChart.ChartAreas[0].CursorX.IsUserSelectionEnabled = true;
                this.MyChart.ChartAreas[0].CursorY.IsUserSelectionEnabled = true;
            }
            else
            {
                bZoomFlag = false;

                // Restores the button's neutral grey to show that zoom mode is off.
                this.btnZoomIn.BaseColor = System.Drawing.Color.FromArgb(224, 224, 224);

                // ZoomReset(0) discards every stored zoom level, returning each axis view to its
                // full Minimum..Maximum range.
                this.MyChart.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);
                this.MyChart.ChartAreas[0].AxisY.ScaleView.ZoomReset(0);
                this.MyChart.ChartAreas[0].AxisY2.ScaleView.ZoomReset(0);

                this.MyChart.ChartAreas[0].CursorX.IsUserSelectionEnabled = false;
                this.MyChart.ChartAreas[0].CursorY.IsUserSelectionEnabled = false;
            }
        }
        /// <summary>
        /// Leaves zoom mode exactly as the second branch of btnZoomIn_Click does; nothing happens
        /// if zoom is already off.
        /// </summary>
        private void btnZoomOut_Click(object sender, System.EventArgs e)
        {
            if (bZoomFlag == false) return;
            bZoomFlag = false;

            this.btnZoomIn.BaseColor = System.Drawing.Color.FromArgb(224, 224, 224);

            this.MyChart.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);
            this.MyChart.ChartAreas[0].AxisY.ScaleView.ZoomReset(0);
            this.MyChart.ChartAreas[0].AxisY2.ScaleView.ZoomReset(0);

            this.MyChart.ChartAreas[0].CursorX.IsUserSelectionEnabled = false;
            this.MyChart.ChartAreas[0].CursorY.IsUserSelectionEnabled = false;
        }

        /// <summary>
        /// Shifts the AxisY window down by a tenth of its span while keeping the span, so the
        /// traces appear higher. For example, −10..10 becomes −12..8, and Interval stays at one
        /// tenth of the span, giving ten grid divisions.
        /// </summary>
        private void btnUpY_Click(object sender, System.EventArgs e)
        {
            try
            {
                if ((this.MyChart.Series[0].Points.Count == 0) && (this.MyChart.Series[1].Points.Count == 0)) return;

                // Axis changes are refused unless iOsciStatus is 0. Any exception inside the try
                // is swallowed, leaving the axis as it was.
                if (Common.GlobalVar.iOsciStatus != 0) return;

                double dMin = this.MyChart.ChartAreas[0].AxisY.Minimum;
                double dMax = this.MyChart.ChartAreas[0].AxisY.Maximum;

                double dDiff = (dMax - dMin) / 10;

                double dNewMin = dMin - dDiff;
                double dNewMax = dMax - dDiff;

                this.MyChart.ChartAreas[0].AxisY.Minimum = dNewMin;
                this.MyChart.ChartAreas[0].AxisY.Maximum = dNewMax;
                this.MyChart.ChartAreas[0].AxisY.Interval = (dNewMax - dNewMin) / 10;
            }
            catch
            {

            }
        }
        /// <summary>
        /// The opposite shift to btnUpY_Click: −10..10 becomes −8..12, so the traces appear lower.
        /// </summary>
        private void btnDownY_Click(object sender, System.EventArgs e)
        {
            try
            {
                if ((this.MyChart.Series[0].Points.Count == 0) && (this.MyChart.Series[1].Points.Count == 0)) return;

                if (Common.GlobalVar.iOsciStatus != 0) return;

                double dMin = this.MyChart.ChartAreas[0].AxisY.Minimum;
                double dMax = this.MyChart.ChartAreas[0].AxisY.Maximum;

                double dDiff = (dMax - dMin) / 10;

                double dNewMin = dMin + dDiff;
                double dNewMax = dMax + dDiff;

                this.MyChart.ChartAreas[0].AxisY.Minimum = dNewMin;
                this.MyChart.ChartAreas[0].AxisY.Maximum = dNewMax;
                this.MyChart.ChartAreas[0].AxisY.Interval = (dNewMax - dNewMin) / 10;
            }
            catch
            {

            }
        }
        /// <summary>
        /// Same downward window shift as btnUpY_Click, applied to AxisY2 and gated on series 2 and
        /// 3 instead of 0 and 1.
        /// </summary>
        private void btnUpY2_Click(object sender, System.EventArgs e)
        {
            try
            {
                if ((this.MyChart.Series[2].Points.Count == 0) && (this.MyChart.Series[3].Points.Count == 0)) return;

                if (Common.GlobalVar.iOsciStatus != 0) return;

                double dMin = this.MyChart.ChartAreas[0].AxisY2.Minimum;
                double dMax = this.MyChart.ChartAreas[0].AxisY2.Maximum;

                double dDiff = (dMax - dMin) / 10;

                double dNewMin = dMin - dDiff;
                double dNewMax = dMax - dDiff;

                this.MyChart.ChartAreas[0].AxisY2.Minimum = dNewMin;
                this.MyChart.ChartAreas[0].AxisY2.Maximum = dNewMax;
                this.MyChart.ChartAreas[0].AxisY2.Interval = (dNewMax - dNewMin) / 10;
            }
            catch
            {

            }
        }
        /// <summary>
        /// Same upward window shift as btnDownY_Click, applied to AxisY2.
        /// </summary>
        private void btnDownY2_Click(object sender, System.EventArgs e)
        {
            try
            {
                if ((this.MyChart.Series[2].Points.Count == 0) && (this.MyChart.Series[3].Points.Count == 0)) return;

                if (Common.GlobalVar.iOsciStatus != 0) return;

                double dMin = this.MyChart.ChartAreas[0].AxisY2.Minimum;
                double dMax = this.MyChart.ChartAreas[0].AxisY2.Maximum;

                double dDiff = (dMax - dMin) / 10;

                double dNewMin = dMin + dDiff;
                double dNewMax = dMax + dDiff;

                this.MyChart.ChartAreas[0].AxisY2.Minimum = dNewMin;
                this.MyChart.ChartAreas[0].AxisY2.Maximum = dNewMax;
                this.MyChart.ChartAreas[0].AxisY2.Interval = (dNewMax - dNewMin) / 10;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Rescales AxisY about its current midpoint, with a half-span of lenHalfY1 times the
        /// selected factor. With the axis at 0..20, the midpoint is 10; if lenHalfY1 is 5, factor 2
        /// gives 0..20 and factor 0.5 gives 7.5..12.5.
        /// </summary>
        private void cmbZoomY1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if ((this.MyChart.Series[0].Points.Count == 0) && (this.MyChart.Series[1].Points.Count == 0)) return;

                if (Common.GlobalVar.iOsciStatus != 0) return;

                // A cleared selection (index −1) leaves the axis unchanged.
                if (this.cmbZoomY1.SelectedIndex < 0) return;

                double dMin = this.MyChart.ChartAreas[0].AxisY.Minimum;
                double dMax = this.MyChart.ChartAreas[0].AxisY.Maximum;

                double dMidle = dMin + Math.Abs((dMax - dMin) / 2);

                double dNewZoom = Convert.ToDouble(this.cmbZoomY1.Text);

                double dNewMin = dMidle - (lenHalfY1 * dNewZoom);
                double dNewMax = dMidle + (lenHalfY1 * dNewZoom);

                // For factors of 1 or more, the limits are cut to whole numbers by the int cast,
                // which truncates toward zero: −12.7 becomes −12 and 7.3 becomes 7. The interval
                // is computed after this truncation.
                if (dNewZoom >= 1)
                {
                    dNewMin = (int)dNewMin;
                    dNewMax = (int)dNewMax;
                }

                double dNewInterval = (dNewMax - dNewMin) / 10;

                this.MyChart.ChartAreas[0].AxisY.Minimum = dNewMin;
                this.MyChart.ChartAreas[0].AxisY.Maximum = dNewMax;
                this.MyChart.ChartAreas[0].AxisY.Interval = dNewInterval;
            }
            catch
            {

            }
        }
        /// <summary>
        /// Same midpoint rescale as cmbZoomY1_SelectedIndexChanged, on AxisY2 with half-span
        /// lenHalfY2 times the selected factor.
        /// </summary>
        private void cmbZoomY2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if ((this.MyChart.Series[2].Points.Count == 0) && (this.MyChart.Series[3].Points.Count == 0)) return;

                if (Common.GlobalVar.iOsciStatus != 0) return;

                if (this.cmbZoomY2.SelectedIndex < 0) return;

                double dMin = this.MyChart.ChartAreas[0].AxisY2.Minimum;
                double dMax = this.MyChart.ChartAreas[0].AxisY2.Maximum;

                double dMidle = dMin + Math.Abs((dMax - dMin) / 2);

                // Non-numeric text throws here and is absorbed by the catch, leaving AxisY2
                // unchanged.
                double dNewZoom = Convert.ToDouble(this.cmbZoomY2.Text);

                double dNewMin = dMidle - (lenHalfY2 * dNewZoom);
                double dNewMax = dMidle + (lenHalfY2 * dNewZoom);

                if (dNewZoom >= 1)
                {
                    dNewMin = (int)dNewMin;
                    dNewMax = (int)dNewMax;
                }

                double dNewInterval = (dNewMax - dNewMin) / 10;

                this.MyChart.ChartAreas[0].AxisY2.Minimum = dNewMin;
                this.MyChart.ChartAreas[0].AxisY2.Maximum = dNewMax;
                this.MyChart.ChartAreas[0].AxisY2.Interval = dNewInterval;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Puts AxisY back to the stored NowMinimumY1..NowMaximumY1 range with ten equal intervals,
        /// undoing any shifts or rescales made by the buttons and combo box.
        /// </summary>
        private void btnRecoverY1_Click(object sender, System.EventArgs e)
        {
            try
            {
                if ((this.MyChart.Series[0].Points.Count == 0) && (this.MyChart.Series[1].Points.Count == 0)) return;

                if (Common.GlobalVar.iOsciStatus != 0) return;

                // If NowMaximumY1 equals NowMinimumY1, the interval becomes 0; the chart's
                // response to that is left to the library.
                double dNewInterval = (NowMaximumY1 - NowMinimumY1) / 10;

                this.MyChart.ChartAreas[0].AxisY.Minimum = NowMinimumY1;
                this.MyChart.ChartAreas[0].AxisY.Maximum = NowMaximumY1;
                this.MyChart.ChartAreas[0].AxisY.Interval = dNewInterval;
            }
            catch
            {

            }
        }
        /// <summary>
        /// Puts AxisY2 back to the stored NowMinimumY2..NowMaximumY2 range with ten equal
        /// intervals.
        /// </summary>
        private void btnRecoverY2_Click(object sender, System.EventArgs e)
        {
            try
            {
                if ((this.MyChart.Series[2].Points.Count == 0) && (this.MyChart.Series[3].Points.Count == 0)) return;

                if (Common.GlobalVar.iOsciStatus != 0) return;

                double dNewInterval = (NowMaximumY2 - NowMinimumY2) / 10;

                this.MyChart.ChartAreas[0].AxisY2.Minimum = NowMinimumY2;
                this.MyChart.ChartAreas[0].AxisY2.Maximum = NowMaximumY2;
                this.MyChart.ChartAreas[0].AxisY2.Interval = dNewInterval;
            }
            catch
            {

            }
        }
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on the managed path (disposing true);
            // base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
