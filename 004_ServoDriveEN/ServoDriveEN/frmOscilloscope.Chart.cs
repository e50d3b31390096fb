/*
 * Sets up the oscilloscope chart and handles the chart controls for the `frmOscilloscope` form.
 * `InitChart` builds a single chart area with two value axes. The primary Y axis serves channels
 * 1/2 and the secondary Y2 axis serves channels 3/4. Eight FastLine series are added: series 0–3
 * are solid lines and series 4–7 are their dashed partners on the same axis, so series n and n+4
 * are shown and hidden together by the display buttons. The trigger button gathers the channels
 * picked in the four view combo boxes into a list for `frmTriggerSet`. `EnabledControls` locks or
 * unlocks the form's controls on the UI thread while a single-trigger or continuous capture runs.
 */
namespace ServoDriveEN
{
    using CCWin.SkinControl;
    using Common;
    using Model;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;

    public partial class frmOscilloscope : Form
    {
        /// <summary>
        /// Clears titles, chart areas and series before rebuilding them, so calling this again
        /// replaces the chart setup instead of adding to it. The display-toggle handlers index
        /// `Series[0]` to `Series[7]`, so they depend on this method having created all eight
        /// series in this order.
        /// </summary>
        private void InitChart()
        {
            this.MyChart.Titles.Clear();
            this.MyChart.Titles.Add("S01");
            this.MyChart.Titles[0].Text = "Oscilloscope";
            this.MyChart.Titles[0].ForeColor = Color.White;
            this.MyChart.Titles[0].Font = new Font("Microsoft Sans Serif", 12f);
            this.MyChart.ChartAreas.Clear();
            // The area is named "C1", and every series below points at it by that name. The
            // scrollbar colours apply only when a scrollbar appears, for example after zooming in.
            MyChart.ChartAreas.Add(new ChartArea("C1")
            {
                AxisX =
                {
                    ScrollBar =
                    {
                        BackColor = Color.DarkSlateGray,
                        ButtonColor = Color.SteelBlue
                    }
                },
                AxisY =
                {
                    ScrollBar =
                    {
                        BackColor = Color.DarkSlateGray,
                        ButtonColor = Color.SteelBlue
                    }
                }
            });
            this.MyChart.ChartAreas[0].BackColor = Color.Black;
            // The X axis starts at 0 with a grid line every 32 units. In .NET numeric formats, "#"
            // prints the number and the letters "ms" are copied literally, so 64 is shown as
            // "64ms". Because "#" prints nothing for zero, the label at 0 reads just "ms".
            this.MyChart.ChartAreas[0].AxisX.Minimum = 0.0;
            this.MyChart.ChartAreas[0].AxisX.Interval = 32.0;
            this.MyChart.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.Gray;
            this.MyChart.ChartAreas[0].AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dash;
            this.MyChart.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.Gray;
            this.MyChart.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dash;
            this.MyChart.ChartAreas[0].AxisX.MajorTickMark.Enabled = false;
            this.MyChart.ChartAreas[0].AxisX.LabelStyle.Format = "#ms";
            this.MyChart.ChartAreas[0].AxisY.MajorTickMark.Enabled = false;
            this.MyChart.ChartAreas[0].AxisX.LabelStyle.ForeColor = Color.White;
            this.MyChart.ChartAreas[0].AxisX.LineColor = Color.White;
            this.MyChart.ChartAreas[0].AxisY.LineColor = Color.White;
            this.MyChart.ChartAreas[0].AxisY.LabelStyle.ForeColor = Color.White;
            // The primary Y axis is titled for channels 1/2. Its Far alignment puts the title at
            // the top end of the axis.
            this.MyChart.ChartAreas[0].AxisY.Title = "Channel 1/2";
            this.MyChart.ChartAreas[0].AxisY.TitleFont = new Font("Arial", 10f, FontStyle.Bold);
            this.MyChart.ChartAreas[0].AxisY.TitleForeColor = Color.White;
            this.MyChart.ChartAreas[0].AxisY.TitleAlignment = StringAlignment.Far;
            this.MyChart.ChartAreas[0].AxisY.TextOrientation = TextOrientation.Auto;
            this.MyChart.ChartAreas[0].AxisY.ToolTip = "Channel 1、2";
            // This secondary axis appears on the right side and only scales the series whose
            // `YAxisType` is Secondary (series 2, 3, 6 and 7). Its title uses Near alignment, so
            // it sits at the opposite end from the primary axis title.
            this.MyChart.ChartAreas[0].AxisY2.LineColor = Color.White;
            this.MyChart.ChartAreas[0].AxisY2.LabelStyle.ForeColor = Color.White;
            this.MyChart.ChartAreas[0].AxisY2.Title = "Channel 3/4";
            this.MyChart.ChartAreas[0].AxisY2.TitleFont = new Font("Arial", 10f, FontStyle.Bold);
            this.MyChart.ChartAreas[0].AxisY2.TitleForeColor = Color.White;
            this.MyChart.ChartAreas[0].AxisY2.TitleAlignment = StringAlignment.Near;
            this.MyChart.ChartAreas[0].AxisY2.TextOrientation = TextOrientation.Auto;
            this.MyChart.ChartAreas[0].AxisY2.ToolTip = "Channel 3、4";
            this.MyChart.ChartAreas[0].AxisY2.MajorGrid.LineColor = Color.Gray;
            this.MyChart.ChartAreas[0].AxisY2.MajorGrid.LineDashStyle = ChartDashStyle.Dash;
            this.MyChart.ChartAreas[0].AxisY2.MajorTickMark.Enabled = false;
            this.MyChart.Series.Clear();
            // Series 0 is the solid red line for channel slot 1 on the primary axis. Each series
            // uses FastLine, which draws quickly for many points but without per-point markers.
            MyChart.Series.Add(new Series("")
            {
                ChartArea = "C1"
            });
            // The "#VAL" keyword makes the tooltip show the Y value of the point under the mouse.
            this.MyChart.Series[0].ToolTip = "#VAL";
            this.MyChart.Series[0].ChartArea = this.MyChart.ChartAreas[0].Name;
            this.MyChart.Series[0].ChartType = SeriesChartType.FastLine;
            this.MyChart.Series[0].Color = Color.Red;
            this.MyChart.Series[0].BorderWidth = 1;
            this.MyChart.Series[0].YAxisType = AxisType.Primary;
            MyChart.Series.Add(new Series("")
            {
                ChartArea = "C1"
            });
            this.MyChart.Series[1].ToolTip = "#VAL";
            this.MyChart.Series[1].ChartArea = this.MyChart.ChartAreas[0].Name;
            this.MyChart.Series[1].ChartType = SeriesChartType.FastLine;
            this.MyChart.Series[1].Color = Color.Lime;
            this.MyChart.Series[1].BorderWidth = 1;
            this.MyChart.Series[1].YAxisType = AxisType.Primary;
            MyChart.Series.Add(new Series("")
            {
                ChartArea = "C1"
            });
            this.MyChart.Series[2].ToolTip = "#VAL";
            this.MyChart.Series[2].ChartArea = this.MyChart.ChartAreas[0].Name;
            this.MyChart.Series[2].ChartType = SeriesChartType.FastLine;
            this.MyChart.Series[2].Color = Color.Yellow;
            this.MyChart.Series[2].BorderWidth = 1;
            // Series 2 is channel slot 3 and is drawn against AxisY2, so its scale is independent
            // of channels 1 and 2.
            this.MyChart.Series[2].YAxisType = AxisType.Secondary;
            MyChart.Series.Add(new Series("")
            {
                ChartArea = "C1"
            });
            this.MyChart.Series[3].ToolTip = "#VAL";
            this.MyChart.Series[3].ChartArea = this.MyChart.ChartAreas[0].Name;
            this.MyChart.Series[3].ChartType = SeriesChartType.FastLine;
            this.MyChart.Series[3].Color = Color.Blue;
            this.MyChart.Series[3].BorderWidth = 1;
            this.MyChart.Series[3].YAxisType = AxisType.Secondary;
            // Series 4 to 7 repeat slots 1 to 4 as dashed lines on the same axes as series 0 to 3.
            // The toggle buttons rely on this pairing of n with n+4.
            MyChart.Series.Add(new Series("")
            {
                ChartArea = "C1"
            });
            this.MyChart.Series[4].ToolTip = "#VAL";
            this.MyChart.Series[4].ChartArea = this.MyChart.ChartAreas[0].Name;
            this.MyChart.Series[4].ChartType = SeriesChartType.FastLine;
            this.MyChart.Series[4].Color = Color.LightSalmon;
            this.MyChart.Series[4].BorderWidth = 1;
            this.MyChart.Series[4].BorderDashStyle = ChartDashStyle.Dash;
            this.MyChart.Series[4].YAxisType = AxisType.Primary;
            MyChart.Series.Add(new Series("")
            {
                ChartArea = "C1"
            });
            this.MyChart.Series[5].ToolTip = "#VAL";
            this.MyChart.Series[5].ChartArea = this.MyChart.ChartAreas[0].Name;
            this.MyChart.Series[5].ChartType = SeriesChartType.FastLine;
            this.MyChart.Series[5].Color = Color.Green;
            this.MyChart.Series[5].BorderWidth = 1;
            this.MyChart.Series[5].BorderDashStyle = ChartDashStyle.Dash;
            this.MyChart.Series[5].YAxisType = AxisType.Primary;
            MyChart.Series.Add(new Series("")
            {
                ChartArea = "C1"
            });
            this.MyChart.Series[6].ToolTip = "#VAL";
            this.MyChart.Series[6].ChartArea = this.MyChart.ChartAreas[0].Name;
            this.MyChart.Series[6].ChartType = SeriesChartType.FastLine;
            this.MyChart.Series[6].Color = Color.Goldenrod;
            this.MyChart.Series[6].BorderWidth = 1;
            this.MyChart.Series[6].BorderDashStyle = ChartDashStyle.Dash;
            this.MyChart.Series[6].YAxisType = AxisType.Secondary;
            MyChart.Series.Add(new Series("")
            {
                ChartArea = "C1"
            });
            this.MyChart.Series[7].ToolTip = "#VAL";
            this.MyChart.Series[7].ChartArea = this.MyChart.ChartAreas[0].Name;
            this.MyChart.Series[7].ChartType = SeriesChartType.FastLine;
            this.MyChart.Series[7].Color = Color.LightSkyBlue;
            this.MyChart.Series[7].BorderWidth = 1;
            this.MyChart.Series[7].BorderDashStyle = ChartDashStyle.Dash;
            this.MyChart.Series[7].YAxisType = AxisType.Secondary;
        }

