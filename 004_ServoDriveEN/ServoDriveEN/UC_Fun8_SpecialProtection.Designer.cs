using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using ModbusCom;
using System.Data;

namespace ServoDriveEN
{
    public partial class UC_Fun8_SpecialProtection : UserControl
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServoDriveEN.UC_Fun8_SpecialProtection));
            tabPage4 = new TabPage();
            groupBox11 = new GroupBox();
            richTextBox3 = new RichTextBox();
            slPanel3 = new UserControls.SLPanel();
            btnGetDataAB28_4 = new CCWin.SkinControl.SkinButton();
            btnSetDataAB28_4 = new CCWin.SkinControl.SkinButton();
            skinGroupBox3 = new CCWin.SkinControl.SkinGroupBox();
            groupBox10 = new GroupBox();
            rbDataAB28_2 = new RadioButton();
            rbDataAB28_1 = new RadioButton();
            rbDataAB28_0 = new RadioButton();
            txtDataAB31 = new UserControls.WaterTextBox();
            txtDataAB29 = new UserControls.WaterTextBox();
            txtDataAB30 = new UserControls.WaterTextBox();
            label31 = new Label();
            label35 = new Label();
            label36 = new Label();
            label37 = new Label();
            label38 = new Label();
            label39 = new Label();
            txtDataAB35 = new UserControls.WaterTextBox();
            txtDataAB33 = new UserControls.WaterTextBox();
            txtDataAB34 = new UserControls.WaterTextBox();
            label28 = new Label();
            label29 = new Label();
            groupBox6 = new GroupBox();
            rbDataAB32_2 = new RadioButton();
            rbDataAB32_1 = new RadioButton();
            rbDataAB32_0 = new RadioButton();
            richTextBox1 = new RichTextBox();
            label30 = new Label();
            groupBox7 = new GroupBox();
            slPanel2 = new UserControls.SLPanel();
            btnGetDataAB32_4 = new CCWin.SkinControl.SkinButton();
            btnSetDataAB32_4 = new CCWin.SkinControl.SkinButton();
            skinGroupBox2 = new CCWin.SkinControl.SkinGroupBox();
            label32 = new Label();
            label33 = new Label();
            label34 = new Label();
            txtDataA947 = new UserControls.WaterTextBox();
            txtDataA945 = new UserControls.WaterTextBox();
            txtDataA946 = new UserControls.WaterTextBox();
            txtDataA944 = new UserControls.WaterTextBox();
            label14 = new Label();
            label10 = new Label();
            label8 = new Label();
            richTextBox5 = new RichTextBox();
            rbDataAB09_2 = new RadioButton();
            rbDataAB09_1 = new RadioButton();
            rbDataAB11_3 = new RadioButton();
            rbDataAB11_2 = new RadioButton();
            rbDataAB11_1 = new RadioButton();
            rbDataAB11_0 = new RadioButton();
            rbDataAB10_1 = new RadioButton();
            rbDataAB10_0 = new RadioButton();
            btnGetDataAB09_6 = new CCWin.SkinControl.SkinButton();
            btnSetDataAB09_6 = new CCWin.SkinControl.SkinButton();
            skinGroupBox5 = new CCWin.SkinControl.SkinGroupBox();
            groupBox16 = new GroupBox();
            groupBox17 = new GroupBox();
            groupBox18 = new GroupBox();
            txtDataAB14 = new UserControls.WaterTextBox();
            label51 = new Label();
            groupBox5 = new GroupBox();
            txtDataAB13 = new UserControls.WaterTextBox();
            label47 = new Label();
            groupBox15 = new GroupBox();
            rbDataAB09_0 = new RadioButton();
            groupBox3 = new GroupBox();
            txtDataAB12 = new UserControls.WaterTextBox();
            label44 = new Label();
            slPanel5 = new UserControls.SLPanel();
            tabPage6 = new TabPage();
            groupBox14 = new GroupBox();
            tabPage5 = new TabPage();
            groupBox13 = new GroupBox();
            richTextBox4 = new RichTextBox();
            slPanel4 = new UserControls.SLPanel();
            btnGetDataAB00_3 = new CCWin.SkinControl.SkinButton();
            btnSetDataAB00_3 = new CCWin.SkinControl.SkinButton();
            skinGroupBox4 = new CCWin.SkinControl.SkinGroupBox();
            groupBox12 = new GroupBox();
            rbDataAB00_1 = new RadioButton();
            rbDataAB00_0 = new RadioButton();
            txtDataAB02 = new UserControls.WaterTextBox();
            txtDataAB01 = new UserControls.WaterTextBox();
            label40 = new Label();
            label41 = new Label();
            label43 = new Label();
            label42 = new Label();
            label45 = new Label();
            rbDataP400_69 = new RadioButton();
            btnSetDataP4 = new CCWin.SkinControl.SkinButton();
            rbDataP400_70 = new RadioButton();
            rbDataP4null_70 = new RadioButton();
            rbDataP407_70 = new RadioButton();
            rbDataP406_70 = new RadioButton();
            rbDataP405_70 = new RadioButton();
            rbDataP404_70 = new RadioButton();
            rbDataP403_70 = new RadioButton();
            rbDataP402_70 = new RadioButton();
            rbDataP401_70 = new RadioButton();
            groupBox1 = new GroupBox();
            groupBox9 = new GroupBox();
            rbDataP4null_69 = new RadioButton();
            rbDataP407_69 = new RadioButton();
            rbDataP406_69 = new RadioButton();
            rbDataP405_69 = new RadioButton();
            rbDataP404_69 = new RadioButton();
            rbDataP403_69 = new RadioButton();
            rbDataP402_69 = new RadioButton();
            rbDataP401_69 = new RadioButton();
            rbDataP400_71 = new RadioButton();
            groupBox2 = new GroupBox();
            rbDataP4null_71 = new RadioButton();
            rbDataP407_71 = new RadioButton();
            rbDataP406_71 = new RadioButton();
            rbDataP405_71 = new RadioButton();
            rbDataP404_71 = new RadioButton();
            rbDataP403_71 = new RadioButton();
            rbDataP402_71 = new RadioButton();
            rbDataP401_71 = new RadioButton();
            gbDataA939_1 = new CCWin.SkinControl.SkinGroupBox();
            tabControl1 = new TabControl();
            tabPage1 = new TabPage();
            groupBox8 = new GroupBox();
            richTextBox2 = new RichTextBox();
            btnGetDataA939 = new CCWin.SkinControl.SkinButton();
            btnSetDataA939 = new CCWin.SkinControl.SkinButton();
            gbDataA939_2 = new CCWin.SkinControl.SkinGroupBox();
            txtDataA942 = new UserControls.WaterTextBox();
            txtDataA941 = new UserControls.WaterTextBox();
            btnSetDataA940_42 = new CCWin.SkinControl.SkinButton();
            label6 = new Label();
            label4 = new Label();
            txtDataA940 = new UserControls.WaterTextBox();
            label5 = new Label();
            label3 = new Label();
            label2 = new Label();
            label1 = new Label();
            skinGroupBox12 = new CCWin.SkinControl.SkinGroupBox();
            rbDataA939_6 = new RadioButton();
            rbDataA939_2 = new RadioButton();
            btnSeValueA939 = new CCWin.SkinControl.SkinButton();
            rbDataA939_4 = new RadioButton();
            rbDataA939_3 = new RadioButton();
            rbDataA939_0 = new RadioButton();
            rbDataA939_1 = new RadioButton();
            tabPage2 = new TabPage();
            slPanel1 = new UserControls.SLPanel();
            btnGetDataA944 = new CCWin.SkinControl.SkinButton();
            btnSetDataA944 = new CCWin.SkinControl.SkinButton();
            skinGroupBox1 = new CCWin.SkinControl.SkinGroupBox();
            groupBox19 = new GroupBox();
            label7 = new Label();
            groupBox21 = new GroupBox();
            groupBox4 = new GroupBox();
            groupBox20 = new GroupBox();
            tabPage3 = new TabPage();
            tabPage4.SuspendLayout();
            groupBox11.SuspendLayout();
            slPanel3.SuspendLayout();
            skinGroupBox3.SuspendLayout();
            groupBox10.SuspendLayout();
            groupBox6.SuspendLayout();
            groupBox7.SuspendLayout();
            slPanel2.SuspendLayout();
            skinGroupBox2.SuspendLayout();
            skinGroupBox5.SuspendLayout();
            groupBox16.SuspendLayout();
            groupBox17.SuspendLayout();
            groupBox18.SuspendLayout();
            groupBox5.SuspendLayout();
            groupBox15.SuspendLayout();
            groupBox3.SuspendLayout();
            slPanel5.SuspendLayout();
            tabPage6.SuspendLayout();
            groupBox14.SuspendLayout();
            tabPage5.SuspendLayout();
            groupBox13.SuspendLayout();
            slPanel4.SuspendLayout();
            skinGroupBox4.SuspendLayout();
            groupBox12.SuspendLayout();
            groupBox1.SuspendLayout();
            groupBox9.SuspendLayout();
            groupBox2.SuspendLayout();
            gbDataA939_1.SuspendLayout();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            groupBox8.SuspendLayout();
            gbDataA939_2.SuspendLayout();
            skinGroupBox12.SuspendLayout();
            tabPage2.SuspendLayout();
            slPanel1.SuspendLayout();
            skinGroupBox1.SuspendLayout();
            groupBox19.SuspendLayout();
            groupBox21.SuspendLayout();
            groupBox4.SuspendLayout();
            groupBox20.SuspendLayout();
            tabPage3.SuspendLayout();
            SuspendLayout();
            // 
            // tabPage4
            // 
            tabPage4.BackColor = SystemColors.Control;
            tabPage4.Controls.Add(groupBox11);
            tabPage4.Controls.Add(slPanel3);
            tabPage4.Location = new Point(4, 25);
            tabPage4.Name = "tabPage4";
            tabPage4.Size = new Size(952, 601);
            tabPage4.TabIndex = 3;
            tabPage4.Text = "Anti Blocking Rotation";
            // 
            // groupBox11
            // 
            groupBox11.Controls.Add(richTextBox3);
            groupBox11.Font = new Font("Arial Narrow", 10.5F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            groupBox11.ForeColor = Color.CadetBlue;
            groupBox11.Location = new Point(17, 443);
            groupBox11.Name = "groupBox11";
            groupBox11.Size = new Size(957, 76);
            groupBox11.TabIndex = 189;
            groupBox11.TabStop = false;
            groupBox11.Text = "Explain";
            // 
            // richTextBox3
            // 
            richTextBox3.BackColor = SystemColors.Control;
            richTextBox3.BorderStyle = BorderStyle.None;
            richTextBox3.Dock = DockStyle.Fill;
            richTextBox3.Enabled = false;
            richTextBox3.Font = new Font("Arial Narrow", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            richTextBox3.ForeColor = Color.Gray;
            richTextBox3.Location = new Point(3, 20);
            richTextBox3.Name = "richTextBox3";
            richTextBox3.Size = new Size(951, 53);
            richTextBox3.TabIndex = 0;
            richTextBox3.Text = resources.GetString("richTextBox3.Text");
            // 
            // slPanel3
            // 
            slPanel3.BaseColor1 = Color.White;
            slPanel3.BaseColor2 = Color.LightGray;
            slPanel3.Controls.Add(btnGetDataAB28_4);
            slPanel3.Controls.Add(btnSetDataAB28_4);
            slPanel3.Controls.Add(skinGroupBox3);
            slPanel3.Location = new Point(119, 66);
            slPanel3.Name = "slPanel3";
            slPanel3.Size = new Size(704, 323);
            slPanel3.TabIndex = 62;
            // 
            // btnGetDataAB28_4
            // 
            btnGetDataAB28_4.BackColor = Color.Transparent;
            btnGetDataAB28_4.BaseColor = Color.DarkSlateGray;
            btnGetDataAB28_4.BorderColor = Color.FromArgb(64, 64, 64);
            btnGetDataAB28_4.ControlState = CCWin.SkinClass.ControlState.Normal;
            btnGetDataAB28_4.DownBack = null;
            btnGetDataAB28_4.Font = new Font("Arial", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnGetDataAB28_4.ForeColor = Color.White;
            btnGetDataAB28_4.Location = new Point(250, 254);
            btnGetDataAB28_4.MouseBack = null;
            btnGetDataAB28_4.MouseBaseColor = Color.Silver;
            btnGetDataAB28_4.Name = "btnGetDataAB28_4";
            btnGetDataAB28_4.NormlBack = null;
            btnGetDataAB28_4.Radius = 10;
            btnGetDataAB28_4.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            btnGetDataAB28_4.Size = new Size(85, 35);
            btnGetDataAB28_4.TabIndex = 200;
            btnGetDataAB28_4.Text = "Read";
            btnGetDataAB28_4.UseVisualStyleBackColor = false;
            btnGetDataAB28_4.Click += new EventHandler(btnGetDataAB28_4_Click);
            // 
            // btnSetDataAB28_4
            // 
            btnSetDataAB28_4.BackColor = Color.Transparent;
            btnSetDataAB28_4.BaseColor = Color.DarkSlateGray;
            btnSetDataAB28_4.BorderColor = Color.FromArgb(64, 64, 64);
            btnSetDataAB28_4.ControlState = CCWin.SkinClass.ControlState.Normal;
            btnSetDataAB28_4.DownBack = null;
            btnSetDataAB28_4.Font = new Font("Arial", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnSetDataAB28_4.ForeColor = Color.White;
            btnSetDataAB28_4.Location = new Point(360, 254);
            btnSetDataAB28_4.MouseBack = null;
            btnSetDataAB28_4.MouseBaseColor = Color.Silver;
            btnSetDataAB28_4.Name = "btnSetDataAB28_4";
            btnSetDataAB28_4.NormlBack = null;
            btnSetDataAB28_4.Radius = 10;
            btnSetDataAB28_4.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            btnSetDataAB28_4.Size = new Size(85, 35);
            btnSetDataAB28_4.TabIndex = 201;
            btnSetDataAB28_4.Text = "Write";
            btnSetDataAB28_4.UseVisualStyleBackColor = false;
            btnSetDataAB28_4.Click += new EventHandler(btnSetDataAB28_4_Click);
            // 
            // skinGroupBox3
            // 
            skinGroupBox3.BackColor = Color.Transparent;
            skinGroupBox3.BorderColor = Color.SlateGray;
            skinGroupBox3.Controls.Add(groupBox10);
            skinGroupBox3.Controls.Add(txtDataAB31);
            skinGroupBox3.Controls.Add(txtDataAB29);
            skinGroupBox3.Controls.Add(txtDataAB30);
            skinGroupBox3.Controls.Add(label31);
            skinGroupBox3.Controls.Add(label35);
            skinGroupBox3.Controls.Add(label36);
            skinGroupBox3.Controls.Add(label37);
            skinGroupBox3.Controls.Add(label38);
            skinGroupBox3.Controls.Add(label39);
            skinGroupBox3.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            skinGroupBox3.ForeColor = Color.LightGray;
            skinGroupBox3.Location = new Point(24, 28);
            skinGroupBox3.Name = "skinGroupBox3";
            skinGroupBox3.Radius = 20;
            skinGroupBox3.RectBackColor = Color.Transparent;
            skinGroupBox3.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            skinGroupBox3.Size = new Size(651, 198);
            skinGroupBox3.TabIndex = 59;
            skinGroupBox3.TabStop = false;
            skinGroupBox3.TitleBorderColor = Color.SlateGray;
            skinGroupBox3.TitleRectBackColor = Color.FromArgb(26, 29, 75);
            skinGroupBox3.TitleRoundStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // groupBox10
            // 
            groupBox10.Controls.Add(rbDataAB28_2);
            groupBox10.Controls.Add(rbDataAB28_1);
            groupBox10.Controls.Add(rbDataAB28_0);
            groupBox10.Font = new Font("Arial Narrow", 10.5F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            groupBox10.ForeColor = Color.Gray;
            groupBox10.Location = new Point(28, 25);
            groupBox10.Name = "groupBox10";
            groupBox10.Size = new Size(582, 58);
            groupBox10.TabIndex = 198;
            groupBox10.TabStop = false;
            groupBox10.Text = "Motor stall function selection";
            // 
            // rbDataAB28_2
            // 
            rbDataAB28_2.AutoSize = true;
            rbDataAB28_2.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataAB28_2.ForeColor = Color.Black;
            rbDataAB28_2.Location = new Point(382, 24);
            rbDataAB28_2.Name = "rbDataAB28_2";
            rbDataAB28_2.Size = new Size(186, 20);
            rbDataAB28_2.TabIndex = 0;
            rbDataAB28_2.Text = "2-Locked rotor protection";
            rbDataAB28_2.UseVisualStyleBackColor = true;
            // 
            // rbDataAB28_1
            // 
            rbDataAB28_1.AutoSize = true;
            rbDataAB28_1.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataAB28_1.ForeColor = Color.Black;
            rbDataAB28_1.Location = new Point(190, 24);
            rbDataAB28_1.Name = "rbDataAB28_1";
            rbDataAB28_1.Size = new Size(172, 20);
            rbDataAB28_1.TabIndex = 0;
            rbDataAB28_1.Text = "1-Locked rotor warning";
            rbDataAB28_1.UseVisualStyleBackColor = true;
            // 
            // rbDataAB28_0
            // 
            rbDataAB28_0.AutoSize = true;
            rbDataAB28_0.Checked = true;
            rbDataAB28_0.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataAB28_0.ForeColor = Color.Black;
            rbDataAB28_0.Location = new Point(8, 24);
            rbDataAB28_0.Name = "rbDataAB28_0";
            rbDataAB28_0.Size = new Size(158, 20);
            rbDataAB28_0.TabIndex = 0;
            rbDataAB28_0.TabStop = true;
            rbDataAB28_0.Text = "0-Detection Disabled";
            rbDataAB28_0.UseVisualStyleBackColor = true;
            // 
            // txtDataAB31
            // 
            txtDataAB31.Font = new Font("Arial", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            txtDataAB31.ForeColor = Color.Black;
            txtDataAB31.Location = new Point(188, 144);
            txtDataAB31.Name = "txtDataAB31";
            txtDataAB31.Size = new Size(93, 24);
            txtDataAB31.TabIndex = 196;
            txtDataAB31.WaterFont = new Font("Arial Narrow", 9F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            txtDataAB31.WaterText = "0.0~3600.0";
            txtDataAB31.KeyPress += new KeyPressEventHandler(txtDataAB31_KeyPress);
            // 
            // txtDataAB29
            // 
            txtDataAB29.Font = new Font("Arial", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            txtDataAB29.ForeColor = Color.Black;
            txtDataAB29.Location = new Point(188, 100);
            txtDataAB29.Name = "txtDataAB29";
            txtDataAB29.Size = new Size(93, 24);
            txtDataAB29.TabIndex = 196;
            txtDataAB29.WaterFont = new Font("Arial Narrow", 9F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            txtDataAB29.WaterText = "0.0~300.0";
            txtDataAB29.KeyPress += new KeyPressEventHandler(txtDataAB29_KeyPress);
            // 
            // txtDataAB30
            // 
            txtDataAB30.Font = new Font("Arial", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            txtDataAB30.ForeColor = Color.Black;
            txtDataAB30.Location = new Point(517, 100);
            txtDataAB30.Name = "txtDataAB30";
            txtDataAB30.Size = new Size(93, 24);
            txtDataAB30.TabIndex = 196;
            txtDataAB30.WaterFont = new Font("Arial Narrow", 9F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            txtDataAB30.WaterText = "0.00~Max";
            txtDataAB30.KeyPress += new KeyPressEventHandler(txtDataAB30_KeyPress);
            // 
            // label31
            // 
            label31.AutoSize = true;
            label31.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label31.ForeColor = Color.Black;
            label31.Location = new Point(286, 149);
            label31.Name = "label31";
            label31.Size = new Size(15, 16);
            label31.TabIndex = 197;
            label31.Text = "s";
            // 
            // label35
            // 
            label35.AutoSize = true;
            label35.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label35.ForeColor = Color.Black;
            label35.Location = new Point(286, 105);
            label35.Name = "label35";
            label35.Size = new Size(20, 16);
            label35.TabIndex = 197;
            label35.Text = "%";
            // 
            // label36
            // 
            label36.AutoSize = true;
            label36.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label36.ForeColor = Color.Black;
            label36.Location = new Point(612, 105);
            label36.Name = "label36";
            label36.Size = new Size(23, 16);
            label36.TabIndex = 197;
            label36.Text = "Hz";
            // 
            // label37
            // 
            label37.AutoSize = true;
            label37.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label37.ForeColor = Color.Black;
            label37.Location = new Point(49, 148);
            label37.Name = "label37";
            label37.Size = new Size(131, 16);
            label37.TabIndex = 197;
            label37.Text = "Stall detection time:";
            // 
            // label38
            // 
            label38.AutoSize = true;
            label38.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label38.ForeColor = Color.Black;
            label38.Location = new Point(335, 104);
            label38.Name = "label38";
            label38.Size = new Size(175, 16);
            label38.TabIndex = 197;
            label38.Text = "Stall upper frequency limit:";
            // 
            // label39
            // 
            label39.AutoSize = true;
            label39.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label39.ForeColor = Color.Black;
            label39.Location = new Point(26, 104);
            label39.Name = "label39";
            label39.Size = new Size(154, 16);
            label39.TabIndex = 197;
            label39.Text = "Motor stall current limit:";
            // 
            // txtDataAB35
            // 
            txtDataAB35.Font = new Font("Arial", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            txtDataAB35.ForeColor = Color.Black;
            txtDataAB35.Location = new Point(301, 155);
            txtDataAB35.Name = "txtDataAB35";
            txtDataAB35.Size = new Size(93, 24);
            txtDataAB35.TabIndex = 196;
            txtDataAB35.WaterFont = new Font("Arial Narrow", 9F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            txtDataAB35.WaterText = "10~60000";
            txtDataAB35.KeyPress += new KeyPressEventHandler(txtDataAB35_KeyPress);
            // 
            // txtDataAB33
            // 
            txtDataAB33.Font = new Font("Arial", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            txtDataAB33.ForeColor = Color.Black;
            txtDataAB33.Location = new Point(301, 89);
            txtDataAB33.Name = "txtDataAB33";
            txtDataAB33.Size = new Size(93, 24);
            txtDataAB33.TabIndex = 196;
            txtDataAB33.WaterFont = new Font("Arial Narrow", 9F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            txtDataAB33.WaterText = "0.0~50.0";
            txtDataAB33.KeyPress += new KeyPressEventHandler(txtDataAB33_KeyPress);
            // 
            // txtDataAB34
            // 
            txtDataAB34.Font = new Font("Arial", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            txtDataAB34.ForeColor = Color.Black;
            txtDataAB34.Location = new Point(301, 122);
            txtDataAB34.Name = "txtDataAB34";
            txtDataAB34.Size = new Size(93, 24);
            txtDataAB34.TabIndex = 196;
            txtDataAB34.WaterFont = new Font("Arial Narrow", 9F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            txtDataAB34.WaterText = "0.0~3600.0";
            txtDataAB34.KeyPress += new KeyPressEventHandler(txtDataAB34_KeyPress);
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label28.ForeColor = Color.Black;
            label28.Location = new Point(400, 159);
            label28.Name = "label28";
            label28.Size = new Size(15, 16);
            label28.TabIndex = 197;
            label28.Text = "s";
            // 
            // label29
            // 
            label29.AutoSize = true;
            label29.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label29.ForeColor = Color.Black;
            label29.Location = new Point(400, 93);
            label29.Name = "label29";
            label29.Size = new Size(20, 16);
            label29.TabIndex = 197;
            label29.Text = "%";
            // 
            // groupBox6
            // 
            groupBox6.Controls.Add(rbDataAB32_2);
            groupBox6.Controls.Add(rbDataAB32_1);
            groupBox6.Controls.Add(rbDataAB32_0);
            groupBox6.Font = new Font("Arial", 10.5F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            groupBox6.ForeColor = Color.Gray;
            groupBox6.Location = new Point(24, 23);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new Size(556, 58);
            groupBox6.TabIndex = 198;
            groupBox6.TabStop = false;
            groupBox6.Text = "Dry draw function selection";
            // 
            // rbDataAB32_2
            // 
            rbDataAB32_2.AutoSize = true;
            rbDataAB32_2.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataAB32_2.ForeColor = Color.Black;
            rbDataAB32_2.Location = new Point(388, 24);
            rbDataAB32_2.Name = "rbDataAB32_2";
            rbDataAB32_2.Size = new Size(153, 20);
            rbDataAB32_2.TabIndex = 0;
            rbDataAB32_2.Text = "2-Dry run protection";
            rbDataAB32_2.UseVisualStyleBackColor = true;
            // 
            // rbDataAB32_1
            // 
            rbDataAB32_1.AutoSize = true;
            rbDataAB32_1.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataAB32_1.ForeColor = Color.Black;
            rbDataAB32_1.Location = new Point(184, 24);
            rbDataAB32_1.Name = "rbDataAB32_1";
            rbDataAB32_1.Size = new Size(151, 20);
            rbDataAB32_1.TabIndex = 0;
            rbDataAB32_1.Text = "1-Dry run pre-alarm";
            rbDataAB32_1.UseVisualStyleBackColor = true;
            // 
            // rbDataAB32_0
            // 
            rbDataAB32_0.AutoSize = true;
            rbDataAB32_0.Checked = true;
            rbDataAB32_0.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataAB32_0.ForeColor = Color.Black;
            rbDataAB32_0.Location = new Point(6, 24);
            rbDataAB32_0.Name = "rbDataAB32_0";
            rbDataAB32_0.Size = new Size(158, 20);
            rbDataAB32_0.TabIndex = 0;
            rbDataAB32_0.TabStop = true;
            rbDataAB32_0.Text = "0-Detection Disabled";
            rbDataAB32_0.UseVisualStyleBackColor = true;
            // 
            // richTextBox1
            // 
            richTextBox1.BackColor = SystemColors.Control;
            richTextBox1.BorderStyle = BorderStyle.None;
            richTextBox1.Dock = DockStyle.Fill;
            richTextBox1.Enabled = false;
            richTextBox1.Font = new Font("Arial Narrow", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            richTextBox1.ForeColor = Color.Gray;
            richTextBox1.Location = new Point(3, 20);
            richTextBox1.Name = "richTextBox1";
            richTextBox1.Size = new Size(861, 118);
            richTextBox1.TabIndex = 0;
            richTextBox1.Text = resources.GetString("richTextBox1.Text");
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label30.ForeColor = Color.Black;
            label30.Location = new Point(400, 126);
            label30.Name = "label30";
            label30.Size = new Size(15, 16);
            label30.TabIndex = 197;
            label30.Text = "s";
            // 
            // groupBox7
            // 
            groupBox7.Controls.Add(richTextBox1);
            groupBox7.Font = new Font("Arial Narrow", 10.5F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            groupBox7.ForeColor = Color.CadetBlue;
            groupBox7.Location = new Point(37, 440);
            groupBox7.Name = "groupBox7";
            groupBox7.Size = new Size(867, 141);
            groupBox7.TabIndex = 188;
            groupBox7.TabStop = false;
            groupBox7.Text = "Explain";
            // 
            // slPanel2
            // 
            slPanel2.BaseColor1 = Color.White;
            slPanel2.BaseColor2 = Color.LightGray;
            slPanel2.Controls.Add(btnGetDataAB32_4);
            slPanel2.Controls.Add(btnSetDataAB32_4);
            slPanel2.Controls.Add(skinGroupBox2);
            slPanel2.Location = new Point(103, 67);
            slPanel2.Name = "slPanel2";
            slPanel2.Size = new Size(675, 323);
            slPanel2.TabIndex = 61;
            // 
            // btnGetDataAB32_4
            // 
            btnGetDataAB32_4.BackColor = Color.Transparent;
            btnGetDataAB32_4.BaseColor = Color.DarkSlateGray;
            btnGetDataAB32_4.BorderColor = Color.FromArgb(64, 64, 64);
            btnGetDataAB32_4.ControlState = CCWin.SkinClass.ControlState.Normal;
            btnGetDataAB32_4.DownBack = null;
            btnGetDataAB32_4.Font = new Font("Arial", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnGetDataAB32_4.ForeColor = Color.White;
            btnGetDataAB32_4.Location = new Point(251, 253);
            btnGetDataAB32_4.MouseBack = null;
            btnGetDataAB32_4.MouseBaseColor = Color.Silver;
            btnGetDataAB32_4.Name = "btnGetDataAB32_4";
            btnGetDataAB32_4.NormlBack = null;
            btnGetDataAB32_4.Radius = 10;
            btnGetDataAB32_4.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            btnGetDataAB32_4.Size = new Size(85, 35);
            btnGetDataAB32_4.TabIndex = 200;
            btnGetDataAB32_4.Text = "Read";
            btnGetDataAB32_4.UseVisualStyleBackColor = false;
            btnGetDataAB32_4.Click += new EventHandler(btnGetDataAB32_4_Click);
            // 
            // btnSetDataAB32_4
            // 
            btnSetDataAB32_4.BackColor = Color.Transparent;
            btnSetDataAB32_4.BaseColor = Color.DarkSlateGray;
            btnSetDataAB32_4.BorderColor = Color.FromArgb(64, 64, 64);
            btnSetDataAB32_4.ControlState = CCWin.SkinClass.ControlState.Normal;
            btnSetDataAB32_4.DownBack = null;
            btnSetDataAB32_4.Font = new Font("Arial", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnSetDataAB32_4.ForeColor = Color.White;
            btnSetDataAB32_4.Location = new Point(361, 253);
            btnSetDataAB32_4.MouseBack = null;
            btnSetDataAB32_4.MouseBaseColor = Color.Silver;
            btnSetDataAB32_4.Name = "btnSetDataAB32_4";
            btnSetDataAB32_4.NormlBack = null;
            btnSetDataAB32_4.Radius = 10;
            btnSetDataAB32_4.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            btnSetDataAB32_4.Size = new Size(85, 35);
            btnSetDataAB32_4.TabIndex = 201;
            btnSetDataAB32_4.Text = "Write";
            btnSetDataAB32_4.UseVisualStyleBackColor = false;
            btnSetDataAB32_4.Click += new EventHandler(btnSetDataAB32_4_Click);
            // 
            // skinGroupBox2
            // 
            skinGroupBox2.BackColor = Color.Transparent;
            skinGroupBox2.BorderColor = Color.SlateGray;
            skinGroupBox2.Controls.Add(groupBox6);
            skinGroupBox2.Controls.Add(txtDataAB35);
            skinGroupBox2.Controls.Add(txtDataAB33);
            skinGroupBox2.Controls.Add(txtDataAB34);
            skinGroupBox2.Controls.Add(label28);
            skinGroupBox2.Controls.Add(label29);
            skinGroupBox2.Controls.Add(label30);
            skinGroupBox2.Controls.Add(label32);
            skinGroupBox2.Controls.Add(label33);
            skinGroupBox2.Controls.Add(label34);
            skinGroupBox2.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            skinGroupBox2.ForeColor = Color.LightGray;
            skinGroupBox2.Location = new Point(24, 28);
            skinGroupBox2.Name = "skinGroupBox2";
            skinGroupBox2.Radius = 20;
            skinGroupBox2.RectBackColor = Color.Transparent;
            skinGroupBox2.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            skinGroupBox2.Size = new Size(617, 190);
            skinGroupBox2.TabIndex = 59;
            skinGroupBox2.TabStop = false;
            skinGroupBox2.TitleBorderColor = Color.SlateGray;
            skinGroupBox2.TitleRectBackColor = Color.FromArgb(26, 29, 75);
            skinGroupBox2.TitleRoundStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // label32
            // 
            label32.AutoSize = true;
            label32.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label32.ForeColor = Color.Black;
            label32.Location = new Point(132, 161);
            label32.Name = "label32";
            label32.Size = new Size(163, 16);
            label32.TabIndex = 197;
            label32.Text = "Dry run reset delay time:";
            // 
            // label33
            // 
            label33.AutoSize = true;
            label33.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label33.ForeColor = Color.Black;
            label33.Location = new Point(101, 127);
            label33.Name = "label33";
            label33.Size = new Size(194, 16);
            label33.TabIndex = 197;
            label33.Text = "Dry run protection delay time:";
            // 
            // label34
            // 
            label34.AutoSize = true;
            label34.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label34.ForeColor = Color.Black;
            label34.Location = new Point(37, 93);
            label34.Name = "label34";
            label34.Size = new Size(258, 16);
            label34.TabIndex = 197;
            label34.Text = "Dry run detection value (motor current):";
            // 
            // txtDataA947
            // 
            txtDataA947.Font = new Font("Arial", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            txtDataA947.ForeColor = Color.Black;
            txtDataA947.Location = new Point(71, 21);
            txtDataA947.Name = "txtDataA947";
            txtDataA947.Size = new Size(104, 24);
            txtDataA947.TabIndex = 196;
            txtDataA947.WaterFont = new Font("Arial Narrow", 9F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            txtDataA947.WaterText = "0.0~3600.0";
            txtDataA947.KeyPress += new KeyPressEventHandler(txtDataA947_KeyPress);
            // 
            // txtDataA945
            // 
            txtDataA945.Font = new Font("Arial", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            txtDataA945.ForeColor = Color.Black;
            txtDataA945.Location = new Point(71, 21);
            txtDataA945.Name = "txtDataA945";
            txtDataA945.Size = new Size(104, 24);
            txtDataA945.TabIndex = 196;
            txtDataA945.WaterFont = new Font("Arial Narrow", 9F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            txtDataA945.WaterText = "0.0~3600.0";
            txtDataA945.KeyPress += new KeyPressEventHandler(txtDataA945_KeyPress);
            // 
            // txtDataA946
            // 
            txtDataA946.Font = new Font("Arial", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            txtDataA946.ForeColor = Color.Black;
            txtDataA946.Location = new Point(71, 21);
            txtDataA946.Name = "txtDataA946";
            txtDataA946.Size = new Size(104, 24);
            txtDataA946.TabIndex = 196;
            txtDataA946.WaterFont = new Font("Arial Narrow", 9F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            txtDataA946.WaterText = "0.0~100.0";
            txtDataA946.KeyPress += new KeyPressEventHandler(txtDataA946_KeyPress);
            // 
            // txtDataA944
            // 
            txtDataA944.Font = new Font("Arial", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            txtDataA944.ForeColor = Color.Black;
            txtDataA944.Location = new Point(71, 21);
            txtDataA944.Name = "txtDataA944";
            txtDataA944.Size = new Size(104, 24);
            txtDataA944.TabIndex = 196;
            txtDataA944.WaterFont = new Font("Arial Narrow", 9F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            txtDataA944.WaterText = "0.0~100.0";
            txtDataA944.KeyPress += new KeyPressEventHandler(txtDataA944_KeyPress);
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Font = new Font("Arial Narrow", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label14.ForeColor = Color.Black;
            label14.Location = new Point(181, 25);
            label14.Name = "label14";
            label14.Size = new Size(14, 17);
            label14.TabIndex = 197;
            label14.Text = "s";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new Font("Arial Narrow", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label10.ForeColor = Color.Black;
            label10.Location = new Point(181, 22);
            label10.Name = "label10";
            label10.Size = new Size(14, 17);
            label10.TabIndex = 197;
            label10.Text = "s";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new Font("Arial Narrow", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label8.ForeColor = Color.Black;
            label8.Location = new Point(181, 24);
            label8.Name = "label8";
            label8.Size = new Size(19, 17);
            label8.TabIndex = 197;
            label8.Text = "%";
            // 
            // richTextBox5
            // 
            richTextBox5.BackColor = SystemColors.Control;
            richTextBox5.BorderStyle = BorderStyle.None;
            richTextBox5.Dock = DockStyle.Fill;
            richTextBox5.Enabled = false;
            richTextBox5.Font = new Font("Arial Narrow", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            richTextBox5.ForeColor = Color.Gray;
            richTextBox5.Location = new Point(3, 20);
            richTextBox5.Name = "richTextBox5";
            richTextBox5.Size = new Size(905, 99);
            richTextBox5.TabIndex = 0;
            richTextBox5.Text = resources.GetString("richTextBox5.Text");
            // 
            // rbDataAB09_2
            // 
            rbDataAB09_2.AutoSize = true;
            rbDataAB09_2.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataAB09_2.ForeColor = Color.Black;
            rbDataAB09_2.Location = new Point(205, 27);
            rbDataAB09_2.Name = "rbDataAB09_2";
            rbDataAB09_2.Size = new Size(46, 20);
            rbDataAB09_2.TabIndex = 0;
            rbDataAB09_2.Text = "AI3";
            rbDataAB09_2.UseVisualStyleBackColor = true;
            // 
            // rbDataAB09_1
            // 
            rbDataAB09_1.AutoSize = true;
            rbDataAB09_1.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataAB09_1.ForeColor = Color.Black;
            rbDataAB09_1.Location = new Point(110, 27);
            rbDataAB09_1.Name = "rbDataAB09_1";
            rbDataAB09_1.Size = new Size(46, 20);
            rbDataAB09_1.TabIndex = 0;
            rbDataAB09_1.Text = "AI2";
            rbDataAB09_1.UseVisualStyleBackColor = true;
            // 
            // rbDataAB11_3
            // 
            rbDataAB11_3.AutoSize = true;
            rbDataAB11_3.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataAB11_3.ForeColor = Color.Black;
            rbDataAB11_3.Location = new Point(236, 24);
            rbDataAB11_3.Name = "rbDataAB11_3";
            rbDataAB11_3.Size = new Size(69, 20);
            rbDataAB11_3.TabIndex = 0;
            rbDataAB11_3.Text = "KTY84";
            rbDataAB11_3.UseVisualStyleBackColor = true;
            // 
            // rbDataAB11_2
            // 
            rbDataAB11_2.AutoSize = true;
            rbDataAB11_2.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataAB11_2.ForeColor = Color.Black;
            rbDataAB11_2.Location = new Point(151, 24);
            rbDataAB11_2.Name = "rbDataAB11_2";
            rbDataAB11_2.Size = new Size(76, 20);
            rbDataAB11_2.TabIndex = 0;
            rbDataAB11_2.Text = "PT1000";
            rbDataAB11_2.UseVisualStyleBackColor = true;
            // 
            // rbDataAB11_1
            // 
            rbDataAB11_1.AutoSize = true;
            rbDataAB11_1.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataAB11_1.ForeColor = Color.Black;
            rbDataAB11_1.Location = new Point(74, 24);
            rbDataAB11_1.Name = "rbDataAB11_1";
            rbDataAB11_1.Size = new Size(68, 20);
            rbDataAB11_1.TabIndex = 0;
            rbDataAB11_1.Text = "PT100";
            rbDataAB11_1.UseVisualStyleBackColor = true;
            // 
            // rbDataAB11_0
            // 
            rbDataAB11_0.AutoSize = true;
            rbDataAB11_0.Checked = true;
            rbDataAB11_0.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataAB11_0.ForeColor = Color.Black;
            rbDataAB11_0.Location = new Point(6, 24);
            rbDataAB11_0.Name = "rbDataAB11_0";
            rbDataAB11_0.Size = new Size(59, 20);
            rbDataAB11_0.TabIndex = 0;
            rbDataAB11_0.TabStop = true;
            rbDataAB11_0.Text = "None";
            rbDataAB11_0.UseVisualStyleBackColor = true;
            // 
            // rbDataAB10_1
            // 
            rbDataAB10_1.AutoSize = true;
            rbDataAB10_1.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataAB10_1.ForeColor = Color.Black;
            rbDataAB10_1.Location = new Point(156, 24);
            rbDataAB10_1.Name = "rbDataAB10_1";
            rbDataAB10_1.Size = new Size(70, 20);
            rbDataAB10_1.TabIndex = 0;
            rbDataAB10_1.Text = "Enable";
            rbDataAB10_1.UseVisualStyleBackColor = true;
            // 
            // rbDataAB10_0
            // 
            rbDataAB10_0.AutoSize = true;
            rbDataAB10_0.Checked = true;
            rbDataAB10_0.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataAB10_0.ForeColor = Color.Black;
            rbDataAB10_0.Location = new Point(37, 24);
            rbDataAB10_0.Name = "rbDataAB10_0";
            rbDataAB10_0.Size = new Size(73, 20);
            rbDataAB10_0.TabIndex = 0;
            rbDataAB10_0.TabStop = true;
            rbDataAB10_0.Text = "Disable";
            rbDataAB10_0.UseVisualStyleBackColor = true;
            // 
            // btnGetDataAB09_6
            // 
            btnGetDataAB09_6.BackColor = Color.Transparent;
            btnGetDataAB09_6.BaseColor = Color.DarkSlateGray;
            btnGetDataAB09_6.BorderColor = Color.FromArgb(64, 64, 64);
            btnGetDataAB09_6.ControlState = CCWin.SkinClass.ControlState.Normal;
            btnGetDataAB09_6.DownBack = null;
            btnGetDataAB09_6.Font = new Font("Arial", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnGetDataAB09_6.ForeColor = Color.White;
            btnGetDataAB09_6.Location = new Point(273, 285);
            btnGetDataAB09_6.MouseBack = null;
            btnGetDataAB09_6.MouseBaseColor = Color.Silver;
            btnGetDataAB09_6.Name = "btnGetDataAB09_6";
            btnGetDataAB09_6.NormlBack = null;
            btnGetDataAB09_6.Radius = 10;
            btnGetDataAB09_6.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            btnGetDataAB09_6.Size = new Size(85, 35);
            btnGetDataAB09_6.TabIndex = 200;
            btnGetDataAB09_6.Text = "Read";
            btnGetDataAB09_6.UseVisualStyleBackColor = false;
            btnGetDataAB09_6.Click += new EventHandler(btnGetDataAB09_6_Click);
            // 
            // btnSetDataAB09_6
            // 
            btnSetDataAB09_6.BackColor = Color.Transparent;
            btnSetDataAB09_6.BaseColor = Color.DarkSlateGray;
            btnSetDataAB09_6.BorderColor = Color.FromArgb(64, 64, 64);
            btnSetDataAB09_6.ControlState = CCWin.SkinClass.ControlState.Normal;
            btnSetDataAB09_6.DownBack = null;
            btnSetDataAB09_6.Font = new Font("Arial", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnSetDataAB09_6.ForeColor = Color.White;
            btnSetDataAB09_6.Location = new Point(383, 285);
            btnSetDataAB09_6.MouseBack = null;
            btnSetDataAB09_6.MouseBaseColor = Color.Silver;
            btnSetDataAB09_6.Name = "btnSetDataAB09_6";
            btnSetDataAB09_6.NormlBack = null;
            btnSetDataAB09_6.Radius = 10;
            btnSetDataAB09_6.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            btnSetDataAB09_6.Size = new Size(85, 35);
            btnSetDataAB09_6.TabIndex = 201;
            btnSetDataAB09_6.Text = "Write";
            btnSetDataAB09_6.UseVisualStyleBackColor = false;
            btnSetDataAB09_6.Click += new EventHandler(btnSetDataAB09_6_Click);
            // 
            // skinGroupBox5
            // 
            skinGroupBox5.BackColor = Color.Transparent;
            skinGroupBox5.BorderColor = Color.SlateGray;
            skinGroupBox5.Controls.Add(groupBox16);
            skinGroupBox5.Controls.Add(groupBox17);
            skinGroupBox5.Controls.Add(groupBox18);
            skinGroupBox5.Controls.Add(groupBox5);
            skinGroupBox5.Controls.Add(groupBox15);
            skinGroupBox5.Controls.Add(groupBox3);
            skinGroupBox5.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            skinGroupBox5.ForeColor = Color.LightGray;
            skinGroupBox5.Location = new Point(24, 22);
            skinGroupBox5.Name = "skinGroupBox5";
            skinGroupBox5.Radius = 20;
            skinGroupBox5.RectBackColor = Color.Transparent;
            skinGroupBox5.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            skinGroupBox5.Size = new Size(733, 238);
            skinGroupBox5.TabIndex = 59;
            skinGroupBox5.TabStop = false;
            skinGroupBox5.TitleBorderColor = Color.SlateGray;
            skinGroupBox5.TitleRectBackColor = Color.FromArgb(26, 29, 75);
            skinGroupBox5.TitleRoundStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // groupBox16
            // 
            groupBox16.Controls.Add(rbDataAB10_1);
            groupBox16.Controls.Add(rbDataAB10_0);
            groupBox16.Font = new Font("Arial Narrow", 10.5F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            groupBox16.ForeColor = Color.Teal;
            groupBox16.Location = new Point(23, 94);
            groupBox16.Name = "groupBox16";
            groupBox16.Size = new Size(311, 58);
            groupBox16.TabIndex = 198;
            groupBox16.TabStop = false;
            groupBox16.Text = "Frost Protection Enable";
            // 
            // groupBox17
            // 
            groupBox17.Controls.Add(rbDataAB11_3);
            groupBox17.Controls.Add(rbDataAB11_2);
            groupBox17.Controls.Add(rbDataAB11_1);
            groupBox17.Controls.Add(rbDataAB11_0);
            groupBox17.Font = new Font("Arial Narrow", 10.5F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            groupBox17.ForeColor = Color.Teal;
            groupBox17.Location = new Point(23, 163);
            groupBox17.Name = "groupBox17";
            groupBox17.Size = new Size(311, 58);
            groupBox17.TabIndex = 198;
            groupBox17.TabStop = false;
            groupBox17.Text = "Temperature Sensor Selection";
            // 
            // groupBox18
            // 
            groupBox18.BackColor = Color.Transparent;
            groupBox18.Controls.Add(txtDataAB14);
            groupBox18.Controls.Add(label51);
            groupBox18.Font = new Font("Arial Narrow", 10.5F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            groupBox18.ForeColor = Color.Teal;
            groupBox18.Location = new Point(359, 163);
            groupBox18.Name = "groupBox18";
            groupBox18.Size = new Size(311, 58);
            groupBox18.TabIndex = 198;
            groupBox18.TabStop = false;
            groupBox18.Text = "Frost protection frequency";
            // 
            // txtDataAB14
            // 
            txtDataAB14.Font = new Font("Arial", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            txtDataAB14.ForeColor = Color.Black;
            txtDataAB14.Location = new Point(68, 23);
            txtDataAB14.Name = "txtDataAB14";
            txtDataAB14.Size = new Size(125, 24);
            txtDataAB14.TabIndex = 196;
            txtDataAB14.WaterFont = new Font("Arial Narrow", 9F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            txtDataAB14.WaterText = "0.00~40.00";
            txtDataAB14.KeyPress += new KeyPressEventHandler(txtDataAB14_KeyPress);
            // 
            // label51
            // 
            label51.AutoSize = true;
            label51.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label51.ForeColor = Color.Black;
            label51.Location = new Point(120, 28);
            label51.Name = "label51";
            label51.Size = new Size(21, 15);
            label51.TabIndex = 197;
            label51.Text = "Hz";
            // 
            // groupBox5
            // 
            groupBox5.BackColor = Color.Transparent;
            groupBox5.Controls.Add(txtDataAB13);
            groupBox5.Controls.Add(label47);
            groupBox5.Font = new Font("Arial Narrow", 10.5F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            groupBox5.ForeColor = Color.Teal;
            groupBox5.Location = new Point(359, 94);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new Size(311, 58);
            groupBox5.TabIndex = 198;
            groupBox5.TabStop = false;
            groupBox5.Text = "Low temperature alarm threshold:";
            // 
            // txtDataAB13
            // 
            txtDataAB13.Font = new Font("Arial", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            txtDataAB13.ForeColor = Color.Black;
            txtDataAB13.Location = new Point(68, 23);
            txtDataAB13.Name = "txtDataAB13";
            txtDataAB13.Size = new Size(125, 24);
            txtDataAB13.TabIndex = 196;
            txtDataAB13.WaterFont = new Font("Arial Narrow", 9F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            txtDataAB13.WaterText = "-50~10";
            txtDataAB13.KeyPress += new KeyPressEventHandler(txtDataAB13_KeyPress);
            // 
            // label47
            // 
            label47.AutoSize = true;
            label47.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label47.ForeColor = Color.Black;
            label47.Location = new Point(199, 26);
            label47.Name = "label47";
            label47.Size = new Size(19, 15);
            label47.TabIndex = 197;
            label47.Text = "℃";
            // 
            // groupBox15
            // 
            groupBox15.Controls.Add(rbDataAB09_2);
            groupBox15.Controls.Add(rbDataAB09_1);
            groupBox15.Controls.Add(rbDataAB09_0);
            groupBox15.Font = new Font("Arial Narrow", 10.5F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            groupBox15.ForeColor = Color.Teal;
            groupBox15.Location = new Point(23, 25);
            groupBox15.Name = "groupBox15";
            groupBox15.Size = new Size(311, 58);
            groupBox15.TabIndex = 198;
            groupBox15.TabStop = false;
            groupBox15.Text = "Temperature Sensor AI Port Selection";
            // 
            // rbDataAB09_0
            // 
            rbDataAB09_0.AutoSize = true;
            rbDataAB09_0.Checked = true;
            rbDataAB09_0.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataAB09_0.ForeColor = Color.Black;
            rbDataAB09_0.Location = new Point(25, 27);
            rbDataAB09_0.Name = "rbDataAB09_0";
            rbDataAB09_0.Size = new Size(46, 20);
            rbDataAB09_0.TabIndex = 0;
            rbDataAB09_0.TabStop = true;
            rbDataAB09_0.Text = "AI1";
            rbDataAB09_0.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            groupBox3.BackColor = Color.Transparent;
            groupBox3.Controls.Add(txtDataAB12);
            groupBox3.Controls.Add(label44);
            groupBox3.Font = new Font("Arial Narrow", 10.5F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            groupBox3.ForeColor = Color.Teal;
            groupBox3.Location = new Point(359, 25);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(311, 58);
            groupBox3.TabIndex = 198;
            groupBox3.TabStop = false;
            groupBox3.Text = "Frost protection setpoint:";
            // 
            // txtDataAB12
            // 
            txtDataAB12.Font = new Font("Arial", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            txtDataAB12.ForeColor = Color.Black;
            txtDataAB12.Location = new Point(68, 23);
            txtDataAB12.Name = "txtDataAB12";
            txtDataAB12.Size = new Size(125, 24);
            txtDataAB12.TabIndex = 196;
            txtDataAB12.WaterFont = new Font("Arial Narrow", 9F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            txtDataAB12.WaterText = "-50~10";
            txtDataAB12.KeyPress += new KeyPressEventHandler(txtDataAB12_KeyPress);
            // 
            // label44
            // 
            label44.AutoSize = true;
            label44.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label44.ForeColor = Color.Black;
            label44.Location = new Point(199, 27);
            label44.Name = "label44";
            label44.Size = new Size(19, 15);
            label44.TabIndex = 197;
            label44.Text = "℃";
            // 
            // slPanel5
            // 
            slPanel5.BaseColor1 = Color.White;
            slPanel5.BaseColor2 = Color.LightGray;
            slPanel5.Controls.Add(btnGetDataAB09_6);
            slPanel5.Controls.Add(btnSetDataAB09_6);
            slPanel5.Controls.Add(skinGroupBox5);
            slPanel5.Location = new Point(78, 56);
            slPanel5.Name = "slPanel5";
            slPanel5.Size = new Size(780, 342);
            slPanel5.TabIndex = 192;
            // 
            // tabPage6
            // 
            tabPage6.BackColor = SystemColors.Control;
            tabPage6.Controls.Add(slPanel5);
            tabPage6.Controls.Add(groupBox14);
            tabPage6.Location = new Point(4, 25);
            tabPage6.Name = "tabPage6";
            tabPage6.Size = new Size(952, 601);
            tabPage6.TabIndex = 5;
            tabPage6.Text = "Frost Protection";
            // 
            // groupBox14
            // 
            groupBox14.Controls.Add(richTextBox5);
            groupBox14.Font = new Font("Arial Narrow", 10.5F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            groupBox14.ForeColor = Color.CadetBlue;
            groupBox14.Location = new Point(21, 446);
            groupBox14.Name = "groupBox14";
            groupBox14.Size = new Size(911, 122);
            groupBox14.TabIndex = 191;
            groupBox14.TabStop = false;
            groupBox14.Text = "Explain";
            // 
            // tabPage5
            // 
            tabPage5.BackColor = SystemColors.Control;
            tabPage5.Controls.Add(groupBox13);
            tabPage5.Controls.Add(slPanel4);
            tabPage5.Location = new Point(4, 25);
            tabPage5.Name = "tabPage5";
            tabPage5.Size = new Size(952, 601);
            tabPage5.TabIndex = 4;
            tabPage5.Text = "Water Pipe Rupture Detection";
            // 
            // groupBox13
            // 
            groupBox13.Controls.Add(richTextBox4);
            groupBox13.Font = new Font("Arial Narrow", 10.5F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            groupBox13.ForeColor = Color.CadetBlue;
            groupBox13.Location = new Point(37, 400);
            groupBox13.Name = "groupBox13";
            groupBox13.Size = new Size(881, 91);
            groupBox13.TabIndex = 190;
            groupBox13.TabStop = false;
            groupBox13.Text = "Explain";
            // 
            // richTextBox4
            // 
            richTextBox4.BackColor = SystemColors.Control;
            richTextBox4.BorderStyle = BorderStyle.None;
            richTextBox4.Dock = DockStyle.Fill;
            richTextBox4.Enabled = false;
            richTextBox4.Font = new Font("Arial Narrow", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            richTextBox4.ForeColor = Color.Gray;
            richTextBox4.Location = new Point(3, 20);
            richTextBox4.Name = "richTextBox4";
            richTextBox4.Size = new Size(875, 68);
            richTextBox4.TabIndex = 0;
            richTextBox4.Text = resources.GetString("richTextBox4.Text");
            // 
            // slPanel4
            // 
            slPanel4.BaseColor1 = Color.White;
            slPanel4.BaseColor2 = Color.LightGray;
            slPanel4.Controls.Add(btnGetDataAB00_3);
            slPanel4.Controls.Add(btnSetDataAB00_3);
            slPanel4.Controls.Add(skinGroupBox4);
            slPanel4.Location = new Point(111, 70);
            slPanel4.Name = "slPanel4";
            slPanel4.Size = new Size(706, 291);
            slPanel4.TabIndex = 63;
            // 
            // btnGetDataAB00_3
            // 
            btnGetDataAB00_3.BackColor = Color.Transparent;
            btnGetDataAB00_3.BaseColor = Color.DarkSlateGray;
            btnGetDataAB00_3.BorderColor = Color.FromArgb(64, 64, 64);
            btnGetDataAB00_3.ControlState = CCWin.SkinClass.ControlState.Normal;
            btnGetDataAB00_3.DownBack = null;
            btnGetDataAB00_3.Font = new Font("Arial", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnGetDataAB00_3.ForeColor = Color.White;
            btnGetDataAB00_3.Location = new Point(526, 101);
            btnGetDataAB00_3.MouseBack = null;
            btnGetDataAB00_3.MouseBaseColor = Color.Silver;
            btnGetDataAB00_3.Name = "btnGetDataAB00_3";
            btnGetDataAB00_3.NormlBack = null;
            btnGetDataAB00_3.Radius = 10;
            btnGetDataAB00_3.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            btnGetDataAB00_3.Size = new Size(85, 35);
            btnGetDataAB00_3.TabIndex = 200;
            btnGetDataAB00_3.Text = "Read";
            btnGetDataAB00_3.UseVisualStyleBackColor = false;
            btnGetDataAB00_3.Click += new EventHandler(btnGetDataAB00_3_Click);
            // 
            // btnSetDataAB00_3
            // 
            btnSetDataAB00_3.BackColor = Color.Transparent;
            btnSetDataAB00_3.BaseColor = Color.DarkSlateGray;
            btnSetDataAB00_3.BorderColor = Color.FromArgb(64, 64, 64);
            btnSetDataAB00_3.ControlState = CCWin.SkinClass.ControlState.Normal;
            btnSetDataAB00_3.DownBack = null;
            btnSetDataAB00_3.Font = new Font("Arial", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnSetDataAB00_3.ForeColor = Color.White;
            btnSetDataAB00_3.Location = new Point(526, 153);
            btnSetDataAB00_3.MouseBack = null;
            btnSetDataAB00_3.MouseBaseColor = Color.Silver;
            btnSetDataAB00_3.Name = "btnSetDataAB00_3";
            btnSetDataAB00_3.NormlBack = null;
            btnSetDataAB00_3.Radius = 10;
            btnSetDataAB00_3.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            btnSetDataAB00_3.Size = new Size(85, 35);
            btnSetDataAB00_3.TabIndex = 201;
            btnSetDataAB00_3.Text = "Write";
            btnSetDataAB00_3.UseVisualStyleBackColor = false;
            btnSetDataAB00_3.Click += new EventHandler(btnSetDataAB00_3_Click);
            // 
            // skinGroupBox4
            // 
            skinGroupBox4.BackColor = Color.Transparent;
            skinGroupBox4.BorderColor = Color.SlateGray;
            skinGroupBox4.Controls.Add(groupBox12);
            skinGroupBox4.Controls.Add(txtDataAB02);
            skinGroupBox4.Controls.Add(txtDataAB01);
            skinGroupBox4.Controls.Add(label40);
            skinGroupBox4.Controls.Add(label41);
            skinGroupBox4.Controls.Add(label43);
            skinGroupBox4.Controls.Add(label42);
            skinGroupBox4.Controls.Add(label45);
            skinGroupBox4.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            skinGroupBox4.ForeColor = Color.LightGray;
            skinGroupBox4.Location = new Point(40, 28);
            skinGroupBox4.Name = "skinGroupBox4";
            skinGroupBox4.Radius = 20;
            skinGroupBox4.RectBackColor = Color.Transparent;
            skinGroupBox4.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            skinGroupBox4.Size = new Size(420, 190);
            skinGroupBox4.TabIndex = 59;
            skinGroupBox4.TabStop = false;
            skinGroupBox4.TitleBorderColor = Color.SlateGray;
            skinGroupBox4.TitleRectBackColor = Color.FromArgb(26, 29, 75);
            skinGroupBox4.TitleRoundStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // groupBox12
            // 
            groupBox12.Controls.Add(rbDataAB00_1);
            groupBox12.Controls.Add(rbDataAB00_0);
            groupBox12.Font = new Font("微软雅黑", 10.5F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(134)));
            groupBox12.ForeColor = Color.Gray;
            groupBox12.Location = new Point(195, 25);
            groupBox12.Name = "groupBox12";
            groupBox12.Size = new Size(195, 49);
            groupBox12.TabIndex = 198;
            groupBox12.TabStop = false;
            // 
            // rbDataAB00_1
            // 
            rbDataAB00_1.AutoSize = true;
            rbDataAB00_1.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataAB00_1.ForeColor = Color.Black;
            rbDataAB00_1.Location = new Point(116, 19);
            rbDataAB00_1.Name = "rbDataAB00_1";
            rbDataAB00_1.Size = new Size(64, 19);
            rbDataAB00_1.TabIndex = 0;
            rbDataAB00_1.Text = "Enable";
            rbDataAB00_1.UseVisualStyleBackColor = true;
            // 
            // rbDataAB00_0
            // 
            rbDataAB00_0.AutoSize = true;
            rbDataAB00_0.Checked = true;
            rbDataAB00_0.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataAB00_0.ForeColor = Color.Black;
            rbDataAB00_0.Location = new Point(17, 19);
            rbDataAB00_0.Name = "rbDataAB00_0";
            rbDataAB00_0.Size = new Size(68, 19);
            rbDataAB00_0.TabIndex = 0;
            rbDataAB00_0.TabStop = true;
            rbDataAB00_0.Text = "Disable";
            rbDataAB00_0.UseVisualStyleBackColor = true;
            // 
            // txtDataAB02
            // 
            txtDataAB02.Font = new Font("Arial", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            txtDataAB02.ForeColor = Color.Black;
            txtDataAB02.Location = new Point(195, 138);
            txtDataAB02.Name = "txtDataAB02";
            txtDataAB02.Size = new Size(157, 24);
            txtDataAB02.TabIndex = 196;
            txtDataAB02.WaterFont = new Font("Arial Narrow", 9F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            txtDataAB02.WaterText = "0.0~6000.0";
            txtDataAB02.KeyPress += new KeyPressEventHandler(txtDataAB02_KeyPress);
            // 
            // txtDataAB01
            // 
            txtDataAB01.Font = new Font("Arial", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            txtDataAB01.ForeColor = Color.Black;
            txtDataAB01.Location = new Point(195, 90);
            txtDataAB01.Name = "txtDataAB01";
            txtDataAB01.Size = new Size(157, 24);
            txtDataAB01.TabIndex = 196;
            txtDataAB01.WaterFont = new Font("Arial Narrow", 9F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            txtDataAB01.WaterText = "0.0~300.0";
            txtDataAB01.KeyPress += new KeyPressEventHandler(txtDataAB01_KeyPress);
            // 
            // label40
            // 
            label40.AutoSize = true;
            label40.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label40.ForeColor = Color.Black;
            label40.Location = new Point(358, 142);
            label40.Name = "label40";
            label40.Size = new Size(15, 16);
            label40.TabIndex = 197;
            label40.Text = "s";
            // 
            // label41
            // 
            label41.AutoSize = true;
            label41.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label41.ForeColor = Color.Black;
            label41.Location = new Point(358, 94);
            label41.Name = "label41";
            label41.Size = new Size(20, 16);
            label41.TabIndex = 197;
            label41.Text = "%";
            // 
            // label43
            // 
            label43.AutoSize = true;
            label43.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label43.ForeColor = Color.Black;
            label43.Location = new Point(33, 143);
            label43.Name = "label43";
            label43.Size = new Size(156, 16);
            label43.TabIndex = 197;
            label43.Text = "Pipe Burst Detect Time:";
            // 
            // label42
            // 
            label42.AutoSize = true;
            label42.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label42.ForeColor = Color.Black;
            label42.Location = new Point(8, 45);
            label42.Name = "label42";
            label42.Size = new Size(181, 16);
            label42.TabIndex = 197;
            label42.Text = "Pipe Burst Action Selection:";
            // 
            // label45
            // 
            label45.AutoSize = true;
            label45.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label45.ForeColor = Color.Black;
            label45.Location = new Point(6, 94);
            label45.Name = "label45";
            label45.Size = new Size(183, 16);
            label45.TabIndex = 197;
            label45.Text = "Pipe Burst Detect Pressure:";
            // 
            // rbDataP400_69
            // 
            rbDataP400_69.AutoSize = true;
            rbDataP400_69.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataP400_69.ForeColor = Color.Black;
            rbDataP400_69.Location = new Point(97, 22);
            rbDataP400_69.Name = "rbDataP400_69";
            rbDataP400_69.Size = new Size(43, 20);
            rbDataP400_69.TabIndex = 182;
            rbDataP400_69.Text = "S1";
            rbDataP400_69.UseVisualStyleBackColor = true;
            // 
            // btnSetDataP4
            // 
            btnSetDataP4.BackColor = Color.Transparent;
            btnSetDataP4.BaseColor = Color.DarkSlateGray;
            btnSetDataP4.BorderColor = Color.FromArgb(64, 64, 64);
            btnSetDataP4.ControlState = CCWin.SkinClass.ControlState.Normal;
            btnSetDataP4.DownBack = null;
            btnSetDataP4.Font = new Font("Arial", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnSetDataP4.ForeColor = Color.White;
            btnSetDataP4.Location = new Point(765, 155);
            btnSetDataP4.MouseBack = null;
            btnSetDataP4.MouseBaseColor = Color.Silver;
            btnSetDataP4.Name = "btnSetDataP4";
            btnSetDataP4.NormlBack = null;
            btnSetDataP4.Radius = 10;
            btnSetDataP4.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            btnSetDataP4.Size = new Size(76, 35);
            btnSetDataP4.TabIndex = 199;
            btnSetDataP4.Text = "Write";
            btnSetDataP4.UseVisualStyleBackColor = false;
            btnSetDataP4.Click += new EventHandler(btnSetDataP4_Click);
            // 
            // rbDataP400_70
            // 
            rbDataP400_70.AutoSize = true;
            rbDataP400_70.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataP400_70.ForeColor = Color.Black;
            rbDataP400_70.Location = new Point(97, 22);
            rbDataP400_70.Name = "rbDataP400_70";
            rbDataP400_70.Size = new Size(43, 20);
            rbDataP400_70.TabIndex = 182;
            rbDataP400_70.Text = "S1";
            rbDataP400_70.UseVisualStyleBackColor = true;
            // 
            // rbDataP4null_70
            // 
            rbDataP4null_70.AutoSize = true;
            rbDataP4null_70.Checked = true;
            rbDataP4null_70.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataP4null_70.ForeColor = Color.Black;
            rbDataP4null_70.Location = new Point(19, 22);
            rbDataP4null_70.Name = "rbDataP4null_70";
            rbDataP4null_70.Size = new Size(59, 20);
            rbDataP4null_70.TabIndex = 181;
            rbDataP4null_70.TabStop = true;
            rbDataP4null_70.Text = "None";
            rbDataP4null_70.UseVisualStyleBackColor = true;
            // 
            // rbDataP407_70
            // 
            rbDataP407_70.AutoSize = true;
            rbDataP407_70.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataP407_70.ForeColor = Color.Black;
            rbDataP407_70.Location = new Point(664, 22);
            rbDataP407_70.Name = "rbDataP407_70";
            rbDataP407_70.Size = new Size(43, 20);
            rbDataP407_70.TabIndex = 181;
            rbDataP407_70.Text = "S8";
            rbDataP407_70.UseVisualStyleBackColor = true;
            // 
            // rbDataP406_70
            // 
            rbDataP406_70.AutoSize = true;
            rbDataP406_70.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataP406_70.ForeColor = Color.Black;
            rbDataP406_70.Location = new Point(583, 22);
            rbDataP406_70.Name = "rbDataP406_70";
            rbDataP406_70.Size = new Size(43, 20);
            rbDataP406_70.TabIndex = 181;
            rbDataP406_70.Text = "S7";
            rbDataP406_70.UseVisualStyleBackColor = true;
            // 
            // rbDataP405_70
            // 
            rbDataP405_70.AutoSize = true;
            rbDataP405_70.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataP405_70.ForeColor = Color.Black;
            rbDataP405_70.Location = new Point(502, 22);
            rbDataP405_70.Name = "rbDataP405_70";
            rbDataP405_70.Size = new Size(43, 20);
            rbDataP405_70.TabIndex = 181;
            rbDataP405_70.Text = "S6";
            rbDataP405_70.UseVisualStyleBackColor = true;
            // 
            // rbDataP404_70
            // 
            rbDataP404_70.AutoSize = true;
            rbDataP404_70.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataP404_70.ForeColor = Color.Black;
            rbDataP404_70.Location = new Point(421, 22);
            rbDataP404_70.Name = "rbDataP404_70";
            rbDataP404_70.Size = new Size(43, 20);
            rbDataP404_70.TabIndex = 181;
            rbDataP404_70.Text = "S5";
            rbDataP404_70.UseVisualStyleBackColor = true;
            // 
            // rbDataP403_70
            // 
            rbDataP403_70.AutoSize = true;
            rbDataP403_70.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataP403_70.ForeColor = Color.Black;
            rbDataP403_70.Location = new Point(340, 22);
            rbDataP403_70.Name = "rbDataP403_70";
            rbDataP403_70.Size = new Size(43, 20);
            rbDataP403_70.TabIndex = 181;
            rbDataP403_70.Text = "S4";
            rbDataP403_70.UseVisualStyleBackColor = true;
            // 
            // rbDataP402_70
            // 
            rbDataP402_70.AutoSize = true;
            rbDataP402_70.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataP402_70.ForeColor = Color.Black;
            rbDataP402_70.Location = new Point(259, 22);
            rbDataP402_70.Name = "rbDataP402_70";
            rbDataP402_70.Size = new Size(43, 20);
            rbDataP402_70.TabIndex = 181;
            rbDataP402_70.Text = "S3";
            rbDataP402_70.UseVisualStyleBackColor = true;
            // 
            // rbDataP401_70
            // 
            rbDataP401_70.AutoSize = true;
            rbDataP401_70.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataP401_70.ForeColor = Color.Black;
            rbDataP401_70.Location = new Point(178, 22);
            rbDataP401_70.Name = "rbDataP401_70";
            rbDataP401_70.Size = new Size(43, 20);
            rbDataP401_70.TabIndex = 181;
            rbDataP401_70.Text = "S2";
            rbDataP401_70.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            groupBox1.BackColor = Color.Transparent;
            groupBox1.Controls.Add(rbDataP400_70);
            groupBox1.Controls.Add(rbDataP4null_70);
            groupBox1.Controls.Add(rbDataP407_70);
            groupBox1.Controls.Add(rbDataP406_70);
            groupBox1.Controls.Add(rbDataP405_70);
            groupBox1.Controls.Add(rbDataP404_70);
            groupBox1.Controls.Add(rbDataP403_70);
            groupBox1.Controls.Add(rbDataP402_70);
            groupBox1.Controls.Add(rbDataP401_70);
            groupBox1.Font = new Font("Arial Narrow", 10.5F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            groupBox1.ForeColor = Color.Teal;
            groupBox1.Location = new Point(25, 83);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(722, 51);
            groupBox1.TabIndex = 187;
            groupBox1.TabStop = false;
            groupBox1.Text = "Lower limit signal of inlet pool";
            // 
            // groupBox9
            // 
            groupBox9.BackColor = Color.Transparent;
            groupBox9.Controls.Add(rbDataP400_69);
            groupBox9.Controls.Add(rbDataP4null_69);
            groupBox9.Controls.Add(rbDataP407_69);
            groupBox9.Controls.Add(rbDataP406_69);
            groupBox9.Controls.Add(rbDataP405_69);
            groupBox9.Controls.Add(rbDataP404_69);
            groupBox9.Controls.Add(rbDataP403_69);
            groupBox9.Controls.Add(rbDataP402_69);
            groupBox9.Controls.Add(rbDataP401_69);
            groupBox9.Font = new Font("Arial Narrow", 10.5F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            groupBox9.ForeColor = Color.Teal;
            groupBox9.Location = new Point(25, 25);
            groupBox9.Name = "groupBox9";
            groupBox9.Size = new Size(722, 51);
            groupBox9.TabIndex = 187;
            groupBox9.TabStop = false;
            groupBox9.Text = "Upper limit signal of inlet pool";
            // 
            // rbDataP4null_69
            // 
            rbDataP4null_69.AutoSize = true;
            rbDataP4null_69.Checked = true;
            rbDataP4null_69.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataP4null_69.ForeColor = Color.Black;
            rbDataP4null_69.Location = new Point(19, 22);
            rbDataP4null_69.Name = "rbDataP4null_69";
            rbDataP4null_69.Size = new Size(59, 20);
            rbDataP4null_69.TabIndex = 181;
            rbDataP4null_69.TabStop = true;
            rbDataP4null_69.Text = "None";
            rbDataP4null_69.UseVisualStyleBackColor = true;
            // 
            // rbDataP407_69
            // 
            rbDataP407_69.AutoSize = true;
            rbDataP407_69.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataP407_69.ForeColor = Color.Black;
            rbDataP407_69.Location = new Point(664, 22);
            rbDataP407_69.Name = "rbDataP407_69";
            rbDataP407_69.Size = new Size(43, 20);
            rbDataP407_69.TabIndex = 181;
            rbDataP407_69.Text = "S8";
            rbDataP407_69.UseVisualStyleBackColor = true;
            // 
            // rbDataP406_69
            // 
            rbDataP406_69.AutoSize = true;
            rbDataP406_69.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataP406_69.ForeColor = Color.Black;
            rbDataP406_69.Location = new Point(583, 22);
            rbDataP406_69.Name = "rbDataP406_69";
            rbDataP406_69.Size = new Size(43, 20);
            rbDataP406_69.TabIndex = 181;
            rbDataP406_69.Text = "S7";
            rbDataP406_69.UseVisualStyleBackColor = true;
            // 
            // rbDataP405_69
            // 
            rbDataP405_69.AutoSize = true;
            rbDataP405_69.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataP405_69.ForeColor = Color.Black;
            rbDataP405_69.Location = new Point(502, 22);
            rbDataP405_69.Name = "rbDataP405_69";
            rbDataP405_69.Size = new Size(43, 20);
            rbDataP405_69.TabIndex = 181;
            rbDataP405_69.Text = "S6";
            rbDataP405_69.UseVisualStyleBackColor = true;
            // 
            // rbDataP404_69
            // 
            rbDataP404_69.AutoSize = true;
            rbDataP404_69.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataP404_69.ForeColor = Color.Black;
            rbDataP404_69.Location = new Point(421, 22);
            rbDataP404_69.Name = "rbDataP404_69";
            rbDataP404_69.Size = new Size(43, 20);
            rbDataP404_69.TabIndex = 181;
            rbDataP404_69.Text = "S5";
            rbDataP404_69.UseVisualStyleBackColor = true;
            // 
            // rbDataP403_69
            // 
            rbDataP403_69.AutoSize = true;
            rbDataP403_69.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataP403_69.ForeColor = Color.Black;
            rbDataP403_69.Location = new Point(340, 22);
            rbDataP403_69.Name = "rbDataP403_69";
            rbDataP403_69.Size = new Size(43, 20);
            rbDataP403_69.TabIndex = 181;
            rbDataP403_69.Text = "S4";
            rbDataP403_69.UseVisualStyleBackColor = true;
            // 
            // rbDataP402_69
            // 
            rbDataP402_69.AutoSize = true;
            rbDataP402_69.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataP402_69.ForeColor = Color.Black;
            rbDataP402_69.Location = new Point(259, 22);
            rbDataP402_69.Name = "rbDataP402_69";
            rbDataP402_69.Size = new Size(43, 20);
            rbDataP402_69.TabIndex = 181;
            rbDataP402_69.Text = "S3";
            rbDataP402_69.UseVisualStyleBackColor = true;
            // 
            // rbDataP401_69
            // 
            rbDataP401_69.AutoSize = true;
            rbDataP401_69.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataP401_69.ForeColor = Color.Black;
            rbDataP401_69.Location = new Point(178, 22);
            rbDataP401_69.Name = "rbDataP401_69";
            rbDataP401_69.Size = new Size(43, 20);
            rbDataP401_69.TabIndex = 181;
            rbDataP401_69.Text = "S2";
            rbDataP401_69.UseVisualStyleBackColor = true;
            // 
            // rbDataP400_71
            // 
            rbDataP400_71.AutoSize = true;
            rbDataP400_71.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataP400_71.ForeColor = Color.Black;
            rbDataP400_71.Location = new Point(97, 22);
            rbDataP400_71.Name = "rbDataP400_71";
            rbDataP400_71.Size = new Size(43, 20);
            rbDataP400_71.TabIndex = 182;
            rbDataP400_71.Text = "S1";
            rbDataP400_71.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            groupBox2.BackColor = Color.Transparent;
            groupBox2.Controls.Add(rbDataP400_71);
            groupBox2.Controls.Add(rbDataP4null_71);
            groupBox2.Controls.Add(rbDataP407_71);
            groupBox2.Controls.Add(rbDataP406_71);
            groupBox2.Controls.Add(rbDataP405_71);
            groupBox2.Controls.Add(rbDataP404_71);
            groupBox2.Controls.Add(rbDataP403_71);
            groupBox2.Controls.Add(rbDataP402_71);
            groupBox2.Controls.Add(rbDataP401_71);
            groupBox2.Font = new Font("Arial Narrow", 10.5F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            groupBox2.ForeColor = Color.Teal;
            groupBox2.Location = new Point(25, 141);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(722, 51);
            groupBox2.TabIndex = 187;
            groupBox2.TabStop = false;
            groupBox2.Text = "Water shortage signal in the inlet pool";
            // 
            // rbDataP4null_71
            // 
            rbDataP4null_71.AutoSize = true;
            rbDataP4null_71.Checked = true;
            rbDataP4null_71.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataP4null_71.ForeColor = Color.Black;
            rbDataP4null_71.Location = new Point(19, 22);
            rbDataP4null_71.Name = "rbDataP4null_71";
            rbDataP4null_71.Size = new Size(59, 20);
            rbDataP4null_71.TabIndex = 181;
            rbDataP4null_71.TabStop = true;
            rbDataP4null_71.Text = "None";
            rbDataP4null_71.UseVisualStyleBackColor = true;
            // 
            // rbDataP407_71
            // 
            rbDataP407_71.AutoSize = true;
            rbDataP407_71.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataP407_71.ForeColor = Color.Black;
            rbDataP407_71.Location = new Point(664, 22);
            rbDataP407_71.Name = "rbDataP407_71";
            rbDataP407_71.Size = new Size(43, 20);
            rbDataP407_71.TabIndex = 181;
            rbDataP407_71.Text = "S8";
            rbDataP407_71.UseVisualStyleBackColor = true;
            // 
            // rbDataP406_71
            // 
            rbDataP406_71.AutoSize = true;
            rbDataP406_71.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataP406_71.ForeColor = Color.Black;
            rbDataP406_71.Location = new Point(583, 22);
            rbDataP406_71.Name = "rbDataP406_71";
            rbDataP406_71.Size = new Size(43, 20);
            rbDataP406_71.TabIndex = 181;
            rbDataP406_71.Text = "S7";
            rbDataP406_71.UseVisualStyleBackColor = true;
            // 
            // rbDataP405_71
            // 
            rbDataP405_71.AutoSize = true;
            rbDataP405_71.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataP405_71.ForeColor = Color.Black;
            rbDataP405_71.Location = new Point(502, 22);
            rbDataP405_71.Name = "rbDataP405_71";
            rbDataP405_71.Size = new Size(43, 20);
            rbDataP405_71.TabIndex = 181;
            rbDataP405_71.Text = "S6";
            rbDataP405_71.UseVisualStyleBackColor = true;
            // 
            // rbDataP404_71
            // 
            rbDataP404_71.AutoSize = true;
            rbDataP404_71.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataP404_71.ForeColor = Color.Black;
            rbDataP404_71.Location = new Point(421, 22);
            rbDataP404_71.Name = "rbDataP404_71";
            rbDataP404_71.Size = new Size(43, 20);
            rbDataP404_71.TabIndex = 181;
            rbDataP404_71.Text = "S5";
            rbDataP404_71.UseVisualStyleBackColor = true;
            // 
            // rbDataP403_71
            // 
            rbDataP403_71.AutoSize = true;
            rbDataP403_71.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataP403_71.ForeColor = Color.Black;
            rbDataP403_71.Location = new Point(340, 22);
            rbDataP403_71.Name = "rbDataP403_71";
            rbDataP403_71.Size = new Size(43, 20);
            rbDataP403_71.TabIndex = 181;
            rbDataP403_71.Text = "S4";
            rbDataP403_71.UseVisualStyleBackColor = true;
            // 
            // rbDataP402_71
            // 
            rbDataP402_71.AutoSize = true;
            rbDataP402_71.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataP402_71.ForeColor = Color.Black;
            rbDataP402_71.Location = new Point(259, 22);
            rbDataP402_71.Name = "rbDataP402_71";
            rbDataP402_71.Size = new Size(43, 20);
            rbDataP402_71.TabIndex = 181;
            rbDataP402_71.Text = "S3";
            rbDataP402_71.UseVisualStyleBackColor = true;
            // 
            // rbDataP401_71
            // 
            rbDataP401_71.AutoSize = true;
            rbDataP401_71.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataP401_71.ForeColor = Color.Black;
            rbDataP401_71.Location = new Point(178, 22);
            rbDataP401_71.Name = "rbDataP401_71";
            rbDataP401_71.Size = new Size(43, 20);
            rbDataP401_71.TabIndex = 181;
            rbDataP401_71.Text = "S2";
            rbDataP401_71.UseVisualStyleBackColor = true;
            // 
            // gbDataA939_1
            // 
            gbDataA939_1.BackColor = Color.Transparent;
            gbDataA939_1.BorderColor = Color.SlateGray;
            gbDataA939_1.Controls.Add(groupBox2);
            gbDataA939_1.Controls.Add(groupBox1);
            gbDataA939_1.Controls.Add(btnSetDataP4);
            gbDataA939_1.Controls.Add(groupBox9);
            gbDataA939_1.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            gbDataA939_1.ForeColor = Color.LightGray;
            gbDataA939_1.Location = new Point(38, 85);
            gbDataA939_1.Name = "gbDataA939_1";
            gbDataA939_1.Radius = 20;
            gbDataA939_1.RectBackColor = Color.Transparent;
            gbDataA939_1.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            gbDataA939_1.Size = new Size(860, 205);
            gbDataA939_1.TabIndex = 192;
            gbDataA939_1.TabStop = false;
            gbDataA939_1.Text = "S-terminal function detection water level";
            gbDataA939_1.TitleBorderColor = Color.SlateGray;
            gbDataA939_1.TitleRectBackColor = Color.FromArgb(26, 29, 75);
            gbDataA939_1.TitleRoundStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Controls.Add(tabPage3);
            tabControl1.Controls.Add(tabPage4);
            tabControl1.Controls.Add(tabPage5);
            tabControl1.Controls.Add(tabPage6);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Font = new Font("Arial", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            tabControl1.Location = new Point(0, 0);
            tabControl1.Multiline = true;
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(960, 630);
            tabControl1.TabIndex = 59;
            // 
            // tabPage1
            // 
            tabPage1.BackColor = SystemColors.Control;
            tabPage1.Controls.Add(groupBox8);
            tabPage1.Controls.Add(btnGetDataA939);
            tabPage1.Controls.Add(btnSetDataA939);
            tabPage1.Controls.Add(gbDataA939_2);
            tabPage1.Controls.Add(gbDataA939_1);
            tabPage1.Controls.Add(skinGroupBox12);
            tabPage1.Font = new Font("Arial", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            tabPage1.Location = new Point(4, 25);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new Size(952, 601);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Water Level";
            // 
            // groupBox8
            // 
            groupBox8.Controls.Add(richTextBox2);
            groupBox8.Font = new Font("Arial", 10.5F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            groupBox8.ForeColor = Color.CadetBlue;
            groupBox8.Location = new Point(7, 456);
            groupBox8.Name = "groupBox8";
            groupBox8.Size = new Size(935, 130);
            groupBox8.TabIndex = 200;
            groupBox8.TabStop = false;
            groupBox8.Text = "Explain";
            // 
            // richTextBox2
            // 
            richTextBox2.BackColor = SystemColors.Control;
            richTextBox2.BorderStyle = BorderStyle.None;
            richTextBox2.Dock = DockStyle.Fill;
            richTextBox2.Enabled = false;
            richTextBox2.Font = new Font("Arial Narrow", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            richTextBox2.ForeColor = Color.Gray;
            richTextBox2.Location = new Point(3, 20);
            richTextBox2.Name = "richTextBox2";
            richTextBox2.Size = new Size(929, 107);
            richTextBox2.TabIndex = 0;
            richTextBox2.Text = resources.GetString("richTextBox2.Text");
            // 
            // btnGetDataA939
            // 
            btnGetDataA939.BackColor = Color.Transparent;
            btnGetDataA939.BaseColor = Color.DarkSlateGray;
            btnGetDataA939.BorderColor = Color.FromArgb(64, 64, 64);
            btnGetDataA939.ControlState = CCWin.SkinClass.ControlState.Normal;
            btnGetDataA939.DownBack = null;
            btnGetDataA939.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnGetDataA939.ForeColor = Color.White;
            btnGetDataA939.Location = new Point(411, 408);
            btnGetDataA939.MouseBack = null;
            btnGetDataA939.MouseBaseColor = Color.Silver;
            btnGetDataA939.Name = "btnGetDataA939";
            btnGetDataA939.NormlBack = null;
            btnGetDataA939.Radius = 10;
            btnGetDataA939.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            btnGetDataA939.Size = new Size(116, 42);
            btnGetDataA939.TabIndex = 198;
            btnGetDataA939.Text = "Read";
            btnGetDataA939.UseVisualStyleBackColor = false;
            btnGetDataA939.Click += new EventHandler(btnGetDataA939_Click);
            // 
            // btnSetDataA939
            // 
            btnSetDataA939.BackColor = Color.Transparent;
            btnSetDataA939.BaseColor = Color.DarkSlateGray;
            btnSetDataA939.BorderColor = Color.FromArgb(64, 64, 64);
            btnSetDataA939.ControlState = CCWin.SkinClass.ControlState.Normal;
            btnSetDataA939.DownBack = null;
            btnSetDataA939.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            btnSetDataA939.ForeColor = Color.White;
            btnSetDataA939.Location = new Point(947, 478);
            btnSetDataA939.MouseBack = null;
            btnSetDataA939.MouseBaseColor = Color.Silver;
            btnSetDataA939.Name = "btnSetDataA939";
            btnSetDataA939.NormlBack = null;
            btnSetDataA939.Radius = 10;
            btnSetDataA939.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            btnSetDataA939.Size = new Size(93, 35);
            btnSetDataA939.TabIndex = 199;
            btnSetDataA939.Text = "Write All";
            btnSetDataA939.UseVisualStyleBackColor = false;
            btnSetDataA939.Visible = false;
            btnSetDataA939.Click += new EventHandler(btnSetDataA939_Click);
            // 
            // gbDataA939_2
            // 
            gbDataA939_2.BackColor = Color.Transparent;
            gbDataA939_2.BorderColor = Color.SlateGray;
            gbDataA939_2.Controls.Add(txtDataA942);
            gbDataA939_2.Controls.Add(txtDataA941);
            gbDataA939_2.Controls.Add(btnSetDataA940_42);
            gbDataA939_2.Controls.Add(label6);
            gbDataA939_2.Controls.Add(label4);
            gbDataA939_2.Controls.Add(txtDataA940);
            gbDataA939_2.Controls.Add(label5);
            gbDataA939_2.Controls.Add(label3);
            gbDataA939_2.Controls.Add(label2);
            gbDataA939_2.Controls.Add(label1);
            gbDataA939_2.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            gbDataA939_2.ForeColor = Color.LightGray;
            gbDataA939_2.Location = new Point(38, 296);
            gbDataA939_2.Name = "gbDataA939_2";
            gbDataA939_2.Radius = 20;
            gbDataA939_2.RectBackColor = Color.Transparent;
            gbDataA939_2.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            gbDataA939_2.Size = new Size(860, 106);
            gbDataA939_2.TabIndex = 193;
            gbDataA939_2.TabStop = false;
            gbDataA939_2.Text = "Analog or communication parameter settings";
            gbDataA939_2.TitleBorderColor = Color.SlateGray;
            gbDataA939_2.TitleRectBackColor = Color.FromArgb(26, 29, 75);
            gbDataA939_2.TitleRoundStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // txtDataA942
            // 
            txtDataA942.Font = new Font("Arial", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            txtDataA942.ForeColor = Color.Black;
            txtDataA942.Location = new Point(263, 74);
            txtDataA942.Name = "txtDataA942";
            txtDataA942.Size = new Size(82, 24);
            txtDataA942.TabIndex = 196;
            txtDataA942.WaterFont = new Font("Arial Narrow", 9F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            txtDataA942.WaterText = "0.0~100.0";
            txtDataA942.KeyPress += new KeyPressEventHandler(txtDataA942_KeyPress);
            // 
            // txtDataA941
            // 
            txtDataA941.Font = new Font("Arial", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            txtDataA941.ForeColor = Color.Black;
            txtDataA941.Location = new Point(639, 40);
            txtDataA941.Name = "txtDataA941";
            txtDataA941.Size = new Size(82, 24);
            txtDataA941.TabIndex = 196;
            txtDataA941.WaterFont = new Font("Arial Narrow", 9F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            txtDataA941.WaterText = "0.0~100.0";
            txtDataA941.KeyPress += new KeyPressEventHandler(txtDataA941_KeyPress);
            // 
            // btnSetDataA940_42
            // 
            btnSetDataA940_42.BackColor = Color.Transparent;
            btnSetDataA940_42.BaseColor = Color.DarkSlateGray;
            btnSetDataA940_42.BorderColor = Color.FromArgb(64, 64, 64);
            btnSetDataA940_42.ControlState = CCWin.SkinClass.ControlState.Normal;
            btnSetDataA940_42.DownBack = null;
            btnSetDataA940_42.Font = new Font("Arial", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnSetDataA940_42.ForeColor = Color.White;
            btnSetDataA940_42.Location = new Point(765, 35);
            btnSetDataA940_42.MouseBack = null;
            btnSetDataA940_42.MouseBaseColor = Color.Silver;
            btnSetDataA940_42.Name = "btnSetDataA940_42";
            btnSetDataA940_42.NormlBack = null;
            btnSetDataA940_42.Radius = 10;
            btnSetDataA940_42.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            btnSetDataA940_42.Size = new Size(76, 35);
            btnSetDataA940_42.TabIndex = 199;
            btnSetDataA940_42.Text = "Write";
            btnSetDataA940_42.UseVisualStyleBackColor = false;
            btnSetDataA940_42.Click += new EventHandler(btnSetDataA940_42_Click);
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label6.ForeColor = Color.Black;
            label6.Location = new Point(348, 79);
            label6.Name = "label6";
            label6.Size = new Size(20, 16);
            label6.TabIndex = 197;
            label6.Text = "%";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label4.ForeColor = Color.Black;
            label4.Location = new Point(725, 43);
            label4.Name = "label4";
            label4.Size = new Size(20, 16);
            label4.TabIndex = 197;
            label4.Text = "%";
            // 
            // txtDataA940
            // 
            txtDataA940.Font = new Font("Arial", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            txtDataA940.ForeColor = Color.Black;
            txtDataA940.Location = new Point(263, 40);
            txtDataA940.Name = "txtDataA940";
            txtDataA940.Size = new Size(82, 24);
            txtDataA940.TabIndex = 196;
            txtDataA940.WaterFont = new Font("Arial Narrow", 9F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            txtDataA940.WaterText = "0.0~100.0";
            txtDataA940.KeyPress += new KeyPressEventHandler(txtDataA940_KeyPress);
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label5.ForeColor = Color.Black;
            label5.Location = new Point(11, 79);
            label5.Name = "label5";
            label5.Size = new Size(248, 16);
            label5.TabIndex = 197;
            label5.Text = "Water shortage value of water source:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label3.ForeColor = Color.Black;
            label3.Location = new Point(460, 45);
            label3.Name = "label3";
            label3.Size = new Size(165, 16);
            label3.TabIndex = 197;
            label3.Text = "Lower limit of water level:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label2.ForeColor = Color.Black;
            label2.Location = new Point(348, 44);
            label2.Name = "label2";
            label2.Size = new Size(20, 16);
            label2.TabIndex = 197;
            label2.Text = "%";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label1.ForeColor = Color.Black;
            label1.Location = new Point(94, 45);
            label1.Name = "label1";
            label1.Size = new Size(165, 16);
            label1.TabIndex = 197;
            label1.Text = "Upper limit of water level:";
            // 
            // skinGroupBox12
            // 
            skinGroupBox12.BackColor = Color.Transparent;
            skinGroupBox12.BorderColor = Color.SlateGray;
            skinGroupBox12.Controls.Add(rbDataA939_6);
            skinGroupBox12.Controls.Add(rbDataA939_2);
            skinGroupBox12.Controls.Add(btnSeValueA939);
            skinGroupBox12.Controls.Add(rbDataA939_4);
            skinGroupBox12.Controls.Add(rbDataA939_3);
            skinGroupBox12.Controls.Add(rbDataA939_0);
            skinGroupBox12.Controls.Add(rbDataA939_1);
            skinGroupBox12.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            skinGroupBox12.ForeColor = Color.LightGray;
            skinGroupBox12.Location = new Point(38, 14);
            skinGroupBox12.Name = "skinGroupBox12";
            skinGroupBox12.Radius = 20;
            skinGroupBox12.RectBackColor = Color.Transparent;
            skinGroupBox12.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            skinGroupBox12.Size = new Size(860, 65);
            skinGroupBox12.TabIndex = 191;
            skinGroupBox12.TabStop = false;
            skinGroupBox12.Text = "Signal selection of water level sensor";
            skinGroupBox12.TitleBorderColor = Color.SlateGray;
            skinGroupBox12.TitleRectBackColor = Color.FromArgb(26, 29, 75);
            skinGroupBox12.TitleRoundStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // rbDataA939_6
            // 
            rbDataA939_6.AutoSize = true;
            rbDataA939_6.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataA939_6.ForeColor = Color.Black;
            rbDataA939_6.Location = new Point(619, 30);
            rbDataA939_6.Name = "rbDataA939_6";
            rbDataA939_6.Size = new Size(136, 20);
            rbDataA939_6.TabIndex = 180;
            rbDataA939_6.Text = "6-Communication";
            rbDataA939_6.UseVisualStyleBackColor = true;
            rbDataA939_6.CheckedChanged += new EventHandler(rbDataA939_2_CheckedChanged);
            // 
            // rbDataA939_2
            // 
            rbDataA939_2.AutoSize = true;
            rbDataA939_2.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataA939_2.ForeColor = Color.Black;
            rbDataA939_2.Location = new Point(307, 29);
            rbDataA939_2.Name = "rbDataA939_2";
            rbDataA939_2.Size = new Size(62, 20);
            rbDataA939_2.TabIndex = 180;
            rbDataA939_2.Text = "2- AI1";
            rbDataA939_2.UseVisualStyleBackColor = true;
            rbDataA939_2.CheckedChanged += new EventHandler(rbDataA939_2_CheckedChanged);
            // 
            // btnSeValueA939
            // 
            btnSeValueA939.BackColor = Color.Transparent;
            btnSeValueA939.BaseColor = Color.DarkSlateGray;
            btnSeValueA939.BorderColor = Color.FromArgb(64, 64, 64);
            btnSeValueA939.ControlState = CCWin.SkinClass.ControlState.Normal;
            btnSeValueA939.DownBack = null;
            btnSeValueA939.Font = new Font("Arial", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnSeValueA939.ForeColor = Color.White;
            btnSeValueA939.Location = new Point(765, 23);
            btnSeValueA939.MouseBack = null;
            btnSeValueA939.MouseBaseColor = Color.Silver;
            btnSeValueA939.Name = "btnSeValueA939";
            btnSeValueA939.NormlBack = null;
            btnSeValueA939.Radius = 10;
            btnSeValueA939.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            btnSeValueA939.Size = new Size(76, 35);
            btnSeValueA939.TabIndex = 199;
            btnSeValueA939.Text = "Write";
            btnSeValueA939.UseVisualStyleBackColor = false;
            btnSeValueA939.Click += new EventHandler(btnSeValueA939_Click);
            // 
            // rbDataA939_4
            // 
            rbDataA939_4.AutoSize = true;
            rbDataA939_4.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataA939_4.ForeColor = Color.Black;
            rbDataA939_4.Location = new Point(517, 29);
            rbDataA939_4.Name = "rbDataA939_4";
            rbDataA939_4.Size = new Size(62, 20);
            rbDataA939_4.TabIndex = 180;
            rbDataA939_4.Text = "4- AI3";
            rbDataA939_4.UseVisualStyleBackColor = true;
            rbDataA939_4.CheckedChanged += new EventHandler(rbDataA939_2_CheckedChanged);
            // 
            // rbDataA939_3
            // 
            rbDataA939_3.AutoSize = true;
            rbDataA939_3.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataA939_3.ForeColor = Color.Black;
            rbDataA939_3.Location = new Point(412, 29);
            rbDataA939_3.Name = "rbDataA939_3";
            rbDataA939_3.Size = new Size(62, 20);
            rbDataA939_3.TabIndex = 180;
            rbDataA939_3.Text = "3- AI2";
            rbDataA939_3.UseVisualStyleBackColor = true;
            rbDataA939_3.CheckedChanged += new EventHandler(rbDataA939_2_CheckedChanged);
            // 
            // rbDataA939_0
            // 
            rbDataA939_0.AutoSize = true;
            rbDataA939_0.Checked = true;
            rbDataA939_0.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataA939_0.ForeColor = Color.Black;
            rbDataA939_0.Location = new Point(41, 29);
            rbDataA939_0.Name = "rbDataA939_0";
            rbDataA939_0.Size = new Size(72, 20);
            rbDataA939_0.TabIndex = 180;
            rbDataA939_0.TabStop = true;
            rbDataA939_0.Text = "0-None";
            rbDataA939_0.UseVisualStyleBackColor = true;
            // 
            // rbDataA939_1
            // 
            rbDataA939_1.AutoSize = true;
            rbDataA939_1.Font = new Font("Arial", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rbDataA939_1.ForeColor = Color.Black;
            rbDataA939_1.Location = new Point(159, 29);
            rbDataA939_1.Name = "rbDataA939_1";
            rbDataA939_1.Size = new Size(106, 20);
            rbDataA939_1.TabIndex = 180;
            rbDataA939_1.Text = "1- S terminal";
            rbDataA939_1.UseVisualStyleBackColor = true;
            rbDataA939_1.CheckedChanged += new EventHandler(rbDataA939_1_CheckedChanged);
            // 
            // tabPage2
            // 
            tabPage2.BackColor = SystemColors.Control;
            tabPage2.Controls.Add(slPanel1);
            tabPage2.Font = new Font("黑体", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            tabPage2.Location = new Point(4, 25);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Size = new Size(952, 601);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "PID Feedback Anomaly";
            // 
            // slPanel1
            // 
            slPanel1.BaseColor1 = Color.White;
            slPanel1.BaseColor2 = Color.LightGray;
            slPanel1.Controls.Add(btnGetDataA944);
            slPanel1.Controls.Add(btnSetDataA944);
            slPanel1.Controls.Add(skinGroupBox1);
            slPanel1.Location = new Point(81, 68);
            slPanel1.Name = "slPanel1";
            slPanel1.Size = new Size(764, 300);
            slPanel1.TabIndex = 60;
            // 
            // btnGetDataA944
            // 
            btnGetDataA944.BackColor = Color.Transparent;
            btnGetDataA944.BaseColor = Color.DarkSlateGray;
            btnGetDataA944.BorderColor = Color.FromArgb(64, 64, 64);
            btnGetDataA944.ControlState = CCWin.SkinClass.ControlState.Normal;
            btnGetDataA944.DownBack = null;
            btnGetDataA944.Font = new Font("Arial", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnGetDataA944.ForeColor = Color.White;
            btnGetDataA944.Location = new Point(280, 221);
            btnGetDataA944.MouseBack = null;
            btnGetDataA944.MouseBaseColor = Color.Silver;
            btnGetDataA944.Name = "btnGetDataA944";
            btnGetDataA944.NormlBack = null;
            btnGetDataA944.Radius = 10;
            btnGetDataA944.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            btnGetDataA944.Size = new Size(85, 35);
            btnGetDataA944.TabIndex = 200;
            btnGetDataA944.Text = "Read";
            btnGetDataA944.UseVisualStyleBackColor = false;
            btnGetDataA944.Click += new EventHandler(btnGetDataA944_Click);
            // 
            // btnSetDataA944
            // 
            btnSetDataA944.BackColor = Color.Transparent;
            btnSetDataA944.BaseColor = Color.DarkSlateGray;
            btnSetDataA944.BorderColor = Color.FromArgb(64, 64, 64);
            btnSetDataA944.ControlState = CCWin.SkinClass.ControlState.Normal;
            btnSetDataA944.DownBack = null;
            btnSetDataA944.Font = new Font("Arial", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnSetDataA944.ForeColor = Color.White;
            btnSetDataA944.Location = new Point(390, 221);
            btnSetDataA944.MouseBack = null;
            btnSetDataA944.MouseBaseColor = Color.Silver;
            btnSetDataA944.Name = "btnSetDataA944";
            btnSetDataA944.NormlBack = null;
            btnSetDataA944.Radius = 10;
            btnSetDataA944.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            btnSetDataA944.Size = new Size(85, 35);
            btnSetDataA944.TabIndex = 201;
            btnSetDataA944.Text = "Write";
            btnSetDataA944.UseVisualStyleBackColor = false;
            btnSetDataA944.Click += new EventHandler(btnSetDataA944_Click);
            // 
            // skinGroupBox1
            // 
            skinGroupBox1.BackColor = Color.Transparent;
            skinGroupBox1.BorderColor = Color.SlateGray;
            skinGroupBox1.Controls.Add(groupBox19);
            skinGroupBox1.Controls.Add(groupBox21);
            skinGroupBox1.Controls.Add(groupBox4);
            skinGroupBox1.Controls.Add(groupBox20);
            skinGroupBox1.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            skinGroupBox1.ForeColor = Color.LightGray;
            skinGroupBox1.Location = new Point(24, 28);
            skinGroupBox1.Name = "skinGroupBox1";
            skinGroupBox1.Radius = 20;
            skinGroupBox1.RectBackColor = Color.Transparent;
            skinGroupBox1.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            skinGroupBox1.Size = new Size(714, 162);
            skinGroupBox1.TabIndex = 59;
            skinGroupBox1.TabStop = false;
            skinGroupBox1.TitleBorderColor = Color.SlateGray;
            skinGroupBox1.TitleRectBackColor = Color.FromArgb(26, 29, 75);
            skinGroupBox1.TitleRoundStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // groupBox19
            // 
            groupBox19.BackColor = Color.Transparent;
            groupBox19.Controls.Add(label7);
            groupBox19.Controls.Add(txtDataA946);
            groupBox19.Font = new Font("Arial Narrow", 10.5F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            groupBox19.ForeColor = Color.Teal;
            groupBox19.Location = new Point(49, 89);
            groupBox19.Name = "groupBox19";
            groupBox19.Size = new Size(292, 58);
            groupBox19.TabIndex = 202;
            groupBox19.TabStop = false;
            groupBox19.Text = "PID Feedback High Protection Value";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new Font("Arial Narrow", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label7.ForeColor = Color.Black;
            label7.Location = new Point(181, 24);
            label7.Name = "label7";
            label7.Size = new Size(19, 17);
            label7.TabIndex = 197;
            label7.Text = "%";
            // 
            // groupBox21
            // 
            groupBox21.BackColor = Color.Transparent;
            groupBox21.Controls.Add(txtDataA947);
            groupBox21.Controls.Add(label14);
            groupBox21.Font = new Font("Arial Narrow", 10.5F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            groupBox21.ForeColor = Color.Teal;
            groupBox21.Location = new Point(383, 89);
            groupBox21.Name = "groupBox21";
            groupBox21.Size = new Size(292, 58);
            groupBox21.TabIndex = 202;
            groupBox21.TabStop = false;
            groupBox21.Text = "PID Feedback High Detection Time";
            // 
            // groupBox4
            // 
            groupBox4.BackColor = Color.Transparent;
            groupBox4.Controls.Add(txtDataA944);
            groupBox4.Controls.Add(label8);
            groupBox4.Font = new Font("Arial Narrow", 10.5F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            groupBox4.ForeColor = Color.Teal;
            groupBox4.Location = new Point(45, 25);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new Size(292, 58);
            groupBox4.TabIndex = 202;
            groupBox4.TabStop = false;
            groupBox4.Text = "PID Feedback Low Protection Value";
            // 
            // groupBox20
            // 
            groupBox20.BackColor = Color.Transparent;
            groupBox20.Controls.Add(txtDataA945);
            groupBox20.Controls.Add(label10);
            groupBox20.Font = new Font("Arial Narrow", 10.5F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            groupBox20.ForeColor = Color.Teal;
            groupBox20.Location = new Point(383, 25);
            groupBox20.Name = "groupBox20";
            groupBox20.Size = new Size(292, 58);
            groupBox20.TabIndex = 202;
            groupBox20.TabStop = false;
            groupBox20.Text = "PID Feedback Low Detection Time";
            // 
            // tabPage3
            // 
            tabPage3.BackColor = SystemColors.Control;
            tabPage3.Controls.Add(groupBox7);
            tabPage3.Controls.Add(slPanel2);
            tabPage3.Font = new Font("黑体", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            tabPage3.Location = new Point(4, 25);
            tabPage3.Name = "tabPage3";
            tabPage3.Size = new Size(952, 601);
            tabPage3.TabIndex = 2;
            tabPage3.Text = "Dry Pumping";
            // 
            // UC_Fun8_SpecialProtection
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            Controls.Add(tabControl1);
            Font = new Font("Arial Narrow", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Margin = new Padding(3, 4, 3, 4);
            Name = "UC_Fun8_SpecialProtection";
            Size = new Size(960, 630);
            Load += new EventHandler(UC_Fun8_SpecialProtection_Load);
            tabPage4.ResumeLayout(false);
            groupBox11.ResumeLayout(false);
            slPanel3.ResumeLayout(false);
            skinGroupBox3.ResumeLayout(false);
            skinGroupBox3.PerformLayout();
            groupBox10.ResumeLayout(false);
            groupBox10.PerformLayout();
            groupBox6.ResumeLayout(false);
            groupBox6.PerformLayout();
            groupBox7.ResumeLayout(false);
            slPanel2.ResumeLayout(false);
            skinGroupBox2.ResumeLayout(false);
            skinGroupBox2.PerformLayout();
            skinGroupBox5.ResumeLayout(false);
            groupBox16.ResumeLayout(false);
            groupBox16.PerformLayout();
            groupBox17.ResumeLayout(false);
            groupBox17.PerformLayout();
            groupBox18.ResumeLayout(false);
            groupBox18.PerformLayout();
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            groupBox15.ResumeLayout(false);
            groupBox15.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            slPanel5.ResumeLayout(false);
            tabPage6.ResumeLayout(false);
            groupBox14.ResumeLayout(false);
            tabPage5.ResumeLayout(false);
            groupBox13.ResumeLayout(false);
            slPanel4.ResumeLayout(false);
            skinGroupBox4.ResumeLayout(false);
            skinGroupBox4.PerformLayout();
            groupBox12.ResumeLayout(false);
            groupBox12.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox9.ResumeLayout(false);
            groupBox9.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            gbDataA939_1.ResumeLayout(false);
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            groupBox8.ResumeLayout(false);
            gbDataA939_2.ResumeLayout(false);
            gbDataA939_2.PerformLayout();
            skinGroupBox12.ResumeLayout(false);
            skinGroupBox12.PerformLayout();
            tabPage2.ResumeLayout(false);
            slPanel1.ResumeLayout(false);
            skinGroupBox1.ResumeLayout(false);
            groupBox19.ResumeLayout(false);
            groupBox19.PerformLayout();
            groupBox21.ResumeLayout(false);
            groupBox21.PerformLayout();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            groupBox20.ResumeLayout(false);
            groupBox20.PerformLayout();
            tabPage3.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
