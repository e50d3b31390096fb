/*
 * Reads and writes a drive's automatic sleep and wake settings over Modbus, and shows a live
 * pressure gauge. Three sleep modes each have a group box: terminal-triggered, frequency-based and
 * pressure-based. A box is enabled only while the radio button for its mode is checked. Each box's
 * set button writes a chain of registers on a background task, stops at the first failed write,
 * and reports once on the UI thread. The read button fetches the A9 block, the terminal block, the
 * PA block and P003 in sequence to fill the inputs. A System.Timers.Timer polls range and pressure
 * every 3 s from a pool thread and marshals updates through BeginInvoke; uPressureRange is shared
 * by that poll, the read task and the Enter-key validation handlers.
 */
using Common;
using ModbusCom;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ServoDrive
{
    /// <summary>
    /// Besides uPressureRange and bFirst, the control keeps no device values of its own. Every
    /// parameter lives in the text boxes and radio buttons and is read back from them on each set
    /// click.
    /// </summary>
    public class UC_Fun2_Sleep : UserControl
    {
        private IContainer components;

        /// <summary>
        /// Holds the pressure-mode inputs. It is enabled only while rbDataA901_2 is checked.
        /// </summary>
        private CCWin.SkinControl.SkinGroupBox gbDataA901_2;

        private UserControls.WaterTextBox txtDataA904_2;

        private Label label146;

        private GroupBox groupBox53;

        private UserControls.WaterTextBox txtPressureSleep;

        /// <summary>
        /// Holds the frequency-mode inputs. It is enabled only while rbDataA901_1 is checked.
        /// </summary>
        private CCWin.SkinControl.SkinGroupBox gbDataA901_1;

        private GroupBox groupBox32;

        private UserControls.WaterTextBox txtDataA909_1;

        private Label label86;

        private GroupBox groupBox31;

        private UserControls.WaterTextBox txtDataA907;

        private Label label85;

        private GroupBox groupBox30;

        private UserControls.WaterTextBox txtDataA904_1;

        private Label label84;

        private GroupBox groupBox29;

        private UserControls.WaterTextBox txtDataA902;

        private Label label83;

        /// <summary>
        /// Holds the terminal-mode inputs. Load does not disable it, because rbDataA901_0 starts
        /// checked.
        /// </summary>
        private CCWin.SkinControl.SkinGroupBox gbDataA901_0;

        private CCWin.SkinControl.SkinGroupBox skinGroupBox12;

        /// <summary>
        /// The three mode radios stand for A901 values 0, 1 and 2. The read button maps the first
        /// register of the A9 block onto them, and btnSetDataA9 maps them back.
        /// </summary>
        private RadioButton rbDataA901_2;

        private RadioButton rbDataA901_1;

        private RadioButton rbDataA901_0;

        private CCWin.SkinControl.SkinButton btnGetDataA9;

        /// <summary>
        /// Hidden button: InitializeComponent sets Visible to false. The last Enter handler in each
        /// input chain still calls Focus on it, and its handler writes whichever mode is checked.
        /// </summary>
        private CCWin.SkinControl.SkinButton btnSetDataA9;

        private GroupBox groupBox1;

        /// <summary>
        /// Accepts digits only, so a typed set pressure is a whole number. A value filled in by the
        /// read button can carry decimals.
        /// </summary>
        private UserControls.WaterTextBox txtPressureSet;

        /// <summary>
        /// Shows the set pressure as a percentage of the range, with one decimal.
        /// </summary>
        private Label lblPressureSetPer;

        private Label label3;

        private Label label2;

        /// <summary>
        /// Range text. It is filled from uPressureRange on Load, on the first successful poll and
        /// by the read button. btnSetDataA9 (mode 2) and btnSetDataPA04 send it to the device.
        /// </summary>
        private UserControls.WaterTextBox txtPressureMax;

        private Label label1;

        /// <summary>
        /// Pressure range. It defaults to 10 until a device read replaces it. The poll thread and
        /// the read task write it; the UI handlers read it for validation and percentages. Nothing
        /// locks it.
        /// </summary>
        private ushort uPressureRange = 10;

        /// <summary>
        /// Wake delay for pressure mode. It is filled from the same register as txtDataA909_1.
        /// </summary>
        private UserControls.WaterTextBox txtDataA909_2;

        private Label label13;

        private Label label12;

        private Label label11;

        private GroupBox groupBox2;

        /// <summary>
        /// Wake pressure. The code requires it to be no greater than the set pressure.
        /// </summary>
        private UserControls.WaterTextBox txtAwakenStress;

        /// <summary>
        /// Wake deviation as a percentage of the set pressure, shown by the read button and the
        /// Enter handler of txtAwakenStress.
        /// </summary>
        private Label lblDataA908;

        private Label label9;

        /// <summary>
        /// Sleep deviation as a percentage of the set pressure, shown by the read button and the
        /// Enter handler of txtPressureSleep.
        /// </summary>
        private Label lblDataA903;

        private Label label6;

        private Label label5;

        /// <summary>
        /// Checked means P003 is written as 8; unchecked writes 0. The read button checks it only
        /// when P003 reads back exactly 8.
        /// </summary>
        private CheckBox cbDataP003;

        private CCWin.SkinControl.SkinGroupBox skinGroupBox1;

        /// <summary>
        /// The gauge's MaxValue follows uPressureRange. Its needle moves only for feedback below
        /// that range.
        /// </summary>
        private UserControls.UCMeter ucMeter1;

        /// <summary>
        /// Elapsed runs on a thread-pool thread, not the UI thread, so GetMonitorData must route
        /// every control update through BeginInvoke.
        /// </summary>
        private System.Timers.Timer updateTimer;

        private Label label7;

        /// <summary>
        /// Lets the first successful poll copy the device range into txtPressureMax just once.
        /// Later polls leave the field alone, so a range the user is typing is not overwritten.
        /// </summary>
        private bool bFirst = true;

        private GroupBox groupBox3;

        /// <summary>
        /// The _66 radios (wake group) and _65 radios (sleep group) sit in separate group boxes.
        /// One radio in each group can be checked at once. 66 and 65 are the register values
        /// written and matched per terminal.
        /// </summary>
        private RadioButton rbDataP400_66;

        /// <summary>
        /// The "none" choice for the wake group. A terminal chosen by neither group is written as
        /// 0.
        /// </summary>
        private RadioButton rbDataP4null_66;

        private RadioButton rbDataP407_66;

        private RadioButton rbDataP406_66;

        private RadioButton rbDataP405_66;

        private RadioButton rbDataP404_66;

        private RadioButton rbDataP403_66;

        private RadioButton rbDataP402_66;

        private RadioButton rbDataP401_66;

        private GroupBox groupBox9;

        /// <summary>
        /// The sleep-group radios, one per terminal register P400 to P407. Their labels run S1 to
        /// S8.
        /// </summary>
        private RadioButton rbDataP400_65;

        private RadioButton rbDataP4null_65;

        private RadioButton rbDataP407_65;

        private RadioButton rbDataP406_65;

        private RadioButton rbDataP405_65;

        private RadioButton rbDataP404_65;

        private RadioButton rbDataP403_65;

        private RadioButton rbDataP402_65;

        private RadioButton rbDataP401_65;

        private GroupBox groupBox4;

        private GroupBox groupBox5;

        /// <summary>
        /// Shows the first of the two registers polled from 28687.
        /// </summary>
        private Label lblSetPressure;

        private Label label17;

        private Label label8;

        private Label label19;

        private GroupBox groupBox6;

        private Label label14;

        /// <summary>
        /// Display unit only. It changes the text of the unit labels and is never written to the
        /// device.
        /// </summary>
        private ComboBox cmbDataUnit;

        private Label lblUnit5;

        private GroupBox groupBox7;

        /// <summary>
        /// Shows the second of the two polled registers. The label updates even when the gauge
        /// needle does not.
        /// </summary>
        private Label lblPressureFeedback;

        private Label label15;

        /// <summary>
        /// Shows the range register as the poll last read it.
        /// </summary>
        private Label lblPressureRange;

        private Label lblUnit1;

        private Label lblUnit4;

        private Label lblUnit3;

        private Label lblUnit2;

        private Label lblUnit6;

        /// <summary>
        /// Writes only the range register, from txtPressureMax.
        /// </summary>
        private CCWin.SkinControl.SkinButton btnSetDataPA04;

        /// <summary>
        /// Writes the pressure-mode registers without P003 or PA04.
        /// </summary>
        private CCWin.SkinControl.SkinButton btnSetMode2;

        /// <summary>
        /// Writes the frequency-mode registers, scaled to device units.
        /// </summary>
        private CCWin.SkinControl.SkinButton btnSetMode1;

        /// <summary>
        /// Writes A901 = 0 and then the eight terminal registers.
        /// </summary>
        private CCWin.SkinControl.SkinButton btnP400;

        /// <summary>
        /// Writes only P003, from cbDataP003, on the UI thread.
        /// </summary>
        private CCWin.SkinControl.SkinButton btnSetPID;

        public UC_Fun2_Sleep()
        {
            this.InitializeComponent();
            // The 1000 ms interval is replaced by 3000 ms in Load. A new System.Timers.Timer is
            // disabled, so nothing polls before Load runs.
            this.updateTimer = new System.Timers.Timer(1000.0);
        }

        /// <summary>
        /// Adjusts fonts for high DPI, sets up the timer and the initial enabled state, then starts
        /// the first poll off the UI thread.
        /// </summary>
        private void UC_Fun2_Sleep_Load(object sender, EventArgs e)
        {
            // Shrinks fonts on crowded controls. A DPI above 1 and below 1.7 gets 8 pt; 1.7 and
            // above gets 7 pt; at 1 or below the designer fonts stay. Example: DPI 1.25 gives 8
            // pt.
            if (GlobalVar.DPI > 1f && GlobalVar.DPI < 1.7)
            {
                rbDataA901_0.Font = new Font(rbDataA901_0.Font.Name, 8f, rbDataA901_0.Font.Style);
                rbDataA901_1.Font = new Font(rbDataA901_1.Font.Name, 8f, rbDataA901_1.Font.Style);
                rbDataA901_2.Font = new Font(rbDataA901_2.Font.Name, 8f, rbDataA901_2.Font.Style);
                btnSetPID.Font = new Font(btnSetPID.Font.Name, 8f, btnSetPID.Font.Style);
                btnGetDataA9.Font = new Font(btnGetDataA9.Font.Name, 8f, btnGetDataA9.Font.Style);
                btnP400.Font = new Font(btnP400.Font.Name, 8f, btnP400.Font.Style);
                btnSetMode1.Font = new Font(btnSetMode1.Font.Name, 8f, btnSetMode1.Font.Style);
                btnSetDataPA04.Font = new Font(btnSetDataPA04.Font.Name, 8f, btnSetDataPA04.Font.Style);
                btnSetMode2.Font = new Font(btnSetMode2.Font.Name, 8f, btnSetMode2.Font.Style);
            }
            else if (GlobalVar.DPI >= 1.7)
            {
                rbDataA901_0.Font = new Font(rbDataA901_0.Font.Name, 7f, rbDataA901_0.Font.Style);
                rbDataA901_1.Font = new Font(rbDataA901_1.Font.Name, 7f, rbDataA901_1.Font.Style);
                rbDataA901_2.Font = new Font(rbDataA901_2.Font.Name, 7f, rbDataA901_2.Font.Style);
                btnSetPID.Font = new Font(btnSetPID.Font.Name, 7f, btnSetPID.Font.Style);
                btnGetDataA9.Font = new Font(btnGetDataA9.Font.Name, 7f, btnGetDataA9.Font.Style);
                btnP400.Font = new Font(btnP400.Font.Name, 7f, btnP400.Font.Style);
                btnSetMode1.Font = new Font(btnSetMode1.Font.Name, 7f, btnSetMode1.Font.Style);
                btnSetDataPA04.Font = new Font(btnSetDataPA04.Font.Name, 7f, btnSetDataPA04.Font.Style);
                btnSetMode2.Font = new Font(btnSetMode2.Font.Name, 7f, btnSetMode2.Font.Style);
            }
            // When VFD_P022_HZ is 1, frequencies are shown with one decimal; otherwise with two.
            // This matches the 0.1 or 0.01 scaling in the read button and the ×10 or ×100 in
            // btnSetMode1.
            if (GlobalVar.VFD_P022_HZ == 1)
            {
                txtDataA902.WaterText = "0.0~Max";
                txtDataA907.WaterText = "0.0~Max";
            }
            else
            {
                txtDataA902.WaterText = "0.00~Max";
                txtDataA907.WaterText = "0.00~Max";
            }
            // The handler is attached here rather than in the constructor. The timer stays
            // disabled until the first poll below has finished.
            this.updateTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.OnUpdateTimer);
            this.updateTimer.Interval = 3000.0;
            this.updateTimer.AutoReset = true;
            this.updateTimer.Enabled = false;
            // rbDataA901_0 is checked in InitializeComponent before its CheckedChanged handler is
            // attached, so no handler has run yet. These lines disable the frequency and pressure
            // boxes to match the default mode.
            CCWin.SkinControl.SkinGroupBox skinGroupBox = this.gbDataA901_1;
            bool flag = false;
            this.gbDataA901_2.Enabled = flag;
            skinGroupBox.Enabled = flag;
            // Setting index 0 fires cmbDataUnit_SelectedIndexChanged. That replaces the unit text
            // set in the designer with the first list item on all six labels.
            this.cmbDataUnit.SelectedIndex = 0;
            this.txtPressureMax.Text = this.uPressureRange.ToString();
            this.ucMeter1.MaxValue = Convert.ToDecimal(this.uPressureRange);
            // Sets the same global flag that StartMonitor sets.
            GlobalVar.bDebugMonitor = true;
            // Runs the first poll on a pool thread and enables the timer only after it returns.
            // The first tick cannot overlap it, and the next refresh follows 3 s later.
            Task.Factory.StartNew(delegate ()
            {
                this.GetMonitorData();
                this.updateTimer.Enabled = true;
            });
        }

        /// <summary>
        /// Polls the range and the two pressure registers. It returns silently when no device is
        /// connected, even though the timer keeps firing. Every exception is swallowed, so a failed
        /// poll leaves the display as it was.
        /// </summary>
        private void GetMonitorData()
        {
            if (!GlobalVar.bDeviceConnect)
            {
                return;
            }
            try
            {
                // One register at 64004, the same address that btnSetDataPA04 and the mode-2 set
                // write as PA04.
                ushort[] uDatasPA04 = ModbusCtrl.Instance.ReadDatasRegisters(64004, 1);
                if (uDatasPA04 != null)
                {
                    // The shared range is updated on the pool thread before the UI update is
                    // queued. A validation handler running in between already sees the new value.
                    this.uPressureRange = uDatasPA04[0];
                    base.BeginInvoke((Action)delegate ()
                    {
                        lblPressureRange.Text = this.uPressureRange.ToString();
                        ucMeter1.MaxValue = Convert.ToDecimal(this.uPressureRange);
                        // Copies the range into txtPressureMax only on the first successful poll,
                        // then clears bFirst.
                        if (bFirst)
                        {
                            this.txtPressureMax.Text = this.uPressureRange.ToString();
                            this.bFirst = false;
                        }
                    });
                }
                // A 20 ms pause. The same pause separates consecutive Modbus requests throughout
                // this control, and btnP400 and mode 0 wait 50 ms.
                Thread.Sleep(20);
                // Two registers. Index 0 goes to lblSetPressure and index 1 to lblPressureFeedback
                // and the gauge. A shorter reply skips the update.
                ushort[] uDatasD015 = ModbusCtrl.Instance.ReadDatasRegisters(28687, 2);
                if (uDatasD015 != null && uDatasD015.Length >= 2)
                {
                    // Copied to a local so the queued delegate uses this poll's value.
                    ushort uFeedback = uDatasD015[1];
                    base.BeginInvoke((Action)delegate ()
                    {
                        lblSetPressure.Text = uDatasD015[0].ToString();
                        lblPressureFeedback.Text = uFeedback.ToString();
                        // The needle moves only when feedback is strictly below the range.
                        // Example: with a range of 10 and a feedback of 12, the label shows 12 and
                        // the needle stays where it was.
                        if (uFeedback < this.uPressureRange)
                        {
                            this.ucMeter1.Value = uFeedback;
                        }
                    });
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Raised every 3 s on a pool thread while the timer is enabled (AutoReset is true).
        /// </summary>
        private void OnUpdateTimer(object sender, System.Timers.ElapsedEventArgs e)
        {
            this.GetMonitorData();
        }

        /// <summary>
        /// Resumes polling for a host that stopped it. No poll runs at once; the first update comes
        /// at the next tick.
        /// </summary>
        public void StartMonitor()
        {
            this.updateTimer.Enabled = true;
            GlobalVar.bDebugMonitor = true;
        }

        /// <summary>
        /// Stops the periodic poll and clears the global monitor flag. A poll already running still
        /// finishes.
        /// </summary>
        public void StopMonitor()
        {
            this.updateTimer.Enabled = false;
            GlobalVar.bDebugMonitor = false;
        }

        /// <summary>
        /// Reads every sleep-related parameter in four stages on a background task. A stage runs
        /// only while bFalg is still true. One message box reports the result, and the button stays
        /// disabled until then.
        /// </summary>
        private void btnGetDataA9_Click(object sender, EventArgs e)
        {
            // Without a connection it shows an error and reads nothing.
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("串口未连接成功，请检查串口连接！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Clears the inputs first, so a stage that fails does not leave earlier values looking
            // fresh.
            this.txtDataA902.Text = "";
            this.txtDataA904_1.Text = "";
            this.txtDataA907.Text = "";
            this.txtDataA909_1.Text = "";
            this.txtPressureSet.Text = "";
            this.txtPressureSleep.Text = "";
            this.txtAwakenStress.Text = "";
            this.lblPressureSetPer.Text = "0.0%";
            this.lblDataA903.Text = "0.0%";
            this.lblDataA908.Text = "0.0%";
            this.txtDataA904_2.Text = "";
            this.txtDataA904_2.Text = "";
            // Resets both terminal groups to "none". A terminal whose register is neither 65 nor
            // 66 then shows as unselected.
            this.rbDataP4null_65.Checked = true;
            this.rbDataP4null_66.Checked = true;
            this.btnGetDataA9.Enabled = false;
            try
            {
                Task.Factory.StartNew(delegate ()
                {
                    bool bFalg = true;
                    // Nine registers from 43265, which the log message labels A901 to A909.
                    // Indices 0 to 8 map to A901 to A909 in order.
                    ushort[] uDatasA9 = ModbusCtrl.Instance.ReadDatasRegisters(43265, 9);
                    if (uDatasA9 != null)
                    {
                        // A mode outside 0 to 2 leaves the mode radios as they were.
                        int mode = uDatasA9[0];
                        // A reply shorter than nine values marks the read as failed without a log
                        // entry. All later stages are skipped.
                        if (uDatasA9.Length >= 9)
                        {
                            // Invoke blocks until the UI has updated, so the fields are filled
                            // before the next Modbus request.
                            Invoke((Action)delegate ()
                            {
                                if (mode == 0)
                                {
                                    rbDataA901_0.Checked = true;
                                }
                                else if (mode == 1)
                                {
                                    rbDataA901_1.Checked = true;
                                }
                                else if (mode == 2)
                                {
                                    rbDataA901_2.Checked = true;
                                }
                                // Frequencies are stored in tenths or hundredths. Example: a raw
                                // 500 shows as 50.0 when VFD_P022_HZ is 1, and as 5.00 otherwise.
                                if (GlobalVar.VFD_P022_HZ == 1)
                                {
                                    txtDataA902.Text = ((double)uDatasA9[1] * 0.1).ToString("f1");
                                    txtDataA907.Text = ((double)uDatasA9[6] * 0.1).ToString("f1");
                                }
                                else
                                {
                                    txtDataA902.Text = ((double)uDatasA9[1] * 0.01).ToString("f2");
                                    txtDataA907.Text = ((double)uDatasA9[6] * 0.01).ToString("f2");
                                }
                                // Deviations are stored in tenths of a percent and shown with
                                // default formatting. Example: 125 shows as "12.5%", and 100 as
                                // "10%".
                                lblDataA903.Text = ((double)uDatasA9[2] * 0.1).ToString() + "%";
                                // A904 fills both the frequency-mode and pressure-mode delay
                                // boxes. Indices 4 and 5 of the block are not displayed.
                                txtDataA904_1.Text = ((double)uDatasA9[3] * 0.1).ToString("f1");
                                txtDataA904_2.Text = ((double)uDatasA9[3] * 0.1).ToString("f1");
                                lblDataA908.Text = ((double)uDatasA9[7] * 0.1).ToString() + "%";
                                txtDataA909_1.Text = ((double)uDatasA9[8] * 0.1).ToString("f1");
                                txtDataA909_2.Text = ((double)uDatasA9[8] * 0.1).ToString("f1");
                            });
                        }
                        else
                        {
                            bFalg = false;
                        }
                        if (bFalg)
                        {
                            Thread.Sleep(20);
                            // Eight registers from 62464, one per terminal S1 to S8, in radio
                            // order.
                            ushort[] uDatasP4 = ModbusCtrl.Instance.ReadDatasRegisters(62464, 8);
                            if (uDatasP4 != null)
                            {
                                // A reply shorter than eight values skips the radio update, but
                                // bFalg stays true, so the later stages still run.
                                if (uDatasP4.Length >= 8)
                                {
                                    Invoke((Action)delegate ()
                                    {
                                        // 65 selects the terminal in the sleep group and 66 in the
                                        // wake group. Any other value leaves it on "none".
                                        if (uDatasP4[0] == 65)
                                        {
                                            this.rbDataP400_65.Checked = true;
                                        }
                                        else if (uDatasP4[0] == 66)
                                        {
                                            this.rbDataP400_66.Checked = true;
                                        }
                                        if (uDatasP4[1] == 65)
                                        {
                                            this.rbDataP401_65.Checked = true;
                                        }
                                        else if (uDatasP4[1] == 66)
                                        {
                                            this.rbDataP401_66.Checked = true;
                                        }
                                        if (uDatasP4[2] == 65)
                                        {
                                            this.rbDataP402_65.Checked = true;
                                        }
                                        else if (uDatasP4[2] == 66)
                                        {
                                            this.rbDataP402_66.Checked = true;
                                        }
                                        if (uDatasP4[3] == 65)
                                        {
                                            this.rbDataP403_65.Checked = true;
                                        }
                                        else if (uDatasP4[3] == 66)
                                        {
                                            this.rbDataP403_66.Checked = true;
                                        }
                                        if (uDatasP4[4] == 65)
                                        {
                                            this.rbDataP404_65.Checked = true;
                                        }
                                        else if (uDatasP4[4] == 66)
                                        {
                                            this.rbDataP404_66.Checked = true;
                                        }
                                        if (uDatasP4[5] == 65)
                                        {
                                            this.rbDataP405_65.Checked = true;
                                        }
                                        else if (uDatasP4[5] == 66)
                                        {
                                            this.rbDataP405_66.Checked = true;
                                        }
                                        if (uDatasP4[6] == 65)
                                        {
                                            this.rbDataP406_65.Checked = true;
                                        }
                                        else if (uDatasP4[6] == 66)
                                        {
                                            this.rbDataP406_66.Checked = true;
                                        }
                                        if (uDatasP4[7] == 65)
                                        {
                                            this.rbDataP407_65.Checked = true;
                                        }
                                        else if (uDatasP4[7] == 66)
                                        {
                                            this.rbDataP407_66.Checked = true;
                                        }
                                    });
                                }
                            }
                            else
                            {
                                bFalg = false;
                                MyLog.WriteToLogList("读取S1~S8多功能端子[P400~P407]参数失败！");
                            }
                        }
                        if (bFalg)
                        {
                            Thread.Sleep(20);
                            // Four registers from 64001. Index 0 is the set-point in tenths of a
                            // percent, and index 3 is the range at 64004.
                            ushort[] uDatasPA = ModbusCtrl.Instance.ReadDatasRegisters(64001, 4);
                            if (uDatasPA != null)
                            {
                                // Example: a range of 10 and a raw 455 give 45.5%, so
                                // txtPressureSet shows 10 × 45.5 × 0.01 = 4.55.
                                double dSetPer = (double)uDatasPA[0] * 0.1;
                                ushort uDataPA = uDatasPA[3];
                                // Overwrites the shared range from this read, just as a poll
                                // would.
                                this.uPressureRange = uDataPA;
                                Invoke((Action)delegate ()
                                {
                                    txtPressureMax.Text = uDataPA.ToString();
                                    lblPressureSetPer.Text = dSetPer.ToString() + "%";
                                    txtPressureSet.Text = ((double)uDataPA * dSetPer * 0.01).ToString();
                                });
                            }
                            else
                            {
                                bFalg = false;
                                MyLog.WriteToLogList("读取PID设定值[PA01]参数失败！");
                            }
                        }
                        if (bFalg)
                        {
                            Thread.Sleep(20);
                            // P003 at 61443. The PID box is checked only for the value 8.
                            ushort[] uDatasP003 = ModbusCtrl.Instance.ReadDatasRegisters(61443, 1);
                            if (uDatasP003 != null)
                            {
                                Invoke((Action)delegate ()
                                {
                                    this.cbDataP003.Checked = uDatasP003[0] == 8;
                                });
                            }
                            else
                            {
                                bFalg = false;
                                MyLog.WriteToLogList("读取运行指令通道[P003]参数失败！");
                            }
                        }
                    }
                    else
                    {
                        bFalg = false;
                        MyLog.WriteToLogList("读取自动休眠功能[A901~A909]参数失败！");
                    }
                    // The summary runs on the UI thread and re-enables the read button on both
                    // success and failure.
                    Invoke((Action)delegate ()
                    {
                        if (bFalg)
                        {
                            MessageBox.Show("读取自动休眠功能相关参数成功!", "成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show("读取自动休眠功能相关参数失败!", "失败", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        this.btnGetDataA9.Enabled = true;
                    });
                }).ContinueWith(t =>
                {
                    MyLog.WriteToLogList("读取自动休眠功能相关参数异常" + t.Exception.ToString());
                    BeginInvoke((Action)delegate ()
                    {
                        MessageBox.Show("读取自动休眠功能相关参数失败!", "失败", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.btnGetDataA9.Enabled = true;
                    });
                }, TaskContinuationOptions.OnlyOnFaulted);
            }
            catch
            {
                this.btnGetDataA9.Enabled = true;
            }
        }

        /// <summary>
        /// Writes the registers for whichever mode radio is checked. With no other radio checked,
        /// the mode defaults to 0.
        /// </summary>
        private void btnSetDataA9_Click(object sender, EventArgs e)
        {
            int mode = 0;
            if (this.rbDataA901_1.Checked)
            {
                mode = 1;
            }
            else if (this.rbDataA901_2.Checked)
            {
                mode = 2;
            }
            try
            {
                if (mode == 0)
                {
                    // The sleep and wake radios are in separate groups, so the same terminal (for
                    // example S3) can be checked in both. That case is rejected before the button
                    // is disabled. Both groups left on "none" passes.
                    bool bSameTerminal = false;
                    if (this.rbDataP400_65.Checked && this.rbDataP400_66.Checked)
                    {
                        bSameTerminal = true;
                    }
                    if (this.rbDataP401_65.Checked && this.rbDataP401_66.Checked)
                    {
                        bSameTerminal = true;
                    }
                    if (this.rbDataP402_65.Checked && this.rbDataP402_66.Checked)
                    {
                        bSameTerminal = true;
                    }
                    if (this.rbDataP403_65.Checked && this.rbDataP403_66.Checked)
                    {
                        bSameTerminal = true;
                    }
                    if (this.rbDataP404_65.Checked && this.rbDataP404_66.Checked)
                    {
                        bSameTerminal = true;
                    }
                    if (this.rbDataP405_65.Checked && this.rbDataP405_66.Checked)
                    {
                        bSameTerminal = true;
                    }
                    if (this.rbDataP406_65.Checked && this.rbDataP406_66.Checked)
                    {
                        bSameTerminal = true;
                    }
                    if (this.rbDataP407_65.Checked && this.rbDataP407_66.Checked)
                    {
                        bSameTerminal = true;
                    }
                    if (bSameTerminal)
                    {
                        MessageBox.Show("休眠和唤醒不能选择同一触发端子!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    this.btnSetDataA9.Enabled = false;
                    // Builds one value per terminal: 65 for sleep, 66 for wake, 0 for neither.
                    // Example: sleep on S1 and wake on S4 give [65, 0, 0, 66, 0, 0, 0, 0].
                    ushort[] uDataP4 = new ushort[8];
                    uDataP4[0] = (ushort)(this.rbDataP400_65.Checked ? 65 : (this.rbDataP400_66.Checked ? 66 : 0));
                    uDataP4[1] = (ushort)(this.rbDataP401_65.Checked ? 65 : (this.rbDataP401_66.Checked ? 66 : 0));
                    uDataP4[2] = (ushort)(this.rbDataP402_65.Checked ? 65 : (this.rbDataP402_66.Checked ? 66 : 0));
                    uDataP4[3] = (ushort)(this.rbDataP403_65.Checked ? 65 : (this.rbDataP403_66.Checked ? 66 : 0));
                    uDataP4[4] = (ushort)(this.rbDataP404_65.Checked ? 65 : (this.rbDataP404_66.Checked ? 66 : 0));
                    uDataP4[5] = (ushort)(this.rbDataP405_65.Checked ? 65 : (this.rbDataP405_66.Checked ? 66 : 0));
                    uDataP4[6] = (ushort)(this.rbDataP406_65.Checked ? 65 : (this.rbDataP406_66.Checked ? 66 : 0));
                    uDataP4[7] = (ushort)(this.rbDataP407_65.Checked ? 65 : (this.rbDataP407_66.Checked ? 66 : 0));
                    Task.Factory.StartNew(delegate ()
                    {
                        bool bSucc = true;
                        try
                        {
                            // A901 is set to 0 first. The terminal block is written only if that
                            // succeeds, and after a 50 ms pause.
                            if (ModbusCtrl.Instance.WriteDataOneRegister(43265, 0))
                            {
                                MyLog.WriteToLogList("写入休眠模式[A901]参数值[0]成功！");
                                Thread.Sleep(50);
                                if (ModbusCtrl.Instance.WriteDataRegisters(62464, uDataP4))
                                {
                                    MyLog.WriteToLogList("写入S1~S8多功能端子[P400~P407]参数值成功！");
                                }
                                else
                                {
                                    bSucc = false;
                                    MyLog.WriteToLogList("写入S1~S8多功能端子[P400~P407]参数值失败！");
                                }
                            }
                            else
                            {
                                bSucc = false;
                                MyLog.WriteToLogList("写入休眠模式[A901]参数值失败！");
                            }
                            Invoke((Action)delegate ()
                            {
                                this.btnSetDataA9.Enabled = true;
                                if (bSucc)
                                {
                                    MessageBox.Show("自动休眠参数设置成功!", "成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else
                                {
                                    MessageBox.Show("自动休眠参数设置失败!", "失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                            });
                        }
                        catch
                        {
                            Invoke((Action)delegate ()
                            {
                                this.btnSetDataA9.Enabled = true;
                                MessageBox.Show("设置自动休眠参数[根据端子功能控制休眠和唤醒模式]异常!", "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            });
                        }
                    });
                }
                else if (mode == 1)
                {
                    this.btnSetDataA9.Enabled = false;
                    // The PID box maps to P003 as 8 or 0.
                    ushort uDataP003 = this.cbDataP003.Checked ? ((ushort)8) : ((ushort)0);
                    // A901 = 1 and the A902 start frequency are written together as two
                    // consecutive registers from 43265.
                    ushort[] ulistDataA901 = new ushort[2] { 1, 0 };
                    // A blank field becomes "0", and the "0" is written back into the text box.
                    if (this.txtDataA902.Text.Trim().Length == 0)
                    {
                        this.txtDataA902.Text = "0";
                    }
                    // Convert.ToUInt16 accepts whole numbers only and writes them unscaled. Text
                    // with a '.' throws, and the outer catch re-enables the button without a
                    // message.
                    ulistDataA901[1] = Convert.ToUInt16(this.txtDataA902.Text.Trim());
                    if (this.txtDataA904_1.Text.Trim().Length == 0)
                    {
                        this.txtDataA904_1.Text = "0";
                    }
                    ushort uDataA904 = Convert.ToUInt16(this.txtDataA904_1.Text.Trim());
                    if (this.txtDataA907.Text.Trim().Length == 0)
                    {
                        this.txtDataA907.Text = "0";
                    }
                    ushort uDataA907 = Convert.ToUInt16(this.txtDataA907.Text.Trim());
                    if (this.txtDataA909_1.Text.Trim().Length == 0)
                    {
                        this.txtDataA909_1.Text = "0";
                    }
                    ushort uDataA909 = Convert.ToUInt16(this.txtDataA909_1.Text.Trim());
                    Task.Factory.StartNew(delegate ()
                    {
                        bool bSucc = true;
                        try
                        {
                            // Write order: P003, then A901–A902, A904 at 43268, A907 at 43271 and
                            // A909 at 43273. Each write runs only after the previous one
                            // succeeded.
                            if (ModbusCtrl.Instance.WriteDataOneRegister(61443, uDataP003))
                            {
                                MyLog.WriteToLogList("写入频率源指令选择[P003]参数值成功！");
                            }
                            else
                            {
                                bSucc = false;
                                MyLog.WriteToLogList("写入频率源指令选择[P003]参数值失败！");
                            }
                            if (bSucc)
                            {
                                Thread.Sleep(20);
                                if (ModbusCtrl.Instance.WriteDataRegisters(43265, ulistDataA901))
                                {
                                    MyLog.WriteToLogList("写入休眠模式选择和休眠开始频率[A901~A902]参数值成功！");
                                }
                                else
                                {
                                    bSucc = false;
                                    MyLog.WriteToLogList("写入休眠模式选择和休眠开始频率[A901~A902]参数值失败！");
                                }
                            }
                            if (bSucc)
                            {
                                Thread.Sleep(20);
                                if (ModbusCtrl.Instance.WriteDataOneRegister(43268, uDataA904))
                                {
                                    MyLog.WriteToLogList("写入休眠进入延时时间[A904]参数值成功！");
                                }
                                else
                                {
                                    bSucc = false;
                                    MyLog.WriteToLogList("写入休眠进入延时时间[A904]参数值失败！");
                                }
                            }
                            if (bSucc)
                            {
                                Thread.Sleep(20);
                                if (ModbusCtrl.Instance.WriteDataOneRegister(43271, uDataA907))
                                {
                                    MyLog.WriteToLogList("写入唤醒频率[A907]参数值成功！");
                                }
                                else
                                {
                                    bSucc = false;
                                    MyLog.WriteToLogList("写入唤醒频率[A907]参数值失败！");
                                }
                            }
                            if (bSucc)
                            {
                                Thread.Sleep(20);
                                if (ModbusCtrl.Instance.WriteDataOneRegister(43273, uDataA909))
                                {
                                    MyLog.WriteToLogList("写入唤醒延时时间[A909]参数值成功！");
                                }
                                else
                                {
                                    bSucc = false;
                                    MyLog.WriteToLogList("写入唤醒延时时间[A909]参数值失败！");
                                }
                            }
                            Invoke((Action)delegate ()
                            {
                                this.btnSetDataA9.Enabled = true;
                                if (bSucc)
                                {
                                    MessageBox.Show("自动休眠参数设置成功!", "成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else
                                {
                                    MessageBox.Show("自动休眠参数设置失败!", "失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                            });
                        }
                        catch
                        {
                            Invoke((Action)delegate ()
                            {
                                this.btnSetDataA9.Enabled = true;
                                MessageBox.Show("设置自动休眠参数[根据频率控制变频器休眠和唤醒]异常!", "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            });
                        }
                    });
                }
                else if (mode == 2)
                {
                    // An empty range, set, sleep or wake field shows an error and focuses that
                    // field without writing anything.
                    if (this.txtPressureMax.Text.Trim().Length == 0)
                    {
                        MessageBox.Show("压力表量程值不能为空，请输入!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.txtPressureMax.SelectAll();
                        this.txtPressureMax.Focus();
                        return;
                    }
                    if (this.txtPressureSet.Text.Trim().Length == 0)
                    {
                        MessageBox.Show("压力设定值不能为空，请输入!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.txtPressureSet.SelectAll();
                        this.txtPressureSet.Focus();
                        return;
                    }
                    if (this.txtPressureSleep.Text.Trim().Length == 0)
                    {
                        MessageBox.Show("休眠压力设定值不能为空，请输入!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.txtPressureSleep.SelectAll();
                        this.txtPressureSleep.Focus();
                        return;
                    }
                    if (this.txtAwakenStress.Text.Trim().Length == 0)
                    {
                        MessageBox.Show("唤醒压力设定值不能为空，请输入!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.txtAwakenStress.SelectAll();
                        this.txtAwakenStress.Focus();
                        return;
                    }
                    // Blank delay fields become "0".
                    if (this.txtDataA904_2.Text.Trim().Length == 0)
                    {
                        this.txtDataA904_2.Text = "0";
                    }
                    if (this.txtDataA909_2.Text.Trim().Length == 0)
                    {
                        this.txtDataA909_2.Text = "0";
                    }
                    // The range comes from txtPressureMax here, not from the shared field, and is
                    // written to PA04 as the last step.
                    ushort uMaxPa04 = Convert.ToUInt16(this.txtPressureMax.Text.Trim());
                    double uPressureSet = Convert.ToDouble(this.txtPressureSet.Text.Trim());
                    // The set pressure must not exceed the range and must not be zero, because the
                    // percentages below divide by it.
                    if (uPressureSet > uMaxPa04)
                    {
                        MessageBox.Show("压力设定值不能大于压力表量程，请重新输入!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.txtPressureSet.SelectAll();
                        this.txtPressureSet.Focus();
                        return;
                    }
                    if (uPressureSet == 0)
                    {
                        MessageBox.Show("压力设定值不能为0，请重新输入!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.txtPressureSet.SelectAll();
                        this.txtPressureSet.Focus();
                        return;
                    }
                    // Example: range 10 and set 5 give 50.0%. That is rounded to one decimal and
                    // sent ×10, so PA01 = 500. The cast truncates any remaining fraction.
                    double dSetPer = (double)uPressureSet / uMaxPa04 * 100.0;
                    dSetPer = Math.Round(dSetPer, 1);
                    ushort uDataPA01 = (ushort)(dSetPer * 10.0);
                    double dSleepPressure = Convert.ToDouble(this.txtPressureSleep.Text.Trim());
                    // The sleep pressure must be at least the set pressure, so the sleep deviation
                    // is never negative.
                    if (dSleepPressure < uPressureSet)
                    {
                        MessageBox.Show("休眠压力不能小于设定压力，请重新输入!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.txtPressureSleep.SelectAll();
                        this.txtPressureSleep.Focus();
                        return;
                    }
                    // Example: set 5 and sleep 6 give (6 − 5) / 5 × 100 = 20.0%, sent as 200.
                    double dSleepDeviation = (dSleepPressure - uPressureSet) / uPressureSet * 100.0;
                    dSleepDeviation = Math.Round(dSleepDeviation, 1);
                    double dAwakenPressure = Convert.ToDouble(this.txtAwakenStress.Text.Trim());
                    // The wake pressure must not exceed the set pressure, so the wake deviation is
                    // never negative.
                    if (dAwakenPressure > uPressureSet)
                    {
                        MessageBox.Show("唤醒压力不能大于设定压力，请重新输入!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.txtAwakenStress.SelectAll();
                        this.txtAwakenStress.Focus();
                        return;
                    }
                    // Example: set 5 and wake 4 give (5 − 4) / 5 × 100 = 20.0%, sent as 200.
                    double dAwakenDeviation = (uPressureSet - dAwakenPressure) / uPressureSet * 100.0;
                    dAwakenDeviation = Math.Round(dAwakenDeviation, 1);
                    ushort uDataP003 = this.cbDataP003.Checked ? ((ushort)8) : ((ushort)0);
                    ushort uDataA901 = 2;
                    // Each pair is [deviation × 10, delay] for two consecutive registers. The
                    // delay text is converted as a whole number without scaling.
                    ushort[] uListDataA903 = new ushort[2]
                    {
                    (ushort)(dSleepDeviation * 10.0),
                    Convert.ToUInt16(this.txtDataA904_2.Text.Trim())
                    };
                    ushort[] uListDataA908 = new ushort[2]
                    {
                    (ushort)(dAwakenDeviation * 10.0),
                    Convert.ToUInt16(this.txtDataA909_2.Text.Trim())
                    };
                    this.btnSetDataA9.Enabled = false;
                    Task.Factory.StartNew(delegate ()
                    {
                        bool bSucc = true;
                        try
                        {
                            // Write order: P003, A901 = 2, A903–A904 at 43267, A908–A909 at 43272,
                            // PA01 at 64001, and PA04 at 64004. A failure stops the chain and logs
                            // that step.
                            if (!ModbusCtrl.Instance.WriteDataOneRegister(61443, uDataP003))
                            {
                                bSucc = false;
                                MyLog.WriteToLogList("写入运行指令通道[P003]参数值失败！");
                            }
                            if (bSucc)
                            {
                                Thread.Sleep(20);
                                if (!ModbusCtrl.Instance.WriteDataOneRegister(43265, uDataA901))
                                {
                                    bSucc = false;
                                    MyLog.WriteToLogList("写入休眠模式选择[A901]参数值失败！");
                                }
                            }
                            if (bSucc)
                            {
                                Thread.Sleep(20);
                                if (!ModbusCtrl.Instance.WriteDataRegisters(43267, uListDataA903))
                                {
                                    bSucc = false;
                                    MyLog.WriteToLogList("写入休眠开始偏差和休眠进入延时时间[A903~A904]参数值失败！");
                                }
                            }
                            if (bSucc)
                            {
                                Thread.Sleep(20);
                                if (!ModbusCtrl.Instance.WriteDataRegisters(43272, uListDataA908))
                                {
                                    bSucc = false;
                                    MyLog.WriteToLogList("写入休眠唤醒偏差和唤醒延时时间[A908~A909]参数值失败！");
                                }
                            }
                            if (bSucc)
                            {
                                Thread.Sleep(20);
                                if (!ModbusCtrl.Instance.WriteDataOneRegister(64001, uDataPA01))
                                {
                                    bSucc = false;
                                    MyLog.WriteToLogList("写入PID数值设定值[PA01]参数值失败！");
                                }
                            }
                            if (bSucc)
                            {
                                Thread.Sleep(20);
                                if (!ModbusCtrl.Instance.WriteDataOneRegister(64004, uMaxPa04))
                                {
                                    bSucc = false;
                                    MyLog.WriteToLogList("写入PID给定量程设定值[PA04]参数值失败！");
                                }
                            }
                            Invoke((Action)delegate ()
                            {
                                this.btnSetDataA9.Enabled = true;
                                if (bSucc)
                                {
                                    MessageBox.Show("自动休眠参数设置成功!", "成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else
                                {
                                    MessageBox.Show("自动休眠参数设置失败!", "失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                            });
                        }
                        catch
                        {
                            Invoke((Action)delegate ()
                            {
                                this.btnSetDataA9.Enabled = true;
                                MessageBox.Show("设置自动休眠参数[根据压力控制变频器休眠和唤醒]异常!", "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            });
                        }
                    });
                }
            }
            catch
            {
                this.btnSetDataA9.Enabled = true;
            }
        }

        /// <summary>
        /// Fires on both check and uncheck. Together with the other two handlers, it keeps only the
        /// checked mode's group box enabled.
        /// </summary>
        private void rbDataA901_0_CheckedChanged(object sender, EventArgs e)
        {
            this.gbDataA901_0.Enabled = this.rbDataA901_0.Checked;
        }

        private void rbDataA901_1_CheckedChanged(object sender, EventArgs e)
        {
            this.gbDataA901_1.Enabled = this.rbDataA901_1.Checked;
        }

        /// <summary>
        /// Besides enabling the pressure box, it moves the cursor to the range field, where the
        /// Enter chain for pressure mode begins.
        /// </summary>
        private void rbDataA901_2_CheckedChanged(object sender, EventArgs e)
        {
            this.gbDataA901_2.Enabled = this.rbDataA901_2.Checked;
            if (this.rbDataA901_2.Checked)
            {
                this.txtPressureMax.SelectAll();
                this.txtPressureMax.Focus();
            }
        }

        /// <summary>
        /// Enter moves focus to txtDataA904_1. Otherwise only digits, '.' and backspace are
        /// allowed. Any other key is replaced with character 0, so it is not inserted.
        /// </summary>
        private void txtDataA902_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.txtDataA904_1.SelectAll();
                this.txtDataA904_1.Focus();
            }
            else if (e.KeyChar != '\b' && ((e.KeyChar < '0' && e.KeyChar != '.') || e.KeyChar > '9'))
            {
                e.KeyChar = Convert.ToChar(0);
            }
        }

        /// <summary>
        /// Enter moves on to txtDataA907. Digits, '.' and backspace are allowed.
        /// </summary>
        private void txtDataA904_1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.txtDataA907.SelectAll();
                this.txtDataA907.Focus();
            }
            else if (e.KeyChar != '\b' && ((e.KeyChar < '0' && e.KeyChar != '.') || e.KeyChar > '9'))
            {
                e.KeyChar = Convert.ToChar(0);
            }
        }

        /// <summary>
        /// Enter moves on to txtDataA909_1. The same digit filter is used.
        /// </summary>
        private void txtDataA907_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.txtDataA909_1.SelectAll();
                this.txtDataA909_1.Focus();
            }
            else if (e.KeyChar != '\b' && ((e.KeyChar < '0' && e.KeyChar != '.') || e.KeyChar > '9'))
            {
                e.KeyChar = Convert.ToChar(0);
            }
        }

        /// <summary>
        /// Enter ends the frequency chain on the hidden btnSetDataA9.
        /// </summary>
        private void txtDataA909_1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.btnSetDataA9.Focus();
            }
            else if (e.KeyChar != '\b' && ((e.KeyChar < '0' && e.KeyChar != '.') || e.KeyChar > '9'))
            {
                e.KeyChar = Convert.ToChar(0);
            }
        }

        /// <summary>
        /// Digits and backspace only, with no '.', so the range stays a whole number that the set
        /// handlers can convert to ushort. Enter neither validates nor updates uPressureRange.
        /// </summary>
        private void txtPressureMax_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.txtPressureSet.SelectAll();
                this.txtPressureSet.Focus();
            }
            else if (e.KeyChar != '\b' && (e.KeyChar < '0' || e.KeyChar > '9'))
            {
                e.KeyChar = Convert.ToChar(0);
            }
        }

        /// <summary>
        /// Digits and backspace only. On Enter, the set pressure is checked against the shared
        /// uPressureRange, not the text in txtPressureMax, and the percentage is previewed.
        /// Example: a range of 10 and a set of 4 give "40%".
        /// </summary>
        private void txtPressureSet_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                try
                {
                    double dPressureSet = Convert.ToDouble(this.txtPressureSet.Text.Trim());
                    if (dPressureSet > this.uPressureRange)
                    {
                        MessageBox.Show("压力设定值不能大于压力表量程，请重新输入!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.txtPressureSet.SelectAll();
                        this.txtPressureSet.Focus();
                        // A rejected value returns with focus kept on the field, so the chain does
                        // not advance.
                        return;
                    }
                    if (dPressureSet == 0.0)
                    {
                        MessageBox.Show("压力设定值不能为0，请重新输入!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.txtPressureSet.SelectAll();
                        this.txtPressureSet.Focus();
                        return;
                    }
                    double dSetPer = dPressureSet / this.uPressureRange * 100.0;
                    dSetPer = Math.Round(dSetPer, 1);
                    this.lblPressureSetPer.Text = dSetPer.ToString() + "%";
                }
                catch
                {
                }
                this.txtPressureSleep.SelectAll();
                this.txtPressureSleep.Focus();
            }
            else if (e.KeyChar != '\b' && (e.KeyChar < '0' || e.KeyChar > '9'))
            {
                e.KeyChar = Convert.ToChar(0);
            }
        }

        /// <summary>
        /// On Enter, previews the sleep deviation from the current set and sleep texts. Example:
        /// set 5 and sleep 6 give "20%". Parse errors are swallowed and focus moves on.
        /// </summary>
        private void txtPressureSleep_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                try
                {
                    double dPressureSet = Convert.ToDouble(this.txtPressureSet.Text.Trim());
                    double dSleepPressure = Convert.ToDouble(this.txtPressureSleep.Text.Trim());
                    // The sleep check runs before the zero check, so a zero set pressure with any
                    // sleep pressure of zero or more reaches the zero message.
                    if (dSleepPressure < dPressureSet)
                    {
                        MessageBox.Show("休眠压力不能小于设定压力，请重新输入!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.txtPressureSleep.SelectAll();
                        this.txtPressureSleep.Focus();
                        return;
                    }
                    if (dPressureSet == 0.0)
                    {
                        MessageBox.Show("压力设定值不能为0，请重新输入!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.txtPressureSet.SelectAll();
                        this.txtPressureSet.Focus();
                        return;
                    }
                    double dDeviation = (dSleepPressure - dPressureSet) / dPressureSet * 100.0;
                    dDeviation = Math.Round(dDeviation, 1);
                    this.lblDataA903.Text = dDeviation.ToString() + "%";
                }
                catch
                {
                }
                this.txtAwakenStress.SelectAll();
                this.txtAwakenStress.Focus();
            }
            else if (e.KeyChar != '\b' && ((e.KeyChar < '0' && e.KeyChar != '.') || e.KeyChar > '9'))
            {
                e.KeyChar = Convert.ToChar(0);
            }
        }

        /// <summary>
        /// On Enter, previews the wake deviation (set − wake) / set × 100. Example: set 5 and wake
        /// 4 give "20%". Parse errors are swallowed.
        /// </summary>
        private void txtAwakenStress_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                try
                {
                    double dPressureSet = Convert.ToDouble(this.txtPressureSet.Text.Trim());
                    double dAwakenPressure = Convert.ToDouble(this.txtAwakenStress.Text.Trim());
                    if (dAwakenPressure > dPressureSet)
                    {
                        MessageBox.Show("唤醒压力不能大于设定压力，请重新输入!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.txtAwakenStress.SelectAll();
                        this.txtAwakenStress.Focus();
                        return;
                    }
                    if (dPressureSet == 0.0)
                    {
                        MessageBox.Show("压力设定值不能为0，请重新输入!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.txtPressureSet.SelectAll();
                        this.txtPressureSet.Focus();
                        return;
                    }
                    double dDeviation = (dPressureSet - dAwakenPressure) / dPressureSet * 100.0;
                    dDeviation = Math.Round(dDeviation, 1);
                    this.lblDataA908.Text = dDeviation.ToString() + "%";
                }
                catch
                {
                }
                this.txtDataA904_2.SelectAll();
                this.txtDataA904_2.Focus();
            }
            else if (e.KeyChar != '\b' && ((e.KeyChar < '0' && e.KeyChar != '.') || e.KeyChar > '9'))
            {
                e.KeyChar = Convert.ToChar(0);
            }
        }

        /// <summary>
        /// Enter moves to the wake delay. Digits, '.' and backspace are allowed.
        /// </summary>
        private void txtDataA904_2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.txtDataA909_2.SelectAll();
                this.txtDataA909_2.Focus();
            }
            else if (e.KeyChar != '\b' && ((e.KeyChar < '0' && e.KeyChar != '.') || e.KeyChar > '9'))
            {
                e.KeyChar = Convert.ToChar(0);
            }
        }

        /// <summary>
        /// Enter ends the pressure chain on the hidden btnSetDataA9.
        /// </summary>
        private void txtDataA909_2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.btnSetDataA9.Focus();
            }
            else if (e.KeyChar != '\b' && ((e.KeyChar < '0' && e.KeyChar != '.') || e.KeyChar > '9'))
            {
                e.KeyChar = Convert.ToChar(0);
            }
        }

        /// <summary>
        /// Copies the selected unit to the first three unit labels only.
        /// </summary>
        private void cmbDataAA17H_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.lblUnit1.Text = this.cmbDataUnit.Text;
            this.lblUnit2.Text = this.cmbDataUnit.Text;
            this.lblUnit3.Text = this.cmbDataUnit.Text;
        }

        /// <summary>
        /// Writes P003 synchronously on the UI thread, so the form waits for the Modbus reply. The
        /// button is re-enabled on every path because the catch handles any exception.
        /// </summary>
        private void btnSetPID_Click(object sender, EventArgs e)
        {
            this.btnSetPID.Enabled = false;
            try
            {
                ushort uDataP003 = this.cbDataP003.Checked ? ((ushort)8) : ((ushort)0);
                if (ModbusCtrl.Instance.WriteDataOneRegister(61443, uDataP003))
                {
                    MessageBox.Show("频率源选择值设置成功！", "成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MyLog.WriteToLogList($"频率源选择值{uDataP003}设置失败！");
                    MessageBox.Show("频率源选择值设置失败！", "失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception ex)
            {
                MyLog.WriteToLogList("设置频率源指令选择异常" + ex.ToString());
                MessageBox.Show("设置频率源指令选择异常！", "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            this.btnSetPID.Enabled = true;
        }

        private void btnSetDataPA04_Click(object sender, EventArgs e)
        {
            this.btnSetDataPA04.Enabled = false;
            // A blank range falls back to "10", the same default as uPressureRange.
            if (this.txtPressureMax.Text.Trim().Length == 0)
            {
                this.txtPressureMax.Text = "10";
            }
            try
            {
                // Text above 65535 makes Convert.ToUInt16 throw, and the catch below reports it.
                ushort uMaxPa04 = Convert.ToUInt16(this.txtPressureMax.Text.Trim());
                // The shared range is not changed here. The next poll reads register 64004 back
                // and updates the label and the gauge, but not txtPressureMax, once bFirst is
                // cleared.
                if (ModbusCtrl.Instance.WriteDataOneRegister(64004, uMaxPa04))
                {
                    MessageBox.Show("压力量程值设置成功！", "成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MyLog.WriteToLogList($"压力量程值{uMaxPa04}设置失败！");
                    MessageBox.Show("压力量程值设置失败！", "失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception ex)
            {
                MyLog.WriteToLogList("设置压力量程值异常" + ex.ToString());
                MessageBox.Show("设置压力量程值异常！", "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            this.btnSetDataPA04.Enabled = true;
        }

        /// <summary>
        /// Writes only the terminal mode. It runs the same duplicate-terminal check and builds the
        /// same 65/66/0 array as mode 0 of btnSetDataA9, but logs only failures. Its outer catch is
        /// empty.
        /// </summary>
        private void btnP400_Click(object sender, EventArgs e)
        {
            try
            {
                bool bSameTerminal = false;
                if (this.rbDataP400_65.Checked && this.rbDataP400_66.Checked)
                {
                    bSameTerminal = true;
                }
                if (this.rbDataP401_65.Checked && this.rbDataP401_66.Checked)
                {
                    bSameTerminal = true;
                }
                if (this.rbDataP402_65.Checked && this.rbDataP402_66.Checked)
                {
                    bSameTerminal = true;
                }
                if (this.rbDataP403_65.Checked && this.rbDataP403_66.Checked)
                {
                    bSameTerminal = true;
                }
                if (this.rbDataP404_65.Checked && this.rbDataP404_66.Checked)
                {
                    bSameTerminal = true;
                }
                if (this.rbDataP405_65.Checked && this.rbDataP405_66.Checked)
                {
                    bSameTerminal = true;
                }
                if (this.rbDataP406_65.Checked && this.rbDataP406_66.Checked)
                {
                    bSameTerminal = true;
                }
                if (this.rbDataP407_65.Checked && this.rbDataP407_66.Checked)
                {
                    bSameTerminal = true;
                }
                if (bSameTerminal)
                {
                    MessageBox.Show("休眠和唤醒不能选择同一触发端子!", "失败", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                this.btnP400.Enabled = false;
                ushort[] uDataP4 = new ushort[8];
                uDataP4[0] = (ushort)(this.rbDataP400_65.Checked ? 65 : (this.rbDataP400_66.Checked ? 66 : 0));
                uDataP4[1] = (ushort)(this.rbDataP401_65.Checked ? 65 : (this.rbDataP401_66.Checked ? 66 : 0));
                uDataP4[2] = (ushort)(this.rbDataP402_65.Checked ? 65 : (this.rbDataP402_66.Checked ? 66 : 0));
                uDataP4[3] = (ushort)(this.rbDataP403_65.Checked ? 65 : (this.rbDataP403_66.Checked ? 66 : 0));
                uDataP4[4] = (ushort)(this.rbDataP404_65.Checked ? 65 : (this.rbDataP404_66.Checked ? 66 : 0));
                uDataP4[5] = (ushort)(this.rbDataP405_65.Checked ? 65 : (this.rbDataP405_66.Checked ? 66 : 0));
                uDataP4[6] = (ushort)(this.rbDataP406_65.Checked ? 65 : (this.rbDataP406_66.Checked ? 66 : 0));
                uDataP4[7] = (ushort)(this.rbDataP407_65.Checked ? 65 : (this.rbDataP407_66.Checked ? 66 : 0));
                Task.Factory.StartNew(delegate ()
                {
                    bool bSucc = true;
                    try
                    {
                        // A901 is set to 0 before the terminal block is written, with a 50 ms
                        // pause between the two writes.
                        if (ModbusCtrl.Instance.WriteDataOneRegister(43265, 0))
                        {
                            Thread.Sleep(50);
                            if (!ModbusCtrl.Instance.WriteDataRegisters(62464, uDataP4))
                            {
                                bSucc = false;
                                MyLog.WriteToLogList("写入S1~S8多功能端子[P400~P407]参数值失败！");
                            }
                        }
                        else
                        {
                            bSucc = false;
                            MyLog.WriteToLogList("写入休眠模式[A901]参数值失败！");
                        }
                        Invoke((Action)delegate ()
                        {
                            this.btnP400.Enabled = true;
                            if (bSucc)
                            {
                                MessageBox.Show("自动休眠参数设置成功!", "成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBox.Show("自动休眠参数设置失败!", "失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        });
                    }
                    catch
                    {
                        Invoke((Action)delegate ()
                        {
                            this.btnP400.Enabled = true;
                            MessageBox.Show("设置自动休眠参数[根据端子功能控制休眠和唤醒模式]异常!", "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        });
                    }
                });
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the frequency-mode registers from text, scaled to device units. It does not write
        /// P003. Blank fields are filled with a zero placeholder first.
        /// </summary>
        private void btnSetMode1_Click(object sender, EventArgs e)
        {
            try
            {
                this.btnSetMode1.Enabled = false;
                ushort[] ulistDataA901 = new ushort[2] { 1, 0 };
                if (this.txtDataA902.Text.Trim().Length == 0)
                {
                    this.txtDataA902.Text = "0.00";
                }
                if (GlobalVar.VFD_P022_HZ == 1)
                {
                    // The start frequency is scaled ×10 when VFD_P022_HZ is 1 and ×100 otherwise.
                    // Example: "12.5" becomes 125 or 1250. Convert.ToUInt16(float) rounds to the
                    // nearest integer and throws above 65535.
                    ulistDataA901[1] = Convert.ToUInt16(float.Parse(this.txtDataA902.Text.Trim()) * 10f);
                }
                else
                {
                    ulistDataA901[1] = Convert.ToUInt16(float.Parse(this.txtDataA902.Text.Trim()) * 100f);
                }
                if (this.txtDataA904_1.Text.Trim().Length == 0)
                {
                    this.txtDataA904_1.Text = "0.0";
                }
                // Delays are stored in tenths of a second. Example: "3600.0" becomes 36000, which
                // still fits a ushort.
                ushort uDataA904 = Convert.ToUInt16(float.Parse(this.txtDataA904_1.Text.Trim()) * 10f);
                if (this.txtDataA907.Text.Trim().Length == 0)
                {
                    this.txtDataA907.Text = "0.00";
                }
                ushort uDataA907 = 0;
                if (GlobalVar.VFD_P022_HZ == 1)
                {
                    // The wake frequency uses the same ×10 or ×100 scaling as the start frequency.
                    uDataA907 = Convert.ToUInt16(float.Parse(this.txtDataA907.Text.Trim()) * 10f);
                }
                else
                {
                    uDataA907 = Convert.ToUInt16(float.Parse(this.txtDataA907.Text.Trim()) * 100f);
                }
                if (this.txtDataA909_1.Text.Trim().Length == 0)
                {
                    this.txtDataA909_1.Text = "0.0";
                }
                ushort uDataA909 = Convert.ToUInt16(float.Parse(this.txtDataA909_1.Text.Trim()) * 10f);
                Task.Factory.StartNew(delegate ()
                {
                    bool bSucc = true;
                    try
                    {
                        // Write order: A901 = 1 with A902, then A904, A907 and A909, with 20 ms
                        // pauses. The chain stops at the first failure and logs that step.
                        if (!ModbusCtrl.Instance.WriteDataRegisters(43265, ulistDataA901))
                        {
                            bSucc = false;
                            MyLog.WriteToLogList("写入休眠模式选择和休眠开始频率[A901~A902]参数值失败！");
                        }
                        if (bSucc)
                        {
                            Thread.Sleep(20);
                            if (!ModbusCtrl.Instance.WriteDataOneRegister(43268, uDataA904))
                            {
                                bSucc = false;
                                MyLog.WriteToLogList("写入休眠进入延时时间[A904]参数值失败！");
                            }
                        }
                        if (bSucc)
                        {
                            Thread.Sleep(20);
                            if (!ModbusCtrl.Instance.WriteDataOneRegister(43271, uDataA907))
                            {
                                bSucc = false;
                                MyLog.WriteToLogList("写入唤醒频率[A907]参数值失败！");
                            }
                        }
                        if (bSucc)
                        {
                            Thread.Sleep(20);
                            if (!ModbusCtrl.Instance.WriteDataOneRegister(43273, uDataA909))
                            {
                                bSucc = false;
                                MyLog.WriteToLogList("写入唤醒延时时间[A909]参数值失败！");
                            }
                        }
                        Invoke((Action)delegate ()
                        {
                            this.btnSetMode1.Enabled = true;
                            if (bSucc)
                            {
                                MessageBox.Show("自动休眠参数设置成功!", "成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBox.Show("自动休眠参数设置失败!", "失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        });
                    }
                    catch
                    {
                        Invoke((Action)delegate ()
                        {
                            this.btnSetMode1.Enabled = true;
                            MessageBox.Show("设置自动休眠参数[根据频率控制变频器休眠和唤醒]异常!", "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        });
                    }
                });
            }
            catch
            {
                this.btnSetMode1.Enabled = true;
                MessageBox.Show("设置自动休眠参数[根据频率控制变频器休眠和唤醒]异常!", "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Writes the pressure-mode registers: A901 = 2, A903–A904, A908–A909 and PA01. It does not
        /// write P003 or PA04. Validation uses the shared uPressureRange rather than the
        /// txtPressureMax text.
        /// </summary>
        private void btnSetMode2_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.txtPressureMax.Text.Trim().Length == 0)
                {
                    MessageBox.Show("压力表量程值不能为空，请输入!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.txtPressureMax.SelectAll();
                    this.txtPressureMax.Focus();
                    return;
                }
                if (this.txtPressureSet.Text.Trim().Length == 0)
                {
                    MessageBox.Show("压力设定值不能为空，请输入!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.txtPressureSet.SelectAll();
                    this.txtPressureSet.Focus();
                    return;
                }
                if (this.txtPressureSleep.Text.Trim().Length == 0)
                {
                    MessageBox.Show("休眠压力设定值不能为空，请输入!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.txtPressureSleep.SelectAll();
                    this.txtPressureSleep.Focus();
                    return;
                }
                if (this.txtAwakenStress.Text.Trim().Length == 0)
                {
                    MessageBox.Show("唤醒压力设定值不能为空，请输入!", "失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.txtAwakenStress.SelectAll();
                    this.txtAwakenStress.Focus();
                    return;
                }
                if (this.txtDataA904_2.Text.Trim().Length == 0)
                {
                    this.txtDataA904_2.Text = "0.0";
                }
                if (this.txtDataA909_2.Text.Trim().Length == 0)
                {
                    this.txtDataA909_2.Text = "0.0";
                }
                // The set pressure must not exceed uPressureRange and must not be zero, because
                // the percentages divide by it.
                double uPressureSet = Convert.ToDouble(this.txtPressureSet.Text.Trim());
                if (uPressureSet > this.uPressureRange)
                {
                    MessageBox.Show("压力设定值不能大于压力表量程，请重新输入!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.txtPressureSet.SelectAll();
                    this.txtPressureSet.Focus();
                    return;
                }
                if (uPressureSet == 0)
                {
                    MessageBox.Show("压力设定值不能为0，请重新输入!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.txtPressureSet.SelectAll();
                    this.txtPressureSet.Focus();
                    return;
                }
                // Example: with a range of 10 and a set of 5, PA01 = round(50.0, 1) × 10 = 500.
                double dSetPer = (double)uPressureSet / this.uPressureRange * 100.0;
                dSetPer = Math.Round(dSetPer, 1);
                ushort uDataPA01 = (ushort)(dSetPer * 10.0);
                double dSleepPressure = Convert.ToDouble(this.txtPressureSleep.Text.Trim());
                if (dSleepPressure < uPressureSet)
                {
                    MessageBox.Show("休眠压力不能小于设定压力，请重新输入!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.txtPressureSleep.SelectAll();
                    this.txtPressureSleep.Focus();
                    return;
                }
                double dSleepDeviation = (dSleepPressure - uPressureSet) / uPressureSet * 100.0;
                dSleepDeviation = Math.Round(dSleepDeviation, 1);
                double dAwakenPressure = Convert.ToDouble(this.txtAwakenStress.Text.Trim());
                if (dAwakenPressure > uPressureSet)
                {
                    MessageBox.Show("唤醒压力不能大于设定压力，请重新输入!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.txtAwakenStress.SelectAll();
                    this.txtAwakenStress.Focus();
                    return;
                }
                double dAwakenDeviation = (uPressureSet - dAwakenPressure) / uPressureSet * 100.0;
                dAwakenDeviation = Math.Round(dAwakenDeviation, 1);
                ushort uDataA901 = 2;
                // Delays are scaled ×10 here. Example: "2.5" s becomes 25 in the second register
                // of each pair. The deviations are sent ×10, as in mode 2 of btnSetDataA9.
                ushort[] uListDataA903 = new ushort[2]
                {
                (ushort)(dSleepDeviation * 10.0),
                Convert.ToUInt16(float.Parse(this.txtDataA904_2.Text.Trim()) * 10f)
                };
                ushort[] uListDataA908 = new ushort[2]
                {
                (ushort)(dAwakenDeviation * 10.0),
                Convert.ToUInt16(float.Parse(this.txtDataA909_2.Text.Trim()) * 10f)
                };
                this.btnSetDataA9.Enabled = false;
                Task.Factory.StartNew(delegate ()
                {
                    bool bSucc = true;
                    try
                    {
                        if (!ModbusCtrl.Instance.WriteDataOneRegister(43265, uDataA901))
                        {
                            bSucc = false;
                            MyLog.WriteToLogList("写入休眠模式选择[A901]参数值失败！");
                        }
                        if (bSucc)
                        {
                            Thread.Sleep(20);
                            if (!ModbusCtrl.Instance.WriteDataRegisters(43267, uListDataA903))
                            {
                                bSucc = false;
                                MyLog.WriteToLogList("写入休眠开始偏差和休眠进入延时时间[A903~A904]参数值失败！");
                            }
                        }
                        if (bSucc)
                        {
                            Thread.Sleep(20);
                            if (!ModbusCtrl.Instance.WriteDataRegisters(43272, uListDataA908))
                            {
                                bSucc = false;
                                MyLog.WriteToLogList("写入休眠唤醒偏差和唤醒延时时间[A908~A909]参数值失败！");
                            }
                        }
                        if (bSucc)
                        {
                            Thread.Sleep(20);
                            if (!ModbusCtrl.Instance.WriteDataOneRegister(64001, uDataPA01))
                            {
                                bSucc = false;
                                MyLog.WriteToLogList("写入PID数值设定值[PA01]参数值失败！");
                            }
                        }
                        Invoke((Action)delegate ()
                        {
                            this.btnSetDataA9.Enabled = true;
                            if (bSucc)
                            {
                                MessageBox.Show("自动休眠参数设置成功!", "成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBox.Show("自动休眠参数设置失败!", "失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        });
                    }
                    catch
                    {
                        Invoke((Action)delegate ()
                        {
                            this.btnSetDataA9.Enabled = true;
                            MessageBox.Show("设置自动休眠参数[根据压力控制变频器休眠和唤醒]异常!", "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        });
                    }
                });
            }
            catch
            {
            }
        }

        /// <summary>
        /// Display only: copies the selected unit to all six unit labels. Load fires it by setting
        /// SelectedIndex to 0.
        /// </summary>
        private void cmbDataUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.lblUnit1.Text = this.cmbDataUnit.Text;
            this.lblUnit2.Text = this.cmbDataUnit.Text;
            this.lblUnit3.Text = this.cmbDataUnit.Text;
            this.lblUnit4.Text = this.cmbDataUnit.Text;
            this.lblUnit5.Text = this.cmbDataUnit.Text;
            this.lblUnit6.Text = this.cmbDataUnit.Text;
        }

        /// <summary>
        /// Disposes the designer container along with the control.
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
        /// Creates and lays out the controls and attaches their handlers. The first mode radio,
        /// both "none" terminal radios and the PID box start checked. The gauge starts at 0 to 100,
        /// which Load replaces with the range, and btnSetDataA9 starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbDataA901_2 = new CCWin.SkinControl.SkinGroupBox();
            this.btnSetMode2 = new CCWin.SkinControl.SkinButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.txtDataA909_2 = new UserControls.WaterTextBox();
            this.txtDataA904_2 = new UserControls.WaterTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label146 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.lblPressureFeedback = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lblPressureRange = new System.Windows.Forms.Label();
            this.lblSetPressure = new System.Windows.Forms.Label();
            this.lblUnit3 = new System.Windows.Forms.Label();
            this.lblUnit2 = new System.Windows.Forms.Label();
            this.lblUnit1 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.btnSetDataPA04 = new CCWin.SkinControl.SkinButton();
            this.cmbDataUnit = new System.Windows.Forms.ComboBox();
            this.txtPressureMax = new UserControls.WaterTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ucMeter1 = new UserControls.UCMeter();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtAwakenStress = new UserControls.WaterTextBox();
            this.lblDataA908 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblUnit6 = new System.Windows.Forms.Label();
            this.groupBox53 = new System.Windows.Forms.GroupBox();
            this.txtPressureSleep = new UserControls.WaterTextBox();
            this.lblDataA903 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblUnit5 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtPressureSet = new UserControls.WaterTextBox();
            this.lblPressureSetPer = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblUnit4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.gbDataA901_1 = new CCWin.SkinControl.SkinGroupBox();
            this.btnSetMode1 = new CCWin.SkinControl.SkinButton();
            this.groupBox32 = new System.Windows.Forms.GroupBox();
            this.txtDataA909_1 = new UserControls.WaterTextBox();
            this.label86 = new System.Windows.Forms.Label();
            this.groupBox31 = new System.Windows.Forms.GroupBox();
            this.txtDataA907 = new UserControls.WaterTextBox();
            this.label85 = new System.Windows.Forms.Label();
            this.groupBox30 = new System.Windows.Forms.GroupBox();
            this.txtDataA904_1 = new UserControls.WaterTextBox();
            this.label84 = new System.Windows.Forms.Label();
            this.groupBox29 = new System.Windows.Forms.GroupBox();
            this.txtDataA902 = new UserControls.WaterTextBox();
            this.label83 = new System.Windows.Forms.Label();
            this.gbDataA901_0 = new CCWin.SkinControl.SkinGroupBox();
            this.btnP400 = new CCWin.SkinControl.SkinButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbDataP400_66 = new System.Windows.Forms.RadioButton();
            this.rbDataP4null_66 = new System.Windows.Forms.RadioButton();
            this.rbDataP407_66 = new System.Windows.Forms.RadioButton();
            this.rbDataP406_66 = new System.Windows.Forms.RadioButton();
            this.rbDataP405_66 = new System.Windows.Forms.RadioButton();
            this.rbDataP404_66 = new System.Windows.Forms.RadioButton();
            this.rbDataP403_66 = new System.Windows.Forms.RadioButton();
            this.rbDataP402_66 = new System.Windows.Forms.RadioButton();
            this.rbDataP401_66 = new System.Windows.Forms.RadioButton();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.rbDataP400_65 = new System.Windows.Forms.RadioButton();
            this.rbDataP4null_65 = new System.Windows.Forms.RadioButton();
            this.rbDataP407_65 = new System.Windows.Forms.RadioButton();
            this.rbDataP406_65 = new System.Windows.Forms.RadioButton();
            this.rbDataP405_65 = new System.Windows.Forms.RadioButton();
            this.rbDataP404_65 = new System.Windows.Forms.RadioButton();
            this.rbDataP403_65 = new System.Windows.Forms.RadioButton();
            this.rbDataP402_65 = new System.Windows.Forms.RadioButton();
            this.rbDataP401_65 = new System.Windows.Forms.RadioButton();
            this.skinGroupBox12 = new CCWin.SkinControl.SkinGroupBox();
            this.rbDataA901_2 = new System.Windows.Forms.RadioButton();
            this.rbDataA901_1 = new System.Windows.Forms.RadioButton();
            this.rbDataA901_0 = new System.Windows.Forms.RadioButton();
            this.btnGetDataA9 = new CCWin.SkinControl.SkinButton();
            this.btnSetDataA9 = new CCWin.SkinControl.SkinButton();
            this.cbDataP003 = new System.Windows.Forms.CheckBox();
            this.skinGroupBox1 = new CCWin.SkinControl.SkinGroupBox();
            this.btnSetPID = new CCWin.SkinControl.SkinButton();
            this.gbDataA901_2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox53.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbDataA901_1.SuspendLayout();
            this.groupBox32.SuspendLayout();
            this.groupBox31.SuspendLayout();
            this.groupBox30.SuspendLayout();
            this.groupBox29.SuspendLayout();
            this.gbDataA901_0.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.skinGroupBox12.SuspendLayout();
            this.skinGroupBox1.SuspendLayout();
            this.SuspendLayout();
            //
            // gbDataA901_2
            //
            this.gbDataA901_2.BackColor = System.Drawing.Color.Transparent;
            this.gbDataA901_2.BorderColor = System.Drawing.Color.SlateGray;
            this.gbDataA901_2.Controls.Add(this.btnSetMode2);
            this.gbDataA901_2.Controls.Add(this.groupBox5);
            this.gbDataA901_2.Controls.Add(this.groupBox4);
            this.gbDataA901_2.Controls.Add(this.groupBox2);
            this.gbDataA901_2.Controls.Add(this.groupBox53);
            this.gbDataA901_2.Controls.Add(this.groupBox1);
            this.gbDataA901_2.Controls.Add(this.label7);
            this.gbDataA901_2.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.gbDataA901_2.ForeColor = System.Drawing.Color.LightGray;
            this.gbDataA901_2.Location = new System.Drawing.Point(22, 370);
            this.gbDataA901_2.Name = "gbDataA901_2";
            this.gbDataA901_2.Radius = 20;
            this.gbDataA901_2.RectBackColor = System.Drawing.Color.Transparent;
            this.gbDataA901_2.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.gbDataA901_2.Size = new System.Drawing.Size(849, 342);
            this.gbDataA901_2.TabIndex = 193;
            this.gbDataA901_2.TabStop = false;
            this.gbDataA901_2.Text = "压力控制休眠参数";
            this.gbDataA901_2.TitleBorderColor = System.Drawing.Color.SlateGray;
            this.gbDataA901_2.TitleRectBackColor = System.Drawing.Color.FromArgb(26, 29, 75);
            this.gbDataA901_2.TitleRoundStyle = CCWin.SkinClass.RoundStyle.All;
            //
            // btnSetMode2
            //
            this.btnSetMode2.BackColor = System.Drawing.Color.Transparent;
            this.btnSetMode2.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnSetMode2.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnSetMode2.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSetMode2.DownBack = null;
            this.btnSetMode2.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, (byte)0x86);
            this.btnSetMode2.ForeColor = System.Drawing.Color.White;
            this.btnSetMode2.Location = new System.Drawing.Point(778, 263);
            this.btnSetMode2.MouseBack = null;
            this.btnSetMode2.MouseBaseColor = System.Drawing.Color.Silver;
            this.btnSetMode2.Name = "btnSetMode2";
            this.btnSetMode2.NormlBack = null;
            this.btnSetMode2.Radius = 10;
            this.btnSetMode2.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnSetMode2.Size = new System.Drawing.Size(58, 34);
            this.btnSetMode2.TabIndex = 195;
            this.btnSetMode2.Text = "设置";
            this.btnSetMode2.UseVisualStyleBackColor = false;
            this.btnSetMode2.Click += new System.EventHandler(this.btnSetMode2_Click);
            //
            // groupBox5
            //
            this.groupBox5.Controls.Add(this.txtDataA909_2);
            this.groupBox5.Controls.Add(this.txtDataA904_2);
            this.groupBox5.Controls.Add(this.label11);
            this.groupBox5.Controls.Add(this.label13);
            this.groupBox5.Controls.Add(this.label12);
            this.groupBox5.Controls.Add(this.label146);
            this.groupBox5.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Italic, GraphicsUnit.Point, (byte)0x86);
            this.groupBox5.ForeColor = System.Drawing.Color.Teal;
            this.groupBox5.Location = new System.Drawing.Point(566, 220);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(200, 94);
            this.groupBox5.TabIndex = 197;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "延时时间设定";
            //
            // txtDataA909_2
            //
            this.txtDataA909_2.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, (byte)0x86);
            this.txtDataA909_2.ForeColor = System.Drawing.Color.Black;
            this.txtDataA909_2.Location = new System.Drawing.Point(82, 54);
            this.txtDataA909_2.Name = "txtDataA909_2";
            this.txtDataA909_2.Size = new System.Drawing.Size(90, 26);
            this.txtDataA909_2.TabIndex = 194;
            this.txtDataA909_2.TabStop = false;
            this.txtDataA909_2.WaterFont = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Italic, GraphicsUnit.Point, (byte)0x86);
            this.txtDataA909_2.WaterText = "0.0~3600.0";
            this.txtDataA909_2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDataA909_2_KeyPress);
            //
            // txtDataA904_2
            //
            this.txtDataA904_2.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, (byte)0x86);
            this.txtDataA904_2.ForeColor = System.Drawing.Color.Black;
            this.txtDataA904_2.Location = new System.Drawing.Point(82, 22);
            this.txtDataA904_2.Name = "txtDataA904_2";
            this.txtDataA904_2.Size = new System.Drawing.Size(90, 26);
            this.txtDataA904_2.TabIndex = 194;
            this.txtDataA904_2.TabStop = false;
            this.txtDataA904_2.WaterFont = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Italic, GraphicsUnit.Point, (byte)0x86);
            this.txtDataA904_2.WaterText = "0.0~3600.0";
            this.txtDataA904_2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDataA904_2_KeyPress);
            //
            // label11
            //
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(4, 25);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(79, 20);
            this.label11.TabIndex = 195;
            this.label11.Text = "休眠进入：";
            //
            // label13
            //
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(179, 56);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(15, 20);
            this.label13.TabIndex = 195;
            this.label13.Text = "s";
            //
            // label12
            //
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(4, 57);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(79, 20);
            this.label12.TabIndex = 195;
            this.label12.Text = "唤醒延时：";
            //
            // label146
            //
            this.label146.AutoSize = true;
            this.label146.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.label146.ForeColor = System.Drawing.Color.Black;
            this.label146.Location = new System.Drawing.Point(178, 23);
            this.label146.Name = "label146";
            this.label146.Size = new System.Drawing.Size(15, 20);
            this.label146.TabIndex = 195;
            this.label146.Text = "s";
            //
            // groupBox4
            //
            this.groupBox4.Controls.Add(this.groupBox7);
            this.groupBox4.Controls.Add(this.groupBox6);
            this.groupBox4.Controls.Add(this.ucMeter1);
            this.groupBox4.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Italic, GraphicsUnit.Point, (byte)0x86);
            this.groupBox4.ForeColor = System.Drawing.Color.Teal;
            this.groupBox4.Location = new System.Drawing.Point(12, 17);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(824, 200);
            this.groupBox4.TabIndex = 196;
            this.groupBox4.TabStop = false;
            //
            // groupBox7
            //
            this.groupBox7.Controls.Add(this.lblPressureFeedback);
            this.groupBox7.Controls.Add(this.label15);
            this.groupBox7.Controls.Add(this.lblPressureRange);
            this.groupBox7.Controls.Add(this.lblSetPressure);
            this.groupBox7.Controls.Add(this.lblUnit3);
            this.groupBox7.Controls.Add(this.lblUnit2);
            this.groupBox7.Controls.Add(this.lblUnit1);
            this.groupBox7.Controls.Add(this.label17);
            this.groupBox7.Controls.Add(this.label19);
            this.groupBox7.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Italic, GraphicsUnit.Point, (byte)0x86);
            this.groupBox7.ForeColor = System.Drawing.Color.Teal;
            this.groupBox7.Location = new System.Drawing.Point(535, 25);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(261, 154);
            this.groupBox7.TabIndex = 201;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "压力反馈";
            //
            // lblPressureFeedback
            //
            this.lblPressureFeedback.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPressureFeedback.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.lblPressureFeedback.ForeColor = System.Drawing.Color.Black;
            this.lblPressureFeedback.Location = new System.Drawing.Point(80, 108);
            this.lblPressureFeedback.Name = "lblPressureFeedback";
            this.lblPressureFeedback.Size = new System.Drawing.Size(95, 32);
            this.lblPressureFeedback.TabIndex = 200;
            this.lblPressureFeedback.Text = "0 ";
            this.lblPressureFeedback.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label15
            //
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.label15.ForeColor = System.Drawing.Color.DimGray;
            this.label15.Location = new System.Drawing.Point(6, 121);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(79, 20);
            this.label15.TabIndex = 201;
            this.label15.Text = "反馈压力：";
            //
            // lblPressureRange
            //
            this.lblPressureRange.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPressureRange.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.lblPressureRange.ForeColor = System.Drawing.Color.Black;
            this.lblPressureRange.Location = new System.Drawing.Point(80, 22);
            this.lblPressureRange.Name = "lblPressureRange";
            this.lblPressureRange.Size = new System.Drawing.Size(95, 32);
            this.lblPressureRange.TabIndex = 197;
            this.lblPressureRange.Text = "0 ";
            this.lblPressureRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblSetPressure
            //
            this.lblSetPressure.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSetPressure.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.lblSetPressure.ForeColor = System.Drawing.Color.Black;
            this.lblSetPressure.Location = new System.Drawing.Point(80, 65);
            this.lblSetPressure.Name = "lblSetPressure";
            this.lblSetPressure.Size = new System.Drawing.Size(95, 32);
            this.lblSetPressure.TabIndex = 197;
            this.lblSetPressure.Text = "0 ";
            this.lblSetPressure.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblUnit3
            //
            this.lblUnit3.AutoSize = true;
            this.lblUnit3.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.lblUnit3.ForeColor = System.Drawing.Color.DimGray;
            this.lblUnit3.Location = new System.Drawing.Point(181, 114);
            this.lblUnit3.Name = "lblUnit3";
            this.lblUnit3.Size = new System.Drawing.Size(31, 20);
            this.lblUnit3.TabIndex = 199;
            this.lblUnit3.Text = "par";
            //
            // lblUnit2
            //
            this.lblUnit2.AutoSize = true;
            this.lblUnit2.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.lblUnit2.ForeColor = System.Drawing.Color.DimGray;
            this.lblUnit2.Location = new System.Drawing.Point(181, 73);
            this.lblUnit2.Name = "lblUnit2";
            this.lblUnit2.Size = new System.Drawing.Size(31, 20);
            this.lblUnit2.TabIndex = 199;
            this.lblUnit2.Text = "par";
            //
            // lblUnit1
            //
            this.lblUnit1.AutoSize = true;
            this.lblUnit1.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.lblUnit1.ForeColor = System.Drawing.Color.DimGray;
            this.lblUnit1.Location = new System.Drawing.Point(179, 30);
            this.lblUnit1.Name = "lblUnit1";
            this.lblUnit1.Size = new System.Drawing.Size(31, 20);
            this.lblUnit1.TabIndex = 199;
            this.lblUnit1.Text = "par";
            //
            // label17
            //
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.label17.ForeColor = System.Drawing.Color.DimGray;
            this.label17.Location = new System.Drawing.Point(2, 30);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(79, 20);
            this.label17.TabIndex = 199;
            this.label17.Text = "压力量程：";
            //
            // label19
            //
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.label19.ForeColor = System.Drawing.Color.DimGray;
            this.label19.Location = new System.Drawing.Point(2, 73);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(79, 20);
            this.label19.TabIndex = 201;
            this.label19.Text = "设定压力：";
            //
            // groupBox6
            //
            this.groupBox6.Controls.Add(this.btnSetDataPA04);
            this.groupBox6.Controls.Add(this.cmbDataUnit);
            this.groupBox6.Controls.Add(this.txtPressureMax);
            this.groupBox6.Controls.Add(this.label14);
            this.groupBox6.Controls.Add(this.label1);
            this.groupBox6.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Italic, GraphicsUnit.Point, (byte)0x86);
            this.groupBox6.ForeColor = System.Drawing.Color.Teal;
            this.groupBox6.Location = new System.Drawing.Point(26, 25);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(207, 154);
            this.groupBox6.TabIndex = 200;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "压力表量程设置";
            //
            // btnSetDataPA04
            //
            this.btnSetDataPA04.BackColor = System.Drawing.Color.Transparent;
            this.btnSetDataPA04.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnSetDataPA04.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnSetDataPA04.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSetDataPA04.DownBack = null;
            this.btnSetDataPA04.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, (byte)0x86);
            this.btnSetDataPA04.ForeColor = System.Drawing.Color.White;
            this.btnSetDataPA04.Location = new System.Drawing.Point(103, 108);
            this.btnSetDataPA04.MouseBack = null;
            this.btnSetDataPA04.MouseBaseColor = System.Drawing.Color.Silver;
            this.btnSetDataPA04.Name = "btnSetDataPA04";
            this.btnSetDataPA04.NormlBack = null;
            this.btnSetDataPA04.Radius = 10;
            this.btnSetDataPA04.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnSetDataPA04.Size = new System.Drawing.Size(89, 34);
            this.btnSetDataPA04.TabIndex = 197;
            this.btnSetDataPA04.Text = "设 置";
            this.btnSetDataPA04.UseVisualStyleBackColor = false;
            this.btnSetDataPA04.Click += new System.EventHandler(this.btnSetDataPA04_Click);
            //
            // cmbDataUnit
            //
            this.cmbDataUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataUnit.Font = new System.Drawing.Font("微软雅黑", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)0x86);
            this.cmbDataUnit.ForeColor = System.Drawing.Color.Blue;
            this.cmbDataUnit.FormattingEnabled = true;
            this.cmbDataUnit.Items.AddRange(new object[]
            {
            "kgf/m²",
            "Pa",
            "kPa",
            "MPa",
            "bar",
            "atm",
            "bf/ft²",
            "bf/in²",
            "in Hg",
            "mm Hg"
            });
            this.cmbDataUnit.Location = new System.Drawing.Point(103, 66);
            this.cmbDataUnit.Name = "cmbDataUnit";
            this.cmbDataUnit.Size = new System.Drawing.Size(89, 30);
            this.cmbDataUnit.TabIndex = 196;
            this.cmbDataUnit.SelectedIndexChanged += new System.EventHandler(this.cmbDataUnit_SelectedIndexChanged);
            //
            // txtPressureMax
            //
            this.txtPressureMax.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, (byte)0x86);
            this.txtPressureMax.ForeColor = System.Drawing.Color.Black;
            this.txtPressureMax.Location = new System.Drawing.Point(104, 25);
            this.txtPressureMax.Name = "txtPressureMax";
            this.txtPressureMax.Size = new System.Drawing.Size(88, 26);
            this.txtPressureMax.TabIndex = 194;
            this.txtPressureMax.TabStop = false;
            this.txtPressureMax.WaterFont = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Italic, GraphicsUnit.Point, (byte)0x86);
            this.txtPressureMax.WaterText = "";
            this.txtPressureMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPressureMax_KeyPress);
            //
            // label14
            //
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(25, 73);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(79, 20);
            this.label14.TabIndex = 195;
            this.label14.Text = "压力单位：";
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(11, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 20);
            this.label1.TabIndex = 195;
            this.label1.Text = "压力表量程：";
            //
            // ucMeter1
            //
            this.ucMeter1.BoundaryLineColor = System.Drawing.Color.FromArgb(0, 192, 192);
            this.ucMeter1.ExternalRoundColor = System.Drawing.Color.Teal;
            this.ucMeter1.FixedText = "压力表";
            this.ucMeter1.Font = new System.Drawing.Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.ucMeter1.InsideRoundColor = System.Drawing.Color.Lime;
            this.ucMeter1.Location = new System.Drawing.Point(253, 12);
            this.ucMeter1.MaxValue = new decimal(new int[]
            {
            100,
            0,
            0,
            0
            });
            this.ucMeter1.MeterDegrees = 210;
            this.ucMeter1.MinValue = new decimal(new int[]
            {
            0,
            0,
            0,
            0
            });
            this.ucMeter1.Name = "ucMeter1";
            this.ucMeter1.PointerColor = System.Drawing.Color.FromArgb(255, 77, 59);
            this.ucMeter1.ScaleColor = System.Drawing.Color.Gold;
            this.ucMeter1.ScaleValueColor = System.Drawing.Color.Purple;
            this.ucMeter1.Size = new System.Drawing.Size(276, 182);
            this.ucMeter1.SplitCount = 10;
            this.ucMeter1.TabIndex = 186;
            this.ucMeter1.Tag = "";
            this.ucMeter1.TextColor = System.Drawing.Color.SlateGray;
            this.ucMeter1.TextFont = new System.Drawing.Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.ucMeter1.TextLocation = UserControls.MeterTextLocation.Top;
            this.ucMeter1.Value = new decimal(new int[]
            {
            0,
            0,
            0,
            0
            });
            //
            // groupBox2
            //
            this.groupBox2.Controls.Add(this.txtAwakenStress);
            this.groupBox2.Controls.Add(this.lblDataA908);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.lblUnit6);
            this.groupBox2.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Italic, GraphicsUnit.Point, (byte)0x86);
            this.groupBox2.ForeColor = System.Drawing.Color.Teal;
            this.groupBox2.Location = new System.Drawing.Point(380, 220);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(183, 94);
            this.groupBox2.TabIndex = 185;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "唤醒设定";
            //
            // txtAwakenStress
            //
            this.txtAwakenStress.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, (byte)0x86);
            this.txtAwakenStress.ForeColor = System.Drawing.Color.Black;
            this.txtAwakenStress.Location = new System.Drawing.Point(59, 22);
            this.txtAwakenStress.Name = "txtAwakenStress";
            this.txtAwakenStress.Size = new System.Drawing.Size(71, 26);
            this.txtAwakenStress.TabIndex = 194;
            this.txtAwakenStress.TabStop = false;
            this.txtAwakenStress.WaterFont = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Italic, GraphicsUnit.Point, (byte)0x86);
            this.txtAwakenStress.WaterText = "";
            this.txtAwakenStress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAwakenStress_KeyPress);
            //
            // lblDataA908
            //
            this.lblDataA908.AutoSize = true;
            this.lblDataA908.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.lblDataA908.ForeColor = System.Drawing.Color.Black;
            this.lblDataA908.Location = new System.Drawing.Point(98, 57);
            this.lblDataA908.Name = "lblDataA908";
            this.lblDataA908.Size = new System.Drawing.Size(40, 20);
            this.lblDataA908.TabIndex = 195;
            this.lblDataA908.Text = "0.0%";
            //
            // label9
            //
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(20, 57);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(79, 20);
            this.label9.TabIndex = 195;
            this.label9.Text = "唤醒偏差：";
            //
            // label8
            //
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(3, 28);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 20);
            this.label8.TabIndex = 195;
            this.label8.Text = "设定值：";
            //
            // lblUnit6
            //
            this.lblUnit6.AutoSize = true;
            this.lblUnit6.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.lblUnit6.ForeColor = System.Drawing.Color.Black;
            this.lblUnit6.Location = new System.Drawing.Point(133, 27);
            this.lblUnit6.Name = "lblUnit6";
            this.lblUnit6.Size = new System.Drawing.Size(48, 17);
            this.lblUnit6.TabIndex = 199;
            this.lblUnit6.Text = "kgf/m²";
            //
            // groupBox53
            //
            this.groupBox53.Controls.Add(this.txtPressureSleep);
            this.groupBox53.Controls.Add(this.lblDataA903);
            this.groupBox53.Controls.Add(this.label6);
            this.groupBox53.Controls.Add(this.label5);
            this.groupBox53.Controls.Add(this.lblUnit5);
            this.groupBox53.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Italic, GraphicsUnit.Point, (byte)0x86);
            this.groupBox53.ForeColor = System.Drawing.Color.Teal;
            this.groupBox53.Location = new System.Drawing.Point(195, 220);
            this.groupBox53.Name = "groupBox53";
            this.groupBox53.Size = new System.Drawing.Size(182, 94);
            this.groupBox53.TabIndex = 185;
            this.groupBox53.TabStop = false;
            this.groupBox53.Text = "休眠设定";
            //
            // txtPressureSleep
            //
            this.txtPressureSleep.AcceptsReturn = true;
            this.txtPressureSleep.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, (byte)0x86);
            this.txtPressureSleep.ForeColor = System.Drawing.Color.Black;
            this.txtPressureSleep.Location = new System.Drawing.Point(59, 22);
            this.txtPressureSleep.Name = "txtPressureSleep";
            this.txtPressureSleep.Size = new System.Drawing.Size(71, 26);
            this.txtPressureSleep.TabIndex = 194;
            this.txtPressureSleep.TabStop = false;
            this.txtPressureSleep.WaterFont = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Italic, GraphicsUnit.Point, (byte)0x86);
            this.txtPressureSleep.WaterText = "";
            this.txtPressureSleep.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPressureSleep_KeyPress);
            //
            // lblDataA903
            //
            this.lblDataA903.AutoSize = true;
            this.lblDataA903.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.lblDataA903.ForeColor = System.Drawing.Color.Black;
            this.lblDataA903.Location = new System.Drawing.Point(98, 57);
            this.lblDataA903.Name = "lblDataA903";
            this.lblDataA903.Size = new System.Drawing.Size(40, 20);
            this.lblDataA903.TabIndex = 195;
            this.lblDataA903.Text = "0.0%";
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(20, 57);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(79, 20);
            this.label6.TabIndex = 195;
            this.label6.Text = "休眠偏差：";
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(5, 28);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 20);
            this.label5.TabIndex = 195;
            this.label5.Text = "设定值：";
            //
            // lblUnit5
            //
            this.lblUnit5.AutoSize = true;
            this.lblUnit5.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.lblUnit5.ForeColor = System.Drawing.Color.Black;
            this.lblUnit5.Location = new System.Drawing.Point(133, 27);
            this.lblUnit5.Name = "lblUnit5";
            this.lblUnit5.Size = new System.Drawing.Size(48, 17);
            this.lblUnit5.TabIndex = 199;
            this.lblUnit5.Text = "kgf/m²";
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.txtPressureSet);
            this.groupBox1.Controls.Add(this.lblPressureSetPer);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.lblUnit4);
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Italic, GraphicsUnit.Point, (byte)0x86);
            this.groupBox1.ForeColor = System.Drawing.Color.Teal;
            this.groupBox1.Location = new System.Drawing.Point(12, 220);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(180, 94);
            this.groupBox1.TabIndex = 185;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "压力设定";
            //
            // txtPressureSet
            //
            this.txtPressureSet.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, (byte)0x86);
            this.txtPressureSet.ForeColor = System.Drawing.Color.Black;
            this.txtPressureSet.Location = new System.Drawing.Point(59, 22);
            this.txtPressureSet.Name = "txtPressureSet";
            this.txtPressureSet.Size = new System.Drawing.Size(71, 26);
            this.txtPressureSet.TabIndex = 194;
            this.txtPressureSet.TabStop = false;
            this.txtPressureSet.WaterFont = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Italic, GraphicsUnit.Point, (byte)0x86);
            this.txtPressureSet.WaterText = "";
            this.txtPressureSet.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPressureSet_KeyPress);
            //
            // lblPressureSetPer
            //
            this.lblPressureSetPer.AutoSize = true;
            this.lblPressureSetPer.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.lblPressureSetPer.ForeColor = System.Drawing.Color.Black;
            this.lblPressureSetPer.Location = new System.Drawing.Point(95, 57);
            this.lblPressureSetPer.Name = "lblPressureSetPer";
            this.lblPressureSetPer.Size = new System.Drawing.Size(40, 20);
            this.lblPressureSetPer.TabIndex = 195;
            this.lblPressureSetPer.Text = "0.0%";
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(9, 57);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 20);
            this.label3.TabIndex = 195;
            this.label3.Text = "PID设定值：";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(5, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 20);
            this.label2.TabIndex = 195;
            this.label2.Text = "设定值：";
            //
            // lblUnit4
            //
            this.lblUnit4.AutoSize = true;
            this.lblUnit4.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.lblUnit4.ForeColor = System.Drawing.Color.Black;
            this.lblUnit4.Location = new System.Drawing.Point(131, 27);
            this.lblUnit4.Name = "lblUnit4";
            this.lblUnit4.Size = new System.Drawing.Size(48, 17);
            this.lblUnit4.TabIndex = 199;
            this.lblUnit4.Text = "kgf/m²";
            //
            // label7
            //
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Italic, GraphicsUnit.Point, (byte)0x86);
            this.label7.ForeColor = System.Drawing.Color.DimGray;
            this.label7.Location = new System.Drawing.Point(35, 322);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(140, 17);
            this.label7.TabIndex = 195;
            this.label7.Text = "注：输入后请按回车键！";
            //
            // gbDataA901_1
            //
            this.gbDataA901_1.BackColor = System.Drawing.Color.Transparent;
            this.gbDataA901_1.BorderColor = System.Drawing.Color.SlateGray;
            this.gbDataA901_1.Controls.Add(this.btnSetMode1);
            this.gbDataA901_1.Controls.Add(this.groupBox32);
            this.gbDataA901_1.Controls.Add(this.groupBox31);
            this.gbDataA901_1.Controls.Add(this.groupBox30);
            this.gbDataA901_1.Controls.Add(this.groupBox29);
            this.gbDataA901_1.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.gbDataA901_1.ForeColor = System.Drawing.Color.LightGray;
            this.gbDataA901_1.Location = new System.Drawing.Point(22, 240);
            this.gbDataA901_1.Name = "gbDataA901_1";
            this.gbDataA901_1.Radius = 20;
            this.gbDataA901_1.RectBackColor = System.Drawing.Color.Transparent;
            this.gbDataA901_1.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.gbDataA901_1.Size = new System.Drawing.Size(849, 124);
            this.gbDataA901_1.TabIndex = 194;
            this.gbDataA901_1.TabStop = false;
            this.gbDataA901_1.Text = "频率判断休眠参数";
            this.gbDataA901_1.TitleBorderColor = System.Drawing.Color.SlateGray;
            this.gbDataA901_1.TitleRectBackColor = System.Drawing.Color.FromArgb(26, 29, 75);
            this.gbDataA901_1.TitleRoundStyle = CCWin.SkinClass.RoundStyle.All;
            //
            // btnSetMode1
            //
            this.btnSetMode1.BackColor = System.Drawing.Color.Transparent;
            this.btnSetMode1.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnSetMode1.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnSetMode1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSetMode1.DownBack = null;
            this.btnSetMode1.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, (byte)0x86);
            this.btnSetMode1.ForeColor = System.Drawing.Color.White;
            this.btnSetMode1.Location = new System.Drawing.Point(778, 56);
            this.btnSetMode1.MouseBack = null;
            this.btnSetMode1.MouseBaseColor = System.Drawing.Color.Silver;
            this.btnSetMode1.Name = "btnSetMode1";
            this.btnSetMode1.NormlBack = null;
            this.btnSetMode1.Radius = 10;
            this.btnSetMode1.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnSetMode1.Size = new System.Drawing.Size(58, 34);
            this.btnSetMode1.TabIndex = 195;
            this.btnSetMode1.Text = "设置";
            this.btnSetMode1.UseVisualStyleBackColor = false;
            this.btnSetMode1.Click += new System.EventHandler(this.btnSetMode1_Click);
            //
            // groupBox32
            //
            this.groupBox32.Controls.Add(this.txtDataA909_1);
            this.groupBox32.Controls.Add(this.label86);
            this.groupBox32.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Italic, GraphicsUnit.Point, (byte)0x86);
            this.groupBox32.ForeColor = System.Drawing.Color.Teal;
            this.groupBox32.Location = new System.Drawing.Point(567, 36);
            this.groupBox32.Name = "groupBox32";
            this.groupBox32.Size = new System.Drawing.Size(183, 63);
            this.groupBox32.TabIndex = 185;
            this.groupBox32.TabStop = false;
            this.groupBox32.Text = "唤醒延时时间";
            //
            // txtDataA909_1
            //
            this.txtDataA909_1.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, (byte)0x86);
            this.txtDataA909_1.ForeColor = System.Drawing.Color.Black;
            this.txtDataA909_1.Location = new System.Drawing.Point(19, 25);
            this.txtDataA909_1.Name = "txtDataA909_1";
            this.txtDataA909_1.Size = new System.Drawing.Size(105, 26);
            this.txtDataA909_1.TabIndex = 194;
            this.txtDataA909_1.TabStop = false;
            this.txtDataA909_1.WaterFont = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Italic, GraphicsUnit.Point, (byte)0x86);
            this.txtDataA909_1.WaterText = "0.0~3600.0";
            this.txtDataA909_1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDataA909_1_KeyPress);
            //
            // label86
            //
            this.label86.AutoSize = true;
            this.label86.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.label86.ForeColor = System.Drawing.Color.Black;
            this.label86.Location = new System.Drawing.Point(130, 28);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(15, 20);
            this.label86.TabIndex = 195;
            this.label86.Text = "s";
            //
            // groupBox31
            //
            this.groupBox31.Controls.Add(this.txtDataA907);
            this.groupBox31.Controls.Add(this.label85);
            this.groupBox31.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Italic, GraphicsUnit.Point, (byte)0x86);
            this.groupBox31.ForeColor = System.Drawing.Color.Teal;
            this.groupBox31.Location = new System.Drawing.Point(382, 36);
            this.groupBox31.Name = "groupBox31";
            this.groupBox31.Size = new System.Drawing.Size(183, 63);
            this.groupBox31.TabIndex = 185;
            this.groupBox31.TabStop = false;
            this.groupBox31.Text = "唤醒频率";
            //
            // txtDataA907
            //
            this.txtDataA907.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, (byte)0x86);
            this.txtDataA907.ForeColor = System.Drawing.Color.Black;
            this.txtDataA907.Location = new System.Drawing.Point(19, 25);
            this.txtDataA907.Name = "txtDataA907";
            this.txtDataA907.Size = new System.Drawing.Size(105, 26);
            this.txtDataA907.TabIndex = 194;
            this.txtDataA907.TabStop = false;
            this.txtDataA907.WaterFont = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Italic, GraphicsUnit.Point, (byte)0x86);
            this.txtDataA907.WaterText = "0.00~Max";
            this.txtDataA907.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDataA907_KeyPress);
            //
            // label85
            //
            this.label85.AutoSize = true;
            this.label85.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.label85.ForeColor = System.Drawing.Color.Black;
            this.label85.Location = new System.Drawing.Point(130, 28);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(27, 20);
            this.label85.TabIndex = 195;
            this.label85.Text = "Hz";
            //
            // groupBox30
            //
            this.groupBox30.Controls.Add(this.txtDataA904_1);
            this.groupBox30.Controls.Add(this.label84);
            this.groupBox30.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Italic, GraphicsUnit.Point, (byte)0x86);
            this.groupBox30.ForeColor = System.Drawing.Color.Teal;
            this.groupBox30.Location = new System.Drawing.Point(197, 36);
            this.groupBox30.Name = "groupBox30";
            this.groupBox30.Size = new System.Drawing.Size(183, 63);
            this.groupBox30.TabIndex = 185;
            this.groupBox30.TabStop = false;
            this.groupBox30.Text = "休眠进入延时时间";
            //
            // txtDataA904_1
            //
            this.txtDataA904_1.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, (byte)0x86);
            this.txtDataA904_1.ForeColor = System.Drawing.Color.Black;
            this.txtDataA904_1.Location = new System.Drawing.Point(19, 25);
            this.txtDataA904_1.Name = "txtDataA904_1";
            this.txtDataA904_1.Size = new System.Drawing.Size(105, 26);
            this.txtDataA904_1.TabIndex = 194;
            this.txtDataA904_1.TabStop = false;
            this.txtDataA904_1.WaterFont = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Italic, GraphicsUnit.Point, (byte)0x86);
            this.txtDataA904_1.WaterText = "0.0~3600.0";
            this.txtDataA904_1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDataA904_1_KeyPress);
            //
            // label84
            //
            this.label84.AutoSize = true;
            this.label84.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.label84.ForeColor = System.Drawing.Color.Black;
            this.label84.Location = new System.Drawing.Point(130, 28);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(15, 20);
            this.label84.TabIndex = 195;
            this.label84.Text = "s";
            //
            // groupBox29
            //
            this.groupBox29.Controls.Add(this.txtDataA902);
            this.groupBox29.Controls.Add(this.label83);
            this.groupBox29.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Italic, GraphicsUnit.Point, (byte)0x86);
            this.groupBox29.ForeColor = System.Drawing.Color.Teal;
            this.groupBox29.Location = new System.Drawing.Point(12, 36);
            this.groupBox29.Name = "groupBox29";
            this.groupBox29.Size = new System.Drawing.Size(183, 63);
            this.groupBox29.TabIndex = 185;
            this.groupBox29.TabStop = false;
            this.groupBox29.Text = "休眠开始频率";
            //
            // txtDataA902
            //
            this.txtDataA902.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, (byte)0x86);
            this.txtDataA902.ForeColor = System.Drawing.Color.Black;
            this.txtDataA902.Location = new System.Drawing.Point(19, 25);
            this.txtDataA902.Name = "txtDataA902";
            this.txtDataA902.Size = new System.Drawing.Size(105, 26);
            this.txtDataA902.TabIndex = 194;
            this.txtDataA902.TabStop = false;
            this.txtDataA902.WaterFont = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Italic, GraphicsUnit.Point, (byte)0x86);
            this.txtDataA902.WaterText = "0.00~Max";
            this.txtDataA902.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDataA902_KeyPress);
            //
            // label83
            //
            this.label83.AutoSize = true;
            this.label83.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.label83.ForeColor = System.Drawing.Color.Black;
            this.label83.Location = new System.Drawing.Point(130, 28);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(27, 20);
            this.label83.TabIndex = 195;
            this.label83.Text = "Hz";
            //
            // gbDataA901_0
            //
            this.gbDataA901_0.BackColor = System.Drawing.Color.Transparent;
            this.gbDataA901_0.BorderColor = System.Drawing.Color.SlateGray;
            this.gbDataA901_0.Controls.Add(this.btnP400);
            this.gbDataA901_0.Controls.Add(this.groupBox3);
            this.gbDataA901_0.Controls.Add(this.groupBox9);
            this.gbDataA901_0.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.gbDataA901_0.ForeColor = System.Drawing.Color.LightGray;
            this.gbDataA901_0.Location = new System.Drawing.Point(22, 87);
            this.gbDataA901_0.Name = "gbDataA901_0";
            this.gbDataA901_0.Radius = 20;
            this.gbDataA901_0.RectBackColor = System.Drawing.Color.Transparent;
            this.gbDataA901_0.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.gbDataA901_0.Size = new System.Drawing.Size(849, 147);
            this.gbDataA901_0.TabIndex = 189;
            this.gbDataA901_0.TabStop = false;
            this.gbDataA901_0.Text = "端子功能控制休眠参数";
            this.gbDataA901_0.TitleBorderColor = System.Drawing.Color.SlateGray;
            this.gbDataA901_0.TitleRectBackColor = System.Drawing.Color.FromArgb(26, 29, 75);
            this.gbDataA901_0.TitleRoundStyle = CCWin.SkinClass.RoundStyle.All;
            //
            // btnP400
            //
            this.btnP400.BackColor = System.Drawing.Color.Transparent;
            this.btnP400.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnP400.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnP400.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnP400.DownBack = null;
            this.btnP400.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, (byte)0x86);
            this.btnP400.ForeColor = System.Drawing.Color.White;
            this.btnP400.Location = new System.Drawing.Point(778, 67);
            this.btnP400.MouseBack = null;
            this.btnP400.MouseBaseColor = System.Drawing.Color.Silver;
            this.btnP400.Name = "btnP400";
            this.btnP400.NormlBack = null;
            this.btnP400.Radius = 10;
            this.btnP400.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnP400.Size = new System.Drawing.Size(58, 34);
            this.btnP400.TabIndex = 195;
            this.btnP400.Text = "设置";
            this.btnP400.UseVisualStyleBackColor = false;
            this.btnP400.Click += new System.EventHandler(this.btnP400_Click);
            //
            // groupBox3
            //
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this.rbDataP400_66);
            this.groupBox3.Controls.Add(this.rbDataP4null_66);
            this.groupBox3.Controls.Add(this.rbDataP407_66);
            this.groupBox3.Controls.Add(this.rbDataP406_66);
            this.groupBox3.Controls.Add(this.rbDataP405_66);
            this.groupBox3.Controls.Add(this.rbDataP404_66);
            this.groupBox3.Controls.Add(this.rbDataP403_66);
            this.groupBox3.Controls.Add(this.rbDataP402_66);
            this.groupBox3.Controls.Add(this.rbDataP401_66);
            this.groupBox3.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Italic, GraphicsUnit.Point, (byte)0x86);
            this.groupBox3.ForeColor = System.Drawing.Color.Teal;
            this.groupBox3.Location = new System.Drawing.Point(12, 82);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(739, 51);
            this.groupBox3.TabIndex = 187;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "唤醒触发端子选择";
            //
            // rbDataP400_66
            //
            this.rbDataP400_66.AutoSize = true;
            this.rbDataP400_66.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.rbDataP400_66.ForeColor = System.Drawing.Color.Black;
            this.rbDataP400_66.Location = new System.Drawing.Point(99, 22);
            this.rbDataP400_66.Name = "rbDataP400_66";
            this.rbDataP400_66.Size = new System.Drawing.Size(43, 24);
            this.rbDataP400_66.TabIndex = 182;
            this.rbDataP400_66.Text = "S1";
            this.rbDataP400_66.UseVisualStyleBackColor = true;
            //
            // rbDataP4null_66
            //
            this.rbDataP4null_66.AutoSize = true;
            this.rbDataP4null_66.Checked = true;
            this.rbDataP4null_66.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.rbDataP4null_66.ForeColor = System.Drawing.Color.Black;
            this.rbDataP4null_66.Location = new System.Drawing.Point(19, 22);
            this.rbDataP4null_66.Name = "rbDataP4null_66";
            this.rbDataP4null_66.Size = new System.Drawing.Size(41, 24);
            this.rbDataP4null_66.TabIndex = 181;
            this.rbDataP4null_66.TabStop = true;
            this.rbDataP4null_66.Text = "无";
            this.rbDataP4null_66.UseVisualStyleBackColor = true;
            //
            // rbDataP407_66
            //
            this.rbDataP407_66.AutoSize = true;
            this.rbDataP407_66.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.rbDataP407_66.ForeColor = System.Drawing.Color.Black;
            this.rbDataP407_66.Location = new System.Drawing.Point(680, 22);
            this.rbDataP407_66.Name = "rbDataP407_66";
            this.rbDataP407_66.Size = new System.Drawing.Size(43, 24);
            this.rbDataP407_66.TabIndex = 181;
            this.rbDataP407_66.Text = "S8";
            this.rbDataP407_66.UseVisualStyleBackColor = true;
            //
            // rbDataP406_66
            //
            this.rbDataP406_66.AutoSize = true;
            this.rbDataP406_66.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.rbDataP406_66.ForeColor = System.Drawing.Color.Black;
            this.rbDataP406_66.Location = new System.Drawing.Point(597, 22);
            this.rbDataP406_66.Name = "rbDataP406_66";
            this.rbDataP406_66.Size = new System.Drawing.Size(43, 24);
            this.rbDataP406_66.TabIndex = 181;
            this.rbDataP406_66.Text = "S7";
            this.rbDataP406_66.UseVisualStyleBackColor = true;
            //
            // rbDataP405_66
            //
            this.rbDataP405_66.AutoSize = true;
            this.rbDataP405_66.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.rbDataP405_66.ForeColor = System.Drawing.Color.Black;
            this.rbDataP405_66.Location = new System.Drawing.Point(514, 22);
            this.rbDataP405_66.Name = "rbDataP405_66";
            this.rbDataP405_66.Size = new System.Drawing.Size(43, 24);
            this.rbDataP405_66.TabIndex = 181;
            this.rbDataP405_66.Text = "S6";
            this.rbDataP405_66.UseVisualStyleBackColor = true;
            //
            // rbDataP404_66
            //
            this.rbDataP404_66.AutoSize = true;
            this.rbDataP404_66.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.rbDataP404_66.ForeColor = System.Drawing.Color.Black;
            this.rbDataP404_66.Location = new System.Drawing.Point(431, 22);
            this.rbDataP404_66.Name = "rbDataP404_66";
            this.rbDataP404_66.Size = new System.Drawing.Size(43, 24);
            this.rbDataP404_66.TabIndex = 181;
            this.rbDataP404_66.Text = "S5";
            this.rbDataP404_66.UseVisualStyleBackColor = true;
            //
            // rbDataP403_66
            //
            this.rbDataP403_66.AutoSize = true;
            this.rbDataP403_66.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.rbDataP403_66.ForeColor = System.Drawing.Color.Black;
            this.rbDataP403_66.Location = new System.Drawing.Point(348, 22);
            this.rbDataP403_66.Name = "rbDataP403_66";
            this.rbDataP403_66.Size = new System.Drawing.Size(43, 24);
            this.rbDataP403_66.TabIndex = 181;
            this.rbDataP403_66.Text = "S4";
            this.rbDataP403_66.UseVisualStyleBackColor = true;
            //
            // rbDataP402_66
            //
            this.rbDataP402_66.AutoSize = true;
            this.rbDataP402_66.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.rbDataP402_66.ForeColor = System.Drawing.Color.Black;
            this.rbDataP402_66.Location = new System.Drawing.Point(265, 22);
            this.rbDataP402_66.Name = "rbDataP402_66";
            this.rbDataP402_66.Size = new System.Drawing.Size(43, 24);
            this.rbDataP402_66.TabIndex = 181;
            this.rbDataP402_66.Text = "S3";
            this.rbDataP402_66.UseVisualStyleBackColor = true;
            //
            // rbDataP401_66
            //
            this.rbDataP401_66.AutoSize = true;
            this.rbDataP401_66.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.rbDataP401_66.ForeColor = System.Drawing.Color.Black;
            this.rbDataP401_66.Location = new System.Drawing.Point(182, 22);
            this.rbDataP401_66.Name = "rbDataP401_66";
            this.rbDataP401_66.Size = new System.Drawing.Size(43, 24);
            this.rbDataP401_66.TabIndex = 181;
            this.rbDataP401_66.Text = "S2";
            this.rbDataP401_66.UseVisualStyleBackColor = true;
            //
            // groupBox9
            //
            this.groupBox9.BackColor = System.Drawing.Color.Transparent;
            this.groupBox9.Controls.Add(this.rbDataP400_65);
            this.groupBox9.Controls.Add(this.rbDataP4null_65);
            this.groupBox9.Controls.Add(this.rbDataP407_65);
            this.groupBox9.Controls.Add(this.rbDataP406_65);
            this.groupBox9.Controls.Add(this.rbDataP405_65);
            this.groupBox9.Controls.Add(this.rbDataP404_65);
            this.groupBox9.Controls.Add(this.rbDataP403_65);
            this.groupBox9.Controls.Add(this.rbDataP402_65);
            this.groupBox9.Controls.Add(this.rbDataP401_65);
            this.groupBox9.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Italic, GraphicsUnit.Point, (byte)0x86);
            this.groupBox9.ForeColor = System.Drawing.Color.Teal;
            this.groupBox9.Location = new System.Drawing.Point(12, 25);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(739, 51);
            this.groupBox9.TabIndex = 187;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "休眠触发端子选择";
            //
            // rbDataP400_65
            //
            this.rbDataP400_65.AutoSize = true;
            this.rbDataP400_65.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.rbDataP400_65.ForeColor = System.Drawing.Color.Black;
            this.rbDataP400_65.Location = new System.Drawing.Point(99, 22);
            this.rbDataP400_65.Name = "rbDataP400_65";
            this.rbDataP400_65.Size = new System.Drawing.Size(43, 24);
            this.rbDataP400_65.TabIndex = 182;
            this.rbDataP400_65.Text = "S1";
            this.rbDataP400_65.UseVisualStyleBackColor = true;
            //
            // rbDataP4null_65
            //
            this.rbDataP4null_65.AutoSize = true;
            this.rbDataP4null_65.Checked = true;
            this.rbDataP4null_65.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.rbDataP4null_65.ForeColor = System.Drawing.Color.Black;
            this.rbDataP4null_65.Location = new System.Drawing.Point(19, 22);
            this.rbDataP4null_65.Name = "rbDataP4null_65";
            this.rbDataP4null_65.Size = new System.Drawing.Size(41, 24);
            this.rbDataP4null_65.TabIndex = 181;
            this.rbDataP4null_65.TabStop = true;
            this.rbDataP4null_65.Text = "无";
            this.rbDataP4null_65.UseVisualStyleBackColor = true;
            //
            // rbDataP407_65
            //
            this.rbDataP407_65.AutoSize = true;
            this.rbDataP407_65.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.rbDataP407_65.ForeColor = System.Drawing.Color.Black;
            this.rbDataP407_65.Location = new System.Drawing.Point(680, 22);
            this.rbDataP407_65.Name = "rbDataP407_65";
            this.rbDataP407_65.Size = new System.Drawing.Size(43, 24);
            this.rbDataP407_65.TabIndex = 181;
            this.rbDataP407_65.Text = "S8";
            this.rbDataP407_65.UseVisualStyleBackColor = true;
            //
            // rbDataP406_65
            //
            this.rbDataP406_65.AutoSize = true;
            this.rbDataP406_65.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.rbDataP406_65.ForeColor = System.Drawing.Color.Black;
            this.rbDataP406_65.Location = new System.Drawing.Point(597, 22);
            this.rbDataP406_65.Name = "rbDataP406_65";
            this.rbDataP406_65.Size = new System.Drawing.Size(43, 24);
            this.rbDataP406_65.TabIndex = 181;
            this.rbDataP406_65.Text = "S7";
            this.rbDataP406_65.UseVisualStyleBackColor = true;
            //
            // rbDataP405_65
            //
            this.rbDataP405_65.AutoSize = true;
            this.rbDataP405_65.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.rbDataP405_65.ForeColor = System.Drawing.Color.Black;
            this.rbDataP405_65.Location = new System.Drawing.Point(514, 22);
            this.rbDataP405_65.Name = "rbDataP405_65";
            this.rbDataP405_65.Size = new System.Drawing.Size(43, 24);
            this.rbDataP405_65.TabIndex = 181;
            this.rbDataP405_65.Text = "S6";
            this.rbDataP405_65.UseVisualStyleBackColor = true;
            //
            // rbDataP404_65
            //
            this.rbDataP404_65.AutoSize = true;
            this.rbDataP404_65.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.rbDataP404_65.ForeColor = System.Drawing.Color.Black;
            this.rbDataP404_65.Location = new System.Drawing.Point(431, 22);
            this.rbDataP404_65.Name = "rbDataP404_65";
            this.rbDataP404_65.Size = new System.Drawing.Size(43, 24);
            this.rbDataP404_65.TabIndex = 181;
            this.rbDataP404_65.Text = "S5";
            this.rbDataP404_65.UseVisualStyleBackColor = true;
            //
            // rbDataP403_65
            //
            this.rbDataP403_65.AutoSize = true;
            this.rbDataP403_65.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.rbDataP403_65.ForeColor = System.Drawing.Color.Black;
            this.rbDataP403_65.Location = new System.Drawing.Point(348, 22);
            this.rbDataP403_65.Name = "rbDataP403_65";
            this.rbDataP403_65.Size = new System.Drawing.Size(43, 24);
            this.rbDataP403_65.TabIndex = 181;
            this.rbDataP403_65.Text = "S4";
            this.rbDataP403_65.UseVisualStyleBackColor = true;
            //
            // rbDataP402_65
            //
            this.rbDataP402_65.AutoSize = true;
            this.rbDataP402_65.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.rbDataP402_65.ForeColor = System.Drawing.Color.Black;
            this.rbDataP402_65.Location = new System.Drawing.Point(265, 22);
            this.rbDataP402_65.Name = "rbDataP402_65";
            this.rbDataP402_65.Size = new System.Drawing.Size(43, 24);
            this.rbDataP402_65.TabIndex = 181;
            this.rbDataP402_65.Text = "S3";
            this.rbDataP402_65.UseVisualStyleBackColor = true;
            //
            // rbDataP401_65
            //
            this.rbDataP401_65.AutoSize = true;
            this.rbDataP401_65.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.rbDataP401_65.ForeColor = System.Drawing.Color.Black;
            this.rbDataP401_65.Location = new System.Drawing.Point(182, 22);
            this.rbDataP401_65.Name = "rbDataP401_65";
            this.rbDataP401_65.Size = new System.Drawing.Size(43, 24);
            this.rbDataP401_65.TabIndex = 181;
            this.rbDataP401_65.Text = "S2";
            this.rbDataP401_65.UseVisualStyleBackColor = true;
            //
            // skinGroupBox12
            //
            this.skinGroupBox12.BackColor = System.Drawing.Color.Transparent;
            this.skinGroupBox12.BorderColor = System.Drawing.Color.SlateGray;
            this.skinGroupBox12.Controls.Add(this.rbDataA901_2);
            this.skinGroupBox12.Controls.Add(this.rbDataA901_1);
            this.skinGroupBox12.Controls.Add(this.rbDataA901_0);
            this.skinGroupBox12.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.skinGroupBox12.ForeColor = System.Drawing.Color.LightGray;
            this.skinGroupBox12.Location = new System.Drawing.Point(22, 16);
            this.skinGroupBox12.Name = "skinGroupBox12";
            this.skinGroupBox12.Radius = 20;
            this.skinGroupBox12.RectBackColor = System.Drawing.Color.Transparent;
            this.skinGroupBox12.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinGroupBox12.Size = new System.Drawing.Size(703, 65);
            this.skinGroupBox12.TabIndex = 190;
            this.skinGroupBox12.TabStop = false;
            this.skinGroupBox12.Text = "休眠模式选择";
            this.skinGroupBox12.TitleBorderColor = System.Drawing.Color.SlateGray;
            this.skinGroupBox12.TitleRectBackColor = System.Drawing.Color.FromArgb(26, 29, 75);
            this.skinGroupBox12.TitleRoundStyle = CCWin.SkinClass.RoundStyle.All;
            //
            // rbDataA901_2
            //
            this.rbDataA901_2.AutoSize = true;
            this.rbDataA901_2.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.rbDataA901_2.ForeColor = System.Drawing.Color.Black;
            this.rbDataA901_2.Location = new System.Drawing.Point(505, 29);
            this.rbDataA901_2.Name = "rbDataA901_2";
            this.rbDataA901_2.Size = new System.Drawing.Size(181, 24);
            this.rbDataA901_2.TabIndex = 180;
            this.rbDataA901_2.Text = "根据压力控制休眠和唤醒";
            this.rbDataA901_2.UseVisualStyleBackColor = true;
            this.rbDataA901_2.CheckedChanged += new System.EventHandler(this.rbDataA901_2_CheckedChanged);
            //
            // rbDataA901_1
            //
            this.rbDataA901_1.AutoSize = true;
            this.rbDataA901_1.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.rbDataA901_1.ForeColor = System.Drawing.Color.Black;
            this.rbDataA901_1.Location = new System.Drawing.Point(279, 29);
            this.rbDataA901_1.Name = "rbDataA901_1";
            this.rbDataA901_1.Size = new System.Drawing.Size(181, 24);
            this.rbDataA901_1.TabIndex = 180;
            this.rbDataA901_1.Text = "根据频率判断休眠和唤醒";
            this.rbDataA901_1.UseVisualStyleBackColor = true;
            this.rbDataA901_1.CheckedChanged += new System.EventHandler(this.rbDataA901_1_CheckedChanged);
            //
            // rbDataA901_0
            //
            this.rbDataA901_0.AutoSize = true;
            this.rbDataA901_0.Checked = true;
            this.rbDataA901_0.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.rbDataA901_0.ForeColor = System.Drawing.Color.Black;
            this.rbDataA901_0.Location = new System.Drawing.Point(25, 29);
            this.rbDataA901_0.Name = "rbDataA901_0";
            this.rbDataA901_0.Size = new System.Drawing.Size(209, 24);
            this.rbDataA901_0.TabIndex = 180;
            this.rbDataA901_0.TabStop = true;
            this.rbDataA901_0.Text = "根据端子功能控制休眠和唤醒";
            this.rbDataA901_0.UseVisualStyleBackColor = true;
            this.rbDataA901_0.CheckedChanged += new System.EventHandler(this.rbDataA901_0_CheckedChanged);
            //
            // btnGetDataA9
            //
            this.btnGetDataA9.BackColor = System.Drawing.Color.Transparent;
            this.btnGetDataA9.BaseColor = System.Drawing.Color.FromArgb(0, 64, 0);
            this.btnGetDataA9.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnGetDataA9.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnGetDataA9.DownBack = null;
            this.btnGetDataA9.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, (byte)0x86);
            this.btnGetDataA9.ForeColor = System.Drawing.Color.White;
            this.btnGetDataA9.Location = new System.Drawing.Point(887, 35);
            this.btnGetDataA9.MouseBack = null;
            this.btnGetDataA9.MouseBaseColor = System.Drawing.Color.Silver;
            this.btnGetDataA9.Name = "btnGetDataA9";
            this.btnGetDataA9.NormlBack = null;
            this.btnGetDataA9.Radius = 10;
            this.btnGetDataA9.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnGetDataA9.Size = new System.Drawing.Size(96, 46);
            this.btnGetDataA9.TabIndex = 191;
            this.btnGetDataA9.Text = "读取参数";
            this.btnGetDataA9.UseVisualStyleBackColor = false;
            this.btnGetDataA9.Click += new System.EventHandler(this.btnGetDataA9_Click);
            //
            // btnSetDataA9
            //
            this.btnSetDataA9.BackColor = System.Drawing.Color.Transparent;
            this.btnSetDataA9.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnSetDataA9.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnSetDataA9.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSetDataA9.DownBack = null;
            this.btnSetDataA9.Font = new System.Drawing.Font("微软雅黑", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)0x86);
            this.btnSetDataA9.ForeColor = System.Drawing.Color.White;
            this.btnSetDataA9.Location = new System.Drawing.Point(912, 634);
            this.btnSetDataA9.MouseBack = null;
            this.btnSetDataA9.MouseBaseColor = System.Drawing.Color.Silver;
            this.btnSetDataA9.Name = "btnSetDataA9";
            this.btnSetDataA9.NormlBack = null;
            this.btnSetDataA9.Radius = 10;
            this.btnSetDataA9.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnSetDataA9.Size = new System.Drawing.Size(85, 35);
            this.btnSetDataA9.TabIndex = 192;
            this.btnSetDataA9.Text = "设 置";
            this.btnSetDataA9.UseVisualStyleBackColor = false;
            this.btnSetDataA9.Visible = false;
            this.btnSetDataA9.Click += new System.EventHandler(this.btnSetDataA9_Click);
            //
            // cbDataP003
            //
            this.cbDataP003.AutoSize = true;
            this.cbDataP003.Checked = true;
            this.cbDataP003.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDataP003.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.cbDataP003.ForeColor = System.Drawing.Color.Black;
            this.cbDataP003.Location = new System.Drawing.Point(10, 33);
            this.cbDataP003.Name = "cbDataP003";
            this.cbDataP003.Size = new System.Drawing.Size(52, 24);
            this.cbDataP003.TabIndex = 181;
            this.cbDataP003.Text = "PID";
            this.cbDataP003.UseVisualStyleBackColor = true;
            //
            // skinGroupBox1
            //
            this.skinGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.skinGroupBox1.BorderColor = System.Drawing.Color.SlateGray;
            this.skinGroupBox1.Controls.Add(this.btnSetPID);
            this.skinGroupBox1.Controls.Add(this.cbDataP003);
            this.skinGroupBox1.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0x86);
            this.skinGroupBox1.ForeColor = System.Drawing.Color.LightGray;
            this.skinGroupBox1.Location = new System.Drawing.Point(731, 16);
            this.skinGroupBox1.Name = "skinGroupBox1";
            this.skinGroupBox1.Radius = 20;
            this.skinGroupBox1.RectBackColor = System.Drawing.Color.Transparent;
            this.skinGroupBox1.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinGroupBox1.Size = new System.Drawing.Size(140, 65);
            this.skinGroupBox1.TabIndex = 195;
            this.skinGroupBox1.TabStop = false;
            this.skinGroupBox1.Text = "频率源指令选择";
            this.skinGroupBox1.TitleBorderColor = System.Drawing.Color.SlateGray;
            this.skinGroupBox1.TitleRectBackColor = System.Drawing.Color.FromArgb(26, 29, 75);
            this.skinGroupBox1.TitleRoundStyle = CCWin.SkinClass.RoundStyle.All;
            //
            // btnSetPID
            //
            this.btnSetPID.BackColor = System.Drawing.Color.Transparent;
            this.btnSetPID.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnSetPID.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnSetPID.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSetPID.DownBack = null;
            this.btnSetPID.Font = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, (byte)0x86);
            this.btnSetPID.ForeColor = System.Drawing.Color.White;
            this.btnSetPID.Location = new System.Drawing.Point(69, 25);
            this.btnSetPID.MouseBack = null;
            this.btnSetPID.MouseBaseColor = System.Drawing.Color.Silver;
            this.btnSetPID.Name = "btnSetPID";
            this.btnSetPID.NormlBack = null;
            this.btnSetPID.Radius = 10;
            this.btnSetPID.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnSetPID.Size = new System.Drawing.Size(58, 34);
            this.btnSetPID.TabIndex = 195;
            this.btnSetPID.Text = "设置";
            this.btnSetPID.UseVisualStyleBackColor = false;
            this.btnSetPID.Click += new System.EventHandler(this.btnSetPID_Click);
            //
            // UC_Fun2_Sleep
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.skinGroupBox1);
            this.Controls.Add(this.gbDataA901_2);
            this.Controls.Add(this.gbDataA901_1);
            this.Controls.Add(this.gbDataA901_0);
            this.Controls.Add(this.btnGetDataA9);
            this.Controls.Add(this.btnSetDataA9);
            this.Controls.Add(this.skinGroupBox12);
            this.Name = "UC_Fun2_Sleep";
            this.Size = new System.Drawing.Size(1024, 720);
            this.Load += new System.EventHandler(this.UC_Fun2_Sleep_Load);
            this.gbDataA901_2.ResumeLayout(false);
            this.gbDataA901_2.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox53.ResumeLayout(false);
            this.groupBox53.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbDataA901_1.ResumeLayout(false);
            this.groupBox32.ResumeLayout(false);
            this.groupBox32.PerformLayout();
            this.groupBox31.ResumeLayout(false);
            this.groupBox31.PerformLayout();
            this.groupBox30.ResumeLayout(false);
            this.groupBox30.PerformLayout();
            this.groupBox29.ResumeLayout(false);
            this.groupBox29.PerformLayout();
            this.gbDataA901_0.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.skinGroupBox12.ResumeLayout(false);
            this.skinGroupBox12.PerformLayout();
            this.skinGroupBox1.ResumeLayout(false);
            this.skinGroupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
