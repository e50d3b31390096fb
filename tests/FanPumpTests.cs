/*
 * Exercises the fan-pump debug pages of a series-8 VFD against a DriveLink. Each page is hosted in
 * a shown form, its inputs are filled by control name, and its private set and get handlers are
 * invoked by name. The test then checks the drive's registers and the messages UI collects. Set
 * and get finish in the background and are awaited with UI.Until, while a value the page refuses
 * is reported before the click returns.
 */
using System.Linq;
using System.Windows.Forms;
using Common;
using ServoDrive;
using ServoDriveEN;
using Xunit;

namespace Tests
{
    /// <summary>The fan-pump debug pages (VFD of series 8): each writes its function's values to the drive and shows what it reads.</summary>
    public class FanPumpTests
    {
        /// <summary>
        /// Puts the globals into a connected state and drops leftover messages, so later count
        /// checks see only this page's. It then adds the page to the host and shows the host.
        /// </summary>
        private static T Page<T>(Form host, T page) where T : UserControl
        {
            GlobalVar.bDeviceConnect = true;
            GlobalVar.VFD_P022_HZ = 2;
            UI.TakeMessages();
            host.Controls.Add(page);
            host.Show();
            return page;
        }

        /// <summary>
        /// Searches the page's whole control tree; Single fails the test if the name is missing or
        /// appears more than once.
        /// </summary>
        private static Control Input(UserControl page, int i)
        {
            return page.Controls.Find("inData" + i, true).Single();
        }

        /// <summary>
        /// Each row gives the page type, the first register of its block, the text for the second
        /// input and the raw value expected there. The scale differs per page: 15 stays 15, 25.5
        /// becomes 2550 and 48 becomes 4800 (×100), and 12.5 becomes 125 (×10).
        /// </summary>
        [Theory]
        [InlineData(typeof(UC_Fun1_Timer), 0xAB03, "15", 15)]
        [InlineData(typeof(UC_Fun4_WaterPipeFiller), 0xAB06, "25.5", 2550)]
        [InlineData(typeof(UC_Fun6_FireCrossing), 0xAB24, "48", 4800)]
        [InlineData(typeof(UC_Fun9_EnergySaving), 0xAB26, "12.5", 125)]
        public void FunctionPage_WritesItsBlock_AndReadsItBack(System.Type pageType, int start, string second, int raw)
        {
            using (DriveLink link = new DriveLink(true))
            using (Form host = new Form())
            {
                UserControl page = Page(host, (UserControl)System.Activator.CreateInstance(pageType));
                Assert.NotNull(host.Controls[pageType.Name]);
                ((ComboBox)Input(page, 0)).SelectedIndex = 1;
                Input(page, 1).Text = second;
                // Find returns every match, possibly none, so pages without a third input skip
                // this step.
                foreach (Control more in page.Controls.Find("inData2", true)) more.Text = "10";
                UI.Call(page, "btnSetData_Click");
                Assert.True(UI.Until(() => UI.Messages.Count > 0));
                Assert.Contains("设置成功", UI.TakeMessages());
                // Combo index 1 lands at the block's first register and the scaled value in the
                // next one.
                Assert.Equal(1, link.Drive[(ushort)start]);
                Assert.Equal(raw, link.Drive[(ushort)(start + 1)]);

                Input(page, 1).Text = "100000";
                UI.Call(page, "btnSetData_Click");
                // The message is there with no wait and the drive keeps the earlier raw value, so
                // 100000 is refused before anything is sent.
                Assert.Contains("设定范围", UI.TakeMessages());
                Assert.Equal(raw, link.Drive[(ushort)(start + 1)]);

                Input(page, 1).Text = "";
                UI.Call(page, "btnGetData_Click");
                Assert.True(UI.Until(() => UI.Messages.Count > 0));
                // Reading back refills the emptied box; the values are compared as numbers, so the
                // shown format does not matter.
                Assert.Equal(double.Parse(second), double.Parse(Input(page, 1).Text));
            }
        }

        [Fact]
        public void MainDebugPage_MonitorsTheDriveWhileShown()
        {
            using (DriveLink link = new DriveLink(true))
            using (FanPumpDebug frm = new FanPumpDebug())
            {
                Page<UserControl>(frm, null);                                  // the form makes its own pages
                UI.Call(frm, "btnFun2_Sleep_Click");                    // another page, then back to the main one
                UI.Call(frm, "btnFun0Main_Click");
                UC_Fan0_MainDebug page = UI.Get<UC_Fan0_MainDebug>(frm, "ucFun0Main");
                Label state = (Label)page.Controls.Find("lblValue0", true).Single();
                Label freq = (Label)page.Controls.Find("lblValue2", true).Single();
                // Waits until the monitor shows the stopped state before the drive is started, so
                // the later change proves it is still polling.
                Assert.True(UI.Until(() => state.Text == "停机"), state.Text);
                ModbusCom.ModbusCtrl.Instance.WriteDataOneRegister(0x2000, 1);
                Assert.True(UI.Until(() => state.Text == "正转运行"), state.Text);  // still refreshing
                Assert.Equal("50.00", freq.Text);
                page.StopMonitor();
                Assert.False(GlobalVar.bDebugMonitor);
            }
        }

