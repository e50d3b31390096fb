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
                    UI.Until(() => UI.Messages.Count > 0, 3000);
                    Assert.Contains("密码错误", UI.TakeMessages());
                    Assert.False(GlobalVar.bLogined);
                    UI.Get<TextBox>(frm, "txtPassword").Text = "1430";
                    UI.Call(frm, "btnLogin_Click");
                    Assert.True(GlobalVar.bLogined);
                    Assert.Equal(DialogResult.OK, frm.DialogResult);
                    Assert.Equal(1430, link.Drive[0x0229]);
                }
            }
        }
    }
}
