namespace ServoDrive
{
    partial class frmKZMB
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
            this.gbKZMB = new System.Windows.Forms.GroupBox();
            this.btnStopDec = new CCWin.SkinControl.SkinButton();
            this.btnFaultReset = new CCWin.SkinControl.SkinButton();
            this.btnStopFree = new CCWin.SkinControl.SkinButton();
            this.btnJogRev = new CCWin.SkinControl.SkinButton();
            this.btnJogFwd = new CCWin.SkinControl.SkinButton();
            this.btnTurnRev = new CCWin.SkinControl.SkinButton();
            this.btnTurnFwd = new CCWin.SkinControl.SkinButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblOutputTorque = new System.Windows.Forms.Label();
            this.lblBusVoltage = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblOutputPower = new System.Windows.Forms.Label();
            this.lblSetFreq = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblOutputCurrent = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblRunFreq = new System.Windows.Forms.Label();
            this.lblOutputVol = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblRunStatus = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtSetFrequency = new System.Windows.Forms.TextBox();
            this.btnFreqSet = new CCWin.SkinControl.SkinButton();
            this.label1 = new System.Windows.Forms.Label();
            this.gbKZMB.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbKZMB
            // 
            this.gbKZMB.Controls.Add(this.btnStopDec);
            this.gbKZMB.Controls.Add(this.btnFaultReset);
            this.gbKZMB.Controls.Add(this.btnStopFree);
            this.gbKZMB.Controls.Add(this.btnJogRev);
            this.gbKZMB.Controls.Add(this.btnJogFwd);
            this.gbKZMB.Controls.Add(this.btnTurnRev);
            this.gbKZMB.Controls.Add(this.btnTurnFwd);
            this.gbKZMB.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbKZMB.ForeColor = System.Drawing.Color.White;
            this.gbKZMB.Location = new System.Drawing.Point(12, 6);
            this.gbKZMB.Name = "gbKZMB";
            this.gbKZMB.Size = new System.Drawing.Size(209, 206);
            this.gbKZMB.TabIndex = 4;
            this.gbKZMB.TabStop = false;
            this.gbKZMB.Text = "控制";
            // 
            // btnStopDec
            // 
            this.btnStopDec.BackColor = System.Drawing.Color.Transparent;
            this.btnStopDec.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(99)))), ((int)(((byte)(146)))));
            this.btnStopDec.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnStopDec.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnStopDec.DownBack = null;
            this.btnStopDec.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStopDec.ForeColor = System.Drawing.Color.White;
            this.btnStopDec.Location = new System.Drawing.Point(110, 112);
            this.btnStopDec.MouseBack = null;
            this.btnStopDec.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnStopDec.Name = "btnStopDec";
            this.btnStopDec.NormlBack = null;
            this.btnStopDec.Radius = 10;
            this.btnStopDec.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnStopDec.Size = new System.Drawing.Size(84, 36);
            this.btnStopDec.TabIndex = 29;
            this.btnStopDec.Text = "减速停机";
            this.btnStopDec.UseVisualStyleBackColor = false;
            this.btnStopDec.Click += new System.EventHandler(this.btnStopDec_Click);
            // 
            // btnFaultReset
            // 
            this.btnFaultReset.BackColor = System.Drawing.Color.Transparent;
            this.btnFaultReset.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(99)))), ((int)(((byte)(146)))));
            this.btnFaultReset.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnFaultReset.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnFaultReset.DownBack = null;
            this.btnFaultReset.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFaultReset.ForeColor = System.Drawing.Color.White;
            this.btnFaultReset.Location = new System.Drawing.Point(14, 156);
            this.btnFaultReset.MouseBack = null;
            this.btnFaultReset.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnFaultReset.Name = "btnFaultReset";
            this.btnFaultReset.NormlBack = null;
            this.btnFaultReset.Radius = 10;
            this.btnFaultReset.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnFaultReset.Size = new System.Drawing.Size(180, 36);
            this.btnFaultReset.TabIndex = 29;
            this.btnFaultReset.Text = "故障复位";
            this.btnFaultReset.UseVisualStyleBackColor = false;
            this.btnFaultReset.Click += new System.EventHandler(this.btnFaultReset_Click);
            // 
            // btnStopFree
            // 
            this.btnStopFree.BackColor = System.Drawing.Color.Transparent;
            this.btnStopFree.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(99)))), ((int)(((byte)(146)))));
            this.btnStopFree.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnStopFree.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnStopFree.DownBack = null;
            this.btnStopFree.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStopFree.ForeColor = System.Drawing.Color.White;
            this.btnStopFree.Location = new System.Drawing.Point(14, 114);
            this.btnStopFree.MouseBack = null;
            this.btnStopFree.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnStopFree.Name = "btnStopFree";
            this.btnStopFree.NormlBack = null;
            this.btnStopFree.Radius = 10;
            this.btnStopFree.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnStopFree.Size = new System.Drawing.Size(84, 36);
            this.btnStopFree.TabIndex = 29;
            this.btnStopFree.Text = "自由停机";
            this.btnStopFree.UseVisualStyleBackColor = false;
            this.btnStopFree.Click += new System.EventHandler(this.btnStopFree_Click);
            // 
            // btnJogRev
            // 
            this.btnJogRev.BackColor = System.Drawing.Color.Transparent;
            this.btnJogRev.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(99)))), ((int)(((byte)(146)))));
            this.btnJogRev.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnJogRev.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnJogRev.DownBack = null;
            this.btnJogRev.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnJogRev.ForeColor = System.Drawing.Color.White;
            this.btnJogRev.Location = new System.Drawing.Point(110, 67);
            this.btnJogRev.MouseBack = null;
            this.btnJogRev.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnJogRev.Name = "btnJogRev";
            this.btnJogRev.NormlBack = null;
            this.btnJogRev.Radius = 10;
            this.btnJogRev.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnJogRev.Size = new System.Drawing.Size(84, 36);
            this.btnJogRev.TabIndex = 29;
            this.btnJogRev.Text = "反转点动";
            this.btnJogRev.UseVisualStyleBackColor = false;
            this.btnJogRev.Click += new System.EventHandler(this.btnJogRev_Click);
            // 
            // btnJogFwd
            // 
            this.btnJogFwd.BackColor = System.Drawing.Color.Transparent;
            this.btnJogFwd.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(99)))), ((int)(((byte)(146)))));
            this.btnJogFwd.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnJogFwd.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnJogFwd.DownBack = null;
            this.btnJogFwd.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnJogFwd.ForeColor = System.Drawing.Color.White;
            this.btnJogFwd.Location = new System.Drawing.Point(14, 69);
            this.btnJogFwd.MouseBack = null;
            this.btnJogFwd.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnJogFwd.Name = "btnJogFwd";
            this.btnJogFwd.NormlBack = null;
            this.btnJogFwd.Radius = 10;
            this.btnJogFwd.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnJogFwd.Size = new System.Drawing.Size(84, 36);
            this.btnJogFwd.TabIndex = 29;
            this.btnJogFwd.Text = "正转点动";
            this.btnJogFwd.UseVisualStyleBackColor = false;
            this.btnJogFwd.Click += new System.EventHandler(this.btnJogFwd_Click);
            // 
            // btnTurnRev
            // 
            this.btnTurnRev.BackColor = System.Drawing.Color.Transparent;
            this.btnTurnRev.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(99)))), ((int)(((byte)(146)))));
            this.btnTurnRev.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnTurnRev.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnTurnRev.DownBack = null;
            this.btnTurnRev.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTurnRev.ForeColor = System.Drawing.Color.White;
            this.btnTurnRev.Location = new System.Drawing.Point(110, 23);
            this.btnTurnRev.MouseBack = null;
            this.btnTurnRev.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnTurnRev.Name = "btnTurnRev";
            this.btnTurnRev.NormlBack = null;
            this.btnTurnRev.Radius = 10;
            this.btnTurnRev.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnTurnRev.Size = new System.Drawing.Size(84, 36);
            this.btnTurnRev.TabIndex = 29;
            this.btnTurnRev.Text = "反转运行";
            this.btnTurnRev.UseVisualStyleBackColor = false;
            this.btnTurnRev.Click += new System.EventHandler(this.btnTurnRev_Click);
            // 
            // btnTurnFwd
            // 
            this.btnTurnFwd.BackColor = System.Drawing.Color.Transparent;
            this.btnTurnFwd.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(99)))), ((int)(((byte)(146)))));
            this.btnTurnFwd.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnTurnFwd.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnTurnFwd.DownBack = null;
            this.btnTurnFwd.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTurnFwd.ForeColor = System.Drawing.Color.White;
            this.btnTurnFwd.Location = new System.Drawing.Point(14, 25);
            this.btnTurnFwd.MouseBack = null;
            this.btnTurnFwd.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnTurnFwd.Name = "btnTurnFwd";
            this.btnTurnFwd.NormlBack = null;
            this.btnTurnFwd.Radius = 10;
            this.btnTurnFwd.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnTurnFwd.Size = new System.Drawing.Size(84, 36);
            this.btnTurnFwd.TabIndex = 29;
            this.btnTurnFwd.Text = "正转运行";
            this.btnTurnFwd.UseVisualStyleBackColor = false;
            this.btnTurnFwd.Click += new System.EventHandler(this.btnTurnFwd_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblOutputTorque);
            this.groupBox2.Controls.Add(this.lblBusVoltage);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.lblOutputPower);
            this.groupBox2.Controls.Add(this.lblSetFreq);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.lblOutputCurrent);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.lblRunFreq);
            this.groupBox2.Controls.Add(this.lblOutputVol);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.lblRunStatus);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox2.ForeColor = System.Drawing.Color.White;
            this.groupBox2.Location = new System.Drawing.Point(228, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(215, 281);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "监控";
            // 
            // lblOutputTorque
            // 
            this.lblOutputTorque.BackColor = System.Drawing.Color.Black;
            this.lblOutputTorque.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblOutputTorque.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOutputTorque.ForeColor = System.Drawing.Color.Lime;
            this.lblOutputTorque.Location = new System.Drawing.Point(87, 242);
            this.lblOutputTorque.Name = "lblOutputTorque";
            this.lblOutputTorque.Size = new System.Drawing.Size(120, 27);
            this.lblOutputTorque.TabIndex = 34;
            this.lblOutputTorque.Text = "0 N.m";
            this.lblOutputTorque.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBusVoltage
            // 
            this.lblBusVoltage.BackColor = System.Drawing.Color.Black;
            this.lblBusVoltage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblBusVoltage.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBusVoltage.ForeColor = System.Drawing.Color.Lime;
            this.lblBusVoltage.Location = new System.Drawing.Point(87, 117);
            this.lblBusVoltage.Name = "lblBusVoltage";
            this.lblBusVoltage.Size = new System.Drawing.Size(120, 27);
            this.lblBusVoltage.TabIndex = 34;
            this.lblBusVoltage.Text = "0 V";
            this.lblBusVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(12, 245);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(79, 20);
            this.label9.TabIndex = 34;
            this.label9.Text = "输出转矩：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(12, 120);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(79, 20);
            this.label5.TabIndex = 34;
            this.label5.Text = "母线电压：";
            // 
            // lblOutputPower
            // 
            this.lblOutputPower.BackColor = System.Drawing.Color.Black;
            this.lblOutputPower.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblOutputPower.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOutputPower.ForeColor = System.Drawing.Color.Lime;
            this.lblOutputPower.Location = new System.Drawing.Point(87, 211);
            this.lblOutputPower.Name = "lblOutputPower";
            this.lblOutputPower.Size = new System.Drawing.Size(120, 27);
            this.lblOutputPower.TabIndex = 34;
            this.lblOutputPower.Text = "0 KW";
            this.lblOutputPower.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSetFreq
            // 
            this.lblSetFreq.BackColor = System.Drawing.Color.Black;
            this.lblSetFreq.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSetFreq.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSetFreq.ForeColor = System.Drawing.Color.Lime;
            this.lblSetFreq.Location = new System.Drawing.Point(87, 86);
            this.lblSetFreq.Name = "lblSetFreq";
            this.lblSetFreq.Size = new System.Drawing.Size(120, 27);
            this.lblSetFreq.TabIndex = 34;
            this.lblSetFreq.Text = "0 Hz";
            this.lblSetFreq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(12, 214);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(79, 20);
            this.label8.TabIndex = 34;
            this.label8.Text = "输出功率：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(12, 89);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 20);
            this.label4.TabIndex = 34;
            this.label4.Text = "设定频率：";
            // 
            // lblOutputCurrent
            // 
            this.lblOutputCurrent.BackColor = System.Drawing.Color.Black;
            this.lblOutputCurrent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblOutputCurrent.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOutputCurrent.ForeColor = System.Drawing.Color.Lime;
            this.lblOutputCurrent.Location = new System.Drawing.Point(87, 179);
            this.lblOutputCurrent.Name = "lblOutputCurrent";
            this.lblOutputCurrent.Size = new System.Drawing.Size(120, 27);
            this.lblOutputCurrent.TabIndex = 34;
            this.lblOutputCurrent.Text = "0 A";
            this.lblOutputCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(12, 182);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(79, 20);
            this.label7.TabIndex = 34;
            this.label7.Text = "输出电流：";
            // 
            // lblRunFreq
            // 
            this.lblRunFreq.BackColor = System.Drawing.Color.Black;
            this.lblRunFreq.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblRunFreq.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRunFreq.ForeColor = System.Drawing.Color.Lime;
            this.lblRunFreq.Location = new System.Drawing.Point(87, 54);
            this.lblRunFreq.Name = "lblRunFreq";
            this.lblRunFreq.Size = new System.Drawing.Size(120, 27);
            this.lblRunFreq.TabIndex = 34;
            this.lblRunFreq.Text = "0 Hz";
            this.lblRunFreq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOutputVol
            // 
            this.lblOutputVol.BackColor = System.Drawing.Color.Black;
            this.lblOutputVol.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblOutputVol.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOutputVol.ForeColor = System.Drawing.Color.Lime;
            this.lblOutputVol.Location = new System.Drawing.Point(87, 148);
            this.lblOutputVol.Name = "lblOutputVol";
            this.lblOutputVol.Size = new System.Drawing.Size(120, 27);
            this.lblOutputVol.TabIndex = 34;
            this.lblOutputVol.Text = "0 V";
            this.lblOutputVol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(12, 57);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 20);
            this.label3.TabIndex = 34;
            this.label3.Text = "运行频率：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(12, 151);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(79, 20);
            this.label6.TabIndex = 34;
            this.label6.Text = "输出电压：";
            // 
            // lblRunStatus
            // 
            this.lblRunStatus.BackColor = System.Drawing.Color.Black;
            this.lblRunStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblRunStatus.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRunStatus.ForeColor = System.Drawing.Color.Lime;
            this.lblRunStatus.Location = new System.Drawing.Point(87, 23);
            this.lblRunStatus.Name = "lblRunStatus";
            this.lblRunStatus.Size = new System.Drawing.Size(120, 27);
            this.lblRunStatus.TabIndex = 34;
            this.lblRunStatus.Text = "停机";
            this.lblRunStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(12, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 20);
            this.label2.TabIndex = 34;
            this.label2.Text = "运行状态：";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtSetFrequency);
            this.groupBox3.Controls.Add(this.btnFreqSet);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox3.ForeColor = System.Drawing.Color.White;
            this.groupBox3.Location = new System.Drawing.Point(12, 218);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(209, 69);
            this.groupBox3.TabIndex = 31;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "后台频率设定";
            // 
            // txtSetFrequency
            // 
            this.txtSetFrequency.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSetFrequency.Location = new System.Drawing.Point(11, 26);
            this.txtSetFrequency.Name = "txtSetFrequency";
            this.txtSetFrequency.Size = new System.Drawing.Size(89, 29);
            this.txtSetFrequency.TabIndex = 34;
            this.txtSetFrequency.Text = "0";
            this.txtSetFrequency.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSetFrequency_KeyPress);
            // 
            // btnFreqSet
            // 
            this.btnFreqSet.BackColor = System.Drawing.Color.Transparent;
            this.btnFreqSet.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(99)))), ((int)(((byte)(146)))));
            this.btnFreqSet.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnFreqSet.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnFreqSet.DownBack = null;
            this.btnFreqSet.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFreqSet.ForeColor = System.Drawing.Color.White;
            this.btnFreqSet.Location = new System.Drawing.Point(135, 22);
            this.btnFreqSet.MouseBack = null;
            this.btnFreqSet.MouseBaseColor = System.Drawing.Color.Aqua;
            this.btnFreqSet.Name = "btnFreqSet";
            this.btnFreqSet.NormlBack = null;
            this.btnFreqSet.Radius = 10;
            this.btnFreqSet.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnFreqSet.Size = new System.Drawing.Size(63, 36);
            this.btnFreqSet.TabIndex = 29;
            this.btnFreqSet.Text = "设定";
            this.btnFreqSet.UseVisualStyleBackColor = false;
            this.btnFreqSet.Click += new System.EventHandler(this.btnFreqSet_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(103, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(27, 20);
            this.label1.TabIndex = 33;
            this.label1.Text = "Hz";
            // 
            // frmKZMB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(99)))), ((int)(((byte)(146)))));
            this.ClientSize = new System.Drawing.Size(452, 293);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.gbKZMB);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmKZMB";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "控制面板";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmKZMB_FormClosing);
            this.Load += new System.EventHandler(this.frmKZMB_Load);
            this.gbKZMB.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox gbKZMB;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblOutputTorque;
        private System.Windows.Forms.Label lblBusVoltage;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblOutputPower;
        private System.Windows.Forms.Label lblSetFreq;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblOutputCurrent;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblRunFreq;
        private System.Windows.Forms.Label lblOutputVol;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblRunStatus;
        private System.Windows.Forms.Label label2;
        private CCWin.SkinControl.SkinButton btnTurnFwd;
        private CCWin.SkinControl.SkinButton btnStopDec;
        private CCWin.SkinControl.SkinButton btnFaultReset;
        private CCWin.SkinControl.SkinButton btnStopFree;
        private CCWin.SkinControl.SkinButton btnJogRev;
        private CCWin.SkinControl.SkinButton btnJogFwd;
        private CCWin.SkinControl.SkinButton btnTurnRev;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtSetFrequency;
        private System.Windows.Forms.Label label1;
        private CCWin.SkinControl.SkinButton btnFreqSet;
    }
}
