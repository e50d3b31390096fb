namespace ServoDrive
{
    partial class frmMotorParameters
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.skinProgress = new CCWin.SkinControl.SkinProgressIndicator();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnJog = new System.Windows.Forms.Button();
            this.btnWriteParameters = new System.Windows.Forms.Button();
            this.btnReadParameters = new System.Windows.Forms.Button();
            this.btnSaveTxtFile = new System.Windows.Forms.Button();
            this.btnOpenTxtFile = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblCount = new System.Windows.Forms.Label();
            this.cbAllselect = new CCWin.SkinControl.SkinCheckBox();
            this.dgvSysParam = new System.Windows.Forms.DataGridView();
            this.IsSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Bh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CurValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DefaultVule = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Min = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Max = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Coefficient = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSysParam)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.skinProgress);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.btnJog);
            this.panel1.Controls.Add(this.btnWriteParameters);
            this.panel1.Controls.Add(this.btnReadParameters);
            this.panel1.Controls.Add(this.btnSaveTxtFile);
            this.panel1.Controls.Add(this.btnOpenTxtFile);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1008, 60);
            this.panel1.TabIndex = 1;
            // 
            // skinProgress
            // 
            this.skinProgress.BackColor = System.Drawing.Color.Transparent;
            this.skinProgress.CircleColor = System.Drawing.Color.Yellow;
            this.skinProgress.Dock = System.Windows.Forms.DockStyle.Right;
            this.skinProgress.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinProgress.ForeColor = System.Drawing.Color.White;
            this.skinProgress.Location = new System.Drawing.Point(939, 0);
            this.skinProgress.Name = "skinProgress";
            this.skinProgress.Percentage = 100F;
            this.skinProgress.ShowPercentage = true;
            this.skinProgress.Size = new System.Drawing.Size(65, 65);
            this.skinProgress.TabIndex = 29;
            this.skinProgress.Text = "skinProgressIndicator1";
            this.skinProgress.TextDisplay = CCWin.SkinControl.TextDisplayModes.Percentage;
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Teal;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Image = global::ServoDrive.Properties.Resources._526;
            this.btnClose.Location = new System.Drawing.Point(300, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(60, 56);
            this.btnClose.TabIndex = 21;
            this.btnClose.Text = "退 出";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnJog
            // 
            this.btnJog.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnJog.FlatAppearance.BorderSize = 0;
            this.btnJog.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Teal;
            this.btnJog.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnJog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnJog.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnJog.ForeColor = System.Drawing.Color.White;
            this.btnJog.Image = global::ServoDrive.Properties.Resources.Jog32;
            this.btnJog.Location = new System.Drawing.Point(240, 0);
            this.btnJog.Name = "btnJog";
            this.btnJog.Size = new System.Drawing.Size(60, 56);
            this.btnJog.TabIndex = 20;
            this.btnJog.Text = "JOG运动";
            this.btnJog.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnJog.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnJog.UseVisualStyleBackColor = true;
            this.btnJog.Click += new System.EventHandler(this.btnJog_Click);
            // 
            // btnWriteParameters
            // 
            this.btnWriteParameters.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnWriteParameters.FlatAppearance.BorderSize = 0;
            this.btnWriteParameters.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Teal;
            this.btnWriteParameters.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnWriteParameters.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWriteParameters.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnWriteParameters.ForeColor = System.Drawing.Color.White;
            this.btnWriteParameters.Image = global::ServoDrive.Properties.Resources._36;
            this.btnWriteParameters.Location = new System.Drawing.Point(180, 0);
            this.btnWriteParameters.Name = "btnWriteParameters";
            this.btnWriteParameters.Size = new System.Drawing.Size(60, 56);
            this.btnWriteParameters.TabIndex = 19;
            this.btnWriteParameters.Text = "写入参数";
            this.btnWriteParameters.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnWriteParameters.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnWriteParameters.UseVisualStyleBackColor = true;
            this.btnWriteParameters.Click += new System.EventHandler(this.btnWriteParameters_Click);
            // 
            // btnReadParameters
            // 
            this.btnReadParameters.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnReadParameters.FlatAppearance.BorderSize = 0;
            this.btnReadParameters.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Teal;
            this.btnReadParameters.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnReadParameters.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReadParameters.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReadParameters.ForeColor = System.Drawing.Color.White;
            this.btnReadParameters.Image = global::ServoDrive.Properties.Resources._39;
            this.btnReadParameters.Location = new System.Drawing.Point(120, 0);
            this.btnReadParameters.Name = "btnReadParameters";
            this.btnReadParameters.Size = new System.Drawing.Size(60, 56);
            this.btnReadParameters.TabIndex = 18;
            this.btnReadParameters.Text = "读取参数";
            this.btnReadParameters.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnReadParameters.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnReadParameters.UseVisualStyleBackColor = true;
            this.btnReadParameters.Click += new System.EventHandler(this.btnReadParameters_Click);
            // 
            // btnSaveTxtFile
            // 
            this.btnSaveTxtFile.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSaveTxtFile.FlatAppearance.BorderSize = 0;
            this.btnSaveTxtFile.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Teal;
            this.btnSaveTxtFile.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnSaveTxtFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveTxtFile.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSaveTxtFile.ForeColor = System.Drawing.Color.White;
            this.btnSaveTxtFile.Image = global::ServoDrive.Properties.Resources.SaveFile;
            this.btnSaveTxtFile.Location = new System.Drawing.Point(60, 0);
            this.btnSaveTxtFile.Name = "btnSaveTxtFile";
            this.btnSaveTxtFile.Size = new System.Drawing.Size(60, 56);
            this.btnSaveTxtFile.TabIndex = 17;
            this.btnSaveTxtFile.Text = "保存文件";
            this.btnSaveTxtFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSaveTxtFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSaveTxtFile.UseVisualStyleBackColor = true;
            this.btnSaveTxtFile.Click += new System.EventHandler(this.btnSaveTxtFile_Click);
            // 
            // btnOpenTxtFile
            // 
            this.btnOpenTxtFile.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnOpenTxtFile.FlatAppearance.BorderSize = 0;
            this.btnOpenTxtFile.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Teal;
            this.btnOpenTxtFile.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnOpenTxtFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenTxtFile.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOpenTxtFile.ForeColor = System.Drawing.Color.White;
            this.btnOpenTxtFile.Image = global::ServoDrive.Properties.Resources.openTxt;
            this.btnOpenTxtFile.Location = new System.Drawing.Point(0, 0);
            this.btnOpenTxtFile.Name = "btnOpenTxtFile";
            this.btnOpenTxtFile.Size = new System.Drawing.Size(60, 56);
            this.btnOpenTxtFile.TabIndex = 16;
            this.btnOpenTxtFile.Text = "打开文件";
            this.btnOpenTxtFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnOpenTxtFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnOpenTxtFile.UseVisualStyleBackColor = true;
            this.btnOpenTxtFile.Click += new System.EventHandler(this.btnOpenTxtFile_Click);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.lblCount);
            this.panel2.Controls.Add(this.cbAllselect);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 691);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1008, 38);
            this.panel2.TabIndex = 2;
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Font = new System.Drawing.Font("微软雅黑", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCount.ForeColor = System.Drawing.Color.LightGray;
            this.lblCount.Location = new System.Drawing.Point(88, 9);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(61, 17);
            this.lblCount.TabIndex = 32;
            this.lblCount.Text = "lblCount";
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbAllselect
            // 
            this.cbAllselect.AutoSize = true;
            this.cbAllselect.BackColor = System.Drawing.Color.Transparent;
            this.cbAllselect.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.cbAllselect.DownBack = null;
            this.cbAllselect.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbAllselect.ForeColor = System.Drawing.Color.White;
            this.cbAllselect.LightEffectBack = System.Drawing.Color.Teal;
            this.cbAllselect.LightEffectWidth = 1;
            this.cbAllselect.Location = new System.Drawing.Point(12, 7);
            this.cbAllselect.MouseBack = null;
            this.cbAllselect.Name = "cbAllselect";
            this.cbAllselect.NormlBack = null;
            this.cbAllselect.SelectedDownBack = null;
            this.cbAllselect.SelectedMouseBack = null;
            this.cbAllselect.SelectedNormlBack = null;
            this.cbAllselect.Size = new System.Drawing.Size(51, 21);
            this.cbAllselect.TabIndex = 31;
            this.cbAllselect.Text = "全选";
            this.cbAllselect.UseVisualStyleBackColor = false;
            this.cbAllselect.Click += new System.EventHandler(this.cbAllselect_Click);
            // 
            // dgvSysParam
            // 
            this.dgvSysParam.AllowUserToAddRows = false;
            this.dgvSysParam.AllowUserToDeleteRows = false;
            this.dgvSysParam.BackgroundColor = System.Drawing.Color.White;
            this.dgvSysParam.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.DarkSlateBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSysParam.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSysParam.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSysParam.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IsSelect,
            this.Bh,
            this.PName,
            this.CurValue,
            this.DefaultVule,
            this.Unit,
            this.Min,
            this.Max,
            this.Coefficient});
            this.dgvSysParam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSysParam.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvSysParam.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.dgvSysParam.Location = new System.Drawing.Point(0, 60);
            this.dgvSysParam.Name = "dgvSysParam";
            this.dgvSysParam.RowHeadersVisible = false;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            this.dgvSysParam.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSysParam.RowTemplate.Height = 30;
            this.dgvSysParam.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSysParam.Size = new System.Drawing.Size(1008, 631);
            this.dgvSysParam.TabIndex = 35;
            this.dgvSysParam.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSysParam_CellContentClick);
            this.dgvSysParam.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSysParam_CellEndEdit);
            this.dgvSysParam.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvSysParam_CellMouseDoubleClick);
            // 
            // IsSelect
            // 
            this.IsSelect.HeaderText = "选择";
            this.IsSelect.Name = "IsSelect";
            this.IsSelect.Width = 80;
            // 
            // Bh
            // 
            this.Bh.HeaderText = "参数编号";
            this.Bh.Name = "Bh";
            // 
            // PName
            // 
            this.PName.HeaderText = "参数名称";
            this.PName.Name = "PName";
            this.PName.Width = 200;
            // 
            // CurValue
            // 
            this.CurValue.HeaderText = "参数值";
            this.CurValue.Name = "CurValue";
            this.CurValue.Width = 120;
            // 
            // DefaultVule
            // 
            this.DefaultVule.HeaderText = "出厂值";
            this.DefaultVule.Name = "DefaultVule";
            this.DefaultVule.Width = 120;
            // 
            // Unit
            // 
            this.Unit.HeaderText = "单位";
            this.Unit.Name = "Unit";
            this.Unit.Width = 120;
            // 
            // Min
            // 
            this.Min.HeaderText = "最小值";
            this.Min.Name = "Min";
            this.Min.Width = 120;
            // 
            // Max
            // 
            this.Max.HeaderText = "最大值";
            this.Max.Name = "Max";
            this.Max.Width = 120;
            // 
            // Coefficient
            // 
            this.Coefficient.HeaderText = "系数";
            this.Coefficient.Name = "Coefficient";
            // 
            // frmMotorParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(99)))), ((int)(((byte)(146)))));
            this.ClientSize = new System.Drawing.Size(1008, 729);
            this.Controls.Add(this.dgvSysParam);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "frmMotorParameters";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "电机参数设置";
            this.Load += new System.EventHandler(this.frmMotorParameters_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSysParam)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnJog;
        private System.Windows.Forms.Button btnWriteParameters;
        private System.Windows.Forms.Button btnReadParameters;
        private System.Windows.Forms.Button btnSaveTxtFile;
        private System.Windows.Forms.Button btnOpenTxtFile;
        private CCWin.SkinControl.SkinCheckBox cbAllselect;
        private System.Windows.Forms.DataGridView dgvSysParam;
        private System.Windows.Forms.Label lblCount;
        private CCWin.SkinControl.SkinProgressIndicator skinProgress;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn Bh;
        private System.Windows.Forms.DataGridViewTextBoxColumn PName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CurValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn DefaultVule;
        private System.Windows.Forms.DataGridViewTextBoxColumn Unit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Min;
        private System.Windows.Forms.DataGridViewTextBoxColumn Max;
        private System.Windows.Forms.DataGridViewTextBoxColumn Coefficient;
    }
}
