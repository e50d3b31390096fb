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
        private static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";

        private static frmOscilloscope OpenScope()
        {
            using (frmSelectDevice select = new frmSelectDevice())
            {
                Assert.True((bool)UI.Call(select, "LoadDeviceData", Dir + "DATA\\SERVO\\CN\\SV-A204.dat"));
            }
            GlobalVar.bDeviceConnect = true;
            GlobalVar.iOsciStatus = 0;
            frmOscilloscope frm = new frmOscilloscope();
            frm.Show();
            for (int ch = 1; ch <= 4; ch++)
            {
                UI.Get<ComboBox>(frm, "cmbViewCh" + ch).SelectedIndex = ch;
            }
            return frm;
        }

        [Fact]
        public void TriggerCapture_DrawsTheDrivesWaveforms()
        {
            using (DriveLink link = new DriveLink(false))
            using (frmOscilloscope frm = OpenScope())
            {
                Chart chart = UI.Get<Chart>(frm, "MyChart");
                UI.Call(frm, "btnStartTrigger_Click");
                Assert.True(UI.Until(() => chart.Series[0].Points.Count >= 1024 && chart.Series[3].Points.Count >= 1024, 30000), UI.TakeMessages());
                Assert.Equal(0x8182, link.Drive[0x320C]);
                // the stand-in's sine on signal n has amplitude 500·n, shown in the channel's unit (coefficients 1, 1, 0.1, 0.01)
                double[] peaks = chart.Series.Take(4).Select(s => s.Points.Max(p => p.YValues[0])).ToArray();
                Assert.All(new[] { 500.0, 1000.0, 150.0, 20.0 }.Zip(peaks, (want, got) => Math.Abs(got - want) / want), d => Assert.True(d < 0.02, string.Join(",", peaks)));
            }
        }
    }
}
