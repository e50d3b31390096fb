/*
 * Shows the software name from GlobalVar and the assembly's product version; OK simply closes the
 * window.
 */
using System;
using System.Windows.Forms;

namespace ServoDrive
{
    public partial class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
            this.lblName.Text = Common.GlobalVar.strSoftwareName;
            this.lblVersion.Text = "版本：" + Application.ProductVersion;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
