using ValriMex.NET.Controls;

namespace syrira {
    partial class ConfigForm {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigForm));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.ctLabel3 = new ValriMex.NET.Controls.CtLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.customMode = new System.Windows.Forms.Panel();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.ctLabel15 = new ValriMex.NET.Controls.CtLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.ctButton4 = new ValriMex.NET.Controls.CtButton();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.ctLabel2 = new ValriMex.NET.Controls.CtLabel();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton9 = new System.Windows.Forms.RadioButton();
            this.label8 = new System.Windows.Forms.Label();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.ctLabel1 = new ValriMex.NET.Controls.CtLabel();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.ctTrackBar5 = new ValriMex.NET.Controls.CtTrackBar();
            this.ctTrackBar6 = new ValriMex.NET.Controls.CtTrackBar();
            this.ctLabel8 = new ValriMex.NET.Controls.CtLabel();
            this.ctTrackBar7 = new ValriMex.NET.Controls.CtTrackBar();
            this.ctLabel9 = new ValriMex.NET.Controls.CtLabel();
            this.ctTrackBar4 = new ValriMex.NET.Controls.CtTrackBar();
            this.ctTrackBar3 = new ValriMex.NET.Controls.CtTrackBar();
            this.ctLabel7 = new ValriMex.NET.Controls.CtLabel();
            this.ctTrackBar2 = new ValriMex.NET.Controls.CtTrackBar();
            this.ctLabel6 = new ValriMex.NET.Controls.CtLabel();
            this.ctLabel5 = new ValriMex.NET.Controls.CtLabel();
            this.ctTrackBar1 = new ValriMex.NET.Controls.CtTrackBar();
            this.ctLabel4 = new ValriMex.NET.Controls.CtLabel();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.label16 = new System.Windows.Forms.Label();
            this.radioButton13 = new System.Windows.Forms.RadioButton();
            this.radioButton12 = new System.Windows.Forms.RadioButton();
            this.radioButton11 = new System.Windows.Forms.RadioButton();
            this.radioButton10 = new System.Windows.Forms.RadioButton();
            this.label15 = new System.Windows.Forms.Label();
            this.ctLabel12 = new ValriMex.NET.Controls.CtLabel();
            this.ctLabel11 = new ValriMex.NET.Controls.CtLabel();
            this.ctTrackBar8 = new ValriMex.NET.Controls.CtTrackBar();
            this.ctLabel10 = new ValriMex.NET.Controls.CtLabel();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.ctButton1 = new ValriMex.NET.Controls.CtButton();
            this.label25 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.ctLabel14 = new ValriMex.NET.Controls.CtLabel();
            this.ctLabel13 = new ValriMex.NET.Controls.CtLabel();
            this.ctButton3 = new ValriMex.NET.Controls.CtButton();
            this.ctButton2 = new ValriMex.NET.Controls.CtButton();
            this.apply = new ValriMex.NET.Controls.CtButton();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.customMode.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Location = new System.Drawing.Point(9, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(289, 387);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.checkBox7);
            this.tabPage1.Controls.Add(this.checkBox6);
            this.tabPage1.Controls.Add(this.checkBox2);
            this.tabPage1.Controls.Add(this.ctLabel3);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(41)))), ((int)(((byte)(53)))));
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(281, 361);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "常规";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 261);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 9;
            this.label3.Text = "mini面板";
            // 
            // checkBox7
            // 
            this.checkBox7.AutoSize = true;
            this.checkBox7.Checked = true;
            this.checkBox7.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox7.Location = new System.Drawing.Point(14, 329);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(252, 16);
            this.checkBox7.TabIndex = 8;
            this.checkBox7.Text = "不在任务栏显示图标(新设置下次启动生效)";
            this.checkBox7.UseVisualStyleBackColor = true;
            this.checkBox7.CheckedChanged += new System.EventHandler(this.SettingChanged);
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.Location = new System.Drawing.Point(14, 307);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(120, 16);
            this.checkBox6.TabIndex = 7;
            this.checkBox6.Text = "关闭气泡操作提示";
            this.checkBox6.UseVisualStyleBackColor = true;
            this.checkBox6.CheckedChanged += new System.EventHandler(this.SettingChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Checked = true;
            this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox2.Location = new System.Drawing.Point(14, 287);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(168, 16);
            this.checkBox2.TabIndex = 6;
            this.checkBox2.Text = "总是在显示在其他窗口前面";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.SettingChanged);
            // 
            // ctLabel3
            // 
            this.ctLabel3.BackColor = System.Drawing.Color.White;
            this.ctLabel3.BackFillColor = System.Drawing.Color.Transparent;
            this.ctLabel3.BorderColor = System.Drawing.Color.DarkGray;
            this.ctLabel3.BorderWidth = 1;
            this.ctLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(41)))), ((int)(((byte)(53)))));
            this.ctLabel3.GraphicQuality = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.ctLabel3.Image = null;
            this.ctLabel3.Image2 = null;
            this.ctLabel3.Image2Location = new System.Drawing.Point(0, 0);
            this.ctLabel3.ImageLocation = new System.Drawing.Point(0, 0);
            this.ctLabel3.IsShadowAble = false;
            this.ctLabel3.Location = new System.Drawing.Point(3, 264);
            this.ctLabel3.Name = "ctLabel3";
            this.ctLabel3.RoundCornerRadius = 4;
            this.ctLabel3.Size = new System.Drawing.Size(275, 92);
            this.ctLabel3.TabIndex = 3;
            this.ctLabel3.TextHorizonAlign = System.Drawing.StringAlignment.Center;
            this.ctLabel3.TextQuality = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.ctLabel3.TextString = "";
            this.ctLabel3.TextVerizonAlign = System.Drawing.StringAlignment.Center;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.customMode);
            this.panel1.Controls.Add(this.radioButton4);
            this.panel1.Controls.Add(this.radioButton9);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.radioButton3);
            this.panel1.Controls.Add(this.radioButton2);
            this.panel1.Controls.Add(this.radioButton1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.ctLabel1);
            this.panel1.Location = new System.Drawing.Point(0, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(280, 258);
            this.panel1.TabIndex = 2;
            // 
            // customMode
            // 
            this.customMode.BackColor = System.Drawing.Color.White;
            this.customMode.Controls.Add(this.label27);
            this.customMode.Controls.Add(this.label26);
            this.customMode.Controls.Add(this.textBox10);
            this.customMode.Controls.Add(this.ctLabel15);
            this.customMode.Controls.Add(this.label2);
            this.customMode.Controls.Add(this.ctButton4);
            this.customMode.Controls.Add(this.textBox1);
            this.customMode.Controls.Add(this.ctLabel2);
            this.customMode.Location = new System.Drawing.Point(6, 187);
            this.customMode.Name = "customMode";
            this.customMode.Size = new System.Drawing.Size(266, 58);
            this.customMode.TabIndex = 11;
            this.customMode.Visible = false;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(217, 33);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(53, 12);
            this.label27.TabIndex = 16;
            this.label27.Text = "（可选）";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(28, 33);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(53, 12);
            this.label26.TabIndex = 15;
            this.label26.Text = "运行参数";
            // 
            // textBox10
            // 
            this.textBox10.BackColor = System.Drawing.Color.White;
            this.textBox10.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox10.Location = new System.Drawing.Point(85, 32);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(126, 14);
            this.textBox10.TabIndex = 14;
            this.textBox10.TextChanged += new System.EventHandler(this.SettingChanged);
            // 
            // ctLabel15
            // 
            this.ctLabel15.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctLabel15.BackFillColor = System.Drawing.Color.White;
            this.ctLabel15.BorderColor = System.Drawing.Color.Silver;
            this.ctLabel15.BorderWidth = 1;
            this.ctLabel15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(41)))), ((int)(((byte)(53)))));
            this.ctLabel15.GraphicQuality = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.ctLabel15.Image = null;
            this.ctLabel15.Image2 = null;
            this.ctLabel15.Image2Location = new System.Drawing.Point(0, 0);
            this.ctLabel15.ImageLocation = new System.Drawing.Point(0, 0);
            this.ctLabel15.IsShadowAble = false;
            this.ctLabel15.Location = new System.Drawing.Point(80, 27);
            this.ctLabel15.Name = "ctLabel15";
            this.ctLabel15.RoundCornerRadius = 3;
            this.ctLabel15.Size = new System.Drawing.Size(137, 24);
            this.ctLabel15.TabIndex = 13;
            this.ctLabel15.TextHorizonAlign = System.Drawing.StringAlignment.Center;
            this.ctLabel15.TextQuality = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.ctLabel15.TextString = "";
            this.ctLabel15.TextVerizonAlign = System.Drawing.StringAlignment.Center;
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.Gray;
            this.label2.Location = new System.Drawing.Point(30, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(232, 27);
            this.label2.TabIndex = 12;
            this.label2.Text = "点击“浏览”按钮选择一个本地可执行文件，当然你也可以输入一个网址。";
            // 
            // ctButton4
            // 
            this.ctButton4.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.ctButton4.BackColor = System.Drawing.Color.Transparent;
            this.ctButton4.BackFillColor = System.Drawing.Color.White;
            this.ctButton4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ctButton4.BackLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.ctButton4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(133)))), ((int)(((byte)(138)))));
            this.ctButton4.BorderLightColor = System.Drawing.Color.Gold;
            this.ctButton4.BorderWidth = 1;
            this.ctButton4.CausesValidation = false;
            this.ctButton4.DisabledIconImage = null;
            this.ctButton4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(41)))), ((int)(((byte)(53)))));
            this.ctButton4.GraphicQuality = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.ctButton4.HoverIconImage = null;
            this.ctButton4.IconImage = new System.Drawing.Image[] {
        null,
        null,
        null,
        null};
            this.ctButton4.IconImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ctButton4.IconState = ValriMex.NET.Controls.ShortcutIcon.IconStates.Normal;
            this.ctButton4.Image = null;
            this.ctButton4.ImageOffsetX = 4;
            this.ctButton4.Location = new System.Drawing.Point(218, 2);
            this.ctButton4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctButton4.Name = "ctButton4";
            this.ctButton4.NameId = "ValriMex";
            this.ctButton4.NormalIconImage = null;
            this.ctButton4.PushIconImage = null;
            this.ctButton4.RoundCornerRadius = 2;
            this.ctButton4.ShadowAlpha = 40;
            this.ctButton4.Size = new System.Drawing.Size(44, 23);
            this.ctButton4.TabIndex = 12;
            this.ctButton4.TextHorizonAlign = System.Drawing.StringAlignment.Center;
            this.ctButton4.TextQuality = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.ctButton4.TextString = "浏览";
            this.ctButton4.TextVerizonAlign = System.Drawing.StringAlignment.Center;
            this.ctButton4.Click += new System.EventHandler(this.ctButton4_Click);
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.White;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Location = new System.Drawing.Point(36, 7);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(175, 14);
            this.textBox1.TabIndex = 11;
            this.textBox1.Text = "http://www.musicplayer.example/";
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // ctLabel2
            // 
            this.ctLabel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctLabel2.BackFillColor = System.Drawing.Color.White;
            this.ctLabel2.BorderColor = System.Drawing.Color.Silver;
            this.ctLabel2.BorderWidth = 1;
            this.ctLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(41)))), ((int)(((byte)(53)))));
            this.ctLabel2.GraphicQuality = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.ctLabel2.Image = null;
            this.ctLabel2.Image2 = null;
            this.ctLabel2.Image2Location = new System.Drawing.Point(0, 0);
            this.ctLabel2.ImageLocation = new System.Drawing.Point(0, 0);
            this.ctLabel2.IsShadowAble = false;
            this.ctLabel2.Location = new System.Drawing.Point(31, 2);
            this.ctLabel2.Name = "ctLabel2";
            this.ctLabel2.RoundCornerRadius = 3;
            this.ctLabel2.Size = new System.Drawing.Size(186, 24);
            this.ctLabel2.TabIndex = 0;
            this.ctLabel2.TextHorizonAlign = System.Drawing.StringAlignment.Center;
            this.ctLabel2.TextQuality = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.ctLabel2.TextString = "";
            this.ctLabel2.TextVerizonAlign = System.Drawing.StringAlignment.Center;
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.BackColor = System.Drawing.Color.White;
            this.radioButton4.Location = new System.Drawing.Point(23, 171);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(161, 16);
            this.radioButton4.TabIndex = 10;
            this.radioButton4.Text = "启动指定的本地或web程序";
            this.radioButton4.UseVisualStyleBackColor = false;
            this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
            // 
            // radioButton9
            // 
            this.radioButton9.AutoSize = true;
            this.radioButton9.BackColor = System.Drawing.Color.White;
            this.radioButton9.Location = new System.Drawing.Point(23, 149);
            this.radioButton9.Name = "radioButton9";
            this.radioButton9.Size = new System.Drawing.Size(119, 16);
            this.radioButton9.TabIndex = 9;
            this.radioButton9.Text = "手动，什么也不做";
            this.radioButton9.UseVisualStyleBackColor = false;
            this.radioButton9.CheckedChanged += new System.EventHandler(this.SettingChanged);
            // 
            // label8
            // 
            this.label8.AutoEllipsis = true;
            this.label8.BackColor = System.Drawing.Color.White;
            this.label8.ForeColor = System.Drawing.Color.Gray;
            this.label8.Location = new System.Drawing.Point(19, 23);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(253, 38);
            this.label8.TabIndex = 8;
            this.label8.Text = "亦歌mini可以和任意客户端配合来使用，你可以选择一种模式让mini在启动时也启动你的亦歌客户端";
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.BackColor = System.Drawing.Color.White;
            this.radioButton3.Location = new System.Drawing.Point(23, 127);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(143, 16);
            this.radioButton3.TabIndex = 7;
            this.radioButton3.Text = "总是从浏览器启动亦歌";
            this.radioButton3.UseVisualStyleBackColor = false;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.SettingChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.BackColor = System.Drawing.Color.White;
            this.radioButton2.Checked = true;
            this.radioButton2.Location = new System.Drawing.Point(23, 105);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(119, 16);
            this.radioButton2.TabIndex = 6;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "总是启动桌面亦歌";
            this.radioButton2.UseVisualStyleBackColor = false;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.SettingChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.BackColor = System.Drawing.Color.White;
            this.radioButton1.Location = new System.Drawing.Point(23, 69);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(225, 34);
            this.radioButton1.TabIndex = 5;
            this.radioButton1.Text = "自动侦测，如果没有已经打开的亦歌客户端，则启动桌面亦歌";
            this.radioButton1.UseVisualStyleBackColor = false;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.SettingChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "客户端";
            // 
            // ctLabel1
            // 
            this.ctLabel1.BackColor = System.Drawing.Color.White;
            this.ctLabel1.BackFillColor = System.Drawing.Color.Transparent;
            this.ctLabel1.BorderColor = System.Drawing.Color.DarkGray;
            this.ctLabel1.BorderWidth = 1;
            this.ctLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(41)))), ((int)(((byte)(53)))));
            this.ctLabel1.GraphicQuality = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.ctLabel1.Image = null;
            this.ctLabel1.Image2 = null;
            this.ctLabel1.Image2Location = new System.Drawing.Point(0, 0);
            this.ctLabel1.ImageLocation = new System.Drawing.Point(0, 0);
            this.ctLabel1.IsShadowAble = false;
            this.ctLabel1.Location = new System.Drawing.Point(3, 6);
            this.ctLabel1.Name = "ctLabel1";
            this.ctLabel1.RoundCornerRadius = 4;
            this.ctLabel1.Size = new System.Drawing.Size(275, 245);
            this.ctLabel1.TabIndex = 0;
            this.ctLabel1.TextHorizonAlign = System.Drawing.StringAlignment.Center;
            this.ctLabel1.TextQuality = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.ctLabel1.TextString = "";
            this.ctLabel1.TextVerizonAlign = System.Drawing.StringAlignment.Center;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.label13);
            this.tabPage2.Controls.Add(this.label14);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.checkBox1);
            this.tabPage2.Controls.Add(this.ctTrackBar5);
            this.tabPage2.Controls.Add(this.ctTrackBar6);
            this.tabPage2.Controls.Add(this.ctLabel8);
            this.tabPage2.Controls.Add(this.ctTrackBar7);
            this.tabPage2.Controls.Add(this.ctLabel9);
            this.tabPage2.Controls.Add(this.ctTrackBar4);
            this.tabPage2.Controls.Add(this.ctTrackBar3);
            this.tabPage2.Controls.Add(this.ctLabel7);
            this.tabPage2.Controls.Add(this.ctTrackBar2);
            this.tabPage2.Controls.Add(this.ctLabel6);
            this.tabPage2.Controls.Add(this.ctLabel5);
            this.tabPage2.Controls.Add(this.ctTrackBar1);
            this.tabPage2.Controls.Add(this.ctLabel4);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(281, 361);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "颜色外观";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(84, 276);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 12);
            this.label10.TabIndex = 28;
            this.label10.Text = "亮度";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(84, 253);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 12);
            this.label11.TabIndex = 26;
            this.label11.Text = "浓度";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(84, 230);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(29, 12);
            this.label12.TabIndex = 24;
            this.label12.Text = "颜色";
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.White;
            this.label13.Location = new System.Drawing.Point(21, 235);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 50);
            this.label13.TabIndex = 23;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(13, 213);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 20;
            this.label14.Text = "文字颜色";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(86, 179);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 12);
            this.label9.TabIndex = 18;
            this.label9.Text = "亮度";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(86, 156);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 16;
            this.label7.Text = "浓度";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(86, 133);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 14;
            this.label6.Text = "颜色";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.PaleGreen;
            this.label5.Location = new System.Drawing.Point(23, 138);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 50);
            this.label5.TabIndex = 13;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 116);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "背景色";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(23, 78);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(168, 16);
            this.checkBox1.TabIndex = 6;
            this.checkBox1.Text = "从亦歌播放器读取颜色主题";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // ctTrackBar5
            // 
            this.ctTrackBar5.BackColor = System.Drawing.Color.White;
            this.ctTrackBar5.BarColorBrush = null;
            this.ctTrackBar5.BarFillColor = System.Drawing.Color.White;
            this.ctTrackBar5.BarImage = ((System.Drawing.Bitmap)(resources.GetObject("ctTrackBar5.BarImage")));
            this.ctTrackBar5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(79)))), ((int)(((byte)(90)))));
            this.ctTrackBar5.DefaultValue = 0;
            this.ctTrackBar5.DftValue = 0;
            this.ctTrackBar5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(41)))), ((int)(((byte)(53)))));
            this.ctTrackBar5.IsBubbleAble = false;
            this.ctTrackBar5.IsMidPointAble = false;
            this.ctTrackBar5.IsTextAble = false;
            this.ctTrackBar5.IsTextShadowAble = true;
            this.ctTrackBar5.IsValueInputAble = false;
            this.ctTrackBar5.Location = new System.Drawing.Point(116, 275);
            this.ctTrackBar5.MaxValue = 255;
            this.ctTrackBar5.MidpointValue = 1;
            this.ctTrackBar5.MinimumSize = new System.Drawing.Size(60, 15);
            this.ctTrackBar5.MinValue = 0;
            this.ctTrackBar5.Mode = ValriMex.NET.Controls.CtTrackBar.RangeModes.NormalColor;
            this.ctTrackBar5.Name = "ctTrackBar5";
            this.ctTrackBar5.Size = new System.Drawing.Size(146, 15);
            this.ctTrackBar5.TabIndex = 27;
            this.ctTrackBar5.TextPosition = new System.Drawing.Point(4, 3);
            this.ctTrackBar5.TextString = "";
            this.ctTrackBar5.TrackbarArea = new System.Drawing.Rectangle(5, 5, 136, 2);
            this.ctTrackBar5.Value = 100;
            this.ctTrackBar5.OnValueChange += new System.EventHandler(this.ctTrackBar7_OnValueChange);
            // 
            // ctTrackBar6
            // 
            this.ctTrackBar6.BackColor = System.Drawing.Color.White;
            this.ctTrackBar6.BarColorBrush = null;
            this.ctTrackBar6.BarFillColor = System.Drawing.Color.DarkGray;
            this.ctTrackBar6.BarImage = ((System.Drawing.Bitmap)(resources.GetObject("ctTrackBar6.BarImage")));
            this.ctTrackBar6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(79)))), ((int)(((byte)(90)))));
            this.ctTrackBar6.DefaultValue = 0;
            this.ctTrackBar6.DftValue = 0;
            this.ctTrackBar6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(41)))), ((int)(((byte)(53)))));
            this.ctTrackBar6.IsBubbleAble = false;
            this.ctTrackBar6.IsMidPointAble = false;
            this.ctTrackBar6.IsTextAble = false;
            this.ctTrackBar6.IsTextShadowAble = true;
            this.ctTrackBar6.IsValueInputAble = false;
            this.ctTrackBar6.Location = new System.Drawing.Point(116, 252);
            this.ctTrackBar6.MaxValue = 255;
            this.ctTrackBar6.MidpointValue = 1;
            this.ctTrackBar6.MinimumSize = new System.Drawing.Size(60, 15);
            this.ctTrackBar6.MinValue = 0;
            this.ctTrackBar6.Mode = ValriMex.NET.Controls.CtTrackBar.RangeModes.NormalColor;
            this.ctTrackBar6.Name = "ctTrackBar6";
            this.ctTrackBar6.Size = new System.Drawing.Size(146, 15);
            this.ctTrackBar6.TabIndex = 25;
            this.ctTrackBar6.TextPosition = new System.Drawing.Point(4, 3);
            this.ctTrackBar6.TextString = "";
            this.ctTrackBar6.TrackbarArea = new System.Drawing.Rectangle(5, 5, 136, 2);
            this.ctTrackBar6.Value = 100;
            this.ctTrackBar6.OnValueChange += new System.EventHandler(this.ctTrackBar7_OnValueChange);
            // 
            // ctLabel8
            // 
            this.ctLabel8.BackColor = System.Drawing.Color.Transparent;
            this.ctLabel8.BackFillColor = System.Drawing.Color.White;
            this.ctLabel8.BorderColor = System.Drawing.Color.DarkGray;
            this.ctLabel8.BorderWidth = 1;
            this.ctLabel8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(41)))), ((int)(((byte)(53)))));
            this.ctLabel8.GraphicQuality = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.ctLabel8.Image = null;
            this.ctLabel8.Image2 = null;
            this.ctLabel8.Image2Location = new System.Drawing.Point(0, 0);
            this.ctLabel8.ImageLocation = new System.Drawing.Point(0, 0);
            this.ctLabel8.IsShadowAble = false;
            this.ctLabel8.Location = new System.Drawing.Point(18, 232);
            this.ctLabel8.Name = "ctLabel8";
            this.ctLabel8.RoundCornerRadius = 1;
            this.ctLabel8.Size = new System.Drawing.Size(59, 56);
            this.ctLabel8.TabIndex = 22;
            this.ctLabel8.TextHorizonAlign = System.Drawing.StringAlignment.Center;
            this.ctLabel8.TextQuality = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.ctLabel8.TextString = "";
            this.ctLabel8.TextVerizonAlign = System.Drawing.StringAlignment.Center;
            // 
            // ctTrackBar7
            // 
            this.ctTrackBar7.BackColor = System.Drawing.Color.White;
            this.ctTrackBar7.BarColorBrush = null;
            this.ctTrackBar7.BarFillColor = System.Drawing.Color.White;
            this.ctTrackBar7.BarImage = ((System.Drawing.Bitmap)(resources.GetObject("ctTrackBar7.BarImage")));
            this.ctTrackBar7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(79)))), ((int)(((byte)(90)))));
            this.ctTrackBar7.DefaultValue = 0;
            this.ctTrackBar7.DftValue = 0;
            this.ctTrackBar7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(41)))), ((int)(((byte)(53)))));
            this.ctTrackBar7.IsBubbleAble = false;
            this.ctTrackBar7.IsMidPointAble = false;
            this.ctTrackBar7.IsTextAble = false;
            this.ctTrackBar7.IsTextShadowAble = true;
            this.ctTrackBar7.IsValueInputAble = false;
            this.ctTrackBar7.Location = new System.Drawing.Point(116, 229);
            this.ctTrackBar7.MaxValue = 255;
            this.ctTrackBar7.MidpointValue = 1;
            this.ctTrackBar7.MinimumSize = new System.Drawing.Size(60, 15);
            this.ctTrackBar7.MinValue = 0;
            this.ctTrackBar7.Mode = ValriMex.NET.Controls.CtTrackBar.RangeModes.NormalColor;
            this.ctTrackBar7.Name = "ctTrackBar7";
            this.ctTrackBar7.Size = new System.Drawing.Size(146, 15);
            this.ctTrackBar7.TabIndex = 21;
            this.ctTrackBar7.TextPosition = new System.Drawing.Point(4, 3);
            this.ctTrackBar7.TextString = "";
            this.ctTrackBar7.TrackbarArea = new System.Drawing.Rectangle(5, 5, 136, 2);
            this.ctTrackBar7.Value = 100;
            this.ctTrackBar7.OnValueChange += new System.EventHandler(this.ctTrackBar7_OnValueChange);
            // 
            // ctLabel9
            // 
            this.ctLabel9.BackColor = System.Drawing.Color.Transparent;
            this.ctLabel9.BackFillColor = System.Drawing.Color.Transparent;
            this.ctLabel9.BorderColor = System.Drawing.Color.DarkGray;
            this.ctLabel9.BorderWidth = 1;
            this.ctLabel9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(41)))), ((int)(((byte)(53)))));
            this.ctLabel9.GraphicQuality = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.ctLabel9.Image = null;
            this.ctLabel9.Image2 = null;
            this.ctLabel9.Image2Location = new System.Drawing.Point(0, 0);
            this.ctLabel9.ImageLocation = new System.Drawing.Point(0, 0);
            this.ctLabel9.IsShadowAble = false;
            this.ctLabel9.Location = new System.Drawing.Point(4, 216);
            this.ctLabel9.Name = "ctLabel9";
            this.ctLabel9.RoundCornerRadius = 4;
            this.ctLabel9.Size = new System.Drawing.Size(274, 88);
            this.ctLabel9.TabIndex = 19;
            this.ctLabel9.TextHorizonAlign = System.Drawing.StringAlignment.Center;
            this.ctLabel9.TextQuality = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.ctLabel9.TextString = "";
            this.ctLabel9.TextVerizonAlign = System.Drawing.StringAlignment.Center;
            // 
            // ctTrackBar4
            // 
            this.ctTrackBar4.BackColor = System.Drawing.Color.White;
            this.ctTrackBar4.BarColorBrush = null;
            this.ctTrackBar4.BarFillColor = System.Drawing.Color.White;
            this.ctTrackBar4.BarImage = ((System.Drawing.Bitmap)(resources.GetObject("ctTrackBar4.BarImage")));
            this.ctTrackBar4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(79)))), ((int)(((byte)(90)))));
            this.ctTrackBar4.DefaultValue = 0;
            this.ctTrackBar4.DftValue = 0;
            this.ctTrackBar4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(41)))), ((int)(((byte)(53)))));
            this.ctTrackBar4.IsBubbleAble = false;
            this.ctTrackBar4.IsMidPointAble = false;
            this.ctTrackBar4.IsTextAble = false;
            this.ctTrackBar4.IsTextShadowAble = true;
            this.ctTrackBar4.IsValueInputAble = false;
            this.ctTrackBar4.Location = new System.Drawing.Point(118, 178);
            this.ctTrackBar4.MaxValue = 255;
            this.ctTrackBar4.MidpointValue = 1;
            this.ctTrackBar4.MinimumSize = new System.Drawing.Size(60, 15);
            this.ctTrackBar4.MinValue = 0;
            this.ctTrackBar4.Mode = ValriMex.NET.Controls.CtTrackBar.RangeModes.NormalColor;
            this.ctTrackBar4.Name = "ctTrackBar4";
            this.ctTrackBar4.Size = new System.Drawing.Size(146, 15);
            this.ctTrackBar4.TabIndex = 17;
            this.ctTrackBar4.TextPosition = new System.Drawing.Point(4, 3);
            this.ctTrackBar4.TextString = "";
            this.ctTrackBar4.TrackbarArea = new System.Drawing.Rectangle(5, 5, 136, 2);
            this.ctTrackBar4.Value = 100;
            this.ctTrackBar4.OnValueChange += new System.EventHandler(this.ctTrackBar2_OnValueChange);
            // 
            // ctTrackBar3
            // 
            this.ctTrackBar3.BackColor = System.Drawing.Color.White;
            this.ctTrackBar3.BarColorBrush = null;
            this.ctTrackBar3.BarFillColor = System.Drawing.Color.DarkGray;
            this.ctTrackBar3.BarImage = ((System.Drawing.Bitmap)(resources.GetObject("ctTrackBar3.BarImage")));
            this.ctTrackBar3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(79)))), ((int)(((byte)(90)))));
            this.ctTrackBar3.DefaultValue = 0;
            this.ctTrackBar3.DftValue = 0;
            this.ctTrackBar3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(41)))), ((int)(((byte)(53)))));
            this.ctTrackBar3.IsBubbleAble = false;
            this.ctTrackBar3.IsMidPointAble = false;
            this.ctTrackBar3.IsTextAble = false;
            this.ctTrackBar3.IsTextShadowAble = true;
            this.ctTrackBar3.IsValueInputAble = false;
            this.ctTrackBar3.Location = new System.Drawing.Point(118, 155);
            this.ctTrackBar3.MaxValue = 255;
            this.ctTrackBar3.MidpointValue = 1;
            this.ctTrackBar3.MinimumSize = new System.Drawing.Size(60, 15);
            this.ctTrackBar3.MinValue = 0;
            this.ctTrackBar3.Mode = ValriMex.NET.Controls.CtTrackBar.RangeModes.NormalColor;
            this.ctTrackBar3.Name = "ctTrackBar3";
            this.ctTrackBar3.Size = new System.Drawing.Size(146, 15);
            this.ctTrackBar3.TabIndex = 15;
            this.ctTrackBar3.TextPosition = new System.Drawing.Point(4, 3);
            this.ctTrackBar3.TextString = "";
            this.ctTrackBar3.TrackbarArea = new System.Drawing.Rectangle(5, 5, 136, 2);
            this.ctTrackBar3.Value = 100;
            this.ctTrackBar3.OnValueChange += new System.EventHandler(this.ctTrackBar2_OnValueChange);
            // 
            // ctLabel7
            // 
            this.ctLabel7.BackColor = System.Drawing.Color.Transparent;
            this.ctLabel7.BackFillColor = System.Drawing.Color.White;
            this.ctLabel7.BorderColor = System.Drawing.Color.DarkGray;
            this.ctLabel7.BorderWidth = 1;
            this.ctLabel7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(41)))), ((int)(((byte)(53)))));
            this.ctLabel7.GraphicQuality = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.ctLabel7.Image = null;
            this.ctLabel7.Image2 = null;
            this.ctLabel7.Image2Location = new System.Drawing.Point(0, 0);
            this.ctLabel7.ImageLocation = new System.Drawing.Point(0, 0);
            this.ctLabel7.IsShadowAble = false;
            this.ctLabel7.Location = new System.Drawing.Point(20, 135);
            this.ctLabel7.Name = "ctLabel7";
            this.ctLabel7.RoundCornerRadius = 1;
            this.ctLabel7.Size = new System.Drawing.Size(59, 56);
            this.ctLabel7.TabIndex = 12;
            this.ctLabel7.TextHorizonAlign = System.Drawing.StringAlignment.Center;
            this.ctLabel7.TextQuality = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.ctLabel7.TextString = "";
            this.ctLabel7.TextVerizonAlign = System.Drawing.StringAlignment.Center;
            // 
            // ctTrackBar2
            // 
            this.ctTrackBar2.BackColor = System.Drawing.Color.White;
            this.ctTrackBar2.BarColorBrush = null;
            this.ctTrackBar2.BarFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ctTrackBar2.BarImage = ((System.Drawing.Bitmap)(resources.GetObject("ctTrackBar2.BarImage")));
            this.ctTrackBar2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(79)))), ((int)(((byte)(90)))));
            this.ctTrackBar2.DefaultValue = 0;
            this.ctTrackBar2.DftValue = 0;
            this.ctTrackBar2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(41)))), ((int)(((byte)(53)))));
            this.ctTrackBar2.IsBubbleAble = false;
            this.ctTrackBar2.IsMidPointAble = false;
            this.ctTrackBar2.IsTextAble = false;
            this.ctTrackBar2.IsTextShadowAble = true;
            this.ctTrackBar2.IsValueInputAble = false;
            this.ctTrackBar2.Location = new System.Drawing.Point(118, 132);
            this.ctTrackBar2.MaxValue = 255;
            this.ctTrackBar2.MidpointValue = 1;
            this.ctTrackBar2.MinimumSize = new System.Drawing.Size(60, 15);
            this.ctTrackBar2.MinValue = 0;
            this.ctTrackBar2.Mode = ValriMex.NET.Controls.CtTrackBar.RangeModes.NormalColor;
            this.ctTrackBar2.Name = "ctTrackBar2";
            this.ctTrackBar2.Size = new System.Drawing.Size(146, 15);
            this.ctTrackBar2.TabIndex = 9;
            this.ctTrackBar2.TextPosition = new System.Drawing.Point(4, 3);
            this.ctTrackBar2.TextString = "";
            this.ctTrackBar2.TrackbarArea = new System.Drawing.Rectangle(5, 5, 136, 2);
            this.ctTrackBar2.Value = 100;
            this.ctTrackBar2.OnValueChange += new System.EventHandler(this.ctTrackBar2_OnValueChange);
            // 
            // ctLabel6
            // 
            this.ctLabel6.BackColor = System.Drawing.Color.Transparent;
            this.ctLabel6.BackFillColor = System.Drawing.Color.Transparent;
            this.ctLabel6.BorderColor = System.Drawing.Color.DarkGray;
            this.ctLabel6.BorderWidth = 1;
            this.ctLabel6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(41)))), ((int)(((byte)(53)))));
            this.ctLabel6.GraphicQuality = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.ctLabel6.Image = null;
            this.ctLabel6.Image2 = null;
            this.ctLabel6.Image2Location = new System.Drawing.Point(0, 0);
            this.ctLabel6.ImageLocation = new System.Drawing.Point(0, 0);
            this.ctLabel6.IsShadowAble = false;
            this.ctLabel6.Location = new System.Drawing.Point(4, 119);
            this.ctLabel6.Name = "ctLabel6";
            this.ctLabel6.RoundCornerRadius = 4;
            this.ctLabel6.Size = new System.Drawing.Size(274, 88);
            this.ctLabel6.TabIndex = 7;
            this.ctLabel6.TextHorizonAlign = System.Drawing.StringAlignment.Center;
            this.ctLabel6.TextQuality = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.ctLabel6.TextString = "";
            this.ctLabel6.TextVerizonAlign = System.Drawing.StringAlignment.Center;
            // 
            // ctLabel5
            // 
            this.ctLabel5.BackColor = System.Drawing.Color.Transparent;
            this.ctLabel5.BackFillColor = System.Drawing.Color.Transparent;
            this.ctLabel5.BorderColor = System.Drawing.Color.DarkGray;
            this.ctLabel5.BorderWidth = 1;
            this.ctLabel5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(41)))), ((int)(((byte)(53)))));
            this.ctLabel5.GraphicQuality = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.ctLabel5.Image = null;
            this.ctLabel5.Image2 = null;
            this.ctLabel5.Image2Location = new System.Drawing.Point(0, 0);
            this.ctLabel5.ImageLocation = new System.Drawing.Point(0, 0);
            this.ctLabel5.IsShadowAble = false;
            this.ctLabel5.Location = new System.Drawing.Point(4, 63);
            this.ctLabel5.Name = "ctLabel5";
            this.ctLabel5.RoundCornerRadius = 4;
            this.ctLabel5.Size = new System.Drawing.Size(274, 45);
            this.ctLabel5.TabIndex = 5;
            this.ctLabel5.TextHorizonAlign = System.Drawing.StringAlignment.Center;
            this.ctLabel5.TextQuality = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.ctLabel5.TextString = "";
            this.ctLabel5.TextVerizonAlign = System.Drawing.StringAlignment.Center;
            // 
            // ctTrackBar1
            // 
            this.ctTrackBar1.BackColor = System.Drawing.Color.White;
            this.ctTrackBar1.BarColorBrush = null;
            this.ctTrackBar1.BarFillColor = System.Drawing.Color.White;
            this.ctTrackBar1.BarImage = ((System.Drawing.Bitmap)(resources.GetObject("ctTrackBar1.BarImage")));
            this.ctTrackBar1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(79)))), ((int)(((byte)(90)))));
            this.ctTrackBar1.DefaultValue = 0;
            this.ctTrackBar1.DftValue = 0;
            this.ctTrackBar1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(41)))), ((int)(((byte)(53)))));
            this.ctTrackBar1.IsBubbleAble = true;
            this.ctTrackBar1.IsMidPointAble = false;
            this.ctTrackBar1.IsTextAble = true;
            this.ctTrackBar1.IsTextShadowAble = true;
            this.ctTrackBar1.IsValueInputAble = true;
            this.ctTrackBar1.Location = new System.Drawing.Point(17, 20);
            this.ctTrackBar1.MaxValue = 255;
            this.ctTrackBar1.MidpointValue = 1;
            this.ctTrackBar1.MinimumSize = new System.Drawing.Size(80, 28);
            this.ctTrackBar1.MinValue = 5;
            this.ctTrackBar1.Mode = ValriMex.NET.Controls.CtTrackBar.RangeModes.Custom;
            this.ctTrackBar1.Name = "ctTrackBar1";
            this.ctTrackBar1.Size = new System.Drawing.Size(247, 28);
            this.ctTrackBar1.TabIndex = 0;
            this.ctTrackBar1.TextPosition = new System.Drawing.Point(4, 3);
            this.ctTrackBar1.TextString = "透明度";
            this.ctTrackBar1.TrackbarArea = new System.Drawing.Rectangle(5, 19, 237, 2);
            this.ctTrackBar1.Value = 100;
            this.ctTrackBar1.OnValueChange += new System.EventHandler(this.ctTrackBar1_OnValueChange);
            // 
            // ctLabel4
            // 
            this.ctLabel4.BackColor = System.Drawing.Color.Transparent;
            this.ctLabel4.BackFillColor = System.Drawing.Color.Transparent;
            this.ctLabel4.BorderColor = System.Drawing.Color.DarkGray;
            this.ctLabel4.BorderWidth = 1;
            this.ctLabel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(41)))), ((int)(((byte)(53)))));
            this.ctLabel4.GraphicQuality = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.ctLabel4.Image = null;
            this.ctLabel4.Image2 = null;
            this.ctLabel4.Image2Location = new System.Drawing.Point(0, 0);
            this.ctLabel4.ImageLocation = new System.Drawing.Point(0, 0);
            this.ctLabel4.IsShadowAble = false;
            this.ctLabel4.Location = new System.Drawing.Point(4, 12);
            this.ctLabel4.Name = "ctLabel4";
            this.ctLabel4.RoundCornerRadius = 4;
            this.ctLabel4.Size = new System.Drawing.Size(274, 45);
            this.ctLabel4.TabIndex = 4;
            this.ctLabel4.TextHorizonAlign = System.Drawing.StringAlignment.Center;
            this.ctLabel4.TextQuality = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.ctLabel4.TextString = "";
            this.ctLabel4.TextVerizonAlign = System.Drawing.StringAlignment.Center;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.White;
            this.tabPage3.Controls.Add(this.checkBox3);
            this.tabPage3.Controls.Add(this.label16);
            this.tabPage3.Controls.Add(this.radioButton13);
            this.tabPage3.Controls.Add(this.radioButton12);
            this.tabPage3.Controls.Add(this.radioButton11);
            this.tabPage3.Controls.Add(this.radioButton10);
            this.tabPage3.Controls.Add(this.label15);
            this.tabPage3.Controls.Add(this.ctLabel12);
            this.tabPage3.Controls.Add(this.ctLabel11);
            this.tabPage3.Controls.Add(this.ctTrackBar8);
            this.tabPage3.Controls.Add(this.ctLabel10);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(281, 361);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "桌面亦歌";
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(20, 198);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(180, 16);
            this.checkBox3.TabIndex = 16;
            this.checkBox3.Text = "当启亦歌mini时隐藏桌面亦歌";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.SettingChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Gray;
            this.label16.Location = new System.Drawing.Point(35, 217);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(185, 12);
            this.label16.TabIndex = 15;
            this.label16.Text = "仅在启动了桌面亦歌的模式下有效";
            // 
            // radioButton13
            // 
            this.radioButton13.AutoSize = true;
            this.radioButton13.Location = new System.Drawing.Point(20, 149);
            this.radioButton13.Name = "radioButton13";
            this.radioButton13.Size = new System.Drawing.Size(137, 16);
            this.radioButton13.TabIndex = 13;
            this.radioButton13.TabStop = true;
            this.radioButton13.Text = "每次询问我,让我选择";
            this.radioButton13.UseVisualStyleBackColor = true;
            this.radioButton13.CheckedChanged += new System.EventHandler(this.SettingChanged);
            // 
            // radioButton12
            // 
            this.radioButton12.AutoSize = true;
            this.radioButton12.Location = new System.Drawing.Point(20, 129);
            this.radioButton12.Name = "radioButton12";
            this.radioButton12.Size = new System.Drawing.Size(71, 16);
            this.radioButton12.TabIndex = 12;
            this.radioButton12.TabStop = true;
            this.radioButton12.Text = "退出程序";
            this.radioButton12.UseVisualStyleBackColor = true;
            this.radioButton12.CheckedChanged += new System.EventHandler(this.SettingChanged);
            // 
            // radioButton11
            // 
            this.radioButton11.AutoSize = true;
            this.radioButton11.Location = new System.Drawing.Point(20, 107);
            this.radioButton11.Name = "radioButton11";
            this.radioButton11.Size = new System.Drawing.Size(95, 16);
            this.radioButton11.TabIndex = 11;
            this.radioButton11.TabStop = true;
            this.radioButton11.Text = "关闭桌面亦歌";
            this.radioButton11.UseVisualStyleBackColor = true;
            this.radioButton11.CheckedChanged += new System.EventHandler(this.SettingChanged);
            // 
            // radioButton10
            // 
            this.radioButton10.AutoSize = true;
            this.radioButton10.Location = new System.Drawing.Point(20, 85);
            this.radioButton10.Name = "radioButton10";
            this.radioButton10.Size = new System.Drawing.Size(47, 16);
            this.radioButton10.TabIndex = 10;
            this.radioButton10.TabStop = true;
            this.radioButton10.Text = "隐藏";
            this.radioButton10.UseVisualStyleBackColor = true;
            this.radioButton10.CheckedChanged += new System.EventHandler(this.SettingChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(14, 62);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(101, 12);
            this.label15.TabIndex = 9;
            this.label15.Text = "当点击关闭按钮时";
            // 
            // ctLabel12
            // 
            this.ctLabel12.BackColor = System.Drawing.Color.Transparent;
            this.ctLabel12.BackFillColor = System.Drawing.Color.Transparent;
            this.ctLabel12.BorderColor = System.Drawing.Color.DarkGray;
            this.ctLabel12.BorderWidth = 1;
            this.ctLabel12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(41)))), ((int)(((byte)(53)))));
            this.ctLabel12.GraphicQuality = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.ctLabel12.Image = null;
            this.ctLabel12.Image2 = null;
            this.ctLabel12.Image2Location = new System.Drawing.Point(0, 0);
            this.ctLabel12.ImageLocation = new System.Drawing.Point(0, 0);
            this.ctLabel12.IsShadowAble = false;
            this.ctLabel12.Location = new System.Drawing.Point(3, 186);
            this.ctLabel12.Name = "ctLabel12";
            this.ctLabel12.RoundCornerRadius = 4;
            this.ctLabel12.Size = new System.Drawing.Size(274, 55);
            this.ctLabel12.TabIndex = 14;
            this.ctLabel12.TextHorizonAlign = System.Drawing.StringAlignment.Center;
            this.ctLabel12.TextQuality = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.ctLabel12.TextString = "";
            this.ctLabel12.TextVerizonAlign = System.Drawing.StringAlignment.Center;
            // 
            // ctLabel11
            // 
            this.ctLabel11.BackColor = System.Drawing.Color.Transparent;
            this.ctLabel11.BackFillColor = System.Drawing.Color.Transparent;
            this.ctLabel11.BorderColor = System.Drawing.Color.DarkGray;
            this.ctLabel11.BorderWidth = 1;
            this.ctLabel11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(41)))), ((int)(((byte)(53)))));
            this.ctLabel11.GraphicQuality = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.ctLabel11.Image = null;
            this.ctLabel11.Image2 = null;
            this.ctLabel11.Image2Location = new System.Drawing.Point(0, 0);
            this.ctLabel11.ImageLocation = new System.Drawing.Point(0, 0);
            this.ctLabel11.IsShadowAble = false;
            this.ctLabel11.Location = new System.Drawing.Point(3, 66);
            this.ctLabel11.Name = "ctLabel11";
            this.ctLabel11.RoundCornerRadius = 4;
            this.ctLabel11.Size = new System.Drawing.Size(274, 108);
            this.ctLabel11.TabIndex = 7;
            this.ctLabel11.TextHorizonAlign = System.Drawing.StringAlignment.Center;
            this.ctLabel11.TextQuality = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.ctLabel11.TextString = "";
            this.ctLabel11.TextVerizonAlign = System.Drawing.StringAlignment.Center;
            // 
            // ctTrackBar8
            // 
            this.ctTrackBar8.BackColor = System.Drawing.Color.White;
            this.ctTrackBar8.BarColorBrush = null;
            this.ctTrackBar8.BarFillColor = System.Drawing.Color.White;
            this.ctTrackBar8.BarImage = ((System.Drawing.Bitmap)(resources.GetObject("ctTrackBar8.BarImage")));
            this.ctTrackBar8.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(79)))), ((int)(((byte)(90)))));
            this.ctTrackBar8.DefaultValue = 0;
            this.ctTrackBar8.DftValue = 0;
            this.ctTrackBar8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(41)))), ((int)(((byte)(53)))));
            this.ctTrackBar8.IsBubbleAble = true;
            this.ctTrackBar8.IsMidPointAble = false;
            this.ctTrackBar8.IsTextAble = true;
            this.ctTrackBar8.IsTextShadowAble = true;
            this.ctTrackBar8.IsValueInputAble = true;
            this.ctTrackBar8.Location = new System.Drawing.Point(16, 20);
            this.ctTrackBar8.MaxValue = 100;
            this.ctTrackBar8.MidpointValue = 1;
            this.ctTrackBar8.MinimumSize = new System.Drawing.Size(80, 28);
            this.ctTrackBar8.MinValue = 10;
            this.ctTrackBar8.Mode = ValriMex.NET.Controls.CtTrackBar.RangeModes.Custom;
            this.ctTrackBar8.Name = "ctTrackBar8";
            this.ctTrackBar8.Size = new System.Drawing.Size(247, 28);
            this.ctTrackBar8.TabIndex = 5;
            this.ctTrackBar8.TextPosition = new System.Drawing.Point(4, 3);
            this.ctTrackBar8.TextString = "透明度";
            this.ctTrackBar8.TrackbarArea = new System.Drawing.Rectangle(5, 19, 237, 2);
            this.ctTrackBar8.Value = 100;
            this.ctTrackBar8.OnValueChange += new System.EventHandler(this.SettingChanged);
            // 
            // ctLabel10
            // 
            this.ctLabel10.BackColor = System.Drawing.Color.Transparent;
            this.ctLabel10.BackFillColor = System.Drawing.Color.Transparent;
            this.ctLabel10.BorderColor = System.Drawing.Color.DarkGray;
            this.ctLabel10.BorderWidth = 1;
            this.ctLabel10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(41)))), ((int)(((byte)(53)))));
            this.ctLabel10.GraphicQuality = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.ctLabel10.Image = null;
            this.ctLabel10.Image2 = null;
            this.ctLabel10.Image2Location = new System.Drawing.Point(0, 0);
            this.ctLabel10.ImageLocation = new System.Drawing.Point(0, 0);
            this.ctLabel10.IsShadowAble = false;
            this.ctLabel10.Location = new System.Drawing.Point(3, 12);
            this.ctLabel10.Name = "ctLabel10";
            this.ctLabel10.RoundCornerRadius = 4;
            this.ctLabel10.Size = new System.Drawing.Size(274, 45);
            this.ctLabel10.TabIndex = 6;
            this.ctLabel10.TextHorizonAlign = System.Drawing.StringAlignment.Center;
            this.ctLabel10.TextQuality = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.ctLabel10.TextString = "";
            this.ctLabel10.TextVerizonAlign = System.Drawing.StringAlignment.Center;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.White;
            this.tabPage4.Controls.Add(this.ctButton1);
            this.tabPage4.Controls.Add(this.label25);
            this.tabPage4.Controls.Add(this.label17);
            this.tabPage4.Controls.Add(this.textBox8);
            this.tabPage4.Controls.Add(this.label18);
            this.tabPage4.Controls.Add(this.textBox7);
            this.tabPage4.Controls.Add(this.label19);
            this.tabPage4.Controls.Add(this.textBox5);
            this.tabPage4.Controls.Add(this.label20);
            this.tabPage4.Controls.Add(this.textBox6);
            this.tabPage4.Controls.Add(this.label21);
            this.tabPage4.Controls.Add(this.textBox4);
            this.tabPage4.Controls.Add(this.label22);
            this.tabPage4.Controls.Add(this.textBox3);
            this.tabPage4.Controls.Add(this.label23);
            this.tabPage4.Controls.Add(this.textBox2);
            this.tabPage4.Controls.Add(this.label24);
            this.tabPage4.Controls.Add(this.textBox9);
            this.tabPage4.Controls.Add(this.checkBox4);
            this.tabPage4.Controls.Add(this.ctLabel14);
            this.tabPage4.Controls.Add(this.ctLabel13);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(281, 361);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "快捷键";
            // 
            // ctButton1
            // 
            this.ctButton1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ctButton1.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.ctButton1.BackColor = System.Drawing.Color.Transparent;
            this.ctButton1.BackFillColor = System.Drawing.Color.White;
            this.ctButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ctButton1.BackLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.ctButton1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(133)))), ((int)(((byte)(138)))));
            this.ctButton1.BorderLightColor = System.Drawing.Color.Gold;
            this.ctButton1.BorderWidth = 1;
            this.ctButton1.CausesValidation = false;
            this.ctButton1.DisabledIconImage = null;
            this.ctButton1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(41)))), ((int)(((byte)(53)))));
            this.ctButton1.GraphicQuality = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.ctButton1.HoverIconImage = null;
            this.ctButton1.IconImage = new System.Drawing.Image[] {
        null,
        null,
        null,
        null};
            this.ctButton1.IconImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ctButton1.IconState = ValriMex.NET.Controls.ShortcutIcon.IconStates.Normal;
            this.ctButton1.Image = null;
            this.ctButton1.ImageOffsetX = 4;
            this.ctButton1.Location = new System.Drawing.Point(33, 323);
            this.ctButton1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctButton1.Name = "ctButton1";
            this.ctButton1.NameId = "ValriMex";
            this.ctButton1.NormalIconImage = null;
            this.ctButton1.PushIconImage = null;
            this.ctButton1.RoundCornerRadius = 4;
            this.ctButton1.ShadowAlpha = 20;
            this.ctButton1.Size = new System.Drawing.Size(78, 21);
            this.ctButton1.TabIndex = 15;
            this.ctButton1.TextHorizonAlign = System.Drawing.StringAlignment.Center;
            this.ctButton1.TextQuality = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.ctButton1.TextString = "恢复默认";
            this.ctButton1.TextVerizonAlign = System.Drawing.StringAlignment.Center;
            this.ctButton1.Click += new System.EventHandler(this.ctButton1_Click);
            // 
            // label25
            // 
            this.label25.ForeColor = System.Drawing.Color.Gray;
            this.label25.Location = new System.Drawing.Point(25, 64);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(238, 41);
            this.label25.TabIndex = 35;
            this.label25.Text = "要更改一个快捷键，请先激活对应的输入框，再按相应组合键。\r\n按退格键(Backspace)则删除一个快捷键。";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 301);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(107, 12);
            this.label17.TabIndex = 34;
            this.label17.Text = "打开/隐藏桌面亦歌";
            // 
            // textBox8
            // 
            this.textBox8.Location = new System.Drawing.Point(131, 296);
            this.textBox8.Name = "textBox8";
            this.textBox8.ReadOnly = true;
            this.textBox8.Size = new System.Drawing.Size(124, 21);
            this.textBox8.TabIndex = 33;
            this.textBox8.Text = "Ctrl+D1";
            this.textBox8.TextChanged += new System.EventHandler(this.SettingChanged);
            this.textBox8.KeyDown += new System.Windows.Forms.KeyEventHandler(this.hotKeyBox_KeyDown);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(36, 274);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(77, 12);
            this.label18.TabIndex = 32;
            this.label18.Text = "收藏当前歌曲";
            // 
            // textBox7
            // 
            this.textBox7.Location = new System.Drawing.Point(131, 269);
            this.textBox7.Name = "textBox7";
            this.textBox7.ReadOnly = true;
            this.textBox7.Size = new System.Drawing.Size(124, 21);
            this.textBox7.TabIndex = 31;
            this.textBox7.Text = "Ctrl+Alt+V";
            this.textBox7.TextChanged += new System.EventHandler(this.SettingChanged);
            this.textBox7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.hotKeyBox_KeyDown);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(30, 247);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(83, 12);
            this.label19.TabIndex = 30;
            this.label19.Text = "静音/打开声音";
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(131, 242);
            this.textBox5.Name = "textBox5";
            this.textBox5.ReadOnly = true;
            this.textBox5.Size = new System.Drawing.Size(124, 21);
            this.textBox5.TabIndex = 29;
            this.textBox5.Text = "Ctrl+Alt+M";
            this.textBox5.TextChanged += new System.EventHandler(this.SettingChanged);
            this.textBox5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.hotKeyBox_KeyDown);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(60, 220);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 12);
            this.label20.TabIndex = 28;
            this.label20.Text = "增大音量";
            // 
            // textBox6
            // 
            this.textBox6.Location = new System.Drawing.Point(131, 215);
            this.textBox6.Name = "textBox6";
            this.textBox6.ReadOnly = true;
            this.textBox6.Size = new System.Drawing.Size(124, 21);
            this.textBox6.TabIndex = 27;
            this.textBox6.Text = "Ctrl+Alt+=";
            this.textBox6.TextChanged += new System.EventHandler(this.SettingChanged);
            this.textBox6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.hotKeyBox_KeyDown);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(60, 193);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(53, 12);
            this.label21.TabIndex = 26;
            this.label21.Text = "减小音量";
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(131, 188);
            this.textBox4.Name = "textBox4";
            this.textBox4.ReadOnly = true;
            this.textBox4.Size = new System.Drawing.Size(124, 21);
            this.textBox4.TabIndex = 25;
            this.textBox4.Text = "Ctrl+Alt+_";
            this.textBox4.TextChanged += new System.EventHandler(this.SettingChanged);
            this.textBox4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.hotKeyBox_KeyDown);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(48, 166);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(65, 12);
            this.label22.TabIndex = 24;
            this.label22.Text = "播放下一首";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(131, 161);
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.Size = new System.Drawing.Size(124, 21);
            this.textBox3.TabIndex = 23;
            this.textBox3.Text = "Ctrl+Alt+N";
            this.textBox3.TextChanged += new System.EventHandler(this.SettingChanged);
            this.textBox3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.hotKeyBox_KeyDown);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(54, 139);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(59, 12);
            this.label23.TabIndex = 22;
            this.label23.Text = "播放/暂停";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(131, 134);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(124, 21);
            this.textBox2.TabIndex = 21;
            this.textBox2.Text = "Ctrl+Alt+P";
            this.textBox2.TextChanged += new System.EventHandler(this.SettingChanged);
            this.textBox2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.hotKeyBox_KeyDown);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(30, 112);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(83, 12);
            this.label24.TabIndex = 20;
            this.label24.Text = "面板显示/隐藏";
            // 
            // textBox9
            // 
            this.textBox9.Location = new System.Drawing.Point(131, 107);
            this.textBox9.Name = "textBox9";
            this.textBox9.ReadOnly = true;
            this.textBox9.Size = new System.Drawing.Size(124, 21);
            this.textBox9.TabIndex = 19;
            this.textBox9.Text = "Ctrl+D0";
            this.textBox9.TextChanged += new System.EventHandler(this.SettingChanged);
            this.textBox9.KeyDown += new System.Windows.Forms.KeyEventHandler(this.hotKeyBox_KeyDown);
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new System.Drawing.Point(23, 21);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(108, 16);
            this.checkBox4.TabIndex = 8;
            this.checkBox4.Text = "启用全局快捷键";
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.CheckStateChanged += new System.EventHandler(this.SettingChanged);
            // 
            // ctLabel14
            // 
            this.ctLabel14.BackColor = System.Drawing.Color.Transparent;
            this.ctLabel14.BackFillColor = System.Drawing.Color.Transparent;
            this.ctLabel14.BorderColor = System.Drawing.Color.DarkGray;
            this.ctLabel14.BorderWidth = 1;
            this.ctLabel14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(41)))), ((int)(((byte)(53)))));
            this.ctLabel14.GraphicQuality = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.ctLabel14.Image = null;
            this.ctLabel14.Image2 = null;
            this.ctLabel14.Image2Location = new System.Drawing.Point(0, 0);
            this.ctLabel14.ImageLocation = new System.Drawing.Point(0, 0);
            this.ctLabel14.IsShadowAble = false;
            this.ctLabel14.Location = new System.Drawing.Point(3, 53);
            this.ctLabel14.Name = "ctLabel14";
            this.ctLabel14.RoundCornerRadius = 4;
            this.ctLabel14.Size = new System.Drawing.Size(274, 302);
            this.ctLabel14.TabIndex = 9;
            this.ctLabel14.TextHorizonAlign = System.Drawing.StringAlignment.Center;
            this.ctLabel14.TextQuality = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.ctLabel14.TextString = "";
            this.ctLabel14.TextVerizonAlign = System.Drawing.StringAlignment.Center;
            // 
            // ctLabel13
            // 
            this.ctLabel13.BackColor = System.Drawing.Color.Transparent;
            this.ctLabel13.BackFillColor = System.Drawing.Color.Transparent;
            this.ctLabel13.BorderColor = System.Drawing.Color.DarkGray;
            this.ctLabel13.BorderWidth = 1;
            this.ctLabel13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(41)))), ((int)(((byte)(53)))));
            this.ctLabel13.GraphicQuality = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.ctLabel13.Image = null;
            this.ctLabel13.Image2 = null;
            this.ctLabel13.Image2Location = new System.Drawing.Point(0, 0);
            this.ctLabel13.ImageLocation = new System.Drawing.Point(0, 0);
            this.ctLabel13.IsShadowAble = false;
            this.ctLabel13.Location = new System.Drawing.Point(4, 8);
            this.ctLabel13.Name = "ctLabel13";
            this.ctLabel13.RoundCornerRadius = 4;
            this.ctLabel13.Size = new System.Drawing.Size(274, 42);
            this.ctLabel13.TabIndex = 7;
            this.ctLabel13.TextHorizonAlign = System.Drawing.StringAlignment.Center;
            this.ctLabel13.TextQuality = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.ctLabel13.TextString = "";
            this.ctLabel13.TextVerizonAlign = System.Drawing.StringAlignment.Center;
            // 
            // ctButton3
            // 
            this.ctButton3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ctButton3.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.ctButton3.BackColor = System.Drawing.Color.Transparent;
            this.ctButton3.BackFillColor = System.Drawing.Color.White;
            this.ctButton3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ctButton3.BackLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ctButton3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(133)))), ((int)(((byte)(138)))));
            this.ctButton3.BorderLightColor = System.Drawing.Color.Gold;
            this.ctButton3.BorderWidth = 1;
            this.ctButton3.CausesValidation = false;
            this.ctButton3.DisabledIconImage = null;
            this.ctButton3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(41)))), ((int)(((byte)(53)))));
            this.ctButton3.GraphicQuality = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.ctButton3.HoverIconImage = null;
            this.ctButton3.IconImage = new System.Drawing.Image[] {
        null,
        null,
        null,
        null};
            this.ctButton3.IconImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ctButton3.IconState = ValriMex.NET.Controls.ShortcutIcon.IconStates.Normal;
            this.ctButton3.Image = global::syrira.Properties.Resources.right_18x18;
            this.ctButton3.ImageOffsetX = 22;
            this.ctButton3.Location = new System.Drawing.Point(197, 408);
            this.ctButton3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctButton3.Name = "ctButton3";
            this.ctButton3.NameId = "ValriMex";
            this.ctButton3.NormalIconImage = null;
            this.ctButton3.PushIconImage = null;
            this.ctButton3.RoundCornerRadius = 4;
            this.ctButton3.ShadowAlpha = 20;
            this.ctButton3.Size = new System.Drawing.Size(98, 35);
            this.ctButton3.TabIndex = 14;
            this.ctButton3.TextHorizonAlign = System.Drawing.StringAlignment.Center;
            this.ctButton3.TextQuality = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.ctButton3.TextString = "确认";
            this.ctButton3.TextVerizonAlign = System.Drawing.StringAlignment.Center;
            this.ctButton3.Click += new System.EventHandler(this.ctButton3_Click);
            // 
            // ctButton2
            // 
            this.ctButton2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ctButton2.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.ctButton2.BackColor = System.Drawing.Color.Transparent;
            this.ctButton2.BackFillColor = System.Drawing.Color.White;
            this.ctButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ctButton2.BackLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.ctButton2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(133)))), ((int)(((byte)(138)))));
            this.ctButton2.BorderLightColor = System.Drawing.Color.Gold;
            this.ctButton2.BorderWidth = 1;
            this.ctButton2.CausesValidation = false;
            this.ctButton2.DisabledIconImage = null;
            this.ctButton2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(41)))), ((int)(((byte)(53)))));
            this.ctButton2.GraphicQuality = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.ctButton2.HoverIconImage = null;
            this.ctButton2.IconImage = new System.Drawing.Image[] {
        null,
        null,
        null,
        null};
            this.ctButton2.IconImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ctButton2.IconState = ValriMex.NET.Controls.ShortcutIcon.IconStates.Normal;
            this.ctButton2.Image = global::syrira.Properties.Resources.wrong_18x18;
            this.ctButton2.ImageOffsetX = 12;
            this.ctButton2.Location = new System.Drawing.Point(118, 408);
            this.ctButton2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctButton2.Name = "ctButton2";
            this.ctButton2.NameId = "ValriMex";
            this.ctButton2.NormalIconImage = null;
            this.ctButton2.PushIconImage = null;
            this.ctButton2.RoundCornerRadius = 4;
            this.ctButton2.ShadowAlpha = 20;
            this.ctButton2.Size = new System.Drawing.Size(73, 35);
            this.ctButton2.TabIndex = 13;
            this.ctButton2.TextHorizonAlign = System.Drawing.StringAlignment.Center;
            this.ctButton2.TextQuality = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.ctButton2.TextString = "取消";
            this.ctButton2.TextVerizonAlign = System.Drawing.StringAlignment.Center;
            this.ctButton2.Click += new System.EventHandler(this.ctButton2_Click);
            // 
            // apply
            // 
            this.apply.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.apply.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.apply.BackColor = System.Drawing.Color.Transparent;
            this.apply.BackFillColor = System.Drawing.Color.White;
            this.apply.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.apply.BackLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.apply.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(133)))), ((int)(((byte)(138)))));
            this.apply.BorderLightColor = System.Drawing.Color.Gold;
            this.apply.BorderWidth = 1;
            this.apply.CausesValidation = false;
            this.apply.DisabledIconImage = null;
            this.apply.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(41)))), ((int)(((byte)(53)))));
            this.apply.GraphicQuality = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.apply.HoverIconImage = null;
            this.apply.IconImage = new System.Drawing.Image[] {
        null,
        null,
        null,
        null};
            this.apply.IconImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.apply.IconState = ValriMex.NET.Controls.ShortcutIcon.IconStates.Disabled;
            this.apply.Image = null;
            this.apply.ImageOffsetX = 4;
            this.apply.Location = new System.Drawing.Point(9, 408);
            this.apply.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.apply.Name = "apply";
            this.apply.NameId = "ValriMex";
            this.apply.NormalIconImage = null;
            this.apply.PushIconImage = null;
            this.apply.RoundCornerRadius = 4;
            this.apply.ShadowAlpha = 20;
            this.apply.Size = new System.Drawing.Size(67, 35);
            this.apply.TabIndex = 12;
            this.apply.TextHorizonAlign = System.Drawing.StringAlignment.Center;
            this.apply.TextQuality = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.apply.TextString = "应用";
            this.apply.TextVerizonAlign = System.Drawing.StringAlignment.Center;
            this.apply.Click += new System.EventHandler(this.apply_Click);
            // 
            // ConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(305, 454);
            this.Controls.Add(this.ctButton3);
            this.Controls.Add(this.ctButton2);
            this.Controls.Add(this.apply);
            this.Controls.Add(this.tabControl1);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(41)))), ((int)(((byte)(53)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选项 - [亦歌mini]";
            this.Load += new System.EventHandler(this.ConfigForm_Load);
            this.Shown += new System.EventHandler(this.ConfigForm_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ConfigForm_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfigForm_FormClosing);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.customMode.ResumeLayout(false);
            this.customMode.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private CtButton apply;
        private CtButton ctButton2;
        private CtButton ctButton3;
        private CtLabel ctLabel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioButton9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.Panel customMode;
        private CtLabel ctLabel2;
        private System.Windows.Forms.Label label2;
        private CtButton ctButton4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.CheckBox checkBox2;
        private CtLabel ctLabel3;
        private CtTrackBar ctTrackBar1;
        private CtLabel ctLabel4;
        private CtLabel ctLabel5;
        private System.Windows.Forms.Label label5;
        private CtLabel ctLabel7;
        private CtTrackBar ctTrackBar2;
        private System.Windows.Forms.Label label4;
        private CtLabel ctLabel6;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label9;
        private CtTrackBar ctTrackBar4;
        private System.Windows.Forms.Label label7;
        private CtTrackBar ctTrackBar3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label10;
        private CtTrackBar ctTrackBar5;
        private System.Windows.Forms.Label label11;
        private CtTrackBar ctTrackBar6;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private CtLabel ctLabel8;
        private CtTrackBar ctTrackBar7;
        private System.Windows.Forms.Label label14;
        private CtLabel ctLabel9;
        private System.Windows.Forms.TabPage tabPage3;
        private CtLabel ctLabel11;
        private CtTrackBar ctTrackBar8;
        private CtLabel ctLabel10;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.Label label16;
        private CtLabel ctLabel12;
        private System.Windows.Forms.RadioButton radioButton13;
        private System.Windows.Forms.RadioButton radioButton12;
        private System.Windows.Forms.RadioButton radioButton11;
        private System.Windows.Forms.RadioButton radioButton10;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox textBox9;
        private CtLabel ctLabel14;
        private System.Windows.Forms.CheckBox checkBox4;
        private CtLabel ctLabel13;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox textBox10;
        private CtLabel ctLabel15;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private CtButton ctButton1;
    }
}