        /// <summary>
        /// A right click undoes zooming on X, Y and Y2. `ZoomReset(0)` discards every saved zoom
        /// level and returns each axis to its full range. Other mouse buttons do nothing here.
        /// </summary>
        private void MyChart_MouseClick(object sender, MouseEventArgs e)
        {
            Chart chart = sender as Chart;
            if (e.Button == MouseButtons.Right)
            {
                chart.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);
                chart.ChartAreas[0].AxisY.ScaleView.ZoomReset(0);
                chart.ChartAreas[0].AxisY2.ScaleView.ZoomReset(0);
            }
        }

        /// <summary>
        /// `bDisplay1` true means slot 1 is currently shown. A click hides or shows solid series 0
        /// together with its dashed partner series 4, and the button text names the next action.
        /// For example, while the series are shown, a click disables both and sets the text to
        /// "Display".
        /// </summary>
        private void btnDisplaySeries1_Click(object sender, EventArgs e)
        {
            if (this.bDisplay1)
            {
                if (this.MyChart.Series.Count > 0)
                {
                    this.MyChart.Series[0].Enabled = false;
                    this.MyChart.Series[4].Enabled = false;
                    this.btnDisplaySeries1.Text = "Display";
                }
            }
            else if (this.MyChart.Series.Count > 0)
            {
                this.MyChart.Series[0].Enabled = true;
                this.MyChart.Series[4].Enabled = true;
                this.btnDisplaySeries1.Text = "Hide";
            }
            // The flag is flipped on every click, including when the `Series.Count` guard skipped
            // the change.
            this.bDisplay1 = !this.bDisplay1;
        }

