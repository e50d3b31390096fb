/*
 * Implements the parameter editor window. The tree picks a group, and the matching entries of
 * GlobalVar.ListAllOlParameters are copied into the grid. Each row maps to a device register at
 * its Address and can be read or written alone or in batches. Raw register values are scaled by
 * the row's coefficient and shown as numbers, or as descriptions from GlobalVar.ListAllOlSelects
 * for option parameters; text and background colors show range, default and transfer results.
 * Batch transfers take row snapshots from GetSelectOlParameters, run ReadParams or WriteParams on
 * a worker task and marshal grid changes back to the UI thread.
 */
using CCWin.SkinClass;
using Common;
using Model;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using NPOI.XSSF.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ServoDriveEN
{
    /// <summary>
    /// Edit Parameter
    /// </summary>
    public partial class frmParametersEdit : Form
    {
        /// <summary>
        /// Base of the suggested export file name. LoadGroupParamsData sets it to the device name,
        /// then appends "_Customized" for the custom group or "_" plus the group number for a
        /// numbered group; the root view keeps the bare device name. btnExportExcel_Click adds a
        /// recipe suffix and a timestamp.
        /// </summary>
        private string strExportExcelFilenName = "";
        /// <summary>
        /// True only while the customized group is the one bound to the grid. btnCustomGroup_Click
        /// reads it after the custom group editor closes to decide whether the grid must be rebuilt
        /// to show changed membership.
        /// </summary>
        private bool bCustomGroup = false;//自定义组
        /// <summary>
        /// Starts false, so the very first LoadGroupParamsData call skips the background
        /// SetCurValueColor pass. It is set true at the end of every load, whether or not rows were
        /// found, so each later group change recolors the value cells.
        /// </summary>
        private bool bIsNotFisrtParams = false;//是否已加载过参数组
        /// <summary>
        /// Cleared by ReadParams and WriteParams for the length of a batch and set again when it
        /// ends or fails. While false, treeView1_AfterSelect ignores node selections, so the grid
        /// is not rebuilt while the worker still updates cells by stored row numbers.
        /// </summary>
        private bool bTreeEnbale = true;//treeView1是否可用
        /// <summary>
        /// Per-row write results, indexed by grid row number rather than by position in the batch
        /// list. GetSelectOlParameters refills it with one 0 per row visited; WriteParams sets 1
        /// for success and 2 for failure, and SetCurValueBackColor paints 1 green and 2 coral.
        /// </summary>
        private List<int> listResultFlag = new List<int>();
        /// <summary>
        /// Identifier of the group shown in the grid: "ALL" for the root node, "Custom" for the
        /// customized group, otherwise the first word of the node text, such as "P05". Batch-write
        /// checks, the write filter and the import/export button states compare it with "P00" and
        /// "P01".
        /// </summary>
        private string strGroupNo = "";//当前组号
        
        public frmParametersEdit()
        {
            // Only builds the designer controls. Communication events are subscribed later in
            // frmParametersEdit_Load and released in frmParametersEdit_FormClosing, and the grid
            // stays empty until a tree node is selected.
            InitializeComponent();
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void frmParametersEdit_Load(object sender, EventArgs e)
        {
            // Shrinks fonts for high scale factors. Above 1 and below 1.7 the labels and buttons
            // get 9-point text and the description box 8 points. At 1.7 and above they get 6
            // points and the description box 6 points, while both grid styles stay at 9 in both
            // bands. At a factor of 1 or below the designer fonts are kept.
            if (GlobalVar.DPI > 1f && GlobalVar.DPI < 1.7)
            {
                lblCount.Font = new Font(lblCount.Font.Name, 9f, lblCount.Font.Style);
                cbAllselect.Font = new Font(cbAllselect.Font.Name, 9f, cbAllselect.Font.Style);
                btnReadSelect.Font = new Font(btnReadSelect.Font.Name, 9f, btnReadSelect.Font.Style);
                btnWriteSelect.Font = new Font(btnWriteSelect.Font.Name, 9f, btnWriteSelect.Font.Style);
                btnReadAll.Font = new Font(btnReadAll.Font.Name, 9f, btnReadAll.Font.Style);
                btnExportExcel.Font = new Font(btnExportExcel.Font.Name, 9f, btnExportExcel.Font.Style);
                btnImportExcel.Font = new Font(btnImportExcel.Font.Name, 9f, btnImportExcel.Font.Style);
                btnWriteAll.Font = new Font(btnWriteAll.Font.Name, 9f, btnWriteAll.Font.Style);
                this.dgvSysParam.ColumnHeadersDefaultCellStyle.Font = new Font(this.dgvSysParam.ColumnHeadersDefaultCellStyle.Font.Name, 9f, this.dgvSysParam.ColumnHeadersDefaultCellStyle.Font.Style);
                this.dgvSysParam.RowsDefaultCellStyle.Font = new Font(this.dgvSysParam.RowsDefaultCellStyle.Font.Name, 9f, this.dgvSysParam.RowsDefaultCellStyle.Font.Style);
                richTxtDescription.Font = new Font(richTxtDescription.Font.Name, 8f, richTxtDescription.Font.Style);
            }
            else if (GlobalVar.DPI >= 1.7)
            {
                lblCount.Font = new Font(lblCount.Font.Name, 6f, lblCount.Font.Style);
                cbAllselect.Font = new Font(cbAllselect.Font.Name, 6f, cbAllselect.Font.Style);
                btnReadSelect.Font = new Font(btnReadSelect.Font.Name, 6f, btnReadSelect.Font.Style);
                btnWriteSelect.Font = new Font(btnWriteSelect.Font.Name, 6f, btnWriteSelect.Font.Style);
                btnReadAll.Font = new Font(btnReadAll.Font.Name, 6f, btnReadAll.Font.Style);
                btnExportExcel.Font = new Font(btnExportExcel.Font.Name, 6f, btnExportExcel.Font.Style);
                btnImportExcel.Font = new Font(btnImportExcel.Font.Name, 6f, btnImportExcel.Font.Style);
                btnWriteAll.Font = new Font(btnWriteAll.Font.Name, 6f, btnWriteAll.Font.Style);
                this.dgvSysParam.ColumnHeadersDefaultCellStyle.Font = new Font(this.dgvSysParam.ColumnHeadersDefaultCellStyle.Font.Name, 9f, this.dgvSysParam.ColumnHeadersDefaultCellStyle.Font.Style);
                this.dgvSysParam.RowsDefaultCellStyle.Font = new Font(this.dgvSysParam.RowsDefaultCellStyle.Font.Name, 9f, this.dgvSysParam.RowsDefaultCellStyle.Font.Style);
                richTxtDescription.Font = new Font(richTxtDescription.Font.Name, 6f, richTxtDescription.Font.Style);
            }
            // The progress indicator is hidden and zeroed here. ReadParams and WriteParams show
            // it, advance it per processed parameter and hide it again when the batch ends or an
            // exception stops it.
            skinProgress.Visible = false;
            skinProgress.Percentage = 0.0f;
            // Queued-frame replies arrive in OnParametersEditDataEvent and frequency resolution
            // changes in OnUpdateVFDHZCoeffEvent. The second event is raised from worker tasks in
            // this class, so both handlers move their work to the UI thread with BeginInvoke. Both
            // subscriptions are removed in frmParametersEdit_FormClosing.
            ModbusCom.EventsFuns.ParametersEditDataEvent += OnParametersEditDataEvent;
            ModbusCom.EventsFuns.UpdateVFDHZCoeffEvent += OnUpdateVFDHZCoeffEvent;
            //后面是鼠标悬停显示
            toolTip1.SetToolTip(btnReadSelectParameters, "Read Selected [Ctrl+1]");
            // The shortcut texts match frmParametersEdit_KeyDown, which maps Ctrl+1 to Ctrl+7 to
            // the same actions. The toolbar icons do no work of their own; their click handlers
            // forward to the bottom-row buttons with PerformClick.
            toolTip1.SetToolTip(btnWriteSelectParameters, "Write Selected [Ctrl+2]");
            toolTip1.SetToolTip(btnReadAllParameters, "Read All [Ctrl+3]");
            toolTip1.SetToolTip(btnWriteAllParameters, "Write All [Ctrl+4]");
            toolTip1.SetToolTip(btnInputPort, "Import File [Ctrl+5]");
            toolTip1.SetToolTip(btnOutputPort, "Export File [Ctrl+6]");
            toolTip1.SetToolTip(btnCustomGroup, "Customize Group [Ctrl+7]");
            // Stays empty until a group is loaded; LoadGroupParamsData then writes the row count
            // and the number of selected rows.
            lblCount.Text = "";
            // Resolves the recipe folder used by the import and export dialogs. A configured path
            // that no longer exists, or no configured path at all, falls back to a TempData folder
            // under the application base directory. That folder is then created if it is missing,
            // so the dialogs always get an existing starting folder.
            if (!string.IsNullOrEmpty(GlobalVar.TempDataPath))
            {
                if (!Directory.Exists(GlobalVar.TempDataPath))
                {
                    GlobalVar.TempDataPath = AppDomain.CurrentDomain.BaseDirectory + "TempData";
                }
            }
            else
            {
                GlobalVar.TempDataPath = AppDomain.CurrentDomain.BaseDirectory + "TempData";
            }
            if (!Directory.Exists(GlobalVar.TempDataPath))
            {
                Directory.CreateDirectory(GlobalVar.TempDataPath);
            }
            // The tree is filled before the login check. No group is loaded here, so the grid
            // stays empty until the user selects a node.
            LoadTreeViewData();
            // Revalidates an existing login while a DeviceType 0 device is connected. One register
            // at AddrFactoryPassword is read with function code 3. A failed read, or any value
            // other than the fixed one compared below, clears GlobalVar.bLogined, so later writes
            // of WriteFlag 2 rows ask for a login again.
            if (GlobalVar.bDeviceConnect && GlobalVar.DeviceType == 0 && GlobalVar.bLogined)
            {
                ushort[] buf = ModbusCom.ModbusCtrl.Instance.ReadDatasRegisters(3, GlobalVar.paramsAddr.AddrFactoryPassword, 1);
                if (buf != null)
                {
                    if (buf[0] != 1430) GlobalVar.bLogined = false;
                }
                else
                {
                    GlobalVar.bLogined = false;
                }
            }
        }

        /// <summary>
        /// 收到更新变频器频率分辨率
        /// </summary>
        /// <param name="type"></param>
        private void OnUpdateVFDHZCoeffEvent(int type)
        {
            // The type argument is not read; the current GlobalVar.VFD_P022_HZ decides the new
            // coefficient. The grid is updated on the UI thread for DeviceType 1 only, and any
            // exception, such as a row with a null Unit cell, is swallowed.
            this.BeginInvoke(new Action(() =>
            {
                try
                {
                    if (GlobalVar.DeviceType == 1)
                    {
                        if (dgvSysParam.RowCount > 0)
                        {
                            for (int i = 0; i < dgvSysParam.RowCount; i++)
                            {
                                if (dgvSysParam.Rows[i].Cells["Unit"].Value.ToString().ToLower() == "hz")
                                {
                                    // Rows whose Unit reads "hz" in any letter case get "0.1" when
                                    // VFD_P022_HZ is 1 and "0.01" otherwise. Later reads use this
                                    // cell's text to choose the scaling, so a raw 5000 then shows
                                    // as 500.0 or 50.00.
                                    dgvSysParam.Rows[i].Cells["Coefficient"].Value = GlobalVar.VFD_P022_HZ == 1 ? "0.1" : "0.01";
                                }
                            }
                        }
                    }
                }
                catch { }
            }));
        }


        /// <summary>
        /// 收到读取命令的响应
        /// </summary>
        /// <param name="model">附加帧数据</param>
        /// <param name="datas">返回数据，首字节为功能码</param>
        private void OnParametersEditDataEvent(Common.AddModbusData model, byte[] datas)
        {
            // Handles replies to frames queued on GlobalVar.listAddModbusDatas. model is the
            // request that was queued (type, register address, data words) and datas is the reply,
            // whose first byte is the function code. Only type 1 frames, the type this form
            // queues, with at least two reply bytes are handled. An exception thrown before
            // BeginInvoke is swallowed.
            try
            {
                if (model.type == 1)
                {
                    if (datas.Length >= 2)
                    {
                        byte cmdCode = datas[0];
                        ushort addr = model.addrReg;
                        // All grid work is posted to the UI thread with BeginInvoke, so this
                        // handler returns before the grid is touched. The row is found by
                        // comparing addr with each row's Address cell. When the parameter is not
                        // in the group currently shown, rowIndex stays -1 and the reply is dropped
                        // without a log entry.
                        this.BeginInvoke(new Action(delegate ()
                        {
                            int rowIndex = -1;
                            for (int i = 0; i < dgvSysParam.RowCount; i++)
                            {
                                if (addr == Convert.ToUInt16(dgvSysParam.Rows[i].Cells["Address"].Value.ToString()))
                                {
                                    rowIndex = i;
                                    break;
                                }
                            }
                            if (rowIndex >= 0)
                            {
                                // Cells["PId"] reaches the column bound as "PID" because
                                // DataGridView looks up column names without regard to case. The
                                // hidden DataType and Coefficient cells tell how to decode and
                                // scale the reply.
                                string pnNo = dgvSysParam.Rows[rowIndex].Cells["PId"].Value.ToString();
                                string datatype = dgvSysParam.Rows[rowIndex].Cells["DataType"].Value.ToString();
                                string strCoeff = dgvSysParam.Rows[rowIndex].Cells["Coefficient"].Value.ToString();
                                // xs is only used by the fallback branch of the scaling below; the
                                // exact coefficient text decides which rounding applies.
                                float xs = float.Parse(strCoeff);
                                double dCur = 0.0;
                                string strDValue = "";
                                // Dispatches on the Modbus function code: 3 read, 6
                                // single-register write, 16 multi-register write, and 0x83, 0x86
                                // and 0x90, the exception replies to those three (function code
                                // with the high bit set). The value cell's background records the
                                // outcome: pale goldenrod for a read or multi write, light green
                                // for a single write, light coral for an exception.
                                switch (cmdCode)
                                {
                                    case 3://读取功能
                                        #region 读
                                        long API_Value = 0;
                                        // Register data starts at datas[2], high byte first. For
                                        // 16-bit types two data bytes are needed: 0x01 0x2C gives
                                        // 300, and int16 reinterprets the same arithmetic as
                                        // signed, so 0xFF 0xFE gives -2. A reply too short for the
                                        // type leaves API_Value at 0, and 0 is displayed.
                                        if (datatype == "uint16")
                                        {
                                            if (datas.Length >= 4)
                                            {
                                                API_Value = datas[2] * 256 + datas[3];
                                            }
                                        }
                                        else if (datatype == "int16")
                                        {
                                            if (datas.Length >= 4)
                                            {
                                                API_Value = (Int16)(datas[2] * 256 + datas[3]);
                                            }
                                        }
                                        else if (datatype == "uint32")
                                        {
                                            // 32-bit values need four data bytes.
                                            // GlobalVar.bFirstHData32 says whether the first
                                            // register is the high word: registers 0x0001 and
                                            // 0x0002 give 0x00010002 (65538) when it is set and
                                            // 0x00020001 (131073) when it is clear.
                                            if (datas.Length >= 6)
                                            {
                                                uint Odatas = 0;
                                                if (GlobalVar.bFirstHData32)
                                                {
                                                    Odatas = ((uint)(datas[2] * 256 + datas[3]) << 16) + (uint)(datas[4] * 256 + datas[5]);
                                                }
                                                else
                                                {
                                                    Odatas = ((uint)(datas[4] * 256 + datas[5]) << 16) + (uint)(datas[2] * 256 + datas[3]);
                                                }
                                                API_Value = Odatas;
                                            }
                                        }
                                        else if (datatype == "int32")
                                        {
                                            if (datas.Length >= 6)
                                            {
                                                // The int32 branch combines the words in int
                                                // arithmetic, so the high word's sign carries
                                                // through: 0xFFFF followed by 0xFF9C gives -100
                                                // rather than a large positive number.
                                                int Odatas = 0;
                                                if (GlobalVar.bFirstHData32)
                                                {
                                                    Odatas = ((datas[2] * 256 + datas[3]) << 16) + (datas[4] * 256 + datas[5]);
                                                }
                                                else
                                                {
                                                    Odatas = ((datas[4] * 256 + datas[5]) << 16) + (datas[2] * 256 + datas[3]);
                                                }
                                                API_Value = Odatas;
                                            }
                                        }
                                        // Scaling is chosen by the coefficient cell's exact text.
                                        // "1", "0.1", "0.01", "0.001" and "0.0001" multiply, round
                                        // to 0 to 4 decimals and format with that many digits, so
                                        // raw 1234 at "0.01" becomes "12.34". Any other text
                                        // multiplies by the parsed float with no rounding and
                                        // default formatting, so 7 at 0.5 becomes "3.5".
                                        if (strCoeff == "1")
                                        {
                                            dCur = API_Value;
                                            dCur = Math.Round(dCur, 0);
                                            strDValue = dCur.ToString();
                                        }
                                        else if (strCoeff == "0.1")
                                        {
                                            dCur = API_Value * 0.1;
                                            dCur = Math.Round(dCur, 1);
                                            strDValue = dCur.ToString("f1");
                                        }
                                        else if (strCoeff == "0.01")
                                        {
                                            dCur = API_Value * 0.01;
                                            dCur = Math.Round(dCur, 2);
                                            strDValue = dCur.ToString("f2");
                                        }
                                        else if (strCoeff == "0.001")
                                        {
                                            dCur = API_Value * 0.001;
                                            dCur = Math.Round(dCur, 3);
                                            strDValue = dCur.ToString("f3");
                                        }
                                        else if (strCoeff == "0.0001")
                                        {
                                            dCur = API_Value * 0.0001;
                                            dCur = Math.Round(dCur, 4);
                                            strDValue = dCur.ToString("f4");
                                        }
                                        else
                                        {
                                            dCur = API_Value * xs;
                                            strDValue = dCur.ToString();
                                        }
                                        // The formatted text is also stored on the global entry
                                        // with this address, so selections, exports and later
                                        // group views see the value just read.
                                        this.dgvSysParam.Rows[rowIndex].Cells["CurValue"].Style.BackColor = Color.PaleGoldenrod;
                                        OlParameters paramModel = GlobalVar.ListAllOlParameters.Find(s => s.Address == addr);
                                        if (paramModel != null)
                                        {
                                            paramModel.CurValue = strDValue;
                                            bool bFlag = false;
                                            if (paramModel.InputFlag == 1)
                                            {
                                                // For option parameters (InputFlag 1), a row opened
                                                // by the double-click editor holds a combo box cell
                                                // whose value is the option value itself. A read
                                                // value found among the parameter's options is
                                                // assigned directly. Otherwise the combo box is
                                                // replaced by a plain text cell holding the number
                                                // in red, and bFlag skips the range and default
                                                // coloring.
                                                if (this.dgvSysParam.Rows[rowIndex].Cells["CurValue"] is DataGridViewComboBoxCell)
                                                {
                                                    if (GlobalVar.ListAllOlSelects.FindAll(s => s.PId == pnNo).Find(s => s.SValue == strDValue) != null)
                                                    {
                                                        this.dgvSysParam.Rows[rowIndex].Cells["CurValue"].Value = strDValue;
                                                    }
                                                    else
                                                    {
                                                        DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                                                        this.dgvSysParam.Rows[rowIndex].Cells["CurValue"] = cell;
                                                        this.dgvSysParam.Rows[rowIndex].Cells["CurValue"].Value = strDValue;
                                                        this.dgvSysParam.Rows[rowIndex].Cells["CurValue"].Style.ForeColor = Color.Red;
                                                        bFlag = true;
                                                    }
                                                }
                                                else
                                                {
                                                    // In a normal text cell an option parameter shows
                                                    // the description of the matching option. A value
                                                    // with no matching option stays numeric and red, and
                                                    // bFlag marks it as already colored.
                                                    OlSelects selectModel = GlobalVar.ListAllOlSelects.FindAll(s => s.PId == pnNo).Find(s => s.SValue == strDValue);
                                                    if (selectModel != null)
                                                    {
                                                        this.dgvSysParam.Rows[rowIndex].Cells["CurValue"].Value = selectModel.Description;
                                                    }
                                                    else
                                                    {
                                                        this.dgvSysParam.Rows[rowIndex].Cells["CurValue"].Value = strDValue;
                                                        this.dgvSysParam.Rows[rowIndex].Cells["CurValue"].Style.ForeColor = Color.Red;
                                                        bFlag = true;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                this.dgvSysParam.Rows[rowIndex].Cells["CurValue"].Value = strDValue;
                                            }
                                            // Numeric coloring: red outside Minimum..Maxmum, blue
                                            // inside but different from DefaultValue, black when
                                            // equal or when the default does not parse. With Min
                                            // 0, Max 100 and default 50, a read of 120 is red, 30
                                            // blue and 50 black.
                                            if (!bFlag)
                                            {
                                                double dSD = Convert.ToDouble(strDValue);
                                                double min = Convert.ToDouble(paramModel.Minimum);
                                                double max = Convert.ToDouble(paramModel.Maxmum);
                                                if (dSD < min || dSD > max)
                                                {
                                                    this.dgvSysParam.Rows[rowIndex].Cells["CurValue"].Style.ForeColor = Color.Red;
                                                }
                                                else
                                                {
                                                    try
                                                    {
                                                        double dDefault = Convert.ToDouble(paramModel.DefaultValue);
                                                        if (dSD != dDefault)
                                                        {
                                                            this.dgvSysParam.Rows[rowIndex].Cells["CurValue"].Style.ForeColor = Color.Blue;
                                                        }
                                                        else
                                                        {
                                                            this.dgvSysParam.Rows[rowIndex].Cells["CurValue"].Style.ForeColor = Color.Black;
                                                        }
                                                    }
                                                    catch
                                                    {
                                                        this.dgvSysParam.Rows[rowIndex].Cells["CurValue"].Style.ForeColor = Color.Black;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // A row with no global entry for its address still
                                            // shows the decoded number, but gets no text coloring.
                                            this.dgvSysParam.Rows[rowIndex].Cells["CurValue"].Value = strDValue;
                                        }
                                        // The address is logged in hexadecimal; "X2" prints at
                                        // least two digits, so address 0x0105 appears as 105.
                                        MyLog.WriteToLogList(string.Format("[AdditionalFrames03H][Pid:{0},Address:{1}] The read value is：", pnNo, model.addrReg.ToString("X2")) + strDValue);
                                        #endregion
                                        break;
                                    case 6: //写功能
                                        // Acknowledgment of a single-register write. The cell is
                                        // marked light green, while the value shown and the global
                                        // CurValue were already set when the write was queued.
                                        this.dgvSysParam.Rows[rowIndex].Cells["CurValue"].Style.BackColor = Color.LightGreen;
                                        // For DeviceType 1, writing 1 or 2 to AddrVFDHzCoeff
                                        // changes the frequency resolution. uDatasL holds the
                                        // value that was queued. When it differs from VFD_P022_HZ,
                                        // the global is updated, every ListAllOlParameters entry
                                        // whose Unit is exactly "Hz" gets coefficient 0.1 for 1 or
                                        // 0.01 for 2, and the update event is raised so grids
                                        // rescale.
                                        if (GlobalVar.DeviceType == 1)
                                        {
                                            if (addr == GlobalVar.paramsAddr.AddrVFDHzCoeff)
                                            {
                                                if (model.uDatasL == 1 || model.uDatasL == 2)
                                                {
                                                    if (GlobalVar.VFD_P022_HZ != model.uDatasL)
                                                    {
                                                        GlobalVar.VFD_P022_HZ = model.uDatasL;
                                                        for (int i = 0; i < GlobalVar.ListAllOlParameters.Count; i++)
                                                        {
                                                            if (GlobalVar.ListAllOlParameters[i].Unit == "Hz")
                                                            {
                                                                GlobalVar.ListAllOlParameters[i].Coefficient = GlobalVar.VFD_P022_HZ == 1 ? 0.1f : 0.01f;
                                                            }
                                                        }
                                                        ModbusCom.EventsFuns.UpdateVFDHZCoeffEventHandler(GlobalVar.VFD_P022_HZ);
                                                    }
                                                }
                                            }
                                        }
                                        MyLog.WriteToLogList(string.Format("[AdditionalFrames06H][Pid:{0},Address:{1}] Write value [{2}] successfully!", pnNo, model.addrReg.ToString("X2"), model.uDatasL));
                                        break;
                                    case 16://写多个功能
                                        // Acknowledgment of a multi-register write. The log
                                        // rebuilds the 32-bit value with uDatasH in the upper
                                        // half, so data words 0x0001 and 0x86A0 are logged as
                                        // 100000.
                                        this.dgvSysParam.Rows[rowIndex].Cells["CurValue"].Style.BackColor = Color.PaleGoldenrod;
                                        MyLog.WriteToLogList(string.Format("[AdditionalFrames10H][Pid:{0},Address:{1}] Write value [{2}] successfully!", pnNo, model.addrReg.ToString("X2"), (model.uDatasH << 16) + model.uDatasL));
                                        break;
                                    case 0x83: //读功能错误返回
                                        // Exception replies only mark the cell light coral and
                                        // write a log line; the text shown in the cell stays as it
                                        // was.
                                        this.dgvSysParam.Rows[rowIndex].Cells["CurValue"].Style.BackColor = Color.LightCoral;
                                        MyLog.WriteToLogList(string.Format("[AdditionalFrames83H][Pid:{0},Address:{1}] Reading value failed!", pnNo, model.addrReg.ToString("X2")));
                                        break;
                                    case 0x86://写错误返回:
                                        this.dgvSysParam.Rows[rowIndex].Cells["CurValue"].Style.BackColor = Color.LightCoral;
                                        MyLog.WriteToLogList(string.Format("[AdditionalFrames86H][Pid:{0},Address:{1}] Write value [{2}] failed!", pnNo, model.addrReg.ToString("X2"), model.uDatasL));
                                        break;
                                    default:
                                        // 0x90, the exception reply to function 16, has no case
                                        // label and is matched inside default with the same coral
                                        // marking. Any other function code changes nothing.
                                        if (cmdCode == 0x90)//写多个寄存器错误返回
                                        {
                                            this.dgvSysParam.Rows[rowIndex].Cells["CurValue"].Style.BackColor = Color.LightCoral;
                                            MyLog.WriteToLogList(string.Format("[AdditionalFrames90H][Pid:{0},Address:{1}] Write value [{2}] failed!", pnNo, model.addrReg.ToString("X2"), (model.uDatasH << 16) + model.uDatasL));
                                        }
                                        break;
                                }
                            }
                        }));
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadTreeViewData()
        {
            // Rebuilds the tree: a root named GlobalVar.DeviceName, one child per ListAllOlGroups
            // entry in list order labeled "<GroupNo> Group: <GroupName>", then a "Customized
            // Group" child. LoadGroupParamsData parses these exact texts, and btnCustomGroup_Click
            // relies on the custom node being the last child. The root uses image 0 (3 when
            // selected), groups use 1 and the custom node uses 2.
            treeView1.Nodes.Clear();
            treeView1.ImageList = imageList1;
            treeView1.Nodes.Add(GlobalVar.DeviceName);
            treeView1.ImageIndex = 0;
            treeView1.SelectedImageIndex = 3;
            // With no groups loaded only the root is created, and no custom node exists; selecting
            // the root still lists every parameter.
            if (GlobalVar.ListAllOlGroups.Count > 0)
            {
                for (int i = 0; i < GlobalVar.ListAllOlGroups.Count; i++)
                {
                    treeView1.Nodes[0].Nodes.Add(GlobalVar.ListAllOlGroups[i].GroupNo + " Group: " + GlobalVar.ListAllOlGroups[i].GroupName);
                    treeView1.Nodes[0].Nodes[i].ImageIndex = 1;
                }
                treeView1.Nodes[0].Nodes.Add("Customized Group");
                treeView1.Nodes[0].Nodes[GlobalVar.ListAllOlGroups.Count].ImageIndex = 2;
                treeView1.Nodes[0].Expand();
            }
        }

        /// <summary>
        /// 获取组数据
        /// </summary>
        private void LoadGroupParamsData(string strGroupInfo)
        {
            // Picks rows from the selected node's text. The root selects every parameter,
            // "Customized Group" selects entries with CustomFlag 1, and any other text is split on
            // spaces, its first word becoming the group number: "P05 Group: Motor" gives "P05".
            // Import and export are enabled first and disabled again only for the P00 and P01
            // groups of DeviceType 0.
            strExportExcelFilenName = GlobalVar.DeviceName;
            List<OlParameters> listOlParameters = new List<OlParameters>();
            this.bCustomGroup = false;
            this.btnImportExcel.Enabled = true;//先激活
            this.btnExportExcel.Enabled = true;
            this.btnInputPort.Enabled = true;//先激活
            this.btnOutputPort.Enabled = true;
            if (strGroupInfo == GlobalVar.DeviceName)//DeviceName
            {
                listOlParameters.AddRange(GlobalVar.ListAllOlParameters);
                this.strGroupNo = "ALL";//DeviceName
            }
            else if (strGroupInfo == "Customized Group")
            {
                listOlParameters.AddRange(GlobalVar.ListAllOlParameters.FindAll(s => s.CustomFlag == 1));
                strExportExcelFilenName += "_Customized";
                this.bCustomGroup = true;
                this.strGroupNo = "Custom";//自定义组
            }
            else
            {
                // Splitting removes empty entries, so repeated spaces in the label do not create
                // empty words.
                string[] items = strGroupInfo.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                items = items.Select(p => p.Trim()).ToArray();
                // A text with fewer than two words leaves strGroupNo unchanged, so the filter
                // below then uses the previously shown group number.
                if (items.Count() >= 2)
                {
                    this.strGroupNo = items[0];//Pn
                }
                listOlParameters.AddRange(GlobalVar.ListAllOlParameters.FindAll(s => s.GroupNo == strGroupNo));
                strExportExcelFilenName = strExportExcelFilenName + "_" + strGroupNo;
                if (GlobalVar.DeviceType == 0)
                {
                    if (strGroupNo == "P00" || strGroupNo == "P01")
                    {
                        this.btnImportExcel.Enabled = false;
                        this.btnInputPort.Enabled = false;
                        this.btnExportExcel.Enabled = false;
                        this.btnOutputPort.Enabled = false;
                    }
                }
            }
            // The grid is rebuilt from a DataTable of copied values. Old columns are cleared
            // first, and the 12 table columns become the bound columns in exactly this order,
            // which the index-based code in this class relies on.
            try
            {
                dgvSysParam.Columns.Clear();
                DataTable dt = new DataTable();
                dt.Columns.Add("PID", typeof(string));
                dt.Columns.Add("PName", typeof(string));
                dt.Columns.Add("CurValue", typeof(string));
                dt.Columns.Add("DefaultValue", typeof(string));
                dt.Columns.Add("Unit", typeof(string));
                dt.Columns.Add("Min", typeof(string));
                dt.Columns.Add("Max", typeof(string));
                // Address is stored as ushort and Coefficient as float, so those cells hold
                // numbers. Most readers convert them to text with ToString and parse them back.
                dt.Columns.Add("Address", typeof(ushort));
                dt.Columns.Add("DataType", typeof(string));
                dt.Columns.Add("InputFlag", typeof(int));
                dt.Columns.Add("WriteFlag", typeof(int));
                dt.Columns.Add("Coefficient", typeof(float));
                for (int i = 0; i < listOlParameters.Count; i++)
                {
                    string pid = listOlParameters[i].PId;
                    string pName = listOlParameters[i].PName;
                    string curValue = listOlParameters[i].CurValue;
                    string defaultValue = listOlParameters[i].DefaultValue;
                    string unit = listOlParameters[i].Unit;
                    string minumum = listOlParameters[i].Minimum;
                    string maxmum = listOlParameters[i].Maxmum;
                    ushort address = listOlParameters[i].Address;
                    string datatype = listOlParameters[i].DataType;
                    int inputFlag = listOlParameters[i].InputFlag;
                    int writeFlag = listOlParameters[i].WriteFlag;
                    float coefficient = listOlParameters[i].Coefficient;
                    dt.Rows.Add(pid, pName, curValue, defaultValue, unit, minumum, maxmum, address, datatype, inputFlag, writeFlag, coefficient);
                }
                // An empty selection leaves the grid without columns and only shows a notice and a
                // log line.
                if (dt.Rows.Count > 0)
                {
                    dgvSysParam.DataSource = dt;
                    // Headers and widths are set by index while the bound columns still occupy
                    // positions 0 to 11; "Addr" belongs to the Address column, hidden later.
                    dgvSysParam.Columns[0].HeaderText = "PID";
                    dgvSysParam.Columns[0].Width = 80;
                    dgvSysParam.Columns[1].HeaderText = "Parameter Name";
                    dgvSysParam.Columns[1].Width = 300;
                    dgvSysParam.Columns[2].HeaderText = "Value";
                    dgvSysParam.Columns[2].Width = 240;
                    dgvSysParam.Columns[3].HeaderText = "Default";
                    dgvSysParam.Columns[3].Width = 100;
                    dgvSysParam.Columns[4].HeaderText = "Unit";
                    dgvSysParam.Columns[4].Width = 100;
                    dgvSysParam.Columns[5].HeaderText = "Min";
                    dgvSysParam.Columns[5].Width = 100;
                    dgvSysParam.Columns[6].HeaderText = "Max";
                    dgvSysParam.Columns[6].Width = 120;
                    dgvSysParam.Columns[7].HeaderText = "Addr";
                    dgvSysParam.Columns[7].Width = 80;
                    dgvSysParam.Columns[8].HeaderText = "DataType";
                    dgvSysParam.Columns[8].Width = 100;
                    dgvSysParam.Columns[9].HeaderText = "InputFlag";
                    dgvSysParam.Columns[9].Width = 100;
                    dgvSysParam.Columns[10].HeaderText = "WriteFlag";
                    dgvSysParam.Columns[10].Width = 100;
                    dgvSysParam.Columns[11].HeaderText = "Coefficient";
                    dgvSysParam.Columns[11].Width = 100;
                    // Three unbound columns are added. Select goes in at index 0, shifting every
                    // bound column up by one, then Read and Write go in at 13 and 14. Final
                    // layout: 0 Select, 1 PID, 2 PName, 3 CurValue, 4 DefaultValue, 5 Unit, 6 Min,
                    // 7 Max, 8 Address, 9 DataType, 10 InputFlag, 11 WriteFlag, 12 Coefficient, 13
                    // BtnEditRead, 14 BtnEditWrite. Later code uses these numbers, e.g. Cells[3]
                    // for the value.
                    DataGridViewCheckBoxColumn checkBoxColumn = new DataGridViewCheckBoxColumn();
                    checkBoxColumn.Name = "Select";
                    checkBoxColumn.HeaderText = "Select";
                    checkBoxColumn.Width = 50;
                    dgvSysParam.Columns.Insert(0, checkBoxColumn);
                    DataGridViewButtonColumn buttonColumn = new DataGridViewButtonColumn();
                    buttonColumn.Name = "BtnEditRead";
                    buttonColumn.HeaderText = "Read";
                    buttonColumn.Text = "Read";
                    buttonColumn.Width = 90;
                    buttonColumn.FlatStyle = FlatStyle.Popup;//按钮平面化
                    // The Read button shows the column text on every row. The Write button shows
                    // its cell value and falls back to the NullValue "Write", which lets read-only
                    // rows blank their button by setting that value to an empty string.
                    buttonColumn.UseColumnTextForButtonValue = true;//按钮是否显示文本
                    dgvSysParam.Columns.Insert(13, buttonColumn);
                    DataGridViewButtonColumn buttonColumn2 = new DataGridViewButtonColumn();
                    buttonColumn2.Name = "BtnEditWrite";
                    buttonColumn2.HeaderText = "Write";
                    buttonColumn2.Text = "Write";
                    buttonColumn2.Width = 90;
                    buttonColumn2.FlatStyle = FlatStyle.Popup;//按钮平面化
                    buttonColumn2.UseColumnTextForButtonValue = false;//按钮是否显示文本
                    buttonColumn2.DefaultCellStyle.NullValue = "Write";
                    dgvSysParam.Columns.Insert(14, buttonColumn2);
                    // Columns 8 to 12 (Address, DataType, InputFlag, WriteFlag, Coefficient) are
                    // hidden but stay readable by name. The transfer code reads each row's
                    // register layout from them.
                    dgvSysParam.Columns[8].Visible = false;
                    dgvSysParam.Columns[9].Visible = false;
                    dgvSysParam.Columns[10].Visible = false;
                    dgvSysParam.Columns[11].Visible = false;
                    dgvSysParam.Columns[12].Visible = false;

                    // Only the check box and the two button columns are editable. The value column
                    // starts read-only and is unlocked one cell at a time by a double click.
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
                    dgvSysParam.Columns[13].ReadOnly = false;
                    dgvSysParam.Columns[14].ReadOnly = false;

                    dgvSysParam.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgvSysParam.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgvSysParam.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgvSysParam.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgvSysParam.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgvSysParam.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgvSysParam.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    // Sorting is disabled. Row numbers are kept as RowNo in batch snapshots and as
                    // indices into listResultFlag, and reordering rows would make them point at
                    // other parameters.
                    for (int i = 0; i < dgvSysParam.Columns.Count; i++)
                    {
                        dgvSysParam.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }


                    // selectTotal counts rows whose global entry has SelectFlag 1, so check marks
                    // set in one view reappear in the root, group and custom views.
                    int selectTotal = 0;
                    //先设置单元格颜色 
                    for (int i = 0; i < dgvSysParam.Rows.Count; i++)
                    {
                        // Cells[1] is PID after the Select insertion; List.Find returns the first
                        // global entry with that PID.
                        string PId = dgvSysParam.Rows[i].Cells[1].Value.ToString();
                        OlParameters model1 = GlobalVar.ListAllOlParameters.Find(s => s.PId == PId);
                        if (model1 != null)
                        {
                            if (model1.SelectFlag == 1)
                            {
                                selectTotal++;
                                dgvSysParam.Rows[i].Cells["Select"].Value = true;
                                dgvSysParam.Rows[i].DefaultCellStyle.BackColor = Color.LightSteelBlue;
                            }
                        }
                        // A loaded value of an option parameter is replaced by the description of
                        // the matching option; a value with no matching option stays numeric.
                        string strValue = dgvSysParam.Rows[i].Cells[3].Value.ToString();
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            if (Convert.ToInt32(dgvSysParam.Rows[i].Cells["InputFlag"].Value.ToString()) == 1)
                            {
                                OlSelects selectModel = GlobalVar.ListAllOlSelects.FindAll(s => s.PId == PId).Find(s => s.SValue == strValue);
                                if (selectModel != null)
                                {
                                    string desc = selectModel.Description;
                                    this.dgvSysParam.Rows[i].Cells[3].Value = desc;
                                }
                            }
                        }
                        // Every value cell starts with the pale goldenrod background that a
                        // successful read also uses.
                        this.dgvSysParam.Rows[i].Cells[3].Style.BackColor = Color.PaleGoldenrod;
                        //设置编辑列颜色
                        this.dgvSysParam.Rows[i].Cells["BtnEditRead"].Style.ForeColor = Color.Black;
                        this.dgvSysParam.Rows[i].Cells["BtnEditRead"].Style.BackColor = Color.PaleTurquoise;//浅蓝色
                        this.dgvSysParam.Rows[i].Cells["BtnEditWrite"].Style.ForeColor = Color.Black;
                        // Cells[11] is WriteFlag. 1 marks a read-only parameter: its Write button
                        // turns white and blank, with the tooltip "Only Read". 2 marks a parameter
                        // writable after administrator login, shown light gray. Any other value
                        // means writable without login, pale turquoise.
                        // dgvSysParam_CellContentClick and GetSelectOlParameters use the same
                        // three meanings.
                        if (Convert.ToInt32(dgvSysParam.Rows[i].Cells[11].Value.ToString()) == 1)
                        {
                            this.dgvSysParam.Rows[i].Cells["BtnEditWrite"].Style.BackColor = Color.White;
                            this.dgvSysParam.Rows[i].Cells["BtnEditWrite"].ToolTipText = "Only Read";
                            this.dgvSysParam.Rows[i].Cells["BtnEditWrite"].Value = "";
                        }
                        else if (Convert.ToInt32(dgvSysParam.Rows[i].Cells[11].Value.ToString()) == 2)
                        {
                            this.dgvSysParam.Rows[i].Cells["BtnEditWrite"].Style.BackColor = Color.LightGray;//淡灰色
                            this.dgvSysParam.Rows[i].Cells["BtnEditWrite"].ToolTipText = "Administrator Writable";
                        }
                        else
                        {
                            this.dgvSysParam.Rows[i].Cells["BtnEditWrite"].Style.BackColor = Color.PaleTurquoise;//PaleTurquoise
                            this.dgvSysParam.Rows[i].Cells["BtnEditWrite"].ToolTipText = "Writable";
                        }
                    }
                    // The All box is checked and relabeled "None" only when every row is selected;
                    // otherwise it is unchecked and reads "All".
                    lblCount.Text = string.Format("Count:{0}[Selected:{1}] ", dgvSysParam.Rows.Count, selectTotal);
                    if (selectTotal == dgvSysParam.Rows.Count)
                    {
                        cbAllselect.Checked = true;
                        cbAllselect.Text = "None";
                    }
                    else
                    {
                        cbAllselect.Checked = false;
                        cbAllselect.Text = "All";
                    }

                    // The worker only calls SetCurValueColor, which posts to the UI thread with
                    // BeginInvoke, so the recoloring runs after this load has returned.
                    if (bIsNotFisrtParams)
                    {
                        Task.Factory.StartNew(() => { SetCurValueColor(); });
                    }
                }
                else
                {
                    // Shown when the chosen node matches no parameters; the grid keeps no columns.
                    MessageBoxHelper.ShowTopMost("There is no grouping parameter for this!", "prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    MyLog.WriteToLogList(string.Format("There is no grouping parameter for this{0}!", strGroupInfo));
                }
            }
            catch{}
            // Set after every attempt, including failed or empty loads, so only the very first
            // call skips coloring.
            bIsNotFisrtParams = true;
        }

        /// <summary>
        /// 获取树节点数据
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // A selection made during a batch transfer is ignored: the highlighted node changes,
            // but the grid keeps the rows the worker is updating.
            if (!bTreeEnbale)
            {
                return;
            }
            TreeNode node = e.Node;
            if (node != null)
            {
                LoadGroupParamsData(node.Text);
            }
        }

        /// <summary>
        /// 数据单元格结束编辑事件
        /// </summary>
        private void dgvSysParam_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Applies only to the value column (3). Any open edit is cancelled and ended, and the
            // cell is locked again, so another double click is needed to edit it.
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == 3)
                {
                    if (this.dgvSysParam.IsCurrentCellInEditMode)
                    {
                        this.dgvSysParam.CancelEdit();
                    }
                    this.dgvSysParam.EndEdit();
                    this.dgvSysParam.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = true;//设置只读
                    try
                    {
                        // The combo box is swapped back to a text cell showing the chosen option's
                        // description. The swap is posted with BeginInvoke, so it runs after this
                        // end-edit event has returned. A value matching no option leaves the combo
                        // box in place.
                        this.BeginInvoke(new Action(() =>
                        {
                            if (this.dgvSysParam.Rows[e.RowIndex].Cells["CurValue"] is DataGridViewComboBoxCell)
                            {
                                string pnNo = dgvSysParam.Rows[e.RowIndex].Cells["PId"].Value.ToString();
                                string strValue = this.dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Value.ToString().Trim();
                                OlSelects selectModel = GlobalVar.ListAllOlSelects.FindAll(s => s.PId == pnNo).Find(s => s.SValue == strValue);
                                if (selectModel != null)
                                {
                                    DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                                    this.dgvSysParam.Rows[e.RowIndex].Cells["CurValue"] = cell;
                                    this.dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Value = selectModel.Description;
                                    this.dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.BackColor = Color.PaleGoldenrod;
                                }
                            }
                        }));
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// 检查参数值
        /// </summary>
        /// <param name="RowIndex"></param>
        /// <param name="strPid"></param>
        private bool CheckDgvSysParamValues(int RowIndex, string strPid, out string strValue)
        {
            // Validates one row's value before a single write. Through the out parameter it
            // returns the text to send: for option parameters a description is mapped back to its
            // option value, and text without a matching description is checked as it stands. Empty
            // text, a non-number or a value outside the row's range logs the problem, shows an
            // error box and returns false.
            strValue = this.dgvSysParam.Rows[RowIndex].Cells["CurValue"].Value.ToString().Trim();
            string strV = strValue;
            // InputFlag 1 marks an option parameter whose cell normally shows a description rather
            // than the number.
            if (Convert.ToInt32(this.dgvSysParam.Rows[RowIndex].Cells["InputFlag"].Value.ToString().Trim()) == 1)
            {
                OlSelects selectModel = GlobalVar.ListAllOlSelects.FindAll(s => s.PId == strPid).Find(s => s.Description == strV);
                if (selectModel != null)
                {
                    strValue = selectModel.SValue;
                }
            }
            // An empty cell, such as one cleared by GetSelectOlParameters before a failed read, is
            // rejected here.
            if (string.IsNullOrEmpty(strValue))
            {
                MyLog.WriteToLogList("The parameter value cannot be empty!");
                MessageBoxHelper.ShowTopMost("The parameter value cannot be empty!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            //数值是否正常
            double dValue = 0;
            // Conversion uses the current culture's number format; a failure is reported as a
            // wrong numeric type.
            try
            {
                dValue = Convert.ToDouble(strValue);
            }
            catch
            {
                MyLog.WriteToLogList("Setting parameter value with incorrect numeric type!");
                MessageBoxHelper.ShowTopMost("Setting parameter value with incorrect numeric type!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            //检查参数值可设置范围
            double min = Convert.ToDouble(this.dgvSysParam.Rows[RowIndex].Cells["Min"].Value.ToString());
            double max = Convert.ToDouble(this.dgvSysParam.Rows[RowIndex].Cells["Max"].Value.ToString());
            // The bounds come from the Min and Max cells and are inclusive: with Min 0 and Max
            // 100, 0 and 100 pass while -1 and 101 fail. A non-numeric bound throws, and this
            // method does not catch it.
            if (dValue < min || dValue > max)
            {
                MyLog.WriteToLogList("The set value exceeds the range!");
                MessageBoxHelper.ShowTopMost("The set value exceeds the range!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 数据单元格内容点击事件：勾选、单个读取、单个写入
        /// </summary>
        private void dgvSysParam_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Handles clicks on the content of the three editable columns. The Select box updates
            // the row color, the global SelectFlag and the counters; Read and Write transfer only
            // this row. Columns are matched by object, so the tests do not depend on column
            // indices.
            if (this.dgvSysParam.Rows.Count > 0)
            {
                if (e.RowIndex >= 0)
                {
                    if (this.dgvSysParam.Columns[e.ColumnIndex] == this.dgvSysParam.Columns["Select"])//Select
                    {
                        string PId = dgvSysParam.Rows[e.RowIndex].Cells["PId"].Value.ToString();
                        // EditedFormattedValue is used because a check box's Value is not yet
                        // committed when CellContentClick fires; it holds the state the user just
                        // clicked to.
                        if (Convert.ToBoolean(this.dgvSysParam.Rows[e.RowIndex].Cells["Select"].EditedFormattedValue) == true)
                        {
                            dgvSysParam.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LightSteelBlue;
                            // The selection is stored on the global entry, which
                            // LoadGroupParamsData reads to restore check marks in other views of
                            // the same parameter.
                            GlobalVar.ListAllOlParameters.Find(s => s.PId == PId).SelectFlag = 1;
                        }
                        else
                        {
                            dgvSysParam.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
                            GlobalVar.ListAllOlParameters.Find(s => s.PId == PId).SelectFlag = 0;
                        }
                        // Recounts every row rather than adjusting a running count, so the label
                        // stays correct after any mix of single clicks and the All box.
                        int selectTotal = 0;
                        for (int i = 0; i < dgvSysParam.Rows.Count; i++)
                        {
                            if (Convert.ToBoolean(this.dgvSysParam.Rows[i].Cells["Select"].EditedFormattedValue) == true)
                            {
                                selectTotal++;
                            }
                        }
                        lblCount.Text = string.Format("Count:{0}[Selected:{1}]", this.dgvSysParam.Rows.Count, selectTotal);
                        if (selectTotal == dgvSysParam.Rows.Count)
                        {
                            this.cbAllselect.Checked = true;
                            this.cbAllselect.Text = "None";
                        }
                        else
                        {
                            this.cbAllselect.Checked = false;
                            this.cbAllselect.Text = "All";
                        }
                    }
                    else if (this.dgvSysParam.Columns[e.ColumnIndex] == this.dgvSysParam.Columns["BtnEditRead"])//BtnEditRead
                    {
                        // A single read needs an open connection. The row's hidden cells give the
                        // address, type, option flag and coefficient.
                        if (GlobalVar.bDeviceConnect)
                        {
                            string pnNo = dgvSysParam.Rows[e.RowIndex].Cells["PId"].Value.ToString();
                            ushort addr = Convert.ToUInt16(dgvSysParam.Rows[e.RowIndex].Cells["Address"].Value.ToString());
                            string datatype = dgvSysParam.Rows[e.RowIndex].Cells["DataType"].Value.ToString();
                            int inputType = Convert.ToInt32(dgvSysParam.Rows[e.RowIndex].Cells["InputFlag"].Value.ToString());
                            string strCoeff = dgvSysParam.Rows[e.RowIndex].Cells["Coefficient"].Value.ToString();
                            float xs = float.Parse(strCoeff);
                            ushort num = 1;
                            // Both 32-bit types take two consecutive registers; every other type
                            // takes one.
                            if (datatype == "int32" || datatype == "uint32")
                            {
                                num = 2;
                            }
                            // The transfer runs on a worker task. During continuous waveform
                            // acquisition (iOsciStatus 2) the request is only queued, as a type 1
                            // frame with function code 3, under GlobalVar.lockListAdd, and
                            // OnParametersEditDataEvent shows the result when the reply arrives.
                            // Otherwise the registers are read synchronously here.
                            Task.Factory.StartNew(() =>
                            {
                                if (GlobalVar.iOsciStatus == 2)
                                {
                                    AddModbusData model = new AddModbusData();
                                    model.type = 1;
                                    model.cmdCode = 0x03;
                                    model.addrReg = addr;
                                    model.countReg = num;
                                    model.uDatasL = 0;
                                    model.uDatasH = 0;
                                    lock (GlobalVar.lockListAdd)
                                    {
                                        GlobalVar.listAddModbusDatas.Add(model);
                                    }
                                }
                                else
                                {
                                    // Each buffer element is one register. bFirstHData32 decides
                                    // which word is high: with buf {0x0001, 0x86A0} and the flag
                                    // set, uint32 gives 100000; with the flag clear, the two words
                                    // swap roles.
                                    ushort[] buf = ModbusCom.ModbusCtrl.Instance.ReadDatasRegisters(3, addr, num);
                                    long API_Value = 0;
                                    if (buf != null)
                                    {
                                        if (datatype == "uint16")
                                        {
                                            API_Value = buf[0];
                                        }
                                        else if (datatype == "int16")
                                        {
                                            API_Value = (Int16)buf[0];
                                        }
                                        else if (datatype == "uint32")
                                        {
                                            uint Odatas = 0;
                                            if (GlobalVar.bFirstHData32)
                                            {
                                                Odatas = (uint)buf[0] << 16 | buf[1];
                                            }
                                            else
                                            {
                                                Odatas = (uint)(buf[1] << 16) | buf[0];
                                            }
                                            API_Value = Odatas;
                                        }
                                        else if (datatype == "int32")
                                        {
                                            int Odatas = 0;
                                            if (GlobalVar.bFirstHData32)
                                            {
                                                Odatas = (buf[0] << 16) | buf[1];
                                            }
                                            else
                                            {
                                                Odatas = (buf[1] << 16) | buf[0];
                                            }
                                            API_Value = Odatas;
                                        }
                                        // Scaling follows the same coefficient texts as
                                        // OnParametersEditDataEvent; raw 305 at "0.1" becomes
                                        // "30.5". The global entry is looked up by address.
                                        OlParameters model = GlobalVar.ListAllOlParameters.Find(s => s.Address == addr);
                                        double dCur = 0.0;
                                        string strDValue = "";
                                        if (strCoeff == "1")
                                        {
                                            dCur = API_Value;
                                            dCur = Math.Round(dCur, 0);
                                            strDValue = dCur.ToString();
                                        }
                                        else if (strCoeff == "0.1")
                                        {
                                            dCur = API_Value * 0.1;
                                            dCur = Math.Round(dCur, 1);
                                            strDValue = dCur.ToString("f1");
                                        }
                                        else if (strCoeff == "0.01")
                                        {
                                            dCur = API_Value * 0.01;
                                            dCur = Math.Round(dCur, 2);
                                            strDValue = dCur.ToString("f2");
                                        }
                                        else if (strCoeff == "0.001")
                                        {
                                            dCur = API_Value * 0.001;
                                            dCur = Math.Round(dCur, 3);
                                            strDValue = dCur.ToString("f3");
                                        }
                                        else if (strCoeff == "0.0001")
                                        {
                                            dCur = API_Value * 0.0001;
                                            dCur = Math.Round(dCur, 4);
                                            strDValue = dCur.ToString("f4");
                                        }
                                        else
                                        {
                                            dCur = API_Value * xs;
                                            strDValue = dCur.ToString();
                                        }
                                        // Invoke runs the grid update and the message box on the
                                        // UI thread and blocks the worker until the box is closed.
                                        // The row is the one clicked, captured through e.
                                        this.Invoke(new Action(() =>
                                        {
                                            bool bFlag = false;
                                            // Option parameters show a description, or, when the
                                            // combo editor is open, the raw value. A value with no
                                            // matching option turns the cell into a red text cell,
                                            // and bFlag skips the range coloring below.
                                            if (inputType == 1)
                                            {
                                                if (this.dgvSysParam.Rows[e.RowIndex].Cells["CurValue"] is DataGridViewComboBoxCell)
                                                {
                                                    if (GlobalVar.ListAllOlSelects.FindAll(s => s.PId == pnNo).Find(s => s.SValue == strDValue) != null)
                                                    {
                                                        this.dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Value = strDValue;
                                                    }
                                                    else
                                                    {
                                                        bFlag = true;
                                                        DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                                                        this.dgvSysParam.Rows[e.RowIndex].Cells["CurValue"] = cell;
                                                        this.dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Value = strDValue;
                                                        this.dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.ForeColor = Color.Red;
                                                    }
                                                }
                                                else
                                                {
                                                    OlSelects selectModel = GlobalVar.ListAllOlSelects.FindAll(s => s.PId == pnNo).Find(s => s.SValue == strDValue);
                                                    if (selectModel != null)
                                                    {
                                                        this.dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Value = selectModel.Description;
                                                    }
                                                    else
                                                    {
                                                        bFlag = true;
                                                        this.dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Value = strDValue;
                                                        this.dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.ForeColor = Color.Red;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                this.dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Value = strDValue;
                                            }
                                            this.dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.BackColor = Color.PaleGoldenrod;
                                            // Range and default coloring compare the numeric dCur
                                            // rather than the text. double.Epsilon is the smallest
                                            // positive double, so any difference counts: 30.5
                                            // against a default of 30.5 is black, 30.6 blue.
                                            if (model != null)
                                            {
                                                model.CurValue = strDValue;
                                                double min = Convert.ToDouble(model.Minimum);
                                                double max = Convert.ToDouble(model.Maxmum);
                                                if (!bFlag)
                                                {
                                                    if (dCur < min || dCur > max)
                                                    {
                                                        this.dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.ForeColor = Color.Red;
                                                    }
                                                    else
                                                    {
                                                        try
                                                        {
                                                            double dDefault = Convert.ToDouble(model.DefaultValue);
                                                            if (Math.Abs(dCur - dDefault) >= double.Epsilon)
                                                            {
                                                                this.dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.ForeColor = Color.Blue;
                                                            }
                                                            else
                                                            {
                                                                this.dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.ForeColor = Color.Black;
                                                            }
                                                        }
                                                        catch
                                                        {
                                                            this.dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.ForeColor = Color.Black;
                                                        }
                                                    }
                                                }
                                            }
                                            // The success box appears for every single read; the
                                            // log line is written only when GlobalVar.bDebugLog is
                                            // set.
                                            if (GlobalVar.bDebugLog)
                                            {
                                                MyLog.WriteToLogList(string.Format("Read [Pid'{0}'] value as {1}", pnNo, strDValue));
                                            }
                                            MessageBoxHelper.ShowTopMost(string.Format("Read [Pid'{0}'] value as {1}", pnNo, strDValue), "Successfully", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }));
                                    }
                                    else
                                    {
                                        this.Invoke(new Action(() =>
                                        {
                                            // A null buffer from ReadDatasRegisters is the failure
                                            // case: coral background, a log line and an error box.
                                            this.dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.BackColor = Color.LightCoral;
                                            MyLog.WriteToLogList(string.Format("Failed to read [Pid'{0}'] parameter value!", pnNo));
                                            MessageBoxHelper.ShowTopMost(string.Format("Failed to read [Pid'{0}'] parameter value!", pnNo), "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }));
                                    }
                                }
                            });
                        }
                        else
                        {
                            // Without a connection nothing is sent; the failure is logged and
                            // shown at once.
                            MyLog.WriteToLogList("Device serial port connection failed, parameter reading failed!");
                            MessageBoxHelper.ShowTopMost("Device serial port connection failed, parameter reading failed!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else if (this.dgvSysParam.Columns[e.ColumnIndex] == this.dgvSysParam.Columns["BtnEditWrite"])//BtnEditWrite
                    {
                        // Cells[11] is WriteFlag. Rows with 1 ignore the click, and their button
                        // is blank.
                        int writeFlag = Convert.ToInt32(dgvSysParam.Rows[e.RowIndex].Cells[11].Value.ToString());
                        if (writeFlag != 1)
                        {
                            if (GlobalVar.bDeviceConnect)
                            {
                                //管理员登录
                                if (writeFlag == 2)
                                {
                                    // For WriteFlag 2 without an active login, frmLogin is shown
                                    // modally on top; any result other than OK cancels this write.
                                    if (GlobalVar.bLogined == false)
                                    {
                                        frmLogin frm = new frmLogin();
                                        frm.TopMost = true;
                                        if (frm.ShowDialog() != DialogResult.OK)
                                        {
                                            return;
                                        }
                                    }
                                }
                                string pnNo = dgvSysParam.Rows[e.RowIndex].Cells["PId"].Value.ToString();
                                string strValue = this.dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Value.ToString();
                                // strValue is first filled from the cell, but
                                // CheckDgvSysParamValues overwrites it through out with the text
                                // to send, so a description becomes its option value. A failed
                                // check marks the cell coral after the error box.
                                if (CheckDgvSysParamValues(e.RowIndex, pnNo, out strValue))
                                {
                                    // The engineering value is converted to a raw register value
                                    // below as dValue * (1.0f / xs), the reciprocal computed in
                                    // single precision. With coefficient 0.1, 12.5 becomes 125.
                                    // The Convert calls round to the nearest integer, ties to
                                    // even, and throw OverflowException outside the target range,
                                    // such as a negative value for uint16.
                                    double dValue = Convert.ToDouble(strValue);
                                    ushort addr = Convert.ToUInt16(dgvSysParam.Rows[e.RowIndex].Cells["Address"].Value.ToString());
                                    string datatype = dgvSysParam.Rows[e.RowIndex].Cells["DataType"].Value.ToString();
                                    float xs = float.Parse(dgvSysParam.Rows[e.RowIndex].Cells["Coefficient"].Value.ToString());
                                    Task.Factory.StartNew(() =>
                                    {
                                        // While waveform acquisition runs, the write is queued
                                        // instead: function 6 for one register, 16 (0x10) for two.
                                        // For 32-bit types, uDatasH gets the first word sent and
                                        // uDatasL the second. With bFirstHData32 set, int32 -100
                                        // (0xFFFFFF9C) becomes uDatasH 0xFFFF and uDatasL 0xFF9C.
                                        if (GlobalVar.iOsciStatus == 2)
                                        {
                                            ushort num = 1;
                                            ushort tDatas = 0;
                                            ushort lDatas = 0;
                                            if (datatype == "uint16")
                                            {
                                                num = 1;
                                                // uint16 values are rounded by Convert.ToUInt16
                                                // after scaling; 50.00 Hz at coefficient 0.01
                                                // becomes 5000.
                                                lDatas = Convert.ToUInt16(dValue * (1.0f / xs));
                                            }
                                            else if (datatype == "int16")
                                            {
                                                num = 1;
                                                lDatas = (ushort)Convert.ToInt16(dValue * (1.0f / xs));
                                            }
                                            else if (datatype == "uint32")
                                            {
                                                num = 2;
                                                uint buf32 = Convert.ToUInt32(dValue * (1.0f / xs));
                                                if (GlobalVar.bFirstHData32)
                                                {
                                                    tDatas = (ushort)(buf32 >> 16);
                                                    lDatas = (ushort)(buf32 & 0xffff);
                                                }
                                                else
                                                {
                                                    tDatas = (ushort)(buf32 & 0xffff);
                                                    lDatas = (ushort)(buf32 >> 16);
                                                }
                                            }
                                            else if (datatype == "int32")
                                            {
                                                num = 2;
                                                uint buf32 = (uint)Convert.ToInt32(dValue * (1.0f / xs));
                                                if (GlobalVar.bFirstHData32)
                                                {
                                                    tDatas = (ushort)(buf32 >> 16);
                                                    lDatas = (ushort)(buf32 & 0xffff);
                                                }
                                                else
                                                {
                                                    tDatas = (ushort)(buf32 & 0xffff);
                                                    lDatas = (ushort)(buf32 >> 16);
                                                }
                                            }
                                            // uDatasL is also what the reply handler compares with
                                            // 1 and 2 for the frequency-resolution register, so a
                                            // single-register write puts its value there.
                                            AddModbusData model1 = new AddModbusData();
                                            model1.type = 1;
                                            if (num == 1)
                                            {
                                                model1.cmdCode = 0x06;
                                            }
                                            else
                                            {
                                                model1.cmdCode = 0x10;
                                            }
                                            model1.addrReg = addr;
                                            model1.countReg = num;
                                            model1.uDatasL = lDatas;
                                            model1.uDatasH = tDatas;
                                            // The queue is shared with the sender and guarded by
                                            // GlobalVar.lockListAdd. Right after queuing, the
                                            // global CurValue is set to the new text, before any
                                            // reply confirms the write; an exception reply later
                                            // only recolors the cell.
                                            lock (GlobalVar.lockListAdd)
                                            {
                                                GlobalVar.listAddModbusDatas.Add(model1);
                                            }
                                            //先更新参数值
                                            GlobalVar.ListAllOlParameters.Find(s => s.Address == addr).CurValue = strValue;
                                        }
                                        else
                                        {
                                            // Without acquisition the write is sent directly:
                                            // 16-bit types with WriteDataOneRegister, 32-bit types
                                            // with WriteDataRegisters and two words ordered by
                                            // bFirstHData32. Success updates the global CurValue,
                                            // marks the cell light green and shows a confirmation;
                                            // failure marks it coral and shows an error.
                                            if (datatype == "uint16")
                                            {
                                                ushort wtBuf = Convert.ToUInt16(dValue * (1.0f / xs));
                                                bool bOK = ModbusCom.ModbusCtrl.Instance.WriteDataOneRegister(addr, wtBuf);
                                                if (bOK)
                                                {
                                                    // Only the uint16 path watches the
                                                    // frequency-resolution register, and only for
                                                    // DeviceType 1. Writing 1 or 2 to AddrVFDHzCoeff,
                                                    // when it differs from VFD_P022_HZ, rescales every
                                                    // "Hz" entry to 0.1 or 0.01 and raises the update
                                                    // event before the UI confirmation.
                                                    if (GlobalVar.DeviceType == 1)
                                                    {
                                                        if (addr == GlobalVar.paramsAddr.AddrVFDHzCoeff)
                                                        {
                                                            if (wtBuf == 1 || wtBuf == 2)
                                                            {
                                                                if (GlobalVar.VFD_P022_HZ != wtBuf)
                                                                {
                                                                    GlobalVar.VFD_P022_HZ = wtBuf;
                                                                    for (int i = 0; i < GlobalVar.ListAllOlParameters.Count; i++)
                                                                    {
                                                                        if (GlobalVar.ListAllOlParameters[i].Unit == "Hz")
                                                                        {
                                                                            GlobalVar.ListAllOlParameters[i].Coefficient = GlobalVar.VFD_P022_HZ == 1 ? 0.1f : 0.01f;
                                                                        }
                                                                    }
                                                                    ModbusCom.EventsFuns.UpdateVFDHZCoeffEventHandler(GlobalVar.VFD_P022_HZ);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // Invoke runs the confirmation on the UI thread and
                                                    // waits, so this worker ends only after the user
                                                    // closes the message box.
                                                    this.Invoke(new Action(() =>
                                                    {
                                                        //先更新参数值
                                                        GlobalVar.ListAllOlParameters.Find(s => s.Address == addr).CurValue = strValue;
                                                        this.dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.BackColor = Color.LightGreen;
                                                        MyLog.WriteToLogList(string.Format("Successfully written [Pid'{0}'] parameter value [{1}]!", pnNo, strValue));
                                                        MessageBoxHelper.ShowTopMost(string.Format("Successfully written [Pid'{0}'] parameter value [{1}]!", pnNo, strValue), "Successfully", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                    }));
                                                }
                                                else
                                                {
                                                    this.Invoke(new Action(() =>
                                                    {
                                                        this.dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.BackColor = Color.LightCoral;
                                                        MyLog.WriteToLogList(string.Format("Failed to write [Pid'{0}'] parameter value [{1}]!", pnNo, strValue));
                                                        MessageBoxHelper.ShowTopMost(string.Format("Failed to write [Pid'{0}'] parameter value [{1}]!", pnNo, strValue), "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    }));
                                                }
                                            }
                                            else if (datatype == "int16")
                                            {
                                                // A negative value passes through Int16 and is
                                                // reinterpreted as ushort, so -2 is sent as 0xFFFE.
                                                ushort wtBuf = (ushort)Convert.ToInt16(dValue * (1.0f / xs));
                                                bool bOK = ModbusCom.ModbusCtrl.Instance.WriteDataOneRegister(addr, wtBuf);
                                                if (bOK)
                                                {
                                                    this.Invoke(new Action(() =>
                                                    {
                                                        //先更新参数值
                                                        GlobalVar.ListAllOlParameters.Find(s => s.Address == addr).CurValue = strValue;
                                                        this.dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.BackColor = Color.LightGreen;
                                                        MyLog.WriteToLogList(string.Format("Successfully written [Pid'{0}'] parameter value [{1}]!", pnNo, strValue));
                                                        MessageBoxHelper.ShowTopMost(string.Format("Successfully written [Pid'{0}'] parameter value [{1}]!", pnNo, strValue), "Successfully", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                    }));
                                                }
                                                else
                                                {
                                                    this.Invoke(new Action(() =>
                                                    {
                                                        this.dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.BackColor = Color.LightCoral;
                                                        MyLog.WriteToLogList(string.Format("Failed to write [Pid'{0}'] parameter value [{1}]!", pnNo, strValue));
                                                        MessageBoxHelper.ShowTopMost(string.Format("Failed to write [Pid'{0}'] parameter value [{1}]!", pnNo, strValue), "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    }));
                                                }
                                            }
                                            else if (datatype == "uint32")
                                            {
                                                // The order of the two words follows bFirstHData32:
                                                // 100000 (0x000186A0) is sent as 0x0001, 0x86A0 when
                                                // it is set and 0x86A0, 0x0001 when it is clear.
                                                ushort[] wtDatas = new ushort[2];
                                                uint buf32 = Convert.ToUInt32(dValue * (1.0f / xs));
                                                if (GlobalVar.bFirstHData32)
                                                {
                                                    wtDatas[0] = (ushort)(buf32 >> 16);
                                                    wtDatas[1] = (ushort)(buf32 & 0xffff);
                                                }
                                                else
                                                {
                                                    wtDatas[0] = (ushort)(buf32 & 0xffff);
                                                    wtDatas[1] = (ushort)(buf32 >> 16);
                                                }
                                                bool bOK = ModbusCom.ModbusCtrl.Instance.WriteDataRegisters(addr, wtDatas);
                                                if (bOK)
                                                {
                                                    this.Invoke(new Action(() =>
                                                    {
                                                        //先更新参数值
                                                        GlobalVar.ListAllOlParameters.Find(s => s.Address == addr).CurValue = strValue;
                                                        this.dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.BackColor = Color.LightGreen;
                                                        MyLog.WriteToLogList(string.Format("Successfully written [Pid'{0}'] parameter value [{1}]!", pnNo, strValue));
                                                        MessageBoxHelper.ShowTopMost(string.Format("Successfully written [Pid'{0}'] parameter value [{1}]!", pnNo, strValue), "Successfully", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                    }));
                                                }
                                                else
                                                {
                                                    this.Invoke(new Action(() =>
                                                    {
                                                        this.dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.BackColor = Color.LightCoral;
                                                        MyLog.WriteToLogList(string.Format("Failed to write [Pid'{0}'] parameter value [{1}]!", pnNo, strValue));
                                                        MessageBoxHelper.ShowTopMost(string.Format("Failed to write [Pid'{0}'] parameter value [{1}]!", pnNo, strValue), "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    }));
                                                }
                                            }
                                            else if (datatype == "int32")
                                            {
                                                // Signed values are converted with Convert.ToInt32
                                                // and reinterpreted as uint, so -100 becomes
                                                // 0xFFFFFF9C and goes out as 0xFFFF, 0xFF9C with
                                                // bFirstHData32 set.
                                                uint wtBuf = (uint)Convert.ToInt32(dValue * (1.0f / xs));
                                                ushort[] wtDatas = new ushort[2];
                                                if (GlobalVar.bFirstHData32)
                                                {
                                                    wtDatas[0] = (ushort)(wtBuf >> 16);
                                                    wtDatas[1] = (ushort)(wtBuf & 0xffff);
                                                }
                                                else
                                                {
                                                    wtDatas[0] = (ushort)(wtBuf & 0xffff);
                                                    wtDatas[1] = (ushort)(wtBuf >> 16);
                                                }
                                                bool bOK = ModbusCom.ModbusCtrl.Instance.WriteDataRegisters(addr, wtDatas);
                                                if (bOK)
                                                {
                                                    this.Invoke(new Action(() =>
                                                    {
                                                        //先更新参数值
                                                        GlobalVar.ListAllOlParameters.Find(s => s.Address == addr).CurValue = strValue;
                                                        this.dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.BackColor = Color.LightGreen;
                                                        MyLog.WriteToLogList(string.Format("Successfully written [Pid'{0}'] parameter value [{1}]!", pnNo, strValue));
                                                        MessageBoxHelper.ShowTopMost(string.Format("Successfully written [Pid'{0}'] parameter value [{1}]!", pnNo, strValue), "Successfully", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                    }));
                                                }
                                                else
                                                {
                                                    this.Invoke(new Action(() =>
                                                    {
                                                        this.dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.BackColor = Color.LightCoral;
                                                        MyLog.WriteToLogList(string.Format("Failed to write [Pid'{0}'] parameter value [{1}]!", pnNo, strValue));
                                                        MessageBoxHelper.ShowTopMost(string.Format("Failed to write [Pid'{0}'] parameter value [{1}]!", pnNo, strValue), "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    }));
                                                }
                                            }
                                        }
                                    });
                                }
                                else
                                {
                                    // The value failed validation; the error box has already been
                                    // shown, and the cell is only marked coral.
                                    this.dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.BackColor = Color.LightCoral;
                                }
                            }
                            else
                            {
                                // Without a connection nothing is sent; the failure is logged and
                                // shown.
                                MyLog.WriteToLogList("Device serial port connection failed, parameter writing failed!");
                                MessageBoxHelper.ShowTopMost("Device serial port connection failed, parameter writing failed!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 双击单元格
        /// </summary>
        private void dgvSysParam_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Opens the value cell (column 3) of a row whose WriteFlag is not 1 for editing. The
            // grid's EditMode is EditOnEnter, so making the cell writable lets the user type or
            // pick at once. Any exception, for example from parsing option values, abandons the
            // double click silently.
            try
            {
                if (this.dgvSysParam.Rows.Count > 0)
                {
                    if (e.RowIndex >= 0)
                    {
                        if (e.ColumnIndex == 3)//第3列CurValue
                        {
                            // The hidden WriteFlag cell of 1 marks a read-only parameter, which
                            // this double click leaves locked.
                            if (Convert.ToInt32(this.dgvSysParam.Rows[e.RowIndex].Cells["WriteFlag"].Value.ToString()) != 1)
                            {
                                string v = "";
                                if (this.dgvSysParam.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                                {
                                    v = this.dgvSysParam.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                                }
                                //判断是否为下拉框式解释
                                if (Convert.ToInt32(this.dgvSysParam.Rows[e.RowIndex].Cells["InputFlag"].Value.ToString()) == 1)
                                {
                                    // For option parameters the text cell is replaced by a combo
                                    // box cell listing this PID's options, with Description shown
                                    // and SValue as the value.
                                    string PId = dgvSysParam.Rows[e.RowIndex].Cells["PId"].Value.ToString();
                                    DataGridViewComboBoxCell cb = new DataGridViewComboBoxCell();
                                    cb.Items.Clear();
                                    cb.FlatStyle = FlatStyle.Popup;  //下拉框 平面化演示
                                    cb.Style.BackColor = Color.White;    //选中单元格后 下拉框背景色
                                    // Options are sorted by their value parsed as an integer, so
                                    // "10" follows "9"; a non-numeric option value throws, and the
                                    // catch ends the double click.
                                    List<OlSelects> olSelects = GlobalVar.ListAllOlSelects.FindAll(s => s.PId == PId).OrderBy(s => Convert.ToInt32(s.SValue)).ToList();
                                    if (olSelects.Count > 0)
                                    {
                                        DataTable dt = new DataTable();
                                        dt.Columns.Add("SValue", typeof(string));
                                        dt.Columns.Add("Description", typeof(string));
                                        for (int i = 0; i < olSelects.Count; i++)
                                        {
                                            // The parsed integer goes into a string column, so
                                            // option values are normalized: "03" becomes "3".
                                            dt.Rows.Add(Convert.ToInt32(olSelects[i].SValue), olSelects[i].Description);
                                        }
                                        cb.DataSource = dt;//绑定数据源
                                        cb.DisplayMember = "Description";//列名
                                        cb.ValueMember = "SValue";//值
                                    }
                                    if (v.Length > 0)
                                    {                                        
                                        // The shown description is turned back into its option
                                        // value before the combo box takes the cell, so the box
                                        // opens on the current option.
                                        OlSelects selectModel = olSelects.Find(s => s.Description == v);
                                        if (selectModel != null)
                                        {
                                            this.dgvSysParam.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = selectModel.SValue;
                                            cb.Value = selectModel.SValue;
                                        }
                                        else
                                        {
                                            // An unknown description falls back to the first
                                            // option in sorted order.
                                            if (olSelects.Count > 0)
                                            {
                                                this.dgvSysParam.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = olSelects[0].SValue;
                                            }
                                        }
                                    }
                                    // A parameter without any options keeps its text cell and is
                                    // edited as a plain number.
                                    if (olSelects.Count > 0)
                                    {
                                        this.dgvSysParam.Rows[e.RowIndex].Cells[e.ColumnIndex] = cb; //第3列变为 下拉框
                                    }
                                }
                                // ReadOnly is cleared for text cells too, so numeric parameters
                                // are typed directly; dgvSysParam_CellEndEdit locks the cell
                                // again.
                                this.dgvSysParam.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = false;
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 全选操作
        /// </summary>
        private void cbAllselect_Click(object sender, EventArgs e)
        {
            // A check box toggles Checked before its Click event is raised, so Checked already
            // holds the new state. Checked selects every row and relabels the box "None";
            // unchecked clears all rows and relabels it "All".
            if (cbAllselect.Checked == true)
            {
                cbAllselect.Text = "None";
                lblCount.Text = string.Format("Count:{0}[Selected:{1}]", dgvSysParam.Rows.Count, dgvSysParam.Rows.Count);
            }
            else
            {
                cbAllselect.Text = "All";
                lblCount.Text = string.Format("Count:{0}[Selected:0]", dgvSysParam.Rows.Count);
            }
            if (dgvSysParam.Rows.Count > 0)
            {
                for (int i = 0; i < dgvSysParam.Rows.Count; i++)
                {
                    // Cells[1] is PID after the Select insertion.
                    string PId = dgvSysParam.Rows[i].Cells[1].Value.ToString();
                    // The global SelectFlag is updated together with the grid, so the choice
                    // survives switching groups.
                    GlobalVar.ListAllOlParameters.Find(s => s.PId == PId).SelectFlag = (cbAllselect.Checked == true ? 1 : 0);
                    this.dgvSysParam.Rows[i].Cells["Select"].Value = cbAllselect.Checked;
                    if (cbAllselect.Checked == true)
                    {
                        dgvSysParam.Rows[i].DefaultCellStyle.BackColor = Color.LightSteelBlue;
                    }
                    else
                    {
                        dgvSysParam.Rows[i].DefaultCellStyle.BackColor = Color.White;
                    }
                }
            }
        }

        /// <summary>
        /// 执行读取
        /// </summary>
        /// <param name="listOlParameters">准备读取的数据</param>
        private void ReadParams(List<OlParameters> listOlParameters)
        {
            // Reads a batch on a worker task. GlobalVar.bParamStatus is set, tree selection is
            // blocked and the transfer and import/export buttons are disabled first; everything is
            // undone at the end, or by RestoreReadControls when an exception stops the loop.
            // listOlParameters holds row snapshots from GetSelectOlParameters, in grid order, each
            // with its RowNo.
            GlobalVar.bParamStatus = true;//本页面是否正在读取参数,true:正在读/正在写
            bTreeEnbale = false;
            this.btnReadSelect.Enabled = false;
            this.btnWriteSelect.Enabled = false;
            this.btnReadAll.Enabled = false;
            this.btnWriteAll.Enabled = false;
            this.btnReadSelectParameters.Enabled = false;
            this.btnWriteSelectParameters.Enabled = false;
            this.btnReadAllParameters.Enabled = false;
            this.btnWriteAllParameters.Enabled = false;
            this.btnImportExcel.Enabled = false;
            this.btnExportExcel.Enabled = false;
            this.skinProgress.Visible = true;
            this.skinProgress.Percentage = 0f;
            this.skinProgress.Start();
            // Everything from here runs off the UI thread, and each grid change goes through
            // Invoke.
            Task.Factory.StartNew(() =>
            {
                int faildNum = 0;//失败数
                // regCount is the size of the current block and num the width of the parameter
                // last added to it; both restart for every block.
                ushort regCount = 1;//本组寄存器总数
                ushort num = 1;//当前参数占用寄存器数
                for (int i = 0; i < listOlParameters.Count; i++)
                {
                    List<OlParameters> ListOneGroupParams = new List<OlParameters>();
                    ListOneGroupParams.Add(listOlParameters[i]);//基础数据
                    // A DataType containing "int32", which covers int32 and uint32, takes two
                    // registers; every other type takes one.
                    if (listOlParameters[i].DataType.IndexOf("int32") != -1)//32位参数占用2个寄存器
                    {
                        regCount = 2;
                        num = 2;
                    }
                    else
                    {
                        regCount = 1;
                        num = 1;
                    }
                    //相邻参数地址连续时合并为一组读取，每组最多约10个寄存器
                    while (i + 1 < listOlParameters.Count && regCount < 10 && listOlParameters[i + 1].Address - listOlParameters[i].Address == num)
                    {
                        // Neighbors are merged into one read while the next parameter starts
                        // exactly where the previous one ends and the block holds fewer than 10
                        // registers, so a block can reach 11 when a 32-bit parameter is added
                        // last. uint16 at 0x0100, int32 at 0x0101 and uint16 at 0x0103 form one
                        // 4-register read. i ends on the block's last member, and the for loop
                        // resumes after it.
                        i++;
                        if (listOlParameters[i].DataType.IndexOf("int32") != -1)
                        {
                            num = 2;
                        }
                        else
                        {
                            num = 1;
                        }
                        regCount += num;
                        ListOneGroupParams.Add(listOlParameters[i]);
                    }
                    try
                    {
                        // One request covers the whole block, starting at the first member's
                        // address. A null result counts every member as failed.
                        ushort[] buf = ModbusCom.ModbusCtrl.Instance.ReadDatasRegisters(3, ListOneGroupParams[0].Address, regCount);
                        if (buf != null)
                        {
                            // index walks the returned registers in member order, and each 32-bit
                            // member consumes two.
                            int index = 0;//寄存器下标
                            for (int j = 0; j < ListOneGroupParams.Count; j++)
                            {
                                double dCur = 0.0;
                                long API_Value = 0;
                                if (ListOneGroupParams[j].DataType == "uint16")
                                {
                                    API_Value = buf[index];
                                    index++;
                                }
                                else if (ListOneGroupParams[j].DataType == "int16")
                                {
                                    API_Value = (Int16)buf[index];
                                    index++;
                                }
                                else if (ListOneGroupParams[j].DataType == "uint32")
                                {
                                    // tDatas is the first register and lDatas the second;
                                    // bFirstHData32 decides which one is the high word.
                                    uint tDatas = buf[index];
                                    index++;
                                    uint lDatas = buf[index];
                                    index++;
                                    uint buf32 = 0;
                                    if (GlobalVar.bFirstHData32)
                                    {
                                        buf32 = (tDatas << 16) | lDatas;
                                    }
                                    else
                                    {
                                        buf32 = (lDatas << 16) | tDatas;
                                    }
                                    API_Value = buf32;
                                }
                                else if (ListOneGroupParams[j].DataType == "int32")
                                {
                                    // int arithmetic keeps the sign of the high word: 0xFFFF then
                                    // 0xFF9C give -100 when the first register is high.
                                    int tDatas = buf[index];
                                    index++;
                                    int lDatas = buf[index];
                                    index++;
                                    int buf32 = 0;
                                    if (GlobalVar.bFirstHData32)
                                    {
                                        buf32 = (tDatas << 16) | lDatas;
                                    }
                                    else
                                    {
                                        buf32 = (lDatas << 16) | tDatas;
                                    }
                                    API_Value = buf32;
                                }
                                // The snapshot's float coefficient is turned into text, and texts
                                // such as "0.1" select the same rounding as a single read; other
                                // coefficients multiply directly.
                                string strCoeff = ListOneGroupParams[j].Coefficient.ToString();
                                if (strCoeff == "1")
                                {
                                    dCur = API_Value;
                                    dCur = Math.Round(dCur, 0);
                                    ListOneGroupParams[j].CurValue = dCur.ToString();
                                }
                                else if (strCoeff == "0.1")
                                {
                                    dCur = API_Value * 0.1;
                                    dCur = Math.Round(dCur, 1);
                                    ListOneGroupParams[j].CurValue = dCur.ToString("f1");
                                }
                                else if (strCoeff == "0.01")
                                {
                                    dCur = API_Value * 0.01;
                                    dCur = Math.Round(dCur, 2);
                                    ListOneGroupParams[j].CurValue = dCur.ToString("f2");
                                }
                                else if (strCoeff == "0.001")
                                {
                                    dCur = API_Value * 0.001;
                                    dCur = Math.Round(dCur, 3);
                                    ListOneGroupParams[j].CurValue = dCur.ToString("f3");
                                }
                                else if (strCoeff == "0.0001")
                                {
                                    dCur = API_Value * 0.0001;
                                    dCur = Math.Round(dCur, 4);
                                    ListOneGroupParams[j].CurValue = dCur.ToString("f4");
                                }
                                else
                                {
                                    dCur = API_Value * ListOneGroupParams[j].Coefficient;
                                    ListOneGroupParams[j].CurValue = dCur.ToString();
                                }

                                // Invoke is synchronous, so j still holds this member's index when
                                // the delegate runs. The row is found through RowNo, captured when
                                // the list was built. Option values show their description, or the
                                // raw value in an open combo box, with a plain text cell for
                                // unlisted values. The global entry with the same address receives
                                // the value.
                                this.Invoke(new Action(() =>
                                {
                                    int rowIndex = ListOneGroupParams[j].RowNo;
                                    string strCurValue = ListOneGroupParams[j].CurValue;
                                    if (ListOneGroupParams[j].InputFlag == 1)
                                    {
                                        if (this.dgvSysParam.Rows[rowIndex].Cells["CurValue"] is DataGridViewComboBoxCell)
                                        {
                                            if (GlobalVar.ListAllOlSelects.FindAll(s => s.PId == ListOneGroupParams[j].PId).Find(s => s.SValue == strCurValue) != null)
                                            {
                                                this.dgvSysParam.Rows[rowIndex].Cells["CurValue"].Value = strCurValue;
                                            }
                                            else
                                            {
                                                DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                                                this.dgvSysParam.Rows[rowIndex].Cells["CurValue"] = cell;
                                                this.dgvSysParam.Rows[rowIndex].Cells["CurValue"].Value = strCurValue;
                                            }
                                        }
                                        else
                                        {
                                            OlSelects selectModel = GlobalVar.ListAllOlSelects.FindAll(s => s.PId == ListOneGroupParams[j].PId).Find(s => s.SValue == strCurValue);
                                            if (selectModel != null)
                                            {
                                                this.dgvSysParam.Rows[rowIndex].Cells["CurValue"].Value = selectModel.Description;
                                            }
                                            else
                                            {
                                                this.dgvSysParam.Rows[rowIndex].Cells["CurValue"].Value = strCurValue;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        this.dgvSysParam.Rows[rowIndex].Cells["CurValue"].Value = strCurValue;
                                    }
                                    GlobalVar.ListAllOlParameters.Find(s => s.Address == ListOneGroupParams[j].Address).CurValue = ListOneGroupParams[j].CurValue;
                                }));
                            }
                            // Progress is the share of list entries up to the block's last member,
                            // rounded to one decimal: after i = 2 of 7 entries, 42.9 percent. Only
                            // successful blocks advance it.
                            double p = ((double)(i + 1) / listOlParameters.Count) * 100; p = Math.Round(p, 1);
                            this.Invoke(new Action(() =>
                            {
                                this.skinProgress.Percentage = (float)p;
                            }));
                            if (GlobalVar.bDebugLog)
                            {
                                MyLog.WriteToLogList(string.Format("[{0}] Successfully read {1} parameter data ...", ListOneGroupParams[0].PId, ListOneGroupParams.Count));
                            }
                        }
                        else
                        {
                            // On a failed read every member's value cell turns coral; its text
                            // stays empty because GetSelectOlParameters cleared it before the
                            // read.
                            faildNum += ListOneGroupParams.Count;//统计失败个数
                            for (int j = 0; j < ListOneGroupParams.Count; j++)
                            {
                                this.Invoke(new Action(() =>
                                {
                                    int rowIndex = ListOneGroupParams[j].RowNo;
                                    this.dgvSysParam.Rows[rowIndex].Cells[3].Style.BackColor = Color.LightCoral;
                                }));
                            }
                            MyLog.WriteToLogList(string.Format("[{0}] Failed to read {1} parameter data!", ListOneGroupParams[0].PId, ListOneGroupParams.Count));
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception stops the whole batch. The shared status and the tree gate
                        // are reset, RestoreReadControls re-enables the buttons, and no summary
                        // box follows.
                        MyLog.WriteToLogList("Read parameters exception:" + ex.ToString());
                        GlobalVar.bParamStatus = false;
                        this.Invoke(new Action(RestoreReadControls));
                        this.bTreeEnbale = true;
                        return;
                    }
                }
                // The shared status is cleared before the UI is restored. Recoloring is scheduled
                // only if at least one parameter was read, as a separate task that posts to the UI
                // thread.
                bTreeEnbale = true;
                GlobalVar.bParamStatus = false;
                if (listOlParameters.Count - faildNum > 0)
                {
                    Task.Factory.StartNew(RefreshCurValueColor);
                }
                this.Invoke(new Action(() =>
                {
                    this.skinProgress.Stop();
                    this.skinProgress.Visible = false;
                    this.btnReadSelect.Enabled = true; this.btnWriteSelect.Enabled = true; this.btnReadAll.Enabled = true; this.btnWriteAll.Enabled = true;
                    this.btnReadSelectParameters.Enabled = true; this.btnWriteSelectParameters.Enabled = true; this.btnReadAllParameters.Enabled = true; this.btnWriteAllParameters.Enabled = true;
                    // Import and export come back disabled only for the P00 and P01 groups of
                    // DeviceType 0, matching LoadGroupParamsData.
                    if (GlobalVar.DeviceType == 0)
                    {
                        if (strGroupNo == "P00" || strGroupNo == "P01")
                        {
                            this.btnImportExcel.Enabled = false;
                            this.btnExportExcel.Enabled = false;
                        }
                        else
                        {
                            this.btnImportExcel.Enabled = true;
                            this.btnExportExcel.Enabled = true;
                        }
                    }
                    else
                    {
                        this.btnImportExcel.Enabled = true;
                        this.btnExportExcel.Enabled = true;
                    }
                    MyLog.WriteToLogList(string.Format("Parameter reading completed! Read a total of {0} parameters !", listOlParameters.Count - faildNum));
                    // The summary reports successes as the list count minus failed members, and
                    // uses a warning box whenever any block failed.
                    if (faildNum > 0)
                    {
                        MyLog.WriteToLogList(string.Format("Failed to read {0} parameters!", faildNum));
                        MessageBoxHelper.ShowTopMost(string.Format("Parameter reading completed! Read a total of {0} parameters, with {1} failures!", listOlParameters.Count - faildNum, faildNum), "prompt", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    }
                    else
                    {
                        MessageBoxHelper.ShowTopMost(string.Format("Parameter reading completed! Read a total of {0} parameters!", listOlParameters.Count), "Completed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }));
            });
        }

        /// <summary>
        /// 根据范围和默认值设置参数当前值的颜色
        /// </summary>
        private void SetCurValueColor()
        {
            // Recolors every value cell's text on the UI thread. Red marks out-of-range values and
            // option values with no matching option, blue in-range values that differ from the
            // default, and black values equal to the default, a default that is not a number, or a
            // parse failure.
            this.BeginInvoke(new Action(() =>
            {
                //判空
                for (int i = 0; i < dgvSysParam.Rows.Count; i++)
                {
                    // Cells[3] is the value column; empty cells, such as those cleared before a
                    // read, keep their current color.
                    string strValue = this.dgvSysParam.Rows[i].Cells[3].Value.ToString();
                    if (!string.IsNullOrEmpty(strValue))
                    {
                        try
                        {
                            bool bFlag = false;
                            // A combo box cell holds the option value; an unlisted one is replaced
                            // by a red text cell. A text cell holds a description, which is mapped
                            // to its option value, and text with no matching description is marked
                            // red.
                            if (Convert.ToInt32(this.dgvSysParam.Rows[i].Cells["InputFlag"].Value.ToString().Trim()) == 1)
                            {
                                if (this.dgvSysParam.Rows[i].Cells["CurValue"] is DataGridViewComboBoxCell)
                                {
                                    string pnNo = dgvSysParam.Rows[i].Cells["PId"].Value.ToString();
                                    OlSelects selectModel = GlobalVar.ListAllOlSelects.FindAll(s => s.PId == pnNo).Find(s => s.SValue == strValue);
                                    if (selectModel != null)
                                    {
                                        strValue = selectModel.SValue;
                                    }
                                    else
                                    {
                                        bFlag = true;
                                        DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                                        this.dgvSysParam.Rows[i].Cells["CurValue"] = cell;
                                        this.dgvSysParam.Rows[i].Cells["CurValue"].Value = strValue;
                                        this.dgvSysParam.Rows[i].Cells["CurValue"].Style.ForeColor = Color.Red;
                                    }
                                }
                                else
                                {
                                    string pnNo = dgvSysParam.Rows[i].Cells["PId"].Value.ToString();
                                    OlSelects selectModel = GlobalVar.ListAllOlSelects.FindAll(s => s.PId == pnNo).Find(s => s.Description == strValue);
                                    if (selectModel != null)
                                    {
                                        strValue = selectModel.SValue;
                                    }
                                    else
                                    {
                                        this.dgvSysParam.Rows[i].Cells["CurValue"].Style.ForeColor = Color.Red;
                                        bFlag = true;
                                    }
                                }
                            }
                            // bFlag skips numeric checks for cells already marked red as unknown
                            // options.
                            if (!bFlag)
                            {
                                double dSD = Convert.ToDouble(strValue);
                                double dDefault = 0;
                                // Cells 4, 6 and 7 are DefaultValue, Min and Max after the column
                                // insertion. A non-numeric default skips the range test and leaves
                                // black text; a non-numeric bound throws, and the catch sets
                                // black. With Min 0, Max 100 and default 50, 50 is black, 75 blue
                                // and 150 red.
                                if (double.TryParse(dgvSysParam.Rows[i].Cells[4].Value.ToString(), out dDefault))
                                {
                                    double min = Convert.ToDouble(this.dgvSysParam.Rows[i].Cells[6].Value.ToString());
                                    double max = Convert.ToDouble(this.dgvSysParam.Rows[i].Cells[7].Value.ToString());
                                    if (dSD < min || dSD > max)
                                    {
                                        this.dgvSysParam.Rows[i].Cells[3].Style.ForeColor = Color.Red;
                                    }
                                    else
                                    {
                                        if (dSD != dDefault)
                                        {
                                            this.dgvSysParam.Rows[i].Cells[3].Style.ForeColor = Color.Blue;
                                        }
                                        else
                                        {
                                            this.dgvSysParam.Rows[i].Cells[3].Style.ForeColor = Color.Black;
                                        }
                                    }
                                }
                                else
                                {
                                    this.dgvSysParam.Rows[i].Cells[3].Style.ForeColor = Color.Black;
                                }
                            }
                        }
                        catch
                        {
                            this.dgvSysParam.Rows[i].Cells[3].Style.ForeColor = Color.Black;
                        }
                    }
                }
            }));
        }

        /// <summary>
        /// 读取异常后恢复界面状态
        /// </summary>
        private void RestoreReadControls() 
        {
            // Restores the buttons after an exception in ReadParams, with the same P00/P01 rule
            // for import and export as the normal end of a read. It leaves bTreeEnbale and
            // bParamStatus to the caller, and must run on the UI thread.
            this.skinProgress.Stop();
            this.skinProgress.Visible = false;
            this.btnReadSelect.Enabled = true;
            this.btnWriteSelect.Enabled = true;
            this.btnReadAll.Enabled = true;
            this.btnWriteAll.Enabled = true;
            this.btnReadSelectParameters.Enabled = true;
            this.btnWriteSelectParameters.Enabled = true;
            this.btnReadAllParameters.Enabled = true;
            this.btnWriteAllParameters.Enabled = true;
            if (GlobalVar.DeviceType == 0)
            {
                if (strGroupNo == "P00" || strGroupNo == "P01")
                {
                    this.btnImportExcel.Enabled = false;
                    this.btnExportExcel.Enabled = false;
                }
                else
                {
                    this.btnImportExcel.Enabled = true;
                    this.btnExportExcel.Enabled = true;
                }
            }
            else
            {
                this.btnImportExcel.Enabled = true;
                this.btnExportExcel.Enabled = true;
            }
        }

        /// <summary>
        /// 读取完成后刷新当前值颜色
        /// </summary>
        private void RefreshCurValueColor() 
        {
            // Used as a task body by ReadParams. SetCurValueColor posts its work to the UI thread,
            // so calling it from a worker is safe for the grid.
            this.SetCurValueColor();
        }

        /// <summary>
        /// 写入异常后恢复界面状态
        /// </summary>
        private void RestoreWriteControls()
        {
            // Restores the buttons after an exception in WriteParams, with the same P00/P01 rule
            // for import and export. It leaves bTreeEnbale and bParamStatus to the caller, and
            // must run on the UI thread.
            this.skinProgress.Stop();
            this.skinProgress.Visible = false;
            this.btnReadSelect.Enabled = true;
            this.btnWriteSelect.Enabled = true;
            this.btnReadAll.Enabled = true;
            this.btnWriteAll.Enabled = true;
            this.btnReadSelectParameters.Enabled = true;
            this.btnWriteSelectParameters.Enabled = true;
            this.btnReadAllParameters.Enabled = true;
            this.btnWriteAllParameters.Enabled = true;
            if (GlobalVar.DeviceType == 0)
            {
                if (strGroupNo == "P00" || strGroupNo == "P01")
                {
                    this.btnImportExcel.Enabled = false;
                    this.btnExportExcel.Enabled = false;
                }
                else
                {
                    this.btnImportExcel.Enabled = true;
                    this.btnExportExcel.Enabled = true;
                }
            }
            else
            {
                this.btnImportExcel.Enabled = true;
                this.btnExportExcel.Enabled = true;
            }
        }

        /// <summary>
        /// 写入完成后刷新当前值背景色
        /// </summary>
        private void RefreshCurValueBackColor()
        {
            // Used as a task body by WriteParams; SetCurValueBackColor posts the painting to the
            // UI thread.
            this.SetCurValueBackColor();
        }

        /// <summary>
        /// 检查参数值
        /// </summary>
        private bool CheckDgvSysParamValuesAll(OlParameters model)
        {
            // Batch counterpart of CheckDgvSysParamValues, working on a snapshot: the value must
            // be non-empty, numeric and within Minimum..Maxmum inclusive. Failures are only
            // logged, with no message box. GetSelectOlParameters has already mapped option
            // descriptions to values, and WriteParams counts a false result as a failure.
            string strValue = model.CurValue;
            if (string.IsNullOrEmpty(strValue))
            {
                MyLog.WriteToLogList("The parameter value cannot be empty!");
                return false;
            }
            //数值是否正常
            double dValue = 0.0;
            try
            {
                dValue = Convert.ToDouble(strValue);
            }
            catch
            {
                MyLog.WriteToLogList("The set value exceeds the range!");
                return false;
            }
            //检查参数值可设置范围
            double min = Convert.ToDouble(model.Minimum);
            double max = Convert.ToDouble(model.Maxmum);
            if (dValue < min || dValue > max)
            {
                MyLog.WriteToLogList("The set value exceeds the range!");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 执行写入
        /// </summary>
        /// <param name="listOlParameters">准备写入的数据</param>
        private void WriteParams(List<OlParameters> listOlParameters)
        {
            // Writes a batch on a worker task, locking the tree and buttons as ReadParams does.
            // Each parameter is sent as its own WriteDataRegisters request, including 16-bit ones.
            // Results go into listResultFlag by row number and are painted afterwards by
            // SetCurValueBackColor.
            GlobalVar.bParamStatus = true;//本页面是否正在读写参数
            bTreeEnbale = false;
            this.btnReadSelect.Enabled = false;
            this.btnWriteSelect.Enabled = false;
            this.btnReadAll.Enabled = false;
            this.btnWriteAll.Enabled = false;
            this.btnImportExcel.Enabled = false;
            this.btnExportExcel.Enabled = false;
            this.btnReadSelectParameters.Enabled = false;
            this.btnWriteSelectParameters.Enabled = false;
            this.btnReadAllParameters.Enabled = false;
            this.btnWriteAllParameters.Enabled = false;
            this.skinProgress.Visible = true;
            this.skinProgress.Percentage = 0f;
            this.skinProgress.Start();
            // The whole loop sits inside an outer try, so an exception outside the per-request
            // handler ends the loop but still reaches the normal restore and summary below.
            Task.Factory.StartNew(() =>
            {
                int faildNum = 0;
                try
                {
                    for (int i = 0; i < listOlParameters.Count; i++)
                    {
                        // Invalid values are skipped before any traffic, counted as failures and
                        // colored coral. Invoke is synchronous, so i inside the delegate is still
                        // this index.
                        if (!CheckDgvSysParamValuesAll(listOlParameters[i]))
                        {
                            faildNum++;
                            this.Invoke(new Action(() => { this.dgvSysParam.Rows[listOlParameters[i].RowNo].Cells[3].Style.BackColor = Color.LightCoral; }));
                            continue;
                        }
                        List<OlParameters> ListOneGroupParams = new List<OlParameters>();
                        ListOneGroupParams.Add(listOlParameters[i]);
                        List<ushort> Datas = new List<ushort>();
                        // Conversion divides by the coefficient in double precision: 12.5 at 0.1f
                        // gives 12.5 times 9.99999985, about 124.9999998, which Convert rounds to
                        // 125. An OverflowException from these conversions is handled by the outer
                        // catch.
                        double dValue = Convert.ToDouble(listOlParameters[i].CurValue);
                        float xs = listOlParameters[i].Coefficient;
                        if (listOlParameters[i].DataType == "uint16")
                        {
                            ushort wtData = Convert.ToUInt16(dValue * (1.0 / xs));
                            Datas.Add(wtData);
                        }
                        else if (listOlParameters[i].DataType == "int16")
                        {
                            ushort wtData = (ushort)Convert.ToInt16(dValue * (1.0 / xs));
                            Datas.Add(wtData);
                        }
                        else if (listOlParameters[i].DataType == "uint32")
                        {
                            uint buf32 = Convert.ToUInt32(dValue * (1.0 / xs));
                            ushort[] wtDatas = new ushort[2];
                            if (GlobalVar.bFirstHData32)
                            {
                                wtDatas[0] = (ushort)(buf32 >> 16);
                                wtDatas[1] = (ushort)(buf32 & 0xffff);
                            }
                            else
                            {
                                wtDatas[0] = (ushort)(buf32 & 0xffff);
                                wtDatas[1] = (ushort)(buf32 >> 16);
                            }
                            Datas.Add(wtDatas[0]);
                            Datas.Add(wtDatas[1]);
                        }
                        else if (listOlParameters[i].DataType == "int32")
                        {
                            uint wtBuf = (uint)Convert.ToInt32(dValue * (1.0 / xs));
                            ushort[] wtDatas = new ushort[2];
                            if (GlobalVar.bFirstHData32)
                            {
                                wtDatas[0] = (ushort)(wtBuf >> 16);
                                wtDatas[1] = (ushort)(wtBuf & 0xffff);
                            }
                            else
                            {
                                wtDatas[0] = (ushort)(wtBuf & 0xffff);
                                wtDatas[1] = (ushort)(wtBuf >> 16);
                            }
                            Datas.Add(wtDatas[0]);
                            Datas.Add(wtDatas[1]);
                        }
                        try
                        {
                            // Even single-register values are written with WriteDataRegisters at
                            // the parameter's own address; 32-bit words are already ordered by
                            // bFirstHData32.
                            ushort[] prms = Datas.ToArray();
                            bool bOK = ModbusCom.ModbusCtrl.Instance.WriteDataRegisters(ListOneGroupParams[0].Address, prms);
                            if (bOK)
                            {
                                // For DeviceType 1, a successful write of 1 or 2 to AddrVFDHzCoeff
                                // rescales every "Hz" coefficient and raises the update event, as
                                // the single write does.
                                if (GlobalVar.DeviceType == 1 && ListOneGroupParams[0].Address == GlobalVar.paramsAddr.AddrVFDHzCoeff)
                                {
                                    if (prms[0] == 1 || prms[0] == 2)
                                    {
                                        if (GlobalVar.VFD_P022_HZ != prms[0])
                                        {
                                            GlobalVar.VFD_P022_HZ = prms[0];
                                            for (int k = 0; k < GlobalVar.ListAllOlParameters.Count; k++)
                                            {
                                                if (GlobalVar.ListAllOlParameters[k].Unit == "Hz")
                                                {
                                                    GlobalVar.ListAllOlParameters[k].Coefficient = GlobalVar.VFD_P022_HZ == 1 ? 0.1f : 0.01f;
                                                }
                                            }
                                            ModbusCom.EventsFuns.UpdateVFDHZCoeffEventHandler(GlobalVar.VFD_P022_HZ);
                                        }
                                    }
                                }
                                // Progress is the share of entries processed, rounded to one
                                // decimal; the same value is set again inside the Invoke below.
                                double p = ((double)(i + 1) / listOlParameters.Count) * 100; p = Math.Round(p, 1);
                                skinProgress.Percentage = (float)p;
                                // On the UI thread each member's row flag becomes 1 and the global
                                // entry with the same address takes the written text; rows beyond
                                // listResultFlag are not flagged.
                                this.Invoke(new Action(() =>
                                {
                                    for (int j = 0; j < ListOneGroupParams.Count; j++)
                                    {
                                        int row = ListOneGroupParams[j].RowNo;
                                        if (row < listResultFlag.Count)
                                        {
                                            listResultFlag[row] = 1;
                                        }
                                        GlobalVar.ListAllOlParameters.Find(s => s.Address == ListOneGroupParams[j].Address).CurValue = ListOneGroupParams[j].CurValue;
                                    }
                                    skinProgress.Percentage = (float)p;
                                }));
                                if (GlobalVar.bDebugLog)
                                {
                                    MyLog.WriteToLogList(string.Format("[{0}] Successfully written {1} parameters...", ListOneGroupParams[0].PId, ListOneGroupParams.Count));
                                }
                            }
                            else
                            {
                                // A write that returns false counts its members as failed and
                                // flags their rows 2, which SetCurValueBackColor paints coral.
                                faildNum += ListOneGroupParams.Count;//统计失败个数
                                this.Invoke(new Action(() =>
                                {
                                    for (int j = 0; j < ListOneGroupParams.Count; j++)
                                    {
                                        int row = ListOneGroupParams[j].RowNo;
                                        if (row < listResultFlag.Count)
                                        {
                                            listResultFlag[row] = 2;
                                        }
                                    }
                                }));
                                MyLog.WriteToLogList(string.Format("[{0}] Failed to write {1} parameters!", ListOneGroupParams[0].PId, ListOneGroupParams.Count));
                            }
                        }
                        catch (Exception ex)
                        {
                            // An exception from the communication call ends the batch at once. The
                            // shared status and tree gate are reset, RestoreWriteControls
                            // re-enables the buttons, and neither result painting nor the summary
                            // box follows.
                            MyLog.WriteToLogList(string.Format("[{0}] Parameter write exception:{1}", ListOneGroupParams[0].PId, ex.ToString()));
                            GlobalVar.bParamStatus = false;
                            this.Invoke(new Action(RestoreWriteControls));
                            this.bTreeEnbale = true;
                            return;
                        }
                    }
                    // Result colors are painted by a separate task that posts to the UI thread,
                    // after the last write.
                    Task.Factory.StartNew(RefreshCurValueBackColor);
                }
                catch (Exception ex)
                {
                    // Logged only; the restore and summary that follow still run.
                    MyLog.WriteToLogList(string.Format("Parameter write exception:{0}", ex.ToString()));
                }
                // The tree gate and shared status are cleared before the UI restore, as in
                // ReadParams.
                bTreeEnbale = true;
                GlobalVar.bParamStatus = false;
                this.Invoke(new Action(() =>
                {
                    this.skinProgress.Stop();
                    this.skinProgress.Visible = false;
                    this.btnReadSelect.Enabled = true;
                    this.btnWriteSelect.Enabled = true;
                    this.btnReadAll.Enabled = true;
                    this.btnWriteAll.Enabled = true;
                    this.btnReadSelectParameters.Enabled = true;
                    this.btnWriteSelectParameters.Enabled = true;
                    this.btnReadAllParameters.Enabled = true;
                    this.btnWriteAllParameters.Enabled = true;
                    if (GlobalVar.DeviceType == 0)
                    {
                        if (strGroupNo == "P00" || strGroupNo == "P01")
                        {
                            this.btnImportExcel.Enabled = false;
                            this.btnExportExcel.Enabled = false;
                        }
                        else
                        {
                            this.btnImportExcel.Enabled = true;
                            this.btnExportExcel.Enabled = true;
                        }
                    }
                    else
                    {
                        this.btnImportExcel.Enabled = true;
                        this.btnExportExcel.Enabled = true;
                    }
                    // The success log is written only when at least one parameter counts as
                    // written.
                    if (listOlParameters.Count - faildNum > 0)
                    {
                        MyLog.WriteToLogList(string.Format("Parameter writing completed! Write a total of {0} parameters", listOlParameters.Count - faildNum));
                    }
                    if (faildNum > 0)
                    {
                        MyLog.WriteToLogList(string.Format("Failed to write {0} parameters!", faildNum));
                        // For DeviceType 0 in the ALL or Custom view the summary adds a note,
                        // because GetSelectOlParameters left out P00/P01 addresses without
                        // counting them as failures.
                        if (GlobalVar.DeviceType == 0)
                        {
                            if (strGroupNo == "ALL" || strGroupNo == "Custom")
                            {
                                MessageBoxHelper.ShowTopMost(string.Format("Parameter writing completed! Successfully written {0} parameters, failed to write {1} parameters! \r\n[Note: System parameters in the P00/P01 group cannot be written in bulk]", listOlParameters.Count - faildNum, faildNum), "prompt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                MessageBoxHelper.ShowTopMost(string.Format("Parameter writing completed! Successfully written {0} parameters, failed to write {1} parameters!", listOlParameters.Count - faildNum, faildNum), "prompt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else
                        {
                            MessageBoxHelper.ShowTopMost(string.Format("Parameter writing completed! Successfully written {0} parameters, failed to write {1} parameters!", listOlParameters.Count - faildNum, faildNum), "prompt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        if (GlobalVar.DeviceType == 0)
                        {
                            if (strGroupNo == "ALL" || strGroupNo == "Custom")
                            {
                                MessageBoxHelper.ShowTopMost(string.Format("Parameter writing completed! Successfully written {0} parameters! \r\n[Note: System parameters in the P00/P01 group cannot be written in bulk]", listOlParameters.Count), "OK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBoxHelper.ShowTopMost(string.Format("Parameter writing completed! Successfully written {0} parameters!", listOlParameters.Count), "OK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        else
                        {
                            MessageBoxHelper.ShowTopMost(string.Format("Parameter writing completed! Successfully written {0} parameters!", listOlParameters.Count), "OK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }));
            });
        }

        /// <summary>
        /// 设置参数操作成功后 设置单元格颜色
        /// </summary>
        private void SetCurValueBackColor()
        {
            // Paints value-cell backgrounds from listResultFlag: 1 light green, 2 light coral, 0
            // untouched. Indices are row numbers and are checked against the current row count.
            this.BeginInvoke(new Action(() =>
            {
                for (int i = 0; i < listResultFlag.Count; i++)
                {
                    if (listResultFlag[i] == 1)
                    {
                        if (i < dgvSysParam.Rows.Count)
                        {
                            this.dgvSysParam.Rows[i].Cells[3].Style.BackColor = Color.LightGreen;
                        }
                    }
                    else if (listResultFlag[i] == 2)
                    {
                        if (i < dgvSysParam.Rows.Count)
                        {
                            this.dgvSysParam.Rows[i].Cells[3].Style.BackColor = Color.LightCoral;
                        }
                    }
                }
            }));
        }

        /// <summary>
        /// 获取指定参数
        /// </summary>
        /// <param name="type">操作类型 0:读 1:写</param>
        /// <param name="bAll">true:全部 false:部分</param>
        /// <returns></returns>
        private List<OlParameters> GetSelectOlParameters(int type, bool bAll)
        {
            // Builds fresh OlParameters snapshots from grid rows: every row when bAll is true,
            // otherwise rows whose Select box is checked. type 0 (read) takes every candidate and
            // clears its value cell. type 1 (write) filters by group and WriteFlag and may ask for
            // a login; bFlag limits that prompt to one per call.
            bool bFlag = true;
            // Reset here so that indices line up with the rows visited by this call; WriteParams
            // fills in the results.
            listResultFlag.Clear();
            List<OlParameters> listOlParameters = new List<OlParameters>();
            if (bAll)//全选
            {
                for (int i = 0; i < dgvSysParam.Rows.Count; i++)
                {
                    listResultFlag.Add(0);
                    OlParameters model = new OlParameters();
                    // RowNo is the grid row that ReadParams and WriteParams update, so rows must
                    // not be reordered while a batch runs.
                    model.RowNo = i;
                    model.PId = dgvSysParam.Rows[i].Cells["PId"].Value.ToString();
                    model.PName = dgvSysParam.Rows[i].Cells["PName"].Value.ToString();
                    model.Address = Convert.ToUInt16(dgvSysParam.Rows[i].Cells["Address"].Value.ToString());
                    string strValue = dgvSysParam.Rows[i].Cells["CurValue"].Value.ToString();
                    int inputFlag = Convert.ToInt32(dgvSysParam.Rows[i].Cells["InputFlag"].Value.ToString());
                    // Option descriptions shown in the grid are mapped back to option values, so
                    // the batch checks and writes numbers; text with no matching description
                    // passes through unchanged.
                    if (inputFlag == 1)
                    {
                        OlSelects selectModel = GlobalVar.ListAllOlSelects.FindAll(s => s.PId == model.PId).Find(s => s.Description == strValue);
                        if (selectModel != null)
                        {
                            strValue = selectModel.SValue;
                        }
                    }
                    model.CurValue = strValue;
                    model.Minimum = dgvSysParam.Rows[i].Cells["Min"].Value.ToString();
                    model.Maxmum = dgvSysParam.Rows[i].Cells["Max"].Value.ToString();
                    model.DataType = dgvSysParam.Rows[i].Cells["DataType"].Value.ToString();
                    model.Coefficient = float.Parse(dgvSysParam.Rows[i].Cells["Coefficient"].Value.ToString());
                    model.InputFlag = inputFlag;
                    if (type == 1)
                    {
                        bool bFilter = false;
                        if (GlobalVar.DeviceType == 0)
                        {
                            if (strGroupNo == "ALL" || strGroupNo == "Custom")
                            {
                                // For DeviceType 0 in the ALL and Custom views, addresses whose
                                // high byte is 0 or 1 are left out of writes: 0x0105 is dropped,
                                // 0x0203 kept.
                                if (((model.Address >> 8) & 0xff) < 2)
                                {
                                    bFilter = true;//从0和1组过滤
                                }
                            }
                        }
                        if (bFilter)
                        {
                            continue;
                        }
                        else
                        {
                            int WriteFlag = Convert.ToInt32(dgvSysParam.Rows[i].Cells["WriteFlag"].Value.ToString());
                            // WriteFlag 0 is added and 1 skipped. 2 is added when logged in;
                            // otherwise frmLogin is shown once, OK adds only this row, and later
                            // admin rows are added only if GlobalVar.bLogined has become true. Any
                            // other WriteFlag value is skipped.
                            if (WriteFlag == 0)
                            {
                                listOlParameters.Add(model);
                            }
                            else if (WriteFlag == 1)
                            {
                                continue;
                            }
                            else if (WriteFlag == 2)
                            {
                                if (GlobalVar.bLogined)
                                {
                                    listOlParameters.Add(model);
                                }
                                else if (bFlag)
                                {
                                    // The dialog is shown top-most and modal; bFlag is cleared
                                    // whatever its result, so it is not shown again during this
                                    // call.
                                    frmLogin frm = new frmLogin();
                                    frm.TopMost = true;
                                    if (frm.ShowDialog() == DialogResult.OK)
                                    {
                                        listOlParameters.Add(model);
                                    }
                                    bFlag = false;
                                }
                            }
                        }
                    }
                    else if (type == 0)
                    {
                        // For reads, the value cell is emptied and set back to pale goldenrod, so
                        // rows whose read fails stay blank and turn coral.
                        listOlParameters.Add(model);
                        this.dgvSysParam.Rows[i].Cells["CurValue"].Value = "";
                        this.dgvSysParam.Rows[i].Cells[3].Style.BackColor = Color.PaleGoldenrod;
                    }
                }
            }
            else//指定参数
            {
                for (int i = 0; i < dgvSysParam.Rows.Count; i++)
                {
                    // A flag is added for every row, selected or not, so listResultFlag indices
                    // equal row numbers.
                    listResultFlag.Add(0);
                    // EditedFormattedValue also reflects a check box click that has not been
                    // committed yet.
                    if (Convert.ToBoolean(dgvSysParam.Rows[i].Cells["Select"].EditedFormattedValue) == true)
                    {
                        OlParameters model = new OlParameters();
                        model.RowNo = i;
                        model.PId = dgvSysParam.Rows[i].Cells["PId"].Value.ToString();
                        model.PName = dgvSysParam.Rows[i].Cells["PName"].Value.ToString();
                        model.Address = Convert.ToUInt16(dgvSysParam.Rows[i].Cells["Address"].Value.ToString());
                        string strValue = dgvSysParam.Rows[i].Cells["CurValue"].Value.ToString();
                        int inputFlag = Convert.ToInt32(dgvSysParam.Rows[i].Cells["InputFlag"].Value.ToString());
                        if (inputFlag == 1)
                        {
                            OlSelects selectModel = GlobalVar.ListAllOlSelects.FindAll(s => s.PId == model.PId).Find(s => s.Description == strValue);
                            if (selectModel != null)
                            {
                                strValue = selectModel.SValue;
                            }
                        }
                        model.CurValue = strValue;
                        model.Minimum = dgvSysParam.Rows[i].Cells["Min"].Value.ToString();
                        model.Maxmum = dgvSysParam.Rows[i].Cells["Max"].Value.ToString();
                        model.DataType = dgvSysParam.Rows[i].Cells["DataType"].Value.ToString();
                        model.Coefficient = float.Parse(dgvSysParam.Rows[i].Cells["Coefficient"].Value.ToString());
                        model.InputFlag = inputFlag;
                        if (type == 1)
                        {
                            bool bFilter = false;
                            if (GlobalVar.DeviceType == 0)
                            {
                                if (strGroupNo == "ALL" || strGroupNo == "Custom")
                                {
                                    if (((model.Address >> 8) & 0xff) < 2)
                                    {
                                        bFilter = true;//从0和1组过滤
                                    }
                                }

                            }
                            if (bFilter)
                            {
                                // Rows dropped from a write are unchecked and unhighlighted in the
                                // grid; their global SelectFlag keeps its value.
                                dgvSysParam.Rows[i].Cells["Select"].Value = false;
                                this.dgvSysParam.Rows[i].DefaultCellStyle.BackColor = Color.White;
                                continue;
                            }
                            else
                            {
                                int WriteFlag = Convert.ToInt32(dgvSysParam.Rows[i].Cells["WriteFlag"].Value.ToString());
                                if (WriteFlag == 0)
                                {
                                    listOlParameters.Add(model);
                                }
                                else if (WriteFlag == 1)
                                {
                                    dgvSysParam.Rows[i].Cells["Select"].Value = false;
                                    this.dgvSysParam.Rows[i].DefaultCellStyle.BackColor = Color.White;
                                    continue;
                                }
                                else if (WriteFlag == 2)
                                {
                                    if (GlobalVar.bLogined)
                                    {
                                        listOlParameters.Add(model);
                                    }
                                    else if (bFlag)
                                    {
                                        frmLogin frm = new frmLogin();
                                        frm.TopMost = true;
                                        if (frm.ShowDialog() == DialogResult.OK)
                                        {
                                            listOlParameters.Add(model);
                                        }
                                        bFlag = false;
                                    }
                                }
                            }
                        }
                        else if (type == 0)
                        {
                            listOlParameters.Add(model);
                            this.dgvSysParam.Rows[i].Cells["CurValue"].Value = "";
                            this.dgvSysParam.Rows[i].Cells[3].Style.BackColor = Color.PaleGoldenrod;
                        }
                    }
                }
            }
            // An empty list tells the callers that nothing qualified; they then show a prompt or
            // do nothing.
            return listOlParameters;
        }

        /// <summary>
        /// 读取选择 
        /// </summary>
        private void btnReadSelect_Click(object sender, EventArgs e)
        {
            // Reads only the checked rows. A connection is required, and during waveform
            // acquisition only single-row transfers through the queue are allowed, so the batch is
            // refused.
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBoxHelper.ShowTopMost("The device serial port was not successfully connected!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // iOsciStatus 2 is the acquisition state in which single transfers are queued instead
            // of sent directly.
            if (GlobalVar.iOsciStatus == 2)
            {
                MessageBoxHelper.ShowTopMost("During continuous waveform acquisition, only one parameter can be read!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                // Passing type 0 empties the value cells of the rows about to be read.
                List<OlParameters> listOlParameters = GetSelectOlParameters(0, false);
                if (listOlParameters.Count > 0)
                {
                    ReadParams(listOlParameters);
                }
                else
                {
                    MessageBoxHelper.ShowTopMost("Please check the parameters to be read!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch{}
        }

        private void btnReadSelectParameters_Click(object sender, EventArgs e)
        {
            // The toolbar icon forwards to the bottom-row button so both share one code path;
            // PerformClick raises Click only while the target button can be selected, which
            // requires it to be enabled.
            this.btnReadSelect.PerformClick();
        }

        /// <summary>
        /// 批量写入选择
        /// </summary>
        private void btnWriteSelect_Click(object sender, EventArgs e)
        {
            // Writes only the checked rows. It is refused while disconnected, while the P00 or P01
            // group of DeviceType 0 is shown, and during waveform acquisition.
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBoxHelper.ShowTopMost("The device serial port was not successfully connected!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // In the ALL and Custom views these groups are not refused here; GetSelectOlParameters
            // filters their addresses out instead.
            if (GlobalVar.DeviceType == 0)
            {
                if (this.strGroupNo == "P01" || this.strGroupNo == "P00")
                {
                    MessageBoxHelper.ShowTopMost("The servo drive parameters P00 and P01 are system parameters and cannot be written in batch mode!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            if (GlobalVar.iOsciStatus == 2)
            {
                MessageBoxHelper.ShowTopMost("During continuous waveform acquisition, only one parameter can be written!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                // Passing type 1 applies the group and WriteFlag filters and may show the login
                // dialog.
                List<OlParameters> listOlParameters = GetSelectOlParameters(1, false);
                if (listOlParameters.Count > 0)
                {
                    WriteParams(listOlParameters);
                }
                else
                {
                    MessageBoxHelper.ShowTopMost("Please check the parameters to be written!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }catch { }
        }

        private void btnWriteSelectParameters_Click(object sender, EventArgs e)
        {
            // Same code path as the bottom-row Write Selected button.
            this.btnWriteSelect.PerformClick();
        }

        /// <summary>
        /// 读取全部
        /// </summary>
        private void btnReadAll_Click(object sender, EventArgs e)
        {
            // Same checks as reading selected rows, but over every row; an empty grid gives an
            // empty list and nothing happens.
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBoxHelper.ShowTopMost("The device serial port was not successfully connected!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (GlobalVar.iOsciStatus == 2)
            {
                MessageBoxHelper.ShowTopMost("During continuous waveform acquisition, only one parameter can be read!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                // Every value cell is cleared before the read starts.
                List<OlParameters> listOlParameters = GetSelectOlParameters(0, true);
                if (listOlParameters.Count > 0)
                {
                    ReadParams(listOlParameters);
                }
            }
            catch{}
        }

        private void btnReadAllParameters_Click(object sender, EventArgs e)
        {
            // Same code path as the bottom-row Read All button.
            this.btnReadAll.PerformClick();
        }

        /// <summary>
        /// 批量写入
        /// </summary>
        private void btnWriteAll_Click(object sender, EventArgs e)
        {
            // Writes every row that passes GetSelectOlParameters' filters, with the same refusals
            // as writing selected rows; nothing happens when no row qualifies.
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBoxHelper.ShowTopMost("The device serial port was not successfully connected!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (GlobalVar.DeviceType == 0)
            {
                if (this.strGroupNo == "P01" || this.strGroupNo == "P00")
                {
                    MessageBoxHelper.ShowTopMost("The servo drive parameters P00 and P01 are system parameters and cannot be written in batch mode!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            if (GlobalVar.iOsciStatus == 2)
            {
                MessageBoxHelper.ShowTopMost("During continuous waveform acquisition, only one parameter can be written!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                // Read-only rows and, in the ALL and Custom views of DeviceType 0, P00/P01
                // addresses are dropped before the batch starts.
                List<OlParameters> listOlParameters = GetSelectOlParameters(1, true);
                if (listOlParameters.Count > 0)
                {
                    WriteParams(listOlParameters);
                }
            }
            catch { }
        }

        private void btnWriteAllParameters_Click(object sender, EventArgs e)
        {
            // Same code path as the bottom-row Write All button.
            this.btnWriteAll.PerformClick();
        }

        /// <summary>
        /// 从txt文件导入参数数据
        /// </summary>
        private void btnImportExcel_Click(object sender, EventArgs e)
        {
            // Loads a recipe text file into the grid without sending anything. Matching rows get
            // the imported value, are checked and colored as after a read; a later Write click
            // sends them.
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "Open the recipe parameter file";
            dlg.Multiselect = false;
            dlg.InitialDirectory = GlobalVar.TempDataPath;
            dlg.Filter = "Recipe file|*.txt;*.TXT";
            if (dlg.ShowDialog() != DialogResult.OK) return;
            try
            {
                string filepath = dlg.FileName;
                // Read with the system default encoding, the same one export writes with.
                string[] datas = File.ReadAllLines(filepath, Encoding.Default);
                string filename = filepath.Substring(filepath.LastIndexOf("\\") + 1);
                // The first line must equal the device name, ignoring case; an empty file fails at
                // datas[0] and ends in the exception box.
                if (!datas[0].Equals(GlobalVar.DeviceName, StringComparison.OrdinalIgnoreCase))
                {
                    MessageBoxHelper.ShowTopMost("The imported recipe parameter file does not match the device information, import failed!", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                int selectTotal = 0;
                // Each further non-blank line is split on spaces into PID and value, so "<PID>
                // 1500" gives the value "1500"; words after the value are ignored.
                for (int i = 1; i < datas.Length; i++)
                {
                    if (datas[i].Trim().Length > 0)
                    {
                        string[] items = datas[i].Trim().Replace("\n", "").Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        items = items.Select(p => p.Trim()).ToArray();
                        // Lines with fewer than two words are skipped without counting as errors.
                        if (items.Count() >= 2)
                        {
                            string strPId = items[0];
                            string strValue = items[1];
                            OlParameters model = GlobalVar.ListAllOlParameters.Find(s => s.PId == strPId);
                            if (model != null)
                            {
                                // Only parameters present in the current grid are updated; the
                                // grid is scanned for the first row whose Cells[1] (PID) matches.
                                for (int rowindex = 0; rowindex < this.dgvSysParam.Rows.Count; rowindex++)
                                {
                                    if (strPId == this.dgvSysParam.Rows[rowindex].Cells[1].Value.ToString())
                                    {
                                        int rowIndex = rowindex;
                                        bool bFlag = false;
                                        // The value must parse as a number; a non-numeric value
                                        // throws, and the catch ends the import with an error box,
                                        // keeping rows already updated.
                                        double dSD = Convert.ToDouble(strValue);
                                        if (model.InputFlag == 1)
                                        {
                                            if (this.dgvSysParam.Rows[rowIndex].Cells["CurValue"] is DataGridViewComboBoxCell)
                                            {
                                                if (GlobalVar.ListAllOlSelects.FindAll(s => s.PId == model.PId).Find(s => s.SValue == strValue) != null)
                                                {
                                                    this.dgvSysParam.Rows[rowIndex].Cells["CurValue"].Value = strValue;
                                                }
                                                else
                                                {
                                                    bFlag = true;
                                                    DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                                                    this.dgvSysParam.Rows[rowIndex].Cells["CurValue"] = cell;
                                                    this.dgvSysParam.Rows[rowIndex].Cells["CurValue"].Value = strValue;
                                                    this.dgvSysParam.Rows[rowIndex].Cells["CurValue"].Style.ForeColor = Color.Red;
                                                }
                                            }
                                            else
                                            {
                                                OlSelects selectModel = GlobalVar.ListAllOlSelects.FindAll(s => s.PId == model.PId).Find(s => s.SValue == strValue);
                                                if (selectModel != null)
                                                {
                                                    this.dgvSysParam.Rows[rowIndex].Cells["CurValue"].Value = selectModel.Description;
                                                }
                                                else
                                                {
                                                    bFlag = true;
                                                    this.dgvSysParam.Rows[rowIndex].Cells["CurValue"].Value = strValue;
                                                    this.dgvSysParam.Rows[rowIndex].Cells["CurValue"].Style.ForeColor = Color.Red;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            this.dgvSysParam.Rows[rowIndex].Cells["CurValue"].Value = strValue;
                                        }
                                        // Imported rows are checked and highlighted, so Write
                                        // Selected sends the imported values unless the user
                                        // changes the selection.
                                        this.dgvSysParam.Rows[rowIndex].Cells["Select"].Value = true;
                                        this.dgvSysParam.Rows[rowIndex].DefaultCellStyle.BackColor = Color.LightSteelBlue;
                                        this.dgvSysParam.Rows[rowIndex].Cells["CurValue"].Style.BackColor = Color.PaleGoldenrod;
                                        // The global SelectFlag is set too, so the check mark
                                        // survives switching groups.
                                        model.SelectFlag = 1;
                                        if (!bFlag)
                                        {
                                            double min = Convert.ToDouble(model.Minimum);
                                            double max = Convert.ToDouble(model.Maxmum);
                                            if (dSD < min || dSD > max)
                                            {
                                                this.dgvSysParam.Rows[rowIndex].Cells["CurValue"].Style.ForeColor = Color.Red;
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    double dDefault = Convert.ToDouble(model.DefaultValue);
                                                    if (dSD != dDefault)
                                                    {
                                                        this.dgvSysParam.Rows[rowIndex].Cells["CurValue"].Style.ForeColor = Color.Blue;
                                                    }
                                                    else
                                                    {
                                                        this.dgvSysParam.Rows[rowIndex].Cells["CurValue"].Style.ForeColor = Color.Black;
                                                    }
                                                }
                                                catch
                                                {
                                                    this.dgvSysParam.Rows[rowIndex].Cells["CurValue"].Style.ForeColor = Color.Black;
                                                }
                                            }
                                        }
                                        // Counts each imported row once; the break stops the scan
                                        // after the first matching row.
                                        selectTotal++;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                // selectTotal counts imported rows only. The All box is set only when every row
                // was imported, and the label shows the imported count rather than rows checked
                // earlier.
                if (selectTotal == dgvSysParam.Rows.Count)
                {
                    this.cbAllselect.Checked = true;
                    this.cbAllselect.Text = "None";
                }
                if (selectTotal > 0)
                {
                    lblCount.Text = string.Format("Count:{0}[Selected:{1}]", dgvSysParam.Rows.Count, selectTotal);
                    MyLog.WriteToLogList(string.Format("The import of recipe parameters was successful, with a quantity of {0} imported parameter!", selectTotal));
                    MessageBoxHelper.ShowTopMost(string.Format("The import of recipe parameters was successful, with a quantity of {0} imported parameter!", selectTotal), "OK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MyLog.WriteToLogList("Importing recipe parameters failed, the number of imported parameters is 0!", true, true);
                    MessageBoxHelper.ShowTopMost("Importing recipe parameters failed, the number of imported parameters is 0", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MyLog.WriteToLogList("Exception in Opening recipe parameter txt file:" + ex.ToString());
                MessageBoxHelper.ShowTopMost("Exception in Opening recipe parameter txt file!", "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnInputPort_Click(object sender, EventArgs e)
        {
            this.btnImportExcel.PerformClick();
        }


        /// <summary>
        /// 导出参数数据到txt文件
        /// </summary>
        private void btnExportExcel_Click(object sender, EventArgs e)
        {
            // Writes the checked rows with non-empty values to a recipe text file. The first line
            // is the device name; each following line holds the PID, four spaces and the value.
            // Option descriptions are mapped back to option values, so the file holds the numbers
            // that import parses.
            try
            {
                List<OlParameters> listOlParameters = new List<OlParameters>();
                for (int i = 0; i < dgvSysParam.Rows.Count; i++)
                {
                    // EditedFormattedValue includes a check box click not yet committed.
                    if (Convert.ToBoolean(dgvSysParam.Rows[i].Cells["Select"].EditedFormattedValue) == true)
                    {
                        string strValue = this.dgvSysParam.Rows[i].Cells["CurValue"].Value.ToString();
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            OlParameters model = new OlParameters();
                            model.PId = dgvSysParam.Rows[i].Cells["PId"].Value.ToString();
                            // Text with no matching description is exported as shown.
                            if (Convert.ToInt32(dgvSysParam.Rows[i].Cells["InputFlag"].Value.ToString()) == 1)
                            {
                                OlSelects selectModel = GlobalVar.ListAllOlSelects.FindAll(s => s.PId == model.PId).Find(s => s.Description == strValue);
                                if (selectModel != null)
                                {
                                    strValue = selectModel.SValue;
                                }
                            }
                            model.CurValue = strValue;
                            listOlParameters.Add(model);
                        }
                    }
                }
                if (listOlParameters.Count > 0)
                {
                    SaveFileDialog sfd = new SaveFileDialog() { InitialDirectory = GlobalVar.TempDataPath, Title = "Save Recipe Parameters", Filter = "Recipe file |*.txt" };
                    // Suggested name: the export prefix, "_Recipe_" and the local time as
                    // yyyyMMddHHmmss; device "D1" in group P05 gives "D1_P05_Recipe_" followed by
                    // 14 digits.
                    sfd.FileName = strExportExcelFilenName + "_Recipe_" + DateTime.Now.ToString("yyyyMMddHHmmss");
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        string filepath = sfd.FileName;
                        List<string> listStr = new List<string>();
                        listStr.Add(GlobalVar.DeviceName);
                        for (int i = 0; i < listOlParameters.Count; i++)
                        {
                            // Four spaces separate PID and value; import splits on any run of
                            // spaces, so the file can be read back.
                            string str = listOlParameters[i].PId + "    " + listOlParameters[i].CurValue;
                            listStr.Add(str);
                        }
                        // Written with the system default encoding, which import also uses.
                        File.WriteAllLines(filepath, listStr.ToArray(), Encoding.Default);
                        MyLog.WriteToLogList(string.Format("Recipe parameters saved successfully[{0}]！", filepath));
                        // The chosen folder becomes the recipe folder for this session and is
                        // saved to config.ini under section "Debug", key "Path".
                        GlobalVar.TempDataPath = Path.GetDirectoryName(filepath);
                        OperateIniFile.WriteIniData("Debug", "Path", GlobalVar.TempDataPath, "./config.ini");
                        MessageBoxHelper.ShowTopMost(string.Format("Recipe parameters saved successfully[{0}]！", filepath), "OK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    MessageBoxHelper.ShowTopMost("Please select the valid value parameter items to be saved!", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MyLog.WriteToLogList("Exception in saving recipe parameter txt file:" + ex.ToString());
                MessageBoxHelper.ShowTopMost("Exception in saving recipe parameter txt file!", "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

       

        private void btnOutputPort_Click(object sender, EventArgs e)
        {
            // Same code path as the bottom-row Export File button.
            this.btnExportExcel.PerformClick();
        }

        /// <summary>
        /// 显示自定义组的参数数据
        /// </summary>
        private void btnCustomGroup_Click(object sender, EventArgs e)
        {
            // Opens the custom group editor modally. Afterwards, if the grid shows the custom
            // group, it is reloaded from the tree's last child, which LoadTreeViewData makes the
            // custom node, so membership changes appear.
            frmCustom frm = new frmCustom();
            frm.ShowDialog();
            try
            {
                if (this.bCustomGroup)
                {
                    // With no groups loaded the tree has no custom node; the resulting exception
                    // is swallowed by the catch.
                    int groupCount = treeView1.Nodes[0].Nodes.Count;
                    TreeNode node = treeView1.Nodes[0].Nodes[groupCount - 1];
                    if (node != null)
                    {
                        LoadGroupParamsData(node.Text);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 单击显示当前功能参数说明
        /// </summary>
        private void dgvSysParam_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Shows the clicked row's long description, prefixed with its PID, in the read-only
            // box below the grid, or hides the box when the parameter has none.
            try
            {
                if (this.dgvSysParam.Rows.Count > 0)
                {
                    if (e.RowIndex >= 0)
                    {
                        string PId = dgvSysParam.Rows[e.RowIndex].Cells["PId"].Value.ToString();
                        // The description comes from the global entry with this PID.
                        string strDescription = GlobalVar.ListAllOlParameters.Find(s => s.PId == PId).Description;//获取详细说明
                        if (!string.IsNullOrEmpty(strDescription))
                        {
                            this.richTxtDescription.Visible = true;
                            this.richTxtDescription.Text = string.Format("Pid: [{0}] \r\n", PId) + strDescription;
                        }
                        else
                        {
                            this.richTxtDescription.Visible = false;
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        private void frmParametersEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears the shared busy flag and detaches both event handlers, so later replies and
            // coefficient updates no longer reach this closed form.
            try
            {
                GlobalVar.bParamStatus = false;
                // Each unsubscription removes the handler added in frmParametersEdit_Load.
                ModbusCom.EventsFuns.ParametersEditDataEvent -= OnParametersEditDataEvent;
                ModbusCom.EventsFuns.UpdateVFDHZCoeffEvent -= OnUpdateVFDHZCoeffEvent;
            }
            catch{}
        }

        private void frmParametersEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // The form sees these keys whichever control has focus, because KeyPreview is set.
            // Ctrl with the top-row digits 1 to 7 (not the keypad) triggers the same buttons as
            // the toolbar, in tooltip order.
            if (e.KeyCode == Keys.D1 && e.Control == true)
            {
                this.btnReadSelect.PerformClick();
            }
            else if (e.KeyCode == Keys.D2 && e.Control == true)
            {
                this.btnWriteSelect.PerformClick();
            }
            else if (e.KeyCode == Keys.D3 && e.Control == true)
            {
                this.btnReadAll.PerformClick();
            }
            else if (e.KeyCode == Keys.D4 && e.Control == true)
            {
                this.btnWriteAll.PerformClick();
            }
            else if (e.KeyCode == Keys.D5 && e.Control == true)
            {
                this.btnImportExcel.PerformClick();
            }
            else if (e.KeyCode == Keys.D6 && e.Control == true)
            {
                this.btnExportExcel.PerformClick();
            }
            else if (e.KeyCode == Keys.D7 && e.Control == true)
            {
                this.btnCustomGroup.PerformClick();
            }
        }
    }
}
