/*
 * Base user control that builds an input form for a run of consecutive registers and reads or
 * writes the whole run in one Modbus request. Derived controls pass a start address and a
 * ParamItem list, and item i maps to register startAddress + i. Items with Options become
 * drop-down lists whose selected index is the raw register value; the others become text boxes
 * showing the raw value times a coefficient. Reads and writes run on a background task and hand
 * results back to the UI thread with Invoke, keeping the clicked button disabled until then.
 */
using Common;
using ModbusCom;
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ServoDrive
{
    /// <summary>
    /// 风机水泵功能页的共同部分：一段连续寄存器的参数，读取、检查范围并写入（UC_Fun1/4/6/9）
    /// </summary>
    public class UC_FunParams : UserControl
    {
        /// <summary>
        /// 一个参数：名称、单位（"Hz"按P0-22换算）、系数、范围（显示值），有选项时为下拉选择
        /// </summary>
        protected class ParamItem
        {
            public string Name;
            public string Unit;
            /// <summary>
            /// Used only when Unit is not "Hz"; raw value times Coef gives the displayed value, so
            /// 0.1 turns 500 into 50.0.
            /// </summary>
            public double Coef = 1;
            /// <summary>
            /// Min and Max are in displayed units and are checked only for text inputs, before
            /// scaling.
            /// </summary>
            public double Min;
            public double Max;
            /// <summary>
            /// Entry order must follow the register values: entry n is the one selected when the
            /// raw value is n.
            /// </summary>
            public string[] Options;
        }

        private readonly string funName;
        private readonly ushort startAddress;
        private readonly ParamItem[] items;
        /// <summary>
        /// inputs[i] is the control for items[i], a ComboBox or a WaterTextBox; both click handlers
        /// tell them apart with an as-cast.
        /// </summary>
        private readonly Control[] inputs;
        private readonly CCWin.SkinControl.SkinGroupBox gbParams = new CCWin.SkinControl.SkinGroupBox();
        private readonly CCWin.SkinControl.SkinButton btnGetData = new CCWin.SkinControl.SkinButton();
        private readonly CCWin.SkinControl.SkinButton btnSetData = new CCWin.SkinControl.SkinButton();

        /// <summary>
        /// Lays out one row per item, 40 pixels apart, and sizes the group box and button positions
        /// from the item count.
        /// </summary>
        protected UC_FunParams(string name, string funName, ushort startAddress, params ParamItem[] items)
        {
            this.funName = funName;
            this.startAddress = startAddress;
            this.items = items;
            inputs = new Control[items.Length];
            Name = name;
            Size = new Size(760, 520);
            // The title shows the covered address range: start 0x0100 with 5 items gives
            // 0x0100~0x0104.
            gbParams.Text = string.Format("{0}（0x{1:X4}~0x{2:X4}）", funName, startAddress, startAddress + items.Length - 1);
            gbParams.Location = new Point(20, 20);
            // With 5 items the box is 70 + 200 = 270 pixels tall, leaving room under the last row
            // for the buttons.
            gbParams.Size = new Size(520, 70 + items.Length * 40);
            for (int i = 0; i < items.Length; i++)
            {
                gbParams.Controls.Add(new Label { Text = items[i].Name, Location = new Point(20, 34 + i * 40), Size = new Size(170, 24), TextAlign = ContentAlignment.MiddleRight });
                if (items[i].Options != null)
                {
                    ComboBox cmb = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                    cmb.Items.AddRange(items[i].Options);
                    inputs[i] = cmb;
                }
                else
                {
                    // The watermark shows the allowed range in displayed units.
                    UserControls.WaterTextBox txt = new UserControls.WaterTextBox { WaterText = string.Format("{0}~{1}", items[i].Min, items[i].Max) };
                    txt.KeyPress += txtData_KeyPress;
                    inputs[i] = txt;
                }
                inputs[i].Name = "inData" + i;
                inputs[i].Location = new Point(200, 34 + i * 40);
                inputs[i].Size = new Size(180, 24);
                gbParams.Controls.Add(inputs[i]);
                gbParams.Controls.Add(new Label { Text = items[i].Unit, Location = new Point(390, 34 + i * 40), Size = new Size(60, 24), TextAlign = ContentAlignment.MiddleLeft });
            }
            btnGetData.Text = "读取参数";
            btnSetData.Text = "设置参数";
            btnGetData.Name = "btnGetData";
            btnSetData.Name = "btnSetData";
            // Buttons sit 36 pixels above the box bottom, inside the margin reserved under the
            // last row.
            btnGetData.Location = new Point(200, gbParams.Height - 36);
            btnSetData.Location = new Point(310, gbParams.Height - 36);
            btnGetData.Size = btnSetData.Size = new Size(100, 28);
            btnGetData.Click += btnGetData_Click;
            btnSetData.Click += btnSetData_Click;
            gbParams.Controls.Add(btnGetData);
            gbParams.Controls.Add(btnSetData);
            Controls.Add(gbParams);
        }

        /// <summary>
        /// Hz items ignore Coef and follow the global P0-22 setting: 1 selects 0.1 per count, any
        /// other value 0.01.
        /// </summary>
        private double Coef(ParamItem item)
        {
            return item.Unit == "Hz" ? (GlobalVar.VFD_P022_HZ == 1 ? 0.1 : 0.01) : item.Coef;
        }

        /// <summary>
        /// Picks decimals from the scale: 1 or more gives none, 0.1 up to below 1 gives one,
        /// smaller gives two, so 0.5 shows one decimal.
        /// </summary>
        private string Format(ParamItem item)
        {
            double coef = Coef(item);
            return coef >= 1 ? "f0" : coef >= 0.1 ? "f1" : "f2";
        }

        private void btnGetData_Click(object sender, EventArgs e)
        {
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("串口未连接成功，请检查串口连接！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Keeps a second click from starting another read before this one reports.
            btnGetData.Enabled = false;
            Task.Factory.StartNew(delegate
            {
                // One request reads items.Length registers starting at startAddress.
                ushort[] uDatas = ModbusCtrl.Instance.ReadDatasRegisters(startAddress, (ushort)items.Length);
                // A null or short reply counts as failure, and then no input is changed.
                bool bSucc = uDatas != null && uDatas.Length >= items.Length;
                if (!bSucc)
                {
                    MyLog.WriteToLogList(string.Format("读取{0}参数[0x{1:X4}]失败！", funName, startAddress));
                }
                // Controls and message boxes must be touched on the UI thread, hence Invoke from
                // the background task.
                base.Invoke(new Action(delegate
                {
                    for (int i = 0; bSucc && i < items.Length; i++)
                    {
                        ComboBox cmb = inputs[i] as ComboBox;
                        if (cmb != null)
                        {
                            // A raw value past the option list clears the selection instead of
                            // throwing: value 5 with 3 options leaves SelectedIndex at -1.
                            cmb.SelectedIndex = uDatas[i] < cmb.Items.Count ? uDatas[i] : -1;
                        }
                        else
                        {
                            // Raw 500 for an Hz item with P0-22 set to 1 gives coefficient 0.1 and
                            // format f1, so the box shows 50.0.
                            inputs[i].Text = (uDatas[i] * Coef(items[i])).ToString(Format(items[i]));
                        }
                    }
                    // Re-enabled on both outcomes so a failed read can be retried.
                    btnGetData.Enabled = true;
                    if (bSucc)
                    {
                        MessageBox.Show("读取" + funName + "参数成功!", "成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("读取" + funName + "参数失败!", "失败", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }));
            });
        }

        private void btnSetData_Click(object sender, EventArgs e)
        {
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("串口未连接成功，请检查串口连接！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Every input is checked and converted first; the first invalid one shows a message,
            // takes focus and returns before anything is sent.
            ushort[] uDatas = new ushort[items.Length];
            for (int i = 0; i < items.Length; i++)
            {
                ComboBox cmb = inputs[i] as ComboBox;
                double value;
                if (cmb != null)
                {
                    if (cmb.SelectedIndex < 0)
                    {
                        MessageBox.Show(string.Format("请选择{0}！", items[i].Name), "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        cmb.Focus();
                        return;
                    }
                    // The selected index is written as the raw register value.
                    uDatas[i] = (ushort)cmb.SelectedIndex;
                    continue;
                }
                // Empty or non-numeric text fails TryParse; the range check uses the displayed
                // value before scaling.
                if (!double.TryParse(inputs[i].Text.Trim(), out value) || value < items[i].Min || value > items[i].Max)
                {
                    MessageBox.Show(string.Format("{0}的设定范围为{1}~{2}{3}！", items[i].Name, items[i].Min, items[i].Max, items[i].Unit), "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    inputs[i].Focus();
                    return;
                }
                // Displayed value divided by the coefficient, so 50.0 Hz at 0.1 gives 500;
                // Math.Round rounds exact halves to even by default.
                uDatas[i] = (ushort)Math.Round(value / Coef(items[i]));
            }
            btnSetData.Enabled = false;
            Task.Factory.StartNew(delegate
            {
                // One write covers all registers from startAddress in item order.
                bool bSucc = ModbusCtrl.Instance.WriteDataRegisters(startAddress, uDatas);
                MyLog.WriteToLogList(funName + (bSucc ? "参数设置成功!" : "参数设置失败!"));
                base.Invoke(new Action(delegate
                {
                    btnSetData.Enabled = true;
                    if (bSucc)
                    {
                        MessageBox.Show(funName + "参数设置成功!", "成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show(funName + "参数设置失败!", "失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }));
            });
        }

        /// <summary>
        /// Lets through only digits, the decimal point and Backspace; setting KeyChar to char 0
        /// drops any other key. A minus sign cannot be typed, and several points can be, so the
        /// TryParse and range check on save still apply.
        /// </summary>
        private void txtData_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\b' && e.KeyChar != '.' && (e.KeyChar < '0' || e.KeyChar > '9'))
            {
                e.KeyChar = Convert.ToChar(0);
            }
        }
    }
}