        /// <summary>
        /// Same toggle for slot 2, driving series 1 and its dashed partner series 5 through
        /// `bDisplay2`.
        /// </summary>
        private void btnDisplaySeries2_Click(object sender, EventArgs e)
        {
            if (this.bDisplay2)
            {
                if (this.MyChart.Series.Count > 1)
                {
                    this.MyChart.Series[1].Enabled = false;
                    this.MyChart.Series[5].Enabled = false;
                    this.btnDisplaySeries2.Text = "Display";
                }
            }
            else if (this.MyChart.Series.Count > 1)
            {
                this.MyChart.Series[1].Enabled = true;
                this.MyChart.Series[5].Enabled = true;
                this.btnDisplaySeries2.Text = "Hide";
            }
            this.bDisplay2 = !this.bDisplay2;
        }

        /// <summary>
        /// Same toggle for slot 3, driving series 2 and 6, both on the secondary axis, through
        /// `bDisplay3`.
        /// </summary>
        private void btnDisplaySeries3_Click(object sender, EventArgs e)
        {
            if (this.bDisplay3)
            {
                if (this.MyChart.Series.Count > 2)
                {
                    this.MyChart.Series[2].Enabled = false;
                    this.MyChart.Series[6].Enabled = false;
                    this.btnDisplaySeries3.Text = "Display";
                }
            }
            else if (this.MyChart.Series.Count > 2)
            {
                this.MyChart.Series[2].Enabled = true;
                this.MyChart.Series[6].Enabled = true;
                this.btnDisplaySeries3.Text = "Hide";
            }
            this.bDisplay3 = !this.bDisplay3;
        }

