namespace ServoDriveEN
{
    partial class frmParametersEdit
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmParametersEdit));
            this.panelTool = new System.Windows.Forms.Panel();
            this.btnCustomGroup = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOutputPort = new System.Windows.Forms.Button();
            this.btnInputPort = new System.Windows.Forms.Button();
            this.label25 = new System.Windows.Forms.Label();
            this.btnWriteAllParameters = new System.Windows.Forms.Button();
            this.btnReadAllParameters = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.btnWriteSelectParameters = new System.Windows.Forms.Button();
            this.btnReadSelectParameters = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panelDescription = new System.Windows.Forms.Panel();
            this.richTxtDescription = new System.Windows.Forms.RichTextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cbAllselect = new System.Windows.Forms.CheckBox();
            this.lblCount = new System.Windows.Forms.Label();
            this.skinProgress = new CCWin.SkinControl.SkinProgressIndicator();
            this.btnExportExcel = new CCWin.SkinControl.SkinButton();
            this.btnImportExcel = new CCWin.SkinControl.SkinButton();
            this.btnWriteAll = new CCWin.SkinControl.SkinButton();
            this.btnReadAll = new CCWin.SkinControl.SkinButton();
            this.btnWriteSelect = new CCWin.SkinControl.SkinButton();
            this.btnReadSelect = new CCWin.SkinControl.SkinButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.dgvSysParam = new System.Windows.Forms.DataGridView();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panelTool.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelDescription.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSysParam)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTool
            // 
            this.panelTool.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelTool.Controls.Add(this.btnCustomGroup);
            this.panelTool.Controls.Add(this.label1);
            this.panelTool.Controls.Add(this.btnOutputPort);
            this.panelTool.Controls.Add(this.btnInputPort);
            this.panelTool.Controls.Add(this.label25);
            this.panelTool.Controls.Add(this.btnWriteAllParameters);
            this.panelTool.Controls.Add(this.btnReadAllParameters);
            this.panelTool.Controls.Add(this.label27);
            this.panelTool.Controls.Add(this.btnWriteSelectParameters);
            this.panelTool.Controls.Add(this.btnReadSelectParameters);
            this.panelTool.Controls.Add(this.label9);
            this.panelTool.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTool.Location = new System.Drawing.Point(0, 0);
            this.panelTool.Name = "panelTool";
            this.panelTool.Size = new System.Drawing.Size(1584, 48);
            this.panelTool.TabIndex = 30;
            // 
            // btnCustomGroup
            // 
            this.btnCustomGroup.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCustomGroup.FlatAppearance.BorderSize = 0;
            this.btnCustomGroup.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Teal;
            this.btnCustomGroup.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.btnCustomGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCustomGroup.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCustomGroup.Image = global::ServoDriveEN.Properties.Resources._5418;
            this.btnCustomGroup.Location = new System.Drawing.Point(272, 0);
            this.btnCustomGroup.Name = "btnCustomGroup";
            this.btnCustomGroup.Size = new System.Drawing.Size(44, 44);
            this.btnCustomGroup.TabIndex = 17;
            this.btnCustomGroup.TabStop = false;
            this.btnCustomGroup.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCustomGroup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCustomGroup.UseVisualStyleBackColor = true;
            this.btnCustomGroup.Click += new System.EventHandler(this.btnCustomGroup_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Location = new System.Drawing.Point(270, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(2, 44);
            this.label1.TabIndex = 51;
            // 
            // btnOutputPort
            // 
            this.btnOutputPort.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnOutputPort.FlatAppearance.BorderSize = 0;
            this.btnOutputPort.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Teal;
            this.btnOutputPort.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.btnOutputPort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOutputPort.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOutputPort.Image = global::ServoDriveEN.Properties.Resources._out;
            this.btnOutputPort.Location = new System.Drawing.Point(226, 0);
            this.btnOutputPort.Name = "btnOutputPort";
            this.btnOutputPort.Size = new System.Drawing.Size(44, 44);
            this.btnOutputPort.TabIndex = 16;
            this.btnOutputPort.TabStop = false;
            this.btnOutputPort.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnOutputPort.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnOutputPort.UseVisualStyleBackColor = true;
            this.btnOutputPort.Click += new System.EventHandler(this.btnOutputPort_Click);
            // 
            // btnInputPort
            // 
            this.btnInputPort.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnInputPort.FlatAppearance.BorderSize = 0;
            this.btnInputPort.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Teal;
            this.btnInputPort.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.btnInputPort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInputPort.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnInputPort.Image = global::ServoDriveEN.Properties.Resources.In;
            this.btnInputPort.Location = new System.Drawing.Point(182, 0);
            this.btnInputPort.Name = "btnInputPort";
            this.btnInputPort.Size = new System.Drawing.Size(44, 44);
            this.btnInputPort.TabIndex = 15;
            this.btnInputPort.TabStop = false;
            this.btnInputPort.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnInputPort.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnInputPort.UseVisualStyleBackColor = true;
            this.btnInputPort.Click += new System.EventHandler(this.btnInputPort_Click);
            // 
            // label25
            // 
            this.label25.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.label25.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label25.Dock = System.Windows.Forms.DockStyle.Left;
            this.label25.Location = new System.Drawing.Point(180, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(2, 44);
            this.label25.TabIndex = 48;
            // 
            // btnWriteAllParameters
            // 
            this.btnWriteAllParameters.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnWriteAllParameters.FlatAppearance.BorderSize = 0;
            this.btnWriteAllParameters.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Teal;
            this.btnWriteAllParameters.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.btnWriteAllParameters.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWriteAllParameters.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnWriteAllParameters.Image = global::ServoDriveEN.Properties.Resources._17;
            this.btnWriteAllParameters.Location = new System.Drawing.Point(136, 0);
            this.btnWriteAllParameters.Name = "btnWriteAllParameters";
            this.btnWriteAllParameters.Size = new System.Drawing.Size(44, 44);
            this.btnWriteAllParameters.TabIndex = 14;
            this.btnWriteAllParameters.TabStop = false;
            this.btnWriteAllParameters.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnWriteAllParameters.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnWriteAllParameters.UseVisualStyleBackColor = true;
            this.btnWriteAllParameters.Click += new System.EventHandler(this.btnWriteAllParameters_Click);
            // 
            // btnReadAllParameters
            // 
            this.btnReadAllParameters.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnReadAllParameters.FlatAppearance.BorderSize = 0;
            this.btnReadAllParameters.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Teal;
            this.btnReadAllParameters.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.btnReadAllParameters.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReadAllParameters.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReadAllParameters.Image = global::ServoDriveEN.Properties.Resources._20;
            this.btnReadAllParameters.Location = new System.Drawing.Point(92, 0);
            this.btnReadAllParameters.Name = "btnReadAllParameters";
            this.btnReadAllParameters.Size = new System.Drawing.Size(44, 44);
            this.btnReadAllParameters.TabIndex = 13;
            this.btnReadAllParameters.TabStop = false;
            this.btnReadAllParameters.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnReadAllParameters.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnReadAllParameters.UseVisualStyleBackColor = true;
            this.btnReadAllParameters.Click += new System.EventHandler(this.btnReadAllParameters_Click);
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.label27.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label27.Dock = System.Windows.Forms.DockStyle.Left;
            this.label27.Location = new System.Drawing.Point(90, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(2, 44);
            this.label27.TabIndex = 40;
            // 
            // btnWriteSelectParameters
            // 
            this.btnWriteSelectParameters.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnWriteSelectParameters.FlatAppearance.BorderSize = 0;
            this.btnWriteSelectParameters.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Teal;
            this.btnWriteSelectParameters.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.btnWriteSelectParameters.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWriteSelectParameters.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnWriteSelectParameters.Image = global::ServoDriveEN.Properties.Resources.fxdown;
            this.btnWriteSelectParameters.Location = new System.Drawing.Point(46, 0);
            this.btnWriteSelectParameters.Name = "btnWriteSelectParameters";
            this.btnWriteSelectParameters.Size = new System.Drawing.Size(44, 44);
            this.btnWriteSelectParameters.TabIndex = 12;
            this.btnWriteSelectParameters.TabStop = false;
            this.btnWriteSelectParameters.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnWriteSelectParameters.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnWriteSelectParameters.UseVisualStyleBackColor = true;
            this.btnWriteSelectParameters.Click += new System.EventHandler(this.btnWriteSelectParameters_Click);
            // 
            // btnReadSelectParameters
            // 
            this.btnReadSelectParameters.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnReadSelectParameters.FlatAppearance.BorderSize = 0;
            this.btnReadSelectParameters.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Teal;
            this.btnReadSelectParameters.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.btnReadSelectParameters.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReadSelectParameters.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReadSelectParameters.Image = global::ServoDriveEN.Properties.Resources.fxup;
            this.btnReadSelectParameters.Location = new System.Drawing.Point(2, 0);
            this.btnReadSelectParameters.Name = "btnReadSelectParameters";
            this.btnReadSelectParameters.Size = new System.Drawing.Size(44, 44);
            this.btnReadSelectParameters.TabIndex = 11;
            this.btnReadSelectParameters.TabStop = false;
            this.btnReadSelectParameters.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnReadSelectParameters.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnReadSelectParameters.UseVisualStyleBackColor = true;
            this.btnReadSelectParameters.Click += new System.EventHandler(this.btnReadSelectParameters_Click);
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label9.Dock = System.Windows.Forms.DockStyle.Left;
            this.label9.Location = new System.Drawing.Point(0, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(2, 44);
            this.label9.TabIndex = 28;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.treeView1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel1.Location = new System.Drawing.Point(0, 48);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(272, 803);
            this.panel1.TabIndex = 31;
            // 
            // treeView1
            // 
            this.treeView1.BackColor = System.Drawing.SystemColors.Control;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeView1.ForeColor = System.Drawing.Color.DarkBlue;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(268, 799);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.panelDescription);
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(272, 773);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1312, 78);
            this.panel3.TabIndex = 34;
            // 
            // panelDescription
            // 
            this.panelDescription.Controls.Add(this.richTxtDescription);
            this.panelDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDescription.Location = new System.Drawing.Point(750, 0);
            this.panelDescription.Name = "panelDescription";
            this.panelDescription.Size = new System.Drawing.Size(558, 74);
            this.panelDescription.TabIndex = 35;
            // 
            // richTxtDescription
            // 
            this.richTxtDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTxtDescription.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTxtDescription.ForeColor = System.Drawing.Color.FromArgb(0, 64, 64);
            this.richTxtDescription.Location = new System.Drawing.Point(0, 0);
            this.richTxtDescription.Name = "richTxtDescription";
            this.richTxtDescription.ReadOnly = true;
            this.richTxtDescription.Size = new System.Drawing.Size(558, 74);
            this.richTxtDescription.TabIndex = 8;
            this.richTxtDescription.Text = "";
            this.richTxtDescription.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cbAllselect);
            this.panel2.Controls.Add(this.lblCount);
            this.panel2.Controls.Add(this.skinProgress);
            this.panel2.Controls.Add(this.btnExportExcel);
            this.panel2.Controls.Add(this.btnImportExcel);
            this.panel2.Controls.Add(this.btnWriteAll);
            this.panel2.Controls.Add(this.btnReadAll);
            this.panel2.Controls.Add(this.btnWriteSelect);
            this.panel2.Controls.Add(this.btnReadSelect);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(750, 74);
            this.panel2.TabIndex = 0;
            // 
            // cbAllselect
            // 
            this.cbAllselect.AutoSize = true;
            this.cbAllselect.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAllselect.ForeColor = System.Drawing.Color.Navy;
            this.cbAllselect.Location = new System.Drawing.Point(6, 4);
            this.cbAllselect.Name = "cbAllselect";
            this.cbAllselect.Size = new System.Drawing.Size(44, 20);
            this.cbAllselect.TabIndex = 9;
            this.cbAllselect.Text = "All";
            this.cbAllselect.UseVisualStyleBackColor = true;
            this.cbAllselect.Click += new System.EventHandler(this.cbAllselect_Click);
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCount.ForeColor = System.Drawing.Color.Navy;
            this.lblCount.Location = new System.Drawing.Point(120, 4);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(60, 16);
            this.lblCount.TabIndex = 10;
            this.lblCount.Text = "lblCount";
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // skinProgress
            // 
            this.skinProgress.BackColor = System.Drawing.Color.Transparent;
            this.skinProgress.CircleColor = System.Drawing.Color.Yellow;
            this.skinProgress.Dock = System.Windows.Forms.DockStyle.Right;
            this.skinProgress.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.skinProgress.ForeColor = System.Drawing.Color.DarkGreen;
            this.skinProgress.Location = new System.Drawing.Point(671, 0);
            this.skinProgress.Name = "skinProgress";
            this.skinProgress.Percentage = 100F;
            this.skinProgress.ShowPercentage = true;
            this.skinProgress.Size = new System.Drawing.Size(79, 79);
            this.skinProgress.TabIndex = 7;
            this.skinProgress.Text = "skinProgressIndicator1";
            this.skinProgress.TextDisplay = CCWin.SkinControl.TextDisplayModes.Percentage;
            // 
            // btnExportExcel
            // 
            this.btnExportExcel.BackColor = System.Drawing.Color.Transparent;
            this.btnExportExcel.BaseColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnExportExcel.BorderColor = System.Drawing.Color.Gray;
            this.btnExportExcel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnExportExcel.DownBack = null;
            this.btnExportExcel.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExportExcel.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnExportExcel.Location = new System.Drawing.Point(565, 28);
            this.btnExportExcel.MouseBack = null;
            this.btnExportExcel.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnExportExcel.Name = "btnExportExcel";
            this.btnExportExcel.NormlBack = null;
            this.btnExportExcel.Radius = 20;
            this.btnExportExcel.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnExportExcel.Size = new System.Drawing.Size(105, 39);
            this.btnExportExcel.TabIndex = 6;
            this.btnExportExcel.Text = "Export File";
            this.btnExportExcel.UseVisualStyleBackColor = false;
            this.btnExportExcel.Click += new System.EventHandler(this.btnExportExcel_Click);
            // 
            // btnImportExcel
            // 
            this.btnImportExcel.BackColor = System.Drawing.Color.Transparent;
            this.btnImportExcel.BaseColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnImportExcel.BorderColor = System.Drawing.Color.Gray;
            this.btnImportExcel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnImportExcel.DownBack = null;
            this.btnImportExcel.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImportExcel.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnImportExcel.Location = new System.Drawing.Point(453, 28);
            this.btnImportExcel.MouseBack = null;
            this.btnImportExcel.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnImportExcel.Name = "btnImportExcel";
            this.btnImportExcel.NormlBack = null;
            this.btnImportExcel.Radius = 20;
            this.btnImportExcel.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnImportExcel.Size = new System.Drawing.Size(105, 39);
            this.btnImportExcel.TabIndex = 5;
            this.btnImportExcel.Text = "Import File";
            this.btnImportExcel.UseVisualStyleBackColor = false;
            this.btnImportExcel.Click += new System.EventHandler(this.btnImportExcel_Click);
            // 
            // btnWriteAll
            // 
            this.btnWriteAll.BackColor = System.Drawing.Color.Transparent;
            this.btnWriteAll.BaseColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnWriteAll.BorderColor = System.Drawing.Color.Gray;
            this.btnWriteAll.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnWriteAll.DownBack = null;
            this.btnWriteAll.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWriteAll.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnWriteAll.Location = new System.Drawing.Point(341, 28);
            this.btnWriteAll.MouseBack = null;
            this.btnWriteAll.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnWriteAll.Name = "btnWriteAll";
            this.btnWriteAll.NormlBack = null;
            this.btnWriteAll.Radius = 20;
            this.btnWriteAll.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnWriteAll.Size = new System.Drawing.Size(105, 39);
            this.btnWriteAll.TabIndex = 4;
            this.btnWriteAll.Text = "Write All";
            this.btnWriteAll.UseVisualStyleBackColor = false;
            this.btnWriteAll.Click += new System.EventHandler(this.btnWriteAll_Click);
            // 
            // btnReadAll
            // 
            this.btnReadAll.BackColor = System.Drawing.Color.Transparent;
            this.btnReadAll.BaseColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnReadAll.BorderColor = System.Drawing.Color.Gray;
            this.btnReadAll.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnReadAll.DownBack = null;
            this.btnReadAll.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReadAll.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnReadAll.Location = new System.Drawing.Point(229, 28);
            this.btnReadAll.MouseBack = null;
            this.btnReadAll.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnReadAll.Name = "btnReadAll";
            this.btnReadAll.NormlBack = null;
            this.btnReadAll.Radius = 20;
            this.btnReadAll.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnReadAll.Size = new System.Drawing.Size(105, 39);
            this.btnReadAll.TabIndex = 3;
            this.btnReadAll.Text = "Read All";
            this.btnReadAll.UseVisualStyleBackColor = false;
            this.btnReadAll.Click += new System.EventHandler(this.btnReadAll_Click);
            // 
            // btnWriteSelect
            // 
            this.btnWriteSelect.BackColor = System.Drawing.Color.Transparent;
            this.btnWriteSelect.BaseColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnWriteSelect.BorderColor = System.Drawing.Color.Gray;
            this.btnWriteSelect.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnWriteSelect.DownBack = null;
            this.btnWriteSelect.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWriteSelect.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnWriteSelect.Location = new System.Drawing.Point(117, 28);
            this.btnWriteSelect.MouseBack = null;
            this.btnWriteSelect.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnWriteSelect.Name = "btnWriteSelect";
            this.btnWriteSelect.NormlBack = null;
            this.btnWriteSelect.Radius = 20;
            this.btnWriteSelect.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnWriteSelect.Size = new System.Drawing.Size(105, 39);
            this.btnWriteSelect.TabIndex = 2;
            this.btnWriteSelect.Text = "Write Seleced";
            this.btnWriteSelect.UseVisualStyleBackColor = false;
            this.btnWriteSelect.Click += new System.EventHandler(this.btnWriteSelect_Click);
            // 
            // btnReadSelect
            // 
            this.btnReadSelect.BackColor = System.Drawing.Color.Transparent;
            this.btnReadSelect.BaseColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnReadSelect.BorderColor = System.Drawing.Color.Gray;
            this.btnReadSelect.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnReadSelect.DownBack = null;
            this.btnReadSelect.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReadSelect.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnReadSelect.Location = new System.Drawing.Point(8, 28);
            this.btnReadSelect.MouseBack = null;
            this.btnReadSelect.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnReadSelect.Name = "btnReadSelect";
            this.btnReadSelect.NormlBack = null;
            this.btnReadSelect.Radius = 20;
            this.btnReadSelect.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnReadSelect.Size = new System.Drawing.Size(105, 39);
            this.btnReadSelect.TabIndex = 1;
            this.btnReadSelect.Text = "Read Selected";
            this.btnReadSelect.UseVisualStyleBackColor = false;
            this.btnReadSelect.Click += new System.EventHandler(this.btnReadSelect_Click);
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel4.Controls.Add(this.dgvSysParam);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel4.Location = new System.Drawing.Point(272, 48);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1312, 725);
            this.panel4.TabIndex = 32;
            // 
            // dgvSysParam
            // 
            this.dgvSysParam.AllowUserToAddRows = false;
            this.dgvSysParam.AllowUserToDeleteRows = false;
            this.dgvSysParam.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvSysParam.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.DarkSlateBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSysParam.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSysParam.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSysParam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSysParam.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvSysParam.GridColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.dgvSysParam.Location = new System.Drawing.Point(0, 0);
            this.dgvSysParam.MultiSelect = false;
            this.dgvSysParam.Name = "dgvSysParam";
            this.dgvSysParam.RowHeadersVisible = false;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            this.dgvSysParam.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSysParam.RowTemplate.Height = 30;
            this.dgvSysParam.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSysParam.Size = new System.Drawing.Size(1308, 721);
            this.dgvSysParam.TabIndex = 40;
            this.dgvSysParam.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSysParam_CellClick);
            this.dgvSysParam.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSysParam_CellContentClick);
            this.dgvSysParam.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSysParam_CellEndEdit);
            this.dgvSysParam.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvSysParam_CellMouseDoubleClick);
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
            // frmParametersEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1584, 851);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelTool);
            this.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmParametersEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit Parameter";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmParametersEdit_FormClosing);
            this.Load += new System.EventHandler(this.frmParametersEdit_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmParametersEdit_KeyDown);
            this.panelTool.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panelDescription.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSysParam)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panelTool;
        private System.Windows.Forms.Button btnWriteSelectParameters;
        private System.Windows.Forms.Button btnReadSelectParameters;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Button btnReadAllParameters;
        private System.Windows.Forms.Button btnWriteAllParameters;
        private System.Windows.Forms.Button btnOutputPort;
        private System.Windows.Forms.Button btnInputPort;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Button btnCustomGroup;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblCount;
        private CCWin.SkinControl.SkinProgressIndicator skinProgress;
        private CCWin.SkinControl.SkinButton btnExportExcel;
        private CCWin.SkinControl.SkinButton btnImportExcel;
        private CCWin.SkinControl.SkinButton btnWriteAll;
        private CCWin.SkinControl.SkinButton btnReadAll;
        private CCWin.SkinControl.SkinButton btnWriteSelect;
        private CCWin.SkinControl.SkinButton btnReadSelect;
        private System.Windows.Forms.Panel panelDescription;
        private System.Windows.Forms.RichTextBox richTxtDescription;
        private System.Windows.Forms.DataGridView dgvSysParam;
        private System.Windows.Forms.CheckBox cbAllselect;
    }
}
