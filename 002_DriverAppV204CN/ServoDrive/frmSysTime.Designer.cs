namespace ServoDrive
{
    partial class frmSysTime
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
            this.label1 = new System.Windows.Forms.Label();
            this.lblDeviceTime = new System.Windows.Forms.Label();
            this.btnRead = new CCWin.SkinControl.SkinButton();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpTime = new System.Windows.Forms.DateTimePicker();
            this.btnSet = new CCWin.SkinControl.SkinButton();
            this.btnSyncPC = new CCWin.SkinControl.SkinButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(20, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 22);
            this.label1.Text = "设备时间：";
            this.label1.ForeColor = System.Drawing.Color.White;
            // 
            // lblDeviceTime
            // 
            this.lblDeviceTime.Location = new System.Drawing.Point(126, 24);
            this.lblDeviceTime.Name = "lblDeviceTime";
            this.lblDeviceTime.Size = new System.Drawing.Size(180, 22);
            this.lblDeviceTime.Text = "--";
            this.lblDeviceTime.ForeColor = System.Drawing.Color.Lime;
            // 
            // btnRead
            // 
            this.btnRead.BaseColor = System.Drawing.Color.Teal;
            this.btnRead.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnRead.ForeColor = System.Drawing.Color.White;
            this.btnRead.Radius = 10;
            this.btnRead.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnRead.Location = new System.Drawing.Point(312, 18);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(110, 30);
            this.btnRead.Text = "读 取";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(20, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 22);
            this.label2.Text = "设定时间：";
            this.label2.ForeColor = System.Drawing.Color.White;
            // 
            // dtpTime
            // 
            this.dtpTime.Location = new System.Drawing.Point(126, 62);
            this.dtpTime.Name = "dtpTime";
            this.dtpTime.Size = new System.Drawing.Size(180, 23);
            this.dtpTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            // 
            // btnSet
            // 
            this.btnSet.BaseColor = System.Drawing.Color.Teal;
            this.btnSet.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSet.ForeColor = System.Drawing.Color.White;
            this.btnSet.Radius = 10;
            this.btnSet.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnSet.Location = new System.Drawing.Point(312, 58);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(110, 30);
            this.btnSet.Text = "设 置";
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnSyncPC
            // 
            this.btnSyncPC.BaseColor = System.Drawing.Color.Teal;
            this.btnSyncPC.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSyncPC.ForeColor = System.Drawing.Color.White;
            this.btnSyncPC.Radius = 10;
            this.btnSyncPC.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnSyncPC.Location = new System.Drawing.Point(126, 100);
            this.btnSyncPC.Name = "btnSyncPC";
            this.btnSyncPC.Size = new System.Drawing.Size(180, 30);
            this.btnSyncPC.Text = "同步电脑时间";
            this.btnSyncPC.Click += new System.EventHandler(this.btnSyncPC_Click);
            // 
            // frmSysTime
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(99)))), ((int)(((byte)(146)))));
            this.ClientSize = new System.Drawing.Size(440, 146);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblDeviceTime);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtpTime);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.btnSyncPC);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSysTime";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "系统时间";
            this.Load += new System.EventHandler(this.frmSysTime_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblDeviceTime;
        private CCWin.SkinControl.SkinButton btnRead;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpTime;
        private CCWin.SkinControl.SkinButton btnSet;
        private CCWin.SkinControl.SkinButton btnSyncPC;
    }
}