        /// <summary>
        /// Same toggle for slot 4, driving series 3 and 7 through `bDisplay4`.
        /// </summary>
        private void btnDisplaySeries4_Click(object sender, EventArgs e)
        {
            if (this.bDisplay4)
            {
                if (this.MyChart.Series.Count > 3)
                {
                    this.MyChart.Series[3].Enabled = false;
                    this.MyChart.Series[7].Enabled = false;
                    this.btnDisplaySeries4.Text = "Display";
                }
            }
            else if (this.MyChart.Series.Count > 3)
            {
                this.MyChart.Series[3].Enabled = true;
                this.MyChart.Series[7].Enabled = true;
                this.btnDisplaySeries4.Text = "Hide";
            }
            this.bDisplay4 = !this.bDisplay4;
        }

        /// <summary>
        /// For each of the four view combo boxes whose selection is past index 0, finds the
        /// `ScopeChannel` whose `iNO` matches the selected value. It then copies that channel's
        /// name, coefficient, range and sign flag into a `TrigerObj`. The resulting list is passed
        /// to the trigger settings dialog.
        /// </summary>
        private void btnTriggerCondSet_Click(object sender, EventArgs e)
        {
            List<TrigerObj> list = new List<TrigerObj>();
            if (this.cmbViewCh1.SelectedIndex > 0)
            {
                // `Convert.ToInt32` turns a null `SelectedValue` into 0 and throws if the value
                // cannot be converted.
                int ino = Convert.ToInt32(this.cmbViewCh1.SelectedValue);
                ScopeChannel channel = GlobalVar.ListAllScopeChannel.Find(s => (s.iNO == ino));
                // A value with no matching channel in `GlobalVar.ListAllScopeChannel` is skipped
                // silently, so the list can have fewer items than the number of combos that have a
                // selection.
                if (channel != null)
                {
                    TrigerObj item = new TrigerObj();
                    // `iNo` records the display slot (1 to 4), not the channel's own `iNO`. For
                    // example, picking a channel with `iNO` 7 in the first combo yields a
                    // `TrigerObj` with `iNo` 1.
                    item.iNo = 1;
                    item.sName = channel.sName;
                    item.fCoef = channel.fCoef;
                    item.iMin = channel.iMin;
                    item.iMax = channel.iMax;
                    item.bSign = channel.bSign;
                    list.Add(item);
                }
            }
            if (this.cmbViewCh2.SelectedIndex > 0)
            {
                int ino = Convert.ToInt32(this.cmbViewCh2.SelectedValue);
                ScopeChannel channel = GlobalVar.ListAllScopeChannel.Find(s => (s.iNO == ino));
                if (channel != null)
                {
                    TrigerObj item = new TrigerObj();
                    item.iNo = 2;
                    item.sName = channel.sName;
                    item.fCoef = channel.fCoef;
                    item.iMin = channel.iMin;
                    item.iMax = channel.iMax;
                    item.bSign = channel.bSign;
                    list.Add(item);
                }
            }
            if (this.cmbViewCh3.SelectedIndex > 0)
            {
                int ino = Convert.ToInt32(this.cmbViewCh3.SelectedValue);
                ScopeChannel channel = GlobalVar.ListAllScopeChannel.Find(s => (s.iNO == ino));
                if (channel != null)
                {
                    TrigerObj item = new TrigerObj();
                    item.iNo = 3;
                    item.sName = channel.sName;
                    item.fCoef = channel.fCoef;
                    item.iMin = channel.iMin;
                    item.iMax = channel.iMax;
                    item.bSign = channel.bSign;
                    list.Add(item);
                }
            }
            if (this.cmbViewCh4.SelectedIndex > 0)
            {
                int ino = Convert.ToInt32(this.cmbViewCh4.SelectedValue);
                ScopeChannel channel = GlobalVar.ListAllScopeChannel.Find(s => (s.iNO == ino));
                if (channel != null)
                {
                    TrigerObj item = new TrigerObj();
                    item.iNo = 4;
                    item.sName = channel.sName;
                    item.fCoef = channel.fCoef;
                    item.iMin = channel.iMin;
                    item.iMax = channel.iMax;
                    item.bSign = channel.bSign;
                    list.Add(item);
                }
            }
            // The dialog opens modally only when at least one channel was resolved. Otherwise the
            // click has no visible effect.
            if (list.Count > 0)
            {
                new frmTriggerSet(list).ShowDialog();
            }
        }

