/*
 * Provides a WinForms panel that reads and writes a drive's clog-clearing settings over Modbus
 * through the shared ModbusCtrl instance. Eight consecutive registers from 43796 hold the clearing
 * parameters, which appear as scaled decimals in eight text boxes. Eight registers from 62464
 * select which of the S1 to S8 terminals triggers clearing; they appear as radio buttons, where
 * the value 76 marks the chosen terminal. Every device action first checks
 * GlobalVar.bDeviceConnect, and the parameter read and write run on a pool thread and marshal
 * their results back with Invoke. GlobalVar.VFD_P022_HZ decides whether the first two values use
 * one or two decimal places, so the read, the write and the watermark text must all agree on it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using CCWin.SkinControl;

namespace ServoDriveEN
{
    /// <summary>
    /// Hosts the controls built in InitializeComponent and keeps no state of its own beyond them;
    /// the link status and scaling mode come from GlobalVar.
    /// </summary>
    public class UC_Fun5_ClogClearance : UserControl
    {
        /// <summary>
        /// txtDataAB20 to txtDataAB27 map in order to the eight registers starting at 43796. The
        /// rbDataP400_76 to rbDataP407_76 buttons map to the eight registers starting at 62464, and
        /// rbDataP407null_76 stands for no trigger terminal.
        /// </summary>
        private IContainer components;
        private UserControls.WaterTextBox txtDataAB20;
        private SkinButton btnSetDataAB;
        private GroupBox groupBox8;
        private UserControls.WaterTextBox txtDataAB27;
        private Label label8;
        private GroupBox groupBox7;
        private UserControls.WaterTextBox txtDataAB26;
        private Label label7;
        private SkinButton btnSetDataAB19;
        private GroupBox groupBox6;
        private UserControls.WaterTextBox txtDataAB25;
        private Label label6;
        private GroupBox groupBox5;
        private UserControls.WaterTextBox txtDataAB24;
        private Label label5;
        private GroupBox groupBox3;
        private UserControls.WaterTextBox txtDataAB23;
        private Label label3;
        private GroupBox groupBox2;
        private UserControls.WaterTextBox txtDataAB22;
        private Label label2;
        private SkinButton btnGetDataAB;
        private Label label1;
        private UserControls.SLPanel slPanel2;
        private SkinGroupBox skinGroupBox1;
        private GroupBox groupBox9;
        private RadioButton rbDataP400_76;
        private RadioButton rbDataP407null_76;
        private SkinButton btnSetDataP4;
        private RadioButton rbDataP407_76;
        private RadioButton rbDataP406_76;
        private RadioButton rbDataP405_76;
        private RadioButton rbDataP404_76;
        private RadioButton rbDataP403_76;
        private RadioButton rbDataP402_76;
        private RadioButton rbDataP401_76;
        private SkinButton btnClearRun;
        private UserControls.SLPanel slPanel1;
        private SkinGroupBox skinGroupBox12;
        private GroupBox groupBox4;
        private UserControls.WaterTextBox txtDataAB21;
        private Label label4;
        private GroupBox groupBox1;

        /// <summary>
        /// Builds the control tree; the watermark hints set there are replaced by the Load handler.
        /// </summary>
        public UC_Fun5_ClogClearance()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the placeholder hint on the two frequency boxes to match the decimal places used by
        /// the read and write: one decimal when VFD_P022_HZ is 1, two otherwise. The same handler
        /// is bound to the control's Click event, so clicking the background reapplies the hints.
        /// </summary>
        private void UC_Fun5_ClogClearance_Load(object sender, EventArgs e)
        {
            if (GlobalVar.VFD_P022_HZ == 1)
            {
                this.txtDataAB20.WaterText = "0.0~MAx";
                this.txtDataAB21.WaterText = "0.0~MAx";
            }
            else
            {
                this.txtDataAB20.WaterText = "0.00~MAx";
                this.txtDataAB21.WaterText = "0.00~MAx";
            }
        }

        /// <summary>
        /// Clears every box, resets the terminal choice and disables the button so a second read
        /// cannot start before this one ends; the final Invoke inside the task re-enables it.
        /// </summary>
        private void btnGetDataAB_Click(object sender, EventArgs e)
        {
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("Serial port connection not successful, please check the serial port connection!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            this.txtDataAB20.Text = "";
            this.txtDataAB21.Text = "";
            this.txtDataAB22.Text = "";
            this.txtDataAB23.Text = "";
            this.txtDataAB24.Text = "";
            this.txtDataAB25.Text = "";
            this.txtDataAB26.Text = "";
            this.txtDataAB27.Text = "";
            // Preselecting None means that if no terminal register equals 76, the display shows no
            // trigger terminal instead of an earlier choice.
            this.rbDataP407null_76.Checked = true;
            this.btnGetDataAB.Enabled = false;
            try
            {
                // The Modbus reads block, so they run on a pool thread, and every control access
                // inside goes through base.Invoke because WinForms controls may only be touched on
                // their creating thread. The surrounding catch covers only the call that schedules
                // the task.
                Task.Factory.StartNew(delegate
            {
                // bFalg tracks overall success. A failed or short AB read clears it and skips the
                // terminal read, and a null terminal reply also clears it.
                bool bFalg = true;
                // Reads eight registers starting at 43796. A null result counts as a failed read
                // and a shorter array as a length error; both are logged.
                ushort[] uDatasAB = ModbusCom.ModbusCtrl.Instance.ReadDatasRegisters(43796, (ushort)8);
                if (uDatasAB != null)
                {
                    if (uDatasAB.Length >= 8)
                    {
                        base.Invoke(new Action(delegate
                        {
                            // Frequencies are stored as integers in tenths or hundredths depending
                            // on VFD_P022_HZ: a raw 500 shows as 50.0 when it is 1 and as 5.00
                            // otherwise.
                            if (GlobalVar.VFD_P022_HZ == 1)
                            {
                                this.txtDataAB20.Text = (uDatasAB[0] * 0.1).ToString("f1");
                                this.txtDataAB21.Text = (uDatasAB[1] * 0.1).ToString("f1");
                            }
                            else
                            {
                                this.txtDataAB20.Text = (uDatasAB[0] * 0.01).ToString("f2");
                                this.txtDataAB21.Text = (uDatasAB[1] * 0.01).ToString("f2");
                            }
                            // The five time values are always in tenths of a second, so a raw 125
                            // becomes 12.5; the cycle count at index 7 is shown unscaled.
                            this.txtDataAB22.Text = (uDatasAB[2] * 0.1).ToString("f1");
                            this.txtDataAB23.Text = (uDatasAB[3] * 0.1).ToString("f1");
                            this.txtDataAB24.Text = (uDatasAB[4] * 0.1).ToString("f1");
                            this.txtDataAB25.Text = (uDatasAB[5] * 0.1).ToString("f1");
                            this.txtDataAB26.Text = (uDatasAB[6] * 0.1).ToString("f1");
                            this.txtDataAB27.Text = uDatasAB[7].ToString();
                        }));
                    }
                    else
                    {
                        bFalg = false;
                        MyLog.WriteToLogList("Reading the parameters related to the clearing function [AB20~AB27] returned data length error!");
                    }
                }
                else
                {
                    bFalg = false;
                    MyLog.WriteToLogList("Failed to read the parameters related to the clearing function [AB20~AB27]!");
                }
                if (bFalg)
                {
                    // Leaves a 20 ms gap between the two serial requests before reading the eight
                    // terminal registers at 62464.
                    System.Threading.Thread.Sleep(20);
                    ushort[] uDatasP4 = ModbusCom.ModbusCtrl.Instance.ReadDatasRegisters(62464, (ushort)8);
                    if (uDatasP4 != null)
                    {
                        if (uDatasP4.Length >= 8)
                        {
                            base.Invoke(new Action(delegate
                            {
                                // A register equal to 76 marks that terminal as the clearing
                                // trigger. The radio buttons share groupBox9, so checking one
                                // unchecks the rest. If several registers hold 76, the
                                // highest-numbered one stays checked; if none does, None stays
                                // checked from the reset above.
                                if (uDatasP4[0] == 76)
                                {
                                    this.rbDataP400_76.Checked = true;
                                }
                                if (uDatasP4[1] == 76)
                                {
                                    this.rbDataP401_76.Checked = true;
                                }
                                if (uDatasP4[2] == 76)
                                {
                                    this.rbDataP402_76.Checked = true;
                                }
                                if (uDatasP4[3] == 76)
                                {
                                    this.rbDataP403_76.Checked = true;
                                }
                                if (uDatasP4[4] == 76)
                                {
                                    this.rbDataP404_76.Checked = true;
                                }
                                if (uDatasP4[5] == 76)
                                {
                                    this.rbDataP405_76.Checked = true;
                                }
                                if (uDatasP4[6] == 76)
                                {
                                    this.rbDataP406_76.Checked = true;
                                }
                                if (uDatasP4[7] == 76)
                                {
                                    this.rbDataP407_76.Checked = true;
                                }
                            }));
                        }
                    }
                    else
                    {
                        bFalg = false;
                        MyLog.WriteToLogList("Failed to read the parameters of S1~S8 multifunctional terminals [P400~P407]!");
                    }
                }
                // Reports the combined outcome of both reads and re-enables the read button on the
                // UI thread, on success and on failure alike.
                base.Invoke(new Action(delegate
            {
                if (bFalg)
                {
                    MessageBox.Show("Successfully read the parameters related to the clearing function!", "OK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("Failed to read the parameters related to the clearing function!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                this.btnGetDataAB.Enabled = true;
            }));
            });
            }
            catch
            {
                this.btnGetDataAB.Enabled = true;
            }
        }

        /// <summary>
        /// Fills each blank box with zero text so every field parses. It then converts the eight
        /// values to raw integers with the reverse of the read scaling and writes them as one block
        /// to 43796 on a pool thread.
        /// </summary>
        private void btnSetDataAB_Click(object sender, EventArgs e)
        {
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("Serial port connection not successful, please check the serial port connection!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (GlobalVar.VFD_P022_HZ == 1)
            {
                if (this.txtDataAB20.Text.Trim().Length == 0)
                {
                    this.txtDataAB20.Text = "0.0";
                }
                if (this.txtDataAB21.Text.Trim().Length == 0)
                {
                    this.txtDataAB21.Text = "0.0";
                }
            }
            else
            {
                if (this.txtDataAB20.Text.Trim().Length == 0)
                {
                    this.txtDataAB20.Text = "0.00";
                }
                if (this.txtDataAB21.Text.Trim().Length == 0)
                {
                    this.txtDataAB21.Text = "0.00";
                }
            }
            if (this.txtDataAB22.Text.Trim().Length == 0)
            {
                this.txtDataAB22.Text = "0.0";
            }
            if (this.txtDataAB23.Text.Trim().Length == 0)
            {
                this.txtDataAB23.Text = "0.0";
            }
            if (this.txtDataAB24.Text.Trim().Length == 0)
            {
                this.txtDataAB24.Text = "0.0";
            }
            if (this.txtDataAB25.Text.Trim().Length == 0)
            {
                this.txtDataAB25.Text = "0.0";
            }
            if (this.txtDataAB26.Text.Trim().Length == 0)
            {
                this.txtDataAB26.Text = "0.0";
            }
            if (this.txtDataAB27.Text.Trim().Length == 0)
            {
                this.txtDataAB27.Text = "0";
            }
            this.btnSetDataAB.Enabled = false;
            try
            {
                // Conversion runs on the UI thread before the task starts. A FormatException from
                // float.Parse, for example on text with two decimal points, or an
                // OverflowException from Convert.ToUInt16 for a result above 65535, therefore
                // lands in the catch below, which only re-enables the button without a message.
                ushort[] uDatasAB = new ushort[8];
                if (GlobalVar.VFD_P022_HZ == 1)
                {
                    // Convert.ToUInt16 rounds to the nearest integer. In tenths mode 12.34 becomes
                    // 123.4 and is stored as 123; in hundredths mode it becomes 1234 even if the
                    // float product lands just below that.
                    uDatasAB[0] = Convert.ToUInt16(float.Parse(this.txtDataAB20.Text.Trim()) * 10f);
                    uDatasAB[1] = Convert.ToUInt16(float.Parse(this.txtDataAB21.Text.Trim()) * 10f);
                }
                else
                {
                    uDatasAB[0] = Convert.ToUInt16(float.Parse(this.txtDataAB20.Text.Trim()) * 100f);
                    uDatasAB[1] = Convert.ToUInt16(float.Parse(this.txtDataAB21.Text.Trim()) * 100f);
                }
                uDatasAB[2] = Convert.ToUInt16(float.Parse(this.txtDataAB22.Text.Trim()) * 10f);
                uDatasAB[3] = Convert.ToUInt16(float.Parse(this.txtDataAB23.Text.Trim()) * 10f);
                uDatasAB[4] = Convert.ToUInt16(float.Parse(this.txtDataAB24.Text.Trim()) * 10f);
                uDatasAB[5] = Convert.ToUInt16(float.Parse(this.txtDataAB25.Text.Trim()) * 10f);
                uDatasAB[6] = Convert.ToUInt16(float.Parse(this.txtDataAB26.Text.Trim()) * 10f);
                // The cycle count is parsed directly as an integer, so any decimal point makes the
                // conversion throw and fall into the catch.
                uDatasAB[7] = Convert.ToUInt16(this.txtDataAB27.Text.Trim());
                Task.Factory.StartNew(delegate
                {
                    bool bSucc = true;
                    // Writes all eight registers in one request and checks only the Boolean
                    // result. The outcome is logged on the pool thread, then shown on the UI
                    // thread together with re-enabling the button.
                    if (ModbusCom.ModbusCtrl.Instance.WriteDataRegisters(43796, uDatasAB))
                    {
                        MyLog.WriteToLogList("Successfully written the parameter values related to the clearing function [AB20~AB27]!");
                    }
                    else
                    {
                        bSucc = false;
                        MyLog.WriteToLogList("Failed to write the parameter values related to the clearing function [AB19~AB27]!");
                    }
                    base.Invoke(new Action(delegate
                    {
                        this.btnSetDataAB.Enabled = true;
                        if (bSucc)
                        {
                            MessageBox.Show("Successful setting of clearing function parameters!", "OK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show("Failed to set the parameters for the clearing function!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }));
                });
            }
            catch
            {
                this.btnSetDataAB.Enabled = true;
            }
        }

        /// <summary>
        /// Starts a clearing run by writing 1 to the single register 19219. The call runs
        /// synchronously on the UI thread, and exceptions are swallowed without a log entry or
        /// message.
        /// </summary>
        private void btnClearRun_Click(object sender, EventArgs e)
        {
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("Serial port connection not successful, please check the serial port connection!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            try
            {
                if (ModbusCom.ModbusCtrl.Instance.WriteDataOneRegister(19219, 1))
                {
                    MyLog.WriteToLogList("The blockage clearing operation has been successfully set up!");
                    MessageBox.Show("The blockage clearing operation has been successfully set up!", "OK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MyLog.WriteToLogList("Clearing operation settings failed!");
                    MessageBox.Show("Clearing operation settings failed!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Accepts digits, '.', and backspace, and cancels any other key by replacing it with the
        /// null character. Enter instead moves focus to the next box with its text selected, which
        /// chains the boxes from AB20 through AB27 and then to the write button.
        /// </summary>
        private void txtDataAB20_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r')
            {
                // A key below '0' passes only if it is '.', anything above '9' is rejected, and
                // '\b' is exempt so that deleting still works.
                if (e.KeyChar != '\b' && ((e.KeyChar < '0' && e.KeyChar != '.') || e.KeyChar > '9'))
                {
                    e.KeyChar = Convert.ToChar(0);
                    return;
                }
            }
            else
            {
                this.txtDataAB21.SelectAll();
                this.txtDataAB21.Focus();
            }
        }

        /// <summary>
        /// Same filter and Enter chaining as the AB20 handler, moving on to txtDataAB22.
        /// </summary>
        private void txtDataAB21_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r')
            {
                if (e.KeyChar != '\b' && ((e.KeyChar < '0' && e.KeyChar != '.') || e.KeyChar > '9'))
                {
                    e.KeyChar = Convert.ToChar(0);
                    return;
                }
            }
            else
            {
                this.txtDataAB22.SelectAll();
                this.txtDataAB22.Focus();
            }
        }

        private void txtDataAB22_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r')
            {
                if (e.KeyChar != '\b' && ((e.KeyChar < '0' && e.KeyChar != '.') || e.KeyChar > '9'))
                {
                    e.KeyChar = Convert.ToChar(0);
                    return;
                }
            }
            else
            {
                this.txtDataAB23.SelectAll();
                this.txtDataAB23.Focus();
            }
        }

        private void txtDataAB23_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r')
            {
                if (e.KeyChar != '\b' && ((e.KeyChar < '0' && e.KeyChar != '.') || e.KeyChar > '9'))
                {
                    e.KeyChar = Convert.ToChar(0);
                    return;
                }
            }
            else
            {
                this.txtDataAB24.SelectAll();
                this.txtDataAB24.Focus();
            }
        }

        private void txtDataAB24_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r')
            {
                if (e.KeyChar != '\b' && ((e.KeyChar < '0' && e.KeyChar != '.') || e.KeyChar > '9'))
                {
                    e.KeyChar = Convert.ToChar(0);
                    return;
                }
            }
            else
            {
                this.txtDataAB25.SelectAll();
                this.txtDataAB25.Focus();
            }
        }

        private void txtDataAB25_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r')
            {
                if (e.KeyChar != '\b' && ((e.KeyChar < '0' && e.KeyChar != '.') || e.KeyChar > '9'))
                {
                    e.KeyChar = Convert.ToChar(0);
                    return;
                }
            }
            else
            {
                this.txtDataAB26.SelectAll();
                this.txtDataAB26.Focus();
            }
        }

        private void txtDataAB26_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r')
            {
                if (e.KeyChar != '\b' && ((e.KeyChar < '0' && e.KeyChar != '.') || e.KeyChar > '9'))
                {
                    e.KeyChar = Convert.ToChar(0);
                    return;
                }
            }
            else
            {
                this.txtDataAB27.SelectAll();
                this.txtDataAB27.Focus();
            }
        }

        /// <summary>
        /// Allows only digits and backspace, because the cycle count is written as an integer;
        /// Enter moves focus to the write button.
        /// </summary>
        private void txtDataAB27_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r')
            {
                if (e.KeyChar != '\b' && (e.KeyChar < '0' || e.KeyChar > '9'))
                {
                    e.KeyChar = Convert.ToChar(0);
                    return;
                }
            }
            else
            {
                this.btnSetDataAB.Focus();
            }
        }

        /// <summary>
        /// Builds one value per terminal: 76 for the checked terminal and 0 for all others, so
        /// choosing None writes eight zeros. The block goes to 62464 synchronously on the UI
        /// thread, and the button is re-enabled after success, failure or exception.
        /// </summary>
        private void btnSetDataP4_Click(object sender, EventArgs e)
        {
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("Serial port connection not successful, please check the serial port connection!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            this.btnSetDataP4.Enabled = false;
            try
            {
                ushort[] usDatas = new ushort[]
                {
                    (ushort)(this.rbDataP400_76.Checked ? 76 : 0),
                    (ushort)(this.rbDataP401_76.Checked ? 76 : 0),
                    (ushort)(this.rbDataP402_76.Checked ? 76 : 0),
                    (ushort)(this.rbDataP403_76.Checked ? 76 : 0),
                    (ushort)(this.rbDataP404_76.Checked ? 76 : 0),
                    (ushort)(this.rbDataP405_76.Checked ? 76 : 0),
                    (ushort)(this.rbDataP406_76.Checked ? 76 : 0),
                    (ushort)(this.rbDataP407_76.Checked ? 76 : 0)
                };
                if (ModbusCom.ModbusCtrl.Instance.WriteDataRegisters(62464, usDatas))
                {
                    MyLog.WriteToLogList("S1~S8 multifunctional terminal parameter values successfully set!");
                    MessageBox.Show("S1~S8 multifunctional terminal parameter values successfully set!", "OK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MyLog.WriteToLogList("S1~S8 multifunctional terminal parameter value setting failed!");
                    MessageBox.Show("S1~S8 multifunctional terminal parameter value setting failed!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception ex)
            {
                MyLog.WriteToLogList("S1~S8 multifunctional terminal parameter value setting exception:" + ex.ToString());
                MessageBox.Show("S1~S8 multifunctional terminal parameter value setting exception!", "Exception", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            this.btnSetDataP4.Enabled = true;
        }

        /// <summary>
        /// Writes 1 to register 43795, the address just before the parameter block at 43796. Like
        /// the Run button, it blocks the UI thread and ignores exceptions silently.
        /// </summary>
        private void btnSetDataAB19_Click(object sender, EventArgs e)
        {
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("Serial port connection not successful, please check the serial port connection!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            try
            {
                if (ModbusCom.ModbusCtrl.Instance.WriteDataOneRegister(43795, 1))
                {
                    MyLog.WriteToLogList("Keyboard control triggered successful setting!");
                    MessageBox.Show("Keyboard control triggered successful setting!", "OK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MyLog.WriteToLogList("Keyboard control trigger setting failed!");
                    MessageBox.Show("Keyboard control trigger setting failed!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Does nothing; it is only attached to slPanel1's Paint event.
        /// </summary>
        private void slPanel1_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Disposes the designer container before the base class disposes the control and its child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. slPanel2 at the top holds the terminal radio buttons, their Write
        /// button and the Run button. slPanel1 below holds the eight parameter boxes in labelled
        /// group boxes plus the Read, Write and ControlTrigger buttons. The WaterText values set
        /// here are replaced by the Load handler, to which both the Load and Click events of the
        /// control are bound.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtDataAB20 = new UserControls.WaterTextBox();
            this.btnSetDataAB = new CCWin.SkinControl.SkinButton();
            this.groupBox8 = new GroupBox();
            this.txtDataAB27 = new UserControls.WaterTextBox();
            this.label8 = new Label();
            this.groupBox7 = new GroupBox();
            this.txtDataAB26 = new UserControls.WaterTextBox();
            this.label7 = new Label();
            this.btnSetDataAB19 = new CCWin.SkinControl.SkinButton();
            this.groupBox6 = new GroupBox();
            this.txtDataAB25 = new UserControls.WaterTextBox();
            this.label6 = new Label();
            this.groupBox5 = new GroupBox();
            this.txtDataAB24 = new UserControls.WaterTextBox();
            this.label5 = new Label();
            this.groupBox3 = new GroupBox();
            this.txtDataAB23 = new UserControls.WaterTextBox();
            this.label3 = new Label();
            this.groupBox2 = new GroupBox();
            this.txtDataAB22 = new UserControls.WaterTextBox();
            this.label2 = new Label();
            this.btnGetDataAB = new CCWin.SkinControl.SkinButton();
            this.label1 = new Label();
            this.slPanel2 = new UserControls.SLPanel();
            this.skinGroupBox1 = new CCWin.SkinControl.SkinGroupBox();
            this.groupBox9 = new GroupBox();
            this.rbDataP400_76 = new RadioButton();
            this.rbDataP407null_76 = new RadioButton();
            this.btnSetDataP4 = new CCWin.SkinControl.SkinButton();
            this.rbDataP407_76 = new RadioButton();
            this.rbDataP406_76 = new RadioButton();
            this.rbDataP405_76 = new RadioButton();
            this.rbDataP404_76 = new RadioButton();
            this.rbDataP403_76 = new RadioButton();
            this.rbDataP402_76 = new RadioButton();
            this.rbDataP401_76 = new RadioButton();
            this.btnClearRun = new CCWin.SkinControl.SkinButton();
            this.slPanel1 = new UserControls.SLPanel();
            this.skinGroupBox12 = new CCWin.SkinControl.SkinGroupBox();
            this.groupBox4 = new GroupBox();
            this.txtDataAB21 = new UserControls.WaterTextBox();
            this.label4 = new Label();
            this.groupBox1 = new GroupBox();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.slPanel2.SuspendLayout();
            this.skinGroupBox1.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.slPanel1.SuspendLayout();
            this.skinGroupBox12.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.txtDataAB20.Font = new Font("Arial", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtDataAB20.ForeColor = Color.Black;
            this.txtDataAB20.Location = new Point(43, 26);
            this.txtDataAB20.Name = "txtDataAB20";
            this.txtDataAB20.Size = new Size(138, 24);
            this.txtDataAB20.TabIndex = 194;
            this.txtDataAB20.TabStop = false;
            this.txtDataAB20.WaterFont = new Font("Arial Narrow", 9f, FontStyle.Italic, GraphicsUnit.Point, 0);
            this.txtDataAB20.WaterText = "0.00~Max";
            this.btnSetDataAB.BackColor = Color.Transparent;
            this.btnSetDataAB.BaseColor = Color.DarkSlateGray;
            this.btnSetDataAB.BorderColor = Color.FromArgb(64, 64, 64);
            this.btnSetDataAB.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSetDataAB.DownBack = null;
            this.btnSetDataAB.Font = new Font("Arial", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnSetDataAB.ForeColor = Color.White;
            this.btnSetDataAB.Location = new Point(622, 210);
            this.btnSetDataAB.MouseBack = null;
            this.btnSetDataAB.MouseBaseColor = Color.Silver;
            this.btnSetDataAB.Name = "btnSetDataAB";
            this.btnSetDataAB.NormlBack = null;
            this.btnSetDataAB.Radius = 10;
            this.btnSetDataAB.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnSetDataAB.Size = new Size(85, 35);
            this.btnSetDataAB.TabIndex = 197;
            this.btnSetDataAB.Text = "Write";
            this.btnSetDataAB.UseVisualStyleBackColor = false;
            this.btnSetDataAB.Click += new EventHandler(this.btnSetDataAB_Click);
            this.groupBox8.Controls.Add(this.txtDataAB27);
            this.groupBox8.Controls.Add(this.label8);
            this.groupBox8.Font = new Font("Arial Narrow", 10.5f, FontStyle.Italic, GraphicsUnit.Point, 0);
            this.groupBox8.ForeColor = Color.Teal;
            this.groupBox8.Location = new Point(324, 194);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new Size(261, 63);
            this.groupBox8.TabIndex = 186;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Number of blockage clearing cycles";
            this.txtDataAB27.Font = new Font("Arial", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtDataAB27.ForeColor = Color.Black;
            this.txtDataAB27.Location = new Point(43, 25);
            this.txtDataAB27.Name = "txtDataAB27";
            this.txtDataAB27.Size = new Size(138, 24);
            this.txtDataAB27.TabIndex = 194;
            this.txtDataAB27.TabStop = false;
            this.txtDataAB27.WaterFont = new Font("Arial Narrow", 9f, FontStyle.Italic, GraphicsUnit.Point, 0);
            this.txtDataAB27.WaterText = "0~1000";
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Arial Narrow", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label8.ForeColor = Color.Black;
            this.label8.Location = new Point(185, 29);
            this.label8.Name = "label8";
            this.label8.Size = new Size(34, 17);
            this.label8.TabIndex = 195;
            this.label8.Text = "times";
            this.groupBox7.Controls.Add(this.txtDataAB26);
            this.groupBox7.Controls.Add(this.label7);
            this.groupBox7.Font = new Font("Arial Narrow", 10.5f, FontStyle.Italic, GraphicsUnit.Point, 0);
            this.groupBox7.ForeColor = Color.Teal;
            this.groupBox7.Location = new Point(41, 194);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new Size(261, 63);
            this.groupBox7.TabIndex = 186;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Forward and reverse shutdown time interval";
            this.txtDataAB26.Font = new Font("Arial", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtDataAB26.ForeColor = Color.Black;
            this.txtDataAB26.Location = new Point(43, 25);
            this.txtDataAB26.Name = "txtDataAB26";
            this.txtDataAB26.Size = new Size(138, 24);
            this.txtDataAB26.TabIndex = 194;
            this.txtDataAB26.TabStop = false;
            this.txtDataAB26.WaterFont = new Font("Arial Narrow", 9f, FontStyle.Italic, GraphicsUnit.Point, 0);
            this.txtDataAB26.WaterText = "0.0~3600.0";
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Arial", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label7.ForeColor = Color.Black;
            this.label7.Location = new Point(187, 29);
            this.label7.Name = "label7";
            this.label7.Size = new Size(15, 16);
            this.label7.TabIndex = 195;
            this.label7.Text = "s";
            this.btnSetDataAB19.BackColor = Color.Transparent;
            this.btnSetDataAB19.BaseColor = Color.DarkSlateGray;
            this.btnSetDataAB19.BorderColor = Color.FromArgb(64, 64, 64);
            this.btnSetDataAB19.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSetDataAB19.DownBack = null;
            this.btnSetDataAB19.Font = new Font("Arial", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnSetDataAB19.ForeColor = Color.White;
            this.btnSetDataAB19.Location = new Point(738, 210);
            this.btnSetDataAB19.MouseBack = null;
            this.btnSetDataAB19.MouseBaseColor = Color.Silver;
            this.btnSetDataAB19.Name = "btnSetDataAB19";
            this.btnSetDataAB19.NormlBack = null;
            this.btnSetDataAB19.Radius = 10;
            this.btnSetDataAB19.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnSetDataAB19.Size = new Size(130, 35);
            this.btnSetDataAB19.TabIndex = 197;
            this.btnSetDataAB19.Text = "ControlTrigger";
            this.btnSetDataAB19.UseVisualStyleBackColor = false;
            this.btnSetDataAB19.Click += new EventHandler(this.btnSetDataAB19_Click);
            this.groupBox6.Controls.Add(this.txtDataAB25);
            this.groupBox6.Controls.Add(this.label6);
            this.groupBox6.Font = new Font("Arial Narrow", 10.5f, FontStyle.Italic, GraphicsUnit.Point, 0);
            this.groupBox6.ForeColor = Color.Teal;
            this.groupBox6.Location = new Point(607, 114);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new Size(261, 63);
            this.groupBox6.TabIndex = 186;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Reverse time";
            this.txtDataAB25.Font = new Font("Arial", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtDataAB25.ForeColor = Color.Black;
            this.txtDataAB25.Location = new Point(43, 25);
            this.txtDataAB25.Name = "txtDataAB25";
            this.txtDataAB25.Size = new Size(138, 24);
            this.txtDataAB25.TabIndex = 194;
            this.txtDataAB25.TabStop = false;
            this.txtDataAB25.WaterFont = new Font("Arial Narrow", 9f, FontStyle.Italic, GraphicsUnit.Point, 0);
            this.txtDataAB25.WaterText = "0.0~3600.0";
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Arial", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label6.ForeColor = Color.Black;
            this.label6.Location = new Point(187, 29);
            this.label6.Name = "label6";
            this.label6.Size = new Size(15, 16);
            this.label6.TabIndex = 195;
            this.label6.Text = "s";
            this.groupBox5.Controls.Add(this.txtDataAB24);
            this.groupBox5.Controls.Add(this.label5);
            this.groupBox5.Font = new Font("Arial Narrow", 10.5f, FontStyle.Italic, GraphicsUnit.Point, 0);
            this.groupBox5.ForeColor = Color.Teal;
            this.groupBox5.Location = new Point(324, 114);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(261, 63);
            this.groupBox5.TabIndex = 186;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Forward time";
            this.txtDataAB24.Font = new Font("Arial", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtDataAB24.ForeColor = Color.Black;
            this.txtDataAB24.Location = new Point(43, 25);
            this.txtDataAB24.Name = "txtDataAB24";
            this.txtDataAB24.Size = new Size(138, 24);
            this.txtDataAB24.TabIndex = 194;
            this.txtDataAB24.TabStop = false;
            this.txtDataAB24.WaterFont = new Font("Arial Narrow", 9f, FontStyle.Italic, GraphicsUnit.Point, 0);
            this.txtDataAB24.WaterText = "0.0~3600.0";
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Arial", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label5.ForeColor = Color.Black;
            this.label5.Location = new Point(187, 29);
            this.label5.Name = "label5";
            this.label5.Size = new Size(15, 16);
            this.label5.TabIndex = 195;
            this.label5.Text = "s";
            this.groupBox3.Controls.Add(this.txtDataAB23);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Font = new Font("Arial Narrow", 10.5f, FontStyle.Italic, GraphicsUnit.Point, 0);
            this.groupBox3.ForeColor = Color.Teal;
            this.groupBox3.Location = new Point(41, 114);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(261, 63);
            this.groupBox3.TabIndex = 186;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Reverse acceleration time";
            this.txtDataAB23.Font = new Font("Arial", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtDataAB23.ForeColor = Color.Black;
            this.txtDataAB23.Location = new Point(43, 25);
            this.txtDataAB23.Name = "txtDataAB23";
            this.txtDataAB23.Size = new Size(138, 24);
            this.txtDataAB23.TabIndex = 194;
            this.txtDataAB23.TabStop = false;
            this.txtDataAB23.WaterFont = new Font("Arial Narrow", 9f, FontStyle.Italic, GraphicsUnit.Point, 0);
            this.txtDataAB23.WaterText = "0.0~3600.0";
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Arial", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(187, 29);
            this.label3.Name = "label3";
            this.label3.Size = new Size(15, 16);
            this.label3.TabIndex = 195;
            this.label3.Text = "s";
            this.groupBox2.Controls.Add(this.txtDataAB22);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Font = new Font("Arial Narrow", 10.5f, FontStyle.Italic, GraphicsUnit.Point, 0);
            this.groupBox2.ForeColor = Color.Teal;
            this.groupBox2.Location = new Point(607, 36);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(261, 63);
            this.groupBox2.TabIndex = 186;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Forward acceleration time";
            this.txtDataAB22.Font = new Font("Arial", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtDataAB22.ForeColor = Color.Black;
            this.txtDataAB22.Location = new Point(43, 25);
            this.txtDataAB22.Name = "txtDataAB22";
            this.txtDataAB22.Size = new Size(138, 24);
            this.txtDataAB22.TabIndex = 194;
            this.txtDataAB22.TabStop = false;
            this.txtDataAB22.WaterFont = new Font("Arial Narrow", 9f, FontStyle.Italic, GraphicsUnit.Point, 0);
            this.txtDataAB22.WaterText = "0.0~3600.0";
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Arial", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(187, 29);
            this.label2.Name = "label2";
            this.label2.Size = new Size(15, 16);
            this.label2.TabIndex = 195;
            this.label2.Text = "s";
            this.btnGetDataAB.BackColor = Color.Transparent;
            this.btnGetDataAB.BaseColor = Color.FromArgb(0, 64, 0);
            this.btnGetDataAB.BorderColor = Color.FromArgb(64, 64, 64);
            this.btnGetDataAB.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnGetDataAB.DownBack = null;
            this.btnGetDataAB.Font = new Font("Arial", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnGetDataAB.ForeColor = Color.White;
            this.btnGetDataAB.Location = new Point(394, 299);
            this.btnGetDataAB.MouseBack = null;
            this.btnGetDataAB.MouseBaseColor = Color.Silver;
            this.btnGetDataAB.Name = "btnGetDataAB";
            this.btnGetDataAB.NormlBack = null;
            this.btnGetDataAB.Radius = 10;
            this.btnGetDataAB.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnGetDataAB.Size = new Size(114, 50);
            this.btnGetDataAB.TabIndex = 196;
            this.btnGetDataAB.Text = "Read parameters";
            this.btnGetDataAB.UseVisualStyleBackColor = false;
            this.btnGetDataAB.Click += new EventHandler(this.btnGetDataAB_Click);
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Arial", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(187, 29);
            this.label1.Name = "label1";
            this.label1.Size = new Size(23, 16);
            this.label1.TabIndex = 195;
            this.label1.Text = "Hz";
            this.slPanel2.BaseColor1 = Color.White;
            this.slPanel2.BaseColor2 = Color.LightGray;
            this.slPanel2.Controls.Add(this.skinGroupBox1);
            this.slPanel2.Location = new Point(21, 23);
            this.slPanel2.Name = "slPanel2";
            this.slPanel2.Size = new Size(920, 130);
            this.slPanel2.TabIndex = 201;
            this.skinGroupBox1.BackColor = Color.Transparent;
            this.skinGroupBox1.BorderColor = Color.SlateGray;
            this.skinGroupBox1.Controls.Add(this.groupBox9);
            this.skinGroupBox1.Controls.Add(this.btnClearRun);
            this.skinGroupBox1.Font = new Font("Arial", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.skinGroupBox1.ForeColor = Color.LightGray;
            this.skinGroupBox1.Location = new Point(13, 12);
            this.skinGroupBox1.Name = "skinGroupBox1";
            this.skinGroupBox1.Radius = 20;
            this.skinGroupBox1.RectBackColor = Color.Transparent;
            this.skinGroupBox1.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinGroupBox1.Size = new Size(893, 105);
            this.skinGroupBox1.TabIndex = 187;
            this.skinGroupBox1.TabStop = false;
            this.skinGroupBox1.Text = "Clear blockage triggering conditions";
            this.skinGroupBox1.TitleBorderColor = Color.SlateGray;
            this.skinGroupBox1.TitleRectBackColor = Color.FromArgb(26, 29, 75);
            this.skinGroupBox1.TitleRoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.groupBox9.BackColor = Color.Transparent;
            this.groupBox9.Controls.Add(this.rbDataP400_76);
            this.groupBox9.Controls.Add(this.rbDataP407null_76);
            this.groupBox9.Controls.Add(this.btnSetDataP4);
            this.groupBox9.Controls.Add(this.rbDataP407_76);
            this.groupBox9.Controls.Add(this.rbDataP406_76);
            this.groupBox9.Controls.Add(this.rbDataP405_76);
            this.groupBox9.Controls.Add(this.rbDataP404_76);
            this.groupBox9.Controls.Add(this.rbDataP403_76);
            this.groupBox9.Controls.Add(this.rbDataP402_76);
            this.groupBox9.Controls.Add(this.rbDataP401_76);
            this.groupBox9.Font = new Font("Arial Narrow", 10.5f, FontStyle.Italic, GraphicsUnit.Point, 0);
            this.groupBox9.ForeColor = Color.Teal;
            this.groupBox9.Location = new Point(25, 31);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new Size(704, 61);
            this.groupBox9.TabIndex = 186;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Trigger terminal selection";
            this.rbDataP400_76.AutoSize = true;
            this.rbDataP400_76.Font = new Font("Arial", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.rbDataP400_76.ForeColor = Color.Black;
            this.rbDataP400_76.Location = new Point(76, 29);
            this.rbDataP400_76.Name = "rbDataP400_76";
            this.rbDataP400_76.Size = new Size(43, 20);
            this.rbDataP400_76.TabIndex = 182;
            this.rbDataP400_76.Text = "S1";
            this.rbDataP400_76.UseVisualStyleBackColor = true;
            this.rbDataP407null_76.AutoSize = true;
            this.rbDataP407null_76.Checked = true;
            this.rbDataP407null_76.Font = new Font("Arial", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.rbDataP407null_76.ForeColor = Color.Black;
            this.rbDataP407null_76.Location = new Point(16, 29);
            this.rbDataP407null_76.Name = "rbDataP407null_76";
            this.rbDataP407null_76.Size = new Size(59, 20);
            this.rbDataP407null_76.TabIndex = 181;
            this.rbDataP407null_76.TabStop = true;
            this.rbDataP407null_76.Text = "None";
            this.rbDataP407null_76.UseVisualStyleBackColor = true;
            this.btnSetDataP4.BackColor = Color.Transparent;
            this.btnSetDataP4.BaseColor = Color.DarkSlateGray;
            this.btnSetDataP4.BorderColor = Color.FromArgb(64, 64, 64);
            this.btnSetDataP4.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSetDataP4.DownBack = null;
            this.btnSetDataP4.Font = new Font("Arial", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnSetDataP4.ForeColor = Color.White;
            this.btnSetDataP4.Location = new Point(597, 22);
            this.btnSetDataP4.MouseBack = null;
            this.btnSetDataP4.MouseBaseColor = Color.Silver;
            this.btnSetDataP4.Name = "btnSetDataP4";
            this.btnSetDataP4.NormlBack = null;
            this.btnSetDataP4.Radius = 10;
            this.btnSetDataP4.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnSetDataP4.Size = new Size(85, 35);
            this.btnSetDataP4.TabIndex = 197;
            this.btnSetDataP4.Text = "Write";
            this.btnSetDataP4.UseVisualStyleBackColor = false;
            this.btnSetDataP4.Click += new EventHandler(this.btnSetDataP4_Click);
            this.rbDataP407_76.AutoSize = true;
            this.rbDataP407_76.Font = new Font("Arial", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.rbDataP407_76.ForeColor = Color.Black;
            this.rbDataP407_76.Location = new Point(517, 29);
            this.rbDataP407_76.Name = "rbDataP407_76";
            this.rbDataP407_76.Size = new Size(43, 20);
            this.rbDataP407_76.TabIndex = 181;
            this.rbDataP407_76.Text = "S8";
            this.rbDataP407_76.UseVisualStyleBackColor = true;
            this.rbDataP406_76.AutoSize = true;
            this.rbDataP406_76.Font = new Font("Arial", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.rbDataP406_76.ForeColor = Color.Black;
            this.rbDataP406_76.Location = new Point(454, 29);
            this.rbDataP406_76.Name = "rbDataP406_76";
            this.rbDataP406_76.Size = new Size(43, 20);
            this.rbDataP406_76.TabIndex = 181;
            this.rbDataP406_76.Text = "S7";
            this.rbDataP406_76.UseVisualStyleBackColor = true;
            this.rbDataP405_76.AutoSize = true;
            this.rbDataP405_76.Font = new Font("Arial", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.rbDataP405_76.ForeColor = Color.Black;
            this.rbDataP405_76.Location = new Point(391, 29);
            this.rbDataP405_76.Name = "rbDataP405_76";
            this.rbDataP405_76.Size = new Size(43, 20);
            this.rbDataP405_76.TabIndex = 181;
            this.rbDataP405_76.Text = "S6";
            this.rbDataP405_76.UseVisualStyleBackColor = true;
            this.rbDataP404_76.AutoSize = true;
            this.rbDataP404_76.Font = new Font("Arial", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.rbDataP404_76.ForeColor = Color.Black;
            this.rbDataP404_76.Location = new Point(328, 29);
            this.rbDataP404_76.Name = "rbDataP404_76";
            this.rbDataP404_76.Size = new Size(43, 20);
            this.rbDataP404_76.TabIndex = 181;
            this.rbDataP404_76.Text = "S5";
            this.rbDataP404_76.UseVisualStyleBackColor = true;
            this.rbDataP403_76.AutoSize = true;
            this.rbDataP403_76.Font = new Font("Arial", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.rbDataP403_76.ForeColor = Color.Black;
            this.rbDataP403_76.Location = new Point(265, 29);
            this.rbDataP403_76.Name = "rbDataP403_76";
            this.rbDataP403_76.Size = new Size(43, 20);
            this.rbDataP403_76.TabIndex = 181;
            this.rbDataP403_76.Text = "S4";
            this.rbDataP403_76.UseVisualStyleBackColor = true;
            this.rbDataP402_76.AutoSize = true;
            this.rbDataP402_76.Font = new Font("Arial", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.rbDataP402_76.ForeColor = Color.Black;
            this.rbDataP402_76.Location = new Point(202, 29);
            this.rbDataP402_76.Name = "rbDataP402_76";
            this.rbDataP402_76.Size = new Size(43, 20);
            this.rbDataP402_76.TabIndex = 181;
            this.rbDataP402_76.Text = "S3";
            this.rbDataP402_76.UseVisualStyleBackColor = true;
            this.rbDataP401_76.AutoSize = true;
            this.rbDataP401_76.Font = new Font("Arial", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.rbDataP401_76.ForeColor = Color.Black;
            this.rbDataP401_76.Location = new Point(139, 29);
            this.rbDataP401_76.Name = "rbDataP401_76";
            this.rbDataP401_76.Size = new Size(43, 20);
            this.rbDataP401_76.TabIndex = 181;
            this.rbDataP401_76.Text = "S2";
            this.rbDataP401_76.UseVisualStyleBackColor = true;
            this.btnClearRun.BackColor = Color.Transparent;
            this.btnClearRun.BaseColor = Color.DarkSlateGray;
            this.btnClearRun.BorderColor = Color.FromArgb(64, 64, 64);
            this.btnClearRun.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnClearRun.DownBack = null;
            this.btnClearRun.Font = new Font("Arial", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnClearRun.ForeColor = Color.White;
            this.btnClearRun.ImageSize = new Size(24, 24);
            this.btnClearRun.Location = new Point(758, 53);
            this.btnClearRun.MouseBack = null;
            this.btnClearRun.MouseBaseColor = Color.Silver;
            this.btnClearRun.Name = "btnClearRun";
            this.btnClearRun.NormlBack = null;
            this.btnClearRun.Radius = 10;
            this.btnClearRun.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnClearRun.Size = new Size(110, 35);
            this.btnClearRun.TabIndex = 196;
            this.btnClearRun.Text = "Run";
            this.btnClearRun.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.btnClearRun.UseVisualStyleBackColor = false;
            this.btnClearRun.Click += new EventHandler(this.btnClearRun_Click);
            this.slPanel1.BaseColor1 = Color.White;
            this.slPanel1.BaseColor2 = Color.LightGray;
            this.slPanel1.BorderColor = Color.Gray;
            this.slPanel1.Controls.Add(this.skinGroupBox12);
            this.slPanel1.Controls.Add(this.btnGetDataAB);
            this.slPanel1.Location = new Point(21, 169);
            this.slPanel1.Name = "slPanel1";
            this.slPanel1.Size = new Size(920, 362);
            this.slPanel1.TabIndex = 200;
            this.slPanel1.Paint += new PaintEventHandler(this.slPanel1_Paint);
            this.skinGroupBox12.BackColor = Color.Transparent;
            this.skinGroupBox12.BorderColor = Color.SlateGray;
            this.skinGroupBox12.Controls.Add(this.groupBox4);
            this.skinGroupBox12.Controls.Add(this.groupBox1);
            this.skinGroupBox12.Controls.Add(this.btnSetDataAB19);
            this.skinGroupBox12.Controls.Add(this.btnSetDataAB);
            this.skinGroupBox12.Controls.Add(this.groupBox8);
            this.skinGroupBox12.Controls.Add(this.groupBox7);
            this.skinGroupBox12.Controls.Add(this.groupBox6);
            this.skinGroupBox12.Controls.Add(this.groupBox5);
            this.skinGroupBox12.Controls.Add(this.groupBox3);
            this.skinGroupBox12.Controls.Add(this.groupBox2);
            this.skinGroupBox12.Font = new Font("Arial", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.skinGroupBox12.ForeColor = Color.LightGray;
            this.skinGroupBox12.Location = new Point(13, 8);
            this.skinGroupBox12.Name = "skinGroupBox12";
            this.skinGroupBox12.Radius = 20;
            this.skinGroupBox12.RectBackColor = Color.Transparent;
            this.skinGroupBox12.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinGroupBox12.Size = new Size(893, 280);
            this.skinGroupBox12.TabIndex = 195;
            this.skinGroupBox12.TabStop = false;
            this.skinGroupBox12.Text = "Clear blockage function parameters";
            this.skinGroupBox12.TitleBorderColor = Color.SlateGray;
            this.skinGroupBox12.TitleRectBackColor = Color.FromArgb(26, 29, 75);
            this.skinGroupBox12.TitleRoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.groupBox4.Controls.Add(this.txtDataAB21);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Font = new Font("Arial Narrow", 10.5f, FontStyle.Italic, GraphicsUnit.Point, 0);
            this.groupBox4.ForeColor = Color.Teal;
            this.groupBox4.Location = new Point(324, 36);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(261, 63);
            this.groupBox4.TabIndex = 186;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Reverse operating frequency";
            this.txtDataAB21.Font = new Font("Arial", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtDataAB21.ForeColor = Color.Black;
            this.txtDataAB21.Location = new Point(43, 26);
            this.txtDataAB21.Name = "txtDataAB21";
            this.txtDataAB21.Size = new Size(138, 24);
            this.txtDataAB21.TabIndex = 194;
            this.txtDataAB21.TabStop = false;
            this.txtDataAB21.WaterFont = new Font("Arial Narrow", 9f, FontStyle.Italic, GraphicsUnit.Point, 0);
            this.txtDataAB21.WaterText = "0.00~Max";
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Arial", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new Point(187, 29);
            this.label4.Name = "label4";
            this.label4.Size = new Size(23, 16);
            this.label4.TabIndex = 195;
            this.label4.Text = "Hz";
            this.groupBox1.Controls.Add(this.txtDataAB20);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new Font("Arial Narrow", 10.5f, FontStyle.Italic, GraphicsUnit.Point, 0);
            this.groupBox1.ForeColor = Color.Teal;
            this.groupBox1.Location = new Point(41, 36);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(261, 63);
            this.groupBox1.TabIndex = 186;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Forward operating frequency";
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.Controls.Add(this.slPanel2);
            base.Controls.Add(this.slPanel1);
            base.Font = new Font("Arial Narrow", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.Margin = new Padding(3, 4, 3, 4);
            base.Name = "UC_Fun5_ClogClearance";
            base.Size = new Size(960, 630);
            base.Load += new EventHandler(this.UC_Fun5_ClogClearance_Load);
            base.Click += new EventHandler(this.UC_Fun5_ClogClearance_Load);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.slPanel2.ResumeLayout(false);
            this.skinGroupBox1.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.slPanel1.ResumeLayout(false);
            this.skinGroupBox12.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
