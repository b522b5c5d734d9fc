namespace dmx_test1 {
    partial class form1 {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.button_flash9 = new System.Windows.Forms.Button();
            this.button_flash10 = new System.Windows.Forms.Button();
            this.button_flash11 = new System.Windows.Forms.Button();
            this.button_flash12 = new System.Windows.Forms.Button();
            this.button_flash5 = new System.Windows.Forms.Button();
            this.button_flash6 = new System.Windows.Forms.Button();
            this.button_flash7 = new System.Windows.Forms.Button();
            this.button_flash8 = new System.Windows.Forms.Button();
            this.button_flash3 = new System.Windows.Forms.Button();
            this.button_flash4 = new System.Windows.Forms.Button();
            this.button_flash2 = new System.Windows.Forms.Button();
            this.button_flash1 = new System.Windows.Forms.Button();
            this.textbox_dmx12 = new System.Windows.Forms.TextBox();
            this.textbox_position12 = new System.Windows.Forms.TextBox();
            this.textbox_dmx11 = new System.Windows.Forms.TextBox();
            this.textbox_position11 = new System.Windows.Forms.TextBox();
            this.textbox_dmx10 = new System.Windows.Forms.TextBox();
            this.textbox_position10 = new System.Windows.Forms.TextBox();
            this.textbox_dmx9 = new System.Windows.Forms.TextBox();
            this.textbox_position9 = new System.Windows.Forms.TextBox();
            this.textbox_dmx8 = new System.Windows.Forms.TextBox();
            this.textbox_position8 = new System.Windows.Forms.TextBox();
            this.textbox_dmx7 = new System.Windows.Forms.TextBox();
            this.textbox_position7 = new System.Windows.Forms.TextBox();
            this.textbox_dmx6 = new System.Windows.Forms.TextBox();
            this.textbox_position6 = new System.Windows.Forms.TextBox();
            this.textbox_dmx5 = new System.Windows.Forms.TextBox();
            this.textbox_position5 = new System.Windows.Forms.TextBox();
            this.textbox_dmx4 = new System.Windows.Forms.TextBox();
            this.textbox_dmx3 = new System.Windows.Forms.TextBox();
            this.textbox_dmx2 = new System.Windows.Forms.TextBox();
            this.textbox_dmx1 = new System.Windows.Forms.TextBox();
            this.textbox_position4 = new System.Windows.Forms.TextBox();
            this.textbox_position1 = new System.Windows.Forms.TextBox();
            this.textbox_position2 = new System.Windows.Forms.TextBox();
            this.textbox_position3 = new System.Windows.Forms.TextBox();
            this.trackBar10 = new System.Windows.Forms.TrackBar();
            this.trackBar12 = new System.Windows.Forms.TrackBar();
            this.trackBar9 = new System.Windows.Forms.TrackBar();
            this.trackBar11 = new System.Windows.Forms.TrackBar();
            this.trackBar8 = new System.Windows.Forms.TrackBar();
            this.trackBar7 = new System.Windows.Forms.TrackBar();
            this.buttonrightcoarse = new System.Windows.Forms.Button();
            this.buttonrightfine = new System.Windows.Forms.Button();
            this.trackBar6 = new System.Windows.Forms.TrackBar();
            this.trackBar5 = new System.Windows.Forms.TrackBar();
            this.button_leftfine = new System.Windows.Forms.Button();
            this.button_leftcoarse = new System.Windows.Forms.Button();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.trackBar2 = new System.Windows.Forms.TrackBar();
            this.trackBar4 = new System.Windows.Forms.TrackBar();
            this.trackBar3 = new System.Windows.Forms.TrackBar();
            this.buttonpage1 = new System.Windows.Forms.Button();
            this.buttonpage2 = new System.Windows.Forms.Button();
            this.buttonpage3 = new System.Windows.Forms.Button();
            this.buttonpage5 = new System.Windows.Forms.Button();
            this.buttonpage4 = new System.Windows.Forms.Button();
            this.buttonrecord = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.button_restore = new System.Windows.Forms.Button();
            this.button_zerofaders = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.checkBox9 = new System.Windows.Forms.CheckBox();
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.checkBox11 = new System.Windows.Forms.CheckBox();
            this.checkBox12 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar3)).BeginInit();
            this.SuspendLayout();
            // 
            // button_flash9
            // 
            this.button_flash9.Location = new System.Drawing.Point(532, 299);
            this.button_flash9.Name = "button_flash9";
            this.button_flash9.Size = new System.Drawing.Size(45, 23);
            this.button_flash9.TabIndex = 107;
            this.button_flash9.Text = "Flash";
            this.button_flash9.UseVisualStyleBackColor = true;
            this.button_flash9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_flash9_MouseDown);
            this.button_flash9.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_flash9_MouseUp);
            // 
            // button_flash10
            // 
            this.button_flash10.Location = new System.Drawing.Point(583, 299);
            this.button_flash10.Name = "button_flash10";
            this.button_flash10.Size = new System.Drawing.Size(45, 23);
            this.button_flash10.TabIndex = 106;
            this.button_flash10.Text = "Flash";
            this.button_flash10.UseVisualStyleBackColor = true;
            this.button_flash10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_flash10_MouseDown);
            this.button_flash10.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_flash10_MouseUp);
            // 
            // button_flash11
            // 
            this.button_flash11.Location = new System.Drawing.Point(634, 299);
            this.button_flash11.Name = "button_flash11";
            this.button_flash11.Size = new System.Drawing.Size(45, 23);
            this.button_flash11.TabIndex = 105;
            this.button_flash11.Text = "Flash";
            this.button_flash11.UseVisualStyleBackColor = true;
            this.button_flash11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_flash11_MouseDown);
            this.button_flash11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_flash11_MouseUp);
            // 
            // button_flash12
            // 
            this.button_flash12.Location = new System.Drawing.Point(685, 299);
            this.button_flash12.Name = "button_flash12";
            this.button_flash12.Size = new System.Drawing.Size(45, 23);
            this.button_flash12.TabIndex = 104;
            this.button_flash12.Text = "Flash";
            this.button_flash12.UseVisualStyleBackColor = true;
            this.button_flash12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_flash12_MouseDown);
            this.button_flash12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_flash12_MouseUp);
            // 
            // button_flash5
            // 
            this.button_flash5.Location = new System.Drawing.Point(328, 299);
            this.button_flash5.Name = "button_flash5";
            this.button_flash5.Size = new System.Drawing.Size(45, 23);
            this.button_flash5.TabIndex = 103;
            this.button_flash5.Text = "Flash";
            this.button_flash5.UseVisualStyleBackColor = true;
            this.button_flash5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_flash5_MouseDown);
            this.button_flash5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_flash5_MouseUp);
            // 
            // button_flash6
            // 
            this.button_flash6.Location = new System.Drawing.Point(379, 299);
            this.button_flash6.Name = "button_flash6";
            this.button_flash6.Size = new System.Drawing.Size(45, 23);
            this.button_flash6.TabIndex = 102;
            this.button_flash6.Text = "Flash";
            this.button_flash6.UseVisualStyleBackColor = true;
            this.button_flash6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_flash6_MouseDown);
            this.button_flash6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_flash6_MouseUp);
            // 
            // button_flash7
            // 
            this.button_flash7.Location = new System.Drawing.Point(430, 299);
            this.button_flash7.Name = "button_flash7";
            this.button_flash7.Size = new System.Drawing.Size(45, 23);
            this.button_flash7.TabIndex = 101;
            this.button_flash7.Text = "Flash";
            this.button_flash7.UseVisualStyleBackColor = true;
            this.button_flash7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_flash7_MouseDown);
            this.button_flash7.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_flash7_MouseUp);
            // 
            // button_flash8
            // 
            this.button_flash8.Location = new System.Drawing.Point(481, 299);
            this.button_flash8.Name = "button_flash8";
            this.button_flash8.Size = new System.Drawing.Size(45, 23);
            this.button_flash8.TabIndex = 100;
            this.button_flash8.Text = "Flash";
            this.button_flash8.UseVisualStyleBackColor = true;
            this.button_flash8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_flash8_MouseDown);
            this.button_flash8.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_flash8_MouseUp);
            // 
            // button_flash3
            // 
            this.button_flash3.Location = new System.Drawing.Point(226, 299);
            this.button_flash3.Name = "button_flash3";
            this.button_flash3.Size = new System.Drawing.Size(45, 23);
            this.button_flash3.TabIndex = 99;
            this.button_flash3.Text = "Flash";
            this.button_flash3.UseVisualStyleBackColor = true;
            this.button_flash3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_flash3_MouseDown);
            this.button_flash3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_flash3_MouseUp);
            // 
            // button_flash4
            // 
            this.button_flash4.Location = new System.Drawing.Point(277, 299);
            this.button_flash4.Name = "button_flash4";
            this.button_flash4.Size = new System.Drawing.Size(45, 23);
            this.button_flash4.TabIndex = 98;
            this.button_flash4.Text = "Flash";
            this.button_flash4.UseVisualStyleBackColor = true;
            this.button_flash4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_flash4_MouseDown);
            this.button_flash4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_flash4_MouseUp);
            // 
            // button_flash2
            // 
            this.button_flash2.Location = new System.Drawing.Point(175, 299);
            this.button_flash2.Name = "button_flash2";
            this.button_flash2.Size = new System.Drawing.Size(45, 23);
            this.button_flash2.TabIndex = 97;
            this.button_flash2.Text = "Flash";
            this.button_flash2.UseVisualStyleBackColor = true;
            this.button_flash2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_flash2_MouseDown);
            this.button_flash2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_flash2_MouseUp);
            // 
            // button_flash1
            // 
            this.button_flash1.Location = new System.Drawing.Point(124, 299);
            this.button_flash1.Name = "button_flash1";
            this.button_flash1.Size = new System.Drawing.Size(45, 23);
            this.button_flash1.TabIndex = 96;
            this.button_flash1.Text = "Flash";
            this.button_flash1.UseVisualStyleBackColor = true;
            this.button_flash1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_flash1_MouseDown);
            this.button_flash1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_flash1_MouseUp);
            // 
            // textbox_dmx12
            // 
            this.textbox_dmx12.Location = new System.Drawing.Point(685, 16);
            this.textbox_dmx12.Name = "textbox_dmx12";
            this.textbox_dmx12.Size = new System.Drawing.Size(45, 20);
            this.textbox_dmx12.TabIndex = 95;
            this.textbox_dmx12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textbox_position12
            // 
            this.textbox_position12.Location = new System.Drawing.Point(685, 273);
            this.textbox_position12.Name = "textbox_position12";
            this.textbox_position12.Size = new System.Drawing.Size(45, 20);
            this.textbox_position12.TabIndex = 94;
            this.textbox_position12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textbox_dmx11
            // 
            this.textbox_dmx11.Location = new System.Drawing.Point(634, 16);
            this.textbox_dmx11.Name = "textbox_dmx11";
            this.textbox_dmx11.Size = new System.Drawing.Size(45, 20);
            this.textbox_dmx11.TabIndex = 92;
            this.textbox_dmx11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textbox_position11
            // 
            this.textbox_position11.Location = new System.Drawing.Point(634, 273);
            this.textbox_position11.Name = "textbox_position11";
            this.textbox_position11.Size = new System.Drawing.Size(45, 20);
            this.textbox_position11.TabIndex = 91;
            this.textbox_position11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textbox_dmx10
            // 
            this.textbox_dmx10.Location = new System.Drawing.Point(583, 16);
            this.textbox_dmx10.Name = "textbox_dmx10";
            this.textbox_dmx10.Size = new System.Drawing.Size(45, 20);
            this.textbox_dmx10.TabIndex = 89;
            this.textbox_dmx10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textbox_position10
            // 
            this.textbox_position10.Location = new System.Drawing.Point(583, 273);
            this.textbox_position10.Name = "textbox_position10";
            this.textbox_position10.Size = new System.Drawing.Size(45, 20);
            this.textbox_position10.TabIndex = 88;
            this.textbox_position10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textbox_dmx9
            // 
            this.textbox_dmx9.Location = new System.Drawing.Point(532, 16);
            this.textbox_dmx9.Name = "textbox_dmx9";
            this.textbox_dmx9.Size = new System.Drawing.Size(45, 20);
            this.textbox_dmx9.TabIndex = 86;
            this.textbox_dmx9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textbox_position9
            // 
            this.textbox_position9.Location = new System.Drawing.Point(532, 273);
            this.textbox_position9.Name = "textbox_position9";
            this.textbox_position9.Size = new System.Drawing.Size(45, 20);
            this.textbox_position9.TabIndex = 85;
            this.textbox_position9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textbox_dmx8
            // 
            this.textbox_dmx8.Location = new System.Drawing.Point(481, 16);
            this.textbox_dmx8.Name = "textbox_dmx8";
            this.textbox_dmx8.Size = new System.Drawing.Size(45, 20);
            this.textbox_dmx8.TabIndex = 83;
            this.textbox_dmx8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textbox_position8
            // 
            this.textbox_position8.Location = new System.Drawing.Point(481, 273);
            this.textbox_position8.Name = "textbox_position8";
            this.textbox_position8.Size = new System.Drawing.Size(45, 20);
            this.textbox_position8.TabIndex = 82;
            this.textbox_position8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textbox_dmx7
            // 
            this.textbox_dmx7.Location = new System.Drawing.Point(430, 16);
            this.textbox_dmx7.Name = "textbox_dmx7";
            this.textbox_dmx7.Size = new System.Drawing.Size(45, 20);
            this.textbox_dmx7.TabIndex = 80;
            this.textbox_dmx7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textbox_position7
            // 
            this.textbox_position7.Location = new System.Drawing.Point(430, 273);
            this.textbox_position7.Name = "textbox_position7";
            this.textbox_position7.Size = new System.Drawing.Size(45, 20);
            this.textbox_position7.TabIndex = 79;
            this.textbox_position7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textbox_dmx6
            // 
            this.textbox_dmx6.Location = new System.Drawing.Point(379, 16);
            this.textbox_dmx6.Name = "textbox_dmx6";
            this.textbox_dmx6.Size = new System.Drawing.Size(45, 20);
            this.textbox_dmx6.TabIndex = 73;
            this.textbox_dmx6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textbox_position6
            // 
            this.textbox_position6.Location = new System.Drawing.Point(379, 273);
            this.textbox_position6.Name = "textbox_position6";
            this.textbox_position6.Size = new System.Drawing.Size(45, 20);
            this.textbox_position6.TabIndex = 72;
            this.textbox_position6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textbox_dmx5
            // 
            this.textbox_dmx5.Location = new System.Drawing.Point(328, 16);
            this.textbox_dmx5.Name = "textbox_dmx5";
            this.textbox_dmx5.Size = new System.Drawing.Size(45, 20);
            this.textbox_dmx5.TabIndex = 70;
            this.textbox_dmx5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textbox_position5
            // 
            this.textbox_position5.Location = new System.Drawing.Point(328, 273);
            this.textbox_position5.Name = "textbox_position5";
            this.textbox_position5.Size = new System.Drawing.Size(45, 20);
            this.textbox_position5.TabIndex = 69;
            this.textbox_position5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textbox_dmx4
            // 
            this.textbox_dmx4.Location = new System.Drawing.Point(277, 16);
            this.textbox_dmx4.Name = "textbox_dmx4";
            this.textbox_dmx4.Size = new System.Drawing.Size(45, 20);
            this.textbox_dmx4.TabIndex = 67;
            this.textbox_dmx4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textbox_dmx3
            // 
            this.textbox_dmx3.Location = new System.Drawing.Point(226, 17);
            this.textbox_dmx3.Name = "textbox_dmx3";
            this.textbox_dmx3.Size = new System.Drawing.Size(45, 20);
            this.textbox_dmx3.TabIndex = 66;
            this.textbox_dmx3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textbox_dmx2
            // 
            this.textbox_dmx2.Location = new System.Drawing.Point(175, 17);
            this.textbox_dmx2.Name = "textbox_dmx2";
            this.textbox_dmx2.Size = new System.Drawing.Size(45, 20);
            this.textbox_dmx2.TabIndex = 65;
            this.textbox_dmx2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textbox_dmx1
            // 
            this.textbox_dmx1.Location = new System.Drawing.Point(124, 16);
            this.textbox_dmx1.Name = "textbox_dmx1";
            this.textbox_dmx1.Size = new System.Drawing.Size(45, 20);
            this.textbox_dmx1.TabIndex = 64;
            this.textbox_dmx1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textbox_position4
            // 
            this.textbox_position4.Location = new System.Drawing.Point(277, 273);
            this.textbox_position4.Name = "textbox_position4";
            this.textbox_position4.Size = new System.Drawing.Size(45, 20);
            this.textbox_position4.TabIndex = 61;
            this.textbox_position4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textbox_position1
            // 
            this.textbox_position1.Location = new System.Drawing.Point(124, 273);
            this.textbox_position1.Name = "textbox_position1";
            this.textbox_position1.Size = new System.Drawing.Size(45, 20);
            this.textbox_position1.TabIndex = 56;
            this.textbox_position1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textbox_position2
            // 
            this.textbox_position2.Location = new System.Drawing.Point(175, 273);
            this.textbox_position2.Name = "textbox_position2";
            this.textbox_position2.Size = new System.Drawing.Size(45, 20);
            this.textbox_position2.TabIndex = 57;
            this.textbox_position2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textbox_position3
            // 
            this.textbox_position3.Location = new System.Drawing.Point(226, 273);
            this.textbox_position3.Name = "textbox_position3";
            this.textbox_position3.Size = new System.Drawing.Size(45, 20);
            this.textbox_position3.TabIndex = 59;
            this.textbox_position3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // trackBar10
            // 
            this.trackBar10.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.trackBar10.Location = new System.Drawing.Point(583, 42);
            this.trackBar10.Maximum = 255;
            this.trackBar10.Name = "trackBar10";
            this.trackBar10.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBar10.Size = new System.Drawing.Size(45, 225);
            this.trackBar10.TabIndex = 90;
            this.trackBar10.TickFrequency = 10;
            this.trackBar10.Scroll += new System.EventHandler(this.trackBar10_Scroll);
            // 
            // trackBar12
            // 
            this.trackBar12.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.trackBar12.Location = new System.Drawing.Point(685, 42);
            this.trackBar12.Maximum = 255;
            this.trackBar12.Name = "trackBar12";
            this.trackBar12.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBar12.Size = new System.Drawing.Size(45, 225);
            this.trackBar12.TabIndex = 84;
            this.trackBar12.TickFrequency = 10;
            this.trackBar12.Scroll += new System.EventHandler(this.trackBar12_Scroll);
            // 
            // trackBar9
            // 
            this.trackBar9.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.trackBar9.Location = new System.Drawing.Point(532, 43);
            this.trackBar9.Maximum = 255;
            this.trackBar9.Name = "trackBar9";
            this.trackBar9.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBar9.Size = new System.Drawing.Size(45, 225);
            this.trackBar9.TabIndex = 93;
            this.trackBar9.TickFrequency = 10;
            this.trackBar9.Scroll += new System.EventHandler(this.trackBar9_Scroll);
            // 
            // trackBar11
            // 
            this.trackBar11.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.trackBar11.Location = new System.Drawing.Point(634, 42);
            this.trackBar11.Maximum = 255;
            this.trackBar11.Name = "trackBar11";
            this.trackBar11.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBar11.Size = new System.Drawing.Size(45, 225);
            this.trackBar11.TabIndex = 87;
            this.trackBar11.TickFrequency = 10;
            this.trackBar11.Scroll += new System.EventHandler(this.trackBar11_Scroll);
            // 
            // trackBar8
            // 
            this.trackBar8.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.trackBar8.Location = new System.Drawing.Point(481, 43);
            this.trackBar8.Maximum = 255;
            this.trackBar8.Name = "trackBar8";
            this.trackBar8.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBar8.Size = new System.Drawing.Size(45, 225);
            this.trackBar8.TabIndex = 81;
            this.trackBar8.TickFrequency = 10;
            this.trackBar8.Scroll += new System.EventHandler(this.trackBar8_Scroll);
            // 
            // trackBar7
            // 
            this.trackBar7.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.trackBar7.Location = new System.Drawing.Point(430, 42);
            this.trackBar7.Maximum = 255;
            this.trackBar7.Name = "trackBar7";
            this.trackBar7.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBar7.Size = new System.Drawing.Size(45, 225);
            this.trackBar7.TabIndex = 78;
            this.trackBar7.TickFrequency = 10;
            this.trackBar7.Scroll += new System.EventHandler(this.trackBar7_Scroll);
            // 
            // buttonrightcoarse
            // 
            this.buttonrightcoarse.Location = new System.Drawing.Point(761, 14);
            this.buttonrightcoarse.Name = "buttonrightcoarse";
            this.buttonrightcoarse.Size = new System.Drawing.Size(28, 23);
            this.buttonrightcoarse.TabIndex = 75;
            this.buttonrightcoarse.Text = ">>";
            this.buttonrightcoarse.UseVisualStyleBackColor = true;
            this.buttonrightcoarse.Click += new System.EventHandler(this.buttonrightcoarse_Click);
            // 
            // buttonrightfine
            // 
            this.buttonrightfine.Location = new System.Drawing.Point(736, 14);
            this.buttonrightfine.Name = "buttonrightfine";
            this.buttonrightfine.Size = new System.Drawing.Size(19, 23);
            this.buttonrightfine.TabIndex = 74;
            this.buttonrightfine.Text = ">";
            this.buttonrightfine.UseVisualStyleBackColor = true;
            this.buttonrightfine.Click += new System.EventHandler(this.buttonrightfine_Click);
            // 
            // trackBar6
            // 
            this.trackBar6.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.trackBar6.Location = new System.Drawing.Point(379, 42);
            this.trackBar6.Maximum = 255;
            this.trackBar6.Name = "trackBar6";
            this.trackBar6.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBar6.Size = new System.Drawing.Size(45, 225);
            this.trackBar6.TabIndex = 71;
            this.trackBar6.TickFrequency = 10;
            this.trackBar6.Scroll += new System.EventHandler(this.trackBar6_Scroll);
            // 
            // trackBar5
            // 
            this.trackBar5.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.trackBar5.Location = new System.Drawing.Point(328, 42);
            this.trackBar5.Maximum = 255;
            this.trackBar5.Name = "trackBar5";
            this.trackBar5.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBar5.Size = new System.Drawing.Size(45, 225);
            this.trackBar5.TabIndex = 68;
            this.trackBar5.TickFrequency = 10;
            this.trackBar5.Scroll += new System.EventHandler(this.trackBar5_Scroll);
            // 
            // button_leftfine
            // 
            this.button_leftfine.Location = new System.Drawing.Point(98, 15);
            this.button_leftfine.Name = "button_leftfine";
            this.button_leftfine.Size = new System.Drawing.Size(19, 23);
            this.button_leftfine.TabIndex = 63;
            this.button_leftfine.Text = "<";
            this.button_leftfine.UseVisualStyleBackColor = true;
            this.button_leftfine.Click += new System.EventHandler(this.button_leftfine_Click);
            // 
            // button_leftcoarse
            // 
            this.button_leftcoarse.Location = new System.Drawing.Point(67, 15);
            this.button_leftcoarse.Name = "button_leftcoarse";
            this.button_leftcoarse.Size = new System.Drawing.Size(28, 23);
            this.button_leftcoarse.TabIndex = 62;
            this.button_leftcoarse.Text = "<<";
            this.button_leftcoarse.UseVisualStyleBackColor = true;
            this.button_leftcoarse.Click += new System.EventHandler(this.button_leftcoarse_Click);
            // 
            // trackBar1
            // 
            this.trackBar1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.trackBar1.Location = new System.Drawing.Point(124, 42);
            this.trackBar1.Maximum = 255;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBar1.Size = new System.Drawing.Size(45, 225);
            this.trackBar1.TabIndex = 54;
            this.trackBar1.TickFrequency = 10;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            // 
            // trackBar2
            // 
            this.trackBar2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.trackBar2.Location = new System.Drawing.Point(175, 42);
            this.trackBar2.Maximum = 255;
            this.trackBar2.Name = "trackBar2";
            this.trackBar2.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBar2.Size = new System.Drawing.Size(45, 225);
            this.trackBar2.TabIndex = 55;
            this.trackBar2.TickFrequency = 10;
            this.trackBar2.Scroll += new System.EventHandler(this.trackBar2_Scroll);
            // 
            // trackBar4
            // 
            this.trackBar4.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.trackBar4.Location = new System.Drawing.Point(277, 42);
            this.trackBar4.Maximum = 255;
            this.trackBar4.Name = "trackBar4";
            this.trackBar4.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBar4.Size = new System.Drawing.Size(45, 225);
            this.trackBar4.TabIndex = 60;
            this.trackBar4.TickFrequency = 10;
            this.trackBar4.Scroll += new System.EventHandler(this.trackBar4_Scroll);
            // 
            // trackBar3
            // 
            this.trackBar3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.trackBar3.Location = new System.Drawing.Point(226, 42);
            this.trackBar3.Maximum = 255;
            this.trackBar3.Name = "trackBar3";
            this.trackBar3.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBar3.Size = new System.Drawing.Size(45, 225);
            this.trackBar3.TabIndex = 58;
            this.trackBar3.TickFrequency = 10;
            this.trackBar3.Scroll += new System.EventHandler(this.trackBar3_Scroll);
            // 
            // buttonpage1
            // 
            this.buttonpage1.Location = new System.Drawing.Point(36, 53);
            this.buttonpage1.Name = "buttonpage1";
            this.buttonpage1.Size = new System.Drawing.Size(59, 23);
            this.buttonpage1.TabIndex = 108;
            this.buttonpage1.Text = "Page 1";
            this.buttonpage1.UseVisualStyleBackColor = true;
            this.buttonpage1.Click += new System.EventHandler(this.buttonpage1_Click);
            // 
            // buttonpage2
            // 
            this.buttonpage2.Location = new System.Drawing.Point(36, 82);
            this.buttonpage2.Name = "buttonpage2";
            this.buttonpage2.Size = new System.Drawing.Size(60, 23);
            this.buttonpage2.TabIndex = 109;
            this.buttonpage2.Text = "Page 2";
            this.buttonpage2.UseVisualStyleBackColor = true;
            this.buttonpage2.Click += new System.EventHandler(this.buttonpage2_Click);
            // 
            // buttonpage3
            // 
            this.buttonpage3.Location = new System.Drawing.Point(36, 111);
            this.buttonpage3.Name = "buttonpage3";
            this.buttonpage3.Size = new System.Drawing.Size(59, 23);
            this.buttonpage3.TabIndex = 110;
            this.buttonpage3.Text = "Page 3";
            this.buttonpage3.UseVisualStyleBackColor = true;
            this.buttonpage3.Click += new System.EventHandler(this.buttonpage3_Click);
            // 
            // buttonpage5
            // 
            this.buttonpage5.Location = new System.Drawing.Point(36, 169);
            this.buttonpage5.Name = "buttonpage5";
            this.buttonpage5.Size = new System.Drawing.Size(59, 23);
            this.buttonpage5.TabIndex = 112;
            this.buttonpage5.Text = "Page 5";
            this.buttonpage5.UseVisualStyleBackColor = true;
            this.buttonpage5.Click += new System.EventHandler(this.buttonpage5_Click);
            // 
            // buttonpage4
            // 
            this.buttonpage4.Location = new System.Drawing.Point(36, 140);
            this.buttonpage4.Name = "buttonpage4";
            this.buttonpage4.Size = new System.Drawing.Size(60, 23);
            this.buttonpage4.TabIndex = 111;
            this.buttonpage4.Text = "Page 4";
            this.buttonpage4.UseVisualStyleBackColor = true;
            this.buttonpage4.Click += new System.EventHandler(this.buttonpage4_Click);
            // 
            // buttonrecord
            // 
            this.buttonrecord.Location = new System.Drawing.Point(36, 210);
            this.buttonrecord.Name = "buttonrecord";
            this.buttonrecord.Size = new System.Drawing.Size(70, 23);
            this.buttonrecord.TabIndex = 113;
            this.buttonrecord.Text = "Record";
            this.buttonrecord.UseVisualStyleBackColor = true;
            this.buttonrecord.Click += new System.EventHandler(this.buttonrecord_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // button_restore
            // 
            this.button_restore.Location = new System.Drawing.Point(36, 239);
            this.button_restore.Name = "button_restore";
            this.button_restore.Size = new System.Drawing.Size(70, 23);
            this.button_restore.TabIndex = 114;
            this.button_restore.Text = "Restore";
            this.button_restore.UseVisualStyleBackColor = true;
            this.button_restore.Click += new System.EventHandler(this.button_restore_Click);
            // 
            // button_zerofaders
            // 
            this.button_zerofaders.Location = new System.Drawing.Point(36, 268);
            this.button_zerofaders.Name = "button_zerofaders";
            this.button_zerofaders.Size = new System.Drawing.Size(70, 23);
            this.button_zerofaders.TabIndex = 115;
            this.button_zerofaders.Text = "Zero faders";
            this.button_zerofaders.UseVisualStyleBackColor = true;
            this.button_zerofaders.Click += new System.EventHandler(this.button_zerofaders_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(137, 328);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(15, 14);
            this.checkBox1.TabIndex = 116;
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(189, 328);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(15, 14);
            this.checkBox2.TabIndex = 117;
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(240, 328);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(15, 14);
            this.checkBox3.TabIndex = 118;
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new System.Drawing.Point(291, 328);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(15, 14);
            this.checkBox4.TabIndex = 119;
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox4_CheckedChanged);
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Location = new System.Drawing.Point(341, 328);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(15, 14);
            this.checkBox5.TabIndex = 120;
            this.checkBox5.UseVisualStyleBackColor = true;
            this.checkBox5.CheckedChanged += new System.EventHandler(this.checkBox5_CheckedChanged);
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.Location = new System.Drawing.Point(392, 328);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(15, 14);
            this.checkBox6.TabIndex = 121;
            this.checkBox6.UseVisualStyleBackColor = true;
            this.checkBox6.CheckedChanged += new System.EventHandler(this.checkBox6_CheckedChanged);
            // 
            // checkBox7
            // 
            this.checkBox7.AutoSize = true;
            this.checkBox7.Location = new System.Drawing.Point(444, 328);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(15, 14);
            this.checkBox7.TabIndex = 122;
            this.checkBox7.UseVisualStyleBackColor = true;
            this.checkBox7.CheckedChanged += new System.EventHandler(this.checkBox7_CheckedChanged);
            // 
            // checkBox8
            // 
            this.checkBox8.AutoSize = true;
            this.checkBox8.Location = new System.Drawing.Point(494, 328);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Size = new System.Drawing.Size(15, 14);
            this.checkBox8.TabIndex = 123;
            this.checkBox8.UseVisualStyleBackColor = true;
            this.checkBox8.CheckedChanged += new System.EventHandler(this.checkBox8_CheckedChanged);
            // 
            // checkBox9
            // 
            this.checkBox9.AutoSize = true;
            this.checkBox9.Location = new System.Drawing.Point(545, 328);
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.Size = new System.Drawing.Size(15, 14);
            this.checkBox9.TabIndex = 124;
            this.checkBox9.UseVisualStyleBackColor = true;
            this.checkBox9.CheckedChanged += new System.EventHandler(this.checkBox9_CheckedChanged);
            // 
            // checkBox10
            // 
            this.checkBox10.AutoSize = true;
            this.checkBox10.Location = new System.Drawing.Point(597, 328);
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.Size = new System.Drawing.Size(15, 14);
            this.checkBox10.TabIndex = 125;
            this.checkBox10.UseVisualStyleBackColor = true;
            this.checkBox10.CheckedChanged += new System.EventHandler(this.checkBox10_CheckedChanged);
            // 
            // checkBox11
            // 
            this.checkBox11.AutoSize = true;
            this.checkBox11.Location = new System.Drawing.Point(648, 328);
            this.checkBox11.Name = "checkBox11";
            this.checkBox11.Size = new System.Drawing.Size(15, 14);
            this.checkBox11.TabIndex = 126;
            this.checkBox11.UseVisualStyleBackColor = true;
            this.checkBox11.CheckedChanged += new System.EventHandler(this.checkBox11_CheckedChanged);
            // 
            // checkBox12
            // 
            this.checkBox12.AutoSize = true;
            this.checkBox12.Location = new System.Drawing.Point(699, 328);
            this.checkBox12.Name = "checkBox12";
            this.checkBox12.Size = new System.Drawing.Size(15, 14);
            this.checkBox12.TabIndex = 127;
            this.checkBox12.UseVisualStyleBackColor = true;
            this.checkBox12.CheckedChanged += new System.EventHandler(this.checkBox12_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(33, 328);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 128;
            this.label1.Text = "No fade on slot";
            // 
            // form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(796, 352);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.checkBox12);
            this.Controls.Add(this.checkBox11);
            this.Controls.Add(this.checkBox10);
            this.Controls.Add(this.checkBox9);
            this.Controls.Add(this.checkBox8);
            this.Controls.Add(this.checkBox7);
            this.Controls.Add(this.checkBox6);
            this.Controls.Add(this.checkBox5);
            this.Controls.Add(this.checkBox4);
            this.Controls.Add(this.checkBox3);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.button_zerofaders);
            this.Controls.Add(this.button_restore);
            this.Controls.Add(this.buttonrecord);
            this.Controls.Add(this.buttonpage5);
            this.Controls.Add(this.buttonpage4);
            this.Controls.Add(this.buttonpage3);
            this.Controls.Add(this.buttonpage2);
            this.Controls.Add(this.buttonpage1);
            this.Controls.Add(this.button_flash9);
            this.Controls.Add(this.button_flash10);
            this.Controls.Add(this.button_flash11);
            this.Controls.Add(this.button_flash12);
            this.Controls.Add(this.button_flash5);
            this.Controls.Add(this.button_flash6);
            this.Controls.Add(this.button_flash7);
            this.Controls.Add(this.button_flash8);
            this.Controls.Add(this.button_flash3);
            this.Controls.Add(this.button_flash4);
            this.Controls.Add(this.button_flash2);
            this.Controls.Add(this.button_flash1);
            this.Controls.Add(this.textbox_dmx12);
            this.Controls.Add(this.textbox_position12);
            this.Controls.Add(this.textbox_dmx11);
            this.Controls.Add(this.textbox_position11);
            this.Controls.Add(this.textbox_dmx10);
            this.Controls.Add(this.textbox_position10);
            this.Controls.Add(this.textbox_dmx9);
            this.Controls.Add(this.textbox_position9);
            this.Controls.Add(this.textbox_dmx8);
            this.Controls.Add(this.textbox_position8);
            this.Controls.Add(this.textbox_dmx7);
            this.Controls.Add(this.textbox_position7);
            this.Controls.Add(this.textbox_dmx6);
            this.Controls.Add(this.textbox_position6);
            this.Controls.Add(this.textbox_dmx5);
            this.Controls.Add(this.textbox_position5);
            this.Controls.Add(this.textbox_dmx4);
            this.Controls.Add(this.textbox_dmx3);
            this.Controls.Add(this.textbox_dmx2);
            this.Controls.Add(this.textbox_dmx1);
            this.Controls.Add(this.textbox_position4);
            this.Controls.Add(this.textbox_position1);
            this.Controls.Add(this.textbox_position2);
            this.Controls.Add(this.textbox_position3);
            this.Controls.Add(this.trackBar10);
            this.Controls.Add(this.trackBar12);
            this.Controls.Add(this.trackBar9);
            this.Controls.Add(this.trackBar11);
            this.Controls.Add(this.trackBar8);
            this.Controls.Add(this.trackBar7);
            this.Controls.Add(this.buttonrightcoarse);
            this.Controls.Add(this.buttonrightfine);
            this.Controls.Add(this.trackBar6);
            this.Controls.Add(this.trackBar5);
            this.Controls.Add(this.button_leftfine);
            this.Controls.Add(this.button_leftcoarse);
            this.Controls.Add(this.trackBar1);
            this.Controls.Add(this.trackBar2);
            this.Controls.Add(this.trackBar4);
            this.Controls.Add(this.trackBar3);
            this.Name = "form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.form1_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button_flash9;
        private System.Windows.Forms.Button button_flash10;
        private System.Windows.Forms.Button button_flash11;
        private System.Windows.Forms.Button button_flash12;
        private System.Windows.Forms.Button button_flash5;
        private System.Windows.Forms.Button button_flash6;
        private System.Windows.Forms.Button button_flash7;
        private System.Windows.Forms.Button button_flash8;
        private System.Windows.Forms.Button button_flash3;
        private System.Windows.Forms.Button button_flash4;
        private System.Windows.Forms.Button button_flash2;
        private System.Windows.Forms.Button button_flash1;
        private System.Windows.Forms.TextBox textbox_dmx12;
        private System.Windows.Forms.TextBox textbox_position12;
        private System.Windows.Forms.TextBox textbox_dmx11;
        private System.Windows.Forms.TextBox textbox_position11;
        private System.Windows.Forms.TextBox textbox_dmx10;
        private System.Windows.Forms.TextBox textbox_position10;
        private System.Windows.Forms.TextBox textbox_dmx9;
        private System.Windows.Forms.TextBox textbox_position9;
        private System.Windows.Forms.TextBox textbox_dmx8;
        private System.Windows.Forms.TextBox textbox_position8;
        private System.Windows.Forms.TextBox textbox_dmx7;
        private System.Windows.Forms.TextBox textbox_position7;
        private System.Windows.Forms.TextBox textbox_dmx6;
        private System.Windows.Forms.TextBox textbox_position6;
        private System.Windows.Forms.TextBox textbox_dmx5;
        private System.Windows.Forms.TextBox textbox_position5;
        private System.Windows.Forms.TextBox textbox_dmx4;
        private System.Windows.Forms.TextBox textbox_dmx3;
        private System.Windows.Forms.TextBox textbox_dmx2;
        private System.Windows.Forms.TextBox textbox_dmx1;
        private System.Windows.Forms.TextBox textbox_position4;
        private System.Windows.Forms.TextBox textbox_position1;
        private System.Windows.Forms.TextBox textbox_position2;
        private System.Windows.Forms.TextBox textbox_position3;
        private System.Windows.Forms.TrackBar trackBar10;
        private System.Windows.Forms.TrackBar trackBar12;
        private System.Windows.Forms.TrackBar trackBar9;
        private System.Windows.Forms.TrackBar trackBar11;
        private System.Windows.Forms.TrackBar trackBar8;
        private System.Windows.Forms.TrackBar trackBar7;
        private System.Windows.Forms.Button buttonrightcoarse;
        private System.Windows.Forms.Button buttonrightfine;
        private System.Windows.Forms.TrackBar trackBar6;
        private System.Windows.Forms.TrackBar trackBar5;
        private System.Windows.Forms.Button button_leftfine;
        private System.Windows.Forms.Button button_leftcoarse;
        private System.Windows.Forms.TrackBar trackBar2;
        private System.Windows.Forms.TrackBar trackBar4;
        private System.Windows.Forms.TrackBar trackBar3;
        private System.Windows.Forms.Button buttonpage1;
        private System.Windows.Forms.Button buttonpage2;
        private System.Windows.Forms.Button buttonpage3;
        private System.Windows.Forms.Button buttonpage5;
        private System.Windows.Forms.Button buttonpage4;
        private System.Windows.Forms.Button buttonrecord;
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button button_restore;
        private System.Windows.Forms.Button button_zerofaders;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.CheckBox checkBox8;
        private System.Windows.Forms.CheckBox checkBox9;
        private System.Windows.Forms.CheckBox checkBox10;
        private System.Windows.Forms.CheckBox checkBox11;
        private System.Windows.Forms.CheckBox checkBox12;
        private System.Windows.Forms.Label label1;
    }
}
