/*
 * Lists every parameter as a check box, ticked when its CustomFlag is 1. On OK it writes 1 or 0
 * back to each flag; closing without OK leaves the flags unchanged.
 */
using System;
using System.Windows.Forms;
using Common;
using Model;

namespace ServoDrive
{
    /// <summary>
    /// 自定义参数组：勾选的参数 CustomFlag 为1，参数编辑界面的自定义组即这些参数
    /// </summary>
    public partial class frmCustom : Form
    {
        public frmCustom()
        {
            InitializeComponent();
            foreach (OlParameters param in GlobalVar.ListAllOlParameters)
            {
                clbParams.Items.Add(param.PId + "  " + param.PName, param.CustomFlag == 1);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Item i is parameter i because the constructor added them in list order.
            for (int i = 0; i < GlobalVar.ListAllOlParameters.Count; i++)
            {
                GlobalVar.ListAllOlParameters[i].CustomFlag = clbParams.GetItemChecked(i) ? 1 : 0;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
