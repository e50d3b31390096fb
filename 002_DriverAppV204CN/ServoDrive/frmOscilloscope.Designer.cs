namespace ServoDrive
{
    partial class frmOscilloscope
    {
        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOscilloscope));
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.btnDisDisCursor = new CCWin.SkinControl.SkinButton();
            this.btnZoomOut = new CCWin.SkinControl.SkinButton();
            this.btnZoomIn = new CCWin.SkinControl.SkinButton();
            this.btnScopeCompareOff = new CCWin.SkinControl.SkinButton();
            this.btnSaveFile = new CCWin.SkinControl.SkinButton();
            this.btnScopeCompareOn = new CCWin.SkinControl.SkinButton();
            this.btnOpenFile = new CCWin.SkinControl.SkinButton();
            this.btnDisCoordinate = new CCWin.SkinControl.SkinButton();
            this.btnCloseFFT = new CCWin.SkinControl.SkinButton();
            this.btnScopeFFT = new CCWin.SkinControl.SkinButton();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.btnTriggerCondSet = new CCWin.SkinControl.SkinButton();
            this.btnStartTrigger = new CCWin.SkinControl.SkinButton();
            this.btnStartContinuity = new CCWin.SkinControl.SkinButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.lblH32_09 = new System.Windows.Forms.Label();
            this.txtH32_11 = new System.Windows.Forms.TextBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.btnRecoverY2 = new CCWin.SkinControl.SkinButton();
            this.cmbZoomY2 = new System.Windows.Forms.ComboBox();
            this.cmbViewCh3 = new System.Windows.Forms.ComboBox();
            this.btnUpY2 = new CCWin.SkinControl.SkinButton();
            this.btnDownY2 = new CCWin.SkinControl.SkinButton();
            this.cmbViewCh4 = new System.Windows.Forms.ComboBox();
            this.btnDisplaySeries4 = new CCWin.SkinControl.SkinButton();
            this.btnDisplaySeries3 = new CCWin.SkinControl.SkinButton();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnRecoverY1 = new CCWin.SkinControl.SkinButton();
            this.cmbZoomY1 = new System.Windows.Forms.ComboBox();
            this.btnDisplaySeries2 = new CCWin.SkinControl.SkinButton();
            this.btnUpY = new CCWin.SkinControl.SkinButton();
            this.btnDownY = new CCWin.SkinControl.SkinButton();
            this.btnDisplaySeries1 = new CCWin.SkinControl.SkinButton();
            this.cmbViewCh1 = new System.Windows.Forms.ComboBox();
            this.cmbViewCh2 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cmbCHMODE = new System.Windows.Forms.ComboBox();
            this.btnTorque = new CCWin.SkinControl.SkinButton();
            this.btnLocation = new CCWin.SkinControl.SkinButton();
            this.btnSpeed = new CCWin.SkinControl.SkinButton();
            this.lblModeInfo = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblDisXY = new System.Windows.Forms.Label();
            this.panel_TriggerWaiting = new System.Windows.Forms.Panel();
            this.skinProgress = new CCWin.SkinControl.SkinProgressIndicator();
            this.lblScopeViewStatus = new System.Windows.Forms.Label();
            this.MyChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel2.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_TriggerWaiting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MyChart)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.groupBox10);
            this.panel2.Controls.Add(this.groupBox6);
            this.panel2.Controls.Add(this.groupBox5);
            this.panel2.Controls.Add(this.groupBox9);
            this.panel2.Controls.Add(this.groupBox4);
            this.panel2.Controls.Add(this.groupBox3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 750);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1584, 101);
            this.panel2.TabIndex = 2;
            // 
            // groupBox10
            // 
            this.groupBox10.BackColor = System.Drawing.Color.Transparent;
            this.groupBox10.Controls.Add(this.btnDisDisCursor);
            this.groupBox10.Controls.Add(this.btnZoomOut);
            this.groupBox10.Controls.Add(this.btnZoomIn);
            this.groupBox10.Controls.Add(this.btnScopeCompareOff);
            this.groupBox10.Controls.Add(this.btnSaveFile);
            this.groupBox10.Controls.Add(this.btnScopeCompareOn);
            this.groupBox10.Controls.Add(this.btnOpenFile);
            this.groupBox10.Controls.Add(this.btnDisCoordinate);
            this.groupBox10.Controls.Add(this.btnCloseFFT);
            this.groupBox10.Controls.Add(this.btnScopeFFT);
            this.groupBox10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox10.Font = new System.Drawing.Font("微软雅黑 Light", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox10.Location = new System.Drawing.Point(1290, 0);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(294, 101);
            this.groupBox10.TabIndex = 48;
            this.groupBox10.TabStop = false;
            // 
            // btnDisDisCursor
            // 
            this.btnDisDisCursor.BackColor = System.Drawing.Color.Transparent;
            this.btnDisDisCursor.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnDisDisCursor.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnDisDisCursor.BorderColor = System.Drawing.Color.Gray;
            this.btnDisDisCursor.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnDisDisCursor.DownBack = null;
            this.btnDisDisCursor.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDisDisCursor.ForeColor = System.Drawing.Color.White;
            this.btnDisDisCursor.Image = global::ServoDrive.Properties.Resources._602;
            this.btnDisDisCursor.ImageSize = new System.Drawing.Size(32, 32);
            this.btnDisDisCursor.Location = new System.Drawing.Point(147, 56);
            this.btnDisDisCursor.MouseBack = null;
            this.btnDisDisCursor.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnDisDisCursor.Name = "btnDisDisCursor";
            this.btnDisDisCursor.NormlBack = null;
            this.btnDisDisCursor.Radius = 15;
            this.btnDisDisCursor.Size = new System.Drawing.Size(72, 38);
            this.btnDisDisCursor.TabIndex = 43;
            this.btnDisDisCursor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDisDisCursor.UseVisualStyleBackColor = false;
            this.btnDisDisCursor.Click += new System.EventHandler(this.btnDisDisCursor_Click);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.BackColor = System.Drawing.Color.Transparent;
            this.btnZoomOut.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnZoomOut.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnZoomOut.BorderColor = System.Drawing.Color.Gray;
            this.btnZoomOut.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnZoomOut.DownBack = null;
            this.btnZoomOut.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnZoomOut.ForeColor = System.Drawing.Color.White;
            this.btnZoomOut.Image = global::ServoDrive.Properties.Resources.zoomout;
            this.btnZoomOut.ImageSize = new System.Drawing.Size(32, 32);
            this.btnZoomOut.Location = new System.Drawing.Point(219, 56);
            this.btnZoomOut.MouseBack = null;
            this.btnZoomOut.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.NormlBack = null;
            this.btnZoomOut.Radius = 15;
            this.btnZoomOut.RoundStyle = CCWin.SkinClass.RoundStyle.BottomRight;
            this.btnZoomOut.Size = new System.Drawing.Size(72, 38);
            this.btnZoomOut.TabIndex = 43;
            this.btnZoomOut.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnZoomOut.UseVisualStyleBackColor = false;
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.BackColor = System.Drawing.Color.Transparent;
            this.btnZoomIn.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnZoomIn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnZoomIn.BorderColor = System.Drawing.Color.Gray;
            this.btnZoomIn.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnZoomIn.DownBack = null;
            this.btnZoomIn.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnZoomIn.ForeColor = System.Drawing.Color.White;
            this.btnZoomIn.Image = global::ServoDrive.Properties.Resources.zoomin;
            this.btnZoomIn.ImageSize = new System.Drawing.Size(32, 32);
            this.btnZoomIn.Location = new System.Drawing.Point(219, 19);
            this.btnZoomIn.MouseBack = null;
            this.btnZoomIn.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.NormlBack = null;
            this.btnZoomIn.Radius = 15;
            this.btnZoomIn.RoundStyle = CCWin.SkinClass.RoundStyle.TopRight;
            this.btnZoomIn.Size = new System.Drawing.Size(72, 38);
            this.btnZoomIn.TabIndex = 43;
            this.btnZoomIn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnZoomIn.UseVisualStyleBackColor = false;
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
            // 
            // btnScopeCompareOff
            // 
            this.btnScopeCompareOff.BackColor = System.Drawing.Color.Transparent;
            this.btnScopeCompareOff.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnScopeCompareOff.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnScopeCompareOff.BorderColor = System.Drawing.Color.Gray;
            this.btnScopeCompareOff.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnScopeCompareOff.DownBack = null;
            this.btnScopeCompareOff.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnScopeCompareOff.ForeColor = System.Drawing.Color.White;
            this.btnScopeCompareOff.Image = global::ServoDrive.Properties.Resources.CompareNoNew;
            this.btnScopeCompareOff.ImageSize = new System.Drawing.Size(24, 24);
            this.btnScopeCompareOff.Location = new System.Drawing.Point(75, 56);
            this.btnScopeCompareOff.MouseBack = null;
            this.btnScopeCompareOff.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnScopeCompareOff.Name = "btnScopeCompareOff";
            this.btnScopeCompareOff.NormlBack = null;
            this.btnScopeCompareOff.Radius = 15;
            this.btnScopeCompareOff.Size = new System.Drawing.Size(72, 38);
            this.btnScopeCompareOff.TabIndex = 43;
            this.btnScopeCompareOff.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnScopeCompareOff.UseVisualStyleBackColor = false;
            this.btnScopeCompareOff.Click += new System.EventHandler(this.btnScopeCompareOff_Click);
            // 
            // btnSaveFile
            // 
            this.btnSaveFile.BackColor = System.Drawing.Color.Transparent;
            this.btnSaveFile.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnSaveFile.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnSaveFile.BorderColor = System.Drawing.Color.Gray;
            this.btnSaveFile.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSaveFile.DownBack = null;
            this.btnSaveFile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSaveFile.ForeColor = System.Drawing.Color.White;
            this.btnSaveFile.Image = global::ServoDrive.Properties.Resources.SaveFile;
            this.btnSaveFile.ImageSize = new System.Drawing.Size(32, 32);
            this.btnSaveFile.Location = new System.Drawing.Point(3, 56);
            this.btnSaveFile.MouseBack = null;
            this.btnSaveFile.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnSaveFile.Name = "btnSaveFile";
            this.btnSaveFile.NormlBack = null;
            this.btnSaveFile.Radius = 15;
            this.btnSaveFile.RoundStyle = CCWin.SkinClass.RoundStyle.BottomLeft;
            this.btnSaveFile.Size = new System.Drawing.Size(72, 38);
            this.btnSaveFile.TabIndex = 43;
            this.btnSaveFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveFile.UseVisualStyleBackColor = false;
            this.btnSaveFile.Click += new System.EventHandler(this.btnSaveFile_Click);
            // 
            // btnScopeCompareOn
            // 
            this.btnScopeCompareOn.BackColor = System.Drawing.Color.Transparent;
            this.btnScopeCompareOn.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnScopeCompareOn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnScopeCompareOn.BorderColor = System.Drawing.Color.Gray;
            this.btnScopeCompareOn.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnScopeCompareOn.DownBack = null;
            this.btnScopeCompareOn.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnScopeCompareOn.ForeColor = System.Drawing.Color.White;
            this.btnScopeCompareOn.Image = global::ServoDrive.Properties.Resources.CompareNew;
            this.btnScopeCompareOn.ImageSize = new System.Drawing.Size(24, 24);
            this.btnScopeCompareOn.Location = new System.Drawing.Point(75, 19);
            this.btnScopeCompareOn.MouseBack = null;
            this.btnScopeCompareOn.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnScopeCompareOn.Name = "btnScopeCompareOn";
            this.btnScopeCompareOn.NormlBack = null;
            this.btnScopeCompareOn.Radius = 15;
            this.btnScopeCompareOn.Size = new System.Drawing.Size(72, 38);
            this.btnScopeCompareOn.TabIndex = 42;
            this.btnScopeCompareOn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnScopeCompareOn.UseVisualStyleBackColor = false;
            this.btnScopeCompareOn.Click += new System.EventHandler(this.btnScopeCompareOn_Click);
            // 
            // btnOpenFile
            // 
            this.btnOpenFile.BackColor = System.Drawing.Color.Transparent;
            this.btnOpenFile.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnOpenFile.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnOpenFile.BorderColor = System.Drawing.Color.Gray;
            this.btnOpenFile.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnOpenFile.DownBack = null;
            this.btnOpenFile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOpenFile.ForeColor = System.Drawing.Color.White;
            this.btnOpenFile.Image = global::ServoDrive.Properties.Resources.openTxt;
            this.btnOpenFile.ImageSize = new System.Drawing.Size(32, 32);
            this.btnOpenFile.Location = new System.Drawing.Point(3, 19);
            this.btnOpenFile.MouseBack = null;
            this.btnOpenFile.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.NormlBack = null;
            this.btnOpenFile.Radius = 15;
            this.btnOpenFile.RoundStyle = CCWin.SkinClass.RoundStyle.TopLeft;
            this.btnOpenFile.Size = new System.Drawing.Size(72, 38);
            this.btnOpenFile.TabIndex = 42;
            this.btnOpenFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOpenFile.UseVisualStyleBackColor = false;
            this.btnOpenFile.Click += new System.EventHandler(this.btnOpenFile_Click);
            // 
            // btnDisCoordinate
            // 
            this.btnDisCoordinate.BackColor = System.Drawing.Color.Transparent;
            this.btnDisCoordinate.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnDisCoordinate.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnDisCoordinate.BorderColor = System.Drawing.Color.Gray;
            this.btnDisCoordinate.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnDisCoordinate.DownBack = null;
            this.btnDisCoordinate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDisCoordinate.ForeColor = System.Drawing.Color.White;
            this.btnDisCoordinate.Image = global::ServoDrive.Properties.Resources._618;
            this.btnDisCoordinate.ImageSize = new System.Drawing.Size(32, 32);
            this.btnDisCoordinate.Location = new System.Drawing.Point(147, 19);
            this.btnDisCoordinate.MouseBack = null;
            this.btnDisCoordinate.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnDisCoordinate.Name = "btnDisCoordinate";
            this.btnDisCoordinate.NormlBack = null;
            this.btnDisCoordinate.Radius = 15;
            this.btnDisCoordinate.Size = new System.Drawing.Size(72, 38);
            this.btnDisCoordinate.TabIndex = 43;
            this.btnDisCoordinate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDisCoordinate.UseVisualStyleBackColor = false;
            this.btnDisCoordinate.Click += new System.EventHandler(this.btnDisCoordinate_Click);
            // 
            // btnCloseFFT
            // 
            this.btnCloseFFT.BackColor = System.Drawing.Color.Transparent;
            this.btnCloseFFT.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnCloseFFT.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnCloseFFT.BorderColor = System.Drawing.Color.Black;
            this.btnCloseFFT.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnCloseFFT.DownBack = null;
            this.btnCloseFFT.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCloseFFT.ForeColor = System.Drawing.Color.White;
            this.btnCloseFFT.Image = global::ServoDrive.Properties.Resources._5;
            this.btnCloseFFT.ImageSize = new System.Drawing.Size(32, 32);
            this.btnCloseFFT.Location = new System.Drawing.Point(216, 54);
            this.btnCloseFFT.MouseBack = null;
            this.btnCloseFFT.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnCloseFFT.Name = "btnCloseFFT";
            this.btnCloseFFT.NormlBack = null;
            this.btnCloseFFT.Radius = 15;
            this.btnCloseFFT.Size = new System.Drawing.Size(72, 42);
            this.btnCloseFFT.TabIndex = 43;
            this.btnCloseFFT.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCloseFFT.UseVisualStyleBackColor = false;
            this.btnCloseFFT.Visible = false;
            this.btnCloseFFT.Click += new System.EventHandler(this.btnCloseFFT_Click);
            // 
            // btnScopeFFT
            // 
            this.btnScopeFFT.BackColor = System.Drawing.Color.Transparent;
            this.btnScopeFFT.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnScopeFFT.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnScopeFFT.BorderColor = System.Drawing.Color.Black;
            this.btnScopeFFT.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnScopeFFT.DownBack = null;
            this.btnScopeFFT.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnScopeFFT.ForeColor = System.Drawing.Color.White;
            this.btnScopeFFT.Image = global::ServoDrive.Properties.Resources._3;
            this.btnScopeFFT.ImageSize = new System.Drawing.Size(32, 32);
            this.btnScopeFFT.Location = new System.Drawing.Point(216, 13);
            this.btnScopeFFT.MouseBack = null;
            this.btnScopeFFT.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnScopeFFT.Name = "btnScopeFFT";
            this.btnScopeFFT.NormlBack = null;
            this.btnScopeFFT.Radius = 15;
            this.btnScopeFFT.Size = new System.Drawing.Size(72, 42);
            this.btnScopeFFT.TabIndex = 43;
            this.btnScopeFFT.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnScopeFFT.UseVisualStyleBackColor = false;
            this.btnScopeFFT.Visible = false;
            this.btnScopeFFT.Click += new System.EventHandler(this.btnScopeFFT_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.btnTriggerCondSet);
            this.groupBox6.Controls.Add(this.btnStartTrigger);
            this.groupBox6.Controls.Add(this.btnStartContinuity);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox6.Font = new System.Drawing.Font("微软雅黑 Light", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox6.ForeColor = System.Drawing.Color.DimGray;
            this.groupBox6.Location = new System.Drawing.Point(1075, 0);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(215, 101);
            this.groupBox6.TabIndex = 47;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "设置及运行";
            // 
            // btnTriggerCondSet
            // 
            this.btnTriggerCondSet.BackColor = System.Drawing.Color.Transparent;
            this.btnTriggerCondSet.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnTriggerCondSet.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnTriggerCondSet.BorderColor = System.Drawing.Color.Gray;
            this.btnTriggerCondSet.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnTriggerCondSet.DownBack = null;
            this.btnTriggerCondSet.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTriggerCondSet.ForeColor = System.Drawing.Color.Black;
            this.btnTriggerCondSet.ImageSize = new System.Drawing.Size(32, 32);
            this.btnTriggerCondSet.Location = new System.Drawing.Point(4, 19);
            this.btnTriggerCondSet.MouseBack = null;
            this.btnTriggerCondSet.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnTriggerCondSet.Name = "btnTriggerCondSet";
            this.btnTriggerCondSet.NormlBack = null;
            this.btnTriggerCondSet.Radius = 15;
            this.btnTriggerCondSet.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnTriggerCondSet.Size = new System.Drawing.Size(103, 37);
            this.btnTriggerCondSet.TabIndex = 41;
            this.btnTriggerCondSet.Text = "触发条件";
            this.btnTriggerCondSet.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnTriggerCondSet.UseVisualStyleBackColor = false;
            this.btnTriggerCondSet.Click += new System.EventHandler(this.btnTriggerCondSet_Click);
            // 
            // btnStartTrigger
            // 
            this.btnStartTrigger.BackColor = System.Drawing.Color.Transparent;
            this.btnStartTrigger.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnStartTrigger.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnStartTrigger.BorderColor = System.Drawing.Color.Gray;
            this.btnStartTrigger.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnStartTrigger.DownBack = null;
            this.btnStartTrigger.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStartTrigger.ForeColor = System.Drawing.Color.Black;
            this.btnStartTrigger.ImageSize = new System.Drawing.Size(32, 32);
            this.btnStartTrigger.Location = new System.Drawing.Point(4, 58);
            this.btnStartTrigger.MouseBack = null;
            this.btnStartTrigger.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnStartTrigger.Name = "btnStartTrigger";
            this.btnStartTrigger.NormlBack = null;
            this.btnStartTrigger.Radius = 15;
            this.btnStartTrigger.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnStartTrigger.Size = new System.Drawing.Size(103, 37);
            this.btnStartTrigger.TabIndex = 41;
            this.btnStartTrigger.Text = "触发采集";
            this.btnStartTrigger.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnStartTrigger.UseVisualStyleBackColor = false;
            this.btnStartTrigger.Click += new System.EventHandler(this.btnStartTrigger_Click);
            // 
            // btnStartContinuity
            // 
            this.btnStartContinuity.BackColor = System.Drawing.Color.Transparent;
            this.btnStartContinuity.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnStartContinuity.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnStartContinuity.BorderColor = System.Drawing.Color.Gray;
            this.btnStartContinuity.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnStartContinuity.DownBack = null;
            this.btnStartContinuity.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStartContinuity.ForeColor = System.Drawing.Color.Black;
            this.btnStartContinuity.ImageSize = new System.Drawing.Size(32, 32);
            this.btnStartContinuity.Location = new System.Drawing.Point(109, 19);
            this.btnStartContinuity.MouseBack = null;
            this.btnStartContinuity.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnStartContinuity.Name = "btnStartContinuity";
            this.btnStartContinuity.NormlBack = null;
            this.btnStartContinuity.Radius = 15;
            this.btnStartContinuity.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnStartContinuity.Size = new System.Drawing.Size(102, 76);
            this.btnStartContinuity.TabIndex = 41;
            this.btnStartContinuity.Text = "连续采集";
            this.btnStartContinuity.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnStartContinuity.UseVisualStyleBackColor = false;
            this.btnStartContinuity.Click += new System.EventHandler(this.btnStartContinuity_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.lblH32_09);
            this.groupBox5.Controls.Add(this.txtH32_11);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox5.Font = new System.Drawing.Font("微软雅黑 Light", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox5.ForeColor = System.Drawing.Color.DimGray;
            this.groupBox5.Location = new System.Drawing.Point(912, 0);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(163, 101);
            this.groupBox5.TabIndex = 46;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "采样周期";
            // 
            // lblH32_09
            // 
            this.lblH32_09.AutoSize = true;
            this.lblH32_09.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblH32_09.ForeColor = System.Drawing.Color.Black;
            this.lblH32_09.Location = new System.Drawing.Point(78, 41);
            this.lblH32_09.Name = "lblH32_09";
            this.lblH32_09.Size = new System.Drawing.Size(66, 21);
            this.lblH32_09.TabIndex = 1;
            this.lblH32_09.Text = "×125us";
            // 
            // txtH32_11
            // 
            this.txtH32_11.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtH32_11.Location = new System.Drawing.Point(6, 38);
            this.txtH32_11.Name = "txtH32_11";
            this.txtH32_11.Size = new System.Drawing.Size(64, 29);
            this.txtH32_11.TabIndex = 0;
            this.txtH32_11.Text = "5";
            this.txtH32_11.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtH32_11_KeyPress);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.btnRecoverY2);
            this.groupBox9.Controls.Add(this.cmbZoomY2);
            this.groupBox9.Controls.Add(this.cmbViewCh3);
            this.groupBox9.Controls.Add(this.btnUpY2);
            this.groupBox9.Controls.Add(this.btnDownY2);
            this.groupBox9.Controls.Add(this.cmbViewCh4);
            this.groupBox9.Controls.Add(this.btnDisplaySeries4);
            this.groupBox9.Controls.Add(this.btnDisplaySeries3);
            this.groupBox9.Controls.Add(this.label4);
            this.groupBox9.Controls.Add(this.label3);
            this.groupBox9.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox9.Font = new System.Drawing.Font("微软雅黑 Light", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox9.ForeColor = System.Drawing.Color.Black;
            this.groupBox9.Location = new System.Drawing.Point(575, 0);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(337, 101);
            this.groupBox9.TabIndex = 44;
            this.groupBox9.TabStop = false;
            // 
            // btnRecoverY2
            // 
            this.btnRecoverY2.BackColor = System.Drawing.Color.Transparent;
            this.btnRecoverY2.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnRecoverY2.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnRecoverY2.BorderColor = System.Drawing.Color.Gray;
            this.btnRecoverY2.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnRecoverY2.DownBack = null;
            this.btnRecoverY2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRecoverY2.ForeColor = System.Drawing.Color.Black;
            this.btnRecoverY2.Image = global::ServoDrive.Properties.Resources._322;
            this.btnRecoverY2.Location = new System.Drawing.Point(307, 56);
            this.btnRecoverY2.MouseBack = null;
            this.btnRecoverY2.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnRecoverY2.Name = "btnRecoverY2";
            this.btnRecoverY2.NormlBack = null;
            this.btnRecoverY2.Radius = 10;
            this.btnRecoverY2.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnRecoverY2.Size = new System.Drawing.Size(27, 30);
            this.btnRecoverY2.TabIndex = 44;
            this.btnRecoverY2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRecoverY2.UseVisualStyleBackColor = false;
            this.btnRecoverY2.Click += new System.EventHandler(this.btnRecoverY2_Click);
            // 
            // cmbZoomY2
            // 
            this.cmbZoomY2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZoomY2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbZoomY2.FormattingEnabled = true;
            this.cmbZoomY2.Items.AddRange(new object[] {
            "0.01",
            "0.02",
            "0.05",
            "0.1",
            "0.2",
            "0.5",
            "1",
            "2",
            "5",
            "10",
            "20",
            "50",
            "100",
            "200",
            "500",
            "1000",
            "2000",
            "5000",
            "10000"});
            this.cmbZoomY2.Location = new System.Drawing.Point(256, 22);
            this.cmbZoomY2.Name = "cmbZoomY2";
            this.cmbZoomY2.Size = new System.Drawing.Size(75, 25);
            this.cmbZoomY2.TabIndex = 43;
            this.cmbZoomY2.SelectedIndexChanged += new System.EventHandler(this.cmbZoomY2_SelectedIndexChanged);
            // 
            // cmbViewCh3
            // 
            this.cmbViewCh3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbViewCh3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbViewCh3.FormattingEnabled = true;
            this.cmbViewCh3.Items.AddRange(new object[] {
            "None",
            "A相输出电流(A)",
            "B相输出电流(A)",
            "输出电压(V)",
            "设定运行速度(rpm)",
            "反馈运行速度(rpm)",
            "D轴电流(A)",
            "Q轴电流(A)"});
            this.cmbViewCh3.Location = new System.Drawing.Point(59, 22);
            this.cmbViewCh3.Name = "cmbViewCh3";
            this.cmbViewCh3.Size = new System.Drawing.Size(148, 25);
            this.cmbViewCh3.TabIndex = 6;
            this.cmbViewCh3.SelectedIndexChanged += new System.EventHandler(this.cmbViewCh3_SelectedIndexChanged);
            // 
            // btnUpY2
            // 
            this.btnUpY2.BackColor = System.Drawing.Color.Transparent;
            this.btnUpY2.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnUpY2.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnUpY2.BorderColor = System.Drawing.Color.Gray;
            this.btnUpY2.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnUpY2.DownBack = null;
            this.btnUpY2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUpY2.ForeColor = System.Drawing.Color.Black;
            this.btnUpY2.Image = global::ServoDrive.Properties.Resources._39;
            this.btnUpY2.ImageSize = new System.Drawing.Size(16, 16);
            this.btnUpY2.Location = new System.Drawing.Point(253, 56);
            this.btnUpY2.MouseBack = null;
            this.btnUpY2.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnUpY2.Name = "btnUpY2";
            this.btnUpY2.NormlBack = null;
            this.btnUpY2.Radius = 10;
            this.btnUpY2.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnUpY2.Size = new System.Drawing.Size(27, 30);
            this.btnUpY2.TabIndex = 42;
            this.btnUpY2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUpY2.UseVisualStyleBackColor = false;
            this.btnUpY2.Click += new System.EventHandler(this.btnUpY2_Click);
            // 
            // btnDownY2
            // 
            this.btnDownY2.BackColor = System.Drawing.Color.Transparent;
            this.btnDownY2.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnDownY2.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnDownY2.BorderColor = System.Drawing.Color.Gray;
            this.btnDownY2.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnDownY2.DownBack = null;
            this.btnDownY2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDownY2.ForeColor = System.Drawing.Color.Black;
            this.btnDownY2.Image = global::ServoDrive.Properties.Resources._36;
            this.btnDownY2.ImageSize = new System.Drawing.Size(16, 16);
            this.btnDownY2.Location = new System.Drawing.Point(280, 56);
            this.btnDownY2.MouseBack = null;
            this.btnDownY2.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnDownY2.Name = "btnDownY2";
            this.btnDownY2.NormlBack = null;
            this.btnDownY2.Radius = 10;
            this.btnDownY2.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnDownY2.Size = new System.Drawing.Size(27, 30);
            this.btnDownY2.TabIndex = 42;
            this.btnDownY2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDownY2.UseVisualStyleBackColor = false;
            this.btnDownY2.Click += new System.EventHandler(this.btnDownY2_Click);
            // 
            // cmbViewCh4
            // 
            this.cmbViewCh4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbViewCh4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbViewCh4.FormattingEnabled = true;
            this.cmbViewCh4.Items.AddRange(new object[] {
            "None",
            "A相输出电流(A)",
            "B相输出电流(A)",
            "输出电压(V)",
            "设定运行速度(rpm)",
            "反馈运行速度(rpm)",
            "D轴电流(A)",
            "Q轴电流(A)"});
            this.cmbViewCh4.Location = new System.Drawing.Point(59, 59);
            this.cmbViewCh4.Name = "cmbViewCh4";
            this.cmbViewCh4.Size = new System.Drawing.Size(148, 25);
            this.cmbViewCh4.TabIndex = 5;
            this.cmbViewCh4.SelectedIndexChanged += new System.EventHandler(this.cmbViewCh4_SelectedIndexChanged);
            // 
            // btnDisplaySeries4
            // 
            this.btnDisplaySeries4.BackColor = System.Drawing.Color.Transparent;
            this.btnDisplaySeries4.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnDisplaySeries4.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnDisplaySeries4.BorderColor = System.Drawing.Color.Gray;
            this.btnDisplaySeries4.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnDisplaySeries4.DownBack = null;
            this.btnDisplaySeries4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDisplaySeries4.ForeColor = System.Drawing.Color.Black;
            this.btnDisplaySeries4.ImageSize = new System.Drawing.Size(32, 32);
            this.btnDisplaySeries4.Location = new System.Drawing.Point(208, 56);
            this.btnDisplaySeries4.MouseBack = null;
            this.btnDisplaySeries4.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnDisplaySeries4.Name = "btnDisplaySeries4";
            this.btnDisplaySeries4.NormlBack = null;
            this.btnDisplaySeries4.Radius = 10;
            this.btnDisplaySeries4.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnDisplaySeries4.Size = new System.Drawing.Size(45, 30);
            this.btnDisplaySeries4.TabIndex = 42;
            this.btnDisplaySeries4.Text = "隐藏";
            this.btnDisplaySeries4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDisplaySeries4.UseVisualStyleBackColor = false;
            this.btnDisplaySeries4.Click += new System.EventHandler(this.btnDisplaySeries4_Click);
            // 
            // btnDisplaySeries3
            // 
            this.btnDisplaySeries3.BackColor = System.Drawing.Color.Transparent;
            this.btnDisplaySeries3.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnDisplaySeries3.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnDisplaySeries3.BorderColor = System.Drawing.Color.Gray;
            this.btnDisplaySeries3.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnDisplaySeries3.DownBack = null;
            this.btnDisplaySeries3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDisplaySeries3.ForeColor = System.Drawing.Color.Black;
            this.btnDisplaySeries3.ImageSize = new System.Drawing.Size(32, 32);
            this.btnDisplaySeries3.Location = new System.Drawing.Point(208, 21);
            this.btnDisplaySeries3.MouseBack = null;
            this.btnDisplaySeries3.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnDisplaySeries3.Name = "btnDisplaySeries3";
            this.btnDisplaySeries3.NormlBack = null;
            this.btnDisplaySeries3.Radius = 10;
            this.btnDisplaySeries3.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnDisplaySeries3.Size = new System.Drawing.Size(45, 30);
            this.btnDisplaySeries3.TabIndex = 42;
            this.btnDisplaySeries3.Text = "隐藏";
            this.btnDisplaySeries3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDisplaySeries3.UseVisualStyleBackColor = false;
            this.btnDisplaySeries3.Click += new System.EventHandler(this.btnDisplaySeries3_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(2, 60);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 22);
            this.label4.TabIndex = 9;
            this.label4.Text = "通道4:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Gold;
            this.label3.Location = new System.Drawing.Point(2, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 22);
            this.label3.TabIndex = 10;
            this.label3.Text = "通道3:";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnRecoverY1);
            this.groupBox4.Controls.Add(this.cmbZoomY1);
            this.groupBox4.Controls.Add(this.btnDisplaySeries2);
            this.groupBox4.Controls.Add(this.btnUpY);
            this.groupBox4.Controls.Add(this.btnDownY);
            this.groupBox4.Controls.Add(this.btnDisplaySeries1);
            this.groupBox4.Controls.Add(this.cmbViewCh1);
            this.groupBox4.Controls.Add(this.cmbViewCh2);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox4.Font = new System.Drawing.Font("微软雅黑 Light", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox4.ForeColor = System.Drawing.Color.Black;
            this.groupBox4.Location = new System.Drawing.Point(238, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(337, 101);
            this.groupBox4.TabIndex = 43;
            this.groupBox4.TabStop = false;
            // 
            // btnRecoverY1
            // 
            this.btnRecoverY1.BackColor = System.Drawing.Color.Transparent;
            this.btnRecoverY1.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnRecoverY1.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnRecoverY1.BorderColor = System.Drawing.Color.Gray;
            this.btnRecoverY1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnRecoverY1.DownBack = null;
            this.btnRecoverY1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRecoverY1.ForeColor = System.Drawing.Color.Black;
            this.btnRecoverY1.Image = global::ServoDrive.Properties.Resources._322;
            this.btnRecoverY1.Location = new System.Drawing.Point(307, 56);
            this.btnRecoverY1.MouseBack = null;
            this.btnRecoverY1.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnRecoverY1.Name = "btnRecoverY1";
            this.btnRecoverY1.NormlBack = null;
            this.btnRecoverY1.Radius = 10;
            this.btnRecoverY1.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnRecoverY1.Size = new System.Drawing.Size(27, 30);
            this.btnRecoverY1.TabIndex = 44;
            this.btnRecoverY1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRecoverY1.UseVisualStyleBackColor = false;
            this.btnRecoverY1.Click += new System.EventHandler(this.btnRecoverY1_Click);
            // 
            // cmbZoomY1
            // 
            this.cmbZoomY1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZoomY1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbZoomY1.FormattingEnabled = true;
            this.cmbZoomY1.Items.AddRange(new object[] {
            "0.01",
            "0.02",
            "0.05",
            "0.1",
            "0.2",
            "0.5",
            "1",
            "2",
            "5",
            "10",
            "20",
            "50",
            "100",
            "200",
            "500",
            "1000",
            "2000",
            "5000",
            "10000"});
            this.cmbZoomY1.Location = new System.Drawing.Point(256, 22);
            this.cmbZoomY1.Name = "cmbZoomY1";
            this.cmbZoomY1.Size = new System.Drawing.Size(75, 25);
            this.cmbZoomY1.TabIndex = 43;
            this.cmbZoomY1.SelectedIndexChanged += new System.EventHandler(this.cmbZoomY1_SelectedIndexChanged);
            // 
            // btnDisplaySeries2
            // 
            this.btnDisplaySeries2.BackColor = System.Drawing.Color.Transparent;
            this.btnDisplaySeries2.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnDisplaySeries2.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnDisplaySeries2.BorderColor = System.Drawing.Color.Gray;
            this.btnDisplaySeries2.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnDisplaySeries2.DownBack = null;
            this.btnDisplaySeries2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDisplaySeries2.ForeColor = System.Drawing.Color.Black;
            this.btnDisplaySeries2.ImageSize = new System.Drawing.Size(32, 32);
            this.btnDisplaySeries2.Location = new System.Drawing.Point(208, 56);
            this.btnDisplaySeries2.MouseBack = null;
            this.btnDisplaySeries2.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnDisplaySeries2.Name = "btnDisplaySeries2";
            this.btnDisplaySeries2.NormlBack = null;
            this.btnDisplaySeries2.Radius = 10;
            this.btnDisplaySeries2.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnDisplaySeries2.Size = new System.Drawing.Size(45, 30);
            this.btnDisplaySeries2.TabIndex = 42;
            this.btnDisplaySeries2.Text = "隐藏";
            this.btnDisplaySeries2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDisplaySeries2.UseVisualStyleBackColor = false;
            this.btnDisplaySeries2.Click += new System.EventHandler(this.btnDisplaySeries2_Click);
            // 
            // btnUpY
            // 
            this.btnUpY.BackColor = System.Drawing.Color.Transparent;
            this.btnUpY.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnUpY.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnUpY.BorderColor = System.Drawing.Color.Gray;
            this.btnUpY.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnUpY.DownBack = null;
            this.btnUpY.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUpY.ForeColor = System.Drawing.Color.Black;
            this.btnUpY.Image = global::ServoDrive.Properties.Resources._39;
            this.btnUpY.ImageSize = new System.Drawing.Size(16, 16);
            this.btnUpY.Location = new System.Drawing.Point(253, 56);
            this.btnUpY.MouseBack = null;
            this.btnUpY.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnUpY.Name = "btnUpY";
            this.btnUpY.NormlBack = null;
            this.btnUpY.Radius = 10;
            this.btnUpY.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnUpY.Size = new System.Drawing.Size(27, 30);
            this.btnUpY.TabIndex = 42;
            this.btnUpY.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUpY.UseVisualStyleBackColor = false;
            this.btnUpY.Click += new System.EventHandler(this.btnUpY_Click);
            // 
            // btnDownY
            // 
            this.btnDownY.BackColor = System.Drawing.Color.Transparent;
            this.btnDownY.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnDownY.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnDownY.BorderColor = System.Drawing.Color.Gray;
            this.btnDownY.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnDownY.DownBack = null;
            this.btnDownY.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDownY.ForeColor = System.Drawing.Color.Black;
            this.btnDownY.Image = global::ServoDrive.Properties.Resources._36;
            this.btnDownY.ImageSize = new System.Drawing.Size(16, 16);
            this.btnDownY.Location = new System.Drawing.Point(280, 56);
            this.btnDownY.MouseBack = null;
            this.btnDownY.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnDownY.Name = "btnDownY";
            this.btnDownY.NormlBack = null;
            this.btnDownY.Radius = 10;
            this.btnDownY.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnDownY.Size = new System.Drawing.Size(27, 30);
            this.btnDownY.TabIndex = 42;
            this.btnDownY.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDownY.UseVisualStyleBackColor = false;
            this.btnDownY.Click += new System.EventHandler(this.btnDownY_Click);
            // 
            // btnDisplaySeries1
            // 
            this.btnDisplaySeries1.BackColor = System.Drawing.Color.Transparent;
            this.btnDisplaySeries1.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnDisplaySeries1.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnDisplaySeries1.BorderColor = System.Drawing.Color.Gray;
            this.btnDisplaySeries1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnDisplaySeries1.DownBack = null;
            this.btnDisplaySeries1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDisplaySeries1.ForeColor = System.Drawing.Color.Black;
            this.btnDisplaySeries1.ImageSize = new System.Drawing.Size(32, 32);
            this.btnDisplaySeries1.Location = new System.Drawing.Point(208, 21);
            this.btnDisplaySeries1.MouseBack = null;
            this.btnDisplaySeries1.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnDisplaySeries1.Name = "btnDisplaySeries1";
            this.btnDisplaySeries1.NormlBack = null;
            this.btnDisplaySeries1.Radius = 10;
            this.btnDisplaySeries1.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnDisplaySeries1.Size = new System.Drawing.Size(45, 30);
            this.btnDisplaySeries1.TabIndex = 42;
            this.btnDisplaySeries1.Text = "隐藏";
            this.btnDisplaySeries1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDisplaySeries1.UseVisualStyleBackColor = false;
            this.btnDisplaySeries1.Click += new System.EventHandler(this.btnDisplaySeries1_Click);
            // 
            // cmbViewCh1
            // 
            this.cmbViewCh1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbViewCh1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbViewCh1.FormattingEnabled = true;
            this.cmbViewCh1.Items.AddRange(new object[] {
            "None",
            "A相输出电流(A)",
            "B相输出电流(A)",
            "输出电压(V)",
            "设定运行速度(rpm)",
            "反馈运行速度(rpm)",
            "D轴电流(A)",
            "Q轴电流(A)"});
            this.cmbViewCh1.Location = new System.Drawing.Point(59, 22);
            this.cmbViewCh1.Name = "cmbViewCh1";
            this.cmbViewCh1.Size = new System.Drawing.Size(148, 25);
            this.cmbViewCh1.TabIndex = 8;
            this.cmbViewCh1.SelectedIndexChanged += new System.EventHandler(this.cmbViewCh1_SelectedIndexChanged);
            // 
            // cmbViewCh2
            // 
            this.cmbViewCh2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbViewCh2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbViewCh2.FormattingEnabled = true;
            this.cmbViewCh2.Items.AddRange(new object[] {
            "None",
            "A相输出电流(A)",
            "B相输出电流(A)",
            "输出电压(V)",
            "设定运行速度(rpm)",
            "反馈运行速度(rpm)",
            "D轴电流(A)",
            "Q轴电流(A)"});
            this.cmbViewCh2.Location = new System.Drawing.Point(59, 59);
            this.cmbViewCh2.Name = "cmbViewCh2";
            this.cmbViewCh2.Size = new System.Drawing.Size(148, 25);
            this.cmbViewCh2.TabIndex = 7;
            this.cmbViewCh2.SelectedIndexChanged += new System.EventHandler(this.cmbViewCh2_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(2, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 22);
            this.label1.TabIndex = 12;
            this.label1.Text = "通道1:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.LimeGreen;
            this.label2.Location = new System.Drawing.Point(2, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 22);
            this.label2.TabIndex = 11;
            this.label2.Text = "通道2:";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cmbCHMODE);
            this.groupBox3.Controls.Add(this.btnTorque);
            this.groupBox3.Controls.Add(this.btnLocation);
            this.groupBox3.Controls.Add(this.btnSpeed);
            this.groupBox3.Controls.Add(this.lblModeInfo);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox3.Font = new System.Drawing.Font("微软雅黑 Light", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox3.ForeColor = System.Drawing.Color.Black;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(238, 101);
            this.groupBox3.TabIndex = 42;
            this.groupBox3.TabStop = false;
            // 
            // cmbCHMODE
            // 
            this.cmbCHMODE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCHMODE.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbCHMODE.FormattingEnabled = true;
            this.cmbCHMODE.Items.AddRange(new object[] {
            "CH1:16 CH2:16 CH3:16 CH4:16",
            "CH1:32 ------ CH3:16 CH4:16",
            "CH1:32 ------ CH3:32 ------"});
            this.cmbCHMODE.Location = new System.Drawing.Point(8, 22);
            this.cmbCHMODE.Name = "cmbCHMODE";
            this.cmbCHMODE.Size = new System.Drawing.Size(223, 25);
            this.cmbCHMODE.TabIndex = 8;
            this.cmbCHMODE.SelectedIndexChanged += new System.EventHandler(this.cmbCHMODE_SelectedIndexChanged);
            // 
            // btnTorque
            // 
            this.btnTorque.BackColor = System.Drawing.Color.Transparent;
            this.btnTorque.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnTorque.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnTorque.BorderColor = System.Drawing.Color.Gray;
            this.btnTorque.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnTorque.DownBack = null;
            this.btnTorque.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTorque.ForeColor = System.Drawing.Color.Black;
            this.btnTorque.ImageSize = new System.Drawing.Size(32, 32);
            this.btnTorque.Location = new System.Drawing.Point(156, 56);
            this.btnTorque.MouseBack = null;
            this.btnTorque.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnTorque.Name = "btnTorque";
            this.btnTorque.NormlBack = null;
            this.btnTorque.Radius = 15;
            this.btnTorque.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnTorque.Size = new System.Drawing.Size(74, 30);
            this.btnTorque.TabIndex = 41;
            this.btnTorque.Text = "转矩采集";
            this.btnTorque.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnTorque.UseVisualStyleBackColor = false;
            this.btnTorque.Click += new System.EventHandler(this.btnTorque_Click);
            // 
            // btnLocation
            // 
            this.btnLocation.BackColor = System.Drawing.Color.Transparent;
            this.btnLocation.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnLocation.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnLocation.BorderColor = System.Drawing.Color.Gray;
            this.btnLocation.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnLocation.DownBack = null;
            this.btnLocation.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLocation.ForeColor = System.Drawing.Color.Black;
            this.btnLocation.ImageSize = new System.Drawing.Size(32, 32);
            this.btnLocation.Location = new System.Drawing.Point(8, 56);
            this.btnLocation.MouseBack = null;
            this.btnLocation.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnLocation.Name = "btnLocation";
            this.btnLocation.NormlBack = null;
            this.btnLocation.Radius = 10;
            this.btnLocation.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnLocation.Size = new System.Drawing.Size(74, 30);
            this.btnLocation.TabIndex = 41;
            this.btnLocation.Text = "位置采集";
            this.btnLocation.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnLocation.UseVisualStyleBackColor = false;
            this.btnLocation.Click += new System.EventHandler(this.btnLocation_Click);
            // 
            // btnSpeed
            // 
            this.btnSpeed.BackColor = System.Drawing.Color.Transparent;
            this.btnSpeed.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnSpeed.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnSpeed.BorderColor = System.Drawing.Color.Gray;
            this.btnSpeed.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSpeed.DownBack = null;
            this.btnSpeed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSpeed.ForeColor = System.Drawing.Color.Black;
            this.btnSpeed.ImageSize = new System.Drawing.Size(32, 32);
            this.btnSpeed.Location = new System.Drawing.Point(82, 56);
            this.btnSpeed.MouseBack = null;
            this.btnSpeed.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnSpeed.Name = "btnSpeed";
            this.btnSpeed.NormlBack = null;
            this.btnSpeed.Radius = 15;
            this.btnSpeed.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnSpeed.Size = new System.Drawing.Size(74, 30);
            this.btnSpeed.TabIndex = 41;
            this.btnSpeed.Text = "速度采集";
            this.btnSpeed.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSpeed.UseVisualStyleBackColor = false;
            this.btnSpeed.Click += new System.EventHandler(this.btnSpeed_Click);
            // 
            // lblModeInfo
            // 
            this.lblModeInfo.AutoSize = true;
            this.lblModeInfo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblModeInfo.ForeColor = System.Drawing.Color.DimGray;
            this.lblModeInfo.Location = new System.Drawing.Point(9, 58);
            this.lblModeInfo.Name = "lblModeInfo";
            this.lblModeInfo.Size = new System.Drawing.Size(173, 20);
            this.lblModeInfo.TabIndex = 1;
            this.lblModeInfo.Text = "[请选择通道采集数据模式]";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblDisXY);
            this.panel1.Controls.Add(this.panel_TriggerWaiting);
            this.panel1.Controls.Add(this.MyChart);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1584, 750);
            this.panel1.TabIndex = 4;
            // 
            // lblDisXY
            // 
            this.lblDisXY.AutoSize = true;
            this.lblDisXY.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDisXY.Location = new System.Drawing.Point(227, 530);
            this.lblDisXY.Name = "lblDisXY";
            this.lblDisXY.Size = new System.Drawing.Size(55, 17);
            this.lblDisXY.TabIndex = 14;
            this.lblDisXY.Text = "lblDisXY";
            // 
            // panel_TriggerWaiting
            // 
            this.panel_TriggerWaiting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(60)))), ((int)(((byte)(107)))));
            this.panel_TriggerWaiting.Controls.Add(this.skinProgress);
            this.panel_TriggerWaiting.Controls.Add(this.lblScopeViewStatus);
            this.panel_TriggerWaiting.Location = new System.Drawing.Point(643, 364);
            this.panel_TriggerWaiting.Name = "panel_TriggerWaiting";
            this.panel_TriggerWaiting.Size = new System.Drawing.Size(231, 69);
            this.panel_TriggerWaiting.TabIndex = 13;
            // 
            // skinProgress
            // 
            this.skinProgress.BackColor = System.Drawing.Color.Transparent;
            this.skinProgress.CircleColor = System.Drawing.Color.Yellow;
            this.skinProgress.Dock = System.Windows.Forms.DockStyle.Right;
            this.skinProgress.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinProgress.ForeColor = System.Drawing.Color.White;
            this.skinProgress.Location = new System.Drawing.Point(158, 0);
            this.skinProgress.Name = "skinProgress";
            this.skinProgress.Percentage = 100F;
            this.skinProgress.ShowPercentage = true;
            this.skinProgress.Size = new System.Drawing.Size(73, 73);
            this.skinProgress.TabIndex = 29;
            this.skinProgress.Text = "skinProgressIndicator1";
            this.skinProgress.TextDisplay = CCWin.SkinControl.TextDisplayModes.Percentage;
            // 
            // lblScopeViewStatus
            // 
            this.lblScopeViewStatus.AutoSize = true;
            this.lblScopeViewStatus.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblScopeViewStatus.ForeColor = System.Drawing.Color.Yellow;
            this.lblScopeViewStatus.Location = new System.Drawing.Point(13, 23);
            this.lblScopeViewStatus.Name = "lblScopeViewStatus";
            this.lblScopeViewStatus.Size = new System.Drawing.Size(136, 22);
            this.lblScopeViewStatus.TabIndex = 0;
            this.lblScopeViewStatus.Text = "等待触发采集……";
            // 
            // MyChart
            // 
            this.MyChart.BackColor = System.Drawing.Color.Black;
            this.MyChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MyChart.Location = new System.Drawing.Point(0, 0);
            this.MyChart.Name = "MyChart";
            series1.Name = "Series1";
            this.MyChart.Series.Add(series1);
            this.MyChart.Size = new System.Drawing.Size(1584, 750);
            this.MyChart.TabIndex = 12;
            this.MyChart.Text = "chart1";
            this.MyChart.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MyChart_MouseClick);
            this.MyChart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MyChart_MouseDown);
            this.MyChart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MyChart_MouseMove);
            this.MyChart.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MyChart_MouseUp);
            // 
            // frmOscilloscope
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1584, 851);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmOscilloscope";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "示波器";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOscilloscope_FormClosing);
            this.Load += new System.EventHandler(this.frmOscilloscope_Load);
            this.panel2.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel_TriggerWaiting.ResumeLayout(false);
            this.panel_TriggerWaiting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MyChart)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
