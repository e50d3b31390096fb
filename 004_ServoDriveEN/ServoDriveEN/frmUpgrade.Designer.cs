namespace ServoDriveEN
{
    partial class frmUpgrade
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucledTime1 = new UserControls.UCLEDTime();
            this.btnClearInfo = new CCWin.SkinControl.SkinButton();
            this.skinProgress = new CCWin.SkinControl.SkinProgressIndicator();
            this.btnStopLoad = new CCWin.SkinControl.SkinButton();
            this.btnStartLoadBinData = new CCWin.SkinControl.SkinButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnSelectFile = new CCWin.SkinControl.SkinButton();
            this.lblFileSize = new System.Windows.Forms.Label();
            this.lblFileName = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsLblJD = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsLoadProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.listBoxUpgrade = new System.Windows.Forms.ListBox();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add( this.panel1 );
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Font = new System.Drawing.Font( "Arial Narrow", 10.5F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.groupBox2.ForeColor = System.Drawing.Color.Yellow;
            this.groupBox2.Location = new System.Drawing.Point( 0, 87 );
            this.groupBox2.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.groupBox2.Size = new System.Drawing.Size( 1008, 99 );
            this.groupBox2.TabIndex = 20;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Program Burning";
            // 
            // panel1
            // 
            this.panel1.Controls.Add( this.ucledTime1 );
            this.panel1.Controls.Add( this.btnClearInfo );
            this.panel1.Controls.Add( this.skinProgress );
            this.panel1.Controls.Add( this.btnStopLoad );
            this.panel1.Controls.Add( this.btnStartLoadBinData );
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point( 3, 21 );
            this.panel1.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size( 1002, 64 );
            this.panel1.TabIndex = 0;
            // 
            // ucledTime1
            // 
            this.ucledTime1.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 78 ) ) ) ), ( ( int )( ( ( byte )( 99 ) ) ) ), ( ( int )( ( ( byte )( 146 ) ) ) ) );
            this.ucledTime1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucledTime1.Font = new System.Drawing.Font( "Arial Narrow", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.ucledTime1.ForeColor = System.Drawing.Color.White;
            this.ucledTime1.LineWidth = 6;
            this.ucledTime1.Location = new System.Drawing.Point( 810, 0 );
            this.ucledTime1.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.ucledTime1.Name = "ucledTime1";
            this.ucledTime1.Size = new System.Drawing.Size( 192, 64 );
            this.ucledTime1.TabIndex = 53;
            this.ucledTime1.Value = new System.DateTime( 2023, 12, 28, 0, 0, 0, 0 );
            // 
            // btnClearInfo
            // 
            this.btnClearInfo.BackColor = System.Drawing.Color.Transparent;
            this.btnClearInfo.BaseColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 64 ) ) ) ), ( ( int )( ( ( byte )( 64 ) ) ) ), ( ( int )( ( ( byte )( 64 ) ) ) ) );
            this.btnClearInfo.BorderColor = System.Drawing.Color.Gray;
            this.btnClearInfo.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnClearInfo.DownBack = null;
            this.btnClearInfo.Font = new System.Drawing.Font( "Arial Narrow", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.btnClearInfo.ForeColor = System.Drawing.Color.White;
            this.btnClearInfo.Image = global::ServoDriveEN.Properties.Resources._378;
            this.btnClearInfo.ImageSize = new System.Drawing.Size( 24, 24 );
            this.btnClearInfo.Location = new System.Drawing.Point( 282, 4 );
            this.btnClearInfo.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.btnClearInfo.MouseBack = null;
            this.btnClearInfo.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnClearInfo.Name = "btnClearInfo";
            this.btnClearInfo.NormlBack = null;
            this.btnClearInfo.Radius = 20;
            this.btnClearInfo.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnClearInfo.Size = new System.Drawing.Size( 116, 52 );
            this.btnClearInfo.TabIndex = 51;
            this.btnClearInfo.Text = "Clear";
            this.btnClearInfo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClearInfo.UseVisualStyleBackColor = false;
            this.btnClearInfo.Click += new System.EventHandler( this.btnClearInfo_Click );
            // 
            // skinProgress
            // 
            this.skinProgress.BackColor = System.Drawing.Color.Transparent;
            this.skinProgress.CircleColor = System.Drawing.Color.Yellow;
            this.skinProgress.Font = new System.Drawing.Font( "Arial Narrow", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.skinProgress.ForeColor = System.Drawing.Color.White;
            this.skinProgress.Location = new System.Drawing.Point( 501, 4 );
            this.skinProgress.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.skinProgress.Name = "skinProgress";
            this.skinProgress.Percentage = 100F;
            this.skinProgress.ShowPercentage = true;
            this.skinProgress.Size = new System.Drawing.Size( 56, 56 );
            this.skinProgress.TabIndex = 48;
            this.skinProgress.Text = "……";
            this.skinProgress.TextDisplay = CCWin.SkinControl.TextDisplayModes.Percentage;
            // 
            // btnStopLoad
            // 
            this.btnStopLoad.BackColor = System.Drawing.Color.Transparent;
            this.btnStopLoad.BaseColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 64 ) ) ) ), ( ( int )( ( ( byte )( 64 ) ) ) ), ( ( int )( ( ( byte )( 64 ) ) ) ) );
            this.btnStopLoad.BorderColor = System.Drawing.Color.Gray;
            this.btnStopLoad.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnStopLoad.DownBack = null;
            this.btnStopLoad.Font = new System.Drawing.Font( "Arial Narrow", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.btnStopLoad.ForeColor = System.Drawing.Color.White;
            this.btnStopLoad.Image = global::ServoDriveEN.Properties.Resources.stop2;
            this.btnStopLoad.ImageSize = new System.Drawing.Size( 24, 24 );
            this.btnStopLoad.Location = new System.Drawing.Point( 145, 4 );
            this.btnStopLoad.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.btnStopLoad.MouseBack = null;
            this.btnStopLoad.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnStopLoad.Name = "btnStopLoad";
            this.btnStopLoad.NormlBack = null;
            this.btnStopLoad.Radius = 20;
            this.btnStopLoad.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnStopLoad.Size = new System.Drawing.Size( 116, 52 );
            this.btnStopLoad.TabIndex = 44;
            this.btnStopLoad.Text = "Stop";
            this.btnStopLoad.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnStopLoad.UseVisualStyleBackColor = false;
            this.btnStopLoad.Click += new System.EventHandler( this.btnStopLoad_Click );
            // 
            // btnStartLoadBinData
            // 
            this.btnStartLoadBinData.BackColor = System.Drawing.Color.Transparent;
            this.btnStartLoadBinData.BaseColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 64 ) ) ) ), ( ( int )( ( ( byte )( 64 ) ) ) ), ( ( int )( ( ( byte )( 64 ) ) ) ) );
            this.btnStartLoadBinData.BorderColor = System.Drawing.Color.Gray;
            this.btnStartLoadBinData.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnStartLoadBinData.DownBack = null;
            this.btnStartLoadBinData.Font = new System.Drawing.Font( "Arial Narrow", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.btnStartLoadBinData.ForeColor = System.Drawing.Color.White;
            this.btnStartLoadBinData.Image = global::ServoDriveEN.Properties.Resources.start2;
            this.btnStartLoadBinData.ImageSize = new System.Drawing.Size( 24, 24 );
            this.btnStartLoadBinData.Location = new System.Drawing.Point( 8, 4 );
            this.btnStartLoadBinData.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.btnStartLoadBinData.MouseBack = null;
            this.btnStartLoadBinData.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnStartLoadBinData.Name = "btnStartLoadBinData";
            this.btnStartLoadBinData.NormlBack = null;
            this.btnStartLoadBinData.Radius = 20;
            this.btnStartLoadBinData.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnStartLoadBinData.Size = new System.Drawing.Size( 116, 52 );
            this.btnStartLoadBinData.TabIndex = 44;
            this.btnStartLoadBinData.Text = "Start";
            this.btnStartLoadBinData.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnStartLoadBinData.UseVisualStyleBackColor = false;
            this.btnStartLoadBinData.Click += new System.EventHandler( this.btnStartLoadBinData_Click );
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.Transparent;
            this.groupBox4.Controls.Add( this.btnSelectFile );
            this.groupBox4.Controls.Add( this.lblFileSize );
            this.groupBox4.Controls.Add( this.lblFileName );
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox4.Font = new System.Drawing.Font( "Arial Narrow", 10.5F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.groupBox4.ForeColor = System.Drawing.Color.Yellow;
            this.groupBox4.Location = new System.Drawing.Point( 0, 0 );
            this.groupBox4.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.groupBox4.Size = new System.Drawing.Size( 1008, 87 );
            this.groupBox4.TabIndex = 19;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Program File";
            // 
            // btnSelectFile
            // 
            this.btnSelectFile.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectFile.BaseColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 64 ) ) ) ), ( ( int )( ( ( byte )( 64 ) ) ) ), ( ( int )( ( ( byte )( 64 ) ) ) ) );
            this.btnSelectFile.BorderColor = System.Drawing.Color.Gray;
            this.btnSelectFile.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSelectFile.DownBack = null;
            this.btnSelectFile.Font = new System.Drawing.Font( "Arial Narrow", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.btnSelectFile.ForeColor = System.Drawing.Color.White;
            this.btnSelectFile.Image = global::ServoDriveEN.Properties.Resources._1033;
            this.btnSelectFile.ImageSize = new System.Drawing.Size( 24, 24 );
            this.btnSelectFile.Location = new System.Drawing.Point( 11, 24 );
            this.btnSelectFile.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.btnSelectFile.MouseBack = null;
            this.btnSelectFile.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.NormlBack = null;
            this.btnSelectFile.Radius = 20;
            this.btnSelectFile.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnSelectFile.Size = new System.Drawing.Size( 116, 52 );
            this.btnSelectFile.TabIndex = 44;
            this.btnSelectFile.Text = "Open File";
            this.btnSelectFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSelectFile.UseVisualStyleBackColor = false;
            this.btnSelectFile.Click += new System.EventHandler( this.btnSelectFile_Click );
            // 
            // lblFileSize
            // 
            this.lblFileSize.AutoSize = true;
            this.lblFileSize.BackColor = System.Drawing.Color.Transparent;
            this.lblFileSize.Font = new System.Drawing.Font( "Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.lblFileSize.ForeColor = System.Drawing.Color.White;
            this.lblFileSize.Location = new System.Drawing.Point( 133, 55 );
            this.lblFileSize.Name = "lblFileSize";
            this.lblFileSize.Size = new System.Drawing.Size( 80, 20 );
            this.lblFileSize.TabIndex = 4;
            this.lblFileSize.Text = "File Size:0k";
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.BackColor = System.Drawing.Color.Transparent;
            this.lblFileName.Font = new System.Drawing.Font( "Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.lblFileName.ForeColor = System.Drawing.Color.White;
            this.lblFileName.Location = new System.Drawing.Point( 134, 28 );
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size( 65, 20 );
            this.lblFileName.TabIndex = 4;
            this.lblFileName.Text = "File Path:";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Font = new System.Drawing.Font( "微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.statusStrip1.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.tsLblJD,
            this.tsLoadProgressBar} );
            this.statusStrip1.Location = new System.Drawing.Point( 0, 624 );
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size( 1008, 37 );
            this.statusStrip1.TabIndex = 21;
            this.statusStrip1.Text = "statusStrip1";
            this.statusStrip1.Resize += new System.EventHandler( this.statusStrip1_Resize );
            // 
            // tsLblJD
            // 
            this.tsLblJD.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 224 ) ) ) ), ( ( int )( ( ( byte )( 224 ) ) ) ), ( ( int )( ( ( byte )( 224 ) ) ) ) );
            this.tsLblJD.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.tsLblJD.Font = new System.Drawing.Font( "Arial Narrow", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.tsLblJD.ForeColor = System.Drawing.Color.Black;
            this.tsLblJD.Name = "tsLblJD";
            this.tsLblJD.Size = new System.Drawing.Size( 57, 32 );
            this.tsLblJD.Text = "Progress:";
            // 
            // tsLoadProgressBar
            // 
            this.tsLoadProgressBar.AutoSize = false;
            this.tsLoadProgressBar.Name = "tsLoadProgressBar";
            this.tsLoadProgressBar.Size = new System.Drawing.Size( 945, 31 );
            this.tsLoadProgressBar.ToolTipText = "0%";
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add( this.listBoxUpgrade );
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Font = new System.Drawing.Font( "Arial Narrow", 10.5F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.groupBox3.ForeColor = System.Drawing.Color.Yellow;
            this.groupBox3.Location = new System.Drawing.Point( 0, 186 );
            this.groupBox3.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.groupBox3.Size = new System.Drawing.Size( 1008, 438 );
            this.groupBox3.TabIndex = 23;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Progress Information";
            // 
            // listBoxUpgrade
            // 
            this.listBoxUpgrade.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 50 ) ) ) ), ( ( int )( ( ( byte )( 60 ) ) ) ), ( ( int )( ( ( byte )( 101 ) ) ) ) );
            this.listBoxUpgrade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxUpgrade.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBoxUpgrade.Font = new System.Drawing.Font( "Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.listBoxUpgrade.ForeColor = System.Drawing.Color.White;
            this.listBoxUpgrade.FormattingEnabled = true;
            this.listBoxUpgrade.ItemHeight = 21;
            this.listBoxUpgrade.Location = new System.Drawing.Point( 3, 21 );
            this.listBoxUpgrade.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.listBoxUpgrade.Name = "listBoxUpgrade";
            this.listBoxUpgrade.Size = new System.Drawing.Size( 1002, 413 );
            this.listBoxUpgrade.TabIndex = 0;
            this.listBoxUpgrade.DrawItem += new System.Windows.Forms.DrawItemEventHandler( this.listBoxUpgrade_DrawItem );
            // 
            // frmUpgrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 78 ) ) ) ), ( ( int )( ( ( byte )( 99 ) ) ) ), ( ( int )( ( ( byte )( 146 ) ) ) ) );
            this.ClientSize = new System.Drawing.Size( 1008, 661 );
            this.Controls.Add( this.groupBox3 );
            this.Controls.Add( this.statusStrip1 );
            this.Controls.Add( this.groupBox2 );
            this.Controls.Add( this.groupBox4 );
            this.Font = new System.Drawing.Font( "Arial Narrow", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.MinimizeBox = false;
            this.Name = "frmUpgrade";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Program Upgrade";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.frmUpgrade_FormClosing );
            this.Load += new System.EventHandler( this.frmUpgrade_Load );
            this.groupBox2.ResumeLayout( false );
            this.panel1.ResumeLayout( false );
            this.groupBox4.ResumeLayout( false );
            this.groupBox4.PerformLayout();
            this.statusStrip1.ResumeLayout( false );
            this.statusStrip1.PerformLayout();
            this.groupBox3.ResumeLayout( false );
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel1;
        private CCWin.SkinControl.SkinButton btnClearInfo;
        private CCWin.SkinControl.SkinProgressIndicator skinProgress;
        private CCWin.SkinControl.SkinButton btnStopLoad;
        private CCWin.SkinControl.SkinButton btnStartLoadBinData;
        private System.Windows.Forms.GroupBox groupBox4;
        private CCWin.SkinControl.SkinButton btnSelectFile;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsLblJD;
        private System.Windows.Forms.ToolStripProgressBar tsLoadProgressBar;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ListBox listBoxUpgrade;
        private UserControls.UCLEDTime ucledTime1;
        private System.Windows.Forms.Label lblFileSize;
        private System.Windows.Forms.Label lblFileName;
    }
}
