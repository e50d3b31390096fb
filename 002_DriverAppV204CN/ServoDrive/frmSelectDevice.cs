/*
 * Lets the user choose a drive type, a device of that type and the serial-port settings, and then
 * loads that device's data file into global state before opening the main window. On load, the
 * form restores the saved port settings from config.ini and calls LoadDevicesList for the saved
 * type. LoadDevicesList scans the type folder's CN subfolder for .dat files and fills three
 * parallel stores in the same order: the list view items, a 128-pixel image list and a 256-pixel
 * image list. A dictionary maps each device name to its file name. btnOK_Click reads indexSelect
 * and pathFiles from the last load, saves every choice to GlobalVar and config.ini, and calls
 * LoadDeviceData. LoadDeviceData fills the GlobalVar lists from the OlGroups, OlParameters,
 * OlSelects, ScopeChannel and optional Errorcode tables.
 */
using CCWin;
using Common;
using Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace ServoDrive
{
    /// <summary>
    /// The form starts hidden-free and stays alive after OK: it hides itself, and it shows itself
    /// again only if the data file fails to load.
    /// </summary>
    public class frmSelectDevice : Form
    {
        /// <summary>
        /// Index of the chosen list view item, or -1 before any list has been loaded.
        /// LoadDevicesList and the selection handler set it; btnOK_Click and the combo box handlers
        /// read it.
        /// </summary>
        private int indexSelect = -1;

        /// <summary>
        /// Both image lists are filled in the same loop, so index i refers to the same device in
        /// each. The first feeds the list view, and the second feeds the large preview picture.
        /// </summary>
        private ImageList listImages = new ImageList();
        private ImageList listSelectImages = new ImageList();

        /// <summary>
        /// After a load this holds DataFilePath plus "\SERVO" or "\VFD". btnOK_Click relies on that
        /// suffix to build the path of the chosen data file.
        /// </summary>
        private string pathFiles = "";

        /// <summary>
        /// Maps a device name (the file name cut at its first dot) to the full .dat file name.
        /// btnOK_Click looks it up with the list view item text.
        /// </summary>
        private Dictionary<string, string> DicParamFiles = new Dictionary<string, string>();

        /// <summary>
        /// Owns toolTip1, so Dispose releases it through this container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelright;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ListView listView1;
        private CCWin.SkinControl.SkinGroupBox skinGroupBox1;
        private CCWin.SkinControl.SkinGroupBox skinGroupBox3;
        private CCWin.SkinControl.SkinRadioButton rbType1;
        private CCWin.SkinControl.SkinRadioButton rbType0;
        private CCWin.SkinControl.SkinButton btnOK;
        private System.Windows.Forms.ComboBox cmbAddr;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbStopBits;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbDataBits;
        private System.Windows.Forms.ComboBox cmbParity;
        private System.Windows.Forms.ComboBox cmbBaudRate;
        private System.Windows.Forms.ComboBox cmbCom;
        private System.Windows.Forms.Label lblSelectName;
        private CCWin.SkinControl.SkinButton btnUpdateCom;
        private System.Windows.Forms.ToolTip toolTip1;
        private CCWin.SkinControl.SkinGroupBox gbSelectDevice;
        private System.Windows.Forms.PictureBox picDevice;

        public frmSelectDevice()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Restores the previous session: fonts are adjusted for screen scaling, serial settings
        /// come from config.ini, and the device list is loaded for the saved type.
        /// </summary>
        private void frmSelectDevice_Load(object sender, EventArgs e)
        {
            // The log file is opened first so that any later step in this method can write to it.
            // IniPara runs before GlobalVar.DeviceType, DataFilePath and DeviceName are read
            // further down.
            MyLog.OpenOrCreateFile();//打开或创建日志文件 
            GlobalVar.IniPara();//系统相关参数加载 

            GlobalVar.DPI = DpiHelp.GetDpi();

            // Scaling between 1 and 1.7 (for example 1.25) enlarges three fonts, while 1.7 or more
            // (for example 2.0) shrinks them. A scale of 1 or less keeps the designer sizes.
            if (GlobalVar.DPI > 1 && GlobalVar.DPI < 1.7)
            {
                btnOK.Font = new System.Drawing.Font(btnOK.Font.Name, 12F, btnOK.Font.Style);
                rbType0.Font = new System.Drawing.Font(rbType0.Font.Name, 11F, rbType0.Font.Style);
                rbType1.Font = new System.Drawing.Font(rbType1.Font.Name, 11F, rbType1.Font.Style);
                lblSelectName.Font = new System.Drawing.Font(lblSelectName.Font.Name, 10F, lblSelectName.Font.Style);
            }
            else if (GlobalVar.DPI >= 1.7)
            {
                btnOK.Font = new System.Drawing.Font(btnOK.Font.Name, 9F, btnOK.Font.Style);
                rbType0.Font = new System.Drawing.Font(rbType0.Font.Name, 9F, rbType0.Font.Style);
                rbType1.Font = new System.Drawing.Font(rbType1.Font.Name, 9F, rbType1.Font.Style);
                cmbCom.Font = new Font(cmbCom.Font.Name, 10.0F, cmbCom.Font.Style);
                cmbBaudRate.Font = new Font(cmbBaudRate.Font.Name, 10.0F, cmbBaudRate.Font.Style);
                cmbParity.Font = new Font(cmbParity.Font.Name, 10.0F, cmbParity.Font.Style);
                cmbDataBits.Font = new Font(cmbDataBits.Font.Name, 10.0F, cmbDataBits.Font.Style);
                cmbStopBits.Font = new Font(cmbStopBits.Font.Name, 10.0F, cmbStopBits.Font.Style);
                cmbAddr.Font = new Font(cmbAddr.Font.Name, 10.0F, cmbAddr.Font.Style);
                lblSelectName.Font = new System.Drawing.Font(lblSelectName.Font.Name, 9F, lblSelectName.Font.Style);
            }

            // The first sorted port is selected only as a fallback. The port name saved in
            // config.ini is applied right after it, with "Com1" used when no value is stored.
            String[] ports = SerialPort.GetPortNames(); //获得所有可用串口列表
            if (ports != null && ports.Length > 0) //判断是否有可用串口
            {
                Array.Sort(ports);//排序
                cmbCom.Items.AddRange(ports);
                cmbCom.SelectedIndex = 0;
            }
            // These Text assignments run before LoadDevicesList, so indexSelect is still -1. Any
            // SelectedIndexChanged handler they trigger therefore does nothing.
            cmbCom.Text = OperateIniFile.ReadIniData("Modbus", "Com", "Com1", "./config.ini");
            // StopBits defaults to "One" but the combo box lists "1", "1.5" and "2". GetStopBits
            // accepts both forms when OK is pressed.
            cmbBaudRate.Text = OperateIniFile.ReadIniData("Modbus", "BaudRate", "9600", "./config.ini");
            cmbDataBits.Text = OperateIniFile.ReadIniData("Modbus", "DataBits", "8", "./config.ini");
            cmbStopBits.Text = OperateIniFile.ReadIniData("Modbus", "StopBits", "One", "./config.ini");
            cmbParity.Text = OperateIniFile.ReadIniData("Modbus", "Parity", "None", "./config.ini");
            cmbAddr.Text = OperateIniFile.ReadIniData("Modbus", "SlaveAddr", "1", "./config.ini");

            //设备选择
            //加载上次设置的设备类型
            typeSelect = GlobalVar.DeviceType;
            // LoadDevicesList also checks the matching radio button, but only after the DATA
            // folder check passes. The next line sets rbType0 again so the radio state is right
            // even if the load returns early.
            LoadDevicesList(typeSelect);
            rbType0.Checked = typeSelect == 0;
            // The type that is in effect gets width 18 and the other gets 10. The two click
            // handlers swap these values the same way.
            if (typeSelect == 0)
            {
                rbType0.DefaultRadioButtonWidth = 18;
                rbType1.DefaultRadioButtonWidth = 10;
            }
            else
            {
                rbType0.DefaultRadioButtonWidth = 10;
                rbType1.DefaultRadioButtonWidth = 18;
            }
        }

        /// <summary>
        /// 0 selects the SERVO folder and 1 selects the VFD folder. The click handlers compare
        /// against this value to avoid reloading when the type has not changed.
        /// </summary>
        private int typeSelect = 0;

        /// <summary>
        /// Rebuilds the device list for type 0 or 1 and preselects the device saved in
        /// GlobalVar.DeviceName, or the first device if none matches. Every failure is reported in
        /// a message box instead of being thrown.
        /// </summary>
        private void LoadDevicesList(int type)
        {
            try
            {
                Image imgDefault = null;
                pathFiles = GlobalVar.DataFilePath;
                // A missing folder is created empty, and the method returns with an error. The
                // list and the dictionary keep whatever they held before.
                if (!Directory.Exists(pathFiles))
                {
                    Directory.CreateDirectory(pathFiles);
                    MyLog.WriteToLogList(string.Format("数据DATA文件夹不存在，系统运行失败！"));
                    MessageBox.Show("数据DATA文件夹不存在，系统不能运行！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                if (type == 0)
                {
                    imgDefault = Properties.Resources.SERVO;
                    pathFiles += "\\SERVO";
                    this.rbType0.Checked = true;
                }
                else
                {
                    imgDefault = Properties.Resources.VFD;
                    pathFiles += "\\VFD";
                    this.rbType1.Checked = true;
                }

                // Checks the type folder (SERVO or VFD) the same way; pathFiles already carries
                // the suffix at this point.
                if (!Directory.Exists(pathFiles))
                {
                    Directory.CreateDirectory(pathFiles);
                    MyLog.WriteToLogList(string.Format("数据文件夹'{0}'不存在，系统运行失败！", pathFiles));
                    MessageBox.Show(string.Format("数据文件夹'{0}'不存在，系统运行失败！", pathFiles), "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                listView1.Clear();
                DicParamFiles.Clear();
                // indexSelect is reset to 0 before any file is found. A name match below overrides
                // it, so no match means the first device is selected.
                indexSelect = 0;
                listImages.Images.Clear();
                listSelectImages.Images.Clear();
                //中文UI的驱动器数据文件查找，固定为cn目录
                string pathFilesCN = pathFiles + "\\CN\\";
                // If the CN subfolder is missing, GetFiles throws and the outer catch shows the
                // generic load error. An empty folder goes to the else branch instead.
                string[] fileCNs = Directory.GetFiles(pathFilesCN, "*.dat");
                if (fileCNs.Count() > 0)
                {
                    listView1.View = System.Windows.Forms.View.LargeIcon;
                    listView1.LargeImageList = listImages;
                    listImages.ImageSize = new Size(128, 128);
                    // The 256-pixel size matches the 256x256 picDevice box, and the 128-pixel size
                    // is used for the list icons.
                    listSelectImages.ImageSize = new Size(256, 256);
                    for (int i = 0; i < fileCNs.Count(); i++)
                    {
                        string fileName = Path.GetFileName(fileCNs[i]);
                        // The key is cut at the first dot, so "ABC.v2.dat" gives "ABC". Two files
                        // that share that prefix make Add throw, and the outer catch then ends the
                        // whole load.
                        int ex = fileName.IndexOf(".");
                        String NoImageDevices = fileName.Remove(ex);
                        //加载数据文件，包括名称和类型
                        DicParamFiles.Add(NoImageDevices, fileName);
                        //加载参数文件对应的图片
                        String imagePath = pathFiles + "\\IMAGE\\" + NoImageDevices + ".png";
                        Image img = null;
                        //图片加载，如果出错，则加载默认的参数列表图片
                        try
                        {
                            // A missing or unreadable PNG makes FromFile throw. The catch then
                            // uses the type's built-in resource image, so every device still gets
                            // an icon.
                            img = Image.FromFile(imagePath, true);
                            if (img == null)
                            {
                                img = imgDefault;
                            }
                        }
                        catch
                        {
                            if (img == null)
                            {
                                img = imgDefault;
                            }
                        }

                        // The image key is the device name. The next loop reads the keys back as
                        // item text, and btnOK_Click uses that text as the DicParamFiles key.
                        listImages.Images.Add(NoImageDevices, img);
                        listSelectImages.Images.Add(img);
                        if (GlobalVar.DeviceName == NoImageDevices)
                        {
                            indexSelect = i;
                        }
                    }

                    //更新界面加载图片
                    this.listView1.BeginUpdate();
                    // Items are added in image order, so item i, listImages[i] and
                    // listSelectImages[i] all refer to the same file. BeginUpdate and EndUpdate
                    // batch the redraw.
                    for (int i = 0; i < listImages.Images.Count; i++)
                    {
                        ListViewItem listViewItem = new ListViewItem();
                        listViewItem.ImageIndex = i;
                        listViewItem.Text = listImages.Images.Keys[i].ToString();
                        listView1.Items.Add(listViewItem);
                    }
                    listView1.EndUpdate();
                    // Selecting the item raises ItemSelectionChanged, which fills the name label
                    // and the preview picture. Select then gives the list keyboard focus.
                    listView1.Items[indexSelect].Selected = true;
                    listView1.Select();
                }
                else
                {
                    MyLog.WriteToLogList(string.Format("文件夹'{0}'数据文件不存在，系统运行失败！", pathFilesCN));
                    MessageBox.Show(string.Format("文件夹'{0}'数据文件不存在，系统运行失败！", pathFilesCN), "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception ex)
            {
                MyLog.WriteToLogList(string.Format("加载选择设备信息异常：{0}", ex.ToString()));
                MessageBox.Show("加载已选择设备信息异常！", "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Reloads only when the type actually switches from 1 to 0, so repeated clicks on the
        /// checked button do nothing.
        /// </summary>
        private void rbType0_Click(object sender, EventArgs e)
        {
            if (typeSelect == 1)
            {
                rbType0.DefaultRadioButtonWidth = 18;
                rbType1.DefaultRadioButtonWidth = 10;
                typeSelect = 0;
                LoadDevicesList(typeSelect);
            }
        }

        /// <summary>
        /// Mirror of rbType0_Click for switching from type 0 to type 1.
        /// </summary>
        private void rbType1_Click(object sender, EventArgs e)
        {
            if (typeSelect == 0)
            {
                rbType0.DefaultRadioButtonWidth = 10;
                rbType1.DefaultRadioButtonWidth = 18;
                typeSelect = 1;
                LoadDevicesList(typeSelect);
            }
        }

        /// <summary>
        /// Commits the selection. The device and type are written to GlobalVar and config.ini
        /// first, then the serial settings, and only then is the data file loaded.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // indexSelect is only negative before any list load. After a load that found no
                // files it is 0, so the item lookup below throws and the catch reports the
                // failure.
                if (indexSelect < 0)
                {
                    MessageBox.Show("请先选择设备！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // The list view indexer throws rather than returning null for an index that does
                // not exist.
                ListViewItem listItem = listView1.Items[indexSelect];
                if (listItem != null)
                {
                    GlobalVar.DeviceName = listItem.Text;
                    GlobalVar.DataFileName = DicParamFiles[GlobalVar.DeviceName];
                    GlobalVar.DeviceType = rbType0.Checked ? 0 : 1;
                    //加载通讯参数数据文件名
                    GlobalVar.selectDataFile = pathFiles + "\\CN\\" + GlobalVar.DataFileName;
                    GlobalVar.paramsAddr.InitAddress(GlobalVar.DeviceType);

                    OperateIniFile.WriteIniData("Device", "Type", GlobalVar.DeviceType.ToString(), "./config.ini");
                    OperateIniFile.WriteIniData("Device", "DeviceName", GlobalVar.DeviceName, "./config.ini");
                    OperateIniFile.WriteIniData("Database", "DSN", GlobalVar.DataFileName, "./config.ini");

                    // An empty port selection keeps whatever port GlobalVar already held; that
                    // value is the one saved below.
                    if (!string.IsNullOrEmpty(this.cmbCom.Text.Trim()))
                    {
                        GlobalVar.mbsCom = this.cmbCom.Text.Trim();
                    }
                    // int.Parse and byte.Parse throw on empty or non-numeric text, and the catch
                    // reports it. By then the Device and Database entries have already been
                    // written to config.ini.
                    GlobalVar.mbsBaudRate = int.Parse(this.cmbBaudRate.Text.Trim());
                    GlobalVar.mbsDataBits = int.Parse(this.cmbDataBits.Text.Trim());
                    string StopText = this.cmbStopBits.Text.Trim();
                    GlobalVar.mbsStopBits = GetStopBits(StopText);
                    string ParityText = this.cmbParity.Text.Trim();
                    GlobalVar.mbsParity = GetParity(ParityText);
                    GlobalVar.SlaveAddress = byte.Parse(this.cmbAddr.Text.Trim());
                    OperateIniFile.WriteIniData("Modbus", "Com", GlobalVar.mbsCom, "./config.ini");
                    OperateIniFile.WriteIniData("Modbus", "BaudRate", this.cmbBaudRate.Text.Trim(), "./config.ini");
                    OperateIniFile.WriteIniData("Modbus", "DataBits", this.cmbDataBits.Text.Trim(), "./config.ini");
                    OperateIniFile.WriteIniData("Modbus", "StopBits", this.cmbStopBits.Text.Trim(), "./config.ini");
                    OperateIniFile.WriteIniData("Modbus", "Parity", this.cmbParity.Text, "./config.ini");
                    OperateIniFile.WriteIniData("Modbus", "SlaveAddr", GlobalVar.SlaveAddress.ToString(), "./config.ini");
                    // The form is hidden before the load. It is shown again only on failure; on
                    // success it stays hidden while frmMain is open.
                    this.Hide();
                    if (!LoadDeviceData(GlobalVar.selectDataFile))
                    {
                        MyLog.WriteToLogList("设备数据文件" + GlobalVar.DataFileName + "格式错误，打开失败！【可能需要安装‘Microsoft.ACE.OLEDB.12.0’数据访问组件】");
                        MessageBox.Show("设备数据文件" + GlobalVar.DataFileName + "格式错误，打开失败！【可能需要安装‘Microsoft.ACE.OLEDB.12.0’数据访问组件】", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        //没有成功加载数据文件时不能进入主界面
                        this.Show();
                    }
                    else
                    {
                        frmMain frmMainForm = new frmMain();
                        frmMainForm.Show();
                    }
                }
                else
                {
                    MessageBox.Show("请先选择设备！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception ex)
            {
                MyLog.WriteToLogList(string.Format("选择设备操作异常：{0}", ex.ToString()));
                MessageBox.Show("选择设备操作异常！", "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        ///<summary>
        ///加载已选设备参数数据文件
        ///</summary>  
        private bool LoadDeviceData(string dataFileName)
        {
            try
            {
                // The static connection string is set before the AcsData instance is created and
                // tested.
                AcsData.setConnectionString(dataFileName);
                AcsData aData = new AcsData();
                if (aData.TestConnect())
                {
                    GlobalVar.ListAllOlGroups.Clear();
                    string sql = "select GroupNo,GroupName from [OlGroups] order by Index";
                    DataTable dtOlGroups = aData.GetDataTable(sql);
                    if (dtOlGroups.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtOlGroups.Rows.Count; i++)
                        {
                            OlGroups olGroups = new OlGroups();
                            olGroups.GroupNo = dtOlGroups.Rows[i][0].ToString();
                            olGroups.GroupName = dtOlGroups.Rows[i][1].ToString();
                            GlobalVar.ListAllOlGroups.Add(olGroups);
                        }
                        GlobalVar.ListAllOlParameters.Clear();
                        for (int i = 0; i < GlobalVar.ListAllOlGroups.Count; i++)
                        {
                            // A null group number becomes an empty string. Each single quote is
                            // doubled so the value stays inside the SQL literal, for example O'1
                            // becomes O''1.
                            string groupNo = (GlobalVar.ListAllOlGroups[i].GroupNo ?? "").Replace("'", "''");
                            string sqlOlP = string.Format("select PId,GroupNO,PName,Address,CurValue,DefaultValue,Max,Min,Unit,Coefficient,DataType,InputFlag,CustomFlag,WriteFlag,Description from [OlParameters] where GroupNO='{0}' order by PId", groupNo);
                            DataTable dtOlParameter = aData.GetDataTable(sqlOlP);
                            if (dtOlParameter.Rows.Count > 0)
                            {
                                for (int j = 0; j < dtOlParameter.Rows.Count; j++)
                                {
                                    OlParameters olParam = new OlParameters();
                                    olParam.PId = dtOlParameter.Rows[j]["PId"].ToString();
                                    olParam.GroupNo = dtOlParameter.Rows[j]["GroupNo"].ToString();
                                    olParam.PName = dtOlParameter.Rows[j]["PName"].ToString();
                                    // Convert.ToUInt16 accepts only 0 to 65535; any other address
                                    // throws and fails the whole load.
                                    olParam.Address = Convert.ToUInt16(dtOlParameter.Rows[j]["Address"].ToString());
                                    string strDefault = dtOlParameter.Rows[j]["DefaultValue"].ToString();
                                    Int64 maxValue = Convert.ToInt64(dtOlParameter.Rows[j]["Max"].ToString());
                                    Int64 minValue = Convert.ToInt64(dtOlParameter.Rows[j]["Min"].ToString());
                                    olParam.Unit = dtOlParameter.Rows[j]["Unit"].ToString();
                                    string strCoefficient = dtOlParameter.Rows[j]["Coefficient"].ToString().Trim();
                                    // An empty coefficient is treated as exactly "1". Otherwise
                                    // the text is parsed for the factor and also kept, trimmed,
                                    // for the exact string matches below.
                                    if (!string.IsNullOrEmpty(strCoefficient))
                                    {
                                        olParam.Coefficient = Convert.ToSingle(dtOlParameter.Rows[j]["Coefficient"].ToString());
                                    }
                                    else
                                    {
                                        strCoefficient = "1";
                                        olParam.Coefficient = 1.0f;
                                    }
                                    olParam.DataType = dtOlParameter.Rows[j]["DataType"].ToString();
                                    bool isDefaultNumber = false;
                                    Int64 defaultValue = 0;
                                    //文本参数可以直接加载
                                    if (!string.IsNullOrEmpty(strDefault))
                                    {
                                        isDefaultNumber = Int64.TryParse(strDefault, out defaultValue);
                                    }
                                    if (!isDefaultNumber)
                                    {
                                        olParam.DefaultValue = strDefault;
                                    }
                                    //处理无符号数的表示上限
                                    if (olParam.DataType == "uint32")
                                    {
                                        if (maxValue < 0)
                                        {
                                            maxValue = maxValue + 4294967296;
                                        }
                                        if (minValue < 0)
                                        {
                                            minValue = minValue + 4294967296;
                                        }
                                    }
                                    //各种小数的换算显示要特别注意 小数不同显示
                                    //一般没有问题,最小刻度是1时,比如P00-01
                                    //有小数点时,会出现数据保存后读取不正常
                                    if (strCoefficient == "1")
                                    {
                                        olParam.Maxmum = maxValue.ToString();
                                        olParam.Minimum = minValue.ToString();
                                        if (isDefaultNumber)
                                        {
                                            olParam.DefaultValue = defaultValue.ToString();
                                        }
                                    }
                                    else if (strCoefficient == "0.1")
                                    {
                                        double mValue = maxValue * 0.1;
                                        double minValue1 = minValue * 0.1;
                                        olParam.Maxmum = mValue.ToString("f1");
                                        olParam.Minimum = minValue1.ToString("f1");
                                        // The scaled default is always computed, using 0 when the
                                        // default is not numeric, but it is assigned only when
                                        // isDefaultNumber is true.
                                        double defaValue = defaultValue * 0.1;
                                        if (isDefaultNumber)
                                        {
                                            olParam.DefaultValue = defaValue.ToString("f1");
                                        }
                                    }
                                    else if (strCoefficient == "0.01")
                                    {
                                        double mValue = maxValue * 0.01;
                                        double minValue1 = minValue * 0.01;
                                        olParam.Maxmum = mValue.ToString("f2");
                                        olParam.Minimum = minValue1.ToString("f2");
                                        double defaValue = defaultValue * 0.01;
                                        if (isDefaultNumber)
                                        {
                                            olParam.DefaultValue = defaValue.ToString("f2");
                                        }
                                    }
                                    else if (strCoefficient == "0.001")
                                    {
                                        double mValue = maxValue * 0.001;
                                        double minValue1 = minValue * 0.001;
                                        olParam.Maxmum = mValue.ToString("f3");
                                        olParam.Minimum = minValue1.ToString("f3");
                                        double defaValue = defaultValue * 0.001;
                                        if (isDefaultNumber)
                                        {
                                            olParam.DefaultValue = defaValue.ToString("f3");
                                        }
                                    }
                                    else if (strCoefficient == "0.0001")
                                    {
                                        double mValue = maxValue * 0.0001;
                                        double minValue1 = minValue * 0.0001;
                                        olParam.Maxmum = mValue.ToString("f4");
                                        olParam.Minimum = minValue1.ToString("f4");
                                        double defaValue = defaultValue * 0.0001;
                                        if (isDefaultNumber)
                                        {
                                            olParam.DefaultValue = defaValue.ToString("f4");
                                        }
                                    }
                                    else if (strCoefficient == "0.00001")
                                    {
                                        double mValue = maxValue * 0.00001;
                                        double minValue1 = minValue * 0.00001;
                                        olParam.Maxmum = mValue.ToString("f5");
                                        olParam.Minimum = minValue1.ToString("f5");
                                        double defaValue = defaultValue * 0.00001;
                                        if (isDefaultNumber)
                                        {
                                            olParam.DefaultValue = defaValue.ToString("f5");
                                        }
                                    }
                                    else
                                    {
                                        olParam.Maxmum = (maxValue * olParam.Coefficient).ToString();
                                        olParam.Minimum = (minValue * olParam.Coefficient).ToString();
                                        if (isDefaultNumber)
                                        {
                                            olParam.DefaultValue = (defaultValue * olParam.Coefficient).ToString();
                                        }
                                    }
                                    // Only the exact text "1" sets these flags to 1; anything
                                    // else, including an empty value, gives 0. WriteFlag, by
                                    // contrast, must hold an integer or Convert throws.
                                    olParam.InputFlag = dtOlParameter.Rows[j]["InputFlag"].ToString() == "1" ? 1 : 0;
                                    olParam.CustomFlag = dtOlParameter.Rows[j]["CustomFlag"].ToString() == "1" ? 1 : 0;
                                    olParam.WriteFlag = Convert.ToInt32(dtOlParameter.Rows[j]["WriteFlag"].ToString());
                                    olParam.Description = dtOlParameter.Rows[j]["Description"].ToString();
                                    GlobalVar.ListAllOlParameters.Add(olParam);
                                }
                            }
                        }


                        GlobalVar.ListAllOlSelects.Clear();
                        // Columns are read by position, so the order in this SELECT list must
                        // match the indexes used below.
                        string sqlOlSelect = "select PID,SValue,Description from [OlSelects] order by PId";
                        DataTable dtOlSelect = aData.GetDataTable(sqlOlSelect);
                        if (dtOlSelect.Rows.Count > 0)
                        {
                            for (int i = 0; i < dtOlSelect.Rows.Count; i++)
                            {
                                OlSelects olSelect = new OlSelects();
                                olSelect.PId = dtOlSelect.Rows[i][0].ToString();
                                olSelect.SValue = dtOlSelect.Rows[i][1].ToString();
                                olSelect.Description = dtOlSelect.Rows[i][2].ToString();
                                GlobalVar.ListAllOlSelects.Add(olSelect);
                            }
                        }

                        GlobalVar.ListAllScopeChannel.Clear();
                        string sqlScopeChannel = "select iNO,sName,bSign,fCoef,iMin,iMax from [ScopeChannel] order by iNO";
                        DataTable dtScopeChannel = aData.GetDataTable(sqlScopeChannel);
                        if (dtScopeChannel.Rows.Count > 0)
                        {
                            for (int i = 0; i < dtScopeChannel.Rows.Count; i++)
                            {
                                ScopeChannel scopeChannel = new ScopeChannel();
                                scopeChannel.iNO = Convert.ToInt32(dtScopeChannel.Rows[i][0].ToString());
                                scopeChannel.sName = dtScopeChannel.Rows[i][1].ToString();
                                // Convert.ToBoolean on a string accepts only "True" or "False" in
                                // any letter case; any other text throws and fails the load.
                                scopeChannel.bSign = Convert.ToBoolean(dtScopeChannel.Rows[i][2].ToString());
                                scopeChannel.fCoef = Convert.ToDouble(dtScopeChannel.Rows[i][3].ToString());
                                scopeChannel.iMin = Convert.ToInt32(dtScopeChannel.Rows[i][4].ToString());
                                scopeChannel.iMax = Convert.ToInt32(dtScopeChannel.Rows[i][5].ToString());
                                GlobalVar.ListAllScopeChannel.Add(scopeChannel);
                            }
                        }

                        //错误代码加载
                        string sqlErrorCodeName = "Errorcode";
                        // The Errorcode table is optional. When it is absent, ListErrorCode is not
                        // cleared and keeps its earlier contents.
                        if (aData.IsTableExists(sqlErrorCodeName))
                        {
                            GlobalVar.ListErrorCode.Clear();
                            string sqlErrorCode = "select iErrorCode,iSubCode,iLevel,sErrorName,sCause,sConfirm,sSolve from [Errorcode] order by iErrorCode";
                            DataTable dtErrorCode = aData.GetDataTable(sqlErrorCode);
                            if (dtErrorCode.Rows.Count > 0)
                            {
                                for (int i = 0; i < dtErrorCode.Rows.Count; i++)
                                {
                                    int iErrorCode = Convert.ToInt32(dtErrorCode.Rows[i]["iErrorCode"].ToString());
                                    // Rows with an error code of 0 or less are skipped. An empty
                                    // sub code or level leaves that field at the Errorcode
                                    // object's own initial value.
                                    if (iErrorCode > 0)
                                    {
                                        Errorcode errorCode = new Errorcode();
                                        errorCode.iErrorCode = iErrorCode;
                                        if (dtErrorCode.Rows[i]["iSubCode"].ToString().Length > 0)
                                        {
                                            errorCode.iSubCode = Convert.ToInt32(dtErrorCode.Rows[i]["iSubCode"].ToString());
                                        }
                                        if (dtErrorCode.Rows[i]["iLevel"].ToString().Length > 0)
                                        {
                                            errorCode.iLevel = Convert.ToInt32(dtErrorCode.Rows[i]["iLevel"].ToString());
                                        }
                                        errorCode.sErrorName = dtErrorCode.Rows[i]["sErrorName"].ToString();
                                        errorCode.sCause = dtErrorCode.Rows[i]["sCause"].ToString();
                                        errorCode.sConfirm = dtErrorCode.Rows[i]["sConfirm"].ToString();
                                        errorCode.sSolve = dtErrorCode.Rows[i]["sSolve"].ToString();
                                        GlobalVar.ListErrorCode.Add(errorCode);
                                    }
                                }
                            }
                        }
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                MyLog.WriteToLogList("加载设备数据文件异常:" + ex.ToString());
                return false;
            }
        }


        /// <summary>
        /// Matches either a case-insensitive name or the numeric text of the Parity enum value
        /// (None 0, Odd 1, Even 2, Mark 3, Space 4); for example, "EVEN" and "2" both give Even.
        /// Unknown text falls back to None.
        /// </summary>
        private Parity GetParity(string Parity1)
        {
            if (Parity1.ToLower() == "even" || Parity1 == "2")
                return System.IO.Ports.Parity.Even;
            else if (Parity1.ToLower() == "mark" || Parity1 == "3")
                return System.IO.Ports.Parity.Mark;
            else if (Parity1.ToLower() == "none" || Parity1 == "0")
                return System.IO.Ports.Parity.None;
            else if (Parity1.ToLower() == "odd" || Parity1 == "1")
                return System.IO.Ports.Parity.Odd;
            else if (Parity1.ToLower() == "space" || Parity1 == "4")
                return System.IO.Ports.Parity.Space;
            return System.IO.Ports.Parity.None;
        }

        /// <summary>
        /// Matches a case-insensitive name or the numeric text "0", "1", "1.5" or "2", so both the
        /// config.ini default "One" and the combo box value "1" give One. Unknown text falls back
        /// to One.
        /// </summary>
        private StopBits GetStopBits(string StopBits1)
        {
            if (StopBits1.ToLower() == "none" || StopBits1 == "0")
                return System.IO.Ports.StopBits.None;
            else if (StopBits1.ToLower() == "one" || StopBits1 == "1")
                return System.IO.Ports.StopBits.One;
            else if (StopBits1.ToLower() == "onepointfive" || StopBits1 == "1.5")
                return System.IO.Ports.StopBits.OnePointFive;
            else if (StopBits1.ToLower() == "two" || StopBits1 == "2")
                return System.IO.Ports.StopBits.Two;
            return System.IO.Ports.StopBits.One;
        }

        /// <summary>
        /// The item index lines up with listSelectImages because both were filled in the same
        /// order. A negative index leaves the current selection unchanged.
        /// </summary>
        private void listView1_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            int index = e.ItemIndex;
            if (index >= 0)
            {
                indexSelect = index;
                String str = e.Item.Text;
                lblSelectName.Text = str;
                picDevice.Image = listSelectImages.Images[e.ItemIndex];
            }
        }

        /// <summary>
        /// Refills the port list only when at least one port exists; otherwise the old entries
        /// stay. It then reapplies the port saved in config.ini rather than the user's current
        /// pick.
        /// </summary>
        private void btnUpdateCom_Click(object sender, EventArgs e)
        {
            String[] ports = SerialPort.GetPortNames(); //获得所有可用串口列表
            if (ports != null && ports.Length > 0) //判断是否有可用串口
            {
                this.cmbCom.Items.Clear();
                Array.Sort(ports);//排序
                cmbCom.Items.AddRange(ports);
                cmbCom.SelectedIndex = 0;
            }
            cmbCom.Text = OperateIniFile.ReadIniData("Modbus", "Com", "Com1", "./config.ini");
        }

        /// <summary>
        /// After a serial setting changes, focus returns to the device list once a list has been
        /// loaded. The five handlers below do the same for their own combo boxes.
        /// </summary>
        private void cmbCom_SelectedValueChanged(object sender, EventArgs e)
        {
            if (indexSelect >= 0)
            {
                listView1.Select();
            }
        }

        private void cmbBaudRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (indexSelect >= 0)
            {
                listView1.Select();
            }
        }

        private void cmbParity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (indexSelect >= 0)
            {
                listView1.Select();
            }
        }

        private void cmbDataBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (indexSelect >= 0)
            {
                listView1.Select();
            }
        }

        private void cmbStopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (indexSelect >= 0)
            {
                listView1.Select();
            }
        }

        private void cmbAddr_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (indexSelect >= 0)
            {
                listView1.Select();
            }
        }

        /// <summary>
        /// Disposes the component container, which holds the tooltip, before the base form releases
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the device list view fills the left side, and a right-docked panel
        /// holds the type radio buttons, the preview, the serial settings and the OK button. The
        /// fixed item lists set which values the DropDownList combo boxes offer, and the event
        /// wiring here connects every handler in this class.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelright = new System.Windows.Forms.Panel();
            this.gbSelectDevice = new CCWin.SkinControl.SkinGroupBox();
            this.picDevice = new System.Windows.Forms.PictureBox();
            this.lblSelectName = new System.Windows.Forms.Label();
            this.btnOK = new CCWin.SkinControl.SkinButton();
            this.skinGroupBox1 = new CCWin.SkinControl.SkinGroupBox();
            this.btnUpdateCom = new CCWin.SkinControl.SkinButton();
            this.cmbAddr = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbStopBits = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbDataBits = new System.Windows.Forms.ComboBox();
            this.cmbParity = new System.Windows.Forms.ComboBox();
            this.cmbBaudRate = new System.Windows.Forms.ComboBox();
            this.cmbCom = new System.Windows.Forms.ComboBox();
            this.skinGroupBox3 = new CCWin.SkinControl.SkinGroupBox();
            this.rbType1 = new CCWin.SkinControl.SkinRadioButton();
            this.rbType0 = new CCWin.SkinControl.SkinRadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.listView1 = new System.Windows.Forms.ListView();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelright.SuspendLayout();
            this.gbSelectDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDevice)).BeginInit();
            this.skinGroupBox1.SuspendLayout();
            this.skinGroupBox3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelright
            // 
            this.panelright.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelright.Controls.Add(this.gbSelectDevice);
            this.panelright.Controls.Add(this.btnOK);
            this.panelright.Controls.Add(this.skinGroupBox1);
            this.panelright.Controls.Add(this.skinGroupBox3);
            this.panelright.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelright.Location = new System.Drawing.Point(715, 0);
            this.panelright.Name = "panelright";
            this.panelright.Size = new System.Drawing.Size(293, 709);
            this.panelright.TabIndex = 0;
            // 
            // gbSelectDevice
            // 
            this.gbSelectDevice.BackColor = System.Drawing.SystemColors.Control;
            this.gbSelectDevice.BorderColor = System.Drawing.Color.DarkCyan;
            this.gbSelectDevice.Controls.Add(this.picDevice);
            this.gbSelectDevice.Controls.Add(this.lblSelectName);
            this.gbSelectDevice.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbSelectDevice.ForeColor = System.Drawing.Color.DimGray;
            this.gbSelectDevice.Location = new System.Drawing.Point(6, 67);
            this.gbSelectDevice.Name = "gbSelectDevice";
            this.gbSelectDevice.Radius = 20;
            this.gbSelectDevice.RectBackColor = System.Drawing.SystemColors.Control;
            this.gbSelectDevice.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.gbSelectDevice.Size = new System.Drawing.Size(277, 315);
            this.gbSelectDevice.TabIndex = 42;
            this.gbSelectDevice.TabStop = false;
            this.gbSelectDevice.Text = "已选设备";
            this.gbSelectDevice.TitleBorderColor = System.Drawing.SystemColors.Control;
            this.gbSelectDevice.TitleRectBackColor = System.Drawing.SystemColors.Control;
            this.gbSelectDevice.TitleRoundStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // picDevice
            // 
            this.picDevice.Location = new System.Drawing.Point(10, 22);
            this.picDevice.Name = "picDevice";
            this.picDevice.Size = new System.Drawing.Size(256, 256);
            this.picDevice.TabIndex = 42;
            this.picDevice.TabStop = false;
            // 
            // lblSelectName
            // 
            this.lblSelectName.BackColor = System.Drawing.Color.Transparent;
            this.lblSelectName.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblSelectName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSelectName.ForeColor = System.Drawing.Color.Black;
            this.lblSelectName.Location = new System.Drawing.Point(3, 279);
            this.lblSelectName.Name = "lblSelectName";
            this.lblSelectName.Size = new System.Drawing.Size(271, 33);
            this.lblSelectName.TabIndex = 39;
            this.lblSelectName.Text = "已选：";
            this.lblSelectName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BaseColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnOK.BorderColor = System.Drawing.Color.Gray;
            this.btnOK.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnOK.DownBack = null;
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnOK.Image = global::ServoDrive.Properties.Resources.ok;
            this.btnOK.ImageSize = new System.Drawing.Size(24, 24);
            this.btnOK.Location = new System.Drawing.Point(94, 650);
            this.btnOK.MouseBack = null;
            this.btnOK.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnOK.Name = "btnOK";
            this.btnOK.NormlBack = null;
            this.btnOK.Radius = 20;
            this.btnOK.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnOK.Size = new System.Drawing.Size(144, 47);
            this.btnOK.TabIndex = 38;
            this.btnOK.Text = "确  认";
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // skinGroupBox1
            // 
            this.skinGroupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.skinGroupBox1.BorderColor = System.Drawing.Color.DarkCyan;
            this.skinGroupBox1.Controls.Add(this.btnUpdateCom);
            this.skinGroupBox1.Controls.Add(this.cmbAddr);
            this.skinGroupBox1.Controls.Add(this.label6);
            this.skinGroupBox1.Controls.Add(this.label5);
            this.skinGroupBox1.Controls.Add(this.cmbStopBits);
            this.skinGroupBox1.Controls.Add(this.label4);
            this.skinGroupBox1.Controls.Add(this.label3);
            this.skinGroupBox1.Controls.Add(this.label2);
            this.skinGroupBox1.Controls.Add(this.label1);
            this.skinGroupBox1.Controls.Add(this.cmbDataBits);
            this.skinGroupBox1.Controls.Add(this.cmbParity);
            this.skinGroupBox1.Controls.Add(this.cmbBaudRate);
            this.skinGroupBox1.Controls.Add(this.cmbCom);
            this.skinGroupBox1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinGroupBox1.ForeColor = System.Drawing.Color.DimGray;
            this.skinGroupBox1.Location = new System.Drawing.Point(6, 385);
            this.skinGroupBox1.Name = "skinGroupBox1";
            this.skinGroupBox1.Radius = 20;
            this.skinGroupBox1.RectBackColor = System.Drawing.SystemColors.Control;
            this.skinGroupBox1.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinGroupBox1.Size = new System.Drawing.Size(277, 253);
            this.skinGroupBox1.TabIndex = 36;
            this.skinGroupBox1.TabStop = false;
            this.skinGroupBox1.Text = "串口参数设置";
            this.skinGroupBox1.TitleBorderColor = System.Drawing.SystemColors.Control;
            this.skinGroupBox1.TitleRectBackColor = System.Drawing.SystemColors.Control;
            this.skinGroupBox1.TitleRoundStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // btnUpdateCom
            // 
            this.btnUpdateCom.BackColor = System.Drawing.Color.Transparent;
            this.btnUpdateCom.BaseColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnUpdateCom.BorderColor = System.Drawing.Color.Gray;
            this.btnUpdateCom.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnUpdateCom.DownBack = null;
            this.btnUpdateCom.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUpdateCom.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnUpdateCom.Image = global::ServoDrive.Properties.Resources.arrow_refresh;
            this.btnUpdateCom.Location = new System.Drawing.Point(238, 25);
            this.btnUpdateCom.MouseBack = null;
            this.btnUpdateCom.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnUpdateCom.Name = "btnUpdateCom";
            this.btnUpdateCom.NormlBack = null;
            this.btnUpdateCom.Radius = 30;
            this.btnUpdateCom.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnUpdateCom.Size = new System.Drawing.Size(34, 34);
            this.btnUpdateCom.TabIndex = 38;
            this.toolTip1.SetToolTip(this.btnUpdateCom, "刷新此计算机所有串口号");
            this.btnUpdateCom.UseVisualStyleBackColor = false;
            this.btnUpdateCom.Click += new System.EventHandler(this.btnUpdateCom_Click);
            // 
            // cmbAddr
            // 
            this.cmbAddr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAddr.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbAddr.ForeColor = System.Drawing.Color.Blue;
            this.cmbAddr.FormattingEnabled = true;
            this.cmbAddr.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.cmbAddr.Location = new System.Drawing.Point(88, 207);
            this.cmbAddr.Name = "cmbAddr";
            this.cmbAddr.Size = new System.Drawing.Size(144, 30);
            this.cmbAddr.TabIndex = 43;
            this.cmbAddr.SelectedIndexChanged += new System.EventHandler(this.cmbAddr_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(6, 212);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(79, 20);
            this.label6.TabIndex = 42;
            this.label6.Text = "从站地址：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(12, 176);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 20);
            this.label5.TabIndex = 41;
            this.label5.Text = "停 止 位：";
            // 
            // cmbStopBits
            // 
            this.cmbStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStopBits.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbStopBits.ForeColor = System.Drawing.Color.Blue;
            this.cmbStopBits.FormattingEnabled = true;
            this.cmbStopBits.Items.AddRange(new object[] {
            "1",
            "1.5",
            "2"});
            this.cmbStopBits.Location = new System.Drawing.Point(88, 171);
            this.cmbStopBits.Name = "cmbStopBits";
            this.cmbStopBits.Size = new System.Drawing.Size(144, 30);
            this.cmbStopBits.TabIndex = 40;
            this.cmbStopBits.SelectedIndexChanged += new System.EventHandler(this.cmbStopBits_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(12, 104);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 20);
            this.label4.TabIndex = 36;
            this.label4.Text = "数 据 位：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(12, 140);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 20);
            this.label3.TabIndex = 37;
            this.label3.Text = "校 验 位：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(12, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 20);
            this.label2.TabIndex = 38;
            this.label2.Text = "波 特 率：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(6, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 20);
            this.label1.TabIndex = 39;
            this.label1.Text = "通讯端口：";
            // 
            // cmbDataBits
            // 
            this.cmbDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataBits.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbDataBits.ForeColor = System.Drawing.Color.Blue;
            this.cmbDataBits.FormattingEnabled = true;
            this.cmbDataBits.Items.AddRange(new object[] {
            "8",
            "7",
            "6"});
            this.cmbDataBits.Location = new System.Drawing.Point(88, 99);
            this.cmbDataBits.Name = "cmbDataBits";
            this.cmbDataBits.Size = new System.Drawing.Size(144, 30);
            this.cmbDataBits.TabIndex = 32;
            this.cmbDataBits.SelectedIndexChanged += new System.EventHandler(this.cmbDataBits_SelectedIndexChanged);
            // 
            // cmbParity
            // 
            this.cmbParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParity.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbParity.ForeColor = System.Drawing.Color.Blue;
            this.cmbParity.FormattingEnabled = true;
            this.cmbParity.Items.AddRange(new object[] {
            "none",
            "odd",
            "even",
            "mark",
            "space"});
            this.cmbParity.Location = new System.Drawing.Point(88, 135);
            this.cmbParity.Name = "cmbParity";
            this.cmbParity.Size = new System.Drawing.Size(144, 30);
            this.cmbParity.TabIndex = 33;
            this.cmbParity.SelectedIndexChanged += new System.EventHandler(this.cmbParity_SelectedIndexChanged);
            // 
            // cmbBaudRate
            // 
            this.cmbBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaudRate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbBaudRate.ForeColor = System.Drawing.Color.Blue;
            this.cmbBaudRate.FormattingEnabled = true;
            this.cmbBaudRate.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "43000",
            "56000",
            "57600",
            "115200",
            "921600"});
            this.cmbBaudRate.Location = new System.Drawing.Point(88, 63);
            this.cmbBaudRate.Name = "cmbBaudRate";
            this.cmbBaudRate.Size = new System.Drawing.Size(144, 30);
            this.cmbBaudRate.TabIndex = 34;
            this.cmbBaudRate.SelectedIndexChanged += new System.EventHandler(this.cmbBaudRate_SelectedIndexChanged);
            // 
            // cmbCom
            // 
            this.cmbCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCom.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbCom.ForeColor = System.Drawing.Color.Blue;
            this.cmbCom.FormattingEnabled = true;
            this.cmbCom.Location = new System.Drawing.Point(88, 27);
            this.cmbCom.Name = "cmbCom";
            this.cmbCom.Size = new System.Drawing.Size(144, 30);
            this.cmbCom.TabIndex = 35;
            this.cmbCom.SelectedValueChanged += new System.EventHandler(this.cmbCom_SelectedValueChanged);
            // 
            // skinGroupBox3
            // 
            this.skinGroupBox3.BackColor = System.Drawing.SystemColors.Control;
            this.skinGroupBox3.BorderColor = System.Drawing.Color.DarkCyan;
            this.skinGroupBox3.Controls.Add(this.rbType1);
            this.skinGroupBox3.Controls.Add(this.rbType0);
            this.skinGroupBox3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinGroupBox3.ForeColor = System.Drawing.Color.DimGray;
            this.skinGroupBox3.Location = new System.Drawing.Point(6, 3);
            this.skinGroupBox3.Name = "skinGroupBox3";
            this.skinGroupBox3.Radius = 20;
            this.skinGroupBox3.RectBackColor = System.Drawing.SystemColors.Control;
            this.skinGroupBox3.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinGroupBox3.Size = new System.Drawing.Size(277, 61);
            this.skinGroupBox3.TabIndex = 36;
            this.skinGroupBox3.TabStop = false;
            this.skinGroupBox3.Text = "设备类型选择";
            this.skinGroupBox3.TitleBorderColor = System.Drawing.SystemColors.Control;
            this.skinGroupBox3.TitleRectBackColor = System.Drawing.SystemColors.Control;
            this.skinGroupBox3.TitleRoundStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // rbType1
            // 
            this.rbType1.AutoSize = true;
            this.rbType1.BackColor = System.Drawing.Color.Transparent;
            this.rbType1.BaseColor = System.Drawing.Color.Teal;
            this.rbType1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.rbType1.DefaultRadioButtonWidth = 10;
            this.rbType1.DownBack = null;
            this.rbType1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbType1.ForeColor = System.Drawing.Color.Black;
            this.rbType1.Location = new System.Drawing.Point(174, 24);
            this.rbType1.MouseBack = null;
            this.rbType1.Name = "rbType1";
            this.rbType1.NormlBack = null;
            this.rbType1.SelectedDownBack = null;
            this.rbType1.SelectedMouseBack = null;
            this.rbType1.SelectedNormlBack = null;
            this.rbType1.Size = new System.Drawing.Size(76, 26);
            this.rbType1.TabIndex = 29;
            this.rbType1.Text = "变频器";
            this.rbType1.UseVisualStyleBackColor = false;
            this.rbType1.Click += new System.EventHandler(this.rbType1_Click);
            // 
            // rbType0
            // 
            this.rbType0.AutoSize = true;
            this.rbType0.BackColor = System.Drawing.Color.Transparent;
            this.rbType0.BaseColor = System.Drawing.Color.Teal;
            this.rbType0.Checked = true;
            this.rbType0.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.rbType0.DefaultRadioButtonWidth = 18;
            this.rbType0.DownBack = null;
            this.rbType0.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbType0.ForeColor = System.Drawing.Color.Black;
            this.rbType0.Location = new System.Drawing.Point(29, 24);
            this.rbType0.MouseBack = null;
            this.rbType0.Name = "rbType0";
            this.rbType0.NormlBack = null;
            this.rbType0.SelectedDownBack = null;
            this.rbType0.SelectedMouseBack = null;
            this.rbType0.SelectedNormlBack = null;
            this.rbType0.Size = new System.Drawing.Size(108, 26);
            this.rbType0.TabIndex = 30;
            this.rbType0.TabStop = true;
            this.rbType0.Text = "伺服驱动器";
            this.rbType0.UseVisualStyleBackColor = false;
            this.rbType0.Click += new System.EventHandler(this.rbType0_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.listView1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(715, 709);
            this.panel1.TabIndex = 1;
            // 
            // listView1
            // 
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(711, 705);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listView1_ItemSelectionChanged);
            // 
            // frmSelectDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 709);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelright);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectDevice";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择设备";
            this.Load += new System.EventHandler(this.frmSelectDevice_Load);
            this.panelright.ResumeLayout(false);
            this.gbSelectDevice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picDevice)).EndInit();
            this.skinGroupBox1.ResumeLayout(false);
            this.skinGroupBox1.PerformLayout();
            this.skinGroupBox3.ResumeLayout(false);
            this.skinGroupBox3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
