namespace ServoDriveEN
{
    partial class frmCursor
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
            this.rbX = new System.Windows.Forms.RadioButton();
            this.rbY1 = new System.Windows.Forms.RadioButton();
            this.rbY2 = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblA = new System.Windows.Forms.Label();
            this.lblB = new System.Windows.Forms.Label();
            this.lblBA = new System.Windows.Forms.Label();
            this.lblFreq = new System.Windows.Forms.Label();
            this.cbFixDistance = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbX);
            this.groupBox1.Controls.Add(this.rbY1);
            this.groupBox1.Controls.Add(this.rbY2);
            this.groupBox1.Location = new System.Drawing.Point(10, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(240, 48);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Cursor axis";
            // 
            // rbX
            // 
            this.rbX.Checked = true;
            this.rbX.Location = new System.Drawing.Point(12, 18);
            this.rbX.Name = "rbX";
            this.rbX.Size = new System.Drawing.Size(60, 22);
            this.rbX.TabIndex = 0;
            this.rbX.TabStop = true;
            this.rbX.Text = "X";
            this.rbX.Click += new System.EventHandler(this.rbAxis_Click);
            // 
            // rbY1
            // 
            this.rbY1.Location = new System.Drawing.Point(88, 18);
            this.rbY1.Name = "rbY1";
            this.rbY1.Size = new System.Drawing.Size(60, 22);
            this.rbY1.TabIndex = 1;
            this.rbY1.Text = "Y1";
            this.rbY1.Click += new System.EventHandler(this.rbAxis_Click);
            // 
            // rbY2
            // 
            this.rbY2.Location = new System.Drawing.Point(164, 18);
            this.rbY2.Name = "rbY2";
            this.rbY2.Size = new System.Drawing.Size(60, 22);
            this.rbY2.TabIndex = 2;
            this.rbY2.Text = "Y2";
            this.rbY2.Click += new System.EventHandler(this.rbAxis_Click);
            // 
            // label1 .. label4, lblA .. lblFreq
            // 
            this.label1.Location = new System.Drawing.Point(12, 66);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 20);
            this.label1.Text = "Cursor A:";
            this.label2.Location = new System.Drawing.Point(12, 90);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 20);
            this.label2.Text = "Cursor B:";
            this.label3.Location = new System.Drawing.Point(12, 114);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 20);
            this.label3.Text = "B - A:";
            this.label4.Location = new System.Drawing.Point(12, 138);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 20);
            this.label4.Text = "1 / (B - A):";
            this.lblA.Location = new System.Drawing.Point(110, 66);
            this.lblA.Name = "lblA";
            this.lblA.Size = new System.Drawing.Size(140, 20);
            this.lblA.Text = "--";
            this.lblB.Location = new System.Drawing.Point(110, 90);
            this.lblB.Name = "lblB";
            this.lblB.Size = new System.Drawing.Size(140, 20);
            this.lblB.Text = "--";
            this.lblBA.Location = new System.Drawing.Point(110, 114);
            this.lblBA.Name = "lblBA";
            this.lblBA.Size = new System.Drawing.Size(140, 20);
            this.lblBA.Text = "--";
            this.lblFreq.Location = new System.Drawing.Point(110, 138);
            this.lblFreq.Name = "lblFreq";
            this.lblFreq.Size = new System.Drawing.Size(140, 20);
            this.lblFreq.Text = "--";
            // 
            // cbFixDistance
            // 
            this.cbFixDistance.Location = new System.Drawing.Point(12, 164);
            this.cbFixDistance.Name = "cbFixDistance";
            this.cbFixDistance.Size = new System.Drawing.Size(238, 22);
            this.cbFixDistance.TabIndex = 1;
            this.cbFixDistance.Text = "Fix the distance B - A";
            this.cbFixDistance.CheckedChanged += new System.EventHandler(this.cbFixDistance_CheckedChanged);
            // 
            // frmCursor
            // 
            this.ClientSize = new System.Drawing.Size(262, 196);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblA);
            this.Controls.Add(this.lblB);
            this.Controls.Add(this.lblBA);
            this.Controls.Add(this.lblFreq);
            this.Controls.Add(this.cbFixDistance);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmCursor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cursor";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCursor_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbX;
        private System.Windows.Forms.RadioButton rbY1;
        private System.Windows.Forms.RadioButton rbY2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblA;
        private System.Windows.Forms.Label lblB;
        private System.Windows.Forms.Label lblBA;
        private System.Windows.Forms.Label lblFreq;
        private System.Windows.Forms.CheckBox cbFixDistance;
    }
}
