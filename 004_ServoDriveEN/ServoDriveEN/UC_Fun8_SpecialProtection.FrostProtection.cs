/*
 * Reads and writes six consecutive Modbus holding registers starting at address 43785 that hold
 * the frost protection settings, and mirrors them in radio button groups and three text boxes. The
 * read handler clears the text boxes, fetches the block and maps each register onto its control.
 * The set handler rebuilds the same six-register block from the controls in the same order and
 * writes it back in one call. Both handlers stop early when GlobalVar.bDeviceConnect is false. The
 * KeyPress handlers filter input and chain focus from one box to the next with Enter, ending on
 * the set button.
 */
using System;
using System.Windows.Forms;
using ModbusCom;
using Common;

namespace ServoDriveEN
{
    public partial class UC_Fun8_SpecialProtection : UserControl
    {        
        private void btnGetDataAB09_6_Click(object sender, EventArgs e)
        {
            if (!Common.GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("Serial port connection not successful, please check the serial port connection!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                // The boxes are cleared before the read, so they stay empty if the read returns
                // null or throws.
                txtDataAB12.Text = "";
                txtDataAB13.Text = "";
                txtDataAB14.Text = "";
                // The six registers are read in one request starting at 43785, which is the same
                // address the set handler writes to.
                ushort[] modbusRead = ModbusCtrl.Instance.ReadDatasRegisters(43785, 6);                
                if (modbusRead != null)
                {
                    if (modbusRead.Length >= 3)
                    {
                        // A value outside 0 to 2 matches no branch, so the group keeps whatever
                        // selection it already had.
                        if(modbusRead[0] == 0)
                        {
                            rbDataAB09_0.Checked = true;
                        }
                        else if(modbusRead[0] == 1)
                        {
                            rbDataAB09_1.Checked = true;
                        }
                        else if(modbusRead[0] == 2)
                        {
                            rbDataAB09_2.Checked = true;
                        }
                        if(modbusRead[1] == 0)
                        {
                            rbDataAB10_0.Checked = true;
                        }
                        else if(modbusRead[1] == 1)
                        {
                            rbDataAB10_1.Checked = true;
                        }
                        if (modbusRead[2] == 0)
                        {
                            rbDataAB11_0.Checked = true;
                        }
                        else if (modbusRead[2] == 1)
                        {
                            rbDataAB11_1.Checked = true;
                        }
                        else if (modbusRead[2] == 2)
                        {
                            rbDataAB11_2.Checked = true;
                        }
                        else if (modbusRead[2] == 3)
                        {
                            rbDataAB11_3.Checked = true;
                        }
                        // Registers are unsigned 16-bit, and the cast reinterprets them as signed,
                        // so a raw 65526 is shown as -10.
                        txtDataAB12.Text = ((Int16)modbusRead[3]).ToString();
                        txtDataAB13.Text = ((Int16)modbusRead[4]).ToString();
                        // The frequency register holds a scaled integer whose resolution depends
                        // on GlobalVar.VFD_P022_HZ. For example, a raw 503 shows as "50.3" when it
                        // equals 1 and as "5.03" otherwise.
                        txtDataAB14.Text = (GlobalVar.VFD_P022_HZ == 1) ? (modbusRead[5] * 0.1).ToString("f1"):(modbusRead[5] * 0.01).ToString("f2");
                        MessageBox.Show("Read frost protection related parameters successfully!", "OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MyLog.WriteToLogList("Failed to read parameters related to frost protection!");
                    MessageBox.Show("Failed to read parameters related to frost protection!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch 
            {
                // Any exception during the read or the control updates lands here and shows a
                // message without writing a log entry.
                MessageBox.Show("Abnormal reading of frost protection related parameters!", "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSetDataAB09_6_Click(object sender, EventArgs e)
        {
            if (!Common.GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("Serial port connection not successful, please check the serial port connection!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Each empty box is reported in turn and gets focus, so only the first empty one is
            // flagged.
            if (txtDataAB12.Text.Trim().Length == 0)
            {
                MessageBox.Show("Frost protection value cannot be empty, please enter!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDataAB12.Focus();
                return;
            }
            if (txtDataAB13.Text.Trim().Length == 0)
            {
                MessageBox.Show("Low temperature protection value cannot be empty, please enter!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDataAB13.Focus();
                return;
            }
            if (txtDataAB14.Text.Trim().Length == 0)
            {
                MessageBox.Show("The operating frequency value cannot be empty, please enter!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtDataAB14.Focus();
                return;
            }
            try
            {
                // The array index is the register offset from 43785 and matches the order used by
                // the read handler.
                ushort[] modbusWrite = new ushort[6];
                modbusWrite[0] = (ushort)((rbDataAB09_1.Checked) ? 1 : (rbDataAB09_2.Checked) ? 2 : 0);
                modbusWrite[1] = (ushort)((rbDataAB10_1.Checked) ? 1 : 0);
                // If none of these three buttons is checked, register 2 keeps its default of 0,
                // which matches rbDataAB11_0.
                if (rbDataAB11_1.Checked)
                {
                    modbusWrite[2] = 1;
                }
                else if (rbDataAB11_2.Checked)
                {
                    modbusWrite[2] = 2;
                }
                else if (rbDataAB11_3.Checked)
                {
                    modbusWrite[2] = 3;
                }
                // The text is parsed as a signed 16-bit value and stored as its bit pattern, so
                // -10 is sent as 65526. Text outside the Int16 range, or a misplaced '-', throws
                // and is handled by the catch below.
                modbusWrite[3] = (ushort)Convert.ToInt16(txtDataAB12.Text.Trim());
                modbusWrite[4] = (ushort)Convert.ToInt16(txtDataAB13.Text.Trim());
                // This reverses the read scaling. For example, "50.3" becomes 503 when VFD_P022_HZ
                // is 1, and 5030 otherwise. Convert.ToUInt16 rounds the float product, and it
                // throws for negative or too-large results.
                modbusWrite[5] = (GlobalVar.VFD_P022_HZ == 1) ? Convert.ToUInt16(float.Parse(txtDataAB14.Text.Trim()) * 10f) : Convert.ToUInt16(float.Parse(txtDataAB14.Text.Trim()) * 100f);
                if (ModbusCtrl.Instance.WriteDataRegisters(43785, modbusWrite))
                {
                    MyLog.WriteToLogList("The parameters related to frost protection have been successfully set!");
                    MessageBox.Show("The parameters related to frost protection have been successfully set!", "OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MyLog.WriteToLogList("Frost protection related parameter settings failed!");
                    MessageBox.Show("Frost protection related parameter settings failed!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch
            {
                // Parse, overflow and write exceptions all end here, so no partial write is
                // attempted after a conversion fails.
                MyLog.WriteToLogList("Abnormal parameter settings related to frost protection!");
                MessageBox.Show("Abnormal parameter settings related to frost protection!", "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtDataAB12_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (13) moves focus to the next box and selects its text, so the next value typed
            // replaces it.
            if (e.KeyChar == (Char)13)
            {
                txtDataAB13.SelectAll();
                txtDataAB13.Focus();
            }
            else if (!(e.KeyChar == (Char)8 || (e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '-'))
            {
                // Setting KeyChar to 0 discards the key. Backspace (8), digits and '-' pass
                // through.
                e.KeyChar = Convert.ToChar(0);
            }
        }

        private void txtDataAB13_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (Char)13)
            {
                txtDataAB14.SelectAll();
                txtDataAB14.Focus();
            }
            else if (!(e.KeyChar == (Char)8 || (e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '-'))
            {
                // This applies the same signed-integer filter as txtDataAB12, because both values
                // are sent as Int16.
                e.KeyChar = Convert.ToChar(0);
            }
        }


        private void txtDataAB14_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (Char)13)
            {
                // Enter on the last box moves focus to the set button, so a further Enter presses
                // it.
                btnSetDataAB09_6.Focus();
            }
            else if (!(e.KeyChar == (Char)8 || (e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '.'))
            {
                // The frequency box accepts '.' instead of '-', because the value is scaled and
                // must be non-negative. The filter does not limit the number of dots, so a second
                // dot still reaches float.Parse.
                e.KeyChar = Convert.ToChar(0);
            }
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's component container is released only on explicit disposal, not when
            // called from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
