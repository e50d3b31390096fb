/*
 * Edits a device's parameter table in a grid and reads or writes the values over Modbus holding
 * registers, either one parameter at a time or in batches. Choosing a tree node drives
 * LoadGroupParamsData, which fills dgvSysParam from GlobalVar.ListAllOlParameters. The button
 * handlers collect rows through GetSelectOlParameters and pass them to ReadParams or WriteParams,
 * which run on a task and send grid updates back with Invoke. While GlobalVar.iOsciStatus is 2,
 * single reads and writes are only queued on GlobalVar.listAddModbusDatas, and their replies come
 * back through OnParametersEditDataEvent. Values can also be moved in and out through text recipe
 * files.
 */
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
using CCWin;
using Model;
using ModbusCom;
using Common;
using CCWin.SkinClass;
using CCWin.SkinControl;
using System.Timers;

namespace ServoDrive
{
    public partial class frmParametersEdit : Form
    {
        #region 初始化

        public frmParametersEdit()
        {
            InitializeComponent();
        }
      

        /// <summary>
        /// Shrinks the fonts of the bottom panel and the grid when GlobalVar.DPI shows display
        /// scaling. It subscribes to the EventsFuns events that frmParametersEdit_FormClosing later
        /// removes, settles the recipe folder, builds the group tree and checks the login state
        /// against the device again.
        /// </summary>
        private void frmParametersEdit_Load(object sender, EventArgs e)
        {
            // There are two bands. A scale above 1 and below 1.7 brings the controls to 9 pt and
            // the description box to 8.5 pt. A scale of 1.7 or more brings them to 6 pt and the
            // grid to 7 pt. At 1 or below, the sizes set in the designer stay.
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
                dgvSysParam.ColumnHeadersDefaultCellStyle.Font = new Font(dgvSysParam.ColumnHeadersDefaultCellStyle.Font.Name, 9f, dgvSysParam.ColumnHeadersDefaultCellStyle.Font.Style);
                dgvSysParam.RowsDefaultCellStyle.Font = new Font(dgvSysParam.RowsDefaultCellStyle.Font.Name, 9f, dgvSysParam.RowsDefaultCellStyle.Font.Style);
                richTxtDescription.Font = new Font(richTxtDescription.Font.Name, 8.5f, richTxtDescription.Font.Style);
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
                dgvSysParam.ColumnHeadersDefaultCellStyle.Font = new Font(dgvSysParam.ColumnHeadersDefaultCellStyle.Font.Name, 7f, dgvSysParam.ColumnHeadersDefaultCellStyle.Font.Style);
                dgvSysParam.RowsDefaultCellStyle.Font = new Font(dgvSysParam.RowsDefaultCellStyle.Font.Name, 7f, dgvSysParam.RowsDefaultCellStyle.Font.Style);
                richTxtDescription.Font = new Font(richTxtDescription.Font.Name, 7f, richTxtDescription.Font.Style);
            }
            // The indicator is shown only while ReadParams or WriteParams runs. Starting it hidden
            // at 0 keeps it out of view until then.
            skinProgress.Visible = false;
            skinProgress.Percentage = 0;
            // Both handlers stay attached until frmParametersEdit_FormClosing removes them. A
            // queued reply or a coefficient change raised while the form is open updates this
            // grid.
            EventsFuns.ParametersEditDataEvent += OnParametersEditDataEvent;
            EventsFuns.UpdateVFDHZCoeffEvent += OnUpdateVFDHZCoeffEvent;

            // The tooltips list the Ctrl+digit shortcuts handled in frmParametersEdit_KeyDown. The
            // toolbar buttons themselves only forward to the bottom-panel buttons.
            toolTip1.SetToolTip(btnReadSelectParameters, "读取勾选项 Ctrl+1");
            toolTip1.SetToolTip(btnWriteSelectParameters, "写入勾选项 Ctrl+2");
            toolTip1.SetToolTip(btnReadAllParameters, "读取所有参数 Ctrl+3");
            toolTip1.SetToolTip(btnWriteAllParameters, "写入所有参数 Ctrl+4");
            toolTip1.SetToolTip(btnInputPort, "导入参数 Ctrl+5");
            toolTip1.SetToolTip(btnOutputPort, "导出参数 Ctrl+6");
            toolTip1.SetToolTip(btnCustomGroup, "自定义参数组 Ctrl+7");

            // Emptied here. LoadGroupParamsData writes the row and selection counts once a group
            // is shown.
            lblCount.Text = "";
            // The recipe folder falls back to a TempData folder under the application base
            // directory when no path is set or the set path no longer exists. The folder is
            // created if it is missing, so the import and export dialogs always open in a folder
            // that exists.
            if (string.IsNullOrEmpty(GlobalVar.TempDataPath))
            {
                GlobalVar.TempDataPath = AppDomain.CurrentDomain.BaseDirectory + "TempData";
            }
            else if (!Directory.Exists(GlobalVar.TempDataPath))
            {
                GlobalVar.TempDataPath = AppDomain.CurrentDomain.BaseDirectory + "TempData";
            }
            if (!Directory.Exists(GlobalVar.TempDataPath))
            {
                Directory.CreateDirectory(GlobalVar.TempDataPath);
            }
            // Builds the group tree only. No group is loaded into the grid until a node is
            // selected.
            LoadTreeViewData();

            // This check runs only for device type 0, with a live connection and a login already
            // in effect.
            if (GlobalVar.bDeviceConnect && GlobalVar.DeviceType == 0 && GlobalVar.bLogined)
            {
                // Reads one holding register at AddrFactoryPassword with function 0x03. A null
                // result means the read failed.
                ushort[] uValues = ModbusCtrl.Instance.ReadDatasRegisters(0x03, GlobalVar.paramsAddr.AddrFactoryPassword, 1);
                if (uValues != null)
                {
                    // The login is kept only when the register holds 1430. Any other value, or a
                    // failed read, clears GlobalVar.bLogined, so parameters with WriteFlag 2 ask
                    // for the login dialog again.
                    if (uValues[0] != 1430)
                    {
                        GlobalVar.bLogined = false;
                    }
                }
                else
                {
                    GlobalVar.bLogined = false;
                }
            }
        }

