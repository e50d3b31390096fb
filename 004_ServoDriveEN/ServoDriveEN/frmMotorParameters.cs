/*
 * Lists servo motor parameters from a space-separated text file and reads or writes their values
 * on the connected drive through Modbus registers. Opening a file fills m_ListParameters, merges
 * each line with the entry of GlobalVar.ListAllOlParameters that has the same register address,
 * and LoadDataToGridView rebuilds the grid from that list. From then on the grid, not the list,
 * holds the values. The read and write buttons copy rows into new OlParameters objects that
 * remember their row number. A background task then talks to the drive and sends every grid update
 * back through Invoke, with GlobalVar.bParamStatus set while it runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Common;
using Model;
using System.Threading.Tasks;
using System.Linq;

namespace ServoDriveEN
{
    public partial class frmMotorParameters : Form
    {

        /// <summary>
        /// Folder MotorParameter beside the executable. It is created on load and is the starting
        /// folder of both the open and the save dialog.
        /// </summary>
        string strParameterDataPath = AppDomain.CurrentDomain.BaseDirectory + "MotorParameter";

        /// <summary>
        /// Parameters parsed from the last opened file, in file order. Only the open handler fills
        /// it and only LoadDataToGridView reads it. Device reads and cell edits change grid cells,
        /// not these objects.
        /// </summary>
        List<OlParameters> m_ListParameters = new List<OlParameters>();

        public frmMotorParameters()
        {
            InitializeComponent();
           
        }

        private void frmMotorParameters_Load(object sender, EventArgs e)
        {
            // DPI above 1.0 and below 1.7 shrinks button text to 6 pt and grid text to 9 pt. DPI
            // of 1.7 and above uses 4 pt and 6 pt. DPI of 1.0 or less keeps the designer fonts.
            // Each Font is rebuilt with the old family and style because a Font's size cannot be
            // changed in place.
            if (GlobalVar.DPI > 1.0f && GlobalVar.DPI < 1.7)
            {
                this.btnOpenTxtFile.Font = new System.Drawing.Font(this.btnOpenTxtFile.Font.Name, 6f, this.btnOpenTxtFile.Font.Style);
                this.btnSaveTxtFile.Font = new System.Drawing.Font(this.btnSaveTxtFile.Font.Name, 6f, this.btnSaveTxtFile.Font.Style);
                this.btnReadParameters.Font = new System.Drawing.Font(this.btnReadParameters.Font.Name, 6f, this.btnReadParameters.Font.Style);
                this.btnWriteParameters.Font = new System.Drawing.Font(this.btnWriteParameters.Font.Name, 6f, this.btnWriteParameters.Font.Style);
                this.btnJog.Font = new System.Drawing.Font(this.btnJog.Font.Name, 6f, this.btnJog.Font.Style);
                this.btnClose.Font = new System.Drawing.Font(this.btnClose.Font.Name, 6f, this.btnClose.Font.Style);
                this.dgvSysParam.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(this.dgvSysParam.ColumnHeadersDefaultCellStyle.Font.Name, 9f, this.dgvSysParam.ColumnHeadersDefaultCellStyle.Font.Style);
                this.dgvSysParam.RowsDefaultCellStyle.Font = new System.Drawing.Font(this.dgvSysParam.RowsDefaultCellStyle.Font.Name, 9f, this.dgvSysParam.RowsDefaultCellStyle.Font.Style);
            }
            else if (GlobalVar.DPI >= 1.7)
            {
                this.btnOpenTxtFile.Font = new System.Drawing.Font(this.btnOpenTxtFile.Font.Name, 4f, this.btnOpenTxtFile.Font.Style);
                this.btnSaveTxtFile.Font = new System.Drawing.Font(this.btnSaveTxtFile.Font.Name, 4f, this.btnSaveTxtFile.Font.Style);
                this.btnReadParameters.Font = new System.Drawing.Font(this.btnReadParameters.Font.Name, 4f, this.btnReadParameters.Font.Style);
                this.btnWriteParameters.Font = new System.Drawing.Font(this.btnWriteParameters.Font.Name, 4f, this.btnWriteParameters.Font.Style);
                this.btnJog.Font = new System.Drawing.Font(this.btnJog.Font.Name, 4f, this.btnJog.Font.Style);
                this.btnClose.Font = new System.Drawing.Font(this.btnClose.Font.Name, 4f, this.btnClose.Font.Style);
                this.dgvSysParam.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(this.dgvSysParam.ColumnHeadersDefaultCellStyle.Font.Name, 6f, this.dgvSysParam.ColumnHeadersDefaultCellStyle.Font.Style);
                this.dgvSysParam.RowsDefaultCellStyle.Font = new System.Drawing.Font(this.dgvSysParam.RowsDefaultCellStyle.Font.Name, 6f, this.dgvSysParam.RowsDefaultCellStyle.Font.Style);
            }
           
            // The folder must exist before it is offered as InitialDirectory to the open and save
            // dialogs.
            if (!Directory.Exists(strParameterDataPath))
            {
                Directory.CreateDirectory(strParameterDataPath);
            }
            // The progress bar is shown only while a read or write runs, and the count label stays
            // blank until a file has been loaded.
            skinProgress.Visible = false;
            skinProgress.Percentage = 0;
            lblCount.Text = "";
        }

        /// <summary>
        /// Load data to control the Gridview
        /// </summary>
        void LoadDataToGridView()
        {
            try
            {
                // Clearing the columns first removes the Select and Write columns added by an
                // earlier load, so opening a second file does not stack them. The data columns are
                // regenerated from the new table.
                dgvSysParam.Columns.Clear();
                // The order of these columns matters: after binding, the grid columns take these
                // positions, and every numeric column index used below and in the event handlers
                // depends on it. Address, DataType, InputFlag, WriteFlag, Pid and Coefficient
                // travel with each row but are hidden later.
                DataTable dt = new DataTable();
                dt.Columns.Add("Bh", typeof(string));
                dt.Columns.Add("PName", typeof(string));
                dt.Columns.Add("CurValue", typeof(string));
                dt.Columns.Add("DefaultValue", typeof(string));
                dt.Columns.Add("Unit", typeof(string));
                dt.Columns.Add("Min", typeof(string));
                dt.Columns.Add("Max", typeof(string));
                dt.Columns.Add("Address", typeof(UInt16));
                dt.Columns.Add("DataType", typeof(string));
                dt.Columns.Add("InputFlag", typeof(int));
                dt.Columns.Add("WriteFlag", typeof(int));
                dt.Columns.Add("Pid", typeof(string));
                dt.Columns.Add("Coefficient", typeof(float));
                // One table row per parsed parameter. The object array must follow the column
                // order above, so pid goes near the end even though it is read early.
                for (int i = 0; i < m_ListParameters.Count; i++)
                {
                    // GroupNo feeds the Bh column, which is headed PId in the grid. The
                    // parameter's own PId lands in the hidden Pid column.
                    string gpno = m_ListParameters[i].GroupNo;
                    string pid = m_ListParameters[i].PId;
                    string pname = m_ListParameters[i].PName;
                    string curvalue = m_ListParameters[i].CurValue;
                    string defaultvalue = m_ListParameters[i].DefaultValue;
                    string unit = m_ListParameters[i].Unit;
                    string minmum = m_ListParameters[i].Minimum;
                    string maxmum = m_ListParameters[i].Maxmum;
                    UInt16 addr = m_ListParameters[i].Address;
                    string datatype = m_ListParameters[i].DataType;
                    int inputflag = m_ListParameters[i].InputFlag;
                    int writeflag = m_ListParameters[i].WriteFlag;
                    float coefficient = m_ListParameters[i].Coefficient;
                    dt.Rows.Add(new object[] { gpno, pname, curvalue, defaultvalue, unit, minmum, maxmum, addr, datatype, inputflag, writeflag, pid, coefficient });
                }
                // Nothing is bound or styled when the list is empty. The open handler only calls
                // this method with at least one parsed parameter.
                if (dt.Rows.Count > 0)
                {
                    // Binding generates one grid column per table column, named after it, so cells
                    // can also be reached by names such as CurValue, Min or Address.
                    dgvSysParam.DataSource = dt;

                    // These indexes are the bound positions before the two extra columns are
                    // inserted: 0 is Bh (shown as PId), 11 is Pid and 12 is Coefficient.
                    dgvSysParam.Columns[0].HeaderText = "PId";
                    dgvSysParam.Columns[0].Width = 80;
                    dgvSysParam.Columns[1].HeaderText = "Name";
                    dgvSysParam.Columns[1].Width = 220;
                    dgvSysParam.Columns[2].HeaderText = "Value";
                    dgvSysParam.Columns[2].Width = 110;
                    dgvSysParam.Columns[3].HeaderText = "Default";
                    dgvSysParam.Columns[3].Width = 90;
                    dgvSysParam.Columns[4].HeaderText = "Unit";
                    dgvSysParam.Columns[4].Width = 120;
                    dgvSysParam.Columns[5].HeaderText = "Min";
                    dgvSysParam.Columns[5].Width = 90;
                    dgvSysParam.Columns[6].HeaderText = "Max";
                    dgvSysParam.Columns[6].Width = 110;
                    dgvSysParam.Columns[7].HeaderText = "Address";
                    dgvSysParam.Columns[7].Width = 80;
                    dgvSysParam.Columns[8].HeaderText = "DataType";
                    dgvSysParam.Columns[8].Width = 100;
                    dgvSysParam.Columns[9].HeaderText = "InputFlag";
                    dgvSysParam.Columns[9].Width = 100;
                    dgvSysParam.Columns[10].HeaderText = "WriteFlag";
                    dgvSysParam.Columns[10].Width = 100;
                    dgvSysParam.Columns[11].HeaderText = "PID";
                    dgvSysParam.Columns[11].Width = 100;
                    dgvSysParam.Columns[12].HeaderText = "Coefficient";
                    dgvSysParam.Columns[12].Width = 100;

                    // Inserting Select at position 0 shifts every bound column one place right.
                    // From here on CurValue is column 3, Address column 8, WriteFlag column 11 and
                    // Coefficient column 13. The event handlers use these shifted numbers.
                    DataGridViewCheckBoxColumn dgvIsSelect = new DataGridViewCheckBoxColumn();
                    dgvIsSelect.Name = "Select";
                    dgvIsSelect.HeaderText = "Select";
                    dgvIsSelect.Width = 50;
                    dgvSysParam.Columns.Insert(0, dgvIsSelect);

                    DataGridViewButtonColumn dgvBtnEdit = new DataGridViewButtonColumn();
                    dgvBtnEdit.Name = "BtnEditWrite";
                    dgvBtnEdit.HeaderText = "Write";
                    dgvBtnEdit.Text = "Write";
                    dgvBtnEdit.Width = 100;
                    dgvBtnEdit.FlatStyle = FlatStyle.Popup;
                    dgvBtnEdit.UseColumnTextForButtonValue = false;
                    dgvBtnEdit.DefaultCellStyle.NullValue = "Write";
                    // Position 14 is right after the 14 columns now present, so the Write button
                    // column ends up last. UseColumnTextForButtonValue is false so that each row
                    // can carry its own button text, which lets read-only rows show an empty
                    // button.
                    dgvSysParam.Columns.Insert(14, dgvBtnEdit);

                    // After the shift, columns 8 to 13 are Address, DataType, InputFlag,
                    // WriteFlag, Pid and Coefficient. They stay in each row for the handlers to
                    // read but are not displayed.
                    dgvSysParam.Columns[8].Visible = false;
                    dgvSysParam.Columns[9].Visible = false;
                    dgvSysParam.Columns[10].Visible = false;
                    dgvSysParam.Columns[11].Visible = false;
                    dgvSysParam.Columns[12].Visible = false;
                    dgvSysParam.Columns[13].Visible = false;

                    // Only the Select check box and the Write button take input. The CurValue
                    // column (3) is locked here, and a double click unlocks it one cell at a time;
                    // CellEndEdit locks the cell again.
                    dgvSysParam.Columns[0].ReadOnly = false;
                    dgvSysParam.Columns[1].ReadOnly = true;
                    dgvSysParam.Columns[2].ReadOnly = true;
                    dgvSysParam.Columns[3].ReadOnly = true;
                    dgvSysParam.Columns[4].ReadOnly = true;
                    dgvSysParam.Columns[5].ReadOnly = true;
                    dgvSysParam.Columns[6].ReadOnly = true;
                    dgvSysParam.Columns[7].ReadOnly = true;
                    dgvSysParam.Columns[8].ReadOnly = true;
                    dgvSysParam.Columns[9].ReadOnly = true;
                    dgvSysParam.Columns[10].ReadOnly = true;
                    dgvSysParam.Columns[11].ReadOnly = true;
                    dgvSysParam.Columns[12].ReadOnly = true;
                    dgvSysParam.Columns[13].ReadOnly = true;
                    dgvSysParam.Columns[14].ReadOnly = false;
                    if (Type.GetType("Mono.Runtime") != null) //Mono edits no cell of a read-only column: there the cells are read-only one by one
                    {
                        dgvSysParam.Columns[3].ReadOnly = false;
                        foreach (DataGridViewRow row in dgvSysParam.Rows) row.Cells[3].ReadOnly = true;
                    }

                    // Column 2, the parameter name, is the only data column left out and keeps the
                    // default alignment.
                    dgvSysParam.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgvSysParam.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgvSysParam.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgvSysParam.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgvSysParam.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgvSysParam.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgvSysParam.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    // Keeping the rows in load order matters: reads and writes store each
                    // parameter's row index as RowNo and later fill or colour that row by index,
                    // so a re-sorted grid would put results on the wrong rows.
                    for (int i = 0; i < dgvSysParam.Columns.Count; i++)
                    {
                        dgvSysParam.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    // Each row gets a tinted value cell and a Write button coloured by WriteFlag,
                    // which is column 11 after the shift. A flag of 1 means read-only and gives a
                    // grey button with no text; any other value gives a turquoise writable button.
                    for (int i = 0; i < dgvSysParam.Rows.Count; i++)
                    {
                        // PaleGoldenrod is the neutral value colour. Reads and writes restore it
                        // on success and use LightCoral for a failure.
                        dgvSysParam.Rows[i].Cells[3].Style.BackColor = Color.PaleGoldenrod;
                        dgvSysParam.Rows[i].Cells["BtnEditWrite"].Style.ForeColor = Color.Black;
                        if (Type.GetType("Mono.Runtime") != null) dgvSysParam.Rows[i].Cells["BtnEditWrite"].Value = dgvBtnEdit.DefaultCellStyle.NullValue; //Mono paints no NullValue on a button cell
                        if (Convert.ToInt32(dgvSysParam.Rows[i].Cells[11].Value.ToString()) == 1)
                        {
                            dgvSysParam.Rows[i].Cells["BtnEditWrite"].Style.BackColor = Color.DarkGray;
                            dgvSysParam.Rows[i].Cells["BtnEditWrite"].ToolTipText = "Only Read";
                            dgvSysParam.Rows[i].Cells["BtnEditWrite"].Value = "";
                        }
                        else
                        {
                            dgvSysParam.Rows[i].Cells["BtnEditWrite"].Style.BackColor = Color.PaleTurquoise;
                            dgvSysParam.Rows[i].Cells["BtnEditWrite"].ToolTipText = "Writable";
                        }
                    }

                    // The selection count starts at zero because the Select column is freshly
                    // created and unchecked.
                    lblCount.Text = string.Format("Count:{0}[Selected:0] ", dgvSysParam.Rows.Count);
                }
            }
            catch (Exception ex)
            {
                // Any exception while binding or styling is only logged, so the grid may be left
                // partly set up.
                MyLog.WriteToLogList("Load Parameters Exception:" + ex.ToString());
            }
        }

        /// <summary>
        /// Works with the double-click handler. Once an edit of a CurValue cell (column 3) ends,
        /// the cell is locked again, so the next change needs another double click. The new text is
        /// neither checked nor sent here; that happens when Write or Write Parameters is clicked.
        /// </summary>
        private void dgvSysParam_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == 3)
            {
                dgvSysParam.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = true;
            }
        }

        /// <summary>
        /// Check parameter values that change single
        /// </summary>
        /// <param name="RowIndex">line Index</param>
        /// <param name="strPid">PID value</param>
        /// <param name="strValue">输出查询到的参数存储值</param>
        /// <returns>True:Right,False:Wrong</returns>
        bool CheckDgvSysParamValues(int RowIndex, string strPid, out string strValue)
        {
            // Takes the trimmed CurValue text. For list parameters (InputFlag 1) it replaces a
            // shown description with the option's stored SValue. For example, a cell showing the
            // description of the option whose SValue is "2" yields "2". Without a match the text
            // is kept, which is what happens after a combo box edit because that cell already
            // holds the SValue.
            strValue = dgvSysParam.Rows[RowIndex].Cells["CurValue"].Value.ToString().Trim();
            // A copy is needed because C# does not allow an out parameter to be used inside the
            // lambda below.
            string strV = strValue;
            if (Convert.ToInt32(dgvSysParam.Rows[RowIndex].Cells["InputFlag"].Value.ToString().Trim()) == 1)
            {
                // FindAll narrows the global option list to this PId, then Find takes the first
                // option whose Description equals the text.
                OlSelects opk = GlobalVar.ListAllOlSelects.FindAll(s => s.PId == strPid).Find(s => s.Description == strV);
                if (opk != null)
                {
                    strValue = opk.SValue;
                }
            }
            // Whitespace-only input also ends here, since the text was trimmed when it was read.
            if (string.IsNullOrEmpty(strValue))
            {
                MyLog.WriteToLogList("The parameter value cannot be empty!");
                MessageBox.Show("The parameter value cannot be empty!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            double dCurValue = 0;
            try
            {
                dCurValue = Convert.ToDouble(strValue);
            }
            catch
            {
                MyLog.WriteToLogList("Setting parameter value with incorrect numeric type!");
                MessageBox.Show("Setting parameter value with incorrect numeric type!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            double dMin = Convert.ToDouble(dgvSysParam.Rows[RowIndex].Cells["Min"].Value.ToString());
            double dMax = Convert.ToDouble(dgvSysParam.Rows[RowIndex].Cells["Max"].Value.ToString());
            if (dCurValue < dMin || dCurValue > dMax)
            {
                MyLog.WriteToLogList("The set value exceeds the range!");
                MessageBox.Show("The set value exceeds the range!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reacts only to clicks in the Select check box column and the Write button column, and
        /// ignores the header row (RowIndex -1).
        /// </summary>
        private void dgvSysParam_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvSysParam.Rows.Count > 0 && e.RowIndex >= 0)
            {
                if (dgvSysParam.Columns[e.ColumnIndex] == dgvSysParam.Columns["Select"])
                {
                    // EditedFormattedValue is read because the check box change is not yet
                    // committed to Value while the click is being handled, so Value would still
                    // hold the old state.
                    if (Convert.ToBoolean(dgvSysParam.Rows[e.RowIndex].Cells["Select"].EditedFormattedValue) == true)
                    {
                        dgvSysParam.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LightGray;
                    }
                    else
                    {
                        dgvSysParam.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
                    }
                    // Every row is recounted rather than a counter being adjusted, so the label
                    // stays right after the select-all box has changed many rows at once.
                    int iCount = 0;
                    for (int i = 0; i < dgvSysParam.Rows.Count; i++)
                    {
                        if (Convert.ToBoolean(dgvSysParam.Rows[i].Cells["Select"].EditedFormattedValue) == true)
                        {
                            iCount++;
                        }
                    }
                    lblCount.Text = string.Format("Count:{0}[Selected:{1}] ", dgvSysParam.Rows.Count, iCount);
                 
                }
                else if (dgvSysParam.Columns[e.ColumnIndex] == dgvSysParam.Columns["BtnEditWrite"])
                {
                    // This test comes before the row's flag and the connection check, so any Write
                    // click during continuous waveform acquisition gets this warning.
                    if (GlobalVar.iOsciStatus == 2)
                    {
                        MessageBox.Show("Motor parameter read/write operations cannot be performed during continuous waveform acquisition！", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // Column 11 is WriteFlag. Clicking the button of a read-only row does nothing
                    // and shows no message.
                    if (Convert.ToInt32(dgvSysParam.Rows[e.RowIndex].Cells[11].Value.ToString()) != 1)
                    {
                        if (GlobalVar.bDeviceConnect)
                        {
                            {
                                // Cells["PId"] reaches the hidden Pid column, which is the key of
                                // the option list, not the visible Bh column headed PId.
                                string pnNo = dgvSysParam.Rows[e.RowIndex].Cells["PId"].Value.ToString();
                                // This first read is replaced, because CheckDgvSysParamValues
                                // assigns strValue itself as its out parameter.
                                string strValue = dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Value.ToString();
                                if (CheckDgvSysParamValues(e.RowIndex, pnNo, out strValue))
                                {
                                    // Everything the background task needs is read from the grid
                                    // here on the UI thread. The task then works only on these
                                    // captured locals and returns to the grid through Invoke.
                                    double dShowValue = Convert.ToDouble(strValue);
                                    UInt16 addr = Convert.ToUInt16(dgvSysParam.Rows[e.RowIndex].Cells["Address"].Value.ToString());
                                    string datatype = dgvSysParam.Rows[e.RowIndex].Cells["DataType"].Value.ToString();
                                    // Coefficient is the display scale, so the raw register value
                                    // is the shown value divided by it. For example, coefficient
                                    // 0.01 and a shown 1.25 give 1.25 * (1 / 0.01) = 125 sent to
                                    // the drive.
                                    float xs = float.Parse(dgvSysParam.Rows[e.RowIndex].Cells["Coefficient"].Value.ToString());

                                    // The Modbus call runs off the UI thread so the window stays
                                    // responsive. Each outcome recolours the value cell and shows
                                    // a message through Invoke: PaleGoldenrod on success,
                                    // LightCoral on failure.
                                    Task.Factory.StartNew(() =>
                                    {
                                        // The type strings are compared exactly. A DataType other
                                        // than these four matches no branch, and the task ends
                                        // without writing or reporting.
                                        if (datatype == "uint16")
                                        {
                                            // Convert.ToUInt16 rounds to the nearest integer, with
                                            // halves going to even. It throws OverflowException
                                            // outside 0 to 65535, which ends this task without any
                                            // message.
                                            UInt16 iData = Convert.ToUInt16(dShowValue * (1 / xs));
                                            if (ModbusCom.ModbusCtrl.Instance.WriteDataOneRegister(addr, iData))
                                            {
                                                this.Invoke(new Action(() =>
                                                {
                                                    dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.BackColor = Color.PaleGoldenrod;

                                                    MyLog.WriteToLogList(string.Format("Successfully written [Pid'{0}'] parameter value {1}!", pnNo, dShowValue));
                                                    MessageBox.Show(string.Format("Successfully written [Pid'{0}'] parameter value {1}!", pnNo, dShowValue), "Successfully", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                }));

                                            }
                                            else
                                            {
                                                this.Invoke(new Action(() =>
                                                {
                                                    dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.BackColor = Color.LightCoral;

                                                    MyLog.WriteToLogList(string.Format("Failed to write [Pid'{0}'] parameter value {1}!", pnNo, dShowValue));
                                                    MessageBox.Show(string.Format("Failed to write [Pid'{0}'] parameter value {1}!", pnNo, dShowValue), "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }));

                                            }
                                        }
                                        else if (datatype == "int16")
                                        {
                                            // The value is range-checked as Int16 and then
                                            // reinterpreted bit for bit as a register word, so -5
                                            // is sent as 0xFFFB (65531).
                                            UInt16 iData = (UInt16)Convert.ToInt16(dShowValue * (1 / xs));
                                            if (ModbusCom.ModbusCtrl.Instance.WriteDataOneRegister(addr, iData))
                                            {
                                                this.Invoke(new Action(() =>
                                                {
                                                    dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.BackColor = Color.PaleGoldenrod;

                                                    MyLog.WriteToLogList(string.Format("Successfully written [Pid'{0}'] parameter value {1}!", pnNo, dShowValue));
                                                    MessageBox.Show(string.Format("Successfully written [Pid'{0}'] parameter value {1}!", pnNo, dShowValue), "Successfully", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                }));
                                            }
                                            else
                                            {
                                                this.Invoke(new Action(() =>
                                                {
                                                    dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.BackColor = Color.LightCoral;

                                                    MyLog.WriteToLogList(string.Format("Failed to write [Pid'{0}'] parameter value {1}!", pnNo, dShowValue));
                                                    MessageBox.Show(string.Format("Failed to write [Pid'{0}'] parameter value {1}!", pnNo, dShowValue), "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }));

                                            }
                                        }
                                        else if (datatype == "uint32")
                                        {
                                            // A 32-bit value spans two consecutive registers
                                            // written in one call. GlobalVar.bFirstHData32 picks
                                            // the word order: true sends the high word first, so
                                            // 0x00012345 goes out as 0x0001, 0x2345; false sends
                                            // 0x2345, 0x0001.
                                            uint iData = Convert.ToUInt32(dShowValue * (1 / xs));
                                            ushort[] iValue = new ushort[2];
                                            iValue[0] = GlobalVar.bFirstHData32 ? (ushort)(iData >> 16) : (ushort)(iData & 0xFFFF);
                                            iValue[1] = GlobalVar.bFirstHData32 ? (ushort)(iData & 0xFFFF) : (ushort)(iData >> 16);
                                            // Both words are written starting at addr, so the
                                            // parameter occupies addr and addr + 1.
                                            if (ModbusCom.ModbusCtrl.Instance.WriteDataRegisters(addr, iValue))
                                            {
                                                this.Invoke(new Action(() =>
                                                {
                                                    dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.BackColor = Color.PaleGoldenrod;

                                                    MyLog.WriteToLogList(string.Format("Successfully written [Pid'{0}'] parameter value {1}!", pnNo, dShowValue));
                                                    MessageBox.Show(string.Format("Successfully written [Pid'{0}'] parameter value {1}!", pnNo, dShowValue), "Successfully", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                }));

                                            }
                                            else
                                            {
                                                this.Invoke(new Action(() =>
                                                {
                                                    dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.BackColor = Color.LightCoral;

                                                    MyLog.WriteToLogList(string.Format("Failed to write [Pid'{0}'] parameter value {1}!", pnNo, dShowValue));
                                                    MessageBox.Show(string.Format("Failed to write [Pid'{0}'] parameter value {1}!", pnNo, dShowValue), "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }));

                                            }
                                        }
                                        else if (datatype == "int32")
                                        {
                                            // The Int32 range is checked first and the bits are
                                            // then kept as UInt32 before splitting. So -2 becomes
                                            // 0xFFFFFFFE and, with the high word first, is sent as
                                            // 0xFFFF, 0xFFFE.
                                            UInt32 iData = (UInt32)Convert.ToInt32(dShowValue * (1 / xs));
                                            ushort[] iValue = new ushort[2];
                                            iValue[0] = GlobalVar.bFirstHData32 ? (ushort)(iData >> 16) : (ushort)(iData & 0xFFFF);
                                            iValue[1] = GlobalVar.bFirstHData32 ? (ushort)(iData & 0xFFFF) : (ushort)(iData >> 16);
                                            if (ModbusCom.ModbusCtrl.Instance.WriteDataRegisters(addr, iValue))
                                            {
                                                this.Invoke(new Action(() =>
                                                {
                                                    dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.BackColor = Color.PaleGoldenrod;

                                                    MyLog.WriteToLogList(string.Format("Successfully written [Pid'{0}'] parameter value {1}!", pnNo, dShowValue));
                                                    MessageBox.Show(string.Format("Successfully written [Pid'{0}'] parameter value {1}!", pnNo, dShowValue), "Successfully", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                }));

                                            }
                                            else
                                            {
                                                this.Invoke(new Action(() =>
                                                {
                                                    dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.BackColor = Color.LightCoral;

                                                    MyLog.WriteToLogList(string.Format("Failed to write [Pid'{0}'] parameter value {1}!", pnNo, dShowValue));
                                                    MessageBox.Show(string.Format("Failed to write [Pid'{0}'] parameter value {1}!", pnNo, dShowValue), "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }));

                                            }
                                        }
                                    });
                                }
                            }
                        }
                        else
                        {
                            // Without a device connection nothing is sent; this message and the
                            // log entry are the only result.
                            MyLog.WriteToLogList("Device serial port connection failed, parameter writing failed!");
                            MessageBox.Show("Device serial port connection failed, parameter writing failed!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                }
            }  
        }

        /// <summary>
        /// Makes a CurValue cell (column 3) of a writable row editable. For list parameters
        /// (InputFlag 1) the cell is first replaced by a combo box of this PId's options from
        /// GlobalVar.ListAllOlSelects. CellEndEdit locks the cell again afterwards.
        /// </summary>
        private void dgvSysParam_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (dgvSysParam.Rows.Count > 0
                 && e.RowIndex >= 0 && e.ColumnIndex == 3
                 && Convert.ToInt32(dgvSysParam.Rows[e.RowIndex].Cells["WriteFlag"].Value.ToString()) != 1)
                {
                    string strValue = "";
                    // A null cell value leaves strValue empty, which skips the pre-selection step
                    // below.
                    if (dgvSysParam.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                    {
                        strValue = dgvSysParam.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    }
                    if (Convert.ToInt32(dgvSysParam.Rows[e.RowIndex].Cells["InputFlag"].Value.ToString()) == 1)//是否是下拉框
                    {
                        string PId = dgvSysParam.Rows[e.RowIndex].Cells["PId"].Value.ToString();
                        // A new combo box cell is built on every double click, so an earlier combo
                        // box in the same cell is simply replaced.
                        DataGridViewComboBoxCell dgvbc = new DataGridViewComboBoxCell();
                        dgvbc.Items.Clear();
                        dgvbc.FlatStyle = FlatStyle.Popup;
                        dgvbc.Style.BackColor = System.Drawing.Color.White;
                        // Options are sorted by numeric SValue. An SValue that is not an integer
                        // makes Convert.ToInt32 throw while the list is built, and the empty catch
                        // at the end then leaves the cell as it was.
                        List<OlSelects> olSelects = GlobalVar.ListAllOlSelects.FindAll(s => s.PId == PId).OrderBy(s => Convert.ToInt32(s.SValue)).ToList();
                        if (olSelects.Count > 0)
                        {
                            // The combo box is bound to a small table. Description is what the
                            // user sees and SValue is what the cell stores, so the committed value
                            // is the stored code, not the text.
                            DataTable dtFN = new DataTable();
                            dtFN.Columns.Add("SValue", typeof(string));
                            dtFN.Columns.Add("Description", typeof(string));
                            for (int i = 0; i < olSelects.Count; i++)
                            {
                                // SValue goes through int and back into the string-typed column,
                                // so an option stored as "02" appears as "2".
                                dtFN.Rows.Add(new object[] { Convert.ToInt32(olSelects[i].SValue), olSelects[i].Description });
                            }
                            dgvbc.DataSource = dtFN;
                            dgvbc.DisplayMember = "Description";
                            dgvbc.ValueMember = "SValue";
                        }
                        // If the text equals an option's Description, both the old cell and the
                        // new combo box take that option's SValue. Otherwise the old cell gets the
                        // first option's SValue and the combo box is left without a value. A
                        // number shown after an import or read usually matches no description and
                        // takes the second path.
                        if (strValue.Length > 0)
                        {

                            OlSelects byteSelect = olSelects.Find(s => s.Description == strValue);
                            if (byteSelect != null)
                            {
                                dgvSysParam.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = byteSelect.SValue;
                                dgvbc.Value = byteSelect.SValue;
                            }
                            else if (olSelects.Count > 0)
                            {
                                dgvSysParam.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = olSelects[0].SValue;
                            }
                        }
                        // The swap happens only when options exist. A list parameter with no
                        // options stays a plain text cell and is only made editable.
                        if (olSelects.Count > 0)
                        {
                            dgvSysParam.Rows[e.RowIndex].Cells[e.ColumnIndex] = dgvbc;
                            if (Type.GetType("Mono.Runtime") != null) dgvSysParam.Rows[e.RowIndex].Cells.RemoveAt(e.ColumnIndex + 1); //Mono's indexer inserts: remove the old cell
                        }
                    }
                    // Unlocks just this cell while the column stays read-only, so other value
                    // cells still need their own double click. When a swap took place, this cell
                    // is the new combo box.
                    dgvSysParam.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// Click fires after the check box has already toggled, so Checked is the new state. The
        /// caption shows what the next click will do, "None" to clear and "All" to select, and the
        /// label is set directly instead of being recounted.
        /// </summary>
        private void cbAllselect_Click(object sender, EventArgs e)
        {
            if (cbAllselect.Checked)
            {
                cbAllselect.Text = "None";
                lblCount.Text = string.Format("Count:{0}[Selected:{1}] ", dgvSysParam.Rows.Count, dgvSysParam.Rows.Count);
            }
            else
            {
                cbAllselect.Text = "All";
                lblCount.Text = string.Format("Count:{0}[Selected:0] ", dgvSysParam.Rows.Count);
            }
            if (dgvSysParam.Rows.Count > 0)
            {
                for (int i = 0; i < dgvSysParam.Rows.Count; i++)
                {
                    // Each row's check box and shading follow the box: LightGray when selected,
                    // White when not, the same colours a single Select click produces.
                    dgvSysParam.Rows[i].Cells["Select"].Value = cbAllselect.Checked;
                    if (cbAllselect.Checked)
                    {
                        dgvSysParam.Rows[i].DefaultCellStyle.BackColor = Color.LightGray;
                    }
                    else
                    {
                        dgvSysParam.Rows[i].DefaultCellStyle.BackColor = Color.White;
                    }
                }
            }
        }

        /// <summary>
        /// Open the Motor Parameter File
        /// </summary>
        private void btnOpenTxtFile_Click(object sender, EventArgs e)
        {
            // Parses a text export of motor parameters, one per line, replaces m_ListParameters
            // with the result and rebuilds the grid when anything was parsed.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "Motor Parameter File";
            openFileDialog.Multiselect = false;
            openFileDialog.InitialDirectory = strParameterDataPath;
            openFileDialog.Filter = "TXT File|*.txt;*.TXT";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The list is emptied before parsing, so a file with no valid line still
                    // discards the previously loaded parameters.
                    m_ListParameters.Clear();
                    string strFile = openFileDialog.FileName;
                    // Lines are decoded with Encoding.Default, the same encoding the save handler
                    // writes with, so exported names read back unchanged.
                    string[] lines = System.IO.File.ReadAllLines(strFile, Encoding.Default);
                    // Used only in log messages; it keeps the part of the path after the last
                    // backslash.
                    string shortfile = strFile.Substring(strFile.LastIndexOf("\\") + 1);
                    for (int i = 0; i < lines.Length; i++)
                    {
                        // Fields are separated by runs of spaces: each space becomes '@', the line
                        // is split on '@' and empty pieces are dropped. For example, "P0105
                        // Speed   300" gives the three fields P0105, Speed and 300.
                        string pk = lines[i].Trim().Replace("\n", "").Replace(" ", "@");
                        string[] datas = pk.Split('@');
                        List<string> listStr = new List<string>();
                        for (int j = 0; j < datas.Length; j++)
                        {
                            if (datas[j].Length > 0)
                            {
                                listStr.Add(datas[j]);
                            }
                        }
                        // Lines with fewer than three fields, blank lines included, are logged as
                        // format errors and skipped.
                        if (listStr.Count >= 3)
                        {
                            string groupno = "";
                            string pno = "";
                            string pname = "";
                            string pvalue = "";

                            // Three fields mean PId, name and value with no group, and the group
                            // becomes eight spaces so the Bh column is not empty. Four or more
                            // fields mean group, PId, name and value, and any further fields are
                            // ignored.
                            if (listStr.Count == 3)
                            {
                                groupno = "        ";
                                pno = listStr[0];
                                pname = listStr[1];
                                pvalue = listStr[2];
                            }
                            else
                            {
                                groupno = listStr[0];
                                pno = listStr[1];
                                pname = listStr[2];
                                pvalue = listStr[3];
                            }
                            // The PId must start with H or P, in either case, and be at least five
                            // characters long. Anything else falls through to the address-format
                            // log entry below.
                            if (pno.ToUpper().IndexOf("H") == 0 || pno.ToUpper().IndexOf("P") == 0)
                            {
                                if (pno.Length >= 5)
                                {
                                    // A value containing 0x is read as hex, so "0x1F" becomes
                                    // "31"; Convert.ToInt32 with base 16 accepts the 0x prefix. An
                                    // invalid hex string throws, and the empty catch at the end
                                    // stops the import with no message.
                                    if (pvalue.ToUpper().IndexOf("0X") >= 0)
                                    {
                                        pvalue = Convert.ToInt32(pvalue, 16).ToString();
                                    }
                                    OlParameters olPara = new OlParameters();
                                    olPara.GroupNo = groupno;
                                    olPara.PName = pname;
                                    olPara.CurValue = pvalue;
                                    // The register address comes from the PId. Characters 1 and 2
                                    // are read as hex for the high byte and characters 3 and 4 as
                                    // decimal for the low byte, so "P0A05" gives 0x0A * 256 + 5 =
                                    // 2565. Non-decimal characters in the low part throw and end
                                    // the import through the empty catch.
                                    olPara.Address = (UInt16)((Convert.ToByte(pno.Substring(1, 2), 16) * 256) + Convert.ToByte(pno.Substring(3, 2)));
                                    // For a known address, the PId, limits, unit, type, flags and
                                    // coefficient come from the global parameter table. Only the
                                    // group, name and value come from the file.
                                    OlParameters par = GlobalVar.ListAllOlParameters.Find(s => s.Address == olPara.Address);
                                    if (par != null)
                                    {
                                        olPara.PId = par.PId;
                                        olPara.DefaultValue = par.DefaultValue;
                                        olPara.Unit = par.Unit;
                                        olPara.Maxmum = par.Maxmum;
                                        olPara.Minimum = par.Minimum;
                                        olPara.InputFlag = par.InputFlag;
                                        olPara.DataType = par.DataType;
                                        olPara.WriteFlag = par.WriteFlag;
                                        olPara.Coefficient = par.Coefficient;
                                    }
                                    else
                                    {
                                        // An unknown address is kept as an unsigned 16-bit value
                                        // with range 0 to 65535, coefficient 1 and the file's PId
                                        // text as its PId. DefaultValue, Unit, InputFlag and
                                        // WriteFlag are not set here.
                                        olPara.Coefficient = 1;
                                        olPara.PId = pno;
                                        olPara.DataType = "uint16";
                                        olPara.Maxmum = "65535";
                                        olPara.Minimum = "0";
                                    }
                                    m_ListParameters.Add(olPara);
                                    // continue skips the format-error entry below, so that entry
                                    // is reached only when the PId check fails.
                                    continue;
                                }
                            }
                            // listStr[0] is logged even for four-field lines, where it holds the
                            // group rather than the PId.
                            MyLog.WriteToLogList(string.Format("Parameter file {0}, line {1}, parameter address format error [{2}]", shortfile, i + 1, listStr[0]));
                        }
                        else
                        {
                            MyLog.WriteToLogList(string.Format("Read motor parameter file [{0}], line {1} data format error!", shortfile, i + 1));
                        }
                    }
                    // When no line parsed, nothing is rebound, so the grid keeps showing the
                    // previous rows although m_ListParameters is now empty.
                    if (m_ListParameters.Count > 0)
                    {
                        LoadDataToGridView();
                        // Any skipped line, blank lines included, makes the counts differ and
                        // turns the message into a warning. For example, a file of 40 lines with 2
                        // blank ones reports 40 lines and 38 imported.
                        if (lines.Length != m_ListParameters.Count)
                        {
                            MyLog.WriteToLogList(string.Format("The parameter part of the motor parameter txt file was successfully imported:  {0} lines, successfully {1} !", lines.Length, m_ListParameters.Count));
                            MessageBox.Show(string.Format("The parameter part of the motor parameter txt file was successfully imported:  {0} lines, successfully {1} !", lines.Length, m_ListParameters.Count), "propmt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            MyLog.WriteToLogList(string.Format("Open the motor parameter txt file and import all parameters successfully[{0}]!", strFile));
                            MessageBox.Show(string.Format("Open the motor parameter txt file and import all parameters successfully[{0}]!", strFile), "successfully", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        MyLog.WriteToLogList(string.Format("Failed to open motor parameter txt file and import parameters[{0}]!", strFile));
                        MessageBox.Show(string.Format("Failed to open motor parameter txt file and import parameters[{0}]!", strFile), "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch { }
            }
        }
        /// <summary>
        /// Save paramter file 
        /// </summary>
        private void btnSaveTxtFile_Click(object sender, EventArgs e)
        {
            // Writes every grid row, selected or not, as one text line in the layout the open
            // handler parses.
            SaveFileDialog saveFileDialog = new SaveFileDialog()
            {
                InitialDirectory = strParameterDataPath,
                Title = "Save Motor Parameter File",
                Filter = "TXT File|*.txt"
            };
            // The suggested name is the device name plus a yyyyMMddHHmmss timestamp. The dialog
            // appends .txt from the filter.
            saveFileDialog.FileName = GlobalVar.DeviceName + "_Motor_" + DateTime.Now.ToString("yyyyMMddHHmmss");
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string strFile = saveFileDialog.FileName;
                    List<string> listStr = new List<string>();
                    for (int i = 0; i < dgvSysParam.Rows.Count; i++)
                    {
                        // Cells[1] is the Bh group column. A group of eight spaces from a
                        // three-field import is written as leading spaces, which the importer
                        // trims away, so the line reads back as three fields again.
                        string groupno = dgvSysParam.Rows[i].Cells[1].Value.ToString();
                        UInt16 addr = Convert.ToUInt16(dgvSysParam.Rows[i].Cells["Address"].Value.ToString());
                        // The PId is rebuilt from the address: the high byte as two hex digits and
                        // the low byte as decimal padded to two digits. Address 0x0A0C, with low
                        // byte 12, is written as "P0A12", and the importer reads it back as 10 *
                        // 256 + 12 = 2572.
                        string pno = "P" + ((addr >> 8) & 0XFF).ToString("X2") + ((addr & 0XFF)).ToString().PadLeft(2, '0');
                        string pname = dgvSysParam.Rows[i].Cells["PName"].Value.ToString();
                        string pvalue = dgvSysParam.Rows[i].Cells["CurValue"].Value.ToString();
                        // Fields are joined with runs of spaces and the name is right-aligned to
                        // 16 characters. The importer collapses every run of spaces, so the
                        // padding only affects how the file looks.
                        string str = groupno + "  " + pno + "  " + pname.PadLeft(16, ' ') + "    " + pvalue;
                        listStr.Add(str);
                    }
                    // File.WriteAllLines replaces an existing file of the same name.
                    File.WriteAllLines(strFile, listStr.ToArray(), Encoding.Default);
                    MyLog.WriteToLogList(string.Format("Motor parameter export txt file successful[{0}]!", strFile));
                    MessageBox.Show(string.Format("Motor parameter export txt file successful[{0}]!", strFile), "successful", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Motor parameter export txt file exception!", "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    MyLog.WriteToLogList("Motor parameter export txt file exception:" + ex.ToString());
                }
            }
        }

       /// <summary>
        /// 读取参数
       /// </summary>
       /// <param name="listOlParameters"></param>
        void ReadParams(List<OlParameters> listOlParameters)
        {
            // Reads the given parameters from the drive on a background task, in batches of
            // consecutive registers, and writes the scaled values into their rows. The open, save,
            // read, jog and close buttons and the select-all box stay disabled, and
            // GlobalVar.bParamStatus stays true, until the task ends or fails.
            GlobalVar.bParamStatus = true;
            btnOpenTxtFile.Enabled = false;
            btnSaveTxtFile.Enabled = false;
            btnReadParameters.Enabled = false;
            btnJog.Enabled = false;
            btnClose.Enabled = false;
            cbAllselect.Enabled = false;
            skinProgress.Visible = true;
            skinProgress.Percentage = 0;
            skinProgress.Start();
            Task.Factory.StartNew(() =>
            {
                // num counts the registers in the current batch and iCount is the width of the
                // last parameter added: 2 for int32 or uint32, 1 otherwise. faildNum totals the
                // parameters whose batch read returned null.
                ushort num = 1;
                ushort iCount = 1;
                int faildNum = 0;

                // 因为连续读取的寄存器最大个数为10个，超过10个就分批次读取
                for (int i = 0; i < listOlParameters.Count; i++)
                {
                    // 增加的连续寄存器个数（因为dint占用两个数据单位，但是寄存器地址只加了1，所以需要判断当前参数类型是不是dint）
                    List<Model.OlParameters> mm = new List<OlParameters>();
                    // Batches follow grid order. Only neighbouring rows with consecutive addresses
                    // share a request; a parameter whose next row has a lower or more distant
                    // address is read on its own.
                    mm.Add(listOlParameters[i]);
                    // IndexOf("int32") matches both "int32" and "uint32", so either 32-bit type
                    // starts the batch at two registers.
                    if (listOlParameters[i].DataType.IndexOf("int32") >= 0)//UInt32或Int32
                    {
                        num = 2;
                        iCount = 2;
                    }
                    else
                    {
                        num = 1;
                        iCount = 1;
                    }
                    // A following parameter joins only when its address is exactly the current
                    // parameter's width further on and fewer than 10 registers are counted. For
                    // example, with addresses 0x0100 (uint16), 0x0101 (int32) and 0x0103 (uint16):
                    // num is 1 after 0x0100, becomes 3 with 0x0101, then 4 with 0x0103. One
                    // request then reads 4 registers from 0x0100.
                    while (true)
                    {
                        // 连续读取数据大于10个，而且寄存器地址不一样，就跳出
                        if (!((i + 1 < listOlParameters.Count) && num < 10 && (listOlParameters[i + 1].Address - listOlParameters[i].Address == iCount)))
                            break;
                        i++; // 当前已进入这个 if循环，证明下个地址值和上个地址值是连续的，所以当前循环次数+1

                        if (listOlParameters[i].DataType.IndexOf("int32") >= 0)//UInt32或Int32
                        {
                            iCount = 2;
                        }
                        else
                        {
                            iCount = 1;
                        }
                        // The width is added after the limit test, so a batch that holds 9
                        // registers and takes a 32-bit parameter ends at 11.
                        num += iCount;

                        mm.Add(listOlParameters[i]);
                    }

                    try
                    {
                        // Function code 3 is the Modbus read-holding-registers request. It starts
                        // at the first parameter's address and asks for num registers, and a null
                        // result counts the whole batch as failed.
                        ushort[] jsResult = ModbusCom.ModbusCtrl.Instance.ReadDatasRegisters(3, mm[0].Address, num);
                        if (jsResult != null)
                        {
                            // index walks the returned words in step with the batch: one word per
                            // 16-bit parameter and two per 32-bit one, the same widths used to
                            // build num. A DataType other than these four leaves resultValue at 0
                            // and index unchanged.
                            int index = 0;
                            for (int j = 0; j < mm.Count; j++)
                            {
                                double dshow = 0;
                                long resultValue = 0;
                                if (mm[j].DataType == "uint16")
                                {
                                    resultValue = jsResult[index];
                                    index++;
                                }
                                else if (mm[j].DataType == "int16")
                                {
                                    // Casting to short reinterprets the word as signed, so 0xFFFB
                                    // reads as -5.
                                    resultValue = (short)jsResult[index];
                                    index++;
                                }
                                else if (mm[j].DataType == "uint32")
                                {
                                    // jsLow holds the first word of the pair and jsHigh the
                                    // second, whatever their meaning. When bFirstHData32 is true
                                    // the first word becomes the upper half, matching the write
                                    // side. Words 0x0001, 0x2345 give 0x00012345 (74565) when true
                                    // and 0x23450001 when false.
                                    ushort jsLow = jsResult[index];
                                    index++;
                                    ushort jsHigh = jsResult[index];
                                    index++;
                                    uint jsBig = 0;
                                    if (GlobalVar.bFirstHData32)
                                    {
                                        jsBig = ((UInt32)jsLow << 16) | jsHigh;
                                    }
                                    else
                                    {
                                        jsBig = ((UInt32)jsHigh << 16) | jsLow;
                                    }
                                    resultValue = jsBig;
                                }
                                else if (mm[j].DataType == "int32")
                                {
                                    ushort jsLow = jsResult[index];
                                    index++;
                                    ushort jsHigh = jsResult[index];
                                    index++;
                                    // Here the words are combined as int, so a set top bit gives a
                                    // negative value. Words 0xFFFF, 0xFFFE with the high word
                                    // first give -2.
                                    int jsBig = 0;
                                    if (GlobalVar.bFirstHData32)
                                    {
                                        jsBig = (jsLow << 16) | jsHigh;
                                    }
                                    else
                                    {
                                        jsBig = (jsHigh << 16) | jsLow;
                                    }
                                    resultValue = jsBig;
                                }
                                // The coefficient is matched by its text, and 0.1f prints as
                                // "0.1", which selects one fixed decimal. A raw 1234 with
                                // coefficient 0.01 shows "12.34", and with 0.1 it shows "123.4".
                                // Any other coefficient is multiplied in without rounding.
                                string strB = mm[j].Coefficient.ToString();
                                if (strB == "1")//1
                                {
                                    dshow = resultValue;
                                    dshow = Math.Round(dshow , 0);
                                    mm[j].CurValue = dshow.ToString();
                                }
                                else if (strB == "0.1")//0.1
                                {
                                    dshow = resultValue * 0.1;
                                    dshow = Math.Round(dshow , 1);
                                    mm[j].CurValue = dshow.ToString("f1");
                                }
                                else if (strB == "0.01")//0.01
                                {
                                    dshow = resultValue * 0.01;
                                    dshow = Math.Round(dshow , 2);
                                    mm[j].CurValue = dshow.ToString("f2");
                                }
                                else if (strB == "0.001")//0.001
                                {
                                    dshow = resultValue * 0.001;
                                    dshow = Math.Round(dshow , 3);
                                    mm[j].CurValue = dshow.ToString("f3");
                                }
                                else if (strB == "0.0001")//0.0001
                                {
                                    dshow = resultValue * 0.0001;
                                    dshow = Math.Round(dshow , 4);
                                    mm[j].CurValue = dshow.ToString("f4");
                                }
                                else //others
                                {
                                    dshow = resultValue * mm[j].Coefficient;
                                    mm[j].CurValue = dshow.ToString();
                                }
                                // Invoke waits until the UI thread has run the delegate, so the
                                // captured j is still this iteration's value when the row is
                                // updated. RowNo is the grid row the parameter was copied from.
                                this.Invoke(new Action(() =>
                                {
                                    int rowno = mm[j].RowNo;
                                    dgvSysParam.Rows[rowno].Cells["CurValue"].Value = mm[j].CurValue;
                                    dgvSysParam.Rows[rowno].Cells[3].Style.BackColor = Color.PaleGoldenrod;
                                }));

                            }
                            // Progress uses the index of the last parameter in the batch, so
                            // finishing parameter 3 of 8 (i = 2) shows 37.5 percent.
                            double dpro = (double)(i + 1) / listOlParameters.Count * 100;
                            dpro = Math.Round(dpro , 1);
                            this.Invoke(new Action(() =>
                            {
                                skinProgress.Percentage = (float)dpro;
                            }));
                            // Successful batches are logged only when debug logging is on; failed
                            // batches are always logged below.
                            if (GlobalVar.bDebugLog)
                            {
                                MyLog.WriteToLogList("PId" + mm[0].PId +
                                          " read " + mm.Count + " parameters successfully...");
                            }
                        }
                        else
                        {
                            // A failed batch marks every one of its value cells LightCoral, and
                            // the loop goes on with the next batch.
                            faildNum += mm.Count;
                            for (int j = 0; j < mm.Count; j++)
                            {
                                this.Invoke(new Action(() =>
                                {
                                    int rowno = mm[j].RowNo;
                                    dgvSysParam.Rows[rowno].Cells[3].Style.BackColor = Color.LightCoral;
                                }));
                            }
                            MyLog.WriteToLogList("PId" + mm[0].PId +
                                      " read " + mm.Count + " parameters failed...");
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception thrown by the read or by the conversion stops all remaining
                        // batches. The controls are restored but no summary message is shown.
                        MyLog.WriteToLogList("Read parameters exception: " + ex.ToString());
                        GlobalVar.bParamStatus = false;
                        this.Invoke(new Action(() =>
                        {
                            skinProgress.Stop();
                            skinProgress.Visible = false;
                            btnOpenTxtFile.Enabled = true;
                            btnSaveTxtFile.Enabled = true;
                            btnReadParameters.Enabled = true;
                            btnJog.Enabled = true;
                            btnClose.Enabled = true;
                            cbAllselect.Enabled = true;
                        }));
                        return;
                    }
                }
                // On a normal finish the flag is cleared and the controls are re-enabled on the UI
                // thread. A summary then reports how many parameters were not counted as failed.
                GlobalVar.bParamStatus = false;
                this.Invoke(new Action(() =>
                {
                    skinProgress.Stop();
                    skinProgress.Visible = false;
                    btnOpenTxtFile.Enabled = true;
                    btnSaveTxtFile.Enabled = true;
                    btnReadParameters.Enabled = true;
                    btnJog.Enabled = true;
                    btnClose.Enabled = true;
                    cbAllselect.Enabled = true;
                    MyLog.WriteToLogList("Read parameters finished![count:" + (listOlParameters.Count - faildNum).ToString() + "]");
                    if (faildNum > 0)
                    {
                        MyLog.WriteToLogList("Read parameters failed:" + faildNum + "!", true, true);
                        MessageBox.Show(string.Format("Read parameters finished![count:{0},failed:{1}!",
                            listOlParameters.Count - faildNum, faildNum), "prompt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        MessageBox.Show(string.Format("Read parameters finished![count:{0}]",
                            listOlParameters.Count), "OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }));
            });
          
        }


        /// <summary>
        /// Background counterpart of CheckDgvSysParamValues for a copied parameter. It only logs
        /// and never shows a message box, and it does not map a description to an SValue, so a list
        /// parameter must already hold its numeric value. The limits are inclusive here as well.
        /// </summary>
        bool CheckDgvSysParamValuesAll(OlParameters model)
        {
            string pvalue = model.CurValue;
            if (string.IsNullOrEmpty(pvalue))
            {
                MyLog.WriteToLogList("The parameter value cannot be empty!");
                return false;
            }
            double dvalue = 0;
            try
            {
                dvalue = Convert.ToDouble(pvalue);
            }
            catch
            {
                // A value that is not numeric is logged with the out-of-range text too.
                MyLog.WriteToLogList("The set value exceeds the range!");
                return false;
            }
            double dMin = Convert.ToDouble(model.Minimum);
            double dMax = Convert.ToDouble(model.Maxmum);
            if (dvalue < dMin || dvalue > dMax)
            {
                MyLog.WriteToLogList("The set value exceeds the range!");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes each given parameter on a background task with one Modbus request per parameter,
        /// after checking its value against its limits. Controls and GlobalVar.bParamStatus are
        /// handled as in ReadParams. A row's value cell turns PaleGoldenrod on success and
        /// LightCoral when the check refuses the value or the write fails.
        /// </summary>
        void WriteParams(List<OlParameters> listOlParameters)
        {
            GlobalVar.bParamStatus = true;
            btnOpenTxtFile.Enabled = false;
            btnSaveTxtFile.Enabled = false;
            btnReadParameters.Enabled = false;
            btnJog.Enabled = false;
            btnClose.Enabled = false;
            cbAllselect.Enabled = false;
            skinProgress.Visible = true;
            skinProgress.Percentage = 0;
            skinProgress.Start();
            Task.Factory.StartNew(() =>
            {
                int faildNum = 0;
                try
                {
                    for (int i = 0; i < listOlParameters.Count; i++)
                    {
                        // A refused value counts as one failure and is not written. Invoke runs
                        // synchronously, so the captured i still names this parameter.
                        if (!CheckDgvSysParamValuesAll(listOlParameters[i]))
                        {
                            ++faildNum;
                            this.Invoke(new Action(()=> {
                                dgvSysParam.Rows[listOlParameters[i].RowNo].Cells[3].Style.BackColor = Color.LightCoral;
                            }));
                            continue;
                        }

                        // mm always holds just this one parameter; the success and failure
                        // branches loop over it the same way as the read batches do.
                        List<Model.OlParameters> mm = new List<OlParameters>();
                        mm.Add(listOlParameters[i]);
                        List<ushort> wrData = new List<ushort>();
                        {
                            // Scaling matches the single-row Write button: raw = value /
                            // coefficient, so 300 with coefficient 0.1 gives 3000. A scaled value
                            // that does not fit its type throws outside the inner try. The outer
                            // catch then logs it and the loop stops before the summary.
                            double dValue = Convert.ToDouble(listOlParameters[i].CurValue);
                            double xs = listOlParameters[i].Coefficient;
                            if (listOlParameters[i].DataType == "uint16")
                            {
                                UInt16 iData = Convert.ToUInt16(dValue * (1/xs));
                                wrData.Add(iData);
                            }
                            else if (listOlParameters[i].DataType == "int16")
                            {
                                UInt16 iData = (UInt16)Convert.ToInt16(dValue * (1 / xs));
                                wrData.Add(iData);
                            }
                            else if (listOlParameters[i].DataType == "uint32")
                            {
                                uint iData = Convert.ToUInt32(dValue * (1 / xs));
                                ushort[] wdata = new ushort[2];
                                if (GlobalVar.bFirstHData32)
                                {
                                    wdata[0] = (ushort)(iData >> 16);
                                    wdata[1] = (ushort)(iData & 0xFFFF);
                                }
                                else
                                {
                                    wdata[0] = (ushort)(iData & 0xFFFF);
                                    wdata[1] = (ushort)(iData >> 16);
                                }
                                wrData.Add(wdata[0]);
                                wrData.Add(wdata[1]);
                            }
                            else if (listOlParameters[i].DataType == "int32")
                            {
                                uint iData = (uint)Convert.ToInt32(dValue * (1 / xs));
                                ushort[] wdata = new ushort[2];
                                if (GlobalVar.bFirstHData32)
                                {
                                    wdata[0] = (ushort)(iData >> 16);
                                    wdata[1] = (ushort)(iData & 0xFFFF);
                                }
                                else
                                {
                                    wdata[0] = (ushort)(iData & 0xFFFF);
                                    wdata[1] = (ushort)(iData >> 16);
                                }
                                wrData.Add(wdata[0]);
                                wrData.Add(wdata[1]);
                            }
                        }
                        try
                        {
                            // All four types use the multi-register write: one word for 16-bit
                            // types, and two words for 32-bit types in the order set by
                            // bFirstHData32.
                            bool bRresult = ModbusCom.ModbusCtrl.Instance.WriteDataRegisters(mm[0].Address, wrData.ToArray());

                            if (bRresult)
                            {
                                // Progress is the share of parameters handled so far; writing
                                // parameter 5 of 10 shows 50 percent.
                                double dpro = (double)(i + 1) / listOlParameters.Count * 100;
                                dpro = Math.Round(dpro,1);
                                skinProgress.Percentage = (float)dpro;
                                this.Invoke(new Action(()=>{
                                    for (int j = 0; j < mm.Count; j++)
                                    {
                                        int rowno = mm[j].RowNo;
                                        dgvSysParam.Rows[rowno].Cells[3].Style.BackColor = Color.PaleGoldenrod;
                                    }
                                    skinProgress.Percentage = (float)dpro;
                                }));
                                
                                if (GlobalVar.bDebugLog)
                                {
                                    MyLog.WriteToLogList("PId" + mm[0].PId +
                                            " write " + mm.Count + " parameters successfully...");
                                }
                            }
                            else
                            {
                                faildNum+=mm.Count;
                                this.Invoke(new Action(() =>
                                {
                                    for (int j = 0; j < mm.Count; j++)
                                    {
                                        int rowno = mm[j].RowNo;
                                        dgvSysParam.Rows[rowno].Cells[3].Style.BackColor = Color.LightCoral;
                                    }
                                }));
                                MyLog.WriteToLogList("PId" + mm[0].PId +
                                        " write " + mm.Count + " parameters failed...");
                            }
                        }
                        catch (Exception ex)
                        {
                            // An exception from the write call stops the remaining parameters and
                            // restores the controls without a summary message.
                            MyLog.WriteToLogList("Write parameters exception: " + ex.ToString());
                            GlobalVar.bParamStatus = false;
                            this.Invoke(new Action(() =>
                            {
                                skinProgress.Stop();
                                skinProgress.Visible = false;
                                btnOpenTxtFile.Enabled = true;
                                btnSaveTxtFile.Enabled = true;
                                btnReadParameters.Enabled = true;
                                btnJog.Enabled = true;
                                btnClose.Enabled = true;
                                cbAllselect.Enabled = true;
                            }));
                            return;
                        }

                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from validation or scaling land here. Execution then continues to
                    // the normal clean-up and summary below, counting only the failures recorded
                    // so far.
                    MyLog.WriteToLogList("Write parameter value exception: " + ex.ToString());
                }

                GlobalVar.bParamStatus = false;
                this.Invoke(new Action(() =>
                {
                    skinProgress.Stop();
                    skinProgress.Visible = false;
                    btnOpenTxtFile.Enabled = true;
                    btnSaveTxtFile.Enabled = true;
                    btnReadParameters.Enabled = true;
                    btnJog.Enabled = true;
                    btnClose.Enabled = true;
                    cbAllselect.Enabled = true;
                    // The success entry is logged only when at least one parameter went through.
                    if(listOlParameters.Count - faildNum>0)
                    MyLog.WriteToLogList("Write parameters finished![count:" + (listOlParameters.Count-faildNum)+"]", true, true);
                    if (faildNum > 0)
                    {
                        MyLog.WriteToLogList("Write parameters failed " + faildNum + "!", true, true);
                        MessageBox.Show(string.Format("Write parameters finished![count:{0},failed:{1}]",
                            listOlParameters.Count - faildNum, faildNum), "prompt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        MessageBox.Show(string.Format("Write parameters finished![count:{0}]",
                            listOlParameters.Count), "OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }));
            });
           

        }



        //读取所有选中的参数信息
        List<OlParameters> GetSelectOlParameters(int type, bool bAll)
        {
            // Copies rows into new OlParameters objects that remember their row index as RowNo, so
            // the background tasks can fill and colour the right rows. bAll takes every row;
            // otherwise only rows whose Select box is checked are taken, read through
            // EditedFormattedValue so that an uncommitted tick counts. type 0 also blanks each
            // copied row's value cell.
            List<OlParameters> listOlParameters = new List<OlParameters>();   
            for (int i = 0; i < dgvSysParam.Rows.Count; i++)
            {
                if (bAll)
                {
                    OlParameters Szdy = new OlParameters();
                    // InputFlag and DefaultValue are not copied; neither the read path nor the
                    // write path uses them.
                    Szdy.RowNo = i;
                    Szdy.PId = dgvSysParam.Rows[i].Cells["PId"].Value.ToString();
                    Szdy.PName = dgvSysParam.Rows[i].Cells["PName"].Value.ToString();
                    Szdy.Address = Convert.ToUInt16(dgvSysParam.Rows[i].Cells["Address"].Value.ToString());
                    Szdy.CurValue = dgvSysParam.Rows[i].Cells["CurValue"].Value.ToString();
                    Szdy.Minimum = dgvSysParam.Rows[i].Cells["Min"].Value.ToString();
                    Szdy.Maxmum = dgvSysParam.Rows[i].Cells["Max"].Value.ToString();
                    Szdy.DataType = dgvSysParam.Rows[i].Cells["DataType"].Value.ToString();
                    Szdy.Coefficient = float.Parse(dgvSysParam.Rows[i].Cells["Coefficient"].Value.ToString());
                    Szdy.WriteFlag = Convert.ToInt32(dgvSysParam.Rows[i].Cells["WriteFlag"].Value.ToString());
                    listOlParameters.Add(Szdy);
                    if (type == 0)
                    {
                        // The cell is blanked after its text was copied into CurValue, so the copy
                        // keeps the old value while the row waits for the device.
                        dgvSysParam.Rows[i].Cells["CurValue"].Value = "";
                    }
                }
                else
                {
                    if (Convert.ToBoolean(dgvSysParam.Rows[i].Cells["Select"].EditedFormattedValue) == true)
                    {
                        OlParameters Szdy = new OlParameters();
                        Szdy.RowNo = i;
                        Szdy.PId = dgvSysParam.Rows[i].Cells["PId"].Value.ToString();
                        Szdy.PName = dgvSysParam.Rows[i].Cells["PName"].Value.ToString();
                        Szdy.Address = Convert.ToUInt16(dgvSysParam.Rows[i].Cells["Address"].Value.ToString());
                        Szdy.CurValue = dgvSysParam.Rows[i].Cells["CurValue"].Value.ToString();
                        Szdy.Minimum = dgvSysParam.Rows[i].Cells["Min"].Value.ToString();
                        Szdy.Maxmum = dgvSysParam.Rows[i].Cells["Max"].Value.ToString();
                        Szdy.DataType = dgvSysParam.Rows[i].Cells["DataType"].Value.ToString();
                        Szdy.Coefficient = float.Parse(dgvSysParam.Rows[i].Cells["Coefficient"].Value.ToString());
                        Szdy.WriteFlag = Convert.ToInt32(dgvSysParam.Rows[i].Cells["WriteFlag"].Value.ToString());
                        listOlParameters.Add(Szdy);
                        if (type == 0)
                        {
                            dgvSysParam.Rows[i].Cells["CurValue"].Value = "";
                        }
                    }
                }
            }
            return listOlParameters;
        }

        //Read Parameters
        private void btnReadParameters_Click(object sender, EventArgs e)
        {
            // Checks the connection first and the waveform state second. Only checked rows are
            // read, and type 0 blanks their value cells before the read starts.
            if (GlobalVar.bDeviceConnect)
            {
                if (GlobalVar.iOsciStatus == 2)
                {
                    MessageBox.Show("Motor parameter read/write operations cannot be performed during continuous waveform acquisition！", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                List<OlParameters> listOlParameters = GetSelectOlParameters(0, false);
                // With nothing checked, a prompt is shown and no task is started.
                if (listOlParameters.Count > 0)
                {
                    ReadParams(listOlParameters);
                }
                else
                {
                    MessageBox.Show("Please check the parameter items to be read!", "prompt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show("Device connection failed！", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs the same checks as reading. type 1 keeps the cell values, because the edited values
        /// are what gets written.
        /// </summary>
        private void btnWriteParameters_Click(object sender, EventArgs e)
        {
            if (GlobalVar.bDeviceConnect)
            {
                if (GlobalVar.iOsciStatus == 2)
                {
                    MessageBox.Show("Motor parameter read/write operations cannot be performed during continuous waveform acquisition！", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                List<OlParameters> listOlParameters = GetSelectOlParameters(1, false).FindAll(p => p.WriteFlag != 1); //read-only parameters are not written
                if (listOlParameters.Count > 0)
                {
                    WriteParams(listOlParameters);
                }
                else
                {
                    MessageBox.Show("Please select the parameter item to be written!", "prompt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show("Device connection failed！", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens frmJog modally, so this form waits until it is closed.
        /// </summary>
        private void btnJog_Click(object sender, EventArgs e)
        {
            frmJog frm = new frmJog();
            frm.ShowDialog();
        }

        //Close
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing does not look at GlobalVar.bParamStatus; during a read or write the close
            // button is disabled instead.
            this.Close();
        }

       

    }
}