        [Fact]
        public void MultiPumpPage_ReadsTheA9Block()
        {
            using (DriveLink link = new DriveLink(true))
            using (Form host = new Form())
            {
                UC_Fun3_MultiPump page = Page(host, new UC_Fun3_MultiPump());
                // 0xA90B is A9-11 (0x0B = 11), the register behind cmbDataA911. The value 3 is put
                // there directly, so the read must carry it into the combo.
                ModbusCom.ModbusCtrl.Instance.WriteDataOneRegister(0xA90B, 3);
                UI.Call(page, "btnGetData_Click");
                ComboBox aux = UI.Get<ComboBox>(page, "cmbDataA911");
                // On failure the collected messages become the assertion text.
                Assert.True(UI.Until(() => aux.SelectedIndex == 3), UI.TakeMessages());
                Assert.True(UI.Until(() => UI.Messages.Count > 0));
                // Both A9-27 radio groups sit at option 0, as the drive holds it.
                Assert.True(UI.Get<RadioButton>(page, "rbDataA927_1_0").Checked && UI.Get<RadioButton>(page, "rbDataA927_2_0").Checked);

                // each mode's fields stand in the box its mode enables, the terminals in the manual one
                ComboBox mode = UI.Get<ComboBox>(page, "cmbDataA900");
                Control manual = UI.Get<Control>(page, "cmbManualControl"), freq = UI.Get<Control>(page, "txtDataA920"), pres = UI.Get<Control>(page, "txtPressureSet");
                // Mode 1 enables the manual and frequency fields and mode 2 swaps frequency for
                // pressure. Setting cmbDataA911 to 0 disables all three whatever the mode.
                mode.SelectedIndex = 1;
                Assert.Equal(new[] { true, true, false }, new[] { manual.Enabled, freq.Enabled, pres.Enabled });
                mode.SelectedIndex = 2;
                Assert.Equal(new[] { true, false, true }, new[] { manual.Enabled, freq.Enabled, pres.Enabled });
                aux.SelectedIndex = 0;
                Assert.Equal(new[] { false, false, false }, new[] { manual.Enabled, freq.Enabled, pres.Enabled });

                mode.SelectedIndex = 1;                                        // the frequency mode writes A9-27 as read
                UI.TakeMessages();
                UI.Call(page, "btnSetModeFreq_Click");
                Assert.True(UI.Until(() => UI.Messages.Count > 0));
                Assert.Contains("设置成功", UI.TakeMessages());
                // 0xA91B is A9-27 (0x1B = 27); the write carries the 0 read earlier.
                Assert.Equal(0, link.Drive[(ushort)0xA91B]);
            }
        }

        [Fact]
        public void PidPage_ReadsThePidSetting()
        {
            using (DriveLink link = new DriveLink(true))
            using (Form host = new Form())
            {
                UC_PIDSetting page = Page(host, new UC_PIDSetting());
                UI.Call(page, "btnGetPIDParameters_Click");
                TextBox pa01 = UI.Get<TextBox>(page, "txtDataPA01");
                Assert.True(UI.Until(() => pa01.Text == "50.0"), UI.TakeMessages());
                Assert.True(UI.Until(() => UI.Messages.Count > 0));

                // the setting source enables its own fields only
                TextBox seg = UI.Get<TextBox>(page, "txtPressMultiS2");
                // Source option 6 enables the segment box and PA24 and disables PA01; option 0
                // later reverses the first two.
                UI.Get<RadioButton>(page, "rbDataPA00_6").Checked = true;
                Assert.True(seg.Enabled && !pa01.Enabled && UI.Get<Control>(page, "txtDataPA24").Enabled);
                seg.Text = "25.5";
                UI.TakeMessages();
                UI.Call(page, "btnSetPIDParameters_Click");
                Assert.True(UI.Until(() => UI.Messages.Count > 0));
                UI.TakeMessages();
                UI.Call(page, "btnGetPIDParameters_Click");
                // The set is confirmed only by reading back: after the second read the box must
                // show 25.5 again.
                Assert.True(UI.Until(() => UI.Messages.Count > 0 && seg.Text == "25.5"), seg.Text);
                UI.Get<RadioButton>(page, "rbDataPA00_0").Checked = true;
                Assert.True(pa01.Enabled && !seg.Enabled);
            }
        }
    }
}