        /// <summary>
        /// Handles the coefficient change raised after the Hz coefficient parameter is written. For
        /// device type 1, each grid row whose Unit reads hz in any letter case gets Coefficient 0.1
        /// when GlobalVar.VFD_P022_HZ is 1 and 0.01 otherwise. The work is posted with BeginInvoke
        /// because the single-write task and WriteParams raise the change from a worker task. Any
        /// exception, such as a null cell, is swallowed.
        /// </summary>
        private void OnUpdateVFDHZCoeffEvent(int type)
        {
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
                                // The comparison is in lower case, so Hz, HZ and hz all match.
                                // This coefficient is the one that later reads and writes of the
                                // row use for scaling.
                                if (dgvSysParam.Rows[i].Cells["Unit"].Value.ToString().ToLower() == "hz")
                                {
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
        /// 回调
        /// </summary>
        /// <param name="model"></param>
        /// <param name="datas"></param>
        private void OnParametersEditDataEvent(AddModbusData model, byte[] datas)
        {
            // Receives the reply to a request queued on GlobalVar.listAddModbusDatas while
            // GlobalVar.iOsciStatus is 2. Only type 1 entries with at least two reply bytes are
            // handled. datas[0] is the reply function code, and model.addrReg is the register that
            // was requested. Everything after that runs on the UI thread through BeginInvoke.
            try
            {
                if (model.type == 1
                    && datas.Length >= 2)
                {
                    // Copied into locals before BeginInvoke, so the posted action works on the
                    // values of this reply.
                    byte cmd = datas[0];
                    ushort addr = model.addrReg;
                    this.BeginInvoke(new Action(() =>
                    {
                        // Finds the grid row by register address, and the first match wins. If the
                        // group now shown has no such address, for example after switching groups,
                        // RowIndex stays -1 and the reply is dropped.
                        int RowIndex = -1;
                        for (int i = 0; i < this.dgvSysParam.RowCount; i++)
                        {
                            if (addr == Convert.ToUInt16(dgvSysParam.Rows[i].Cells["Address"].Value.ToString()))
                            {
                                RowIndex = i;
                                break;
                            }
                        }
                        if (RowIndex >= 0)
                        {
                            // PId, DataType and Coefficient come from the hidden grid columns.
                            // Scaling therefore uses the coefficient currently in the grid, which
                            // OnUpdateVFDHZCoeffEvent may have changed.
                            string strPid = dgvSysParam.Rows[RowIndex].Cells["PId"].Value.ToString();
                            string strDataType = dgvSysParam.Rows[RowIndex].Cells["DataType"].Value.ToString();
                            string strCoeff = dgvSysParam.Rows[RowIndex].Cells["Coefficient"].Value.ToString();
                            float xs = float.Parse(strCoeff);
                            double dCur = 0;
                            string strDValue = "";
                            switch (cmd)
                            {
                                // Read reply, Modbus function 0x03. datas[1] is not used, and the
                                // register bytes start at datas[2], high byte first. A 16-bit type
                                // needs 4 bytes and a 32-bit type needs 6; a shorter reply leaves
                                // curValue at 0.
                                case 0x03:
                                    {
                                        long curValue = 0;
                                        if (strDataType == "uint16")
                                        {
                                            if (datas.Length >= 4)
                                            {
                                                // Example: bytes 0x01 and 0x2C give 1*256+44 = 300.
                                                curValue = datas[2] * 256 + datas[3];
                                            }
                                        }
                                        else if (strDataType == "int16")
                                        {
                                            if (datas.Length >= 4)
                                            {
                                                // The cast to short reads the same two bytes as
                                                // signed. Bytes 0xFF and 0x9C give 65436, which
                                                // becomes -100.
                                                curValue = (short)(datas[2] * 256 + datas[3]);
                                            }
                                        }
                                        else if (strDataType == "uint32")
                                        {
                                            if (datas.Length >= 6)
                                            {
                                                uint temp = 0;
                                                // GlobalVar.bFirstHData32 picks the word order. When
                                                // true, the first register is the high half:
                                                // registers 0x0001 and 0x86A0 give 0x000186A0 =
                                                // 100000. When false they swap, giving 0x86A00001.
                                                if (GlobalVar.bFirstHData32)
                                                {
                                                    temp = (uint)(datas[2] * 256 + datas[3]) << 16 | (uint)(datas[4] * 256 + datas[5]);
                                                }
                                                else
                                                {
                                                    temp = (uint)(datas[4] * 256 + datas[5]) << 16 | (uint)(datas[2] * 256 + datas[3]);
                                                }
                                                curValue = temp;
                                            }
                                        }
                                        else if (strDataType == "int32")
                                        {
                                            if (datas.Length >= 6)
                                            {
                                                int temp = 0;
                                                if (GlobalVar.bFirstHData32)
                                                {
                                                    // Same word order as uint32, but the shift runs in
                                                    // int. A first word of 0x8000 or more therefore
                                                    // gives a negative value; for example 0xFFFF and
                                                    // 0xFFFE give -2.
                                                    temp = (datas[2] * 256 + datas[3]) << 16 | (datas[4] * 256 + datas[5]);
                                                }
                                                else
                                                {
                                                    temp = (datas[4] * 256 + datas[5]) << 16 | (datas[2] * 256 + datas[3]);
                                                }
                                                curValue = temp;
                                            }
                                        }
                                        // Scaling goes by the text of the coefficient. For 1, 0.1,
                                        // 0.01, 0.001 and 0.0001 the value is multiplied, rounded
                                        // to that many decimals and printed with that many places,
                                        // so 1234 at 0.01 becomes 12.34. Any other coefficient
                                        // multiplies by the float and prints with default
                                        // formatting.
                                        if (strCoeff == "1")
                                        {
                                            dCur = curValue;
                                            dCur = Math.Round(dCur, 0);
                                            strDValue = dCur.ToString();
                                        }
                                        else if (strCoeff == "0.1")
                                        {
                                            dCur = curValue * 0.1;
                                            dCur = Math.Round(dCur, 1);
                                            strDValue = dCur.ToString("f1");
                                        }
                                        else if (strCoeff == "0.01")
                                        {
                                            dCur = curValue * 0.01;
                                            dCur = Math.Round(dCur, 2);
                                            strDValue = dCur.ToString("f2");
                                        }
                                        else if (strCoeff == "0.001")
                                        {
                                            dCur = curValue * 0.001;
                                            dCur = Math.Round(dCur, 3);
                                            strDValue = dCur.ToString("f3");
                                        }
                                        else if (strCoeff == "0.0001")
                                        {
                                            dCur = curValue * 0.0001;
                                            dCur = Math.Round(dCur, 4);
                                            strDValue = dCur.ToString("f4");
                                        }
                                        else
                                        {
                                            dCur = curValue * xs;
                                            strDValue = dCur.ToString();
                                        }

                                        // The pale goldenrod background marks a value freshly read
                                        // from the device. LoadGroupParamsData uses the same
                                        // colour for the value column.
                                        dgvSysParam.Rows[RowIndex].Cells["CurValue"].Style.BackColor = Color.PaleGoldenrod;
                                        // The shared parameter list is updated too, so a later
                                        // group switch shows this value. Rows without an entry in
                                        // the list only get the text.
                                        OlParameters paramModel = GlobalVar.ListAllOlParameters.Find((s) => { return s.Address == addr; });
                                        if (paramModel != null)
                                        {
                                            paramModel.CurValue = strDValue;
                                            // InputFlag 1 marks an option parameter. Its raw value
                                            // maps to a description through
                                            // GlobalVar.ListAllOlSelects, by PId and SValue.
                                            int inputType = paramModel.InputFlag;
                                            bool bIsNull = false;
                                            if (inputType == 1)
                                            {
                                                // An open combo box cell, created by a double-click,
                                                // holds the raw SValue, so the raw value is stored
                                                // as it is. A value with no defined option cannot
                                                // sit in the combo, so the cell is replaced by a red
                                                // text cell and range colouring is skipped.
                                                if (dgvSysParam.Rows[RowIndex].Cells["CurValue"] is DataGridViewComboBoxCell)
                                                {
                                                    OlSelects select = GlobalVar.ListAllOlSelects.FindAll(s => s.PId == strPid).Find(s => s.SValue == strDValue);
                                                    if (select != null) //选项值存在
                                                    {
                                                        dgvSysParam.Rows[RowIndex].Cells["CurValue"].Value = strDValue;
                                                    }
                                                    else
                                                    {
                                                        //错误，选项值未定义
                                                        dgvSysParam.Rows[RowIndex].Cells["CurValue"] = new DataGridViewTextBoxCell();
                                                        dgvSysParam.Rows[RowIndex].Cells["CurValue"].Value = strDValue;
                                                        dgvSysParam.Rows[RowIndex].Cells["CurValue"].Style.ForeColor = Color.Red;

                                                        bIsNull = true;
                                                    }
                                                }
                                                else
                                                {
                                                    // A text cell shows the option's description. An
                                                    // undefined raw value is shown as it is, in red, and
                                                    // range colouring is skipped.
                                                    OlSelects select = GlobalVar.ListAllOlSelects.FindAll(s => s.PId == strPid).Find(s => s.SValue == strDValue);
                                                    if (select != null) //选项值存在
                                                    {
                                                        dgvSysParam.Rows[RowIndex].Cells["CurValue"].Value = select.Description;
                                                    }
                                                    else
                                                    {
                                                        //错误，选项值未定义
                                                        dgvSysParam.Rows[RowIndex].Cells["CurValue"].Value = strDValue;
                                                        dgvSysParam.Rows[RowIndex].Cells["CurValue"].Style.ForeColor = Color.Red;
                                                        bIsNull = true;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                dgvSysParam.Rows[RowIndex].Cells["CurValue"].Value = strDValue;
                                            }
                                            // This colour rule is shared with SetCurValueColor and
                                            // the single read: red outside Minimum..Maximum, blue
                                            // inside the range but different from DefaultValue,
                                            // black when equal or when DefaultValue is not a
                                            // number. Example: with Minimum 0, Maximum 100 and
                                            // DefaultValue 10, a read of 12 is blue and a read of
                                            // 120 is red.
                                            if (!bIsNull)
                                            {

                                                double dValue = Convert.ToDouble(strDValue);
                                                double dMinimum = Convert.ToDouble(paramModel.Minimum);
                                                double dMaximun = Convert.ToDouble(paramModel.Maxmum);
                                                if (dValue < dMinimum || dValue > dMaximun)
                                                {
                                                    dgvSysParam.Rows[RowIndex].Cells["CurValue"].Style.ForeColor = Color.Red;
                                                }
                                                else
                                                {
                                                    try
                                                    {
                                                        double dDefautlt = Convert.ToDouble(paramModel.DefaultValue);
                                                        if (dValue != dDefautlt)
                                                        {
                                                            dgvSysParam.Rows[RowIndex].Cells["CurValue"].Style.ForeColor = Color.Blue;
                                                        }
                                                        else
                                                        {
                                                            dgvSysParam.Rows[RowIndex].Cells["CurValue"].Style.ForeColor = Color.Black;
                                                        }
                                                    }
                                                    catch
                                                    {
                                                        dgvSysParam.Rows[RowIndex].Cells["CurValue"].Style.ForeColor = Color.Black;
                                                    }
                                                }
                                            }

                                        }
                                        else
                                        {
                                            dgvSysParam.Rows[RowIndex].Cells["CurValue"].Value = strDValue;
                                        }

                                        // Logs the PId, the address in hex and the scaled value.
                                        MyLog.WriteToLogList(string.Format("[附加帧03]读取{0}参数地址{1}值为：", strPid, model.addrReg.ToString("X2")) + strDValue);
                                    }
                                    break;
                                // Acknowledgement of a single-register write, Modbus function
                                // 0x06. For device type 1, a write of 1 or 2 to AddrVFDHzCoeff
                                // changes the Hz coefficient: every parameter whose Unit is
                                // exactly Hz gets 0.1 for 1 or 0.01 for 2 in the shared list. The
                                // change is then passed on through EventsFuns so the grid rows
                                // follow. Any other value, or the same value again, changes
                                // nothing.
                                case 0x06:
                                    if (GlobalVar.DeviceType == 1)
                                    {
                                        if (addr == GlobalVar.paramsAddr.AddrVFDHzCoeff)
                                        {
                                            if (model.uDatasL == 0x01 || model.uDatasL == 0x02)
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

                                                    EventsFuns.UpdateVFDHZCoeffEventHandler(GlobalVar.VFD_P022_HZ);
                                                }
                                            }
                                        }
                                    }

                                    // Light green marks a confirmed write. The grid text was set
                                    // by the user before the request was queued, so only the
                                    // colour changes here.
                                    dgvSysParam.Rows[RowIndex].Cells["CurValue"].Style.BackColor = Color.LightGreen;
                                    MyLog.WriteToLogList(string.Format("[附加帧06]设置{0}参数地址{1}写入{2}成功！", strPid, model.addrReg.ToString("X2"), model.uDatasL));
                                    break;
                                // Acknowledgement of a multi-register write (0x10), used for
                                // 32-bit values. The log shows the two queued words joined as
                                // uDatasH<<16 plus uDatasL, and the cell is marked pale goldenrod.
                                case 0x10:
                                    dgvSysParam.Rows[RowIndex].Cells["CurValue"].Style.BackColor = Color.PaleGoldenrod;
                                    MyLog.WriteToLogList(string.Format("[附加帧10]设置{0}参数地址{1}写入{2}成功！", strPid, model.addrReg.ToString("X2"), ((model.uDatasH << 16) + model.uDatasL)));
                                    break;
                                // 0x83, 0x86 and 0x90 are the Modbus exception replies (function
                                // code plus 0x80) to a read, a single write and a multi-register
                                // write. Each one marks the value cell light coral and logs the
                                // failure.
                                case 0x83:
                                    dgvSysParam.Rows[RowIndex].Cells["CurValue"].Style.BackColor = Color.LightCoral;
                                    MyLog.WriteToLogList(string.Format("[附加帧83]读取{0}参数地址{1}值失败!", strPid, model.addrReg.ToString("X2")));
                                    break;
                                case 0x86:
                                    dgvSysParam.Rows[RowIndex].Cells["CurValue"].Style.BackColor = Color.LightCoral;
                                    MyLog.WriteToLogList(string.Format("[附加帧86]设置{0}参数地址{1}写入{2}失败！", strPid, model.addrReg.ToString("X2"), model.uDatasL));
                                    break;
                                case 0x90:
                                    dgvSysParam.Rows[RowIndex].Cells["CurValue"].Style.BackColor = Color.LightCoral;
                                    MyLog.WriteToLogList(string.Format("[附加帧90]设置{0}参数地址{1}写入{2}失败！", strPid, model.addrReg.ToString("X2"), ((model.uDatasH << 16) + model.uDatasL)));
                                    break;
                            }
                        }
                    }));
                }
            }
            catch { }
        }

        private void FunDelayTimer(object sender, ElapsedEventArgs e)
        {


        }

        //加载树控件
        private void LoadTreeViewData()
        {
            // Rebuilds the tree from scratch. It adds one root labelled GlobalVar.DeviceName, then
            // one child per entry of GlobalVar.ListAllOlGroups, made of GroupNo, the character 组,
            // a space and GroupName, then a last child for the customer group. LoadGroupParamsData
            // parses these texts back, so their shape must stay in step with it.
            treeView1.Nodes.Clear();
            treeView1.ImageList = imageList1;
            treeView1.Nodes.Add(GlobalVar.DeviceName);
            // Image 0 is the default for nodes without their own index, and image 3 marks the
            // selected node. Group nodes use image 1 and the custom node uses image 2.
            treeView1.ImageIndex = 0;
            treeView1.SelectedImageIndex = 3;
            // With no groups, the root stays alone and unexpanded and no custom node exists.
            // btnCustomGroup_Click takes the last child as the custom node.
            if (GlobalVar.ListAllOlGroups.Count > 0)
            {
                for (int i = 0; i < GlobalVar.ListAllOlGroups.Count; i++)
                {
                    treeView1.Nodes[0].Nodes.Add(GlobalVar.ListAllOlGroups[i].GroupNo + "组 " + GlobalVar.ListAllOlGroups[i].GroupName);
                    treeView1.Nodes[0].Nodes[i].ImageIndex = 1;
                }
                treeView1.Nodes[0].Nodes.Add("客户自定义组");
                treeView1.Nodes[0].Nodes[GlobalVar.ListAllOlGroups.Count].ImageIndex = 2;
                treeView1.Nodes[0].Expand();
            }
        }
        /// <summary>
        /// 加载参数表格视图
        /// </summary>
        /// <param name="strGroupInfo"></param>
        private void LoadGroupParamsData(string strGroupInfo)
        {
            // Fills the grid for the node text. The root name loads every parameter, the customer
            // group loads those with CustomFlag 1, and any other text is a group node whose
            // GroupNo is the part before 组. It also sets strGroupNo (ALL, Custom or the group
            // number), bCustomGroup and the base name for export files; the write, export and
            // custom-group code read these later.
            strExportExcelFilenName = GlobalVar.DeviceName;
            List<OlParameters> listTemp = new List<OlParameters>();
            bCustomGroup = false;
            // All four import and export buttons start enabled. They are disabled again below for
            // P00 and P01 on device type 0.
            btnImportExcel.Enabled = true;
            btnExportExcel.Enabled = true;
            btnInputPort.Enabled = true;
            btnOutputPort.Enabled = true;
            if (strGroupInfo == GlobalVar.DeviceName)
            {
                listTemp.AddRange(GlobalVar.ListAllOlParameters);//加载当前设备所有型号
                strGroupNo = "ALL";
            }
            else if (strGroupInfo == "客户自定义组")
            {
                // The Custom view shows every parameter with CustomFlag 1, across all groups.
                listTemp.AddRange(GlobalVar.ListAllOlParameters.FindAll(s => s.CustomFlag == 1));
                // Export names get _Customized for this group and _<GroupNo> for a group node,
                // after the device name.
                strExportExcelFilenName += "_Customized";
                bCustomGroup = true;
                strGroupNo = "Custom";
            }
            else
            {
                // Example: P02组 speed gives P02. If the text has no 组, strGroupNo keeps its
                // previous value and the filter uses that value.
                string[] strInfo = strGroupInfo.Split(new char[] { '组' });
                if (strInfo.Count() >= 2)
                {
                    strGroupNo = strInfo[0].Trim();
                }
                listTemp.AddRange(GlobalVar.ListAllOlParameters.FindAll(s => s.GroupNo == strGroupNo));
                strExportExcelFilenName = strExportExcelFilenName + "_" + strGroupNo;
                // For device type 0, groups P00 and P01 cannot be imported or exported.
                // btnWriteSelect_Click and btnWriteAll_Click also refuse bulk writes for them.
                if (GlobalVar.DeviceType == 0)
                {
                    if (strGroupNo == "P01" || strGroupNo == "P00")
                    {
                        this.btnImportExcel.Enabled = false;
                        this.btnInputPort.Enabled = false;
                        this.btnExportExcel.Enabled = false;
                        this.btnOutputPort.Enabled = false;
                    }
                }
            }
            try
            {
                // Clearing first removes the check box and button columns added on the previous
                // load. The indices used below then start again from the twelve DataTable columns.
                dgvSysParam.Columns.Clear();
                // The DataTable column order fixes the grid indices used throughout this form.
                // After the Select column is inserted at 0: PID is 1, PName 2, CurValue 3,
                // DefaultValue 4, Unit 5, Min 6, Max 7, Address 8, DataType 9, InputFlag 10,
                // WriteFlag 11 and Coefficient 12. The read and write buttons follow at 13 and 14.
                DataTable dt = new DataTable();
                dt.Columns.Add("PID", typeof(string));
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
                // Typed as float, so the coefficient text compared in the read paths comes from
                // float.ToString.
                dt.Columns.Add("Coefficient", typeof(float));
                // Values are copied from the shared list as they stand, including CurValue from
                // the last read or write. Option values are turned into descriptions later, in the
                // row loop.
                for (int i = 0; i < listTemp.Count; i++)
                {
                    string PId = listTemp[i].PId;
                    string PName = listTemp[i].PName;
                    string CurValue = listTemp[i].CurValue;
                    string DefaultValue = listTemp[i].DefaultValue;
                    string Unit = listTemp[i].Unit;
                    string Minimum = listTemp[i].Minimum;
                    string Maximun = listTemp[i].Maxmum;
                    ushort Address = listTemp[i].Address;
                    string DataType = listTemp[i].DataType;
                    int inputFlag = listTemp[i].InputFlag;
                    int WriteFlag = listTemp[i].WriteFlag;
                    float xs = listTemp[i].Coefficient;
                    dt.Rows.Add(PId, PName, CurValue, DefaultValue, Unit,
                        Minimum, Maximun, Address, DataType, inputFlag, WriteFlag,
                        xs
                        );
                }
                // An empty group skips all grid setup and only shows a message and writes a log
                // entry. bIsNotFisrtParams still becomes true at the end.
                if (dt.Rows.Count > 0)
                {
                    this.dgvSysParam.DataSource = dt;

                    // Header texts and widths are set before the extra columns are inserted, so
                    // these indices still refer to DataTable columns 0 to 11.
                    this.dgvSysParam.Columns[0].HeaderText = "参数编号";
                    this.dgvSysParam.Columns[0].Width = 100;
                    this.dgvSysParam.Columns[1].HeaderText = "参数名称";
                    this.dgvSysParam.Columns[1].Width = 290;
                    this.dgvSysParam.Columns[2].HeaderText = "参数值";
                    this.dgvSysParam.Columns[2].Width = 210;
                    this.dgvSysParam.Columns[3].HeaderText = "出厂值";
                    this.dgvSysParam.Columns[3].Width = 100;
                    this.dgvSysParam.Columns[4].HeaderText = "单位";
                    this.dgvSysParam.Columns[4].Width = 120;
                    this.dgvSysParam.Columns[5].HeaderText = "最小值";
                    this.dgvSysParam.Columns[5].Width = 110;
                    this.dgvSysParam.Columns[6].HeaderText = "最大值";
                    this.dgvSysParam.Columns[6].Width = 120;
                    this.dgvSysParam.Columns[7].HeaderText = "地址";
                    this.dgvSysParam.Columns[7].Width = 80;
                    this.dgvSysParam.Columns[8].HeaderText = "数值类型";
                    this.dgvSysParam.Columns[8].Width = 100;
                    this.dgvSysParam.Columns[9].HeaderText = "输入方式";
                    this.dgvSysParam.Columns[9].Width = 100;
                    this.dgvSysParam.Columns[10].HeaderText = "写入属性";
                    this.dgvSysParam.Columns[10].Width = 100;
                    this.dgvSysParam.Columns[11].HeaderText = "系数";
                    this.dgvSysParam.Columns[11].Width = 100;


                    // Inserting at 0 shifts every data column one place to the right. This is the
                    // only editable column besides the two button columns and the value cell
                    // opened by a double-click.
                    DataGridViewCheckBoxColumn pCheckBoxColumn = new DataGridViewCheckBoxColumn();
                    pCheckBoxColumn.Name = "Select";
                    pCheckBoxColumn.HeaderText = "选择";
                    pCheckBoxColumn.Width = 50;
                    this.dgvSysParam.Columns.Insert(0, pCheckBoxColumn);


                    //操作按钮
                    DataGridViewButtonColumn BtnEditRead = new DataGridViewButtonColumn();
                    BtnEditRead.Name = "BtnEditRead";
                    BtnEditRead.HeaderText = "读操作";
                    BtnEditRead.Text = "读 取";
                    BtnEditRead.Width = 100;
                    BtnEditRead.FlatStyle = FlatStyle.Popup;
                    // The read button shows its column text in every row.
                    BtnEditRead.UseColumnTextForButtonValue = true; //使单元格使用按钮文本 
                    // Index 13 falls right after Coefficient, the last data column; the write
                    // column follows at 14.
                    this.dgvSysParam.Columns.Insert(13, BtnEditRead);

                    DataGridViewButtonColumn BtnEditWrite = new DataGridViewButtonColumn();
                    BtnEditWrite.Name = "BtnEditWrite";
                    BtnEditWrite.HeaderText = "写操作";
                    BtnEditWrite.Text = "写 入";
                    BtnEditWrite.Width = 100;
                    BtnEditWrite.FlatStyle = FlatStyle.Popup;
                    // Turned off so each write cell can show its own value. NullValue supplies the
                    // caption for cells with no value, and rows with WriteFlag 1 get an empty
                    // string, so no caption appears there.
                    BtnEditWrite.UseColumnTextForButtonValue = false;
                    BtnEditWrite.DefaultCellStyle.NullValue = "写 入";

                    this.dgvSysParam.Columns.Insert(14, BtnEditWrite);

                    // Hides Address, DataType, InputFlag, WriteFlag and Coefficient. The handlers
                    // still read them by name.
                    this.dgvSysParam.Columns[8].Visible = false;
                    this.dgvSysParam.Columns[9].Visible = false;
                    this.dgvSysParam.Columns[10].Visible = false;
                    this.dgvSysParam.Columns[11].Visible = false;
                    this.dgvSysParam.Columns[12].Visible = false;

                    this.dgvSysParam.Columns[0].ReadOnly = false;
                    this.dgvSysParam.Columns[1].ReadOnly = true;
                    this.dgvSysParam.Columns[2].ReadOnly = true;
                    // The value column is read-only by default. dgvSysParam_CellMouseDoubleClick
                    // unlocks it for one cell, and dgvSysParam_CellEndEdit locks it again.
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
                    this.dgvSysParam.Columns[13].ReadOnly = false;
                    this.dgvSysParam.Columns[14].ReadOnly = false;
                    if (Type.GetType("Mono.Runtime") != null) //Mono不允许编辑只读列中的单元格：改为逐个单元格只读
                    {
                        this.dgvSysParam.Columns[3].ReadOnly = false;
                        foreach (DataGridViewRow row in this.dgvSysParam.Rows) row.Cells[3].ReadOnly = true;
                    }

                    this.dgvSysParam.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    this.dgvSysParam.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    this.dgvSysParam.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    this.dgvSysParam.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    this.dgvSysParam.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    this.dgvSysParam.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    this.dgvSysParam.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    //禁止排序
                    for (int i = 0; i < dgvSysParam.Columns.Count; i++)
                    {
                        // Sorting stays off. RowNo in GetSelectOlParameters and the slots of
                        // listResultFlag store each row's position when the rows are collected,
                        // and a re-sort would no longer match those positions.
                        dgvSysParam.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    // Counts rows whose shared entry has SelectFlag 1. Ticks therefore survive
                    // switching between groups and are shown again here.
                    int checkedNum = 0;
                    //处理后续设置
                    for (int i = 0; i < dgvSysParam.Rows.Count; i++)
                    {
                        // Cells[1] is PId after the Select column is inserted.
                        string PId = dgvSysParam.Rows[i].Cells[1].Value.ToString();
                        OlParameters temp = GlobalVar.ListAllOlParameters.Find(s => s.PId == PId);
                        if (temp != null)
                        {
                            if (temp.SelectFlag == 1)
                            {
                                dgvSysParam.Rows[i].Cells["Select"].Value = true;
                                dgvSysParam.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.LightSteelBlue;
                                checkedNum++;
                            }
                        }

                        // Option parameters (InputFlag in Cells[10] equal to 1) show the
                        // description of their stored raw value. An empty value, or a value with
                        // no matching option, stays as raw text.
                        string strValue = dgvSysParam.Rows[i].Cells[3].Value.ToString();
                        if (!string.IsNullOrEmpty(strValue)
                            && Convert.ToInt32(dgvSysParam.Rows[i].Cells[10].Value.ToString()) == 1)
                        {
                            OlSelects model = GlobalVar.ListAllOlSelects.FindAll(s => s.PId == PId).Find(s => s.SValue == strValue);
                            if (model != null)
                            {
                                string strDescription = model.Description;
                                dgvSysParam.Rows[i].Cells[3].Value = strDescription;
                            }
                        }
                        // The value column starts pale goldenrod for every row.
                        dgvSysParam.Rows[i].Cells[3].Style.BackColor = Color.PaleGoldenrod;
                        //读取按钮
                        dgvSysParam.Rows[i].Cells["BtnEditRead"].Style.ForeColor = Color.Black;
                        // Read buttons are always pale turquoise. Only the look of the write
                        // button depends on WriteFlag.
                        dgvSysParam.Rows[i].Cells["BtnEditRead"].Style.BackColor = Color.PaleTurquoise;
                        //写入按钮
                        dgvSysParam.Rows[i].Cells["BtnEditWrite"].Style.ForeColor = Color.Black;
                        if (Type.GetType("Mono.Runtime") != null) dgvSysParam.Rows[i].Cells["BtnEditWrite"].Value = BtnEditWrite.DefaultCellStyle.NullValue; //Mono的按钮单元格不画NullValue
                        // WriteFlag is in Cells[11]. Value 1 means read-only (white, empty
                        // caption, clicks ignored). Value 2 needs a login before writing (light
                        // grey). Any other value means writable (pale turquoise).
                        if (Convert.ToInt32(dgvSysParam.Rows[i].Cells[11].Value.ToString()) == 1)//只读属性
                        {
                            dgvSysParam.Rows[i].Cells["BtnEditWrite"].Style.BackColor = Color.White;
                            dgvSysParam.Rows[i].Cells["BtnEditWrite"].ToolTipText = "只读参数";
                            dgvSysParam.Rows[i].Cells["BtnEditWrite"].Value = "";
                        }
                        else if (Convert.ToInt32(dgvSysParam.Rows[i].Cells[11].Value.ToString()) == 2)
                        {
                            dgvSysParam.Rows[i].Cells["BtnEditWrite"].Style.BackColor = Color.LightGray;
                            dgvSysParam.Rows[i].Cells["BtnEditWrite"].ToolTipText = "管理员登录可写";

                        }
                        else
                        {
                            dgvSysParam.Rows[i].Cells["BtnEditWrite"].Style.BackColor = Color.PaleTurquoise;
                            dgvSysParam.Rows[i].Cells["BtnEditWrite"].ToolTipText = "可写入参数";
                        }
                    }
                    // The label and the select-all box follow the ticked count. With every row
                    // ticked the box shows checked with the 反选 caption; otherwise it is unchecked
                    // with 全选.
                    this.lblCount.Text = "共" + (dgvSysParam.Rows.Count).ToString() + "条参数（已选择其中" + checkedNum + "条） ";
                    if (checkedNum == dgvSysParam.Rows.Count)
                    {
                        cbAllselect.Checked = true;
                        cbAllselect.Text = "反选";
                    }
                    else
                    {
                        cbAllselect.Checked = false;
                        cbAllselect.Text = "全选";
                    }

                    // Values are coloured against their range and default on every load except the
                    // first after the form opens. The task only posts the work of SetCurValueColor
                    // back with BeginInvoke, so it runs after this method has finished setting up
                    // the grid.
                    if (bIsNotFisrtParams)
                    {
                        Task.Factory.StartNew(() => { SetCurValueColor(); });
                    }
                }
                else
                {
                    MessageBoxHelper.ShowTopMost("无此分组参数！", "提示", MessageBoxButtons.OK,
                                                        MessageBoxIcon.Asterisk);
                    MyLog.WriteToLogList(string.Format("无此分组参数{0}!", strGroupInfo));
                }
            }
            catch { }
            // Set even when the load fails or the group is empty.
            bIsNotFisrtParams = true;
        }


        #endregion 初始化

        /// <summary>
        /// True while the customer group is shown. Only in that case does btnCustomGroup_Click
        /// reload the grid after the custom-group dialog closes.
        /// </summary>
        bool bCustomGroup = false;
        bool bIsNotFisrtParams = false;//第一次显示参数项 不需设置串口参数CurValue Backcolor
        /// <summary>
        /// ReadParams and WriteParams clear this while their task runs, so selecting a tree node
        /// cannot reload the grid under the rows being updated. It is set back when the task ends.
        /// </summary>
        bool bTreeEnbale = true;
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (!bTreeEnbale)
            {
                return;
            }
            TreeNode treeNode = e.Node;
            if (treeNode != null)
            {
                // The node text itself is the key. LoadGroupParamsData tells root, custom and
                // group nodes apart by it.
                LoadGroupParamsData(treeNode.Text);
            }
        }


        #region  参数编辑按钮操作

        /// <summary>
        /// 检查数据
        /// </summary>
        /// <param name="RowIndex"></param>
        /// <param name="strPid"></param>
        /// <param name="strValue"></param>
        /// <returns></returns>
        private bool CheckDgvSysParamValues(int RowIndex, string strPid, out string strValue)
        {
            // Validates the value typed in the CurValue cell of one row and returns it through
            // strValue, in the form to be written. For an option parameter the shown description
            // becomes its SValue, and text that matches no description is passed on unchanged.
            // Each failure logs, shows a message and returns false: empty, not a number, or
            // outside the row's Min..Max. Example: with Min 0 and Max 100, typing 150 fails with
            // the out-of-range message.
            strValue = this.dgvSysParam.Rows[RowIndex].Cells["CurValue"].Value.ToString().Trim();
            // A copy is needed because an out parameter cannot be used inside the lambda below.
            string strV = strValue;
            if (Convert.ToInt32(this.dgvSysParam.Rows[RowIndex].Cells["InputFlag"].Value.ToString().Trim()) == 1)
            {
                OlSelects select = GlobalVar.ListAllOlSelects.FindAll(s => s.PId == strPid).Find(s => s.Description == strV);
                if (select != null) //选项值存在
                {
                    strValue = select.SValue;
                }
            }

            if (string.IsNullOrEmpty(strValue))
            {
                MyLog.WriteToLogList("设置参数值错误不能为空！");
                MessageBoxHelper.ShowTopMost("设置参数值不能为空！", "错误", MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
                return false;
            }
            double value_Cur = 0;
            try
            {
                value_Cur = Convert.ToDouble(strValue);
            }
            catch
            {
                MyLog.WriteToLogList("设置参数值数字类型错误！");
                MessageBoxHelper.ShowTopMost("设置参数值数字类型错误！", "错误", MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
                return false;
            }
            // Min and Max are read from the grid cells, which hold the same strings as the shared
            // list.
            double value_Min = Convert.ToDouble(this.dgvSysParam.Rows[RowIndex].Cells["Min"].Value.ToString());
            double value_Max = Convert.ToDouble(this.dgvSysParam.Rows[RowIndex].Cells["Max"].Value.ToString());
            if (value_Cur < value_Min || value_Cur > value_Max)
            {
                MyLog.WriteToLogList("错误信息:设定值超出范围!");
                MessageBoxHelper.ShowTopMost("设定值超出范围!", "错误", MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Handles clicks on the Select, BtnEditRead and BtnEditWrite columns. Clicks on other
        /// columns do nothing here.
        /// </summary>
        private void dgvSysParam_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvSysParam.Rows.Count > 0)
            {
                if (e.RowIndex >= 0)
                {
                    // Columns are compared as objects, so this works whatever index the Select
                    // column has.
                    if (dgvSysParam.Columns[e.ColumnIndex] == this.dgvSysParam.Columns["Select"])
                    {
                        string PId = dgvSysParam.Rows[e.RowIndex].Cells["PId"].Value.ToString();
                        // EditedFormattedValue gives the check state after this click, before the
                        // grid commits it to Value.
                        if (Convert.ToBoolean(dgvSysParam.Rows[e.RowIndex].Cells["Select"].EditedFormattedValue))
                        {
                            this.dgvSysParam.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.LightSteelBlue;

                            // Setting SelectFlag on the shared entry keeps the tick when another
                            // group is shown and this one is shown again.
                            OlParameters temp = GlobalVar.ListAllOlParameters.Find(s => s.PId == PId);
                            temp.SelectFlag = 1;
                        }
                        else
                        {
                            this.dgvSysParam.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.White;

                            OlParameters temp = GlobalVar.ListAllOlParameters.Find(s => s.PId == PId);
                            temp.SelectFlag = 0;
                        }
                        // The count is rebuilt from all rows so that the label and the select-all
                        // box match the grid.
                        int selecnum = 0;
                        for (int i = 0; i < dgvSysParam.Rows.Count; i++)
                        {
                            if (Convert.ToBoolean(dgvSysParam.Rows[i].Cells["Select"].EditedFormattedValue))
                            {
                                selecnum++;
                            }
                        }
                        this.lblCount.Text = "共" + dgvSysParam.Rows.Count.ToString() + "条参数（已选择其中" + selecnum.ToString() + "条）";
                        if (selecnum == dgvSysParam.Rows.Count)
                        {
                            cbAllselect.Checked = true;
                            cbAllselect.Text = "反选";
                        }
                        else
                        {
                            cbAllselect.Checked = false;
                            cbAllselect.Text = "全选";
                        }
                    }
                    else if (this.dgvSysParam.Columns[e.ColumnIndex] == this.dgvSysParam.Columns["BtnEditRead"])
                    {
                        // Single read of one parameter. 32-bit types need two registers; every
                        // other type needs one.
                        if (GlobalVar.bDeviceConnect)
                        {
                            // All row values are copied before the task starts. The task then uses
                            // only these locals and e.RowIndex.
                            string pnNo = this.dgvSysParam.Rows[e.RowIndex].Cells["PId"].Value.ToString();
                            ushort addr = Convert.ToUInt16(dgvSysParam.Rows[e.RowIndex].Cells["Address"].Value.ToString());
                            string datatype = dgvSysParam.Rows[e.RowIndex].Cells["DataType"].Value.ToString();
                            int inputType = Convert.ToInt32(dgvSysParam.Rows[e.RowIndex].Cells["InputFlag"].Value.ToString());
                            string strCoeff = dgvSysParam.Rows[e.RowIndex].Cells["Coefficient"].Value.ToString();
                            float xs = float.Parse(strCoeff);
                            ushort num = 1;
                            if (datatype == "int32" || datatype == "uint32")
                            {
                                num = 2;
                            }

                            // Runs off the UI thread so the Modbus call does not block it. Grid
                            // updates go back through Invoke.
                            Task.Factory.StartNew(() =>
                            {
                                // While GlobalVar.iOsciStatus is 2 the read is only queued. The
                                // reply is handled later in OnParametersEditDataEvent, and nothing
                                // is shown here.
                                if (GlobalVar.iOsciStatus == 2)
                                {
                                    AddModbusData mddd = default(AddModbusData);
                                    mddd.type = 1;
                                    mddd.cmdCode = 0x03;
                                    mddd.addrReg = addr;
                                    mddd.countReg = num;
                                    mddd.uDatasL = 0;
                                    mddd.uDatasH = 0;
                                    // The same lock is taken around every add to the shared queue
                                    // in this form.
                                    lock (GlobalVar.lockListAdd)
                                    {
                                        GlobalVar.listAddModbusDatas.Add(mddd);
                                    }
                                }
                                else
                                {
                                    // Otherwise the registers are read directly with function
                                    // 0x03. A null result counts as a failure.
                                    ushort[] uValues = ModbusCtrl.Instance.ReadDatasRegisters(0x03, addr, num);
                                    long curValue = 0;
                                    if (uValues != null)
                                    {
                                        if (datatype == "uint16")
                                        {
                                            curValue = uValues[0];
                                        }
                                        else if (datatype == "int16")
                                        {
                                            curValue = (short)uValues[0];
                                        }
                                        else if (datatype == "uint32")
                                        {
                                            // The word order follows GlobalVar.bFirstHData32, as
                                            // in OnParametersEditDataEvent. With it set, registers
                                            // 0x0001 and 0x86A0 give 100000.
                                            uint dataValue = 0;
                                            if (GlobalVar.bFirstHData32)
                                            {
                                                dataValue = (uint)uValues[0] << 16 | uValues[1];
                                            }
                                            else
                                            {
                                                dataValue = ((uint)uValues[1]) << 16 | uValues[0];
                                            }
                                            curValue = dataValue;
                                        }
                                        else if (datatype == "int32")
                                        {
                                            int data = 0;
                                            if (GlobalVar.bFirstHData32)
                                            {
                                                // uValues[0] is promoted to int before the shift, so
                                                // a high word of 0x8000 or more gives a negative
                                                // result.
                                                data = uValues[0] << 16 | uValues[1];
                                            }
                                            else
                                            {
                                                data = uValues[1] << 16 | uValues[0];
                                            }
                                            curValue = data;
                                        }
                                        // Invoke waits for the UI update, so the message box
                                        // appears on the UI thread before the task ends.
                                        this.Invoke(new Action(() =>
                                        {
                                            OlParameters model = GlobalVar.ListAllOlParameters.Find((s) => { return s.Address == addr; });
                                            double dCur = 0;
                                            string strDValue = "";
                                            // Same coefficient scaling as in
                                            // OnParametersEditDataEvent. Example: 300 at 0.1 gives
                                            // 30.0.
                                            if (strCoeff == "1")
                                            {
                                                dCur = curValue;
                                                dCur = Math.Round(dCur, 0);
                                                strDValue = dCur.ToString();
                                            }
                                            else if (strCoeff == "0.1")
                                            {
                                                dCur = curValue * 0.1;
                                                dCur = Math.Round(dCur, 1);
                                                strDValue = dCur.ToString("f1");
                                            }
                                            else if (strCoeff == "0.01")
                                            {
                                                dCur = curValue * 0.01;
                                                dCur = Math.Round(dCur, 2);
                                                strDValue = dCur.ToString("f2");
                                            }
                                            else if (strCoeff == "0.001")
                                            {
                                                dCur = curValue * 0.001;
                                                dCur = Math.Round(dCur, 3);
                                                strDValue = dCur.ToString("f3");
                                            }
                                            else if (strCoeff == "0.0001")
                                            {
                                                dCur = curValue * 0.0001;
                                                dCur = Math.Round(dCur, 4);
                                                strDValue = dCur.ToString("f4");
                                            }
                                            else
                                            {
                                                dCur = curValue * xs;
                                                strDValue = dCur.ToString();
                                            }
                                            bool bIsNull = false;
                                            // Option handling matches OnParametersEditDataEvent. A
                                            // combo cell takes the raw value and a text cell the
                                            // description. An undefined value becomes red text and
                                            // skips range colouring.
                                            if (inputType == 1)
                                            {
                                                if (dgvSysParam.Rows[e.RowIndex].Cells["CurValue"] is DataGridViewComboBoxCell)
                                                {
                                                    OlSelects select = GlobalVar.ListAllOlSelects.FindAll(s => s.PId == pnNo).Find(s => s.SValue == strDValue);
                                                    if (select != null) //选项值存在
                                                    {
                                                        dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Value = strDValue;
                                                    }
                                                    else
                                                    {
                                                        //错误，选项值未定义
                                                        dgvSysParam.Rows[e.RowIndex].Cells["CurValue"] = new DataGridViewTextBoxCell();
                                                        dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Value = strDValue;
                                                        dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.ForeColor = Color.Red;
                                                        bIsNull = true;
                                                    }
                                                }
                                                else
                                                {
                                                    OlSelects select = GlobalVar.ListAllOlSelects.FindAll(s => s.PId == pnNo).Find(s => s.SValue == strDValue);
                                                    if (select != null) //选项值存在
                                                    {
                                                        dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Value = select.Description;
                                                    }
                                                    else
                                                    {
                                                        //错误，选项值未定义
                                                        dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Value = strDValue;
                                                        dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.ForeColor = Color.Red;
                                                        bIsNull = true;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Value = strDValue;
                                            }
                                            // The cell is marked pale goldenrod as freshly read,
                                            // whatever the result of the option lookup.
                                            dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.BackColor = Color.PaleGoldenrod;
                                            // The shared entry found by address gets the new
                                            // value. Range and default colouring then follow the
                                            // rule used across this form.
                                            if (model != null)
                                            {
                                                model.CurValue = strDValue;
                                                double dMinimum = Convert.ToDouble(model.Minimum);
                                                double dMaximun = Convert.ToDouble(model.Maxmum);
                                                if (!bIsNull)
                                                {
                                                    if (dCur < dMinimum || dCur > dMaximun)
                                                    {
                                                        dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.ForeColor = Color.Red;
                                                    }
                                                    else
                                                    {
                                                        try
                                                        {
                                                            double dDefautlt = Convert.ToDouble(model.DefaultValue);
                                                            if (dCur != dDefautlt)
                                                            {
                                                                dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.ForeColor = Color.Blue;
                                                            }
                                                            else
                                                            {
                                                                dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.ForeColor = Color.Black;
                                                            }

                                                        }
                                                        catch
                                                        {
                                                            dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.ForeColor = Color.Black;
                                                        }

                                                    }
                                                }
                                            }

                                            // The log line is written only when
                                            // GlobalVar.bDebugLog is set, while the message box
                                            // always appears.
                                            if (GlobalVar.bDebugLog)
                                            {
                                                MyLog.WriteToLogList("读取" + pnNo + "参数值为：" + strDValue);
                                            }
                                            MessageBoxHelper.ShowTopMost("读取" + pnNo + "参数值为：" + strDValue, "读取成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }));
                                    }
                                    else
                                    {
                                        // A failed read marks the cell light coral and tells the
                                        // user. The cell keeps its previous text.
                                        this.Invoke(new Action(() =>
                                        {
                                            dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.BackColor = Color.LightCoral;
                                            MyLog.WriteToLogList("读取" + pnNo + "参数值失败!");
                                            MessageBoxHelper.ShowTopMost("读取" + pnNo + "参数值失败!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }));
                                    }
                                }

                            });
                        }
                        else
                        {
                            MyLog.WriteToLogList("设备串口未连接成功，读取参数失败！");
                            MessageBoxHelper.ShowTopMost("设备串口未连接成功，读取参数失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else if (this.dgvSysParam.Columns[e.ColumnIndex] == this.dgvSysParam.Columns["BtnEditWrite"])
                    {
                        // WriteFlag in Cells[11] equal to 1 marks a read-only parameter, so the
                        // click is ignored without a message.
                        int iWrite = Convert.ToInt32(dgvSysParam.Rows[e.RowIndex].Cells[11].Value.ToString());
                        if (iWrite == 1)
                        {
                            return;
                        }
                        if (GlobalVar.bDeviceConnect)
                        {
                            // WriteFlag 2 needs a login, and a cancelled login dialog stops the
                            // write. When the dialog returns OK, this click goes on whatever
                            // GlobalVar.bLogined holds afterwards.
                            if (iWrite == 2 
                                && !GlobalVar.bLogined)
                            {
                                frmLogin frm = new frmLogin();
                                frm.TopMost = true;
                                if (frm.ShowDialog() != DialogResult.OK)
                                {
                                    return;
                                }
                            }
                            string pnNo = this.dgvSysParam.Rows[e.RowIndex].Cells["PId"].Value.ToString();
                            // Overwritten by CheckDgvSysParamValues through its out parameter. For
                            // option parameters it becomes the SValue.
                            string strValue = dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Value.ToString();
                            // On failure the user has already seen a message, and the cell only
                            // turns light coral.
                            if (CheckDgvSysParamValues(e.RowIndex, pnNo, out strValue))
                            {
                                double dValue = Convert.ToDouble(strValue);
                                ushort addr = Convert.ToUInt16(dgvSysParam.Rows[e.RowIndex].Cells["Address"].Value.ToString());
                                string datatype = dgvSysParam.Rows[e.RowIndex].Cells["DataType"].Value.ToString();
                                // All row values are taken on the UI thread before the task
                                // starts.
                                float xs = float.Parse(dgvSysParam.Rows[e.RowIndex].Cells["Coefficient"].Value.ToString());
                                Task.Factory.StartNew(() =>
                                {
                                    // Queued write. The value is scaled to register units by
                                    // dividing by the coefficient, then split into uL and uH for
                                    // the AddModbusData entry. The reply arrives in
                                    // OnParametersEditDataEvent.
                                    if (GlobalVar.iOsciStatus == 2)
                                    {
                                        ushort num = 1;
                                        ushort uL = 0;
                                        ushort uH = 0;
                                        if (datatype == "uint16")
                                        {
                                            num = 1;
                                            // Example: 12.34 at coefficient 0.01 gives about 1234.
                                            // Convert rounds to the nearest integer and throws
                                            // OverflowException outside 0..65535.
                                            uL = Convert.ToUInt16(dValue * (1 / xs));
                                        }
                                        else if (datatype == "int16")
                                        {
                                            num = 1;
                                            // Converted to short first, then reinterpreted as
                                            // ushort, so -100 becomes 0xFF9C.
                                            uL = (ushort)(Convert.ToInt16(dValue * (1 / xs)));
                                        }
                                        else if (datatype == "uint32")
                                        {
                                            num = 2;
                                            uint temp = Convert.ToUInt32(dValue * (1 / xs));
                                            // With bFirstHData32 set, uH carries the high 16 bits
                                            // and uL the low 16 bits; otherwise they swap.
                                            // Example: 100000 = 0x000186A0 gives uH 0x0001 and uL
                                            // 0x86A0.
                                            if (GlobalVar.bFirstHData32)
                                            {
                                                uH = (ushort)(temp >> 16);
                                                uL = (ushort)(temp & 0xFFFF);
                                            }
                                            else
                                            {
                                                uH = (ushort)(temp & 0xFFFF);
                                                uL = (ushort)(temp >> 16);
                                            }
                                        }
                                        else if (datatype == "int32")
                                        {
                                            num = 2;
                                            uint temp = (uint)(Convert.ToInt32(dValue * (1 / xs)));
                                            if (GlobalVar.bFirstHData32)
                                            {
                                                uH = (ushort)(temp >> 16);
                                                uL = (ushort)(temp & 0xFFFF);
                                            }
                                            else
                                            {
                                                uH = (ushort)(temp & 0xFFFF);
                                                uL = (ushort)(temp >> 16);
                                            }
                                        }
                                        //写
                                        AddModbusData mddd = default(AddModbusData);
                                        mddd.type = 1;
                                        // One register uses write-single (0x06); two registers use
                                        // write-multiple (0x10).
                                        if (num == 1)
                                        {
                                            mddd.cmdCode = 0x06;
                                        }
                                        else
                                        {
                                            mddd.cmdCode = 0x10;
                                        }
                                        mddd.addrReg = addr;
                                        mddd.countReg = num;
                                        mddd.uDatasL = uL;
                                        mddd.uDatasH = uH;

                                        lock (GlobalVar.lockListAdd)
                                        {
                                            GlobalVar.listAddModbusDatas.Add(mddd);
                                        }
                                        // The shared value is updated when the request is queued,
                                        // before the device replies.
                                        GlobalVar.ListAllOlParameters.Find(s => s.Address == addr).CurValue = strValue;
                                    }
                                    else
                                    {
                                        // Direct write. 16-bit types go out with
                                        // WriteDataOneRegister. 32-bit types go out with
                                        // WriteDataRegisters as two words, ordered by
                                        // GlobalVar.bFirstHData32.
                                        if (datatype == "uint16")
                                        {
                                            ushort uValue = Convert.ToUInt16(dValue * (1 / xs));
                                            if (ModbusCtrl.Instance.WriteDataOneRegister(addr,
                                                uValue))
                                            {
                                                // Only this uint16 branch tracks the Hz coefficient
                                                // parameter. For device type 1, a successful write
                                                // of 1 or 2 to AddrVFDHzCoeff sets
                                                // GlobalVar.VFD_P022_HZ and rescales every Hz
                                                // parameter, in any letter case, to 0.1 or 0.01. The
                                                // new value is then passed to EventsFuns.
                                                if (GlobalVar.DeviceType == 1)
                                                {
                                                    if (addr == GlobalVar.paramsAddr.AddrVFDHzCoeff)
                                                    {
                                                        if (uValue == 0x01 || uValue == 0x02)
                                                        {
                                                            if (GlobalVar.VFD_P022_HZ != uValue)
                                                            {
                                                                GlobalVar.VFD_P022_HZ = uValue;

                                                                for (int i = 0; i < GlobalVar.ListAllOlParameters.Count; i++)
                                                                {
                                                                    if (GlobalVar.ListAllOlParameters[i].Unit.ToUpper() =="HZ")
                                                                    {
                                                                        GlobalVar.ListAllOlParameters[i].Coefficient = GlobalVar.VFD_P022_HZ == 1 ? 0.1f : 0.01f;
                                                                    }
                                                                }

                                                                EventsFuns.UpdateVFDHZCoeffEventHandler(GlobalVar.VFD_P022_HZ);
                                                            }
                                                        }
                                                    }
                                                }

                                                // On success the shared value is updated and the
                                                // cell is marked light green. Invoke keeps the
                                                // message box on the UI thread.
                                                this.Invoke(new Action(() =>
                                                {
                                                    GlobalVar.ListAllOlParameters.Find(s => s.Address == addr).CurValue = strValue;
                                                    dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.BackColor = Color.LightGreen;
                                                    MyLog.WriteToLogList("写入" + pnNo + "参数值" + strValue.ToString() + "成功！");
                                                    MessageBoxHelper.ShowTopMost("写入" + pnNo + "参数值" + strValue.ToString() + "成功！", "成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                }));
                                            }
                                            else
                                            {
                                                this.Invoke(new Action(() =>
                                                {
                                                    dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.BackColor = Color.LightCoral;
                                                    MyLog.WriteToLogList("写入" + pnNo + "参数值" + strValue.ToString() + "失败！");
                                                    MessageBoxHelper.ShowTopMost("写入" + pnNo + "参数值" + strValue.ToString() + "失败！", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }));
                                            }
                                        }
                                        else if (datatype == "int16")
                                        {
                                            ushort uValue = (ushort)(Convert.ToInt16(dValue * (1 / xs)));
                                            if (ModbusCtrl.Instance.WriteDataOneRegister(addr, uValue))
                                            {
                                               
                                                this.Invoke(new Action(() =>
                                                {
                                                    GlobalVar.ListAllOlParameters.Find(s => s.Address == addr).CurValue = strValue;
                                                    dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.BackColor = Color.LightGreen;
                                                    MyLog.WriteToLogList("写入" + pnNo + "参数值" + strValue.ToString() + "成功！");
                                                    MessageBoxHelper.ShowTopMost("写入" + pnNo + "参数值" + strValue.ToString() + "成功！", "成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                }));
                                            }
                                            else
                                            {
                                                this.Invoke(new Action(() =>
                                                {
                                                    dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.BackColor = Color.LightCoral;
                                                    MyLog.WriteToLogList("写入" + pnNo + "参数值" + strValue.ToString() + "失败！");
                                                    MessageBoxHelper.ShowTopMost("写入" + pnNo + "参数值" + strValue.ToString() + "失败！", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }));
                                            }
                                        }
                                        else if (datatype == "uint32")
                                        {
                                            // Example: 100000 at coefficient 1 becomes the words
                                            // 0x0001, 0x86A0 with bFirstHData32 set, or 0x86A0,
                                            // 0x0001 without it.
                                            uint uValue = Convert.ToUInt32(dValue * (1 / xs));
                                            ushort[] uValues = new ushort[2];
                                            if (GlobalVar.bFirstHData32)
                                            {
                                                uValues[0] = (ushort)(uValue >> 16);
                                                uValues[1] = (ushort)(uValue & 0xFFFF);
                                            }
                                            else
                                            {
                                                uValues[0] = (ushort)(uValue & 0xFFFF);
                                                uValues[1] = (ushort)(uValue >> 16);
                                            }
                                            if (ModbusCtrl.Instance.WriteDataRegisters(addr, uValues))
                                            {
                                                this.BeginInvoke(new Action(() =>
                                                {
                                                    GlobalVar.ListAllOlParameters.Find(s => s.Address == addr).CurValue = strValue;
                                                    dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.BackColor = Color.LightGreen;
                                                }));
                                                MyLog.WriteToLogList("写入" + pnNo + "参数值" + strValue.ToString() + "成功！");
                                                MessageBoxHelper.ShowTopMost("写入" + pnNo + "参数值" + strValue.ToString() + "成功！", "成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            }
                                            else
                                            {
                                                this.Invoke(new Action(() =>
                                                {
                                                    dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.BackColor = Color.LightCoral;
                                                    MyLog.WriteToLogList("写入" + pnNo + "参数值" + strValue.ToString() + "失败！");
                                                    MessageBoxHelper.ShowTopMost("写入" + pnNo + "参数值" + strValue.ToString() + "失败！", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }));
                                            }
                                        }
                                        else if (datatype == "int32")
                                        {
                                            // Converted to int first, then its bits are taken as
                                            // uint. -2 becomes 0xFFFFFFFE and is sent as 0xFFFF,
                                            // 0xFFFE with bFirstHData32 set.
                                            uint uValue = (uint)(Convert.ToInt32(dValue * (1 / xs)));
                                            ushort[] uValues = new ushort[2];
                                            if (GlobalVar.bFirstHData32)
                                            {
                                                uValues[0] = (ushort)(uValue >> 16);
                                                uValues[1] = (ushort)(uValue & 0xFFFF);
                                            }
                                            else
                                            {
                                                uValues[0] = (ushort)(uValue & 0xFFFF);
                                                uValues[1] = (ushort)(uValue >> 16);
                                            }
                                            if (ModbusCtrl.Instance.WriteDataRegisters(addr, uValues))
                                            {
                                                this.Invoke(new Action(() =>
                                                {
                                                    GlobalVar.ListAllOlParameters.Find(s => s.Address == addr).CurValue = strValue;
                                                    dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.BackColor = Color.LightGreen;
                                                    MyLog.WriteToLogList("写入" + pnNo + "参数值" + strValue.ToString() + "成功！");
                                                    MessageBoxHelper.ShowTopMost("写入" + pnNo + "参数值" + strValue.ToString() + "成功！", "成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                }));
                                            }
                                            else
                                            {
                                                this.Invoke(new Action(() =>
                                                {
                                                    dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.BackColor = Color.LightCoral;
                                                    MyLog.WriteToLogList("写入" + pnNo + "参数值" + strValue.ToString() + "失败！");
                                                    MessageBoxHelper.ShowTopMost("写入" + pnNo + "参数值" + strValue.ToString() + "失败！", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }));
                                            }
                                        }
                                    }

                                });
                            }
                            else
                            {
                                // A value that fails validation is not sent, and the cell turns
                                // light coral.
                                dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.BackColor = Color.LightCoral;
                            }
                        }
                        else
                        {
                            MyLog.WriteToLogList("设备串口未连接成功，写入参数失败！");
                            MessageBoxHelper.ShowTopMost("设备串口未连接成功，写入参数失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }


        }

        /// <summary>
        /// 双击修改值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvSysParam_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Opens the value cell (column 3) of a writable row for editing on a double-click.
            // Option parameters get a combo box cell listing their options in ascending numeric
            // SValue. It is pre-set to the option whose description matches the shown text, or to
            // the first option when none matches. Rows with WriteFlag 1 stay read-only. Any
            // exception, such as a non-numeric SValue during ordering, is swallowed.
            try
            {
                if (dgvSysParam.Rows.Count > 0)
                {
                    if (e.RowIndex >= 0)
                    {
                        if (e.ColumnIndex == 3)
                        {
                            if (Convert.ToInt32(dgvSysParam.Rows[e.RowIndex].Cells["WriteFlag"].Value.ToString())
                                != 1)
                            {
                                string strValue = "";
                                // A null cell value is treated as empty text, which skips the
                                // pre-selection.
                                if (dgvSysParam.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                                {
                                    strValue = dgvSysParam.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                                }
                                if (Convert.ToInt32(dgvSysParam.Rows[e.RowIndex].Cells["InputFlag"].Value.ToString()) == 1)
                                {
                                    string PId = dgvSysParam.Rows[e.RowIndex].Cells["PId"].Value.ToString();
                                    DataGridViewComboBoxCell cb = new DataGridViewComboBoxCell();
                                    cb.Items.Clear();
                                    cb.FlatStyle = FlatStyle.Popup;
                                    cb.Style.BackColor = System.Drawing.Color.White;
                                    // Options are sorted by SValue as an integer, so 10 comes
                                    // after 9 rather than after 1.
                                    List<OlSelects> listSelect = GlobalVar.ListAllOlSelects.FindAll(s => s.PId == PId).OrderBy(s=> Convert.ToInt32(s.SValue)).ToList();
                                    if (listSelect.Count > 0)
                                    {
                                        // The list binds SValue as the value and Description as
                                        // the text. The cell therefore stores the raw option value
                                        // while showing its name.
                                        DataTable sdt = new DataTable();
                                        sdt.Columns.Add("SValue", typeof(string));
                                        sdt.Columns.Add("Description", typeof(string));
                                        for (int i = 0; i < listSelect.Count; i++)
                                        {
                                            sdt.Rows.Add(Convert.ToInt32(listSelect[i].SValue), listSelect[i].Description);
                                        }
                                        cb.DataSource = sdt;
                                        cb.ValueMember = "SValue";
                                        cb.DisplayMember = "Description";
                                    }
                                    if (strValue.Length > 0)
                                    {
                                        OlSelects select = listSelect.Find(s => s.Description == strValue);
                                        if (select != null) //选项值存在
                                        {
                                            // The underlying cell also gets the raw SValue, so it
                                            // matches the combo value when the cell is swapped in
                                            // below.
                                            dgvSysParam.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = select.SValue;
                                            cb.Value = select.SValue;
                                        }
                                        else
                                        {
                                            if (listSelect.Count > 0)
                                            {
                                                dgvSysParam.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = listSelect[0].SValue;
                                            }
                                        }
                                    }
                                    if (Type.GetType("Mono.Runtime") != null) //Mono的组合框单元格不按ValueMember/DisplayMember换算：项和值都用选项名称
                                    {
                                        cb.DataSource = null;
                                        cb.Items.AddRange(listSelect.Select(s => s.Description).ToArray());
                                        OlSelects current = listSelect.Find(s => s.SValue == Convert.ToString(dgvSysParam.Rows[e.RowIndex].Cells[e.ColumnIndex].Value));
                                        if (current != null) dgvSysParam.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = current.Description; //Mono中单元格的值即绑定行的值
                                    }
                                    // Without options the cell stays a text cell, which is still
                                    // opened for free editing below.
                                    if (listSelect.Count > 0)
                                    {
                                        dgvSysParam.Rows[e.RowIndex].Cells[e.ColumnIndex] = cb;
                                        if (Type.GetType("Mono.Runtime") != null) //Mono的索引器为插入：移除原单元格；当前单元格仍是原单元格：改为新单元格，开始编辑
                                        {
                                            dgvSysParam.Rows[e.RowIndex].Cells.RemoveAt(e.ColumnIndex + 1);
                                            dgvSysParam.CurrentCell = cb;
                                        }
                                    }
                                }
                                // With EditOnEnter set on the grid, the unlocked cell can be
                                // edited right away. dgvSysParam_CellEndEdit locks it again.
                                dgvSysParam.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = false;
                            }
                        }
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// 结束编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvSysParam_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Ends editing of the value column. The cell becomes read-only again, and an option
            // combo box is swapped back to a text cell showing the chosen option's description.
            // The new value is held only in the grid; nothing is sent until a write button is
            // used.
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == 3)
                {

                    // When called from ProcessCmdKey on Esc, the cell is still in edit mode, so
                    // the pending edit is cancelled before editing ends.
                    if (dgvSysParam.IsCurrentCellInEditMode)
                    {
                        dgvSysParam.CancelEdit();
                    }
                    dgvSysParam.EndEdit();
                    dgvSysParam.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = true;
                    try
                    {
                        // The swap is posted with BeginInvoke so the cell is replaced after the
                        // grid has finished its own end-edit handling for this event.
                        this.BeginInvoke(new Action(() =>
                        {
                            if (dgvSysParam.Rows[e.RowIndex].Cells["CurValue"] is DataGridViewComboBoxCell)
                            {
                                string PId = dgvSysParam.Rows[e.RowIndex].Cells["PId"].Value.ToString();
                                string strValue = dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Value.ToString().Trim();
                                OlSelects select = GlobalVar.ListAllOlSelects.FindAll(s => s.PId == PId).Find(s => s.SValue == strValue || Type.GetType("Mono.Runtime") != null && s.Description == strValue); //Mono提交的是选项名称
                                // If the committed value matches no option, the combo cell stays
                                // in place, now read-only.
                                if (select != null) //选项值存在
                                {
                                    dgvSysParam.Rows[e.RowIndex].Cells["CurValue"] = new DataGridViewTextBoxCell();
                                    if (Type.GetType("Mono.Runtime") != null) //Mono的索引器为插入：移除原单元格；该列不是只读：新单元格设为只读
                                    {
                                        dgvSysParam.Rows[e.RowIndex].Cells.RemoveAt(e.ColumnIndex + 1);
                                        dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].ReadOnly = true;
                                    }
                                    // The description is what GetSelectOlParameters and
                                    // CheckDgvSysParamValues turn back into an SValue before
                                    // writing.
                                    dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Value = select.Description;
                                    dgvSysParam.Rows[e.RowIndex].Cells["CurValue"].Style.BackColor = Color.PaleGoldenrod;
                                }
                            }

                        }));
                    }
                    catch { }

                }
            }
        }

        /// <summary>
        /// Shows the selected row's parameter description, with its PId, in the box below the grid,
        /// and hides the box when the description is empty. An exception, such as a PId missing
        /// from the shared list, is swallowed.
        /// </summary>
        private void dgvSysParam_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgvSysParam.Rows.Count > 0)
                {
                    if (e.RowIndex >= 0)
                    {
                        string PId = dgvSysParam.Rows[e.RowIndex].Cells["PId"].Value.ToString();
                        OlParameters temp = GlobalVar.ListAllOlParameters.Find(s => s.PId == PId);
                        string strDescript = temp.Description;
                        
                        if (!string.IsNullOrEmpty(strDescript))
                        {
                            this.richTxtDescription.Visible = true;
                            this.richTxtDescription.Text = string.Format("Pid: [{0}] \r\n",PId) + strDescript;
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
        /// By the time Click fires, the check box has already toggled, so Checked holds the new
        /// state. Every row and its shared SelectFlag follow it, and the caption and counter are
        /// updated to match.
        /// </summary>
        private void cbAllselect_Click(object sender, EventArgs e)
        {
            if (cbAllselect.Checked)
            {

                cbAllselect.Text = "反选";
                lblCount.Text = "共" + dgvSysParam.Rows.Count + "条参数（已选择其中" + dgvSysParam.Rows.Count + "条）";

            }
            else
            {
                cbAllselect.Text = "全选";
                lblCount.Text = "共" + dgvSysParam.Rows.Count + "条参数（已选择其中0条）";

            }
            if (dgvSysParam.Rows.Count > 0)
            {
                for (int i = 0; i < dgvSysParam.Rows.Count; i++)
                {
                    // Setting SelectFlag on the shared entry keeps the choice across group
                    // switches.
                    string PId = dgvSysParam.Rows[i].Cells[1].Value.ToString();
                    GlobalVar.ListAllOlParameters.Find(s => s.PId == PId).SelectFlag = cbAllselect.Checked ? 1 : 0;
                    dgvSysParam.Rows[i].Cells["Select"].Value = cbAllselect.Checked;
                    if (cbAllselect.Checked)
                    {
                        dgvSysParam.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.LightSteelBlue;
                    }
                    else
                    {
                        dgvSysParam.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                    }
                }

            }
        }


        #endregion

        #region 读参数
        /// <summary>
        /// Reads the given parameters from the device on a worker task, grouping runs of adjacent
        /// register addresses into one Modbus read. While it runs, the tree and all read, write,
        /// import and export buttons are disabled, GlobalVar.bParamStatus is true and the progress
        /// indicator turns. Each value is scaled by its coefficient and written into the grid row
        /// at RowNo and into the shared list. Failed batches mark their rows light coral and are
        /// counted.
        /// </summary>
        private void ReadParams(List<OlParameters> listOlParameters)
        {
            GlobalVar.bParamStatus = true;
            // With bTreeEnbale false, treeView1_AfterSelect ignores node changes until the task
            // ends.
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
            skinProgress.Visible = true;
            skinProgress.Percentage = 0;
            // Start animates the indicator, and Percentage is raised after each batch.
            skinProgress.Start();
            Task.Factory.StartNew(() =>
            {
                // num is the register count of the current batch, and countH is the width in
                // registers of the last parameter added.
                ushort num = 1;
                ushort countH = 1;
                // totalNum counts parameters, and faildNum counts the parameters in failed
                // batches.
                int totalNum = listOlParameters.Count;
                int faildNum = 0;
                for (int i = 0; i < listOlParameters.Count; i++)
                {
                    List<OlParameters> list = new List<OlParameters>() { listOlParameters[i] };
                    // IndexOf matches both int32 and uint32, the two-register types.
                    if (listOlParameters[i].DataType.IndexOf("int32") >= 0)
                    {
                        num = 2;
                        countH = 2;
                    }
                    else
                    {
                        num = 1;
                        countH = 1;
                    }
                    // A batch grows while the next parameter starts right after the last one and
                    // the batch holds fewer than 10 registers, so one read covers at most 11.
                    // Example: 0x0200 uint16, 0x0201 uint16, 0x0202 int32 and 0x0204 uint16 become
                    // one read of 5 registers at 0x0200. Only neighbours in list order are merged,
                    // and the inner i++ moves the outer loop past each merged parameter.
                    while (i + 1 < listOlParameters.Count && num < 10
                        && listOlParameters[i + 1].Address - listOlParameters[i].Address == countH)
                    {
                        i++;
                        if (listOlParameters[i].DataType.IndexOf("int32") >= 0)
                        {
                            countH = 2;
                        }
                        else
                        {
                            countH = 1;
                        }
                        num += countH;
                        list.Add(listOlParameters[i]);
                    }
                    try
                    {
                        // A null result means the whole batch failed.
                        ushort[] uValues = ModbusCtrl.Instance.ReadDatasRegisters(0x03, list[0].Address, num);
                        if (uValues != null)
                        {
                            // uValuesIndex walks the returned registers, one per 16-bit parameter
                            // and two per 32-bit one, in the order the batch was built.
                            int uValuesIndex = 0;
                            for (int j = 0; j < list.Count; j++)
                            {
                                double dCur = 0;
                                long curValue = 0;
                                if (list[j].DataType == "uint16")
                                {
                                    curValue = uValues[uValuesIndex++];
                                }
                                else if (list[j].DataType == "int16")
                                {
                                    // The cast to short reads the register as signed.
                                    curValue = (short)uValues[uValuesIndex++];
                                }
                                else if (list[j].DataType == "uint32")
                                {
                                    // uL is the first register and uH the second. With
                                    // bFirstHData32 set, the first is the high word: 0x0001 and
                                    // 0x86A0 give 100000 when set, and 0x86A00001 when clear.
                                    ushort uL = uValues[uValuesIndex++];
                                    ushort uH = uValues[uValuesIndex++];
                                    uint dataValue = 0;
                                    if (GlobalVar.bFirstHData32)
                                    {
                                        dataValue = (uint)uL << 16 | uH;
                                    }
                                    else
                                    {
                                        dataValue = ((uint)uH) << 16 | uL;
                                    }
                                    curValue = dataValue;
                                }
                                else if (list[j].DataType == "int32")
                                {
                                    // For int32 the shift runs in int, so a high word of 0x8000 or
                                    // more gives a negative value.
                                    ushort uL = uValues[uValuesIndex++];
                                    ushort uH = uValues[uValuesIndex++];
                                    int data = 0;
                                    if (GlobalVar.bFirstHData32)
                                    {
                                        data = uL << 16 | uH;
                                    }
                                    else
                                    {
                                        data = uH << 16 | uL;
                                    }
                                    curValue = data;
                                }
                                // The coefficient is turned into text for the exact matches below.
                                // 0.01f prints as 0.01, so 1234 becomes 12.34 with two decimals.
                                string strCoeff = list[j].Coefficient.ToString();
                                if (strCoeff == "1")
                                {
                                    dCur = curValue;
                                    dCur = Math.Round(dCur, 0);
                                    list[j].CurValue = dCur.ToString();
                                }
                                else if (strCoeff == "0.1")
                                {
                                    dCur = curValue * 0.1;
                                    dCur = Math.Round(dCur, 1);
                                    list[j].CurValue = dCur.ToString("f1");
                                }
                                else if (strCoeff == "0.01")
                                {
                                    dCur = curValue * 0.01;
                                    dCur = Math.Round(dCur, 2);
                                    list[j].CurValue = dCur.ToString("f2");
                                }
                                else if (strCoeff == "0.001")
                                {
                                    dCur = curValue * 0.001;
                                    dCur = Math.Round(dCur, 3);
                                    list[j].CurValue = dCur.ToString("f3");
                                }
                                else if (strCoeff == "0.0001")
                                {
                                    dCur = curValue * 0.0001;
                                    dCur = Math.Round(dCur, 4);
                                    list[j].CurValue = dCur.ToString("f4");
                                }
                                else
                                {
                                    dCur = curValue * list[j].Coefficient;
                                    list[j].CurValue = dCur.ToString();
                                }
                                // Invoke runs synchronously, so the lambda still sees this
                                // iteration's j.
                                this.Invoke(new Action(() =>
                                {
                                    // RowNo is the grid row recorded when the list was built.
                                    int RowIndex = list[j].RowNo;
                                    string strCurValue = list[j].CurValue;
                                    if (list[j].InputFlag == 1)
                                    {
                                        if (dgvSysParam.Rows[RowIndex].Cells["CurValue"] is DataGridViewComboBoxCell)
                                        {
                                            // Same option mapping as the single read, but without
                                            // the red marking. SetCurValueColor colours the rows
                                            // after the whole run.
                                            OlSelects select = GlobalVar.ListAllOlSelects.FindAll(s => s.PId == list[j].PId).Find(s => s.SValue == strCurValue);
                                            if (select != null) //选项值存在
                                            {
                                                dgvSysParam.Rows[RowIndex].Cells["CurValue"].Value = strCurValue;
                                            }
                                            else
                                            {
                                                dgvSysParam.Rows[RowIndex].Cells["CurValue"] = new DataGridViewTextBoxCell();
                                                dgvSysParam.Rows[RowIndex].Cells["CurValue"].Value = strCurValue;
                                            }
                                        }
                                        else
                                        {
                                            OlSelects select = GlobalVar.ListAllOlSelects.FindAll(s => s.PId == list[j].PId).Find(s => s.SValue == strCurValue);
                                            if (select != null) //选项值存在
                                            {
                                                dgvSysParam.Rows[RowIndex].Cells["CurValue"].Value = select.Description;
                                            }
                                            else
                                            {
                                                dgvSysParam.Rows[RowIndex].Cells["CurValue"].Value = strCurValue;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        dgvSysParam.Rows[RowIndex].Cells["CurValue"].Value = strCurValue;
                                    }

                                    // The shared entry is found by address and gets the scaled raw
                                    // value, not the description.
                                    OlParameters model = GlobalVar.ListAllOlParameters.Find((s) => { return s.Address == list[j].Address; });
                                    model.CurValue = list[j].CurValue;
                                }));
                            }
                            // Progress counts parameters, not batches. With i as the index of the
                            // last merged parameter, 6 of 8 done gives 75.0.
                            double p = ((double)(i + 1) / totalNum) * 100;
                            p = Math.Round(p, 1);
                            this.Invoke(new Action(() =>
                            {

                                skinProgress.Percentage = (float)p;
                           
                            }));
                            if (GlobalVar.bDebugLog)
                            {
                                MyLog.WriteToLogList("编号" + list[0].PId + "读取" + list.Count + "个参数数据成功……");
                            }
                        }
                        else
                        {
                            // Every parameter in the batch counts as failed. Its value cell,
                            // already emptied by GetSelectOlParameters, turns light coral.
                            faildNum += list.Count;
                            this.Invoke(new Action(() =>
                            {
                                for (int j = 0; j < list.Count; j++)
                                {
                                    int RowIndex = list[j].RowNo;
                                    dgvSysParam.Rows[RowIndex].Cells[3].Style.BackColor = Color.LightCoral;
                                }
                            }));
                            MyLog.WriteToLogList("编号" + list[0].PId + "读取" + list.Count + "个参数数据失败!");
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception logs, restores the controls as the normal end does, and
                        // returns. The remaining parameters are not read and no summary appears.
                        MyLog.WriteToLogList("读取参数异常： " + ex.ToString());
                        GlobalVar.bParamStatus = false;
                        this.Invoke(new Action(() =>
                        {
                            skinProgress.Stop();
                            skinProgress.Visible = false;
                            this.btnReadSelect.Enabled = true;
                            this.btnWriteSelect.Enabled = true;
                            this.btnReadAll.Enabled = true;
                            this.btnWriteAll.Enabled = true;
                            this.btnReadSelectParameters.Enabled = true;
                            this.btnWriteSelectParameters.Enabled = true;
                            this.btnReadAllParameters.Enabled = true;
                            this.btnWriteAllParameters.Enabled = true;
                            // For device type 0, groups P00 and P01 keep import and export
                            // disabled, as LoadGroupParamsData set them.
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
                        }));

                        bTreeEnbale = true;
                        return;
                    }

                }//end for
                // Normal end: the tree is released and GlobalVar.bParamStatus is cleared before
                // the summary.
                bTreeEnbale = true;
                GlobalVar.bParamStatus = false;
                // Colours are refreshed only if at least one parameter was read.
                if (totalNum - faildNum > 0)
                {
                    Task.Factory.StartNew(()=> { 
                        SetCurValueColor(); 
                    });
                }
                this.Invoke(new Action(() =>
                {
                    skinProgress.Stop();
                    skinProgress.Visible = false;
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
                    // A run with failures ends with a warning that gives both counts; otherwise it
                    // ends with a completion message.
                    MyLog.WriteToLogList("读取参数结束!共读取" + (totalNum - faildNum).ToString() + "条参数！");
                    if (faildNum > 0)
                    {
                        MyLog.WriteToLogList("读取参数失败" + faildNum + "条!", true, true);
                        MessageBoxHelper.ShowTopMost(string.Format("读取参数结束!共读取{0}条参数，其中失败{1}条！", (totalNum - faildNum), faildNum), "提示", MessageBoxButtons.OK,
                                                                MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        MessageBoxHelper.ShowTopMost(string.Format("读取参数结束!共读取{0}条参数！", totalNum), "完成", MessageBoxButtons.OK,
                                                                 MessageBoxIcon.Asterisk);
                    }
                }));
            });
        }
        /// <summary>
        /// Colours every value cell by range and default. The work is posted to the UI thread with
        /// BeginInvoke, so it can be started from a task. Red means outside Min..Max (Cells[6],
        /// Cells[7]). Blue means inside the range but different from DefaultValue (Cells[4]). Black
        /// means equal, or a DefaultValue that does not parse. Empty cells are skipped, and any
        /// conversion failure leaves the cell black.
        /// </summary>
        private void SetCurValueColor()
        {
            this.BeginInvoke(new Action(() => {
                for (int i = 0; i < dgvSysParam.Rows.Count; i++)
                {
                    string strValue = dgvSysParam.Rows[i].Cells[3].Value.ToString();
                    if (!string.IsNullOrEmpty(strValue))
                    {
                        try
                        {
                            bool bIsNull = false;
                            // For option parameters the shown text is turned back into a number: a
                            // combo cell holds the SValue, and a text cell holds the description.
                            // A combo value with no option becomes a red text cell, and an unknown
                            // description turns red; neither is range-checked.
                            if (Convert.ToInt32(dgvSysParam.Rows[i].Cells["InputFlag"].Value.ToString().Trim()) == 1)
                            {
                                if (dgvSysParam.Rows[i].Cells["CurValue"] is DataGridViewComboBoxCell)
                                {
                                    string PId = dgvSysParam.Rows[i].Cells["PId"].Value.ToString();
                                    OlSelects select = GlobalVar.ListAllOlSelects.FindAll(s => s.PId == PId).Find(s => s.SValue == strValue);
                                    if (select != null) //选项值存在
                                    {
                                        strValue = select.SValue;
                                    }
                                    else
                                    {
                                        bIsNull = true;
                                        dgvSysParam.Rows[i].Cells["CurValue"] = new DataGridViewTextBoxCell();
                                        dgvSysParam.Rows[i].Cells["CurValue"].Value = strValue;
                                        dgvSysParam.Rows[i].Cells["CurValue"].Style.ForeColor = Color.Red;
                                    }
                                }
                                else
                                {
                                    string PId = dgvSysParam.Rows[i].Cells["PId"].Value.ToString();
                                    OlSelects select = GlobalVar.ListAllOlSelects.FindAll(s => s.PId == PId).Find(s => s.Description == strValue);
                                    if (select != null) //选项值存在
                                    {
                                        strValue = select.SValue;
                                    }
                                    else
                                    {
                                        dgvSysParam.Rows[i].Cells["CurValue"].Style.ForeColor = Color.Red;
                                        bIsNull = true;
                                    }
                                }
                            }
                            if (!bIsNull)
                            {
                                double dCurValue = Convert.ToDouble(strValue);
                                double dDefaultValue = 0;
                                // Example: with Min 0, Max 100 and default 10, a value of 10 is
                                // black, 25 is blue and 150 is red.
                                if (double.TryParse(dgvSysParam.Rows[i].Cells[4].Value.ToString(), out dDefaultValue))
                                {
                                    double dMinValue = Convert.ToDouble(dgvSysParam.Rows[i].Cells[6].Value.ToString());
                                    double dMaxValue = Convert.ToDouble(dgvSysParam.Rows[i].Cells[7].Value.ToString());
                                    if (dCurValue < dMinValue || dCurValue > dMaxValue)
                                    {
                                        dgvSysParam.Rows[i].Cells[3].Style.ForeColor = Color.Red;
                                    }
                                    else
                                    {
                                        if (dCurValue != dDefaultValue)
                                        {
                                            dgvSysParam.Rows[i].Cells[3].Style.ForeColor = Color.Blue;
                                        }
                                        else
                                        {
                                            dgvSysParam.Rows[i].Cells[3].Style.ForeColor = Color.Black;
                                        }
                                    }
                                }
                                else
                                {
                                    dgvSysParam.Rows[i].Cells[3].Style.ForeColor = Color.Black;
                                }
                            }
                        }
                        catch
                        {
                            dgvSysParam.Rows[i].Cells[3].Style.ForeColor = Color.Black;
                        }
                    }
                }
            }));
            
        }

        /// <summary>
        /// 检查数值类型、值范围
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        private bool CheckDgvSysParamValuesAll(OlParameters model)
        {
            // Same checks as CheckDgvSysParamValues, but on a collected model and with log entries
            // only, no message boxes, because it runs on the worker task of WriteParams. For
            // option parameters, CurValue already holds the SValue.
            string strValue =model.CurValue;
            if (string.IsNullOrEmpty(strValue))
            {
                MyLog.WriteToLogList("设置参数值错误不能为空！");
                return false;
            }
            double value_Cur = 0;
            try
            {
                value_Cur = Convert.ToDouble(strValue);
            }
            catch
            {
                MyLog.WriteToLogList("设置参数值数字类型错误！");
                return false;
            }
            double value_Min = Convert.ToDouble(model.Minimum);
            double value_Max = Convert.ToDouble(model.Maxmum);
            if (value_Cur < value_Min || value_Cur > value_Max)
            {
                MyLog.WriteToLogList("错误信息:设定值超出范围!");
                return false;
            }
            return true;
        }


        #endregion

        #region 写参数


        /// <summary>
        /// Writes the given parameters one at a time on a worker task, each with a single
        /// WriteDataRegisters call of one or two registers. Controls are locked as in ReadParams.
        /// Each parameter is validated first: invalid ones turn light coral and count as failed,
        /// and valid ones are scaled to register units and split into words by
        /// GlobalVar.bFirstHData32. Per-row results go into listResultFlag and are painted by
        /// SetCurValueBackColor after the loop.
        /// </summary>
        private void WriteParams(List<OlParameters> listOlParameters)
        {
            GlobalVar.bParamStatus = true;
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
            skinProgress.Visible = true;
            skinProgress.Percentage = 0;
            skinProgress.Start();
            Task.Factory.StartNew(() =>
            {
                // totalNum counts parameters, and faildNum counts both failed checks and failed
                // writes.
                int totalNum = listOlParameters.Count;
                int faildNum = 0;
                try
                {
                    for (int i = 0; i < listOlParameters.Count; i++)
                    {
                        // A failed check skips the write, and the row turns light coral at once.
                        if (!CheckDgvSysParamValuesAll(listOlParameters[i]))
                        {
                            faildNum++;
                            this.Invoke(new Action(() =>
                            {
                                // Invoke is synchronous, so the lambda still sees this i.
                                dgvSysParam.Rows[listOlParameters[i].RowNo].Cells[3].Style.BackColor = Color.LightCoral;
                            }));
                        }
                        else
                        {
                            List<OlParameters> list = new List<OlParameters>() { listOlParameters[i] };
                            List<ushort> uValuesList = new List<ushort>();
                            double dValue = Convert.ToDouble(listOlParameters[i].CurValue);
                            float xs = listOlParameters[i].Coefficient;
                            if (listOlParameters[i].DataType == "uint16")
                            {
                                // Divides by the coefficient in double: 12.34 at 0.01 gives about
                                // 1234, rounded by Convert. A value beyond 0..65535 throws
                                // OverflowException; the outer catch logs it, the loop stops, and
                                // the summary still follows.
                                ushort uValue = Convert.ToUInt16(dValue * (1 / (double)xs));
                                uValuesList.Add(uValue);
                            }
                            else if (listOlParameters[i].DataType == "int16")
                            {
                                // Example: -100 at coefficient 1 becomes 0xFF9C.
                                ushort uValue = (ushort)(Convert.ToInt16(dValue * (1 / (double)xs)));
                                uValuesList.Add(uValue);
                            }
                            else if (listOlParameters[i].DataType == "uint32")
                            {
                                uint uValue = Convert.ToUInt32(dValue * (1 / (double)xs));
                                ushort[] uValues = new ushort[2];
                                if (GlobalVar.bFirstHData32)
                                {
                                    uValues[0] = (ushort)(uValue >> 16);
                                    uValues[1] = (ushort)(uValue & 0xFFFF);
                                }
                                else
                                {
                                    uValues[0] = (ushort)(uValue & 0xFFFF);
                                    uValues[1] = (ushort)(uValue >> 16);
                                }
                                uValuesList.Add(uValues[0]);
                                uValuesList.Add(uValues[1]);

                            }
                            else if (listOlParameters[i].DataType == "int32")
                            {
                                // Converted to int, then its bits are taken as uint, so -2 is
                                // split into 0xFFFF and 0xFFFE.
                                uint uValue = (uint)(Convert.ToInt32(dValue * (1 / (double)xs)));
                                ushort[] uValues = new ushort[2];
                                if (GlobalVar.bFirstHData32)
                                {
                                    uValues[0] = (ushort)(uValue >> 16);
                                    uValues[1] = (ushort)(uValue & 0xFFFF);
                                }
                                else
                                {
                                    uValues[0] = (ushort)(uValue & 0xFFFF);
                                    uValues[1] = (ushort)(uValue >> 16);
                                }
                                uValuesList.Add(uValues[0]);
                                uValuesList.Add(uValues[1]);
                            }
                            try
                            {
                                //写参数
                                ushort[] uValues = uValuesList.ToArray();
                                // Even a single 16-bit value goes through WriteDataRegisters, as
                                // an array of one word.
                                if (ModbusCtrl.Instance.WriteDataRegisters(list[0].Address,
                                 uValues))
                                {
                                    // Same Hz coefficient tracking as the single write. For device
                                    // type 1, a first word of 1 or 2 at AddrVFDHzCoeff updates
                                    // GlobalVar.VFD_P022_HZ and the Hz coefficients in the shared
                                    // list.
                                    if (GlobalVar.DeviceType == 1)
                                    {
                                        if (list[0].Address == GlobalVar.paramsAddr.AddrVFDHzCoeff)
                                        {
                                            if (uValues[0] == 0x01 || uValues[0] == 0x02)
                                            {
                                                if (GlobalVar.VFD_P022_HZ != uValues[0])
                                                {
                                                    GlobalVar.VFD_P022_HZ = uValues[0];

                                                    for (int i1 = 0; i1 < GlobalVar.ListAllOlParameters.Count; i1++)
                                                    {
                                                        if (GlobalVar.ListAllOlParameters[i1].Unit.ToUpper()=="HZ")
                                                        {
                                                            GlobalVar.ListAllOlParameters[i1].Coefficient = GlobalVar.VFD_P022_HZ == 1 ? 0.1f : 0.01f;
                                                        }
                                                    }

                                                    EventsFuns.UpdateVFDHZCoeffEventHandler(GlobalVar.VFD_P022_HZ);
                                                }
                                            }
                                        }
                                    }

                                    // Example: the 3rd of 8 parameters gives 37.5.
                                    double p = ((double)(i + 1) / totalNum) * 100;
                                    p = Math.Round(p, 1);
                                    skinProgress.Percentage = (float)p;
                                    this.Invoke(new Action(() =>
                                    {
                                        for (int j = 0; j < list.Count; j++)
                                        {
                                            int RowIndex = list[j].RowNo;
                                            // listResultFlag has one slot per grid row, filled by
                                            // GetSelectOlParameters. 1 marks success, 2 marks
                                            // failure, and 0 means untouched.
                                            if (RowIndex < listResultFlag.Count)
                                            {
                                                listResultFlag[RowIndex] = 1;//写入成功
                                            }
                                            // The shared value changes only after a confirmed
                                            // write.
                                            GlobalVar.ListAllOlParameters.Find((s) => { return s.Address == list[j].Address; }).CurValue = list[j].CurValue;
                                        }
                                        skinProgress.Percentage = (float)p;
                                    }));
                                    if (GlobalVar.bDebugLog)
                                    {
                                        MyLog.WriteToLogList("编号" + list[0].PId + "写入" + list.Count + "个参数数据成功……");
                                    }

                                }
                                else
                                {
                                    faildNum += list.Count;
                                    this.Invoke(new Action(() =>
                                    {
                                        for (int j = 0; j < list.Count; j++)
                                        {
                                            int RowIndex = list[j].RowNo;
                                            if (RowIndex < listResultFlag.Count)
                                            {
                                                listResultFlag[RowIndex] = 2;//写入失败
                                            }
                                        }
                                    }));
                                    MyLog.WriteToLogList("编号" + list[0].PId + "写入" + list.Count + "个参数数据失败!");
                                }


                            }
                            catch (Exception ex)
                            {
                                // A communication exception stops the whole run. Controls are
                                // restored and the task returns, so neither the background colours
                                // nor the summary are shown.
                                MyLog.WriteToLogList("参数" + list[0].PId + "写入异常： " + ex.ToString());
                                GlobalVar.bParamStatus = false;
                                this.Invoke(new Action(() =>
                                {
                                    skinProgress.Stop();
                                    skinProgress.Visible = false;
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
                                }));

                                bTreeEnbale = true;
                                return;
                            }
                        }
                    }//end for
                    // Result colours are painted only when the loop finishes. An exception caught
                    // below skips them.
                    Task.Factory.StartNew(() => { SetCurValueBackColor(); });
                }
                catch (Exception ex)
                {
                    MyLog.WriteToLogList("写入参数值异常： " + ex.ToString());
                }

                // Reached after the loop or after the outer catch. Restores the tree and buttons
                // and shows the summary.
                bTreeEnbale = true;
                GlobalVar.bParamStatus = false;
                this.Invoke(new Action(() =>
                {
                    skinProgress.Stop();
                    skinProgress.Visible = false;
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
                    if (totalNum - faildNum > 0)
                    {
                        MyLog.WriteToLogList("写入参数结束!共写入" + (totalNum - faildNum).ToString() + "条参数!", true, true);
                    }

                    if (faildNum > 0)
                    {
                        MyLog.WriteToLogList("写入参数失败" + faildNum + "条!", true, true);
                        // For device type 0 in the ALL or Custom view, the summary adds a note
                        // about P00 and P01, whose addresses GetSelectOlParameters leaves out of
                        // bulk writes.
                        if (GlobalVar.DeviceType == 0)
                        {
                            if (strGroupNo == "ALL" || strGroupNo == "Custom")
                            {
                                MessageBoxHelper.ShowTopMost(string.Format("写入参数结束!共成功写入{0}条参数，写入失败{1}条！\r\n[注：P00P01组系统参数不可批量写入]", (totalNum - faildNum), faildNum), "提示", MessageBoxButtons.OK,
                                                              MessageBoxIcon.Exclamation);
                            }
                            else
                            {
                                MessageBoxHelper.ShowTopMost(string.Format("写入参数结束!共成功写入{0}条参数，写入失败{1}条！", (totalNum - faildNum), faildNum), "提示", MessageBoxButtons.OK,
                                                              MessageBoxIcon.Exclamation);
                            }

                        }
                        else
                        {
                            MessageBoxHelper.ShowTopMost(string.Format("写入参数结束!共成功写入{0}条参数，写入失败{1}条！", (totalNum - faildNum), faildNum), "提示", MessageBoxButtons.OK,
                                                                                     MessageBoxIcon.Exclamation);
                        }

                    }
                    else
                    {
                        if (GlobalVar.DeviceType == 0)
                        {
                            if (strGroupNo == "ALL" || strGroupNo == "Custom")
                            {
                                MessageBoxHelper.ShowTopMost(string.Format("写入参数结束!共成功写入{0} 条参数！\r\n [注：P00P01组系统参数不可批量写入]", totalNum), "完成", MessageBoxButtons.OK,
                                                                MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBoxHelper.ShowTopMost(string.Format("写入参数结束!共成功写入{0} 条参数！", totalNum), "完成", MessageBoxButtons.OK,
                                                                MessageBoxIcon.Asterisk);
                            }
                        }
                        else
                        {
                            MessageBoxHelper.ShowTopMost(string.Format("写入参数结束!共成功写入{0} 条参数！", totalNum), "完成", MessageBoxButtons.OK,
                                                                    MessageBoxIcon.Asterisk);
                        }

                    }
                }));
            });
        }

        /// <summary>
        /// Paints the write results from listResultFlag, indexed by grid row: 1 is light green, 2
        /// is light coral and 0 is left as it is. Indices beyond the current row count are skipped.
        /// </summary>
        private void SetCurValueBackColor()
        {
            this.BeginInvoke(new Action(() => {


                for (int i = 0; i < listResultFlag.Count; i++)
                {
                    if (listResultFlag[i] == 1)
                    {
                        if (i < dgvSysParam.Rows.Count)
                        {
                            dgvSysParam.Rows[i].Cells[3].Style.BackColor = Color.LightGreen;
                        }
                    }
                    else if (listResultFlag[i] == 2)
                    {
                        if (i < dgvSysParam.Rows.Count)
                        {
                            dgvSysParam.Rows[i].Cells[3].Style.BackColor = Color.LightCoral;
                        }
                    }
                }
            }));
        }

        /// <summary>
        /// Holds one flag per grid row for the last GetSelectOlParameters call. WriteParams fills
        /// it, and SetCurValueBackColor reads it.
        /// </summary>
        List<int> listResultFlag = new List<int>();
        /// <summary>
        /// Set by LoadGroupParamsData to ALL, Custom or a group number such as P02. The write
        /// buttons and GetSelectOlParameters filter on it.
        /// </summary>
        string strGroupNo = "";
        /// <summary>
        /// Builds new OlParameters from the grid: every row when bAll is set, ticked rows
        /// otherwise. Type 0 is for reading and type 1 for writing. Each model keeps its grid row
        /// in RowNo, and its value has option descriptions turned back into SValue. It also resets
        /// listResultFlag to one 0 per row, and runs on the UI thread from the button handlers,
        /// since it reads cells and may show the login dialog.
        /// </summary>
        private List<OlParameters> GetSelectOlParameters(int type, bool bAll)
        {
            // The login dialog is offered at most once per call.
            bool isFirstCheck = true;
            List<OlParameters> listParams = new List<OlParameters>();
            listResultFlag.Clear();
            for (int i = 0; i < dgvSysParam.Rows.Count; i++)
            {
                listResultFlag.Add(0);
                if (bAll)
                {
                    OlParameters model = new OlParameters();
                    model.RowNo = i;
                    model.PId = dgvSysParam.Rows[i].Cells["PId"].Value.ToString();
                    model.PName = dgvSysParam.Rows[i].Cells["PName"].Value.ToString();
                    model.Address = Convert.ToUInt16(dgvSysParam.Rows[i].Cells["Address"].Value.ToString());
                    string strValue = dgvSysParam.Rows[i].Cells["CurValue"].Value.ToString();
                    int inputType = Convert.ToInt32(dgvSysParam.Rows[i].Cells["InputFlag"].Value.ToString());
                    if (inputType == 1)
                    {
                        // Option values shown as descriptions go back to their SValue. Text with
                        // no matching description is kept as it is and later fails the numeric
                        // check when writing.
                        OlSelects select = GlobalVar.ListAllOlSelects.FindAll(s => s.PId == model.PId).Find(s => s.Description == strValue);
                        if (select != null) //选项值存在
                        {
                            strValue = select.SValue;
                        }
                    }
                    model.CurValue = strValue;
                    model.Minimum = dgvSysParam.Rows[i].Cells["Min"].Value.ToString();
                    model.Maxmum = dgvSysParam.Rows[i].Cells["Max"].Value.ToString();
                    model.DataType = dgvSysParam.Rows[i].Cells["DataType"].Value.ToString();
                    model.InputFlag = inputType;
                    // float.Parse throws on a non-numeric coefficient. The caller's empty catch
                    // swallows it, so no operation starts.
                    model.Coefficient = float.Parse(dgvSysParam.Rows[i].Cells["Coefficient"].Value.ToString());
                    if (type == 1)//写  排除不可写的参数
                    {
                        bool bIsEq = false;
                        if (GlobalVar.DeviceType == 0)
                        {
                            if (strGroupNo == "ALL" || strGroupNo == "Custom")
                            {
                                // For device type 0 in the ALL or Custom view, addresses whose
                                // high byte is below 2 (0x0000 to 0x01FF) are never bulk-written.
                                // Example: 0x0105 gives 1 and is dropped; 0x0203 gives 2 and is
                                // kept.
                                if ((model.Address >> 8 & 0xff) < 0x02)
                                {
                                    bIsEq = true;
                                }
                            }
                        }
                        if (!bIsEq)
                        {
                            int iWrite = Convert.ToInt32(dgvSysParam.Rows[i].Cells["WriteFlag"].Value.ToString());
                            // WriteFlag 0 is written, 1 is skipped, and 2 is written only when
                            // logged in. For the first WriteFlag 2 row without a login, the dialog
                            // is shown: OK adds that row, and later such rows are added only if
                            // GlobalVar.bLogined is true by then.
                            if (iWrite == 0)
                            {
                                listParams.Add(model);
                            }
                            else if (iWrite == 1)
                            {
                                continue;
                            }
                            else if (iWrite == 2)
                            {
                                if (GlobalVar.bLogined)
                                {
                                    listParams.Add(model);
                                }
                                else
                                {
                                    if (isFirstCheck)
                                    {

                                        frmLogin frm = new frmLogin();
                                        frm.TopMost = true;
                                        if (frm.ShowDialog() == DialogResult.OK)
                                        {
                                            listParams.Add(model);
                                        }
                                        isFirstCheck = false;
                                    }
                                }
                            }
                        }

                    }
                    else if (type == 0)//读 
                    {
                        // For reading, the value cell is emptied and reset to pale goldenrod, so a
                        // failed read leaves it blank.
                        listParams.Add(model);
                        dgvSysParam.Rows[i].Cells["CurValue"].Value = "";
                        dgvSysParam.Rows[i].Cells[3].Style.BackColor = Color.PaleGoldenrod;
                    }
                }
                else if (Convert.ToBoolean(dgvSysParam.Rows[i].Cells["Select"].EditedFormattedValue))
                {
                    OlParameters model = new OlParameters();
                    model.RowNo = i;
                    model.PId = dgvSysParam.Rows[i].Cells["PId"].Value.ToString();
                    model.PName = dgvSysParam.Rows[i].Cells["PName"].Value.ToString();
                    model.Address = Convert.ToUInt16(dgvSysParam.Rows[i].Cells["Address"].Value.ToString());
                    string strValue = dgvSysParam.Rows[i].Cells["CurValue"].Value.ToString();
                    int inputType = Convert.ToInt32(dgvSysParam.Rows[i].Cells["InputFlag"].Value.ToString());
                    if (inputType == 1)
                    {
                        OlSelects select = GlobalVar.ListAllOlSelects.FindAll(s => s.PId == model.PId).Find(s => s.Description == strValue);
                        if (select != null) //选项值存在
                        {
                            strValue = select.SValue;
                        }
                    }
                    model.CurValue = strValue;
                    model.Minimum = dgvSysParam.Rows[i].Cells["Min"].Value.ToString();
                    model.Maxmum = dgvSysParam.Rows[i].Cells["Max"].Value.ToString();
                    model.DataType = dgvSysParam.Rows[i].Cells["DataType"].Value.ToString();

                    model.Coefficient = float.Parse(dgvSysParam.Rows[i].Cells["Coefficient"].Value.ToString());
                    model.InputFlag = inputType;
                    if (type == 1)//写  排除不可写的参数
                    {
                        bool bIsEq = false;
                        if (GlobalVar.DeviceType == 0)
                        {
                            if (strGroupNo == "ALL" || strGroupNo == "Custom")
                            {
                                if ((model.Address >> 8 & 0xff) < 0x02)
                                {
                                    bIsEq = true;
                                }
                            }
                        }
                        // In the ticked case, rows left out of a write are also unticked in the
                        // grid, though their shared SelectFlag stays as it was.
                        if (bIsEq)
                        {
                            dgvSysParam.Rows[i].Cells["Select"].Value = false;
                            dgvSysParam.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                        }
                        else
                        {
                            int iWrite = Convert.ToInt32(dgvSysParam.Rows[i].Cells["WriteFlag"].Value.ToString());
                            if (iWrite == 0)
                            {
                                listParams.Add(model);
                            }
                            else if (iWrite == 1)
                            {
                                dgvSysParam.Rows[i].Cells["Select"].Value = false;
                                dgvSysParam.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                            }
                            else if (iWrite == 2)
                            {
                                if (GlobalVar.bLogined)
                                {
                                    listParams.Add(model);
                                }
                                else
                                {
                                    if (isFirstCheck)
                                    {

                                        frmLogin frm = new frmLogin();
                                        frm.TopMost = true;
                                        if (frm.ShowDialog() == DialogResult.OK)
                                        {
                                            listParams.Add(model);
                                        }

                                        isFirstCheck = false;
                                    }
                                }
                            }
                        }

                    }
                    else if (type == 0)//读 
                    {
                        listParams.Add(model);
                        dgvSysParam.Rows[i].Cells["CurValue"].Value = "";
                        dgvSysParam.Rows[i].Cells[3].Style.BackColor = Color.PaleGoldenrod;
                    }
                }
            }
            return listParams;
        }


        #endregion

        #region 读写参数按钮


        /// <summary>
        /// 读勾选项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReadSelect_Click(object sender, EventArgs e)
        {
            // Bulk reads need a connection. They are refused while GlobalVar.iOsciStatus is 2,
            // when only the single-row read button queues requests.
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBoxHelper.ShowTopMost("设备串口未连接成功！", "提示", MessageBoxButtons.OK,
                                                    MessageBoxIcon.Exclamation);
                return;
            }

            if (GlobalVar.iOsciStatus == 2)
            {
                MessageBoxHelper.ShowTopMost("连续波形采集期间只能单个读取参数！", "提示", MessageBoxButtons.OK,
                                                MessageBoxIcon.Exclamation);
                return;
            }

            try
            {
                // Type 0 with bAll false collects the ticked rows and empties their value cells
                // before ReadParams starts.
                List<OlParameters> listOlParameters = GetSelectOlParameters(0, false);
                if (listOlParameters.Count > 0)
                {
                    //读取参数
                    ReadParams(listOlParameters);
                }
                else
                {
                    MessageBoxHelper.ShowTopMost("请勾选将要读取的参数项！", "提示", MessageBoxButtons.OK,
                                                           MessageBoxIcon.Exclamation);
                }
            }
            catch { }

        }


        /// <summary>
        /// 写勾选项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnWriteSelect_Click(object sender, EventArgs e)
        {
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBoxHelper.ShowTopMost("设备串口未连接成功！", "提示", MessageBoxButtons.OK,
                                                    MessageBoxIcon.Exclamation);
                return;
            }

            if (GlobalVar.iOsciStatus == 2)
            {
                MessageBoxHelper.ShowTopMost("连续波形采集期间只能单个写入参数！", "提示", MessageBoxButtons.OK,
                                                MessageBoxIcon.Exclamation);
                return;
            }

            // For device type 0, groups P00 and P01 are never bulk-written.
            if (GlobalVar.DeviceType == 0)
            {
                if (strGroupNo == "P01" || strGroupNo == "P00")
                {
                    MessageBoxHelper.ShowTopMost("伺服驱动P00和P01组参数为系统参数，不允许批量写入方式！", "提示", MessageBoxButtons.OK,
                                                    MessageBoxIcon.Exclamation);
                    return;
                }
            }

            try
            {
                // Type 1 filters out read-only rows, rows that need a login the user did not give
                // and, in the ALL or Custom views, low-address rows. An empty result means no rows
                // were left.
                List<OlParameters> listOlParameters = GetSelectOlParameters(1, false);
                if (listOlParameters.Count > 0)
                {
                    //写参数
                    WriteParams(listOlParameters);
                }
                else
                {
                    MessageBoxHelper.ShowTopMost("请选择将要写入的参数项！", "提示", MessageBoxButtons.OK,
                                                           MessageBoxIcon.Exclamation);
                }
            }
            catch { }
        }

        /// <summary>
        /// 读全部
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReadAll_Click(object sender, EventArgs e)
        {
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBoxHelper.ShowTopMost("设备串口未连接成功！", "提示", MessageBoxButtons.OK,
                                                    MessageBoxIcon.Exclamation);
                return;
            }
            if (GlobalVar.iOsciStatus == 2)
            {
                MessageBoxHelper.ShowTopMost("连续波形采集期间只能单个读取参数！", "提示", MessageBoxButtons.OK,
                                                MessageBoxIcon.Exclamation);
                return;
            }

            try
            {
                // Reads every row of the shown group. An empty group does nothing.
                List<OlParameters> listOlParameters = GetSelectOlParameters(0, true);
                if (listOlParameters.Count > 0)
                {
                    //读取参数
                    ReadParams(listOlParameters);
                }
            }
            catch { }


        }


        /// <summary>
        /// 写全部
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnWriteAll_Click(object sender, EventArgs e)
        {
            if (!GlobalVar.bDeviceConnect)
            {
                MessageBoxHelper.ShowTopMost("设备串口未连接成功！", "提示", MessageBoxButtons.OK,
                                                    MessageBoxIcon.Exclamation);
                return;
            }
            if (GlobalVar.iOsciStatus == 2)
            {
                MessageBoxHelper.ShowTopMost("连续波形采集期间只能单个写入参数！", "提示", MessageBoxButtons.OK,
                                                MessageBoxIcon.Exclamation);
                return;
            }

            if (GlobalVar.DeviceType == 0)
            {
                if (strGroupNo == "P01" || strGroupNo == "P00")
                {
                    MessageBoxHelper.ShowTopMost("伺服驱动P00和P01组参数为系统参数，不允许全部写入方式！", "提示", MessageBoxButtons.OK,
                                                    MessageBoxIcon.Exclamation);
                    return;
                }
            }

            try
            {
                // Writes every writable row. No message appears if nothing is left after
                // filtering.
                List<OlParameters> listOlParameters = GetSelectOlParameters(1, true);
                if (listOlParameters.Count > 0)
                {
                    //写参数
                    WriteParams(listOlParameters);
                }
            }
            catch { }
        }


        /// <summary>
        /// 输入参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImportExcel_Click(object sender, EventArgs e)
        {
            // Loads a recipe text file written by btnExportExcel_Click into the grid, without
            // touching the device. The first line must equal GlobalVar.DeviceName, ignoring case.
            // Each further line is split on spaces, and its first two fields are taken as PId and
            // value. Matching rows in the shown group get the value and are ticked and coloured by
            // range and default; PIds not in this group are skipped.
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = "请选择要导入的配方参数文件";
            dialog.Multiselect = false;
            dialog.InitialDirectory = GlobalVar.TempDataPath;
            dialog.Filter = "配方参数|*.txt;*.TXT";
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            try
            {
                //读取数据
                var filepath = dialog.FileName;
                // Encoding.Default matches the encoding used when exporting.
                string[] arrAllText = File.ReadAllLines(filepath, Encoding.Default);
                // An empty file throws here on arrAllText[0], and the catch below reports it.
                if (!arrAllText[0].Equals(GlobalVar.DeviceName, StringComparison.OrdinalIgnoreCase))
                {
                    MessageBoxHelper.ShowTopMost("导入配方参数文件与设备信息不匹配，导入失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                int successNum = 0;
                for (int i = 1; i < arrAllText.Length; i++)
                {
                    if (arrAllText[i].Trim().Length > 0)
                    {
                        // Runs of spaces count as one separator, so the four spaces written on
                        // export split cleanly. Example: a line with a PId, four spaces and 25
                        // yields the PId and 25.
                        string[] arrPara = arrAllText[i].Trim().Replace("\n", "").Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);//去除空格
                        // Each field is trimmed again; with RemoveEmptyEntries this does not
                        // change the count.
                        arrPara = arrPara.Select(p => p.Trim()).ToArray();//去掉每个字符串的前后空格
                        if (arrPara.Count() >= 2)
                        {
                            var strPId = arrPara[0];
                            var strValue = arrPara[1];
                            // Lines whose PId is not in the shared list are skipped silently.
                            OlParameters model = GlobalVar.ListAllOlParameters.Find((s) => { return s.PId == strPId; });
                            if (model != null)
                            {
                                for (int j = 0; j < this.dgvSysParam.Rows.Count; j++)
                                {
                                    if (strPId == this.dgvSysParam.Rows[j].Cells[1].Value.ToString())
                                    {
                                        var index = j;
                                        bool bIsNull = false;
                                        // A value that is not a number throws here and ends the
                                        // import through the catch. Rows already filled keep their
                                        // new values.
                                        double dValue = Convert.ToDouble(strValue);
                                        // For option parameters the file holds the SValue. A combo
                                        // cell takes it as it is, a text cell shows its
                                        // description, and an unknown value is shown in red and
                                        // not range-checked.
                                        if (model.InputFlag == 1)//选项值版
                                        {
                                            if (dgvSysParam.Rows[index].Cells["CurValue"] is DataGridViewComboBoxCell)
                                            {
                                                OlSelects select = GlobalVar.ListAllOlSelects.FindAll(s => s.PId == model.PId).Find(s => s.SValue == strValue);
                                                if (select != null) //选项值存在
                                                {
                                                    dgvSysParam.Rows[index].Cells["CurValue"].Value = strValue;
                                                }
                                                else
                                                {
                                                    //错误，选项值未定义
                                                    bIsNull = true;
                                                    dgvSysParam.Rows[index].Cells["CurValue"] = new DataGridViewTextBoxCell();
                                                    dgvSysParam.Rows[index].Cells["CurValue"].Value = strValue;
                                                    dgvSysParam.Rows[index].Cells["CurValue"].Style.ForeColor = Color.Red;

                                                }
                                            }
                                            else
                                            {
                                                OlSelects select = GlobalVar.ListAllOlSelects.FindAll(s => s.PId == model.PId).Find(s => s.SValue == strValue);
                                                if (select != null) //选项值存在
                                                {
                                                    dgvSysParam.Rows[index].Cells["CurValue"].Value = select.Description;
                                                }
                                                else
                                                {
                                                    //错误，选项值未定义
                                                    bIsNull = true;
                                                    dgvSysParam.Rows[index].Cells["CurValue"].Value = strValue;
                                                    dgvSysParam.Rows[index].Cells["CurValue"].Style.ForeColor = Color.Red;

                                                }
                                            }
                                        }
                                        else
                                        {
                                            dgvSysParam.Rows[index].Cells["CurValue"].Value = strValue;
                                        }
                                        dgvSysParam.Rows[index].Cells["Select"].Value = true;
                                        dgvSysParam.Rows[index].DefaultCellStyle.BackColor = System.Drawing.Color.LightSteelBlue;
                                        dgvSysParam.Rows[index].Cells["CurValue"].Style.BackColor = Color.PaleGoldenrod;
                                        // The shared SelectFlag is set too, so imported rows stay
                                        // ticked after switching groups. The shared CurValue is
                                        // not changed; the grid holds the value until it is
                                        // written.
                                        model.SelectFlag = 1;
                                        if (!bIsNull)
                                        {
                                            double dMinimum = Convert.ToDouble(model.Minimum);
                                            double dMaximun = Convert.ToDouble(model.Maxmum);
                                            if (dValue < dMinimum || dValue > dMaximun)
                                            {
                                                dgvSysParam.Rows[index].Cells["CurValue"].Style.ForeColor = Color.Red;
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    double dDefautlt = Convert.ToDouble(model.DefaultValue);
                                                    if (dValue != dDefautlt)
                                                    {
                                                        dgvSysParam.Rows[index].Cells["CurValue"].Style.ForeColor = Color.Blue;
                                                    }
                                                    else
                                                    {
                                                        dgvSysParam.Rows[index].Cells["CurValue"].Style.ForeColor = Color.Black;
                                                    }
                                                }
                                                catch
                                                {
                                                    dgvSysParam.Rows[index].Cells["CurValue"].Style.ForeColor = Color.Black;
                                                }
                                            }
                                        }
                      

                                        // Only the first grid row with this PId is filled.
                                        successNum++;

                                        break;
                                    }
                                }

                            }
                        }
                    }
                }
                // When every row was imported, the select-all box is checked; otherwise it is left
                // as it was.
                if (successNum == dgvSysParam.Rows.Count)
                {
                    this.cbAllselect.Checked = true;
                    this.cbAllselect.Text = "反选";
                }
                if (successNum > 0)
                {
                    this.lblCount.Text = "共" + dgvSysParam.Rows.Count + "条参数（已选择其中" + successNum + "条）";
                    MyLog.WriteToLogList("导入配方参数成功，导入参数数量：" + successNum);
                    MessageBoxHelper.ShowTopMost("导入配方参数成功，导入参数数量：" + successNum, "成功提示", MessageBoxButtons.OK,
                                                 MessageBoxIcon.Asterisk);
                }
                else
                {
                    MyLog.WriteToLogList("导入配方参数失败，导入参数数量为0", true, true);
                    MessageBoxHelper.ShowTopMost("导入配方参数失败，导入参数数量为0", "提示", MessageBoxButtons.OK,
                                                 MessageBoxIcon.Exclamation);
                }

            }
            catch (Exception ex)
            {
                MyLog.WriteToLogList("导入配方参数异常:" + ex.ToString());
                MessageBoxHelper.ShowTopMost("导入配方参数出现异常！", "异常", MessageBoxButtons.OK,
                                             MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Toolbar shortcut that forwards to btnImportExcel, in the same way the other toolbar
        /// buttons forward to their bottom-panel buttons.
        /// </summary>
        private void btnInputPort_Click(object sender, EventArgs e)
        {
            this.btnImportExcel.PerformClick();//激活单击事件
        }


        /// <summary>
        /// Built by LoadGroupParamsData from the device name plus _Customized or _&lt;GroupNo&gt;.
        /// btnExportExcel_Click adds _Recipe_ and a timestamp.
        /// </summary>
        string strExportExcelFilenName = "";

        /// <summary>
        ///  导出参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExportExcel_Click(object sender, EventArgs e)
        {
            // Saves the ticked rows that have a value into a text recipe. The first line is
            // GlobalVar.DeviceName, then each line holds a PId, four spaces and the value. Option
            // descriptions are turned back into SValue so btnImportExcel_Click can read the file.
            // Nothing is read from the device; the grid values are written as shown.
            try
            {

                List<OlParameters> listParams = new List<OlParameters>();
                for (int i = 0; i < dgvSysParam.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(dgvSysParam.Rows[i].Cells["Select"].EditedFormattedValue))
                    {
                        string strValue = dgvSysParam.Rows[i].Cells["CurValue"].Value.ToString();
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            OlParameters model = new OlParameters();
                            model.PId = dgvSysParam.Rows[i].Cells["PId"].Value.ToString();
                            
                            if (Convert.ToInt32(dgvSysParam.Rows[i].Cells["InputFlag"].Value.ToString()) == 1)
                            {
                                OlSelects select = GlobalVar.ListAllOlSelects.FindAll(s => s.PId == model.PId).Find(s => s.Description == strValue);
                                if (select != null) //选项值存在
                                {
                                    strValue = select.SValue;
                                }
                            }
                            model.CurValue = strValue;
                       
                            listParams.Add(model);

                        }

                    }

                }

                if (listParams.Count > 0)
                {
                    SaveFileDialog dialog = new SaveFileDialog()
                    {
                        InitialDirectory = GlobalVar.TempDataPath,
                        Title = "导出参数文件",
                        Filter = "保存参数|*.txt"
                    };
                    // The default name is the group base name, _Recipe_, and the current time as
                    // yyyyMMddHHmmss.
                    dialog.FileName = strExportExcelFilenName+ "_Recipe_" +DateTime.Now.ToString("yyyyMMddHHmmss");

                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        string fileName = dialog.FileName;

                        //保存txt文件	
                        List<string> listSaveText = new List<string>();
                        listSaveText.Add(GlobalVar.DeviceName);
                        for (int i = 0; i < listParams.Count; i++)
                        {
                            string strSaveData = listParams[i].PId + "    " +
                                                 listParams[i].CurValue;
                            listSaveText.Add(strSaveData);
                        }
                        // Encoding.Default is also used by the import, so both ends agree.
                        File.WriteAllLines(fileName, listSaveText.ToArray(), Encoding.Default);
                        MyLog.WriteToLogList(string.Format("保存配方参数成功[{0}]！", fileName));

                        // The chosen folder becomes the new recipe folder. It is stored under
                        // section Debug, key Path, in ./config.ini, a path relative to the working
                        // directory.
                        GlobalVar.TempDataPath = Path.GetDirectoryName(fileName);
                        OperateIniFile.WriteIniData("Debug", "Path", GlobalVar.TempDataPath,
                                          "./config.ini");

                        MessageBoxHelper.ShowTopMost(string.Format("保存配方参数成功[{0}]！", fileName), "成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {

                    MessageBoxHelper.ShowTopMost("请选择将要保存的有效值参数项", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception ex)
            {
                MyLog.WriteToLogList("保存配方参数txt文件异常:" + ex.ToString());
                MessageBoxHelper.ShowTopMost("保存配方参数txt文件出现异常！", "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);


            }
        }

        /// <summary>
        /// The toolbar buttons have no logic of their own. PerformClick runs the bottom-panel
        /// handler, with the same checks and messages.
        /// </summary>
        private void btnReadSelectParameters_Click(object sender, EventArgs e)
        {
            this.btnReadSelect.PerformClick();//激活单击事件
        }

        private void btnWriteSelectParameters_Click(object sender, EventArgs e)
        {
            this.btnWriteSelect.PerformClick();//激活单击事件
        }
        private void btnReadAllParameters_Click(object sender, EventArgs e)
        {
            this.btnReadAll.PerformClick();//激活单击事件
        }

        private void btnWriteAllParameters_Click(object sender, EventArgs e)
        {
            this.btnWriteAll.PerformClick();
        }
        #endregion

        private void btnOutputPort_Click(object sender, EventArgs e)
        {
            this.btnExportExcel.PerformClick();
        }

        /// <summary>
        /// Opens frmCustom modally. Once it closes, if the customer group is showing, the grid is
        /// reloaded from the last tree node, which LoadTreeViewData makes the custom node, so the
        /// rows again follow CustomFlag in the shared list.
        /// </summary>
        private void btnCustomGroup_Click(object sender, EventArgs e)
        {

            frmCustom frm = new frmCustom();
            frm.ShowDialog();
            try
            {
                if (bCustomGroup)
                {
                    // With no groups the root has no children, so index is 0 and Nodes[-1] throws;
                    // the catch swallows this.
                    int index = this.treeView1.Nodes[0].Nodes.Count;
                    TreeNode treeNode = this.treeView1.Nodes[0].Nodes[index - 1];
                    if (treeNode != null)
                    {
                        LoadGroupParamsData(treeNode.Text);
                    }
                }
            }
            catch { }

          
        }

        /// <summary>
        /// Detaches both EventsFuns handlers added in Load, so later replies and coefficient
        /// changes no longer reach this form, and clears GlobalVar.bParamStatus.
        /// </summary>
        private void frmParametersEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalVar.bParamStatus = false;
                EventsFuns.ParametersEditDataEvent -= OnParametersEditDataEvent;
                EventsFuns.UpdateVFDHZCoeffEvent -= OnUpdateVFDHZCoeffEvent;
            }
            catch { }

        }

        /// <summary>
        /// Mono的Esc取消编辑时不引发CellEndEdit：照.NET引发，选项参数换回文本；下拉列表打开时Esc只关闭列表，同.NET
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Acts only on Esc under Mono while a cell is being edited. Every other key, and Esc
            // on .NET, goes to the base handling.
            if (keyData == Keys.Escape && Type.GetType("Mono.Runtime") != null && dgvSysParam.IsCurrentCellInEditMode)
            {
                // An open drop-down takes the Esc without ending the edit.
                if (dgvSysParam.EditingControl is ComboBox list && list.DroppedDown)
                {
                    list.DroppedDown = false;
                    return true;
                }
                // Calls the end-edit handler directly with the current cell. It cancels the
                // pending edit, locks the cell and swaps an option combo back to text.
                dgvSysParam_CellEndEdit(dgvSysParam, new DataGridViewCellEventArgs(dgvSysParam.CurrentCell.ColumnIndex, dgvSysParam.CurrentCell.RowIndex));
                dgvSysParam.Focus(); //编辑控件已销毁：焦点交回表格，下次编辑的Esc才有去处
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Ctrl+1 to Ctrl+7 click the read-ticked, write-ticked, read-all, write-all, import,
        /// export and custom-group buttons. KeyPreview is set on the form, so the form sees these
        /// keys before the focused control.
        /// </summary>
        private void frmParametersEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.D1 && e.Control)
            {
                this.btnReadSelect.PerformClick();//激活单击事件
            }

            if (e.KeyCode == Keys.D2 && e.Control)
            {
                this.btnWriteSelect.PerformClick();//激活单击事件
            }

            if (e.KeyCode == Keys.D3 && e.Control)
            {
                this.btnReadAll.PerformClick();//激活单击事件
            }

            if (e.KeyCode == Keys.D4 && e.Control)
            {
                this.btnWriteAll.PerformClick();//激活单击事件
            }

            if (e.KeyCode == Keys.D5 && e.Control)
            {
                this.btnImportExcel.PerformClick();//激活单击事件
            }

            if (e.KeyCode == Keys.D6 && e.Control)
            {
                this.btnExportExcel.PerformClick();//激活单击事件
            }

            if (e.KeyCode == Keys.D7 && e.Control)
            {
                this.btnCustomGroup.PerformClick();//激活单击事件
            }
        }
    }
}
