/*
 * Draws two measurement cursors, A and B, on the oscilloscope chart, along with a coordinate
 * readout that follows the mouse. OnFrmCursorChangeEvent takes integer codes. Codes 0 to 2 pick an
 * axis (X, primary Y or secondary Y), seed default positions if needed and draw both cursors. Code
 * 3 locks the gap between the cursors, 4 unlocks it and 5 hides them. MyChart_MouseMove either
 * shows a label with the sampled channel values under the mouse or drags the active cursor. Both
 * paths draw through DrawCursorStripLine and report positions through
 * ModbusCom.EventsFuns.SetCursorValueEventHandler. The cursor state they share is typeCursor, the
 * dCursorValue and dFixDisBA fields, and the bFixCursor and bDisCursor flags.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
namespace ServoDriveEN
{
    public partial class frmOscilloscope : Form
    {
        /// <summary>
        /// Redraws cursor A (bFlagA true) or cursor B as a strip line on the axis chosen by type: 0
        /// is AxisX, 1 is AxisY and 2 is AxisY2. The line is drawn only if dValue lies within that
        /// axis's Minimum..Maximum. Any other type only erases the cursor, which is how code 5
        /// hides it. The work runs through Invoke on the form's thread, and any exception is
        /// swallowed.
        /// </summary>
        private void DrawCursorStripLine(int type, bool bFlagA, double dValue)
        {
            try
            {
                this.Invoke(new Action(() =>
                {
                    // The cursor's lines are removed from all three axes, not just the one named
                    // by type, so switching axis leaves no stale line behind. The fields are not
                    // cleared and keep pointing at the last line built.
                    if (bFlagA)
                    {
                        if (sCursorLineX_A != null)
                        {
                            MyChart.ChartAreas[0].AxisX.StripLines.Remove(sCursorLineX_A);
                        }
                        if (sCursorLineY1_A != null)
                        {
                            MyChart.ChartAreas[0].AxisY.StripLines.Remove(sCursorLineY1_A);
                        }
                        if (sCursorLineY2_A != null)
                        {
                            MyChart.ChartAreas[0].AxisY2.StripLines.Remove(sCursorLineY2_A);
                        }
                    }
                    else
                    {
                        if (sCursorLineX_B != null)
                        {
                            MyChart.ChartAreas[0].AxisX.StripLines.Remove(sCursorLineX_B);
                        }
                        if (sCursorLineY1_B != null)
                        {
                            MyChart.ChartAreas[0].AxisY.StripLines.Remove(sCursorLineY1_B);
                        }
                        if (sCursorLineY2_B != null)
                        {
                            MyChart.ChartAreas[0].AxisY2.StripLines.Remove(sCursorLineY2_B);
                        }
                    }
                    switch (type)
                    {
                        // This return leaves only the lambda, so the cursor stays erased and
                        // nothing is added.
                        default:
                            return;
                        case 0:
                            double minimum = MyChart.ChartAreas[0].AxisX.Minimum;
                            double maximum = MyChart.ChartAreas[0].AxisX.Maximum;
                            // Out-of-range values draw nothing, so the cursor just disappears. For
                            // example, with AxisX spanning 0..100 and dValue 120, the old A line
                            // is removed and no new one is added until a value comes back in
                            // range.
                            if (dValue >= minimum && dValue <= maximum)
                            {
                                if (bFlagA)
                                {
                                    sCursorLineX_A = new StripLine();
                                    sCursorLineX_A.BackColor = Color.Cyan;
                                    sCursorLineX_A.IntervalOffset = dValue;
                                    // The strip is 0.01 axis units wide, so it draws as a narrow
                                    // line. Its pixel width depends on the axis span.
                                    sCursorLineX_A.StripWidth = 0.01;
                                    // A is labelled and coloured Cyan and B PaleGreen. The label
                                    // sits at the far end of the line.
                                    sCursorLineX_A.Text = "A";
                                    sCursorLineX_A.ForeColor = Color.Cyan;
                                    sCursorLineX_A.TextAlignment = StringAlignment.Far;
                                    MyChart.ChartAreas[0].AxisX.StripLines.Add(sCursorLineX_A);
                                }
                                else
                                {
                                    sCursorLineX_B = new StripLine();
                                    sCursorLineX_B.BackColor = Color.PaleGreen;
                                    sCursorLineX_B.IntervalOffset = dValue;
                                    sCursorLineX_B.StripWidth = 0.01;
                                    sCursorLineX_B.Text = "B";
                                    sCursorLineX_B.ForeColor = Color.PaleGreen;
                                    sCursorLineX_B.TextAlignment = StringAlignment.Far;
                                    MyChart.ChartAreas[0].AxisX.StripLines.Add(sCursorLineX_B);
                                }
                            }
                            break;
                        // Same as case 0, but a horizontal line is placed on the primary Y axis
                        // and checked against its range.
                        case 1:
                            double minimum2 = MyChart.ChartAreas[0].AxisY.Minimum;
                            double maximum2 = MyChart.ChartAreas[0].AxisY.Maximum;
                            if (dValue >= minimum2 && dValue <= maximum2)
                            {
                                if (bFlagA)
                                {
                                    sCursorLineY1_A = new StripLine();
                                    sCursorLineY1_A.BackColor = Color.Cyan;
                                    sCursorLineY1_A.IntervalOffset = dValue;
                                    sCursorLineY1_A.StripWidth = 0.01;
                                    sCursorLineY1_A.Text = "A";
                                    sCursorLineY1_A.ForeColor = Color.Cyan;
                                    sCursorLineY1_A.TextAlignment = StringAlignment.Far;
                                    MyChart.ChartAreas[0].AxisY.StripLines.Add(sCursorLineY1_A);
                                }
                                else
                                {
                                    sCursorLineY1_B = new StripLine();
                                    sCursorLineY1_B.BackColor = Color.PaleGreen;
                                    sCursorLineY1_B.IntervalOffset = dValue;
                                    sCursorLineY1_B.StripWidth = 0.01;
                                    sCursorLineY1_B.Text = "B";
                                    sCursorLineY1_B.ForeColor = Color.PaleGreen;
                                    sCursorLineY1_B.TextAlignment = StringAlignment.Far;
                                    MyChart.ChartAreas[0].AxisY.StripLines.Add(sCursorLineY1_B);
                                }
                            }
                            break;
                        // Same again for the secondary Y axis, AxisY2, with its own range check.
                        case 2:
                            double minimum3 = MyChart.ChartAreas[0].AxisY2.Minimum;
                            double maximum3 = MyChart.ChartAreas[0].AxisY2.Maximum;
                            if (dValue >= minimum3 && dValue <= maximum3)
                            {
                                if (bFlagA)
                                {
                                    sCursorLineY2_A = new StripLine();
                                    sCursorLineY2_A.BackColor = Color.Cyan;
                                    sCursorLineY2_A.IntervalOffset = dValue;
                                    sCursorLineY2_A.StripWidth = 0.01;
                                    sCursorLineY2_A.Text = "A";
                                    sCursorLineY2_A.ForeColor = Color.Cyan;
                                    sCursorLineY2_A.TextAlignment = StringAlignment.Far;
                                    MyChart.ChartAreas[0].AxisY2.StripLines.Add(sCursorLineY2_A);
                                }
                                else
                                {
                                    sCursorLineY2_B = new StripLine();
                                    sCursorLineY2_B.BackColor = Color.PaleGreen;
                                    sCursorLineY2_B.IntervalOffset = dValue;
                                    sCursorLineY2_B.StripWidth = 0.01;
                                    sCursorLineY2_B.Text = "B";
                                    sCursorLineY2_B.ForeColor = Color.PaleGreen;
                                    sCursorLineY2_B.TextAlignment = StringAlignment.Far;
                                    MyChart.ChartAreas[0].AxisY2.StripLines.Add(sCursorLineY2_B);
                                }
                            }
                            break;
                    }
                    
                }));
            }
            catch
            {
            }
        }
        /// <summary>
        /// Codes 0 to 2 activate cursors on an axis and report both positions. Code 3 locks the
        /// A-to-B gap, 4 unlocks it and 5 hides the cursors and re-enables zooming. Codes above 5
        /// do nothing.
        /// </summary>
        private void OnFrmCursorChangeEvent(int type)
        {
            if (type < 3)
            {
                double dA = 0.0;
                double dB = 0.0;
                // When zoomed, default positions come from the visible ScaleView range. Otherwise
                // they come from the full axis Minimum and Maximum.
                if (bZoomFlag)
                {
                    if (type == 0)
                    {
                        typeCursor = 0;
                        // Both values at exactly 0.0 mean the cursors have never been placed, so
                        // they are seeded at 25% and 75% of the visible range. For example, a view
                        // of 0..200 gives A = 50 and B = 150.
                        if (dCursorValueX_A == 0.0 && dCursorValueX_B == 0.0)
                        {
                            double viewMinimum = MyChart.ChartAreas[0].AxisX.ScaleView.ViewMinimum;
                            double viewMaximum = MyChart.ChartAreas[0].AxisX.ScaleView.ViewMaximum;
                            dCursorValueX_A = viewMinimum + (viewMaximum - viewMinimum) * 0.25;
                            dCursorValueX_B = viewMinimum + (viewMaximum - viewMinimum) * 0.75;
                        }
                        dA = dCursorValueX_A;
                        dB = dCursorValueX_B;
                        // The current B minus A is stored so a later lock (code 3) or a drag while
                        // locked keeps this spacing.
                        dFixDisBAX = dB - dA;
                    }
                    else if (type == 1)
                    {
                        typeCursor = 1;
                        if (dCursorValueY1_A == 0.0 && dCursorValueY1_B == 0.0)
                        {
                            double viewMinimum2 = MyChart.ChartAreas[0].AxisY.ScaleView.ViewMinimum;
                            double viewMaximum2 = MyChart.ChartAreas[0].AxisY.ScaleView.ViewMaximum;
                            dCursorValueY1_A = viewMinimum2 + (viewMaximum2 - viewMinimum2) * 0.25;
                            // The primary Y defaults use 25% and 65%. For example, a view of 0..10
                            // gives A = 2.5 and B = 6.5.
                            dCursorValueY1_B = viewMinimum2 + (viewMaximum2 - viewMinimum2) * 0.65;
                        }
                        dA = dCursorValueY1_A;
                        dB = dCursorValueY1_B;
                        dFixDisBAY1 = dB - dA;
                    }
                    else if (type == 2)
                    {
                        typeCursor = 2;
                        // Y2 defaults are seeded only when CHMODE is below 3. Otherwise the stored
                        // Y2 values are used as they are, even if they are still 0.0.
                        if (CHMODE < 3 && dCursorValueY2_A == 0.0 && dCursorValueY2_B == 0.0)
                        {
                            double viewMinimum3 = MyChart.ChartAreas[0].AxisY2.ScaleView.ViewMinimum;
                            double viewMaximum3 = MyChart.ChartAreas[0].AxisY2.ScaleView.ViewMaximum;
                            // The Y2 defaults sit at 35% and 75%. For example, a view of -10..10
                            // gives A = -3 and B = 5.
                            dCursorValueY2_A = viewMinimum3 + (viewMaximum3 - viewMinimum3) * 0.35;
                            dCursorValueY2_B = viewMinimum3 + (viewMaximum3 - viewMinimum3) * 0.75;
                        }
                        dA = dCursorValueY2_A;
                        dB = dCursorValueY2_B;
                        dFixDisBAY2 = dB - dA;
                    }
                }
                else if (type == 0)
                {
                    typeCursor = 0;
                    if (dCursorValueX_A == 0.0 && dCursorValueX_B == 0.0)
                    {
                        // Without zoom the whole axis is used. For example, AxisX of 0..400 gives
                        // A = 100 and B = 300.
                        dCursorValueX_A = MyChart.ChartAreas[0].AxisX.Minimum + (MyChart.ChartAreas[0].AxisX.Maximum - MyChart.ChartAreas[0].AxisX.Minimum) * 0.25;
                        dCursorValueX_B = MyChart.ChartAreas[0].AxisX.Minimum + (MyChart.ChartAreas[0].AxisX.Maximum - MyChart.ChartAreas[0].AxisX.Minimum) * 0.75;
                    }
                    dA = dCursorValueX_A;
                    dB = dCursorValueX_B;
                    dFixDisBAX = dB - dA;
                }
                else if (type == 1)
                {
                    typeCursor = 1;
                    if (dCursorValueY1_A == 0.0 && dCursorValueY1_B == 0.0)
                    {
                        dCursorValueY1_A = MyChart.ChartAreas[0].AxisY.Minimum + (MyChart.ChartAreas[0].AxisY.Maximum - MyChart.ChartAreas[0].AxisY.Minimum) * 0.25;
                        dCursorValueY1_B = MyChart.ChartAreas[0].AxisY.Minimum + (MyChart.ChartAreas[0].AxisY.Maximum - MyChart.ChartAreas[0].AxisY.Minimum) * 0.65;
                    }
                    dA = dCursorValueY1_A;
                    dB = dCursorValueY1_B;
                    dFixDisBAY1 = dB - dA;
                }
                else if (type == 2)
                {
                    typeCursor = 2;
                    if (CHMODE < 3 && dCursorValueY2_A == 0.0 && dCursorValueY2_B == 0.0)
                    {
                        // Same 35%/75% split, taken over AxisY2's full range.
                        dCursorValueY2_A = MyChart.ChartAreas[0].AxisY2.Minimum + (MyChart.ChartAreas[0].AxisY2.Maximum - MyChart.ChartAreas[0].AxisY2.Minimum) * 0.35;
                        dCursorValueY2_B = MyChart.ChartAreas[0].AxisY2.Minimum + (MyChart.ChartAreas[0].AxisY2.Maximum - MyChart.ChartAreas[0].AxisY2.Minimum) * 0.75;
                    }
                    dA = dCursorValueY2_A;
                    dB = dCursorValueY2_B;
                    dFixDisBAY2 = dB - dA;
                }
                // A and B are drawn separately, because each call erases only its own cursor's
                // previous lines.
                DrawCursorStripLine(type, true, dA);
                DrawCursorStripLine(type, false, dB);
                // The active axis and both cursor positions are passed on once, after drawing.
                ModbusCom.EventsFuns.SetCursorValueEventHandler(typeCursor, dA, dB);
                return;
            }
            // Locking recomputes the gap from the stored positions of the active axis only. From
            // then on, dragging either cursor moves the other by the same amount.
            if (type == 3)
            {
                if (typeCursor == 0)
                {
                    dFixDisBAX = dCursorValueX_B - dCursorValueX_A;
                }
                else if (typeCursor == 1)
                {
                    dFixDisBAY1 = dCursorValueY1_B - dCursorValueY1_A;
                }
                else if (typeCursor == 2)
                {
                    dFixDisBAY2 = dCursorValueY2_B - dCursorValueY2_A;
                }
                bFixCursor = true;
                return;
            }
            if (type == 4)
            {
                // Unlocking lets each cursor be dragged on its own again. The stored gaps are left
                // as they were.
                bFixCursor = false;
                return;
            }
            // Clearing bDisCursor stops MouseMove from dragging. Type 5 falls into
            // DrawCursorStripLine's default branch, so both cursors are erased but not redrawn.
            // The stored positions are kept, so a later code 0 to 2 shows the cursors where they
            // were.
            if (type == 5)
            {
                bDisCursor = false;
                this.Invoke(new Action(() =>
                {
                    DrawCursorStripLine(5, true, 0.0);
                    DrawCursorStripLine(5, false, 0.0);
                    btnDisDisCursor.BaseColor = Color.FromArgb(224, 224, 224);
                    btnZoomIn.Enabled = true;
                    btnZoomOut.Enabled = true;
                }));
            }
        }
        /// <summary>
        /// The coordinate readout (bDisCoordinate) takes precedence over cursor dragging
        /// (bDisCursor) when both are set. Any exception, such as an index outside a series, is
        /// swallowed.
        /// </summary>
        private void MyChart_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (bDisCoordinate)
                {
                    Chart Chart = sender as Chart;
                    if (Chart != null)
                    {
                        bool bwhile = false;
                        // Nothing is shown until at least one of the first four series holds
                        // points. Indexing Series[3] requires the chart to have four series.
                        if (MyChart.Series[0].Points.Count > 0 || MyChart.Series[1].Points.Count > 0 || MyChart.Series[2].Points.Count > 0 || MyChart.Series[3].Points.Count > 0)
                        {
                            bwhile = true;
                        }
                        if (bwhile)
                        {
                            // Mouse pixels are converted to axis values. X comes from AxisX, and Y
                            // from the primary Y axis.
                            double dValueX = Chart.ChartAreas[0].AxisX.PixelPositionToValue((double)e.X);
                            double dValueY = Chart.ChartAreas[0].AxisY.PixelPositionToValue((double)e.Y);

                            double dValueA = dValueY;
                            // A single plum strip line tracks the mouse. It is created on the
                            // first move, then removed and re-added with a new offset on every
                            // move after that.
                            if (sCoordinateLineX != null)
                            {
                                MyChart.ChartAreas[0].AxisX.StripLines.Remove(sCoordinateLineX);
                            }
                            else
                            {
                                sCoordinateLineX = new StripLine();
                            }
                            sCoordinateLineX.BackColor = Color.Plum;
                            sCoordinateLineX.IntervalOffset = dValueX;
                            sCoordinateLineX.StripWidth = 0.01;
                            MyChart.ChartAreas[0].AxisX.StripLines.Add(sCoordinateLineX);
                            // a1..a4 bound the plot on the primary axes. a5 and a6 default to the
                            // primary Y range so that the Y2 test below passes trivially when
                            // CHMODE is 3 or more.
                            double a1 = MyChart.ChartAreas[0].AxisY.Minimum;
                            double a2 = MyChart.ChartAreas[0].AxisY.Maximum;
                            double a3 = MyChart.ChartAreas[0].AxisX.Minimum;
                            double a4 = MyChart.ChartAreas[0].AxisX.Maximum;
                            double a5 = a1;
                            double a6 = a2;
                            // For CHMODE below 3, the mouse Y must also fall inside AxisY2's range
                            // for the readout to show.
                            if (CHMODE < 3)
                            {
                                dValueA = Chart.ChartAreas[0].AxisY2.PixelPositionToValue((double)e.Y);
                                a5 = MyChart.ChartAreas[0].AxisY2.Minimum;
                                a6 = MyChart.ChartAreas[0].AxisY2.Maximum;
                            }
                            double temp = 0.0;
                            // The X upper bound is exclusive. All other bounds are inclusive.
                            if (dValueX >= a3 && dValueX < a4 && dValueY >= a1 && dValueY <= a2 && dValueA >= a5 && dValueA <= a6)
                            {
                                // The oldest displayed sample is numbered first, taken as total
                                // samples counted (countContData) minus the number held in
                                // dataQueue1. Sample i then sits at time (first + i) * xCogTime.
                                // For example, 5000 counted with 2000 held gives first = 3000, and
                                // with xCogTime 0.5 the times run 1500, 1500.5 and so on.
                                int totalnum = dataQueue1.Count;
                                long first = 0L;
                                if (countContData > totalnum)
                                {
                                    first = countContData - totalnum;
                                }
                                int index = 0;
                                // The scan looks for the first sample at or after the mouse.
                                // Continuing the example, a mouse X of 1600.2 stops at i = 201,
                                // time 1600.5. If no sample reaches dValueX, index and temp stay
                                // 0, so the label shows time 0.0 and the first points.
                                for (int i = 0; i < totalnum; i++)
                                {
                                    if ((first + i) * xCogTime >= dValueX)
                                    {
                                        index = i;
                                        temp = (first + i) * xCogTime;
                                        break;
                                    }
                                }
                                string a_strValueCh1 = string.Empty;
                                string a_strValueCh2 = string.Empty;
                                string a_strValueCh3 = string.Empty;
                                string a_strValueCh4 = string.Empty;
                                string strDis = string.Empty;
                                string strCh1 = cmbViewCh1.Text;
                                string strCh2 = cmbViewCh2.Text;
                                string strCh3 = cmbViewCh3.Text;
                                string strCh4 = cmbViewCh4.Text;
                                // The same index from dataQueue1 is used to read every series. A
                                // channel appears only if its series has points and its bDisplay
                                // flag is set.
                                if (MyChart.Series[0].Points.Count > 0 && bDisplay1)
                                {
                                    double dd = MyChart.Series[0].Points[index].YValues[0];
                                    // Each line is the channel name from its combo box, a
                                    // full-width colon and the raw value. Each line ends with \r\n
                                    // so channels stack in the label.
                                    a_strValueCh1 = string.Format("{0}：{1}\r\n", strCh1, dd);
                                }
                                if (MyChart.Series[1].Points.Count > 0 && bDisplay2)
                                {
                                    double dd = MyChart.Series[1].Points[index].YValues[0];
                                    a_strValueCh2 = string.Format("{0}：{1}\r\n", strCh2, dd);
                                }
                                if (MyChart.Series[2].Points.Count > 0 && bDisplay3)
                                {
                                    double dd = MyChart.Series[2].Points[index].YValues[0];
                                    a_strValueCh3 = string.Format("{0}：{1}\r\n", strCh3, dd);
                                }
                                if (MyChart.Series[3].Points.Count > 0 && bDisplay4)
                                {
                                    double dd = MyChart.Series[3].Points[index].YValues[0];
                                    a_strValueCh4 = string.Format("{0}：{1}\r\n", strCh4, dd);
                                }

                                // CHMODE chooses which channels are listed: 0 shows all four, 1
                                // leaves out channel 2, 2 shows channels 1 and 3, and 3 or 4 show
                                // only channel 1. Any other value leaves only the time line.
                                switch (CHMODE)
                                {
                                    case 0:
                                        strDis = a_strValueCh1 + a_strValueCh2 + a_strValueCh3 + a_strValueCh4;
                                        break;
                                    case 1:
                                        strDis = a_strValueCh1 + a_strValueCh3 + a_strValueCh4;
                                        break;
                                    case 2:
                                        strDis = a_strValueCh1 + a_strValueCh3;
                                        break;
                                    case 3:
                                        strDis = a_strValueCh1;
                                        break;
                                    case 4:
                                        strDis = a_strValueCh1;
                                        break;
                                }
                                lblDisXY.Visible = true;
                                // The time is formatted to one decimal place, for example 1600.5.
                                lblDisXY.Text = string.Format("time(ms)：{0}\r\n", temp.ToString("f1")) + strDis;
                                // The label is offset 66 px right and 10 px down from the mouse
                                // position so it does not sit under the pointer.
                                lblDisXY.Location = new Point(e.X + 66, e.Y + 10);
                            }
                            else
                            {
                                // Leaving the plot range hides the readout, but the plum tracking
                                // line stays at the last X.
                                lblDisXY.Visible = false;
                            }
                        }
                    }
                }
                else if (bDisCursor)
                {
                    // Dragging applies only while cursor A or B is grabbed. If both grab flags are
                    // set, A wins.
                    Chart Chart = sender as Chart;
                    if (Chart != null)
                    {
                        if (MyChart.Series[0].Points.Count > 0 || MyChart.Series[1].Points.Count > 0 || MyChart.Series[2].Points.Count > 0 || MyChart.Series[3].Points.Count > 0)
                        {
                            if (bMouseDroppingA || bMouseDroppingB)
                            {
                                bool bDropping = bMouseDroppingA ? true : false;
                                double dValue = 0.0;
                                double dValueA = 0.0;
                                double dValueB = 0.0;
                                // typeCursor selects the axis, and with it the mouse coordinate: X
                                // on AxisX for 0, Y on AxisY for 1 and Y on AxisY2 for 2. For any
                                // other value all three values stay 0.0.
                                if (typeCursor == 0)
                                {
                                    dValue = Chart.ChartAreas[0].AxisX.PixelPositionToValue((double)e.X);
                                    if (bDropping)
                                    {
                                        dValueA = dValue;
                                        dValueB = dCursorValueX_B;
                                        // When locked, B follows A at the stored gap. For example,
                                        // with a gap of 40, dragging A to 120 puts B at 160.
                                        if (bFixCursor)
                                        {
                                            dValueB = dValueA + dFixDisBAX;
                                        }
                                    }
                                    else
                                    {
                                        dValueA = dCursorValueX_A;
                                        dValueB = dValue;
                                        if (bFixCursor)
                                        {
                                            // When locked, A trails B by the gap. For example,
                                            // dragging B to 200 with a gap of 40 puts A at 160.
                                            dValueA = dValueB - dFixDisBAX;
                                        }
                                    }
                                }
                                else if (typeCursor == 1)
                                {
                                    dValue = Chart.ChartAreas[0].AxisY.PixelPositionToValue((double)e.Y);
                                    if (bDropping)
                                    {
                                        dValueA = dValue;
                                        dValueB = dCursorValueY1_B;
                                        if (bFixCursor)
                                        {
                                            dValueB = dValueA + dFixDisBAY1;
                                        }
                                    }
                                    else
                                    {
                                        dValueA = dCursorValueY1_A;
                                        dValueB = dValue;
                                        if (bFixCursor)
                                        {
                                            dValueA = dValueB - dFixDisBAY1;
                                        }
                                    }
                                }
                                else if (typeCursor == 2)
                                {
                                    dValue = Chart.ChartAreas[0].AxisY2.PixelPositionToValue((double)e.Y);
                                    if (bDropping)
                                    {
                                        dValueA = dValue;
                                        dValueB = dCursorValueY2_B;
                                        if (bFixCursor)
                                        {
                                            dValueB = dValueA + dFixDisBAY2;
                                        }
                                    }
                                    else
                                    {
                                        dValueA = dCursorValueY2_A;
                                        dValueB = dValue;
                                        if (bFixCursor)
                                        {
                                            dValueA = dValueB - dFixDisBAY2;
                                        }
                                    }
                                }
                                // Locked, both lines are redrawn because both moved. Unlocked,
                                // only the dragged cursor is redrawn. This method does not write
                                // the dCursorValue fields. The partner's position is read from
                                // them as they were.
                                if (bFixCursor)
                                {
                                    DrawCursorStripLine(typeCursor, true, dValueA);
                                    DrawCursorStripLine(typeCursor, false, dValueB);
                                }
                                else
                                {
                                    DrawCursorStripLine(typeCursor, bDropping, dValue);
                                }
                                // Both positions are reported on every mouse move while dragging,
                                // including values outside the axis range, where no line is drawn.
                                ModbusCom.EventsFuns.SetCursorValueEventHandler(typeCursor, dValueA, dValueB);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
    }
}