        /// <summary>
        /// Enables or disables the capture-setup controls. `type` 0 is the single-trigger case:
        /// `btnStartTrigger` stays usable and becomes the stop button. Any other type does the same
        /// with `btnStartContinuity`. The work is started on a task and then marshalled back with
        /// `Invoke`, so every control change runs on the UI thread while the caller does not wait
        /// for it.
        /// </summary>
        private void EnabledControls(bool enabled, int type)
        {
            Task.Factory.StartNew(() => {
                this.Invoke((Action) (() => {
                    if (enabled)
                    {
                        // `GlobalVar.iOsciStatus` is shared state and is reset to 0 only when
                        // controls are re-enabled. Disabling leaves it as the caller set it.
                        GlobalVar.iOsciStatus = 0;
                    }
                    this.btnLocation.Enabled = enabled;
                    this.btnSpeed.Enabled = enabled;
                    this.btnTorque.Enabled = enabled;
                    this.cmbViewCh1.Enabled = enabled;
                    this.cmbViewCh2.Enabled = enabled;
                    this.cmbViewCh3.Enabled = enabled;
                    this.cmbViewCh4.Enabled = enabled;
                    this.txtH32_11.Enabled = enabled;
                    this.btnTriggerCondSet.Enabled = enabled;
                    // Example with `EnabledControls(false, 0)`: the continuous button is disabled,
                    // and the single-trigger button stays active relabelled "Stop Collecting" in
                    // pale goldenrod. A later `EnabledControls(true, 0)` re-enables the continuous
                    // button and restores the "Single Trigger" label and the light grey 0xe0
                    // colour.
                    if (type == 0)
                    {
                        this.btnStartContinuity.Enabled = enabled;
                        if (enabled)
                        {
                            this.btnStartTrigger.Text = "Single Trigger";
                            this.btnStartTrigger.BaseColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
                        }
                        else
                        {
                            this.btnStartTrigger.Text = "Stop Collecting";
                            this.btnStartTrigger.BaseColor = Color.PaleGoldenrod;
                        }
                    }
                    else
                    {
                        // Continuous mode mirrors the single-trigger case. The trigger button is
                        // locked, and the continuous button turns into the stop button.
                        this.btnStartTrigger.Enabled = enabled;
                        if (enabled)
                        {
                            this.btnStartContinuity.Text = "Continuous Collecting";
                            this.btnStartContinuity.BaseColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
                        }
                        else
                        {
                            this.btnStartContinuity.Text = "Stop Collecting";
                            this.btnStartContinuity.BaseColor = Color.PaleGoldenrod;
                        }
                    }
                    if (enabled)
                    {
                        // The sleep runs inside the `Invoke` delegate, so the UI thread is blocked
                        // for 500 ms before `cmbCHMODE` is re-enabled. The form does not repaint
                        // during that time. When disabling, `cmbCHMODE` is turned off at once with
                        // no delay.
                        Thread.Sleep(500);
                        this.cmbCHMODE.Enabled = enabled;
                    }
                    else
                    {
                        this.cmbCHMODE.Enabled = enabled;
                    }
                }));
            });
        }
    }
}
