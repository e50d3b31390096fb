namespace ServoDriveEN
{
    partial class frmVFDSelfLearning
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnStartSelfLearn = new CCWin.SkinControl.SkinButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblRunStatus = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbModeData12 = new System.Windows.Forms.RadioButton();
            this.rbModeData11 = new System.Windows.Forms.RadioButton();
            this.rbModeData3 = new System.Windows.Forms.RadioButton();
            this.rbModeData2 = new System.Windows.Forms.RadioButton();
            this.rbModeData1 = new System.Windows.Forms.RadioButton();
            this.rbModeData0 = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(6, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(558, 192);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnStartSelfLearn);
            this.groupBox4.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.ForeColor = System.Drawing.Color.LightGray;
            this.groupBox4.Location = new System.Drawing.Point(384, 10);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(166, 82);
            this.groupBox4.TabIndex = 43;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "control";
            // 
            // btnStartSelfLearn
            // 
            this.btnStartSelfLearn.BackColor = System.Drawing.Color.Transparent;
            this.btnStartSelfLearn.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnStartSelfLearn.BaseColor = System.Drawing.Color.DarkSlateGray;
            this.btnStartSelfLearn.BorderColor = System.Drawing.Color.Black;
            this.btnStartSelfLearn.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnStartSelfLearn.DownBack = null;
            this.btnStartSelfLearn.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStartSelfLearn.ForeColor = System.Drawing.Color.White;
            this.btnStartSelfLearn.ImageSize = new System.Drawing.Size(32, 32);
            this.btnStartSelfLearn.Location = new System.Drawing.Point(27, 22);
            this.btnStartSelfLearn.MouseBack = null;
            this.btnStartSelfLearn.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnStartSelfLearn.Name = "btnStartSelfLearn";
            this.btnStartSelfLearn.NormlBack = null;
            this.btnStartSelfLearn.Radius = 15;
            this.btnStartSelfLearn.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnStartSelfLearn.Size = new System.Drawing.Size(125, 46);
            this.btnStartSelfLearn.TabIndex = 42;
            this.btnStartSelfLearn.Text = "Start";
            this.btnStartSelfLearn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnStartSelfLearn.UseVisualStyleBackColor = false;
            this.btnStartSelfLearn.Click += new System.EventHandler(this.btnStartSelfLearn_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lblRunStatus);
            this.groupBox3.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.ForeColor = System.Drawing.Color.LightGray;
            this.groupBox3.Location = new System.Drawing.Point(384, 98);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(166, 86);
            this.groupBox3.TabIndex = 43;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Status";
            // 
            // lblRunStatus
            // 
            this.lblRunStatus.BackColor = System.Drawing.Color.Black;
            this.lblRunStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblRunStatus.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRunStatus.ForeColor = System.Drawing.Color.Lime;
            this.lblRunStatus.Location = new System.Drawing.Point(8, 26);
            this.lblRunStatus.Name = "lblRunStatus";
            this.lblRunStatus.Size = new System.Drawing.Size(150, 42);
            this.lblRunStatus.TabIndex = 44;
            this.lblRunStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblRunStatus.Click += new System.EventHandler(this.lblRunStatus_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbModeData12);
            this.groupBox2.Controls.Add(this.rbModeData11);
            this.groupBox2.Controls.Add(this.rbModeData3);
            this.groupBox2.Controls.Add(this.rbModeData2);
            this.groupBox2.Controls.Add(this.rbModeData1);
            this.groupBox2.Controls.Add(this.rbModeData0);
            this.groupBox2.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.ForeColor = System.Drawing.Color.LightGray;
            this.groupBox2.Location = new System.Drawing.Point(8, 10);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(370, 174);
            this.groupBox2.TabIndex = 43;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Mode Selection";
            // 
            // rbModeData12
            // 
            this.rbModeData12.AutoSize = true;
            this.rbModeData12.Enabled = false;
            this.rbModeData12.Font = new System.Drawing.Font("Arial Narrow", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbModeData12.ForeColor = System.Drawing.Color.White;
            this.rbModeData12.Location = new System.Drawing.Point(9, 143);
            this.rbModeData12.Name = "rbModeData12";
            this.rbModeData12.Size = new System.Drawing.Size(249, 21);
            this.rbModeData12.TabIndex = 0;
            this.rbModeData12.Text = "Synchronous Motor No-load Self-learning";
            this.rbModeData12.UseVisualStyleBackColor = true;
            // 
            // rbModeData11
            // 
            this.rbModeData11.AutoSize = true;
            this.rbModeData11.Enabled = false;
            this.rbModeData11.Font = new System.Drawing.Font("Arial Narrow", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbModeData11.ForeColor = System.Drawing.Color.White;
            this.rbModeData11.Location = new System.Drawing.Point(9, 119);
            this.rbModeData11.Name = "rbModeData11";
            this.rbModeData11.Size = new System.Drawing.Size(247, 21);
            this.rbModeData11.TabIndex = 0;
            this.rbModeData11.Text = "Synchronous Motor Loaded Self-learning";
            this.rbModeData11.UseVisualStyleBackColor = true;
            // 
            // rbModeData3
            // 
            this.rbModeData3.AutoSize = true;
            this.rbModeData3.Font = new System.Drawing.Font("Arial Narrow", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbModeData3.ForeColor = System.Drawing.Color.White;
            this.rbModeData3.Location = new System.Drawing.Point(9, 95);
            this.rbModeData3.Name = "rbModeData3";
            this.rbModeData3.Size = new System.Drawing.Size(304, 21);
            this.rbModeData3.TabIndex = 0;
            this.rbModeData3.Text = "Asynchronous machine static complete self-learning";
            this.rbModeData3.UseVisualStyleBackColor = true;
            // 
            // rbModeData2
            // 
            this.rbModeData2.AutoSize = true;
            this.rbModeData2.Font = new System.Drawing.Font("Arial Narrow", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbModeData2.ForeColor = System.Drawing.Color.White;
            this.rbModeData2.Location = new System.Drawing.Point(9, 71);
            this.rbModeData2.Name = "rbModeData2";
            this.rbModeData2.Size = new System.Drawing.Size(319, 21);
            this.rbModeData2.TabIndex = 0;
            this.rbModeData2.Text = "Asynchronous machine dynamic complete self-learning";
            this.rbModeData2.UseVisualStyleBackColor = true;
            // 
            // rbModeData1
            // 
            this.rbModeData1.AutoSize = true;
            this.rbModeData1.Font = new System.Drawing.Font("Arial Narrow", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbModeData1.ForeColor = System.Drawing.Color.White;
            this.rbModeData1.Location = new System.Drawing.Point(9, 47);
            this.rbModeData1.Name = "rbModeData1";
            this.rbModeData1.Size = new System.Drawing.Size(356, 21);
            this.rbModeData1.TabIndex = 0;
            this.rbModeData1.Text = "Asynchronous machine stationary part parameter self-learning";
            this.rbModeData1.UseVisualStyleBackColor = true;
            // 
            // rbModeData0
            // 
            this.rbModeData0.AutoSize = true;
            this.rbModeData0.Checked = true;
            this.rbModeData0.Font = new System.Drawing.Font("Arial Narrow", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbModeData0.ForeColor = System.Drawing.Color.White;
            this.rbModeData0.Location = new System.Drawing.Point(9, 23);
            this.rbModeData0.Name = "rbModeData0";
            this.rbModeData0.Size = new System.Drawing.Size(77, 21);
            this.rbModeData0.TabIndex = 0;
            this.rbModeData0.TabStop = true;
            this.rbModeData0.Text = "No action";
            this.rbModeData0.UseVisualStyleBackColor = true;
            // 
            // frmVFDSelfLearning
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(99)))), ((int)(((byte)(146)))));
            this.ClientSize = new System.Drawing.Size(571, 206);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmVFDSelfLearning";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Self-Learning";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmVFDSelfLearning_FormClosing);
            this.Load += new System.EventHandler(this.frmVFDSelfLearning_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox4;
        private CCWin.SkinControl.SkinButton btnStartSelfLearn;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lblRunStatus;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbModeData3;
        private System.Windows.Forms.RadioButton rbModeData2;
        private System.Windows.Forms.RadioButton rbModeData1;
        private System.Windows.Forms.RadioButton rbModeData0;
        private System.Windows.Forms.RadioButton rbModeData12;
        private System.Windows.Forms.RadioButton rbModeData11;
    }
}
