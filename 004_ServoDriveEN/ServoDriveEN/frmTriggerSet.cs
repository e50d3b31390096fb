/*
 * Edits the trigger settings held in GlobalVar. The constructor lists None plus one entry per
 * channel and shows the stored value scaled to display units. On OK the entry is converted back to
 * raw units, or all three settings are cleared when None is chosen.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;

namespace ServoDriveEN
{
    /// <summary>
    /// The trigger of a trigger capture: the channel it watches (TriggerObjectA, 0 = none), its condition
    /// (TriggerCondA: 0 rising edge, 1 falling edge) and its value in the channel's raw units (TriggerValueA).
    /// </summary>
    public partial class frmTriggerSet : Form
    {
        /// <summary>
        /// Combo item i from 1 on is listObj[i - 1], since item 0 is None.
        /// </summary>
        private readonly List<TrigerObj> listObj;

        public frmTriggerSet(List<TrigerObj> list)
        {
            InitializeComponent();
            listObj = list;
            cmbObject.Items.Add("None");
            foreach (TrigerObj obj in list)
            {
                cmbObject.Items.Add(string.Format("CH{0}: {1}", obj.iNo, obj.sName));
            }
            int index = list.FindIndex(s => s.iNo == GlobalVar.TriggerObjectA);
            // FindIndex gives -1 when no channel has the stored number, so index + 1 = 0 selects
            // None.
            cmbObject.SelectedIndex = index + 1;
            cmbCondition.SelectedIndex = GlobalVar.TriggerCondA < cmbCondition.Items.Count ? GlobalVar.TriggerCondA : 0;
            if (index >= 0)
            {
                // The stored value is a ushort; for a signed channel it is reread as short, so
                // 65535 becomes -1, and with fCoef 0.1 it shows -0.1.
                double raw = list[index].bSign ? (short)GlobalVar.TriggerValueA : GlobalVar.TriggerValueA;
                txtValue.Text = (raw * list[index].fCoef).ToString();
            }
        }

        private void cmbObject_SelectedIndexChanged(object sender, EventArgs e)
        {
            TrigerObj obj = cmbObject.SelectedIndex > 0 ? listObj[cmbObject.SelectedIndex - 1] : null;
            txtValue.Enabled = cmbCondition.Enabled = obj != null;
            lblRange.Text = obj == null ? "" : string.Format("{0} ~ {1}", obj.iMin * obj.fCoef, obj.iMax * obj.fCoef);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (cmbObject.SelectedIndex <= 0)
            {
                GlobalVar.TriggerObjectA = 0;
                GlobalVar.TriggerCondA = 0;
                GlobalVar.TriggerValueA = 0;
                DialogResult = DialogResult.OK;
                return;
            }
            TrigerObj obj = listObj[cmbObject.SelectedIndex - 1];
            double value;
            // fCoef 0 is refused before the division below; the range check is in display units,
            // iMin × fCoef to iMax × fCoef.
            if (!double.TryParse(txtValue.Text.Trim(), out value) || obj.fCoef == 0
                || value < obj.iMin * obj.fCoef || value > obj.iMax * obj.fCoef)
            {
                MessageBox.Show(string.Format("The trigger value must be a number from {0}.", lblRange.Text), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            GlobalVar.TriggerObjectA = (byte)obj.iNo;
            GlobalVar.TriggerCondA = (byte)cmbCondition.SelectedIndex;
            // The reverse of the constructor's scaling: -0.1 / 0.1 rounds to -1, and
            // (ushort)(short)-1 stores 65535.
            GlobalVar.TriggerValueA = (ushort)(short)Math.Round(value / obj.fCoef);
            DialogResult = DialogResult.OK;
        }
    }
}
