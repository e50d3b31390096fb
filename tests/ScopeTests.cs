/*
 * Exercises the oscilloscope form against a DriveLink. Each test loads a servo device file and
 * opens the scope with channels 1 to 4 set to signal indexes 1 to 4. It then calls the form's
 * handlers through UI.Call and pumps the message loop with UI.Until until the chart fills. The
 * tests cover preset signal selection with captured amplitudes, saving and reopening a capture,
 * cursor readouts, trigger settings written to drive registers, and zoom with the spectrum view.
 * Using statements dispose in reverse order, so where a Closing wraps the scope, the scope is
 * closed before it is disposed and before the link is disposed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Common;
using ServoDrive;
using ServoDriveEN;
using Xunit;

namespace Tests
{
    public class ScopeTests
    {
        /// <summary>Closes the scope at the end of a test, as the user does (it lets go of the cursor events then).</summary>
        private sealed class Closing : IDisposable
        {
            private readonly Form form;
            public Closing(Form form) { this.form = form; }
            public void Dispose() { form.Close(); }
        }

        /// <summary>
        /// Sets the device globals before new frmOscilloscope(), so they are already in place while
        /// the form is built and shown.
        /// </summary>
        private static frmOscilloscope OpenScope()
        {
            Assert.True(UI.LoadDevice("DATA\\SERVO\\CN\\SV-A204.dat"));
            GlobalVar.bDeviceConnect = true;
            GlobalVar.iOsciStatus = 0;
            frmOscilloscope frm = new frmOscilloscope();
            frm.Show();
            // Channel n gets combo index n, e.g. cmbViewCh3 gets SelectedIndex 3.
            for (int ch = 1; ch <= 4; ch++)
            {
                UI.Get<ComboBox>(frm, "cmbViewCh" + ch).SelectedIndex = ch;
            }
            return frm;
        }

        [Fact]
        public void TriggerCapture_DrawsTheDrivesWaveforms()
        {
            // Disposal runs bottom-up: Closing closes the scope first, then the form is disposed,
            // then the link.
            using (DriveLink link = new DriveLink(false))
            using (frmOscilloscope frm = OpenScope())
            using (new Closing(frm))
            {
                Chart chart = UI.Get<Chart>(frm, "MyChart");
                UI.Call(frm, "btnSpeed_Click");                                 // the speed preset: its signals by their numbers
                Assert.Equal(new[] { "速度指令(rpm)", "速度反馈(rpm)", "转矩指令(%)", "相电流(A)" }, Enumerable.Range(1, 4).Select(ch => UI.Get<ComboBox>(frm, "cmbViewCh" + ch).Text));
                UI.Call(frm, "btnStartTrigger_Click");
                // Waits up to 30 seconds for at least 1024 points on the first and fourth series;
                // on timeout the assert shows the collected message-box texts.
                Assert.True(UI.Until(() => chart.Series[0].Points.Count >= 1024 && chart.Series[3].Points.Count >= 1024, 30000), UI.TakeMessages());
                Assert.Equal(0x8384, link.Drive[0x320C]);
                // the stand-in's sine on signal n has amplitude 500·(n + 1), shown in the channel's unit (coefficients 1, 1, 0.1, 0.01)
                double[] peaks = chart.Series.Take(4).Select(s => s.Points.Max(p => p.YValues[0])).ToArray();
                // Each peak is the highest Y in one of the first four series, and its relative
                // error |got − want| / want must stay under 2%; e.g. 2000 is 500·4 at coefficient
                // 1, and 350 is 500·7·0.1.
                Assert.All(new[] { 2000.0, 2500.0, 350.0, 40.0 }.Zip(peaks, (want, got) => Math.Abs(got - want) / want), d => Assert.True(d < 0.02, string.Join(",", peaks)));
                UI.Call(frm, "btnTorque_Click");                                // its fourth channel is Null: the last capture's curve goes
                UI.Call(frm, "btnStartTrigger_Click");
                Assert.True(UI.Until(() => chart.Series[0].Points.Count >= 1024, 30000), UI.TakeMessages());
                // The first series refilled, but the fourth must now hold no points at all.
                Assert.Empty(chart.Series[3].Points);
                UI.Get<Control>(frm, "txtH32_11").Text = "";                     // an emptied cycle count is refused
                UI.Call(frm, "btnStartTrigger_Click");
                // The refusal shows up only as a message-box text, which TakeMessages collects.
                Assert.Contains("Invalid cycle count", UI.TakeMessages());
            }
        }

        [Fact]
        public void SavedCapture_OpensAgainFromItsExcelFile()
        {
            // The "N" format gives 32 hex digits without dashes, so each run writes its own file
            // in the temp folder.
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "scope-" + Guid.NewGuid().ToString("N") + ".xlsx");
            using (DriveLink link = new DriveLink(false))
            using (frmOscilloscope frm = OpenScope())
            using (new Closing(frm))
            {
                Chart chart = UI.Get<Chart>(frm, "MyChart");
                UI.Call(frm, "btnStartTrigger_Click");
                Assert.True(UI.Until(() => chart.Series[1].Points.Count >= 1024, 30000));
                double[] before = chart.Series[1].Points.Select(p => p.YValues[0]).ToArray();
                // The same name answers both the save dialog and the later open dialog.
                UI.FileAnswer = file;
                UI.Call(frm, "btnSaveFile_Click");
                Assert.True(UI.Until(() => System.IO.File.Exists(file)), UI.TakeMessages());
                // Clearing every series means any points counted afterwards can only have come
                // from the opened file.
                foreach (Series s in chart.Series) s.Points.Clear();
                UI.Call(frm, "btnOpenFile_Click");
                Assert.True(UI.Until(() => chart.Series[1].Points.Count == before.Length), UI.TakeMessages());
                // Values are compared exactly, so the save and the load must give back the same
                // doubles.
                Assert.Equal(before, chart.Series[1].Points.Select(p => p.YValues[0]).ToArray());
            }
        }

        [Fact]
        public void Cursors_ShowTheirValuesInTheCursorWindow()
        {
            using (DriveLink link = new DriveLink(false))
            using (frmOscilloscope frm = OpenScope())
            using (new Closing(frm))
            {
                Chart chart = UI.Get<Chart>(frm, "MyChart");
                UI.Call(frm, "btnStartTrigger_Click");
                Assert.True(UI.Until(() => chart.Series[0].Points.Count >= 1024, 30000));
                UI.Call(frm, "btnDisDisCursor_Click");
                // Looks the cursor window up by name among open forms; it is null if the button
                // opened none.
                Form cursor = Application.OpenForms["frmCursor"];
                Assert.NotNull(cursor);
                Label a = UI.Get<Label>(cursor, "lblA"), b = UI.Get<Label>(cursor, "lblB");
                double min = chart.ChartAreas[0].AxisX.Minimum, max = chart.ChartAreas[0].AxisX.Maximum;
                // lblA shows "--" until the cursor window has filled in a value.
                Assert.True(UI.Until(() => a.Text != "--"));
                // Cursor A sits at a quarter and B at three quarters of the X range, e.g. min 0
                // and max 1000 give 250 and 750; both are compared to 2 decimal places.
                Assert.Equal(min + (max - min) * 0.25, double.Parse(a.Text), 2);
                Assert.Equal(min + (max - min) * 0.75, double.Parse(b.Text), 2);
                // The sender is passed explicitly, because with no arguments Call would pass the
                // cursor form itself as the sender.
                UI.Call(cursor, "rbAxis_Click", UI.Get<RadioButton>(cursor, "rbY1"), EventArgs.Empty);
                Assert.True(UI.Until(() => UI.Get<RadioButton>(cursor, "rbY1").Checked));
                Assert.Equal(chart.ChartAreas[0].AxisY.Minimum + (chart.ChartAreas[0].AxisY.Maximum - chart.ChartAreas[0].AxisY.Minimum) * 0.25, double.Parse(a.Text), 2);
                cursor.Close();
            }
        }

        [Fact]
        public void TriggerSettings_ReachTheDrive_AndAValueOutOfRangeIsRefused()
        {
            using (DriveLink link = new DriveLink(false))
            using (frmOscilloscope frm = OpenScope())
            using (frmTriggerSet set = new frmTriggerSet(new System.Collections.Generic.List<TrigerObj> { new TrigerObj { iNo = 2, sName = "speed", fCoef = 0.1, iMin = -3000, iMax = 3000, bSign = true } }))
            {
                set.Show();
                UI.Get<ComboBox>(set, "cmbObject").SelectedIndex = 1;
                UI.Get<ComboBox>(set, "cmbCondition").SelectedIndex = 1;
                // 400 at coefficient 0.1 is 4000 raw, above iMax 3000, so OK is refused with a
                // message.
                UI.Get<TextBox>(set, "txtValue").Text = "400";
                UI.Call(set, "btnOK_Click");
                Assert.True(UI.Until(() => UI.Messages.Count > 0, 3000));
                Assert.Contains("trigger value", UI.TakeMessages());
                // −25.5 / 0.1 gives −255, inside −3000..3000, so this OK closes the dialog with
                // DialogResult.OK.
                UI.Get<TextBox>(set, "txtValue").Text = "-25.5";
                UI.Call(set, "btnOK_Click");
                Assert.Equal(DialogResult.OK, set.DialogResult);
                Chart chart = UI.Get<Chart>(frm, "MyChart");
                UI.Call(frm, "btnStartTrigger_Click");
                Assert.True(UI.Until(() => chart.Series[0].Points.Count >= 1024, 30000));
                Assert.Equal(0x0201, link.Drive[0x320E]);
                // The cast to short reads the stored value as signed, turning its two's-complement
                // form back into −255.
                Assert.Equal(-255, (short)link.Drive[0x320F]);
            }
        }

        [Fact]
        public void Capture_ZoomsByASelection_AndShowsItsSpectrum()
        {
            using (DriveLink link = new DriveLink(false))
            using (frmOscilloscope frm = OpenScope())
            using (new Closing(frm))
            {
                Chart chart = UI.Get<Chart>(frm, "MyChart");
                UI.Call(frm, "btnStartTrigger_Click");
                Assert.True(UI.Until(() => chart.Series[0].Points.Count >= 1024, 30000));
                UI.Call(frm, "btnZoomIn_Click");
                // A left drag from pixel (200,100) to (400,200) selects the zoom box; the X view
                // must then span under half the full range, and the secondary Y axis must be
                // zoomed too.
                UI.Call(chart, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 200, 100, 0));
                UI.Call(chart, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 400, 200, 0));
                Axis x = chart.ChartAreas[0].AxisX;
                Assert.True(x.ScaleView.IsZoomed);
                Assert.True(x.ScaleView.ViewMaximum - x.ScaleView.ViewMinimum < (x.Maximum - x.Minimum) / 2);
                Assert.True(chart.ChartAreas[0].AxisY2.ScaleView.IsZoomed);
                UI.Call(frm, "btnZoomIn_Click");
                // A second click on the same button leaves the X axis unzoomed.
                Assert.False(x.ScaleView.IsZoomed);

                UI.Call(frm, "btnScopeFFT_Click");
                // the waveform swings below zero; its spectrum's magnitudes do not, and channel 2's sine peaks at one bin, not at 0
                Assert.True(UI.Until(() => chart.Series[1].Points.Count == 1024 && chart.Series[1].Points.All(p => p.YValues[0] >= 0)));
                // Finds the index of the largest magnitude; peak > 0 means the maximum is not in
                // the zero-frequency bin.
                int peak = chart.Series[1].Points.Select((p, i) => new { p, i }).OrderByDescending(t => t.p.YValues[0]).First().i;
                Assert.True(peak > 0);
            }
        }
    }
}
