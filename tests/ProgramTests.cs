/*
 * Drives the program's own forms end to end against the drive behind DriveLink, whose Drive
 * indexer the tests read by register address. Private handlers and controls are reached by name
 * through UI.Call and UI.Get. UI.Until waits, up to a timeout, for a condition to hold, and
 * UI.TakeMessages collects the messages the forms raise. Each form test first sets the shared
 * GlobalVar state through Connected, then acts as the user would and checks the registers or the
 * text the form shows. Registers are often seeded through the ModbusCtrl singleton first, so the
 * later check proves the value really travelled.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common;
using ServoDrive;
using Xunit;

namespace Tests
{
    /// <summary>The jobs, through the program's own forms against the drive stand-in.</summary>
    public class ProgramTests
    {

        /// <summary>
        /// Marks the device connected, clears the busy flags and the error number, and sets the
        /// status values the forms read. It then drains messages left by earlier tests, so each
        /// test's assertions see only its own.
        /// </summary>
        private static void Connected(bool vfd)
        {
            GlobalVar.bDeviceConnect = true;
            GlobalVar.iOsciStatus = 0;
            GlobalVar.bDebugMonitor = GlobalVar.bUpgrade = GlobalVar.bParamStatus = GlobalVar.bSoftOrParamReset = GlobalVar.bVFDKZMB = false;
            GlobalVar.ErrorNo = 0;
            GlobalVar.uDeviceStatus = 1;
            GlobalVar.VFD_P022_HZ = 2;
            UI.TakeMessages();
        }

        [Fact]
        public void SelectDevice_LoadsTheShippedDataFile_AndTheMainWindowOpens()
        {
            // Loading fills the global group, parameter, option, scope-channel and error-code
            // lists the forms read from.
            Assert.True(UI.LoadDevice("DATA\\VFD\\CN\\VF-A204.dat"));
            Assert.Contains(GlobalVar.ListAllOlGroups, g => g.GroupNo == "AB");
            Assert.Equal(0xF016, GlobalVar.ListAllOlParameters.Single(p => p.PId == "P0-22").Address);
            Assert.Contains(GlobalVar.ListAllOlSelects, s => s.PId == "P0-02" && s.SValue == "2");
            Assert.Equal(6, GlobalVar.ListAllScopeChannel.Count);
            Assert.Contains(GlobalVar.ListErrorCode, c => c.iErrorCode == 9);
            // A missing data file must return false rather than throw.
            Assert.False(UI.LoadDevice("DATA\\VFD\\CN\\none.dat"));
            using (frmMain main = new frmMain())
            {
                Assert.Equal("frmMain", main.Name);
            }
        }

        [Fact]
        public void ConnectDialog_OpensThePort_OrRefusesABadOne()
        {
            using (DriveLink link = new DriveLink(false))
            using (CommunicationSetting frm = new CommunicationSetting())
            {
                frm.Show();
                // A bad port name leaves the dialog open with a failure message. The port
                // DriveLink offers then succeeds, and a register read through the shared
                // ModbusCtrl shows the port was left open.
                UI.Get<ComboBox>(frm, "cmbCom").Text = "/dev/no-such-port";
                UI.Call(frm, "btnOK_Click");
                Assert.NotEqual(DialogResult.OK, frm.DialogResult);
                Assert.Contains("打开失败", UI.TakeMessages());
                UI.Get<ComboBox>(frm, "cmbCom").Text = link.Port;
                UI.Call(frm, "btnOK_Click");
                Assert.Equal(DialogResult.OK, frm.DialogResult);
                Assert.NotNull(ModbusCom.ModbusCtrl.Instance.ReadDatasRegisters(0x0100, 1));
            }
        }

        [Fact]
        public void StatusBar_ShowsTheServoStatus()
        {
            using (DriveLink link = new DriveLink(false))
            using (frmMain main = new frmMain())
            {
                Connected(false);
                main.Show();
                // These values are written to the drive before polling, so the status text is
                // checked against them. The text is awaited rather than read at once.
                ModbusCom.ModbusCtrl.Instance.WriteDataOneRegister(0x4604, 250);
                ModbusCom.ModbusCtrl.Instance.WriteDataOneRegister(0x0D0B, 0x11);
                UI.Call(main, "GetMonitorData");
                ToolStripStatusLabel status = UI.Get<ToolStripStatusLabel>(main, "toolStripStatusLblStatus");
                Assert.True(UI.Until(() => status.Text.Contains("250")), status.Text);
                Assert.Contains("311.0", status.Text);
                UI.Call(main, "SetComButtonStatus", true);                  // connected: the servo's motor-parameter menu opens up
                Assert.True(UI.Until(() => UI.Get<ToolStripMenuItem>(main, "toolStripMenuMotorParameters").Enabled));
            }
        }

        [Fact]
        public void VfdSoftReset_ReachesTheDrive()
        {
            using (DriveLink link = new DriveLink(true))
            using (frmVFDSoftReset frm = new frmVFDSoftReset())
            {
                Connected(true);
                // The register is seeded away from its default, so the check after the reset shows
                // a real change. The success message may take up to 20 s.
                ModbusCom.ModbusCtrl.Instance.WriteDataOneRegister(0xF011, 999);
                frm.Show();
                UI.Call(frm, "btnStartReset_Click");
                Assert.Equal(200, link.Drive[0xF011]);                  // the drive restored its defaults
                Assert.True(UI.Until(() => UI.Messages.Count > 0, 20000));
                Assert.Contains("软件复位成功", UI.TakeMessages());
            }
        }

        [Fact]
        public void SystemTime_SetsAndReadsTheDriveClock()
        {
            using (DriveLink link = new DriveLink(false))
            using (frmMain main = new frmMain())
            {
                Connected(false);
                frmSysTime frm = null;
                string shown = null;
                // tsmItemSysTime_Click shows the dialog modally and blocks, so a Windows Forms
                // timer, whose ticks run inside that modal loop, plays the user. It waits for the
                // form by name and stops itself so it acts once. It then sets the time, presses
                // Set, reads the shown clock and closes the form, which lets the blocked call
                // return.
                Timer user = new Timer { Interval = 100 };
                user.Tick += (s, e) =>
                {
                    if ((frm = (frmSysTime)Application.OpenForms["frmSysTime"]) == null) return;
                    user.Stop();
                    UI.Get<DateTimePicker>(frm, "dtpTime").Value = new DateTime(2030, 5, 6, 7, 8, 9);
                    UI.Call(frm, "btnSet_Click");
                    shown = UI.Get<Label>(frm, "lblDeviceTime").Text;
                    frm.Close();
                };
                user.Start();
                UI.Call(main, "tsmItemSysTime_Click");                  // modal, as from the menu
                // Registers 0 and 1 receive the year and month that were set.
                Assert.Equal(2030, link.Drive[0]);
                Assert.Equal(5, link.Drive[1]);
                Assert.StartsWith("2030-05-06 07:08", shown);
                Assert.True(frm.IsDisposed);                            // left to its finalizer, it kills Mono at exit
            }
        }

        [Fact]
        public void Jog_MovesTheDrive()
        {
            using (DriveLink link = new DriveLink(false))
            using (ServoDriveEN.frmJog frm = new ServoDriveEN.frmJog())
            {
                Connected(false);
                frm.Show();
                // The result isn't asserted; this only waits, up to 3 s, for 0x0D0B to show 0x80
                // before jogging.
                UI.Until(() => link.Drive[0x0D0B] == 0x80, 3000);
                UI.Call(frm, "rbServoJogOn_Click");
                UI.Get<TextBox>(frm, "txtSpeed").Text = "300";
                UI.Call(frm, "btnLeft_MouseDown", frm, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                // The ?[ ] keeps polling when a status read returns null. Element 1 follows the
                // jog speed: 300 while the button is held and 0 after release.
                Assert.True(UI.Until(() => ModbusCom.ModbusCtrl.Instance.GetDeviceStatusData()?[1] == 300, 5000));
                UI.Call(frm, "btnLeft_MouseUp", frm, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.True(UI.Until(() => ModbusCom.ModbusCtrl.Instance.GetDeviceStatusData()?[1] == 0, 5000));
            }
        }

        [Fact]
        public void ControlPanel_RunsAndStopsTheVfd()
        {
            using (DriveLink link = new DriveLink(true))
            {
                Connected(true);
                using (frmKZMB frm = new frmKZMB())
                {
                    frm.Show();
                    // Status element 1 is expected to read 1 after forward run and 3 after a
                    // decelerating stop.
                    UI.Call(frm, "btnTurnFwd_Click");
                    Assert.True(UI.Until(() => ModbusCom.ModbusCtrl.Instance.GetVFDDeviceStatusData()?[1] == 1, 5000));
                    UI.Call(frm, "btnStopDec_Click");
                    Assert.True(UI.Until(() => ModbusCom.ModbusCtrl.Instance.GetVFDDeviceStatusData()?[1] == 3, 5000));
                    UI.Get<TextBox>(frm, "txtSetFrequency").Text = "35.55";             // 3554.99… in a double
                    UI.Call(frm, "btnFreqSet_Click");
                    // Expects 3555 in 0xF008, since truncating the scaled double would give 3554.
                    Assert.True(UI.Until(() => link.Drive[0xF008] == 3555, 5000), link.Drive[0xF008].ToString());
                }
            }
        }

        [Fact]
        public void AngleInitialisation_CompletesOnTheServo()
        {
            using (DriveLink link = new DriveLink(false))
            using (frmSelfLearning frm = new frmSelfLearning())
            {
                Connected(false);
                frm.Show();
                UI.Call(frm, "btnStartSelfLearn_Click");
                // Checked at once with no wait, so the click must have written 1 to 0x0D03 before
                // returning. The success message can take up to 15 s.
                Assert.Equal(1, link.Drive[0x0D03]);
                Assert.True(UI.Until(() => UI.Messages.Count > 0, 15000));
                Assert.Contains("电角度初始化成功", UI.TakeMessages());
            }
        }

        [Fact]
        public void PvWater_ReadsTheDrivesValues()
        {
            using (DriveLink link = new DriveLink(true, 9))
            using (ServoDriveEN.frmPvWaterDebug frm = new ServoDriveEN.frmPvWaterDebug())
            {
                Connected(true);
                frm.Show();
                // One click must fill both boxes, and they are checked without waiting.
                UI.Call(frm, "btnGetDataA300_5_Click");
                Assert.Equal("540.0", UI.Get<TextBox>(frm, "txtDataA300").Text);
                Assert.Equal("250.0", UI.Get<TextBox>(frm, "txtDataA303").Text);
            }
        }

        [Fact]
        public void About_ShowsTheProgram()
        {
            using (frmAbout frm = new frmAbout())
            {
                // The form is never shown, so the labels must hold their text once it is
                // constructed.
                Assert.Equal(GlobalVar.strSoftwareName, UI.Get<Label>(frm, "lblName").Text);
                Assert.Equal("版本：2.0.2", UI.Get<Label>(frm, "lblVersion").Text);
            }
        }

        [Fact]
        public void Upgrade_SendsTheWholeBinToTheDrive()
        {
            // A 2000-byte image with a 16-byte block copied in at offset 1024 is written to a
            // uniquely named temp file. UI.FileAnswer supplies the path the file dialog returns.
            byte[] image = Enumerable.Range(0, 2000).Select(i => (byte)(i * 7)).ToArray();
            byte[] info = { 0x02, 0x01, 0x00, 0x00, 0x04, 0x02, 0xCC, 0x00, 0x01, 0x01, 0x02, 0x03, 0x30, 0x4B, 0x54, 0x41 };
            Array.Copy(info, 0, image, 1024, 16);
            string file = Path.Combine(Path.GetTempPath(), "upgrade-" + Guid.NewGuid().ToString("N") + ".bin");
            File.WriteAllBytes(file, image);
            using (DriveLink link = new DriveLink(false))
            using (frmUpgrade frm = new frmUpgrade())
            {
                Connected(false);
                frm.Show();
                UI.FileAnswer = file;
                UI.Call(frm, "btnSelectFile_Click");
                UI.Call(frm, "btnStartLoadBinData_Click");
                ListBox log = UI.Get<ListBox>(frm, "listBoxUpgrade");
                // Waits up to 60 s for the success line in the form's log, and every log line is
                // shown on failure. The drive must then hold the image byte for byte.
                Assert.True(UI.Until(() => log.Items.Cast<object>().Any(i => i.ToString().Contains("程序升级成功")), 60000), string.Join("/", log.Items.Cast<object>()));
                Assert.Equal(image, link.Drive.Image);
                frm.Close();
            }
        }

        [Fact]
        public void ParameterEdit_ReadsAndWritesAParameter()
        {
            Assert.True(UI.LoadDevice("DATA\\SERVO\\CN\\SV-A204.dat"));
            GlobalVar.DeviceName = "SV-A204";
            using (DriveLink link = new DriveLink(false))
            using (frmParametersEdit frm = new frmParametersEdit())
            {
                Connected(false);
                frm.Show();
                UI.Get<TreeView>(frm, "treeView1").Focus();              // as the user's click on the group does
                UI.Call(frm, "LoadGroupParamsData", "P04组 速度控制参数");
                DataGridView grid = UI.Get<DataGridView>(frm, "dgvSysParam");
                // The addresses checked here put the group in the high byte and the index in the
                // low: P04-20 is 0x0414 and P00-11 is 0x000B.
                int row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["PId"].Value.ToString() == "P04-20").Index;
                // Seeded through ModbusCtrl, so the Read button's 320 proves a real read. Then
                // 450, typed in column 3 and committed with EndEdit, must reach the drive.
                ModbusCom.ModbusCtrl.Instance.WriteDataOneRegister(0x0414, 320);
                UI.Call(frm, "dgvSysParam_CellContentClick", grid, new DataGridViewCellEventArgs(grid.Columns["BtnEditRead"].Index, row));
                Assert.True(UI.Until(() => "320".Equals(grid.Rows[row].Cells["CurValue"].Value?.ToString())), UI.TakeMessages());
                UI.EditCell(frm, grid, row, 3).Text = "450";
                grid.EndEdit();
                UI.Call(frm, "dgvSysParam_CellContentClick", grid, new DataGridViewCellEventArgs(grid.Columns["BtnEditWrite"].Index, row));
                Assert.True(UI.Until(() => link.Drive[0x0414] == 450), UI.TakeMessages());
                Assert.True(grid.Rows[row].Cells[3].ReadOnly);                      // only the double-clicked cell, only while edited

                UI.Call(frm, "LoadGroupParamsData", "P00组 基本控制参数");               // option parameters: a combo box in the value's place
                // Until with a false condition simply waits its full 300 ms.
                UI.Until(() => false, 300);                                                   // as the user waits for the values' colours
                // Option index 2 is written as value 2, then read back as its text in a plain text
                // cell.
                row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["PId"].Value.ToString() == "P00-11").Index;
                ((ComboBox)UI.EditCell(frm, grid, row, 3)).SelectedIndex = 2;                // 转矩模式
                grid.EndEdit();
                UI.Call(frm, "dgvSysParam_CellContentClick", grid, new DataGridViewCellEventArgs(grid.Columns["BtnEditWrite"].Index, row));
                Assert.True(UI.Until(() => link.Drive[0x000B] == 2), UI.TakeMessages());
                UI.Call(frm, "dgvSysParam_CellContentClick", grid, new DataGridViewCellEventArgs(grid.Columns["BtnEditRead"].Index, row));
                Assert.True(UI.Until(() => grid.Rows[row].Cells[3] is DataGridViewTextBoxCell && "转矩模式".Equals(grid.Rows[row].Cells[3].Value)), UI.TakeMessages());
                Control editor = UI.EditCell(frm, grid, row, 3);
                Assert.Equal("转矩模式", editor.Text);                                       // the next edit opens on it
                // 0x0100 is WM_KEYDOWN, so Escape reaches the editor as it would from the
                // keyboard.
                Message esc = Message.Create(editor.Handle, 0x0100, (IntPtr)Keys.Escape, IntPtr.Zero);
                editor.PreProcessMessage(ref esc);
                Assert.True(UI.Until(() => grid.Rows[row].Cells[3] is DataGridViewTextBoxCell), "Esc left " + grid.Rows[row].Cells[3]);
                // The register is cleared before writing again, so the 2 that must follow comes
                // from the value the cell kept after Escape.
                ModbusCom.ModbusCtrl.Instance.WriteDataOneRegister(0x000B, 0);
                UI.Call(frm, "dgvSysParam_CellContentClick", grid, new DataGridViewCellEventArgs(grid.Columns["BtnEditWrite"].Index, row));
                Assert.True(UI.Until(() => link.Drive[0x000B] == 2), UI.TakeMessages());
                Assert.Equal(grid.Columns.Count, grid.Rows[row].Cells.Count);              // replaced where it stands
                frm.Close();
            }
        }

        [Fact]
        public void MotorParameters_ImportedFromAFile_AreWrittenToTheDrive()
        {
            Assert.True(UI.LoadDevice("DATA\\SERVO\\CN\\SV-A204.dat"));
            string file = Path.Combine(Path.GetTempPath(), "motor-" + Guid.NewGuid().ToString("N") + ".txt");
            // Three parameters in the text form the import reads: code, name and value.
            File.WriteAllLines(file, new[] { "P0250 MotorRatedCurrent 3.25", "P0500 GearNumerator 70000", "P0100 SoftwareVersion 99" });
            using (DriveLink link = new DriveLink(false))
            using (ServoDriveEN.frmMotorParameters frm = new ServoDriveEN.frmMotorParameters())
            {
                Connected(false);
                frm.Show();
                UI.FileAnswer = file;
                UI.Call(frm, "btnOpenTxtFile_Click");
                DataGridView grid = UI.Get<DataGridView>(frm, "dgvSysParam");
                Assert.True(UI.Until(() => grid.Rows.Count == 3), UI.TakeMessages());
                // Rows 0 and 2 are selected, but only row 0 is written, hence count:1. Its 3.25
                // reaches 0x0232 as 325.
                grid.Rows[0].Cells["Select"].Value = true;
                grid.Rows[2].Cells["Select"].Value = true;                          // read only: left out of the write
                // Drained so the finish message is compared on its own.
                UI.TakeMessages();
                UI.Call(frm, "btnWriteParameters_Click");
                Assert.True(UI.Until(() => link.Drive[0x0232] == 325), UI.TakeMessages() + link.Drive[0x0232]);
                Assert.True(UI.Until(() => UI.Messages.Count > 0));
                Assert.Equal("Write parameters finished![count:1]", UI.TakeMessages());
                UI.EditCell(frm, grid, 0, 3).Text = "4.5";                         // typed by hand
                grid.EndEdit();
                UI.Call(frm, "dgvSysParam_CellContentClick", grid, new DataGridViewCellEventArgs(grid.Columns["BtnEditWrite"].Index, 0));
                Assert.True(UI.Until(() => link.Drive[0x0232] == 450), UI.TakeMessages() + link.Drive[0x0232]);
                GlobalVar.bFirstHData32 = false;                                   // a 32-bit row, low word first as the drive asks
                // 70000 is 0x11170, so with the low word first 0x1170 lands in 0x0500 and 1 in
                // 0x0501.
                UI.Call(frm, "dgvSysParam_CellContentClick", grid, new DataGridViewCellEventArgs(grid.Columns["BtnEditWrite"].Index, 1));
                Assert.True(UI.Until(() => link.Drive[0x0501] == 1), UI.TakeMessages());
                Assert.Equal(70000 & 0xFFFF, link.Drive[0x0500]);
                frm.Close();
            }
        }

        [Fact]
        public void VfdParameterReset_RestoresTheDefaults()
        {
            using (DriveLink link = new DriveLink(true))
            using (frmVFDParamReset frm = new frmVFDParamReset())
            {
                Connected(true);
                // Seeded away from the default, so reading 5000 after the reset shows the restore
                // reached the drive. The success message may take up to 20 s.
                ModbusCom.ModbusCtrl.Instance.WriteDataOneRegister(0xF008, 1234);
                frm.Show();
                UI.Call(frm, "btnStartReset_Click");
                Assert.Equal(5000, link.Drive[0xF008]);
                Assert.True(UI.Until(() => UI.Messages.Count > 0, 20000));
                Assert.Contains("参数复位成功", UI.TakeMessages());
            }
        }
    }
}
