namespace ServoDriveEN
{
    partial class frmJog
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
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtSpeed = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbServoJogOff = new System.Windows.Forms.RadioButton();
            this.rbServoJogOn = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnRight = new CCWin.SkinControl.SkinButton();
            this.btnLeft = new CCWin.SkinControl.SkinButton();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtSpeed);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.ForeColor = System.Drawing.Color.White;
            this.groupBox3.Location = new System.Drawing.Point(10, 12);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox3.Size = new System.Drawing.Size(254, 62);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "JOG Speed";
            // 
            // txtSpeed
            // 
            this.txtSpeed.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSpeed.Location = new System.Drawing.Point(75, 25);
            this.txtSpeed.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSpeed.Name = "txtSpeed";
            this.txtSpeed.Size = new System.Drawing.Size(122, 26);
            this.txtSpeed.TabIndex = 34;
            this.txtSpeed.Text = "100";
            this.txtSpeed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSpeed_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(203, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 20);
            this.label3.TabIndex = 33;
            this.label3.Text = "rpm";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(12, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 20);
            this.label2.TabIndex = 33;
            this.label2.Text = "Speed：";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbServoJogOff);
            this.groupBox2.Controls.Add(this.rbServoJogOn);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.ForeColor = System.Drawing.Color.White;
            this.groupBox2.Location = new System.Drawing.Point(10, 81);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Size = new System.Drawing.Size(254, 62);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "JOG  Status";
            // 
            // rbServoJogOff
            // 
            this.rbServoJogOff.AutoSize = true;
            this.rbServoJogOff.Checked = true;
            this.rbServoJogOff.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbServoJogOff.Location = new System.Drawing.Point(163, 26);
            this.rbServoJogOff.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.rbServoJogOff.Name = "rbServoJogOff";
            this.rbServoJogOff.Size = new System.Drawing.Size(53, 24);
            this.rbServoJogOff.TabIndex = 34;
            this.rbServoJogOff.TabStop = true;
            this.rbServoJogOff.Text = "OFF";
            this.rbServoJogOff.UseVisualStyleBackColor = true;
            this.rbServoJogOff.Click += new System.EventHandler(this.rbServoJogOff_Click);
            // 
            // rbServoJogOn
            // 
            this.rbServoJogOn.AutoSize = true;
            this.rbServoJogOn.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbServoJogOn.Location = new System.Drawing.Point(88, 26);
            this.rbServoJogOn.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.rbServoJogOn.Name = "rbServoJogOn";
            this.rbServoJogOn.Size = new System.Drawing.Size(46, 24);
            this.rbServoJogOn.TabIndex = 34;
            this.rbServoJogOn.Text = "ON";
            this.rbServoJogOn.UseVisualStyleBackColor = true;
            this.rbServoJogOn.Click += new System.EventHandler(this.rbServoJogOn_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(17, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 20);
            this.label1.TabIndex = 33;
            this.label1.Text = "Status：";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnRight);
            this.groupBox1.Controls.Add(this.btnLeft);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Location = new System.Drawing.Point(6, 1);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(273, 232);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // btnRight
            // 
            this.btnRight.BackColor = System.Drawing.Color.Transparent;
            this.btnRight.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(99)))), ((int)(((byte)(146)))));
            this.btnRight.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnRight.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnRight.DownBack = null;
            this.btnRight.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRight.ForeColor = System.Drawing.Color.White;
            this.btnRight.Image = global::ServoDriveEN.Properties.Resources._23;
            this.btnRight.ImageSize = new System.Drawing.Size(32, 32);
            this.btnRight.Location = new System.Drawing.Point(155, 151);
            this.btnRight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnRight.MouseBack = null;
            this.btnRight.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnRight.Name = "btnRight";
            this.btnRight.NormlBack = null;
            this.btnRight.Radius = 10;
            this.btnRight.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnRight.Size = new System.Drawing.Size(73, 63);
            this.btnRight.TabIndex = 29;
            this.btnRight.UseVisualStyleBackColor = false;
            this.btnRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnRight_MouseDown);
            this.btnRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnRight_MouseUp);
            // 
            // btnLeft
            // 
            this.btnLeft.BackColor = System.Drawing.Color.Transparent;
            this.btnLeft.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(99)))), ((int)(((byte)(146)))));
            this.btnLeft.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnLeft.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnLeft.DownBack = null;
            this.btnLeft.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLeft.ForeColor = System.Drawing.Color.White;
            this.btnLeft.Image = global::ServoDriveEN.Properties.Resources._22;
            this.btnLeft.ImageSize = new System.Drawing.Size(32, 32);
            this.btnLeft.Location = new System.Drawing.Point(46, 151);
            this.btnLeft.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnLeft.MouseBack = null;
            this.btnLeft.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.NormlBack = null;
            this.btnLeft.Radius = 10;
            this.btnLeft.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnLeft.Size = new System.Drawing.Size(73, 63);
            this.btnLeft.TabIndex = 29;
            this.btnLeft.UseVisualStyleBackColor = false;
            this.btnLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLeft_MouseDown);
            this.btnLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnLeft_MouseUp);
            // 
            // frmJog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(99)))), ((int)(((byte)(146)))));
            this.ClientSize = new System.Drawing.Size(290, 246);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmJog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "JOG";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmJog_FormClosing);
            this.Load += new System.EventHandler(this.frmJog_Load);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtSpeed;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private CCWin.SkinControl.SkinButton btnRight;
        private CCWin.SkinControl.SkinButton btnLeft;
        private System.Windows.Forms.RadioButton rbServoJogOn;
        private System.Windows.Forms.RadioButton rbServoJogOff;
    }
}
