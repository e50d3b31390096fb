/*
 * Builds a monitor page in code: a group box with one name label and one value label per item,
 * plus a pressure meter. StartMonitor sets GlobalVar.bDebugMonitor and enables a one-second timer.
 * On each tick, on a thread-pool thread, the control reads the drive status block, the pressure
 * range register and two pressure registers over Modbus, then hands the values to the UI thread
 * with BeginInvoke. StopMonitor reverses both steps, and Dispose releases the timer.
 */
using Common;
using ModbusCom;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace ServoDrive
{
    /// <summary>
    /// 风机水泵调试主界面：显示时每秒监视变频器状态（0x73）和设定/反馈压力（D015 0x700F，量程PA04）
    /// </summary>
    public class UC_Fan0_MainDebug : UserControl
    {
        /// <summary>
        /// Indexed by status word 1; index 0 is blank, and any value of 7 or more is shown as its
        /// number.
        /// </summary>
        private static readonly string[] StateNames = { "", "正转运行", "反转运行", "停机", "故障", "等待自学习", "自学习中" };
        private static readonly string[] ItemNames = { "运行状态", "故障代码", "输出频率(Hz)", "设定频率(Hz)", "母线电压(V)", "输出电压(V)", "输出电流(A)", "输出功率(kW)", "设定压力", "反馈压力" };

        private readonly Label[] lblValues = new Label[ItemNames.Length];
        private readonly CCWin.SkinControl.SkinGroupBox gbMonitor = new CCWin.SkinControl.SkinGroupBox();
        private readonly UserControls.UCMeter ucMeter1 = new UserControls.UCMeter();
        private readonly System.Timers.Timer updateTimer = new System.Timers.Timer(1000.0);

        public UC_Fan0_MainDebug()
        {
            Name = "UC_Fan0_MainDebug";
            Size = new Size(760, 520);
            gbMonitor.Text = "变频器运行监视";
            gbMonitor.Location = new Point(20, 20);
            // Height grows with the item count: 60 + 10 × 34 = 400, enough for the last row at y =
            // 32 + 9 × 34 = 338.
            gbMonitor.Size = new Size(360, 60 + ItemNames.Length * 34);
            for (int i = 0; i < ItemNames.Length; i++)
            {
                gbMonitor.Controls.Add(new Label { Text = ItemNames[i] + "：", Location = new Point(16, 32 + i * 34), Size = new Size(130, 24), TextAlign = ContentAlignment.MiddleRight });
                lblValues[i] = new Label { Name = "lblValue" + i, Text = "--", Location = new Point(150, 32 + i * 34), Size = new Size(180, 24), TextAlign = ContentAlignment.MiddleLeft, ForeColor = Color.DarkBlue };
                gbMonitor.Controls.Add(lblValues[i]);
            }
            ucMeter1.FixedText = "压力表";
            ucMeter1.Location = new Point(400, 30);
            ucMeter1.Size = new Size(300, 200);
            ucMeter1.TextLocation = UserControls.MeterTextLocation.Top;
            Controls.Add(gbMonitor);
            Controls.Add(ucMeter1);
            // AutoReset keeps the timer firing every second until StopMonitor disables it; a tick
            // does not wait for the previous poll to finish.
            updateTimer.AutoReset = true;
            updateTimer.Elapsed += OnUpdateTimer;
        }

        public void StartMonitor()
        {
            GlobalVar.bDebugMonitor = true;
            updateTimer.Enabled = true;
        }

        public void StopMonitor()
        {
            updateTimer.Enabled = false;
            GlobalVar.bDebugMonitor = false;
        }

        private void OnUpdateTimer(object sender, System.Timers.ElapsedEventArgs e)
        {
            GetMonitorData();
        }

        private void GetMonitorData()
        {
            if (!GlobalVar.bDeviceConnect)
            {
                return;
            }
            try
            {
                ushort[] uStatus = ModbusCtrl.Instance.GetVFDDeviceStatusData();
                Thread.Sleep(20);
                ushort[] uRange = ModbusCtrl.Instance.ReadDatasRegisters(0xFA04, 1);
                Thread.Sleep(20);
                ushort[] uPressure = ModbusCtrl.Instance.ReadDatasRegisters(0x700F, 2);
                // VFD_P022_HZ = 1 means 0.1 Hz per count, anything else 0.01 Hz; raw 5000 reads
                // 500.0 in the first case and 50.00 in the second.
                double hz = GlobalVar.VFD_P022_HZ == 1 ? 0.1 : 0.01;
                // The catch only covers the reads and the posting of the delegate, for instance
                // BeginInvoke throwing before the control has a window handle; errors inside the
                // delegate happen later on the UI thread.
                base.BeginInvoke((Action)delegate ()
                {
                    if (uStatus != null && uStatus.Length >= 8)
                    {
                        lblValues[0].Text = uStatus[1] < StateNames.Length ? StateNames[uStatus[1]] : uStatus[1].ToString();
                        lblValues[1].Text = uStatus[0] == 0 ? "无" : uStatus[0].ToString();
                        lblValues[2].Text = (uStatus[2] * hz).ToString(hz < 0.1 ? "f2" : "f1");
                        lblValues[3].Text = (uStatus[3] * hz).ToString(hz < 0.1 ? "f2" : "f1");
                        // Bus voltage, output current and output power use 0.1 per count (raw 5400
                        // gives 540.0); output voltage is shown raw.
                        lblValues[4].Text = (uStatus[4] * 0.1).ToString("f1");
                        lblValues[5].Text = uStatus[5].ToString();
                        lblValues[6].Text = (uStatus[6] * 0.1).ToString("f1");
                        lblValues[7].Text = (uStatus[7] * 0.1).ToString("f1");
                    }
                    if (uRange != null)
                    {
                        ucMeter1.MaxValue = uRange[0];
                    }
                    if (uPressure != null && uPressure.Length >= 2)
                    {
                        lblValues[8].Text = uPressure[0].ToString();
                        lblValues[9].Text = uPressure[1].ToString();
                        // uPressure[0] is the setpoint and uPressure[1] the feedback; the needle
                        // is capped at the range, so with a range of 100 a feedback of 120 shows
                        // 100.
                        ucMeter1.Value = Math.Min(uPressure[1], ucMeter1.MaxValue);
                    }
                });
            }
            catch
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                updateTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
