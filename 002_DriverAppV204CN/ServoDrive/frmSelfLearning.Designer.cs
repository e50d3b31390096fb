namespace ServoDrive
{
    partial class frmSelfLearning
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnStartSelfLearn = new CCWin.SkinControl.SkinButton();
            this.btnCancel = new CCWin.SkinControl.SkinButton();
            this.lblMsg = new System.Windows.Forms.Label();
            this.progressBarLearn = new System.Windows.Forms.ProgressBar();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnStartSelfLearn
            // 
            this.btnStartSelfLearn.BaseColor = System.Drawing.Color.Teal;
            this.btnStartSelfLearn.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnStartSelfLearn.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.btnStartSelfLearn.ForeColor = System.Drawing.Color.White;
            this.btnStartSelfLearn.Location = new System.Drawing.Point(120, 24);
            this.btnStartSelfLearn.Name = "btnStartSelfLearn";
            this.btnStartSelfLearn.Radius = 10;
            this.btnStartSelfLearn.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnStartSelfLearn.Size = new System.Drawing.Size(122, 40);
            this.btnStartSelfLearn.TabIndex = 0;
            this.btnStartSelfLearn.Text = "开始初始化";
            this.btnStartSelfLearn.Click += new System.EventHandler(this.btnStartSelfLearn_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BaseColor = System.Drawing.Color.Teal;
            this.btnCancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnCancel.Enabled = false;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(262, 24);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Radius = 10;
            this.btnCancel.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnCancel.Size = new System.Drawing.Size(122, 40);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取 消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblMsg
            // 
            this.lblMsg.ForeColor = System.Drawing.Color.White;
            this.lblMsg.Location = new System.Drawing.Point(10, 74);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(490, 22);
            this.lblMsg.Text = "电机静止、S-ON无效时，点击开始进行电角度初始化。";
            // 
            // progressBarLearn
            // 
            this.progressBarLearn.Location = new System.Drawing.Point(8, 100);
            this.progressBarLearn.Name = "progressBarLearn";
            this.progressBarLearn.Size = new System.Drawing.Size(494, 22);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnStartSelfLearn);
            this.groupBox1.Controls.Add(this.btnCancel);
            this.groupBox1.Controls.Add(this.lblMsg);
            this.groupBox1.Controls.Add(this.progressBarLearn);
            this.groupBox1.ForeColor = System.Drawing.Color.Aqua;
            this.groupBox1.Location = new System.Drawing.Point(9, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(510, 134);
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "电角度初始化";
            // 
            // frmSelfLearning
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(99)))), ((int)(((byte)(146)))));
            this.ClientSize = new System.Drawing.Size(528, 150);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelfLearning";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "电角度初始化";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSelfLearning_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private CCWin.SkinControl.SkinButton btnStartSelfLearn;
        private CCWin.SkinControl.SkinButton btnCancel;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.ProgressBar progressBarLearn;
    }
}
