/*
 * Loads servo motor parameters from a space-separated text file, shows them in a grid, reads and
 * writes them on the drive over Modbus, and exports them back to text. m_ListParameters holds the
 * imported rows, and LoadDataToGridView builds the grid from it. After that the grid is the
 * working copy: GetSelectOlParameters turns checked rows back into OlParameters, each carrying its
 * grid row index in RowNo. ReadParams and WriteParams do the bus traffic on a background task and
 * pass grid updates through Invoke. Values are scaled by each row's coefficient, and 32-bit values
 * span two registers whose order follows GlobalVar.bFirstHData32.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Drawing;
using Model;
using Common;
using System.IO;
using System.Data;
using ModbusCom;

namespace ServoDrive
{
    public partial class frmMotorParameters : Form
    {
        public frmMotorParameters()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Folder named MotorParameter under the application's base directory. The Load handler
        /// creates it if it is missing, and it is the starting folder of both the import and the
        /// export dialogs.
        /// </summary>
        string strParameterDataPath = AppDomain.CurrentDomain.BaseDirectory + @"MotorParameter";
        /// <summary>
        /// Rows parsed by the text-file import. Each import clears it first, and only
        /// LoadDataToGridView reads it, so values that are later read or edited live in the grid
        /// cells, not here.
        /// </summary>
        List<OlParameters> m_ListParameters = new List<OlParameters>();

        private void frmMotorParameters_Load(object sender, EventArgs e)
        {
           
            // On scaled displays the button and grid fonts shrink. DPI above 1.0 and below 1.7
            // gets 6-point buttons and 9-point grid text. DPI of 1.7 or more gets 4 and 6 points.
            // A DPI of 1.0 or less keeps the designer fonts. Each new Font keeps the old family
            // and style; only the size changes.
            if (GlobalVar.DPI > 1.0f && GlobalVar.DPI < 1.7)
            {
                this.btnOpenTxtFile.Font = new Font(this.btnOpenTxtFile.Font.Name, 6, this.btnOpenTxtFile.Font.Style);
                this.btnSaveTxtFile.Font = new Font(this.btnSaveTxtFile.Font.Name, 6, this.btnSaveTxtFile.Font.Style);
              
                this.btnReadParameters.Font = new Font(this.btnReadParameters.Font.Name, 6, this.btnReadParameters.Font.Style);
                this.btnWriteParameters.Font = new Font(this.btnWriteParameters.Font.Name, 6, this.btnWriteParameters.Font.Style);
                this.btnJog.Font = new Font(this.btnJog.Font.Name, 6, this.btnJog.Font.Style);
                this.btnClose.Font = new Font(this.btnClose.Font.Name, 6, this.btnClose.Font.Style);
                this.dgvSysParam.ColumnHeadersDefaultCellStyle.Font = new Font(this.dgvSysParam.ColumnHeadersDefaultCellStyle.Font.Name, 9, this.dgvSysParam.ColumnHeadersDefaultCellStyle.Font.Style);
                this.dgvSysParam.RowsDefaultCellStyle.Font = new Font(this.dgvSysParam.RowsDefaultCellStyle.Font.Name, 9, this.dgvSysParam.RowsDefaultCellStyle.Font.Style);
            }
            else if (GlobalVar.DPI >= 1.7)
            {
                this.btnOpenTxtFile.Font = new Font(this.btnOpenTxtFile.Font.Name, 4, this.btnOpenTxtFile.Font.Style);
                this.btnSaveTxtFile.Font = new Font(this.btnSaveTxtFile.Font.Name, 4, this.btnSaveTxtFile.Font.Style);
               
                this.btnReadParameters.Font = new Font(this.btnReadParameters.Font.Name, 4, this.btnReadParameters.Font.Style);
                this.btnWriteParameters.Font = new Font(this.btnWriteParameters.Font.Name, 4, this.btnWriteParameters.Font.Style);
                this.btnJog.Font = new Font(this.btnJog.Font.Name, 4, this.btnJog.Font.Style);
                this.btnClose.Font = new Font(this.btnClose.Font.Name, 4, this.btnClose.Font.Style);
                this.dgvSysParam.ColumnHeadersDefaultCellStyle.Font = new Font(this.dgvSysParam.ColumnHeadersDefaultCellStyle.Font.Name, 6, this.dgvSysParam.ColumnHeadersDefaultCellStyle.Font.Style);
                this.dgvSysParam.RowsDefaultCellStyle.Font = new Font(this.dgvSysParam.RowsDefaultCellStyle.Font.Name, 6, this.dgvSysParam.RowsDefaultCellStyle.Font.Style);
            }

            // The import and export dialogs open in this folder, so it is created on first use
            // rather than left for the dialogs to fall back elsewhere.
            if (!Directory.Exists(strParameterDataPath))
            {
                Directory.CreateDirectory(strParameterDataPath);
            }
            // The progress bar stays hidden until ReadParams or WriteParams starts. The count
            // label starts empty because the grid has no rows until a file is imported.
            this.skinProgress.Visible = false;
            this.skinProgress.Percentage = 0;
            this.lblCount.Text = "";
        }

        void LoadDataToGridView()
        {
            // Rebuilds the grid from m_ListParameters. A DataTable with one row per parameter
            // becomes the DataSource, then a checkbox column is inserted first and a write-button
            // column last. The rest of the form uses this final layout by index and name: 0
            // Select, 1 Bh, 2 PName, 3 CurValue, 4 DefaultValue, 5 Unit, 6 Min, 7 Max, 8 Address,
            // 9 DataType, 10 InputFlag, 11 WriteFlag, 12 Pid, 13 Coefficient, 14 BtnEditWrite.
            try
            {
                // Clearing the columns first removes the Select and BtnEditWrite columns added by
                // an earlier import. They are not part of the DataTable and would otherwise stay
                // beside the new ones.
                this.dgvSysParam.Columns.Clear();
                #region 正常显示数据
                //绑定数据到GridView
                DataTable dtSysParam = new DataTable();
                // Address is stored as UInt16, the two flags as Int32 and Coefficient as Single,
                // so later code can convert the cell text straight back. Min and Max stay text and
                // are converted to double only when a value is validated.
                dtSysParam.Columns.Add("Bh", Type.GetType("System.String"));
                dtSysParam.Columns.Add("PName", Type.GetType("System.String"));
                dtSysParam.Columns.Add("CurValue", Type.GetType("System.String"));
                dtSysParam.Columns.Add("DefaultValue", Type.GetType("System.String"));
                dtSysParam.Columns.Add("Unit", Type.GetType("System.String"));
                dtSysParam.Columns.Add("Min", Type.GetType("System.String"));
                dtSysParam.Columns.Add("Max", Type.GetType("System.String"));
                dtSysParam.Columns.Add("Address", Type.GetType("System.UInt16"));
                dtSysParam.Columns.Add("DataType", Type.GetType("System.String"));
                dtSysParam.Columns.Add("InputFlag", Type.GetType("System.Int32"));
                dtSysParam.Columns.Add("WriteFlag", Type.GetType("System.Int32"));
                dtSysParam.Columns.Add("Pid", Type.GetType("System.String"));
                dtSysParam.Columns.Add("Coefficient", Type.GetType("System.Single"));
           
                for (int i = 0; i < m_ListParameters.Count; i++)
                {
                    String GroupNo = m_ListParameters[i].GroupNo;
                    String Pid = m_ListParameters[i].PId;
                    String sPName = m_ListParameters[i].PName;
                    String sCurValue = m_ListParameters[i].CurValue;
                    String sDefaultValue = m_ListParameters[i].DefaultValue;
                    String sUnit = m_ListParameters[i].Unit;
                    String sMin = m_ListParameters[i].Minimum;
                    String sMax = m_ListParameters[i].Maxmum;
                    ushort addr = m_ListParameters[i].Address;
                    String datatype = m_ListParameters[i].DataType;
                    int InputFlag = m_ListParameters[i].InputFlag;
                    int WriteFlag = m_ListParameters[i].WriteFlag;
                    float Coefficient = m_ListParameters[i].Coefficient;
                
                    // Values are added in the DataTable's column order, not the order they were
                    // read above. GroupNo fills Bh and Pid lands in the twelfth data column.
                    dtSysParam.Rows.Add(GroupNo, sPName, sCurValue, sDefaultValue, sUnit, sMin, sMax, addr, datatype, InputFlag, WriteFlag, Pid, Coefficient);
                }
                // Column setup runs only when at least one row exists; the import calls this
                // method only when it parsed at least one parameter.
                if (dtSysParam.Rows.Count > 0)
                {
                    this.dgvSysParam.DataSource = dtSysParam;

                    // Headers and widths are set before the two extra columns are inserted, so
                    // indices 0 to 12 here still match the DataTable columns one to one.
                    this.dgvSysParam.Columns[0].HeaderText = "参数编号";
                    this.dgvSysParam.Columns[0].Width = 80;
                    this.dgvSysParam.Columns[1].HeaderText = "参数名称";
                    this.dgvSysParam.Columns[1].Width = 220;
                    this.dgvSysParam.Columns[2].HeaderText = "参数值";
                    this.dgvSysParam.Columns[2].Width = 110;
                    this.dgvSysParam.Columns[3].HeaderText = "出厂值";
                    this.dgvSysParam.Columns[3].Width = 100;
                    this.dgvSysParam.Columns[4].HeaderText = "单位";
                    this.dgvSysParam.Columns[4].Width = 120;
                    this.dgvSysParam.Columns[5].HeaderText = "最小值";
                    this.dgvSysParam.Columns[5].Width = 90;
                    this.dgvSysParam.Columns[6].HeaderText = "最大值";
                    this.dgvSysParam.Columns[6].Width = 100;
                    this.dgvSysParam.Columns[7].HeaderText = "地址";
                    this.dgvSysParam.Columns[7].Width = 80;
                    this.dgvSysParam.Columns[8].HeaderText = "数值类型";
                    this.dgvSysParam.Columns[8].Width = 100;
                    this.dgvSysParam.Columns[9].HeaderText = "输入方式";
                    this.dgvSysParam.Columns[9].Width = 100;
                    this.dgvSysParam.Columns[10].HeaderText = "写入属性";
                    this.dgvSysParam.Columns[10].Width = 100;
                    this.dgvSysParam.Columns[11].HeaderText = "PID";
                    this.dgvSysParam.Columns[11].Width = 100;
                    this.dgvSysParam.Columns[12].HeaderText = "系数";
                    this.dgvSysParam.Columns[12].Width = 100;

                    DataGridViewCheckBoxColumn dgvCheck = new DataGridViewCheckBoxColumn();//插入复选框行   
                    dgvCheck.Name = "Select";
                    dgvCheck.HeaderText = "选择";
                    dgvCheck.Width = 50;
                    // Inserting at index 0 shifts every data column right by one. From here on,
                    // index 3 is CurValue and index 11 is WriteFlag, which is what the numeric
                    // cell indexes in the click, read and write code rely on.
                    this.dgvSysParam.Columns.Insert(0, dgvCheck);

                    DataGridViewButtonColumn dgvBtnColumn = new DataGridViewButtonColumn();//插入按钮列
                    dgvBtnColumn.Name = "BtnEditWrite";
                    dgvBtnColumn.HeaderText = "写操作";
                    dgvBtnColumn.Text = "写 入";
                    dgvBtnColumn.Width = 100;
                    dgvBtnColumn.FlatStyle = FlatStyle.Popup;//设置外观样式   
                    // With UseColumnTextForButtonValue off, each button shows its own cell value.
                    // NullValue supplies the caption for cells that have no value, so writable
                    // rows show the caption. Read-only rows get an empty string below and show a
                    // blank button.
                    dgvBtnColumn.UseColumnTextForButtonValue = false;
                    dgvBtnColumn.DefaultCellStyle.NullValue = "写 入";
                    // Index 14 is one past the fourteen existing columns, so the button column is
                    // appended last.
                    this.dgvSysParam.Columns.Insert(14, dgvBtnColumn);

                    // Hides Address, DataType, InputFlag, WriteFlag, Pid and Coefficient. They
                    // must stay in the grid because validation, writing and GetSelectOlParameters
                    // read them by name.
                    this.dgvSysParam.Columns[8].Visible = false;
                    this.dgvSysParam.Columns[9].Visible = false;
                    this.dgvSysParam.Columns[10].Visible = false;
                    this.dgvSysParam.Columns[11].Visible = false;
                    this.dgvSysParam.Columns[12].Visible = false;
                    this.dgvSysParam.Columns[13].Visible = false;
                    // Only the Select checkbox and the button column start editable. CurValue is
                    // unlocked one cell at a time by double-clicking and locked again by
                    // CellEndEdit.
                    this.dgvSysParam.Columns[0].ReadOnly = false;
                    this.dgvSysParam.Columns[1].ReadOnly = true;
                    this.dgvSysParam.Columns[2].ReadOnly = true;
                    this.dgvSysParam.Columns[3].ReadOnly = true;
                    this.dgvSysParam.Columns[4].ReadOnly = true;
                    this.dgvSysParam.Columns[5].ReadOnly = true;
                    this.dgvSysParam.Columns[6].ReadOnly = true;
                    this.dgvSysParam.Columns[7].ReadOnly = true;
                    this.dgvSysParam.Columns[8].ReadOnly = true;
                    this.dgvSysParam.Columns[9].ReadOnly = true;
                    this.dgvSysParam.Columns[10].ReadOnly = true;
                    this.dgvSysParam.Columns[11].ReadOnly = true;
                    this.dgvSysParam.Columns[12].ReadOnly = true;
                    this.dgvSysParam.Columns[13].ReadOnly = true;
                    this.dgvSysParam.Columns[14].ReadOnly = false;

                    // Every listed column is centred except PName at index 2 and CurValue at index
                    // 3, which keep the grid's default alignment.
                    this.dgvSysParam.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    this.dgvSysParam.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    this.dgvSysParam.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    this.dgvSysParam.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    this.dgvSysParam.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    this.dgvSysParam.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    this.dgvSysParam.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                

                    // With sorting disabled, each row stays at the index it was added at. The
                    // RowNo values that GetSelectOlParameters captures are plain row indexes, and
                    // the background read and write tasks use them to find the rows to fill and
                    // colour.
                    for (int i = 0; i < this.dgvSysParam.Columns.Count; i++)
                    {
                        this.dgvSysParam.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }

                    for (int i = 0; i < this.dgvSysParam.Rows.Count; i++)
                    {
                        // Cell 3 is CurValue. PaleGoldenrod marks it as the value column here, and
                        // ReadParams and WriteParams reuse the same colour for success and
                        // LightCoral for failure.
                        this.dgvSysParam.Rows[i].Cells[3].Style.BackColor = Color.PaleGoldenrod;
                        this.dgvSysParam.Rows[i].Cells["BtnEditWrite"].Style.BackColor = Color.PaleTurquoise;
                        this.dgvSysParam.Rows[i].Cells["BtnEditWrite"].Style.ForeColor = Color.Black;

                        // Cell 11 is WriteFlag. A value of 1 marks a read-only parameter, whose
                        // button is greyed, given a tooltip and emptied so no caption shows.
                        // Clicks on it still raise CellContentClick, but that handler also tests
                        // WriteFlag and does nothing.
                        if (Convert.ToInt32(this.dgvSysParam.Rows[i].Cells[11].Value.ToString()) == 1)
                        {
                            this.dgvSysParam.Rows[i].Cells["BtnEditWrite"].Style.BackColor = Color.DarkGray;
                            this.dgvSysParam.Rows[i].Cells["BtnEditWrite"].ToolTipText = "只读参数";
                            this.dgvSysParam.Rows[i].Cells["BtnEditWrite"].Value = "";
                        }
                        else
                        {
                            this.dgvSysParam.Rows[i].Cells["BtnEditWrite"].Style.BackColor = Color.PaleTurquoise;
                            this.dgvSysParam.Rows[i].Cells["BtnEditWrite"].ToolTipText = "点击写入";
                        }
                    }

                    // A freshly built grid has no checked rows, so the selected count is reset to
                    // zero alongside the total.
                    this.lblCount.Text = "共" + dgvSysParam.Rows.Count + "条参数（已选择其中0条） ";
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Any exception while binding or styling is only logged, so the grid can be left
                // partly configured without the user being told.
                MyLog.WriteToLogList("参数列表生成异常："+ex.ToString());
            }
        }

        private void dgvSysParam_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Column 3 is CurValue. It is locked again after every edit, so the next change needs
            // another double-click, which checks WriteFlag again before unlocking.
            if (e.RowIndex >= 0 && e.ColumnIndex == 3)
            {
                dgvSysParam.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = true;
               
            }
        }

        bool CheckDgvSysParamValues(int RowIndex, string strPid, out string strValue)
        {
            // Validates one row's CurValue before a single-cell write and returns the text to
            // write through strValue. For a selection parameter (InputFlag 1), a cell showing an
            // option's description is mapped back to that option's SValue. The value must be
            // non-empty, parse as a double in the current culture and lie within the row's Min and
            // Max. Each failure logs, shows an error box and returns false. Example: with Min "0"
            // and Max "100", the value "150" fails the range test.
            strValue = dgvSysParam.Rows[RowIndex].Cells["CurValue"].Value.ToString().Trim();
            String strV = strValue;
            if (Convert.ToInt32(dgvSysParam.Rows[RowIndex].Cells["InputFlag"].Value.ToString().Trim()) == 1)//选择型
            {
                var ol = GlobalVar.ListAllOlSelects.FindAll(
              delegate(OlSelects s) { return s.PId == strPid; }).Find(t=>t.Description == strV);
                if (ol != null)
                {
                    strValue = ol.SValue;
                }
               
            }
            // Emptiness is tested after the description mapping, so an option whose SValue is
            // empty is also rejected.
            if (String.IsNullOrEmpty(strValue))
            {
                MyLog.WriteToLogList("设置参数值错误不能为空！");
                MessageBox.Show("设置参数值不能为空！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); return false;
            }
            double dValue = 0;
            try
            {
                dValue = Convert.ToDouble(strValue);
            }
            catch
            {
                MyLog.WriteToLogList("设置参数值数字类型错误！");
                MessageBox.Show("设置参数值数字类型错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Min and Max come from the grid's text columns. For parameters missing from the
            // catalogue, the import set them to "0" and "65535".
            double dMin = Convert.ToDouble(dgvSysParam.Rows[RowIndex].Cells["Min"].Value.ToString());
            double dMax = Convert.ToDouble(dgvSysParam.Rows[RowIndex].Cells["Max"].Value.ToString());
            // Both bounds are inclusive: a value exactly equal to Min or Max passes.
            if (dValue < dMin || dValue > dMax)
            {
                MyLog.WriteToLogList("错误信息:设定值超出范围!");
                MessageBox.Show("设定值超出范围!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        //鼠标单击按钮写入
        private void dgvSysParam_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Handles clicks on the two unbound columns. A Select click recolours that row and
            // recounts the checked rows. A BtnEditWrite click validates the row and writes its
            // value alone to the drive on a background task. Header clicks have RowIndex -1 and
            // are ignored.
            if (dgvSysParam.Rows.Count > 0 && e.RowIndex >= 0 )
            {             
                if (dgvSysParam.Columns[e.ColumnIndex] == dgvSysParam.Columns["Select"])
                {
                    //设置行相应颜色
                    if (Convert.ToBoolean(dgvSysParam.Rows[e.RowIndex].Cells["Select"].EditedFormattedValue) == true)//选中行灰色
                    {
                        // EditedFormattedValue is used because a checkbox click is not committed
                        // to Value until the cell leaves edit mode. Value would still hold the
                        // state from before this click.
                        dgvSysParam.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LightGray;
                    }
                    else//原来的白色
                        dgvSysParam.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;

                    //加入数量统计
                    int iSelected = 0;
                    // Every row is counted again instead of adjusting a running total, so the
                    // label is also correct after cbAllselect has changed many rows at once.
                    for (int i = 0; i < dgvSysParam.Rows.Count; i++)
                    {
                        if (Convert.ToBoolean(dgvSysParam.Rows[i].Cells["Select"].EditedFormattedValue) == true)
                        {
                            iSelected++;
                        }
                    }
                    lblCount.Text = "共" + dgvSysParam.Rows.Count + "条参数（已选择其中" + iSelected + "条）";
                }
                else if (dgvSysParam.Columns[e.ColumnIndex] == dgvSysParam.Columns["BtnEditWrite"])
                {
                    // While GlobalVar.iOsciStatus is OsciStatus_Enable, single writes are refused
                    // with a warning, the same check the Read and Write buttons make.
                    if (GlobalVar.iOsciStatus == GlobalVar.OsciStatuss.OsciStatus_Enable)
                    {
                        MessageBox.Show("连续波形采集期间不能进行电机参数读写操作！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                        return;
                    }
                    // Cell 11 is WriteFlag. Rows marked 1 are read-only, so their blanked button
                    // does nothing.
                    if (Convert.ToInt32(dgvSysParam.Rows[e.RowIndex].Cells[11].Value.ToString()) == 1)//只读不响应
                    {

                    }
                    else
                    {
                        // The device must already be connected; otherwise the failure is logged
                        // and shown, and nothing is sent.
                        if (GlobalVar.bDeviceConnect)
                        {
                            // This first read of CurValue is replaced by the out argument of
                            // CheckDgvSysParamValues, which can turn an option description into
                            // its SValue.
                            string sPid = dgvSysParam.Rows[e.RowIndex].Cells["PId"].Value.ToString();
                            string sValue = dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Value.ToString();

                            if (CheckDgvSysParamValues(e.RowIndex, sPid, out sValue))
                            {
                                // The value, address, data type and coefficient are all taken from
                                // the grid here, on the UI thread. The background task below then
                                // only uses these captured locals and touches the grid inside
                                // Invoke.
                                double dValue = Convert.ToDouble(sValue);
                                ushort addr = Convert.ToUInt16(dgvSysParam.Rows[e.RowIndex].Cells["Address"].Value.ToString());
                                String datatype = dgvSysParam.Rows[e.RowIndex].Cells["DataType"].Value.ToString();
                                float fCoefficient = float.Parse(dgvSysParam.Rows[e.RowIndex].Cells["Coefficient"].Value.ToString());
                                #region 参数写入
                                // The Modbus write runs off the UI thread. Each outcome paints the
                                // row's CurValue cell, PaleGoldenrod on success and LightCoral on
                                // failure, and logs and shows a message through Invoke. The form's
                                // buttons stay enabled during this single write, unlike in
                                // ReadParams and WriteParams.
                                Task.Factory.StartNew(() =>
                                 {
                                     // The raw register value is the entered value divided by the
                                     // coefficient. For example, 12.5 with coefficient 0.1 gives
                                     // 125. Convert.ToUInt16 rounds to the nearest integer, with
                                     // halves going to the even one.
                                     if (datatype == "uint16")
                                     {
                                         ushort ui16Value = Convert.ToUInt16(dValue * (1 / fCoefficient));
                                         if (ModbusCtrl.Instance.WriteDataOneRegister(addr, ui16Value))
                                         {
                                             this.Invoke(new Action(() =>
                                             {
                                                 dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.BackColor = Color.PaleGoldenrod;
                                                 MyLog.WriteToLogList("写入" + sPid + "参数值" + dValue.ToString() + "成功！");
                                                 MessageBox.Show("写入" + sPid + "参数值" + dValue.ToString() + "成功！", "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                             }));
                                         }
                                         else
                                         {
                                             this.Invoke(new Action(() =>
                                             {
                                                 dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.BackColor = Color.LightCoral;
                                                 MyLog.WriteToLogList("写入" + sPid + "参数值" + dValue.ToString() + "失败！");
                                                 MessageBox.Show("写入" + sPid + "参数值" + dValue.ToString() + "失败！", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                             }));
                                         }
                                     }
                                     else if (datatype == "int16")
                                     {
                                         // The value is converted as a signed 16-bit number, then
                                         // its bits are reused as an unsigned register value. For
                                         // example, -5 is sent as 0xFFFB (65531).
                                         ushort ui16Value = (ushort)Convert.ToInt16(dValue * (1 / fCoefficient));
                                         if (ModbusCtrl.Instance.WriteDataOneRegister(addr, ui16Value))
                                         {
                                             this.Invoke(new Action(() =>
                                             {
                                                 dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.BackColor = Color.PaleGoldenrod;
                                                 MyLog.WriteToLogList("写入" + sPid + "参数值" + dValue.ToString() + "成功！");
                                                 MessageBox.Show("写入" + sPid + "参数值" + dValue.ToString() + "成功！", "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                             }));
                                         }
                                         else
                                         {
                                             this.Invoke(new Action(() =>
                                             {
                                                 dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.BackColor = Color.LightCoral;
                                                 MyLog.WriteToLogList("写入" + sPid + "参数值" + dValue.ToString() + "失败！");
                                                 MessageBox.Show("写入" + sPid + "参数值" + dValue.ToString() + "失败！", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                             }));
                                         }
                                     }
                                     else if (datatype == "uint32")
                                     {
                                         // A 32-bit value is split into two words passed as one
                                         // array starting at addr. For example, 70000 is
                                         // 0x00011170: with bFirstHData32 true the array is
                                         // [0x0001, 0x1170], otherwise [0x1170, 0x0001].
                                         // ReadParams joins the words in the same order.
                                         uint ui32Value = Convert.ToUInt32(dValue * (1 / fCoefficient));
                                         ushort[] ui16Value = { 0, 0 };
                                         ui16Value[0] = GlobalVar.bFirstHData32 ? (ushort)(ui32Value >> 16) : (ushort)(ui32Value & 0xFFFF);
                                         ui16Value[1] = GlobalVar.bFirstHData32 ? (ushort)(ui32Value & 0xFFFF) : (ushort)(ui32Value >> 16);
                                         if (ModbusCtrl.Instance.WriteDataRegisters(addr, ui16Value))
                                         {
                                             this.Invoke(new Action(() =>
                                             {
                                                 dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.BackColor = Color.PaleGoldenrod;
                                                 MyLog.WriteToLogList("写入" + sPid + "参数值" + dValue.ToString() + "成功！");
                                                 MessageBox.Show("写入" + sPid + "参数值" + dValue.ToString() + "成功！", "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                             }));
                                         }
                                         else
                                         {
                                             this.Invoke(new Action(() =>
                                             {
                                                 dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.BackColor = Color.LightCoral;
                                                 MyLog.WriteToLogList("写入" + sPid + "参数值" + dValue.ToString() + "失败！");
                                                 MessageBox.Show("写入" + sPid + "参数值" + dValue.ToString() + "失败！", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                             }));
                                         }
                                     }
                                     else if (datatype == "int32")
                                     {
                                         // A signed value is converted to Int32 first and its bits
                                         // reused as uint before splitting. For example, -2
                                         // becomes 0xFFFFFFFE, so both orders send the words
                                         // 0xFFFF and 0xFFFE.
                                         uint ui32Value = (uint)Convert.ToInt32(dValue * (1 / fCoefficient));
                                         ushort[] ui16Value = { 0, 0 };
                                         ui16Value[0] = GlobalVar.bFirstHData32 ? (ushort)(ui32Value >> 16) : (ushort)(ui32Value & 0xFFFF);
                                         ui16Value[1] = GlobalVar.bFirstHData32 ? (ushort)(ui32Value & 0xFFFF) : (ushort)(ui32Value >> 16);
                                         if (ModbusCtrl.Instance.WriteDataRegisters(addr, ui16Value))
                                         {
                                             this.Invoke(new Action(() =>
                                             {
                                                 dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.BackColor = Color.PaleGoldenrod;
                                                 MyLog.WriteToLogList("写入" + sPid + "参数值" + dValue.ToString() + "成功！");
                                                 MessageBox.Show("写入" + sPid + "参数值" + dValue.ToString() + "成功！", "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                             }));
                                         }
                                         else
                                         {
                                             this.Invoke(new Action(() =>
                                             {
                                                 dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.BackColor = Color.LightCoral;
                                                 MyLog.WriteToLogList("写入" + sPid + "参数值" + dValue.ToString() + "失败！");
                                                 MessageBox.Show("写入" + sPid + "参数值" + dValue.ToString() + "失败！", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                             }));
                                         }
                                     }
                                 });
                                #endregion
                            }
                        }
                        else
                        {
                            // Without a connection, the write is only logged and reported; the
                            // cell colour is left unchanged.
                            MyLog.WriteToLogList("伺服驱动设备未连接，写入参数失败！");
                            MessageBox.Show("伺服驱动设备未连接，写入参数失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }

        //dgv单元格双击切换成枚举列表框
        private void dgvSysParam_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Unlocks the CurValue cell (column 3) when it is double-clicked, unless the row's
                // WriteFlag is 1. For a selection parameter (InputFlag 1), the text cell is first
                // replaced by a combo box listing this PId's options from
                // GlobalVar.ListAllOlSelects, showing Description and storing SValue. Any
                // exception here is swallowed with no log or message.
                if (dgvSysParam.Rows.Count > 0 && (e.RowIndex >= 0 && e.ColumnIndex == 3))
                {
                    if (Convert.ToInt32(dgvSysParam.Rows[e.RowIndex].Cells["WriteFlag"].Value.ToString()) == 1)
                        return;
                    string strValue = "";
                    if (dgvSysParam.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        strValue = dgvSysParam.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    if (Convert.ToInt32(dgvSysParam.Rows[e.RowIndex].Cells["InputFlag"].Value.ToString()) == 1)
                    {
                        string sPid = dgvSysParam.Rows[e.RowIndex].Cells["PId"].Value.ToString();
                        DataGridViewComboBoxCell dataGridViewComboxcell = new DataGridViewComboBoxCell();
                        dataGridViewComboxcell.Items.Clear();
                        dataGridViewComboxcell.FlatStyle = FlatStyle.Popup;
                        dataGridViewComboxcell.Style.BackColor = Color.White;
                        // Options are sorted by SValue converted to Int32, so the order is
                        // numeric: 2 comes before 10.
                        var allList = GlobalVar.ListAllOlSelects.FindAll(delegate(OlSelects s) { return s.PId == sPid; }).OrderBy(s => Convert.ToInt32(s.SValue)).ToList();
                        if (allList.Count > 0)
                        {
                            DataTable mTable = new DataTable();
                            mTable.Columns.Add("SValue", typeof(string));
                            mTable.Columns.Add("Description", typeof(string));
                            for (int i = 0; i < allList.Count; i++)
                            {
                                // The SValue column is string-typed. Storing the Int32 conversion
                                // normalises text such as "05" to "5", so the combo values match
                                // what Convert.ToInt32 accepts on writing.
                                mTable.Rows.Add(Convert.ToInt32(allList[i].SValue), allList[i].Description);
                            }                            
                     
                            dataGridViewComboxcell.DataSource = mTable;
                            dataGridViewComboxcell.ValueMember = "SValue";
                            dataGridViewComboxcell.DisplayMember = "Description";
                        }

                        // If the cell's current text is a known description, the cell and the
                        // combo box both take that option's SValue. Any other non-empty text, such
                        // as a number left by a read, is replaced by the lowest option's SValue.
                        if (strValue.Length > 0)
                        {
                            var ol = allList.Find(delegate(OlSelects s) { return s.Description == strValue; });
                            if (ol != null)
                            {
                                dgvSysParam.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = ol.SValue;
                                dataGridViewComboxcell.Value = ol.SValue;
                            }
                            else if(allList.Count>0)
                                dgvSysParam.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = allList[0].SValue;
                        }
                        // The combo box is installed only when options exist, so a selection
                        // parameter without catalogue options stays an ordinary text cell.
                        if (allList.Count > 0)
                            dgvSysParam.Rows[e.RowIndex].Cells[e.ColumnIndex] = dataGridViewComboxcell;
                    }
                    // This applies to whichever cell now sits in CurValue, the new combo box or
                    // the original text cell. CellEndEdit locks it again when editing ends.
                    dgvSysParam.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = false;
                }
            }
            catch
            {
            }
        }

        private void dgvSysParam_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
           
        }

        //全选
        private void cbAllselect_Click(object sender, EventArgs e)
        {
            // Sets every row's Select value and row colour to match cbAllselect. The box's caption
            // switches to the label for the opposite action, and the count label is set directly
            // to all rows or none without counting.
            if (this.cbAllselect.Checked)
            {
                this.cbAllselect.Text = "反选";
                this.lblCount.Text = "共" + dgvSysParam.Rows.Count + "条参数（已选择其中" + dgvSysParam.Rows.Count + "条）";
            }
            else
            {
                this.cbAllselect.Text = "全选";
                this.lblCount.Text = "共" + dgvSysParam.Rows.Count + "条参数（已选择其中0条）" ;
            }
            if (dgvSysParam.Rows.Count > 0)
            {
                for (int i = 0; i < this.dgvSysParam.Rows.Count; i++)
                {
                    // Assigning Value directly works here because these rows are not in edit mode.
                    // Select clicks read EditedFormattedValue instead, which also reflects these
                    // assigned values.
                    this.dgvSysParam.Rows[i].Cells["Select"].Value = this.cbAllselect.Checked;
                    //设置行相应颜色
                    if (this.cbAllselect.Checked)
                    {
                        dgvSysParam.Rows[i].DefaultCellStyle.BackColor = Color.LightGray;
                    }
                    else//原来的白色
                        dgvSysParam.Rows[i].DefaultCellStyle.BackColor = Color.White;
                }
            }
        }
        //打开
        private void btnOpenTxtFile_Click(object sender, EventArgs e)
        {
            // Imports a motor parameter text file into m_ListParameters and rebuilds the grid.
            // Each line that yields a valid Pid becomes one OlParameters, with type, range, unit
            // and coefficient copied from the global catalogue entry at the same register address.
            // Lines that cannot be used are logged with their line number and skipped.
            OpenFileDialog pOpenDlg = new OpenFileDialog();
            pOpenDlg.Title = "请选择要导入的电机参数文件";
            pOpenDlg.Multiselect = false;
            pOpenDlg.InitialDirectory = strParameterDataPath;
            pOpenDlg.Filter = "文本文件|*.txt;*.TXT";

            //如果窗体返回状态OK则打开提示框
            if (pOpenDlg.ShowDialog() == DialogResult.OK)
            {
                // Any exception inside this block, such as a file that cannot be read or a Pid
                // whose digits fail to parse, ends the import with no log entry and no message.
                try
                {
                    // The list is cleared before parsing. The grid is rebuilt only when at least
                    // one line parses, so until then it keeps showing the previous rows.
                    m_ListParameters.Clear();
                    string sPath = pOpenDlg.FileName;
                    // The file is read with the system default encoding, the same encoding the
                    // export writes with.
                    string[] lines = File.ReadAllLines(sPath, Encoding.Default);
                    // Only the part after the last backslash is kept, and it is used in the log
                    // messages.
                    string sName = sPath.Substring(sPath.LastIndexOf("\\") + 1);
                    for (int i = 0; i < lines.Length; i++)
                    {
                        // Turning spaces into '@', splitting, and then dropping empty pieces
                        // splits the line on runs of spaces. For example, "0  P0A12  Speed    300"
                        // gives 0, P0A12, Speed and 300. Tabs are not treated as separators.
                        string[] line = lines[i].Trim().Replace("\n", "").Replace(" ", "@").Split('@');
                        List<string> listString = new List<string>();
                        for (int j = 0; j < line.Length; j++)
                        {
                            if (line[j].Length > 0)
                                listString.Add(line[j]);
                        }

                        // Lines with fewer than three tokens, blank lines included, are logged as
                        // format errors and skipped.
                        if (listString.Count >= 3)
                        {
                            string GroupNo = "";
                            string Pid = "";
                            string sPName = "";
                            string sCurValue = "";
                            // Three tokens are read as Pid, name and value, with GroupNo set to
                            // eight spaces. Four or more are read as group, Pid, name and value,
                            // and tokens after the fourth are ignored. The export writes the group
                            // first, so an eight-space group is trimmed away on re-import and the
                            // line comes back as three tokens.
                            if (listString.Count == 3)
                            {
                                GroupNo = "        ";
                                Pid = listString[0];
                                sPName = listString[1];
                                sCurValue = listString[2];
                            }
                            else
                            {
                                GroupNo = listString[0];
                                Pid = listString[1];
                                sPName = listString[2];
                                sCurValue = listString[3];
                            }
                            // The Pid must start with H or P in either case and have at least five
                            // characters. Otherwise the line is logged with its first token and
                            // skipped.
                            if ((Pid.ToUpper().IndexOf("H") == 0 || Pid.ToUpper().IndexOf("P") == 0) && Pid.Length >= 5)
                            {
                                // Text containing 0x is parsed as hexadecimal by Convert.ToInt32
                                // with base 16, which accepts the 0x prefix. For example, "0x1F"
                                // is stored as "31".
                                if (sCurValue.ToUpper().IndexOf("0X") >= 0)
                                {
                                    sCurValue = Convert.ToInt32(sCurValue, 16).ToString();
                                }
                                OlParameters model = new OlParameters();
                                model.GroupNo = GroupNo;                                  
                                model.PName = sPName;
                                model.CurValue = sCurValue;
                                // Characters 1 and 2 of the Pid are read as a hexadecimal high
                                // byte and characters 3 and 4 as a decimal low byte. For example,
                                // "P0A12" gives 0x0A * 256 + 12 = 2572. Only these four characters
                                // count, so "H0A12" gives the same address.
                                model.Address = (ushort)(Convert.ToByte(Pid.Substring(1, 2), 16) * 256 + Convert.ToByte(Pid.Substring(3, 2)));
                                // Metadata is matched by register address, not by the Pid text,
                                // and the catalogue's PId replaces the one written in the file.
                                var model2 = GlobalVar.ListAllOlParameters.Find(s => s.Address == model.Address);
                                if (model2 != null)
                                {
                                    model.PId = model2.PId;                                  
                                    model.DefaultValue = model2.DefaultValue;
                                    model.Unit = model2.Unit;
                                    model.Maxmum = model2.Maxmum;
                                    model.Minimum = model2.Minimum;
                                    model.InputFlag = model2.InputFlag;
                                    model.DataType = model2.DataType;
                                    model.WriteFlag = model2.WriteFlag;
                                    model.Coefficient = model2.Coefficient;
                                }
                                else
                                {
                                    // For an address the catalogue does not know, the row is
                                    // treated as uint16 with range 0 to 65535 and coefficient 1,
                                    // and the file's Pid is kept. DefaultValue, Unit, InputFlag
                                    // and WriteFlag are not assigned here.
                                    model.Coefficient = 1.0f;
                                    model.PId = Pid;
                                    model.DataType = "uint16";
                                    model.Maxmum = "65535";
                                    model.Minimum = "0";
                                }

                                m_ListParameters.Add(model);
                            }
                            else
                            {
                                MyLog.WriteToLogList(string.Format("参数文件{0}第{1}行参数地址格式错误【{2}】",sName,i+1,listString[0]));
                            }
                        }
                        else
                        {
                            MyLog.WriteToLogList(string.Format("读电机参数文件[{0}]第{1}行数据格式错误！",sName,i+1));
                        }
                    }
                    if (m_ListParameters.Count > 0)
                    {
                        this.LoadDataToGridView();
                        // Partial success is judged against the file's total line count, so blank
                        // or malformed lines also make the import report as partial.
                        if (lines.Length != m_ListParameters.Count)
                        {
                            MyLog.WriteToLogList(string.Format("电机参数txt文件导入参数部分成功：文件参数为{0}行，成功导入为{1}个！",lines.Length,m_ListParameters.Count));
                            MessageBox.Show(string.Format("电机参数txt文件导入参数部分成功：文件参数为{0}行，成功导入为{1}个！", lines.Length, m_ListParameters.Count), "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
                        }                     
                        else
                        {
                            MyLog.WriteToLogList(string.Format("打开电机参数txt文件导入参数全部成功[{0}]！",sPath));
                            MessageBox.Show(string.Format("打开电机参数txt文件导入参数全部成功[{0}]！",sPath), "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                            
                    }
                    else
                    {
                        MyLog.WriteToLogList(string.Format("打开电机参数txt文件导入参数失败[{0}]！", sPath));
                        MessageBox.Show(string.Format("打开电机参数txt文件导入参数失败[{0}]！", sPath), "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch
                {
                }
            }
        }

        //输出
        private void btnSaveTxtFile_Click(object sender, EventArgs e)
        {
            // Writes every grid row, checked or not, as one line: the group number, a Pid rebuilt
            // from the address, the name right-aligned to 16 characters, and the current value.
            SaveFileDialog pSaveDlg = new SaveFileDialog()
            {
                InitialDirectory = strParameterDataPath,
                Title = "保存电机参数值文件",
                Filter = "文本文件|*.txt"
            };
            // The suggested file name is the device name, "_Motor_" and the current time down to
            // the second, so repeated exports do not overwrite each other by default.
            pSaveDlg.FileName = GlobalVar.DeviceName + "_Motor_" + DateTime.Now.ToString("yyyyMMddHHmmss");
            if (pSaveDlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string sPath = pSaveDlg.FileName;
                    List<string> listPrint = new List<string>();
                    for (int i = 0; i < dgvSysParam.Rows.Count; i++)
                    {
                        // Cells[1] is the Bh column (the group number) after the checkbox column
                        // shift, not the first data column by index.
                        String GroupNo = dgvSysParam.Rows[i].Cells[1].Value.ToString();

                        ushort addr = Convert.ToUInt16(dgvSysParam.Rows[i].Cells["Address"].Value.ToString());
                        // The Pid is rebuilt in the form the import parses: the high byte as two
                        // hexadecimal digits, the low byte in decimal padded to two digits. For
                        // example, address 2572 gives "P0A12".
                        String Pid = "P" + ((addr >> 8) & 0xFF).ToString("X2") + ((addr & 0xFF).ToString()).PadLeft(2, '0');
                        String sPName = dgvSysParam.Rows[i].Cells["PName"].Value.ToString();//描述
                        String sValue = dgvSysParam.Rows[i].Cells["CurValue"].Value.ToString();//参数值
                        // Two spaces separate group and Pid and four come before the value, so the
                        // import's split on runs of spaces finds the same tokens. PadLeft
                        // right-aligns names shorter than 16 characters and leaves longer names
                        // unchanged.
                        string prm = GroupNo + "  " + Pid + "  " + sPName.PadLeft(16, ' ') + "    " + sValue;
                        listPrint.Add(prm);
                    }
                    // The default encoding matches the import's File.ReadAllLines call.
                    File.WriteAllLines(sPath, listPrint.ToArray(), Encoding.Default);
                    MyLog.WriteToLogList(string.Format("电机参数导出txt文件成功[{0}]！",sPath));
                    MessageBox.Show(string.Format("电机参数导出txt文件成功[{0}]！",sPath), "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("电机参数导出txt文本文件异常！", "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    MyLog.WriteToLogList("电机参数导出txt文本文件异常:" + ex.ToString());
                    return;
                }
            }
        }

        //读参数
        void ReadParams(List<OlParameters> listOlParameters)
        {
            // Reads the given parameters from the drive on a background task, in batches of
            // contiguous registers, and puts the scaled values into their grid rows by RowNo.
            // GlobalVar.bParamStatus is true and the file, read, jog and close buttons and
            // cbAllselect are disabled from here until the task finishes or stops on an exception.
            GlobalVar.bParamStatus = true;
            this.btnOpenTxtFile.Enabled = false;
            this.btnSaveTxtFile.Enabled = false;
            this.btnReadParameters.Enabled = false;
            this.btnJog.Enabled = false;
            this.btnClose.Enabled = false;
            this.cbAllselect.Enabled = false;
            this.skinProgress.Visible = true;
            this.skinProgress.Percentage = 0;
            this.skinProgress.Start();
            // The bus reads run off the UI thread. Every grid and progress update inside goes
            // through Invoke, which runs the delegate on the UI thread and waits for it.
            Task.Factory.StartNew(() =>
            {
                // curModbusAddress holds the total number of registers in the current batch, and
                // count holds the register size of the last parameter added to it.
                ushort curModbusAddress = 1;
                ushort count = 1;
                int faildNum = 0;
                for (int i = 0; i < listOlParameters.Count; i++)
                {
                    List<OlParameters> callParams = new List<OlParameters>();
                    callParams.Add(listOlParameters[i]);
                    
                    // IndexOf("int32") also matches "uint32", so both 32-bit types take two
                    // registers and everything else takes one.
                    if (listOlParameters[i].DataType.IndexOf("int32") >= 0)
                    {
                        count = 2;
                        curModbusAddress = 2;
                    }
                    else
                    {
                        count = 1;
                        curModbusAddress = 1;
                    }
                    
                    // The batch grows while the next parameter's address equals the current one's
                    // address plus its register count, and the running total is below 10. The
                    // limit is checked before adding, so a batch can end at 10 or 11 registers.
                    // Example: uint16 at 0x0100, int32 at 0x0101 and uint16 at 0x0103 form one
                    // 4-register read. Only neighbours in list order (grid row order) are joined.
                    // The inner i++ means the outer loop resumes after the batch.
                    while (i >= 0 && i+1<listOlParameters.Count && ((curModbusAddress< 10 && listOlParameters[i + 1].Address - listOlParameters[i].Address == count)))
                    {
                        i++;
                        if (listOlParameters[i].DataType.IndexOf("int32") >= 0)
                            count = 2;
                        else
                            count = 1;
                        curModbusAddress += count;
                        callParams.Add(listOlParameters[i]);
                    }
                    try
                    {
                        // One read covers the whole batch, starting at the first parameter's
                        // address, with 3 as the first argument. A null result marks every
                        // parameter in the batch as failed.
                        ushort[] resData = ModbusCtrl.Instance.ReadDatasRegisters(3, callParams[0].Address, curModbusAddress);
                        if (resData != null )
                        {
                            // readcount walks resData alongside callParams, one word for each
                            // 16-bit type and two for each 32-bit type, matching the register
                            // total summed above.
                            int readcount = 0;//转换的目标index
                            for (int j = 0; j < callParams.Count; j++)
                            {
                                double dResult = 0;
                                long lValue = 0;

                                if (callParams[j].DataType == "uint16")
                                {
                                    lValue = resData[readcount];
                                    readcount += 1;
                                }
                                else if (callParams[j].DataType == "int16")
                                {
                                    // Casting to short sign-extends, so the register 0xFFFB is
                                    // read as -5.
                                    lValue = (short)resData[readcount];
                                    readcount += 1;
                                }
                                else if (callParams[j].DataType == "uint32")
                                {
                                    ushort ui16Value1 = (ushort)resData[readcount];
                                    readcount += 1;
                                    ushort ui16Value2 = (ushort)resData[readcount];
                                    readcount += 1;
                                    uint ui32Value = 0;
                                    // With bFirstHData32 true the first word is the high half, so
                                    // the words 0x0001 and 0x1170 give 70000. With it false the
                                    // same words give 0x11700001. Writing uses the same
                                    // convention.
                                    if (GlobalVar.bFirstHData32)
                                        ui32Value = ((uint)ui16Value1 << 16) | (ui16Value2);//互换
                                    else
                                        ui32Value = ((uint)ui16Value2 << 16) | (ui16Value1);//互换
                                    lValue = ui32Value;
                                }
                                else if (callParams[j].DataType == "int32")
                                {
                                    ushort ui16Value1 = (ushort)resData[readcount];
                                    readcount += 1;
                                    ushort ui16Value2 = (ushort)resData[readcount];
                                    readcount += 1;
                                    int i32value = 0;
                                    // Shifting an int keeps the sign bit, so the words 0xFFFF and
                                    // 0xFFFE give -2 when the high word is first.
                                    if (GlobalVar.bFirstHData32)
                                        i32value = ((int)ui16Value1 << 16) | (ui16Value2);//互换
                                    else
                                        i32value = ((int)ui16Value2 << 16) | (ui16Value1);//互换
                                    lValue = i32value;
                                }
                                // The coefficient is compared through its text form. The five
                                // listed values get rounding and a fixed number of decimals: raw
                                // 1234 with 0.01 shows "12.34", and raw 5 with 0.1 shows "0.5".
                                // Any other coefficient is multiplied without rounding; for
                                // example, 0.5 with raw 3 shows "1.5".
                                String strXiShu = callParams[j].Coefficient.ToString();
                                if (strXiShu == "1")
                                {
                                    // Rounding to zero decimals leaves the whole-number raw value
                                    // unchanged; the displayed text has no decimal point.
                                    dResult = lValue;
                                    dResult = Math.Round(dResult, 0); //对结果进行小数取整
                                    callParams[j].CurValue = dResult.ToString();
                                }
                                else if (strXiShu == "0.1")
                                {
                                    dResult = lValue*0.1;
                                    dResult = Math.Round(dResult, 1);
                                    callParams[j].CurValue = dResult.ToString("f1");

                                }
                                else if (strXiShu == "0.01")
                                {
                                    dResult = lValue* 0.01;
                                    dResult = Math.Round(dResult, 2);
                                    callParams[j].CurValue = dResult.ToString("f2");
                                }
                                else if (strXiShu == "0.001")
                                {
                                    dResult = lValue*0.001;
                                    dResult = Math.Round(dResult, 3);
                                    callParams[j].CurValue = dResult.ToString("f3");
                                }
                                else if (strXiShu == "0.0001")
                                {
                                    dResult = lValue*0.0001;
                                    dResult = Math.Round(dResult, 4);
                                    callParams[j].CurValue = dResult.ToString("f4");
                                }
                                else
                                {
                                    dResult = lValue * callParams[j].Coefficient;
                                    callParams[j].CurValue = dResult.ToString();
                                }

                                // Invoke waits for the UI thread, so j still holds this
                                // iteration's index when the delegate reads it. Cell 3 of the row
                                // given by RowNo is CurValue.
                                this.Invoke(new Action(() =>
                                {
                                    int curRowNo = callParams[j].RowNo;
                                    this.dgvSysParam.Rows[curRowNo].Cells["CurValue"].Value = callParams[j].CurValue;
                                    this.dgvSysParam.Rows[curRowNo].Cells[3].Style.BackColor = Color.PaleGoldenrod;
                                }));
                            }
                            // Progress is taken after each batch from i, which is now the batch's
                            // last index. For example, a batch ending at index 3 of 10 parameters
                            // shows 40.0.
                            double p = (double)(i + 1) / listOlParameters.Count * 100;
                            p = Math.Round(p, 1);
                            this.Invoke(new Action(() =>
                             {
                                 this.skinProgress.Percentage = (float)p;
                             }));
                            if (GlobalVar.bDebugLog)
                                MyLog.WriteToLogList("编号" + callParams[0].PId + "读取" + callParams.Count + "个参数数据成功……");
                        }
                        else
                        {
                            // A failed batch counts all its parameters as failed and paints their
                            // CurValue cells LightCoral, and reading then continues with the next
                            // batch.
                            faildNum += callParams.Count;
                            for (int j = 0; j < callParams.Count; j++)
                            {
                                this.Invoke(new Action(() =>
                                {
                                    int curRowNo = callParams[j].RowNo;
                                    this.dgvSysParam.Rows[curRowNo].Cells[3].Style.BackColor = Color.LightCoral;
                                }));
                            }
                            MyLog.WriteToLogList("编号" + callParams[0].PId + "读取" + callParams.Count + "个参数数据失败!");
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception stops all remaining reads. The flag and controls are
                        // restored, but no summary message is shown.
                        MyLog.WriteToLogList("读取参数异常： " + ex.ToString());
                        GlobalVar.bParamStatus = false;
                        this.Invoke(new Action(() =>
                        {
                            this.skinProgress.Stop();
                            this.skinProgress.Visible = false;
                            this.btnOpenTxtFile.Enabled = true;
                            this.btnSaveTxtFile.Enabled = true;
                            this.btnReadParameters.Enabled = true;
                            this.btnJog.Enabled = true;
                            this.btnClose.Enabled = true;
                            this.cbAllselect.Enabled = true;
                        }));
                        return;
                    }
                }
                // Normal completion clears the shared status flag before the final UI reset.
                GlobalVar.bParamStatus = false;
                //read end
                this.Invoke(new Action(() =>
                {
                    this.skinProgress.Stop();
                    this.skinProgress.Visible = false;
                    this.btnOpenTxtFile.Enabled = true;
                    this.btnSaveTxtFile.Enabled = true;
                    this.btnReadParameters.Enabled = true;
                    this.btnJog.Enabled = true;
                    this.btnClose.Enabled = true;
                    this.cbAllselect.Enabled = true;
                    // The success count is the list size minus failures, and any failure produces
                    // a warning box instead of the information box.
                    MyLog.WriteToLogList("读取参数结束!共读取"+(listOlParameters.Count-faildNum)+"条参数！");
                    if(faildNum > 0)
                    {
                        MyLog.WriteToLogList("读取参数失败"+faildNum +"条!", true, true);
                        MessageBox.Show(string.Format("读取参数结束!共读取{0}条参数，其中失败{1}条！",listOlParameters.Count-faildNum,faildNum), "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }                        
                    else
                        MessageBox.Show(string.Format("读取参数结束!共读取{0}条参数！",listOlParameters.Count), "完成", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }));
            });
        }

        /// <summary>
        /// Runs the same emptiness, numeric and inclusive Min/Max checks as CheckDgvSysParamValues,
        /// but on an OlParameters model, and only logs on failure. It is called from WriteParams'
        /// background task and shows no message box. It does not map option descriptions to SValue,
        /// so CurValue must already hold a number.
        /// </summary>
        bool CheckDgvSysParamValuesAll(OlParameters model)
        {
            String strValue = model.CurValue;
            if (String.IsNullOrEmpty(strValue))
            {
                MyLog.WriteToLogList("设置参数值错误不能为空！");
                return false;
            }
            double dValue = 0;
            try
            {
                dValue = Convert.ToDouble(strValue);
            }
            catch
            {
                MyLog.WriteToLogList("设置参数值数字类型错误！");
                return false;
            }

            double dMin = Convert.ToDouble(model.Minimum);
            double dMax = Convert.ToDouble(model.Maxmum);
            if (dValue < dMin || dValue > dMax)
            {
                MyLog.WriteToLogList("错误信息:设定值超出范围!");
                return false;
            }

            return true;
        }

        //写参数
        void WriteParams(List<OlParameters> listOlParameters)
        {
            // Validates and writes each given parameter with its own register write on a
            // background task, colouring its CurValue cell by result. Invalid parameters are
            // counted as failed, painted LightCoral and skipped. The flag and control handling
            // matches ReadParams.
            GlobalVar.bParamStatus = true;
            this.btnOpenTxtFile.Enabled = false;
            this.btnSaveTxtFile.Enabled = false;
            this.btnReadParameters.Enabled = false;
            this.btnJog.Enabled = false;
            this.btnClose.Enabled = false;
            this.cbAllselect.Enabled = false;
            this.skinProgress.Visible = true;
            this.skinProgress.Percentage = 0;
            this.skinProgress.Start();
            Task.Factory.StartNew(() =>
            {
                int faildNum = 0;
                try
                {
                    for (int i = 0; i < listOlParameters.Count; i++)
                    {
                        if(!CheckDgvSysParamValuesAll(listOlParameters[i]))
                        {
                            faildNum++;
                            this.Invoke(new Action(() => {
                                // Invoke waits for the UI thread, so i still refers to the
                                // parameter being skipped when the row is painted.
                                this.dgvSysParam.Rows[listOlParameters[i].RowNo].Cells[3].Style.BackColor = Color.LightCoral;
                            }));
                            continue;
                        }
                        // callParams always holds exactly this one parameter; the loops over it
                        // below handle a single row.
                        List<OlParameters> callParams = new List<OlParameters>();
                        callParams.Add(listOlParameters[i]);
                        #region 数据写入
                        List<ushort> writeData = new List<ushort>();
                        // The scaling matches the single-cell write: the value divided by the
                        // coefficient, for example 12.5 with 0.1 gives 125.
                        double dValue = Convert.ToDouble(listOlParameters[i].CurValue);
                        double fCoefficient = listOlParameters[i].Coefficient;
                        // 16-bit types produce one word. 32-bit types produce two words ordered by
                        // bFirstHData32; for example, 70000 becomes [0x0001, 0x1170] when it is
                        // true.
                        if (listOlParameters[i].DataType == "uint16")
                        {
                            ushort ui16Value = Convert.ToUInt16(dValue * (1 / fCoefficient));
                            writeData.Add(ui16Value);
                        }
                        else if (listOlParameters[i].DataType == "int16")
                        {
                            ushort ui16Value = (ushort)Convert.ToInt16(dValue * (1 / fCoefficient));
                            writeData.Add(ui16Value);
                        }
                        else if (listOlParameters[i].DataType == "uint32")
                        {
                            uint ui32Value = Convert.ToUInt32(dValue * (1 / fCoefficient));
                            ushort[] ui16Value = { 0, 0 };
                            if (GlobalVar.bFirstHData32) //互换
                            {
                                ui16Value[0] = (ushort)(ui32Value >> 16);
                                ui16Value[1] = (ushort)(ui32Value & 0xFFFF);
                            }
                            else
                            {
                                ui16Value[0] = (ushort)(ui32Value & 0xFFFF);
                                ui16Value[1] = (ushort)(ui32Value >> 16);
                            }
                            writeData.Add(ui16Value[0]);
                            writeData.Add(ui16Value[1]);
                        }
                        else if (listOlParameters[i].DataType == "int32")
                        {
                            uint ui32Value = (uint)Convert.ToInt32(dValue * (1 / fCoefficient));
                            ushort[] ui16Value = { 0, 0 };
                            if (GlobalVar.bFirstHData32)//互换
                            {
                                ui16Value[0] = (ushort)(ui32Value >> 16);
                                ui16Value[1] = (ushort)(ui32Value & 0xFFFF);
                            }
                            else
                            {
                                ui16Value[0] = (ushort)(ui32Value & 0xFFFF);
                                ui16Value[1] = (ushort)(ui32Value >> 16);
                            }
                            writeData.Add(ui16Value[0]);
                            writeData.Add(ui16Value[1]);
                        }
                        #endregion

                        #region 数据写入
                        try
                        {
                            ushort[] resData = writeData.ToArray();
                            // Every type is sent with WriteDataRegisters as a one- or two-word
                            // array starting at the parameter's address.
                            if (ModbusCtrl.Instance.WriteDataRegisters(callParams[0].Address, resData))
                            {                                
                                // Progress is based on the index of the parameter just written.
                                // For example, the third of 12 shows 25.0.
                                double p = (double)(i + 1) / listOlParameters.Count * 100;
                                p = Math.Round(p, 1);
                                this.skinProgress.Percentage = (float)p;
                                this.Invoke(new Action(() =>
                                {
                                    for (int j = 0; j < callParams.Count; j++)
                                    {
                                        int curRowNo = callParams[j].RowNo;
                                        this.dgvSysParam.Rows[curRowNo].Cells[3].Style.BackColor = Color.PaleGoldenrod;                                        
                                    }
                                    this.skinProgress.Percentage = (float)p;
                                }));
                                if (GlobalVar.bDebugLog)
                                    MyLog.WriteToLogList("编号" + callParams[0].PId + "写入" + callParams.Count + "个参数数据成功……");
                            }
                            else
                            {
                                // A failed write counts its parameter as failed, paints its cell
                                // LightCoral, and the loop continues with the next parameter.
                                faildNum += callParams.Count;
                                this.Invoke(new Action(() =>
                                {
                                    for (int j = 0; j < callParams.Count; j++)
                                    {
                                        int curRowNo = callParams[j].RowNo;
                                        this.dgvSysParam.Rows[curRowNo].Cells[3].Style.BackColor = Color.LightCoral;
                                    }
                                }));
                                MyLog.WriteToLogList("编号" + callParams[0].PId + "写入" + callParams.Count + "个参数数据失败!");                                
                            }
                        }
                        catch (Exception ex)
                        {
                            // An exception from the bus call stops the remaining writes and
                            // restores the flag and controls, then returns without a summary
                            // message.
                            MyLog.WriteToLogList("参数"+callParams[0].PId+"写入异常： " + ex.ToString());
                            GlobalVar.bParamStatus = false;
                            this.Invoke(new Action(() =>
                            {
                                this.skinProgress.Stop();
                                this.skinProgress.Visible = false;
                                this.btnOpenTxtFile.Enabled = true;
                                this.btnSaveTxtFile.Enabled = true;
                                this.btnReadParameters.Enabled = true;
                                this.btnJog.Enabled = true;
                                this.btnClose.Enabled = true;
                                this.cbAllselect.Enabled = true;
                            }));
                            return;
                        }
                        #endregion
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions outside the inner try, such as a scaled value that does not fit
                    // its type in the Convert calls, end the loop here. Control then falls through
                    // to the normal reset and summary below.
                    MyLog.WriteToLogList("写入参数值异常： " + ex.ToString());
                }
                GlobalVar.bParamStatus = false;
                
                this.Invoke(new Action(() =>
                {
                    this.skinProgress.Stop();
                    this.skinProgress.Visible = false;
                    this.btnOpenTxtFile.Enabled = true;
                    this.btnSaveTxtFile.Enabled = true;
                    this.btnReadParameters.Enabled = true;
                    this.btnJog.Enabled = true;
                    this.btnClose.Enabled = true;
                    this.cbAllselect.Enabled = true;
                    // The success line is logged only when at least one parameter was not counted
                    // as failed.
                    if (listOlParameters.Count - faildNum>0)
                    {
                        MyLog.WriteToLogList("写入参数结束!共写入" + (listOlParameters.Count - faildNum) + "条参数!", true, true);
                    }
                    if (faildNum > 0)
                    {
                        MyLog.WriteToLogList("写入参数失败" + faildNum + "条!", true, true);
                        MessageBox.Show(string.Format("写入参数结束!共写入{0}条参数，其中失败{1}条！",listOlParameters.Count-faildNum, faildNum), "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                        MessageBox.Show(string.Format("写入参数结束!共写入{0} 条参数！", listOlParameters.Count), "完成", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }));
              
            });
        }

        //参数转换
        List<OlParameters> GetSelectOlParameters(int type,bool bAll)
        {
            // Builds OlParameters from grid rows: every row when bAll is true, otherwise only rows
            // whose Select box is checked, read through EditedFormattedValue. Each model records
            // its row index in RowNo. type 0 also blanks each chosen row's CurValue, so a read
            // shows only fresh results. InputFlag, DefaultValue and Unit are not copied.
            List<OlParameters> listOlParameters = new List<OlParameters>();
            for (int i = 0; i < dgvSysParam.Rows.Count; i++)
            {
                if (bAll)
                {
                    OlParameters model = new OlParameters();
                    model.RowNo = i;
                    model.PId = dgvSysParam.Rows[i].Cells["PId"].Value.ToString();
                    model.PName = dgvSysParam.Rows[i].Cells["PName"].Value.ToString();
                    model.Address = Convert.ToUInt16(dgvSysParam.Rows[i].Cells["Address"].Value.ToString());
                    model.CurValue = dgvSysParam.Rows[i].Cells["CurValue"].Value.ToString();
                    model.Minimum = dgvSysParam.Rows[i].Cells["Min"].Value.ToString();
                    model.Maxmum = dgvSysParam.Rows[i].Cells["Max"].Value.ToString();
                    model.DataType = dgvSysParam.Rows[i].Cells["DataType"].Value.ToString();
                    // Coefficient is parsed back from the text of the grid's Single column, in the
                    // current culture.
                    model.Coefficient = Single.Parse(dgvSysParam.Rows[i].Cells["Coefficient"].Value.ToString());
                    model.WriteFlag = Convert.ToInt32(dgvSysParam.Rows[i].Cells["WriteFlag"].Value.ToString());
                    listOlParameters.Add(model);
                    // Blanking happens on the UI thread before ReadParams starts, so a parameter
                    // whose batch fails keeps an empty value cell painted LightCoral.
                    if (type == 0)
                        this.dgvSysParam.Rows[i].Cells["CurValue"].Value = "";
                }
                else if (Convert.ToBoolean(dgvSysParam.Rows[i].Cells["Select"].EditedFormattedValue) == true)
                {
                    OlParameters model = new OlParameters();
                    model.RowNo = i;
                    model.PId = dgvSysParam.Rows[i].Cells["PId"].Value.ToString();
                    model.PName = dgvSysParam.Rows[i].Cells["PName"].Value.ToString();
                    model.Address = Convert.ToUInt16(dgvSysParam.Rows[i].Cells["Address"].Value.ToString());
                    model.CurValue = dgvSysParam.Rows[i].Cells["CurValue"].Value.ToString();
                    model.Minimum = dgvSysParam.Rows[i].Cells["Min"].Value.ToString();
                    model.Maxmum = dgvSysParam.Rows[i].Cells["Max"].Value.ToString();
                    model.DataType = dgvSysParam.Rows[i].Cells["DataType"].Value.ToString();
                    model.Coefficient = Single.Parse(dgvSysParam.Rows[i].Cells["Coefficient"].Value.ToString());
                    model.WriteFlag = Convert.ToInt32(dgvSysParam.Rows[i].Cells["WriteFlag"].Value.ToString());
                    listOlParameters.Add(model);
                    if (type == 0)
                        this.dgvSysParam.Rows[i].Cells["CurValue"].Value = "";
                }
            }          
            return listOlParameters;
        }

        /// <summary>
        /// Reads the checked rows only after confirming the device is connected and continuous
        /// capture is off. Passing type 0 clears their values first.
        /// </summary>
        private void btnReadParameters_Click(object sender, EventArgs e)
        {
            //读取所有选中项目的参数值                
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("设备串口未连接成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (GlobalVar.iOsciStatus == GlobalVar.OsciStatuss.OsciStatus_Enable)
            {
                MessageBox.Show("连续波形采集期间不能进行电机参数读写操作！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            List<OlParameters> listOlParameters = GetSelectOlParameters(0, false);
            if (listOlParameters.Count > 0)
            {
                ReadParams(listOlParameters);
            }
            else
                MessageBox.Show("请勾选将要读取的参数项！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void btnWriteParameters_Click(object sender, EventArgs e)
        {
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBox.Show("设备串口未连接成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (GlobalVar.iOsciStatus == GlobalVar.OsciStatuss.OsciStatus_Enable)
            {
                MessageBox.Show("连续波形采集期间不能进行电机参数读写操作！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Rows with WriteFlag 1 are dropped, so a selection made only of read-only parameters
            // gets the same warning as an empty selection.
            List<OlParameters> listOlParameters = GetSelectOlParameters(1, false).FindAll(p => p.WriteFlag != 1);//只读参数不写入
            if (listOlParameters.Count > 0)
            {
                this.WriteParams(listOlParameters);
            }
            else
                MessageBox.Show("请选择将要写入的参数项！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        //JOG运行
        private void btnJog_Click(object sender, EventArgs e)
        {
            // Opens the frmJog dialog modally; this form waits until the dialog is closed.
            frmJog fJog = new frmJog();
            fJog.ShowDialog();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
