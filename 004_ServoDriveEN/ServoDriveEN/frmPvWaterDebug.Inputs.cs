/*
 * Handles the PV water debug form's cleanup, the MPPT parameter write, and keystroke filtering for
 * its numeric text boxes. The click handler first checks the shared connection flag. It then fills
 * blank boxes with defaults and rejects out-of-range values. Finally it scales the three values by
 * ten and writes them as one block of device registers through the Modbus singleton. The KeyPress
 * handlers move focus on Enter through the groups A305–A308, A309–A311 and A322–A324, each ending
 * on its set button.
 */
using System;
using System.Windows.Forms;

namespace ServoDriveEN
{
    public partial class frmPvWaterDebug
    {
        /// <summary>
        /// Clean up all the resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null when the designer created no components, so the null check
            // avoids calling Dispose on nothing; managed parts are released only when disposing is
            // true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call runs whether or not disposing is true, so the form's own resources are
            // still released.
            base.Dispose(disposing);
        }
        private void btnSetDataA322_3_Click(object sender, EventArgs e)
        {
            // Common.GlobalVar.bDeviceConnect is shared state; when it is false, nothing is
            // validated or sent.
            if (!Common.GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("Serial port connection not successful, please check the serial port connection!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            
            // Each default written back is the lower bound of its range below (0.1, 80.0, 1.0), so
            // an empty box passes validation with its minimum.
            if (txtDataA322.Text.Trim().Length == 0)
            {
                txtDataA322.Text = "0.1";
            }
            if (txtDataA323.Text.Trim().Length == 0)
            {
                txtDataA323.Text = "80.0";
            }
            if (txtDataA324.Text.Trim().Length == 0)
            {
                txtDataA324.Text = "1.0";
            }
            double dValue1;
            // TryParse is still needed because the key filter allows any number of dots, so text
            // like "1.2.3" can reach here; both range bounds are inclusive.
            if (!double.TryParse(txtDataA322.Text.Trim(), out dValue1) || dValue1 < 0.1 || dValue1 > 5)
            {
                MessageBox.Show("MPPT adjustment step time value exceeds the range (0.1~5.0s), please re-enter!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDataA322.SelectAll();
                txtDataA322.Focus();
                return;
            }
            double dValue2;
            if (!double.TryParse(txtDataA323.Text.Trim(), out dValue2) || dValue2 < 80 || dValue2 > 100)
            {
                MessageBox.Show("MPPT regulation maximum voltage value exceeds the range (80.0~100.0%), please re-enter!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDataA323.SelectAll();
                txtDataA323.Focus();
                return;
            }
            double dValue3;
            if (!double.TryParse(txtDataA324.Text.Trim(), out dValue3) || dValue3 < 1 || dValue3 > 50)
            {
                MessageBox.Show("MPPT step adjustment voltage value exceeds the range (1.0~50.0V), please re-enter!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDataA324.SelectAll();
                txtDataA324.Focus();
                return;
            }
            try
            {
                // The button stays disabled for the duration of the synchronous write so a second
                // click cannot queue another write.
                this.btnSetDataA322_3.Enabled = false;
                ushort[] usData = new ushort[3];
                // Values are sent as tenths. For example, 2.35 s becomes 23.5, and
                // Convert.ToUInt16 rounds it to the even integer 24. The largest results, 50, 1000
                // and 500, fit easily in a ushort.
                usData[0] = Convert.ToUInt16(dValue1 * 10);
                usData[1] = Convert.ToUInt16(dValue2 * 10);
                usData[2] = Convert.ToUInt16(dValue3 * 10);

                // The three values go to consecutive registers starting at 41750 in the order step
                // time, maximum voltage, step voltage, so the array order must not change.
                if (ModbusCom.ModbusCtrl.Instance.WriteDataRegisters(41750, usData))
                {
                    MessageBox.Show("MPPT adjustment related parameters set successfully!", "OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("MPPT adjustment related parameter settings failed!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Re-enabled after both the success and failure messages.
                this.btnSetDataA322_3.Enabled = true;
            }
            catch
            {
                // An exception from the conversion or the write is swallowed without a message;
                // only the button state is restored.
                this.btnSetDataA322_3.Enabled = true;
            }
        }

        private void txtDataA305_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key code 13 is Enter, which selects and focuses the next box in the group instead of
            // being typed.
            if (e.KeyChar==13)
            {
                txtDataA306.SelectAll();
                txtDataA306.Focus();
            }else if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar!=46 && e.KeyChar != 8)
            {
                // Setting KeyChar to 0 discards the key. Only digits, '.' (46) and backspace (8)
                // get through, so a minus sign cannot be entered.
                e.KeyChar = Convert.ToChar(0);
            }
        }

        private void txtDataA306_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                txtDataA307.SelectAll();
                txtDataA307.Focus();
            }
            else if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 46 && e.KeyChar != 8)
            {
                e.KeyChar = Convert.ToChar(0);
            }
        }

        private void txtDataA307_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                txtDataA308.SelectAll();
                txtDataA308.Focus();
            }
            else if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 46 && e.KeyChar != 8)
            {
                e.KeyChar = Convert.ToChar(0);
            }
        }

        private void txtDataA308_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // A308 is the last box of its group, so Enter moves focus to the button that sets
                // A305 onward.
                btnSetDataA305_4.Focus();
            }
            else if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 46 && e.KeyChar != 8)
            {
                e.KeyChar = Convert.ToChar(0);
            }
        }

        private void txtDataA309_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                txtDataA310.SelectAll();
                txtDataA310.Focus();
            }
            else if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 46 && e.KeyChar != 8)
            {
                e.KeyChar = Convert.ToChar(0);
            }
        }

        private void txtDataA310_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                txtDataA311.SelectAll();
                txtDataA311.Focus();
            }
            else if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 46 && e.KeyChar != 8)
            {
                e.KeyChar = Convert.ToChar(0);
            }
        }

        private void txtDataA311_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // A311 ends the A309–A311 group, so focus goes to its set button.
                btnSetDataA309_3.Focus();
            }
            else if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 46 && e.KeyChar != 8)
            {
                e.KeyChar = Convert.ToChar(0);
            }
        }

        private void txtDataA322_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar==13)
            {
                txtDataA323.SelectAll();
                txtDataA323.Focus();
            }
            else if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 46 && e.KeyChar != 8)
            {
                e.KeyChar = Convert.ToChar(0);
            }
        }

        private void txtDataA323_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                txtDataA324.SelectAll();
                txtDataA324.Focus();
            }
            else if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 46 && e.KeyChar != 8)
            {
                e.KeyChar = Convert.ToChar(0);
            }
        }

        private void txtDataA324_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // A324 ends the MPPT group, so focus moves to the button handled by
                // btnSetDataA322_3_Click above.
                btnSetDataA322_3.Focus();
            }
            else if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 46 && e.KeyChar != 8)
            {
                e.KeyChar = Convert.ToChar(0);
            }
        }
    }
}
