/*
 * Drives three dialogs the way a user would. Each test sets the dialog's controls and invokes its
 * private click handlers by name through UI.Call. It then checks the messages UI collects, the
 * global flags and any drive registers the dialog changes. The login and self-learning tests talk
 * to a DriveLink; the custom-group test works only on the global parameter list.
 */
using System.Linq;
using System.Windows.Forms;
using Common;
using ServoDrive;
using Xunit;

namespace Tests
{
    public class DialogTests
    {
        [Fact]
        public void AdminLogin_RefusesAWrongPassword_AndLogsInWithTheRightOne()
        {
            using (DriveLink link = new DriveLink(false))
            {
                GlobalVar.bDeviceConnect = true;
                GlobalVar.bLogined = false;
                using (frmLogin frm = new frmLogin())
                {
                    frm.Show();
                    UI.Get<TextBox>(frm, "txtPassword").Text = "1234";
                    UI.Call(frm, "btnLogin_Click");
                    // The refusal arrives as a message, so the test waits up to 3 s for it before
                    // reading the list.
                    UI.Until(() => UI.Messages.Count > 0, 3000);
                    Assert.Contains("密码错误", UI.TakeMessages());
                    Assert.False(GlobalVar.bLogined);
                    UI.Get<TextBox>(frm, "txtPassword").Text = "1430";
                    UI.Call(frm, "btnLogin_Click");
                    // The correct password is checked with no wait, so this path completes inside
                    // the click.
                    Assert.True(GlobalVar.bLogined);
                    Assert.Equal(DialogResult.OK, frm.DialogResult);
                    // The accepted password is also written to register 0x0229 on the drive.
                    Assert.Equal(1430, link.Drive[0x0229]);
                }
            }
        }

        [Fact]
        public void VfdSelfLearning_RunsThroughTheDrivesStates()
        {
            using (DriveLink link = new DriveLink(true))
            using (frmVFDSelfLearning frm = new frmVFDSelfLearning())
            {
                GlobalVar.bDeviceConnect = true;
                // Empties messages left by earlier tests so the wait below reacts only to this
                // run.
                UI.TakeMessages();
                frm.Show();
                UI.Get<RadioButton>(frm, "rbModeData1").Checked = true;
                UI.Call(frm, "btnStartSelfLearn_Click");
                Assert.True(UI.Until(() => UI.Messages.Count > 0, 20000));
                Assert.Contains("自学习成功", UI.TakeMessages());
                // Once learning completes, the drive holds 0 at 0xF125.
                Assert.Equal(0, link.Drive[0xF125]);
            }
        }

        [Fact]
        public void CustomGroup_MarksTheCheckedParameters()
        {
            GlobalVar.ListAllOlParameters.Clear();
            GlobalVar.ListAllOlParameters.Add(new Model.OlParameters { PId = "P0-08", PName = "a", CustomFlag = 1 });
            GlobalVar.ListAllOlParameters.Add(new Model.OlParameters { PId = "P0-10", PName = "b" });
            using (frmCustom frm = new frmCustom())
            {
                CheckedListBox list = UI.Get<CheckedListBox>(frm, "clbParams");
                // Item 0 starts checked because its parameter has CustomFlag 1. OK then copies the
                // check states back into the list in order, giving 0 and 1.
                Assert.True(list.GetItemChecked(0));
                list.SetItemChecked(0, false);
                list.SetItemChecked(1, true);
                UI.Call(frm, "btnOK_Click");
                Assert.Equal(new[] { 0, 1 }, GlobalVar.ListAllOlParameters.Select(p => p.CustomFlag));
            }
        }
    }
}
