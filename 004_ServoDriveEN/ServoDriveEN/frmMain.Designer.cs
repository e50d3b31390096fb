namespace ServoDriveEN
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuKS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuIConnect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuDisConnect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuCSGL = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuParametersEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuMotorParameters = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmParameterReset = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSoftReset = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmItemAdmin = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuJS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripOpenOsci = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuFZGN = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuJOG = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuSelfLearning = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiFanPumpSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPvWaterSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuGJSL = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemProgramBurning = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuST = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuToolDisplay = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuStatusDisplay = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuGY = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusDeviceType = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripConnectStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripCmbAddr = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripStatusComInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusFault = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripDisplayFaultInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusSoftVer = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelTool = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnAdminLogin = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOpenOsci = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.btnJOG = new System.Windows.Forms.Button();
            this.label25 = new System.Windows.Forms.Label();
            this.btnSoftReset = new System.Windows.Forms.Button();
            this.btnParameterReset = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.btnParametersEdit = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label17 = new System.Windows.Forms.Label();
            this.btnDisconnect = new System.Windows.Forms.Button();
            this.btnConnect = new System.Windows.Forms.Button();
            this.panelFaultInfo = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.richTxtFaultInfo = new System.Windows.Forms.RichTextBox();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panelTool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelFaultInfo.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "database0.png");
            this.imageList1.Images.SetKeyName(1, "database1.png");
            this.imageList1.Images.SetKeyName(2, "database2.png");
            this.imageList1.Images.SetKeyName(3, "database3.png");
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.menuStrip1.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuKS,
            this.toolStripMenuCSGL,
            this.toolStripMenuSetting,
            this.toolStripMenuJS,
            this.toolStripMenuFZGN,
            this.toolStripMenuGJSL,
            this.toolStripMenuST,
            this.toolStripMenuGY});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(7, 3, 0, 3);
            this.menuStrip1.Size = new System.Drawing.Size(1584, 26);
            this.menuStrip1.TabIndex = 3;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.ItemAdded += new System.Windows.Forms.ToolStripItemEventHandler(this.menuStrip1_ItemAdded);
            // 
            // toolStripMenuKS
            // 
            this.toolStripMenuKS.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuIConnect,
            this.toolStripMenuDisConnect,
            this.toolStripSeparator2,
            this.toolStripMenuExit});
            this.toolStripMenuKS.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripMenuKS.ForeColor = System.Drawing.SystemColors.ControlText;
            this.toolStripMenuKS.Name = "toolStripMenuKS";
            this.toolStripMenuKS.Size = new System.Drawing.Size(69, 20);
            this.toolStripMenuKS.Text = "Start(&B)";
            // 
            // toolStripMenuIConnect
            // 
            this.toolStripMenuIConnect.Name = "toolStripMenuIConnect";
            this.toolStripMenuIConnect.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.toolStripMenuIConnect.Size = new System.Drawing.Size(194, 22);
            this.toolStripMenuIConnect.Text = "Connect";
            this.toolStripMenuIConnect.Click += new System.EventHandler(this.toolStripMenuIConnect_Click);
            // 
            // toolStripMenuDisConnect
            // 
            this.toolStripMenuDisConnect.Name = "toolStripMenuDisConnect";
            this.toolStripMenuDisConnect.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.toolStripMenuDisConnect.Size = new System.Drawing.Size(194, 22);
            this.toolStripMenuDisConnect.Text = "Disconnect";
            this.toolStripMenuDisConnect.Click += new System.EventHandler(this.toolStripMenuDisConnect_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(191, 6);
            // 
            // toolStripMenuExit
            // 
            this.toolStripMenuExit.Name = "toolStripMenuExit";
            this.toolStripMenuExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.toolStripMenuExit.Size = new System.Drawing.Size(194, 22);
            this.toolStripMenuExit.Text = "Exit";
            this.toolStripMenuExit.Click += new System.EventHandler(this.toolStripMenuExit_Click);
            // 
            // toolStripMenuCSGL
            // 
            this.toolStripMenuCSGL.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuParametersEdit,
            this.toolStripSeparator3,
            this.toolStripMenuMotorParameters});
            this.toolStripMenuCSGL.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripMenuCSGL.ForeColor = System.Drawing.SystemColors.ControlText;
            this.toolStripMenuCSGL.Name = "toolStripMenuCSGL";
            this.toolStripMenuCSGL.Size = new System.Drawing.Size(193, 20);
            this.toolStripMenuCSGL.Text = "Parameter Management(&M)";
            // 
            // toolStripMenuParametersEdit
            // 
            this.toolStripMenuParametersEdit.Name = "toolStripMenuParametersEdit";
            this.toolStripMenuParametersEdit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.toolStripMenuParametersEdit.Size = new System.Drawing.Size(238, 22);
            this.toolStripMenuParametersEdit.Text = "Edit Parameter";
            this.toolStripMenuParametersEdit.Click += new System.EventHandler(this.toolStripMenuParametersEdit_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(235, 6);
            // 
            // toolStripMenuMotorParameters
            // 
            this.toolStripMenuMotorParameters.Name = "toolStripMenuMotorParameters";
            this.toolStripMenuMotorParameters.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
            this.toolStripMenuMotorParameters.Size = new System.Drawing.Size(238, 22);
            this.toolStripMenuMotorParameters.Text = "Motor Parameters";
            this.toolStripMenuMotorParameters.Click += new System.EventHandler(this.toolStripMenuMotorParameters_Click);
            // 
            // toolStripMenuSetting
            // 
            this.toolStripMenuSetting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmParameterReset,
            this.tsmSoftReset,
            this.toolStripSeparator4,
            this.tsmItemAdmin});
            this.toolStripMenuSetting.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripMenuSetting.ForeColor = System.Drawing.SystemColors.ControlText;
            this.toolStripMenuSetting.Name = "toolStripMenuSetting";
            this.toolStripMenuSetting.Size = new System.Drawing.Size(83, 20);
            this.toolStripMenuSetting.Text = "Setting(&S)";
            // 
            // tsmParameterReset
            // 
            this.tsmParameterReset.Name = "tsmParameterReset";
            this.tsmParameterReset.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.tsmParameterReset.Size = new System.Drawing.Size(244, 22);
            this.tsmParameterReset.Text = "Parameters Reset";
            this.tsmParameterReset.Click += new System.EventHandler(this.tsmParameterReset_Click);
            // 
            // tsmSoftReset
            // 
            this.tsmSoftReset.Name = "tsmSoftReset";
            this.tsmSoftReset.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.tsmSoftReset.Size = new System.Drawing.Size(244, 22);
            this.tsmSoftReset.Text = "Software Reset";
            this.tsmSoftReset.Click += new System.EventHandler(this.tsmSoftReset_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(241, 6);
            // 
            // tsmItemAdmin
            // 
            this.tsmItemAdmin.Name = "tsmItemAdmin";
            this.tsmItemAdmin.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.tsmItemAdmin.Size = new System.Drawing.Size(244, 22);
            this.tsmItemAdmin.Text = "Administrator Login";
            this.tsmItemAdmin.Click += new System.EventHandler(this.tsmItemAdmin_Click);
            // 
            // toolStripMenuJS
            // 
            this.toolStripMenuJS.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripOpenOsci});
            this.toolStripMenuJS.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripMenuJS.ForeColor = System.Drawing.SystemColors.ControlText;
            this.toolStripMenuJS.Name = "toolStripMenuJS";
            this.toolStripMenuJS.Size = new System.Drawing.Size(121, 20);
            this.toolStripMenuJS.Text = "Oscilloscope(&O)";
            // 
            // toolStripOpenOsci
            // 
            this.toolStripOpenOsci.Name = "toolStripOpenOsci";
            this.toolStripOpenOsci.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.toolStripOpenOsci.Size = new System.Drawing.Size(205, 22);
            this.toolStripOpenOsci.Text = "Oscilloscope";
            this.toolStripOpenOsci.Click += new System.EventHandler(this.toolStripOpenOsci_Click);
            // 
            // toolStripMenuFZGN
            // 
            this.toolStripMenuFZGN.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuJOG,
            this.toolStripMenuSelfLearning,
            this.toolStripSeparator1,
            this.tsmiFanPumpSetting,
            this.tsmiPvWaterSetting});
            this.toolStripMenuFZGN.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripMenuFZGN.ForeColor = System.Drawing.SystemColors.ControlText;
            this.toolStripMenuFZGN.Name = "toolStripMenuFZGN";
            this.toolStripMenuFZGN.Size = new System.Drawing.Size(150, 20);
            this.toolStripMenuFZGN.Text = "Auxiliary Function(&F)";
            // 
            // toolStripMenuJOG
            // 
            this.toolStripMenuJOG.Name = "toolStripMenuJOG";
            this.toolStripMenuJOG.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.J)));
            this.toolStripMenuJOG.Size = new System.Drawing.Size(293, 22);
            this.toolStripMenuJOG.Text = "JOG Motion";
            this.toolStripMenuJOG.Click += new System.EventHandler(this.toolStripMenuJOG_Click);
            // 
            // toolStripMenuSelfLearning
            // 
            this.toolStripMenuSelfLearning.Name = "toolStripMenuSelfLearning";
            this.toolStripMenuSelfLearning.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
            this.toolStripMenuSelfLearning.Size = new System.Drawing.Size(293, 22);
            this.toolStripMenuSelfLearning.Text = "Initialize Electrical Angle";
            this.toolStripMenuSelfLearning.Click += new System.EventHandler(this.toolStripMenuSelfLearning_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(290, 6);
            // 
            // tsmiFanPumpSetting
            // 
            this.tsmiFanPumpSetting.Name = "tsmiFanPumpSetting";
            this.tsmiFanPumpSetting.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.F)));
            this.tsmiFanPumpSetting.Size = new System.Drawing.Size(293, 22);
            this.tsmiFanPumpSetting.Text = "Fan and Water Pump";
            this.tsmiFanPumpSetting.Click += new System.EventHandler(this.tsmiFanPumpSetting_Click);
            // 
            // tsmiPvWaterSetting
            // 
            this.tsmiPvWaterSetting.Name = "tsmiPvWaterSetting";
            this.tsmiPvWaterSetting.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.P)));
            this.tsmiPvWaterSetting.Size = new System.Drawing.Size(293, 22);
            this.tsmiPvWaterSetting.Text = "PV Water Extraction";
            this.tsmiPvWaterSetting.Click += new System.EventHandler(this.tsmiPvWaterSetting_Click);
            // 
            // toolStripMenuGJSL
            // 
            this.toolStripMenuGJSL.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemProgramBurning});
            this.toolStripMenuGJSL.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripMenuGJSL.ForeColor = System.Drawing.SystemColors.ControlText;
            this.toolStripMenuGJSL.Name = "toolStripMenuGJSL";
            this.toolStripMenuGJSL.Size = new System.Drawing.Size(155, 20);
            this.toolStripMenuGJSL.Text = "Firmware Upgrade(&U)";
            // 
            // toolStripMenuItemProgramBurning
            // 
            this.toolStripMenuItemProgramBurning.Name = "toolStripMenuItemProgramBurning";
            this.toolStripMenuItemProgramBurning.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.toolStripMenuItemProgramBurning.Size = new System.Drawing.Size(230, 22);
            this.toolStripMenuItemProgramBurning.Text = "Program Burning";
            this.toolStripMenuItemProgramBurning.Click += new System.EventHandler(this.toolStripMenuItemProgramBurning_Click);
            // 
            // toolStripMenuST
            // 
            this.toolStripMenuST.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuToolDisplay,
            this.toolStripMenuStatusDisplay});
            this.toolStripMenuST.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripMenuST.ForeColor = System.Drawing.SystemColors.ControlText;
            this.toolStripMenuST.Name = "toolStripMenuST";
            this.toolStripMenuST.Size = new System.Drawing.Size(68, 20);
            this.toolStripMenuST.Text = "View(&V)";
            // 
            // toolStripMenuToolDisplay
            // 
            this.toolStripMenuToolDisplay.Checked = true;
            this.toolStripMenuToolDisplay.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuToolDisplay.Name = "toolStripMenuToolDisplay";
            this.toolStripMenuToolDisplay.Size = new System.Drawing.Size(142, 22);
            this.toolStripMenuToolDisplay.Text = "Tool Bar";
            this.toolStripMenuToolDisplay.Click += new System.EventHandler(this.toolStripMenuToolDisplay_Click);
            // 
            // toolStripMenuStatusDisplay
            // 
            this.toolStripMenuStatusDisplay.Checked = true;
            this.toolStripMenuStatusDisplay.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuStatusDisplay.Name = "toolStripMenuStatusDisplay";
            this.toolStripMenuStatusDisplay.Size = new System.Drawing.Size(142, 22);
            this.toolStripMenuStatusDisplay.Text = "Status Bar";
            this.toolStripMenuStatusDisplay.Click += new System.EventHandler(this.toolStripMenuStatusDisplay_Click);
            // 
            // toolStripMenuGY
            // 
            this.toolStripMenuGY.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuAbout,
            this.toolStripMenuHelp});
            this.toolStripMenuGY.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripMenuGY.ForeColor = System.Drawing.SystemColors.ControlText;
            this.toolStripMenuGY.Name = "toolStripMenuGY";
            this.toolStripMenuGY.Size = new System.Drawing.Size(67, 20);
            this.toolStripMenuGY.Text = "Help(&H)";
            // 
            // toolStripMenuAbout
            // 
            this.toolStripMenuAbout.Name = "toolStripMenuAbout";
            this.toolStripMenuAbout.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.toolStripMenuAbout.Size = new System.Drawing.Size(202, 22);
            this.toolStripMenuAbout.Text = "About";
            this.toolStripMenuAbout.Click += new System.EventHandler(this.toolStripMenuAbout_Click);
            // 
            // toolStripMenuHelp
            // 
            this.toolStripMenuHelp.Name = "toolStripMenuHelp";
            this.toolStripMenuHelp.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U)));
            this.toolStripMenuHelp.Size = new System.Drawing.Size(202, 22);
            this.toolStripMenuHelp.Text = "User Manual";
            this.toolStripMenuHelp.Click += new System.EventHandler(this.toolStripMenuHelp_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusDeviceType,
            this.toolStripConnectStatus,
            this.toolStripCmbAddr,
            this.toolStripStatusComInfo,
            this.toolStripStatusFault,
            this.toolStripDisplayFaultInfo,
            this.toolStripStatusSoftVer,
            this.toolStripStatusLblStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 892);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStrip1.Size = new System.Drawing.Size(1584, 29);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusDeviceType
            // 
            this.toolStripStatusDeviceType.AutoSize = false;
            this.toolStripStatusDeviceType.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.toolStripStatusDeviceType.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusDeviceType.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.toolStripStatusDeviceType.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusDeviceType.ForeColor = System.Drawing.Color.Navy;
            this.toolStripStatusDeviceType.Image = global::ServoDriveEN.Properties.Resources._76;
            this.toolStripStatusDeviceType.Name = "toolStripStatusDeviceType";
            this.toolStripStatusDeviceType.Size = new System.Drawing.Size(150, 24);
            this.toolStripStatusDeviceType.Text = "MZ870E_E";
            // 
            // toolStripConnectStatus
            // 
            this.toolStripConnectStatus.AutoSize = false;
            this.toolStripConnectStatus.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.toolStripConnectStatus.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripConnectStatus.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.toolStripConnectStatus.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripConnectStatus.ForeColor = System.Drawing.Color.Navy;
            this.toolStripConnectStatus.Image = global::ServoDriveEN.Properties.Resources.gray;
            this.toolStripConnectStatus.Name = "toolStripConnectStatus";
            this.toolStripConnectStatus.Size = new System.Drawing.Size(140, 24);
            this.toolStripConnectStatus.Text = "Status: Offline";
            // 
            // toolStripCmbAddr
            // 
            this.toolStripCmbAddr.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.toolStripCmbAddr.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.toolStripCmbAddr.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripCmbAddr.ForeColor = System.Drawing.Color.Navy;
            this.toolStripCmbAddr.Items.AddRange(new object[] {
            "Addr:1",
            "Addr:2",
            "Addr:3",
            "Addr:4",
            "Addr:5",
            "Addr:6",
            "Addr:7",
            "Addr:8"});
            this.toolStripCmbAddr.Name = "toolStripCmbAddr";
            this.toolStripCmbAddr.Size = new System.Drawing.Size(87, 29);
            this.toolStripCmbAddr.SelectedIndexChanged += new System.EventHandler(this.toolStripCmbAddr_SelectedIndexChanged);
            // 
            // toolStripStatusComInfo
            // 
            this.toolStripStatusComInfo.AutoSize = false;
            this.toolStripStatusComInfo.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.toolStripStatusComInfo.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusComInfo.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.toolStripStatusComInfo.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusComInfo.ForeColor = System.Drawing.Color.Navy;
            this.toolStripStatusComInfo.Name = "toolStripStatusComInfo";
            this.toolStripStatusComInfo.Size = new System.Drawing.Size(190, 24);
            this.toolStripStatusComInfo.Text = "Com1,57600,8,n,1";
            // 
            // toolStripStatusFault
            // 
            this.toolStripStatusFault.AutoSize = false;
            this.toolStripStatusFault.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.toolStripStatusFault.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusFault.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.toolStripStatusFault.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusFault.ForeColor = System.Drawing.Color.Navy;
            this.toolStripStatusFault.Image = global::ServoDriveEN.Properties.Resources.gray;
            this.toolStripStatusFault.Name = "toolStripStatusFault";
            this.toolStripStatusFault.Size = new System.Drawing.Size(150, 24);
            this.toolStripStatusFault.Text = "FaultCode: None";
            // 
            // toolStripDisplayFaultInfo
            // 
            this.toolStripDisplayFaultInfo.AutoSize = false;
            this.toolStripDisplayFaultInfo.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.toolStripDisplayFaultInfo.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripDisplayFaultInfo.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.toolStripDisplayFaultInfo.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripDisplayFaultInfo.ForeColor = System.Drawing.Color.Navy;
            this.toolStripDisplayFaultInfo.Image = global::ServoDriveEN.Properties.Resources.zoom_in;
            this.toolStripDisplayFaultInfo.Name = "toolStripDisplayFaultInfo";
            this.toolStripDisplayFaultInfo.Size = new System.Drawing.Size(66, 24);
            this.toolStripDisplayFaultInfo.Text = "Look";
            this.toolStripDisplayFaultInfo.Click += new System.EventHandler(this.toolStripDisplayFaultInfo_Click);
            // 
            // toolStripStatusSoftVer
            // 
            this.toolStripStatusSoftVer.AutoSize = false;
            this.toolStripStatusSoftVer.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.toolStripStatusSoftVer.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusSoftVer.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.toolStripStatusSoftVer.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusSoftVer.ForeColor = System.Drawing.Color.Navy;
            this.toolStripStatusSoftVer.Name = "toolStripStatusSoftVer";
            this.toolStripStatusSoftVer.Size = new System.Drawing.Size(120, 24);
            this.toolStripStatusSoftVer.Text = "Version:1.0";
            // 
            // toolStripStatusLblStatus
            // 
            this.toolStripStatusLblStatus.AutoSize = false;
            this.toolStripStatusLblStatus.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.toolStripStatusLblStatus.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLblStatus.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.toolStripStatusLblStatus.ForeColor = System.Drawing.Color.Navy;
            this.toolStripStatusLblStatus.Name = "toolStripStatusLblStatus";
            this.toolStripStatusLblStatus.Size = new System.Drawing.Size(662, 24);
            this.toolStripStatusLblStatus.Spring = true;
            this.toolStripStatusLblStatus.Text = "    Speed: --    Torque: --    BusVoltage: --    OutputCurrent: --    Status: --";
            this.toolStripStatusLblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelTool
            // 
            this.panelTool.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelTool.Controls.Add(this.btnClose);
            this.panelTool.Controls.Add(this.label2);
            this.panelTool.Controls.Add(this.btnAdminLogin);
            this.panelTool.Controls.Add(this.label1);
            this.panelTool.Controls.Add(this.btnOpenOsci);
            this.panelTool.Controls.Add(this.label27);
            this.panelTool.Controls.Add(this.btnJOG);
            this.panelTool.Controls.Add(this.label25);
            this.panelTool.Controls.Add(this.btnSoftReset);
            this.panelTool.Controls.Add(this.btnParameterReset);
            this.panelTool.Controls.Add(this.label9);
            this.panelTool.Controls.Add(this.btnParametersEdit);
            this.panelTool.Controls.Add(this.pictureBox1);
            this.panelTool.Controls.Add(this.label17);
            this.panelTool.Controls.Add(this.btnDisconnect);
            this.panelTool.Controls.Add(this.btnConnect);
            this.panelTool.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTool.Location = new System.Drawing.Point(0, 26);
            this.panelTool.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelTool.Name = "panelTool";
            this.panelTool.Size = new System.Drawing.Size(1584, 52);
            this.panelTool.TabIndex = 5;
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Teal;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.Image = global::ServoDriveEN.Properties.Resources.exit;
            this.btnClose.Location = new System.Drawing.Point(524, 0);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(64, 48);
            this.btnClose.TabIndex = 49;
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label2.Location = new System.Drawing.Point(522, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(2, 48);
            this.label2.TabIndex = 48;
            // 
            // btnAdminLogin
            // 
            this.btnAdminLogin.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnAdminLogin.FlatAppearance.BorderSize = 0;
            this.btnAdminLogin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Teal;
            this.btnAdminLogin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.btnAdminLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdminLogin.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAdminLogin.Image = global::ServoDriveEN.Properties.Resources.uesrkey;
            this.btnAdminLogin.Location = new System.Drawing.Point(458, 0);
            this.btnAdminLogin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAdminLogin.Name = "btnAdminLogin";
            this.btnAdminLogin.Size = new System.Drawing.Size(64, 48);
            this.btnAdminLogin.TabIndex = 46;
            this.btnAdminLogin.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAdminLogin.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnAdminLogin.UseVisualStyleBackColor = true;
            this.btnAdminLogin.Click += new System.EventHandler(this.btnAdminLogin_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Location = new System.Drawing.Point(456, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(2, 48);
            this.label1.TabIndex = 45;
            // 
            // btnOpenOsci
            // 
            this.btnOpenOsci.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnOpenOsci.FlatAppearance.BorderSize = 0;
            this.btnOpenOsci.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Teal;
            this.btnOpenOsci.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.btnOpenOsci.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenOsci.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOpenOsci.Image = global::ServoDriveEN.Properties.Resources._369;
            this.btnOpenOsci.Location = new System.Drawing.Point(392, 0);
            this.btnOpenOsci.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOpenOsci.Name = "btnOpenOsci";
            this.btnOpenOsci.Size = new System.Drawing.Size(64, 48);
            this.btnOpenOsci.TabIndex = 37;
            this.btnOpenOsci.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnOpenOsci.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnOpenOsci.UseVisualStyleBackColor = true;
            this.btnOpenOsci.Click += new System.EventHandler(this.btnOpenOsci_Click);
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.label27.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label27.Dock = System.Windows.Forms.DockStyle.Left;
            this.label27.Location = new System.Drawing.Point(390, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(2, 48);
            this.label27.TabIndex = 36;
            // 
            // btnJOG
            // 
            this.btnJOG.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnJOG.FlatAppearance.BorderSize = 0;
            this.btnJOG.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Teal;
            this.btnJOG.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.btnJOG.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnJOG.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnJOG.Image = global::ServoDriveEN.Properties.Resources.Jog32;
            this.btnJOG.Location = new System.Drawing.Point(326, 0);
            this.btnJOG.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnJOG.Name = "btnJOG";
            this.btnJOG.Size = new System.Drawing.Size(64, 48);
            this.btnJOG.TabIndex = 35;
            this.btnJOG.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnJOG.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnJOG.UseVisualStyleBackColor = true;
            this.btnJOG.Click += new System.EventHandler(this.btnJOG_Click);
            // 
            // label25
            // 
            this.label25.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.label25.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label25.Dock = System.Windows.Forms.DockStyle.Left;
            this.label25.Location = new System.Drawing.Point(324, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(2, 48);
            this.label25.TabIndex = 34;
            // 
            // btnSoftReset
            // 
            this.btnSoftReset.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSoftReset.FlatAppearance.BorderSize = 0;
            this.btnSoftReset.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Teal;
            this.btnSoftReset.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.btnSoftReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSoftReset.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSoftReset.Image = global::ServoDriveEN.Properties.Resources._322;
            this.btnSoftReset.Location = new System.Drawing.Point(260, 0);
            this.btnSoftReset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSoftReset.Name = "btnSoftReset";
            this.btnSoftReset.Size = new System.Drawing.Size(64, 48);
            this.btnSoftReset.TabIndex = 33;
            this.btnSoftReset.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSoftReset.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSoftReset.UseVisualStyleBackColor = true;
            this.btnSoftReset.Click += new System.EventHandler(this.btnSoftReset_Click);
            // 
            // btnParameterReset
            // 
            this.btnParameterReset.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnParameterReset.FlatAppearance.BorderSize = 0;
            this.btnParameterReset.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Teal;
            this.btnParameterReset.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.btnParameterReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnParameterReset.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnParameterReset.Image = global::ServoDriveEN.Properties.Resources.left;
            this.btnParameterReset.Location = new System.Drawing.Point(196, 0);
            this.btnParameterReset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnParameterReset.Name = "btnParameterReset";
            this.btnParameterReset.Size = new System.Drawing.Size(64, 48);
            this.btnParameterReset.TabIndex = 32;
            this.btnParameterReset.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnParameterReset.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnParameterReset.UseVisualStyleBackColor = true;
            this.btnParameterReset.Click += new System.EventHandler(this.btnParameterReset_Click);
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label9.Dock = System.Windows.Forms.DockStyle.Left;
            this.label9.Location = new System.Drawing.Point(194, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(2, 48);
            this.label9.TabIndex = 28;
            // 
            // btnParametersEdit
            // 
            this.btnParametersEdit.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnParametersEdit.FlatAppearance.BorderSize = 0;
            this.btnParametersEdit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Teal;
            this.btnParametersEdit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.btnParametersEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnParametersEdit.Image = global::ServoDriveEN.Properties.Resources.userregedit;
            this.btnParametersEdit.Location = new System.Drawing.Point(130, 0);
            this.btnParametersEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnParametersEdit.Name = "btnParametersEdit";
            this.btnParametersEdit.Size = new System.Drawing.Size(64, 48);
            this.btnParametersEdit.TabIndex = 27;
            this.btnParametersEdit.UseVisualStyleBackColor = true;
            this.btnParametersEdit.Click += new System.EventHandler(this.btnParametersEdit_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBox1.Image = global::ServoDriveEN.Properties.Resources.Quareza;
            this.pictureBox1.Location = new System.Drawing.Point(1414, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(166, 48);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 25;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label17.Dock = System.Windows.Forms.DockStyle.Left;
            this.label17.Location = new System.Drawing.Point(128, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(2, 48);
            this.label17.TabIndex = 18;
            // 
            // btnDisconnect
            // 
            this.btnDisconnect.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnDisconnect.FlatAppearance.BorderSize = 0;
            this.btnDisconnect.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Teal;
            this.btnDisconnect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.btnDisconnect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDisconnect.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDisconnect.Image = global::ServoDriveEN.Properties.Resources.disconnect;
            this.btnDisconnect.Location = new System.Drawing.Point(64, 0);
            this.btnDisconnect.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDisconnect.Name = "btnDisconnect";
            this.btnDisconnect.Size = new System.Drawing.Size(64, 48);
            this.btnDisconnect.TabIndex = 15;
            this.btnDisconnect.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDisconnect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnDisconnect.UseVisualStyleBackColor = true;
            this.btnDisconnect.Click += new System.EventHandler(this.btnDisconnect_Click);
            // 
            // btnConnect
            // 
            this.btnConnect.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnConnect.FlatAppearance.BorderSize = 0;
            this.btnConnect.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Teal;
            this.btnConnect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.btnConnect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConnect.Image = global::ServoDriveEN.Properties.Resources.connect;
            this.btnConnect.Location = new System.Drawing.Point(0, 0);
            this.btnConnect.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(64, 48);
            this.btnConnect.TabIndex = 2;
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // panelFaultInfo
            // 
            this.panelFaultInfo.BackColor = System.Drawing.Color.FromArgb(50, 60, 101);
            this.panelFaultInfo.Controls.Add(this.groupBox1);
            this.panelFaultInfo.Location = new System.Drawing.Point(599, 566);
            this.panelFaultInfo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelFaultInfo.Name = "panelFaultInfo";
            this.panelFaultInfo.Size = new System.Drawing.Size(604, 322);
            this.panelFaultInfo.TabIndex = 7;
            this.panelFaultInfo.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.richTxtFaultInfo);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.Color.Yellow;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(604, 322);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Fault information";
            this.groupBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox1_Paint);
            // 
            // richTxtFaultInfo
            // 
            this.richTxtFaultInfo.BackColor = System.Drawing.Color.FromArgb(50, 60, 101);
            this.richTxtFaultInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTxtFaultInfo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTxtFaultInfo.ForeColor = System.Drawing.Color.Cyan;
            this.richTxtFaultInfo.Location = new System.Drawing.Point(3, 18);
            this.richTxtFaultInfo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.richTxtFaultInfo.Name = "richTxtFaultInfo";
            this.richTxtFaultInfo.ReadOnly = true;
            this.richTxtFaultInfo.Size = new System.Drawing.Size(598, 300);
            this.richTxtFaultInfo.TabIndex = 2;
            this.richTxtFaultInfo.Text = "Fault Description:";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1584, 921);
            this.Controls.Add(this.panelFaultInfo);
            this.Controls.Add(this.panelTool);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DriverAppV2.0.2";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panelTool.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelFaultInfo.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuKS;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuIConnect;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuDisConnect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuExit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuCSGL;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuParametersEdit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuST;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuToolDisplay;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuStatusDisplay;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuGY;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuJS;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuFZGN;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuGJSL;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripConnectStatus;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusComInfo;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusSoftVer;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusFault;
        private System.Windows.Forms.Panel panelTool;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button btnDisconnect;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLblStatus;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuAbout;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuMotorParameters;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnJOG;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Button btnSoftReset;
        private System.Windows.Forms.Button btnParameterReset;
        private System.Windows.Forms.Button btnOpenOsci;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusDeviceType;
        private System.Windows.Forms.Button btnParametersEdit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuJOG;
        private System.Windows.Forms.ToolStripMenuItem toolStripOpenOsci;
        private System.Windows.Forms.ToolStripComboBox toolStripCmbAddr;
        private System.Windows.Forms.Panel panelFaultInfo;
        private System.Windows.Forms.ToolStripStatusLabel toolStripDisplayFaultInfo;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RichTextBox richTxtFaultInfo;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuHelp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuSelfLearning;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnAdminLogin;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemProgramBurning;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuSetting;
        private System.Windows.Forms.ToolStripMenuItem tsmParameterReset;
        private System.Windows.Forms.ToolStripMenuItem tsmSoftReset;
        private System.Windows.Forms.ToolStripMenuItem tsmItemAdmin;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiFanPumpSetting;
        private System.Windows.Forms.ToolStripMenuItem tsmiPvWaterSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    }
}
