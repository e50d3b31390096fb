using System.Windows.Forms;
namespace ServoDrive
{
    partial class frmJog
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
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
            this.groupBox3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox3.ForeColor = System.Drawing.Color.White;
            this.groupBox3.Location = new System.Drawing.Point(9, 18);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(244, 62);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "JOG速度设定";
            // 
            // txtSpeed
            // 
            this.txtSpeed.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSpeed.Location = new System.Drawing.Point(104, 22);
            this.txtSpeed.Name = "txtSpeed";
            this.txtSpeed.Size = new System.Drawing.Size(77, 29);
            this.txtSpeed.TabIndex = 34;
            this.txtSpeed.Text = "100";
            this.txtSpeed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSpeed_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(183, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 21);
            this.label3.TabIndex = 33;
            this.label3.Text = "rpm";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(10, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 21);
            this.label2.TabIndex = 33;
            this.label2.Text = "JOG速度：";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbServoJogOff);
            this.groupBox2.Controls.Add(this.rbServoJogOn);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox2.ForeColor = System.Drawing.Color.White;
            this.groupBox2.Location = new System.Drawing.Point(9, 86);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(244, 62);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "伺服状态切换";
            // 
            // rbServoJogOff
            // 
            this.rbServoJogOff.AutoSize = true;
            this.rbServoJogOff.Checked = true;
            this.rbServoJogOff.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbServoJogOff.Location = new System.Drawing.Point(165, 28);
            this.rbServoJogOff.Margin = new System.Windows.Forms.Padding(2);
            this.rbServoJogOff.Name = "rbServoJogOff";
            this.rbServoJogOff.Size = new System.Drawing.Size(59, 26);
            this.rbServoJogOff.TabIndex = 34;
            this.rbServoJogOff.TabStop = true;
            this.rbServoJogOff.Text = "OFF";
            this.rbServoJogOff.UseVisualStyleBackColor = true;
            this.rbServoJogOff.Click += new System.EventHandler(this.rbServoJogOff_Click);
            // 
            // rbServoJogOn
            // 
            this.rbServoJogOn.AutoSize = true;
            this.rbServoJogOn.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbServoJogOn.Location = new System.Drawing.Point(106, 28);
            this.rbServoJogOn.Margin = new System.Windows.Forms.Padding(2);
            this.rbServoJogOn.Name = "rbServoJogOn";
            this.rbServoJogOn.Size = new System.Drawing.Size(55, 26);
            this.rbServoJogOn.TabIndex = 34;
            this.rbServoJogOn.Text = "ON";
            this.rbServoJogOn.UseVisualStyleBackColor = true;
            this.rbServoJogOn.Click += new System.EventHandler(this.rbServoJogOn_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(9, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 21);
            this.label1.TabIndex = 33;
            this.label1.Text = "伺服状态：";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnRight);
            this.groupBox1.Controls.Add(this.btnLeft);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Location = new System.Drawing.Point(7, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(266, 232);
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
            this.btnRight.Image = global::ServoDrive.Properties.Resources._23;
            this.btnRight.ImageSize = new System.Drawing.Size(32, 32);
            this.btnRight.Location = new System.Drawing.Point(144, 154);
            this.btnRight.MouseBack = null;
            this.btnRight.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnRight.Name = "btnRight";
            this.btnRight.NormlBack = null;
            this.btnRight.Radius = 10;
            this.btnRight.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnRight.Size = new System.Drawing.Size(67, 64);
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
            this.btnLeft.Image = global::ServoDrive.Properties.Resources._22;
            this.btnLeft.ImageSize = new System.Drawing.Size(32, 32);
            this.btnLeft.Location = new System.Drawing.Point(46, 154);
            this.btnLeft.MouseBack = null;
            this.btnLeft.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.NormlBack = null;
            this.btnLeft.Radius = 10;
            this.btnLeft.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnLeft.Size = new System.Drawing.Size(67, 64);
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
            this.ClientSize = new System.Drawing.Size(284, 245);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmJog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "JOG运行";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmJog_FormClosing);
            this.Load += new System.EventHandler(this.frmJog_Load);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private GroupBox groupBox3;
        private GroupBox groupBox2;
        private TextBox txtSpeed;
        private Label label3;
        private Label label2;
        private Label label1;
        private GroupBox groupBox1;
        private CCWin.SkinControl.SkinButton btnRight;
        private CCWin.SkinControl.SkinButton btnLeft;
        private RadioButton rbServoJogOn;
        private RadioButton rbServoJogOff;
    }
}
