namespace ServoDrive
{
    partial class frmSoftReset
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
            this.progressBarReset = new System.Windows.Forms.ProgressBar();
            this.skinProgress = new CCWin.SkinControl.SkinProgressIndicator();
            this.btnStartReset = new CCWin.SkinControl.SkinButton();
            this.lblMsg = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // progressBarReset
            // 
            this.progressBarReset.Location = new System.Drawing.Point(8, 96);
            this.progressBarReset.Name = "progressBarReset";
            this.progressBarReset.Size = new System.Drawing.Size(500, 22);
            this.progressBarReset.TabIndex = 0;
            // 
            // skinProgress
            // 
            this.skinProgress.BackColor = System.Drawing.Color.Transparent;
            this.skinProgress.CircleColor = System.Drawing.Color.Yellow;
            this.skinProgress.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinProgress.ForeColor = System.Drawing.Color.White;
            this.skinProgress.Location = new System.Drawing.Point(352, 20);
            this.skinProgress.Name = "skinProgress";
            this.skinProgress.Percentage = 0F;
            this.skinProgress.ShowPercentage = true;
            this.skinProgress.Size = new System.Drawing.Size(52, 52);
            this.skinProgress.TabIndex = 49;
            this.skinProgress.Text = "……";
            this.skinProgress.TextDisplay = CCWin.SkinControl.TextDisplayModes.Percentage;
            // 
            // btnStartReset
            // 
            this.btnStartReset.BackColor = System.Drawing.Color.Transparent;
            this.btnStartReset.BaseColor = System.Drawing.Color.Teal;
            this.btnStartReset.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnStartReset.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnStartReset.DownBack = null;
            this.btnStartReset.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStartReset.ForeColor = System.Drawing.Color.White;
            this.btnStartReset.Location = new System.Drawing.Point(188, 23);
            this.btnStartReset.MouseBack = null;
            this.btnStartReset.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnStartReset.Name = "btnStartReset";
            this.btnStartReset.NormlBack = null;
            this.btnStartReset.Radius = 10;
            this.btnStartReset.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnStartReset.Size = new System.Drawing.Size(122, 47);
            this.btnStartReset.TabIndex = 50;
            this.btnStartReset.Text = "复 位";
            this.btnStartReset.UseVisualStyleBackColor = false;
            this.btnStartReset.Click += new System.EventHandler(this.btnStartReset_Click);
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.BackColor = System.Drawing.Color.Transparent;
            this.lblMsg.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMsg.ForeColor = System.Drawing.Color.White;
            this.lblMsg.Location = new System.Drawing.Point(10, 73);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(191, 20);
            this.lblMsg.TabIndex = 51;
            this.lblMsg.Text = "请等待几秒钟等待软件复位！";
            this.lblMsg.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.progressBarReset);
            this.groupBox1.Controls.Add(this.lblMsg);
            this.groupBox1.Controls.Add(this.skinProgress);
            this.groupBox1.Controls.Add(this.btnStartReset);
            this.groupBox1.Location = new System.Drawing.Point(9, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(514, 132);
            this.groupBox1.TabIndex = 52;
            this.groupBox1.TabStop = false;
            // 
            // frmSoftReset
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(99)))), ((int)(((byte)(146)))));
            this.ClientSize = new System.Drawing.Size(531, 151);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSoftReset";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "软件复位";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSoftReset_FormClosing);
            this.Load += new System.EventHandler(this.frmSoftReset_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ProgressBar progressBarReset;
        private CCWin.SkinControl.SkinProgressIndicator skinProgress;
        private CCWin.SkinControl.SkinButton btnStartReset;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
