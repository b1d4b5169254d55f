namespace SeldeRia
{
    partial class MainForm
    {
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox10 = new System.Windows.Forms.ComboBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.button53 = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.comboBox13 = new System.Windows.Forms.ComboBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupBoxNew3 = new SeldeRia.GroupBoxNew();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.newButton1 = new SeldeRia.NewButton();
            this.newButton2 = new SeldeRia.NewButton();
            this.label23 = new System.Windows.Forms.Label();
            this.comboBox12 = new System.Windows.Forms.ComboBox();
            this.checkBoxRdp1Enable = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.panel10 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.textBox14 = new System.Windows.Forms.TextBox();
            this.panel11 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.textBox15 = new System.Windows.Forms.TextBox();
            this.button7 = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.groupBoxNew5 = new SeldeRia.GroupBoxNew();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.textBox18 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.textBox19 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBox20 = new System.Windows.Forms.TextBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.newButton5 = new SeldeRia.NewButton();
            this.newButton6 = new SeldeRia.NewButton();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.button13 = new System.Windows.Forms.Button();
            this.button14 = new System.Windows.Forms.Button();
            this.button15 = new System.Windows.Forms.Button();
            this.button17 = new System.Windows.Forms.Button();
            this.button19 = new System.Windows.Forms.Button();
            this.button20 = new System.Windows.Forms.Button();
            this.button21 = new System.Windows.Forms.Button();
            this.button23 = new System.Windows.Forms.Button();
            this.button24 = new System.Windows.Forms.Button();
            this.button26 = new System.Windows.Forms.Button();
            this.button28 = new System.Windows.Forms.Button();
            this.button29 = new System.Windows.Forms.Button();
            this.button31 = new System.Windows.Forms.Button();
            this.button30 = new System.Windows.Forms.Button();
            this.comboBox7 = new System.Windows.Forms.ComboBox();
            this.comboBox8 = new System.Windows.Forms.ComboBox();
            this.button25 = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel12 = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.button8 = new System.Windows.Forms.Button();
            this.panel13 = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.textBox16 = new System.Windows.Forms.TextBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.textBox17 = new System.Windows.Forms.TextBox();
            this.button16 = new System.Windows.Forms.Button();
            this.button18 = new System.Windows.Forms.Button();
            this.panel16 = new System.Windows.Forms.Panel();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.button22 = new System.Windows.Forms.Button();
            this.panel14 = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.panel15 = new System.Windows.Forms.Panel();
            this.label16 = new System.Windows.Forms.Label();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.button11 = new System.Windows.Forms.Button();
            this.button27 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.button33 = new System.Windows.Forms.Button();
            this.button34 = new System.Windows.Forms.Button();
            this.button32 = new System.Windows.Forms.Button();
            this.button43 = new System.Windows.Forms.Button();
            this.button44 = new System.Windows.Forms.Button();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.dataGridView3 = new System.Windows.Forms.DataGridView();
            this.comboBox11 = new System.Windows.Forms.ComboBox();
            this.button38 = new System.Windows.Forms.Button();
            this.button39 = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.button35 = new System.Windows.Forms.Button();
            this.button36 = new System.Windows.Forms.Button();
            this.button37 = new System.Windows.Forms.Button();
            this.newButton3 = new SeldeRia.NewButton();
            this.newButton4 = new SeldeRia.NewButton();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.tabControl1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBoxNew3.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel5.SuspendLayout();
            this.groupBoxNew5.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel15.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).BeginInit();
            this.tabControl2.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 15);
            this.label3.TabIndex = 0;
            this.label3.Text = "芯片型号";
            this.label3.Visible = false;
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // comboBox10
            // 
            this.comboBox10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox10.Items.AddRange(new object[] {
            "Tigeer",
            "Cheetah",
            "ACH512",
            "ACL16",
            "ACX200T",
            "Spider_v2",
            "Lion"});
            this.comboBox10.Location = new System.Drawing.Point(64, 6);
            this.comboBox10.Name = "comboBox10";
            this.comboBox10.Size = new System.Drawing.Size(90, 20);
            this.comboBox10.TabIndex = 1;
            this.comboBox10.Visible = false;
            this.comboBox10.SelectedIndexChanged += new System.EventHandler(this.comboBox10_SelectedIndexChanged);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new System.Drawing.Point(160, 6);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(70, 20);
            this.comboBox1.TabIndex = 2;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(238, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 15);
            this.label5.TabIndex = 3;
            this.label5.Text = "端口";
            this.label5.Click += new System.EventHandler(this.label5_Click);
            // 
            // comboBox2
            // 
            this.comboBox2.Location = new System.Drawing.Point(270, 6);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(80, 20);
            this.comboBox2.TabIndex = 4;
            this.comboBox2.DropDown += new System.EventHandler(this.comboBox2_DropDown);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(358, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 15);
            this.label6.TabIndex = 5;
            this.label6.Text = "波特率";
            // 
            // comboBox3
            // 
            this.comboBox3.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200",
            "230400",
            "460800",
            "921600"});
            this.comboBox3.Location = new System.Drawing.Point(402, 6);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(80, 20);
            this.comboBox3.TabIndex = 6;
            this.comboBox3.Text = "115200";
            // 
            // button53
            // 
            this.button53.Location = new System.Drawing.Point(505, 5);
            this.button53.Name = "button53";
            this.button53.Size = new System.Drawing.Size(75, 23);
            this.button53.TabIndex = 7;
            this.button53.Text = "连接";
            this.button53.UseVisualStyleBackColor = true;
            this.button53.Click += new System.EventHandler(this.button53_Click);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(8, 37);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 15);
            this.label10.TabIndex = 8;
            this.label10.Text = "帧长";
            // 
            // textBox8
            // 
            this.textBox8.Location = new System.Drawing.Point(64, 34);
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new System.Drawing.Size(60, 21);
            this.textBox8.TabIndex = 9;
            this.textBox8.Text = "250";
            this.textBox8.TextChanged += new System.EventHandler(this.textBox8_TextChanged);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(160, 37);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(29, 15);
            this.label22.TabIndex = 10;
            this.label22.Text = "接口";
            // 
            // comboBox13
            // 
            this.comboBox13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox13.Items.AddRange(new object[] {
            "UART",
            "I2C",
            "SPI"});
            this.comboBox13.Location = new System.Drawing.Point(192, 34);
            this.comboBox13.Name = "comboBox13";
            this.comboBox13.Size = new System.Drawing.Size(70, 20);
            this.comboBox13.TabIndex = 11;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Location = new System.Drawing.Point(4, 62);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(580, 400);
            this.tabControl1.TabIndex = 12;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.groupBoxNew3);
            this.tabPage4.Controls.Add(this.groupBoxNew5);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(572, 374);
            this.tabPage4.TabIndex = 0;
            this.tabPage4.Text = "下载";
            // 
            // groupBoxNew3
            // 
            this.groupBoxNew3.Controls.Add(this.textBox9);
            this.groupBoxNew3.Controls.Add(this.button3);
            this.groupBoxNew3.Controls.Add(this.button4);
            this.groupBoxNew3.Controls.Add(this.button9);
            this.groupBoxNew3.Controls.Add(this.newButton1);
            this.groupBoxNew3.Controls.Add(this.newButton2);
            this.groupBoxNew3.Controls.Add(this.label23);
            this.groupBoxNew3.Controls.Add(this.comboBox12);
            this.groupBoxNew3.Controls.Add(this.checkBoxRdp1Enable);
            this.groupBoxNew3.Controls.Add(this.checkBox2);
            this.groupBoxNew3.Controls.Add(this.radioButton1);
            this.groupBoxNew3.Controls.Add(this.panel10);
            this.groupBoxNew3.Controls.Add(this.panel4);
            this.groupBoxNew3.Controls.Add(this.panel11);
            this.groupBoxNew3.Controls.Add(this.panel5);
            this.groupBoxNew3.Controls.Add(this.button7);
            this.groupBoxNew3.Controls.Add(this.progressBar1);
            this.groupBoxNew3.Location = new System.Drawing.Point(6, 6);
            this.groupBoxNew3.Name = "groupBoxNew3";
            this.groupBoxNew3.Size = new System.Drawing.Size(558, 140);
            this.groupBoxNew3.TabIndex = 0;
            this.groupBoxNew3.Text = "下载";
            // 
            // textBox9
            // 
            this.textBox9.Location = new System.Drawing.Point(10, 20);
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new System.Drawing.Size(380, 21);
            this.textBox9.TabIndex = 0;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(396, 19);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 1;
            this.button3.Text = "打开文件";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(477, 19);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(75, 23);
            this.button4.TabIndex = 2;
            this.button4.Text = "保存文件";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(10, 46);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(75, 23);
            this.button9.TabIndex = 3;
            this.button9.Text = "下载";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // newButton1
            // 
            this.newButton1.IsSendBaud = true;
            this.newButton1.Location = new System.Drawing.Point(91, 46);
            this.newButton1.Name = "newButton1";
            this.newButton1.Size = new System.Drawing.Size(75, 23);
            this.newButton1.TabIndex = 4;
            this.newButton1.Text = "一键下载";
            this.newButton1.UseVisualStyleBackColor = true;
            this.newButton1.ClickEvent += new System.EventHandler(this.newButton1_ClickEvent);
            // 
            // newButton2
            // 
            this.newButton2.IsSendBaud = true;
            this.newButton2.Location = new System.Drawing.Point(172, 46);
            this.newButton2.Name = "newButton2";
            this.newButton2.Size = new System.Drawing.Size(75, 23);
            this.newButton2.TabIndex = 5;
            this.newButton2.Text = "安全下载";
            this.newButton2.UseVisualStyleBackColor = true;
            this.newButton2.ClickEvent += new System.EventHandler(this.newButton2_ClickEvent);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(254, 50);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(53, 15);
            this.label23.TabIndex = 6;
            this.label23.Text = "擦除方式";
            // 
            // comboBox12
            // 
            this.comboBox12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox12.Items.AddRange(new object[] {
            "片擦",
            "区擦",
            "不擦"});
            this.comboBox12.Location = new System.Drawing.Point(310, 47);
            this.comboBox12.Name = "comboBox12";
            this.comboBox12.Size = new System.Drawing.Size(64, 20);
            this.comboBox12.TabIndex = 7;
            // 
            // checkBoxRdp1Enable
            // 
            this.checkBoxRdp1Enable.Location = new System.Drawing.Point(382, 49);
            this.checkBoxRdp1Enable.Name = "checkBoxRdp1Enable";
            this.checkBoxRdp1Enable.Size = new System.Drawing.Size(76, 16);
            this.checkBoxRdp1Enable.TabIndex = 8;
            this.checkBoxRdp1Enable.Text = "使能RDP1";
            // 
            // checkBox2
            // 
            this.checkBox2.Location = new System.Drawing.Point(464, 49);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(88, 16);
            this.checkBox2.TabIndex = 9;
            this.checkBox2.Text = "写安全序列";
            // 
            // radioButton1
            // 
            this.radioButton1.Location = new System.Drawing.Point(10, 80);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(50, 16);
            this.radioButton1.TabIndex = 10;
            this.radioButton1.Text = "片擦";
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.label7);
            this.panel10.Location = new System.Drawing.Point(64, 76);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(56, 24);
            this.panel10.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(0, 5);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(56, 15);
            this.label7.TabIndex = 0;
            this.label7.Text = "起始地址";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.textBox14);
            this.panel4.Location = new System.Drawing.Point(122, 76);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(76, 24);
            this.panel4.TabIndex = 12;
            // 
            // textBox14
            // 
            this.textBox14.Location = new System.Drawing.Point(0, 1);
            this.textBox14.Name = "textBox14";
            this.textBox14.Size = new System.Drawing.Size(76, 21);
            this.textBox14.TabIndex = 0;
            this.textBox14.Text = "00000000";
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.label8);
            this.panel11.Location = new System.Drawing.Point(204, 76);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(32, 24);
            this.panel11.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(0, 5);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(32, 15);
            this.label8.TabIndex = 0;
            this.label8.Text = "页数";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.textBox15);
            this.panel5.Location = new System.Drawing.Point(238, 76);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(50, 24);
            this.panel5.TabIndex = 14;
            this.panel5.Paint += new System.Windows.Forms.PaintEventHandler(this.panel5_Paint);
            // 
            // textBox15
            // 
            this.textBox15.Location = new System.Drawing.Point(0, 1);
            this.textBox15.Name = "textBox15";
            this.textBox15.Size = new System.Drawing.Size(50, 21);
            this.textBox15.TabIndex = 0;
            this.textBox15.Text = "1";
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(296, 76);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(75, 23);
            this.button7.TabIndex = 15;
            this.button7.Text = "擦除";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(10, 110);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(540, 20);
            this.progressBar1.TabIndex = 16;
            // 
            // groupBoxNew5
            // 
            this.groupBoxNew5.Controls.Add(this.label9);
            this.groupBoxNew5.Controls.Add(this.textBox11);
            this.groupBoxNew5.Controls.Add(this.textBox18);
            this.groupBoxNew5.Controls.Add(this.label11);
            this.groupBoxNew5.Controls.Add(this.textBox12);
            this.groupBoxNew5.Controls.Add(this.textBox19);
            this.groupBoxNew5.Controls.Add(this.label12);
            this.groupBoxNew5.Controls.Add(this.textBox20);
            this.groupBoxNew5.Controls.Add(this.checkBox6);
            this.groupBoxNew5.Controls.Add(this.checkBox7);
            this.groupBoxNew5.Controls.Add(this.checkBox8);
            this.groupBoxNew5.Controls.Add(this.newButton5);
            this.groupBoxNew5.Controls.Add(this.newButton6);
            this.groupBoxNew5.Location = new System.Drawing.Point(6, 152);
            this.groupBoxNew5.Name = "groupBoxNew5";
            this.groupBoxNew5.Size = new System.Drawing.Size(558, 116);
            this.groupBoxNew5.TabIndex = 1;
            this.groupBoxNew5.Text = "保护配置";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(10, 25);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(110, 15);
            this.label9.TabIndex = 0;
            this.label9.Text = "PCROP A 地址/页数";
            // 
            // textBox11
            // 
            this.textBox11.Location = new System.Drawing.Point(124, 22);
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new System.Drawing.Size(80, 21);
            this.textBox11.TabIndex = 1;
            // 
            // textBox18
            // 
            this.textBox18.Location = new System.Drawing.Point(210, 22);
            this.textBox18.Name = "textBox18";
            this.textBox18.Size = new System.Drawing.Size(50, 21);
            this.textBox18.TabIndex = 2;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(10, 53);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(110, 15);
            this.label11.TabIndex = 3;
            this.label11.Text = "PCROP B 地址/页数";
            // 
            // textBox12
            // 
            this.textBox12.Location = new System.Drawing.Point(124, 50);
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new System.Drawing.Size(80, 21);
            this.textBox12.TabIndex = 4;
            // 
            // textBox19
            // 
            this.textBox19.Location = new System.Drawing.Point(210, 50);
            this.textBox19.Name = "textBox19";
            this.textBox19.Size = new System.Drawing.Size(50, 21);
            this.textBox19.TabIndex = 5;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(10, 81);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(110, 15);
            this.label12.TabIndex = 6;
            this.label12.Text = "安全区大小";
            // 
            // textBox20
            // 
            this.textBox20.Location = new System.Drawing.Point(124, 78);
            this.textBox20.Name = "textBox20";
            this.textBox20.Size = new System.Drawing.Size(80, 21);
            this.textBox20.TabIndex = 7;
            // 
            // checkBox6
            // 
            this.checkBox6.Location = new System.Drawing.Point(290, 24);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(90, 16);
            this.checkBox6.TabIndex = 8;
            this.checkBox6.Text = "安全启动";
            // 
            // checkBox7
            // 
            this.checkBox7.Location = new System.Drawing.Point(290, 52);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(90, 16);
            this.checkBox7.TabIndex = 9;
            this.checkBox7.Text = "JTAG";
            // 
            // checkBox8
            // 
            this.checkBox8.Location = new System.Drawing.Point(290, 80);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Size = new System.Drawing.Size(90, 16);
            this.checkBox8.TabIndex = 10;
            this.checkBox8.Text = "NVR3 OTP";
            // 
            // newButton5
            // 
            this.newButton5.IsSendBaud = true;
            this.newButton5.Location = new System.Drawing.Point(440, 22);
            this.newButton5.Name = "newButton5";
            this.newButton5.Size = new System.Drawing.Size(100, 28);
            this.newButton5.TabIndex = 11;
            this.newButton5.Text = "读取配置";
            this.newButton5.UseVisualStyleBackColor = true;
            this.newButton5.ClickEvent += new System.EventHandler(this.newButton5_ClickEvent);
            // 
            // newButton6
            // 
            this.newButton6.Enabled = false;
            this.newButton6.IsSendBaud = true;
            this.newButton6.Location = new System.Drawing.Point(440, 58);
            this.newButton6.Name = "newButton6";
            this.newButton6.Size = new System.Drawing.Size(100, 28);
            this.newButton6.TabIndex = 12;
            this.newButton6.Text = "写入配置";
            this.newButton6.UseVisualStyleBackColor = true;
            this.newButton6.ClickEvent += new System.EventHandler(this.newButton6_ClickEvent);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.textBox1);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.button2);
            this.tabPage1.Controls.Add(this.button10);
            this.tabPage1.Controls.Add(this.button12);
            this.tabPage1.Controls.Add(this.button13);
            this.tabPage1.Controls.Add(this.button14);
            this.tabPage1.Controls.Add(this.button15);
            this.tabPage1.Controls.Add(this.button17);
            this.tabPage1.Controls.Add(this.button19);
            this.tabPage1.Controls.Add(this.button20);
            this.tabPage1.Controls.Add(this.button21);
            this.tabPage1.Controls.Add(this.button23);
            this.tabPage1.Controls.Add(this.button26);
            this.tabPage1.Controls.Add(this.button28);
            this.tabPage1.Controls.Add(this.button29);
            this.tabPage1.Controls.Add(this.button31);
            this.tabPage1.Controls.Add(this.button30);
            this.tabPage1.Controls.Add(this.comboBox7);
            this.tabPage1.Controls.Add(this.comboBox8);
            this.tabPage1.Controls.Add(this.button25);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(572, 374);
            this.tabPage1.TabIndex = 1;
            this.tabPage1.Text = "调试";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(8, 8);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(400, 21);
            this.textBox1.TabIndex = 0;
            this.textBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyUp);
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(414, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "0";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(460, 7);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 2;
            this.button2.Text = "发送";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(8, 42);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(100, 23);
            this.button10.TabIndex = 3;
            this.button10.Text = "自测";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(114, 42);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(100, 23);
            this.button12.TabIndex = 4;
            this.button12.Text = "随机数";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // button13
            // 
            this.button13.Location = new System.Drawing.Point(220, 42);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(100, 23);
            this.button13.TabIndex = 5;
            this.button13.Text = "CheckCRC";
            this.button13.UseVisualStyleBackColor = true;
            this.button13.Click += new System.EventHandler(this.button13_Click);
            // 
            // button14
            // 
            this.button14.Location = new System.Drawing.Point(326, 42);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(100, 23);
            this.button14.TabIndex = 6;
            this.button14.Text = "Stop";
            this.button14.UseVisualStyleBackColor = true;
            this.button14.Visible = false;
            this.button14.Click += new System.EventHandler(this.button14_Click);
            // 
            // button15
            // 
            this.button15.Location = new System.Drawing.Point(432, 42);
            this.button15.Name = "button15";
            this.button15.Size = new System.Drawing.Size(100, 23);
            this.button15.TabIndex = 7;
            this.button15.Text = "RunApp";
            this.button15.UseVisualStyleBackColor = true;
            this.button15.Click += new System.EventHandler(this.button15_Click);
            // 
            // button17
            // 
            this.button17.Location = new System.Drawing.Point(8, 71);
            this.button17.Name = "button17";
            this.button17.Size = new System.Drawing.Size(100, 23);
            this.button17.TabIndex = 8;
            this.button17.Text = "写安全序列";
            this.button17.UseVisualStyleBackColor = true;
            this.button17.Click += new System.EventHandler(this.button17_Click);
            // 
            // button19
            // 
            this.button19.Location = new System.Drawing.Point(114, 71);
            this.button19.Name = "button19";
            this.button19.Size = new System.Drawing.Size(100, 23);
            this.button19.TabIndex = 9;
            this.button19.Text = "复位";
            this.button19.UseVisualStyleBackColor = true;
            this.button19.Visible = false;
            this.button19.Click += new System.EventHandler(this.button19_Click);
            // 
            // button20
            // 
            this.button20.Location = new System.Drawing.Point(220, 71);
            this.button20.Name = "button20";
            this.button20.Size = new System.Drawing.Size(100, 23);
            this.button20.TabIndex = 10;
            this.button20.Text = "打开读保护";
            this.button20.UseVisualStyleBackColor = true;
            this.button20.Click += new System.EventHandler(this.button20_Click);
            // 
            // button21
            // 
            this.button21.Location = new System.Drawing.Point(326, 71);
            this.button21.Name = "button21";
            this.button21.Size = new System.Drawing.Size(100, 23);
            this.button21.TabIndex = 11;
            this.button21.Text = "禁止读保护";
            this.button21.UseVisualStyleBackColor = true;
            this.button21.Click += new System.EventHandler(this.button21_Click);
            // 
            // button23
            // 
            this.button23.Location = new System.Drawing.Point(432, 71);
            this.button23.Name = "button23";
            this.button23.Size = new System.Drawing.Size(100, 23);
            this.button23.TabIndex = 12;
            this.button23.Text = "GetSN";
            this.button23.UseVisualStyleBackColor = true;
            this.button23.Click += new System.EventHandler(this.button23_Click);
            // 
            // button24
            // 
            this.button24.Location = new System.Drawing.Point(505, 33);
            this.button24.Name = "button24";
            this.button24.Size = new System.Drawing.Size(75, 23);
            this.button24.TabIndex = 13;
            this.button24.Text = "芯片信息";
            this.button24.UseVisualStyleBackColor = true;
            this.button24.Click += new System.EventHandler(this.button24_Click);
            // 
            // button26
            // 
            this.button26.Location = new System.Drawing.Point(114, 100);
            this.button26.Name = "button26";
            this.button26.Size = new System.Drawing.Size(100, 23);
            this.button26.TabIndex = 14;
            this.button26.Text = "Standby";
            this.button26.UseVisualStyleBackColor = true;
            this.button26.Visible = false;
            this.button26.Click += new System.EventHandler(this.button26_Click);
            // 
            // button28
            // 
            this.button28.Location = new System.Drawing.Point(220, 100);
            this.button28.Name = "button28";
            this.button28.Size = new System.Drawing.Size(100, 23);
            this.button28.TabIndex = 15;
            this.button28.Text = "PC CRC";
            this.button28.UseVisualStyleBackColor = true;
            this.button28.Click += new System.EventHandler(this.button28_Click);
            // 
            // button29
            // 
            this.button29.Location = new System.Drawing.Point(326, 100);
            this.button29.Name = "button29";
            this.button29.Size = new System.Drawing.Size(100, 23);
            this.button29.TabIndex = 16;
            this.button29.Text = "芯片CRC";
            this.button29.UseVisualStyleBackColor = true;
            this.button29.Visible = false;
            this.button29.Click += new System.EventHandler(this.button29_Click);
            // 
            // button31
            // 
            this.button31.Location = new System.Drawing.Point(432, 100);
            this.button31.Name = "button31";
            this.button31.Size = new System.Drawing.Size(100, 23);
            this.button31.TabIndex = 17;
            this.button31.Text = "GetSN(AB)";
            this.button31.UseVisualStyleBackColor = true;
            this.button31.Click += new System.EventHandler(this.button31_Click);
            // 
            // button30
            // 
            this.button30.Location = new System.Drawing.Point(8, 129);
            this.button30.Name = "button30";
            this.button30.Size = new System.Drawing.Size(100, 23);
            this.button30.TabIndex = 18;
            this.button30.Text = "USB测试";
            this.button30.UseVisualStyleBackColor = true;
            // 
            // comboBox7
            // 
            this.comboBox7.Items.AddRange(new object[] {
            "UART1",
            "UART2"});
            this.comboBox7.Location = new System.Drawing.Point(8, 166);
            this.comboBox7.Name = "comboBox7";
            this.comboBox7.Size = new System.Drawing.Size(80, 20);
            this.comboBox7.TabIndex = 19;
            this.comboBox7.Text = "UART1";
            // 
            // comboBox8
            // 
            this.comboBox8.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200",
            "230400",
            "460800",
            "921600"});
            this.comboBox8.Location = new System.Drawing.Point(94, 166);
            this.comboBox8.Name = "comboBox8";
            this.comboBox8.Size = new System.Drawing.Size(80, 20);
            this.comboBox8.TabIndex = 20;
            this.comboBox8.Text = "115200";
            // 
            // button25
            // 
            this.button25.Location = new System.Drawing.Point(180, 165);
            this.button25.Name = "button25";
            this.button25.Size = new System.Drawing.Size(100, 23);
            this.button25.TabIndex = 21;
            this.button25.Text = "修改波特率";
            this.button25.UseVisualStyleBackColor = true;
            this.button25.Click += new System.EventHandler(this.button25_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panel12);
            this.tabPage2.Controls.Add(this.panel13);
            this.tabPage2.Controls.Add(this.panel16);
            this.tabPage2.Controls.Add(this.panel14);
            this.tabPage2.Controls.Add(this.panel15);
            this.tabPage2.Controls.Add(this.button11);
            this.tabPage2.Controls.Add(this.button27);
            this.tabPage2.Controls.Add(this.button5);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(572, 374);
            this.tabPage2.TabIndex = 2;
            this.tabPage2.Text = "读写";
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.label13);
            this.panel12.Controls.Add(this.textBox2);
            this.panel12.Controls.Add(this.textBox3);
            this.panel12.Controls.Add(this.button8);
            this.panel12.Location = new System.Drawing.Point(6, 6);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(560, 28);
            this.panel12.TabIndex = 0;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(4, 7);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(110, 15);
            this.label13.TabIndex = 0;
            this.label13.Text = "读地址/长度(Hex)";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(120, 4);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(90, 21);
            this.textBox2.TabIndex = 1;
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(216, 4);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(70, 21);
            this.textBox3.TabIndex = 2;
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(296, 3);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(90, 23);
            this.button8.TabIndex = 3;
            this.button8.Text = "读Flash";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.label14);
            this.panel13.Controls.Add(this.checkBox5);
            this.panel13.Controls.Add(this.textBox4);
            this.panel13.Controls.Add(this.textBox16);
            this.panel13.Controls.Add(this.checkBox4);
            this.panel13.Controls.Add(this.textBox5);
            this.panel13.Controls.Add(this.textBox17);
            this.panel13.Controls.Add(this.button16);
            this.panel13.Controls.Add(this.button18);
            this.panel13.Location = new System.Drawing.Point(6, 40);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(560, 78);
            this.panel13.TabIndex = 1;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(120, 5);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(200, 15);
            this.label14.TabIndex = 0;
            this.label14.Text = "WRP 起始地址(Hex)/页数";
            // 
            // checkBox5
            // 
            this.checkBox5.Location = new System.Drawing.Point(4, 26);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(60, 16);
            this.checkBox5.TabIndex = 1;
            this.checkBox5.Text = "区域A";
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(120, 24);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(90, 21);
            this.textBox4.TabIndex = 2;
            this.textBox4.TextChanged += new System.EventHandler(this.textBox4_TextChanged);
            // 
            // textBox16
            // 
            this.textBox16.Location = new System.Drawing.Point(216, 24);
            this.textBox16.Name = "textBox16";
            this.textBox16.Size = new System.Drawing.Size(70, 21);
            this.textBox16.TabIndex = 3;
            // 
            // checkBox4
            // 
            this.checkBox4.Location = new System.Drawing.Point(4, 54);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(60, 16);
            this.checkBox4.TabIndex = 4;
            this.checkBox4.Text = "区域B";
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(120, 52);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(90, 21);
            this.textBox5.TabIndex = 5;
            // 
            // textBox17
            // 
            this.textBox17.Location = new System.Drawing.Point(216, 52);
            this.textBox17.Name = "textBox17";
            this.textBox17.Size = new System.Drawing.Size(70, 21);
            this.textBox17.TabIndex = 6;
            // 
            // button16
            // 
            this.button16.Location = new System.Drawing.Point(296, 23);
            this.button16.Name = "button16";
            this.button16.Size = new System.Drawing.Size(90, 23);
            this.button16.TabIndex = 7;
            this.button16.Text = "WRP使能";
            this.button16.UseVisualStyleBackColor = true;
            this.button16.Click += new System.EventHandler(this.button16_Click);
            // 
            // button18
            // 
            this.button18.Location = new System.Drawing.Point(296, 51);
            this.button18.Name = "button18";
            this.button18.Size = new System.Drawing.Size(90, 23);
            this.button18.TabIndex = 8;
            this.button18.Text = "WRP禁止";
            this.button18.UseVisualStyleBackColor = true;
            this.button18.Click += new System.EventHandler(this.button18_Click);
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.textBox10);
            this.panel16.Controls.Add(this.button22);
            this.panel16.Location = new System.Drawing.Point(6, 124);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(560, 28);
            this.panel16.TabIndex = 2;
            // 
            // textBox10
            // 
            this.textBox10.Location = new System.Drawing.Point(120, 4);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(90, 21);
            this.textBox10.TabIndex = 0;
            // 
            // button22
            // 
            this.button22.Location = new System.Drawing.Point(296, 3);
            this.button22.Name = "button22";
            this.button22.Size = new System.Drawing.Size(90, 23);
            this.button22.TabIndex = 1;
            this.button22.Text = "页擦";
            this.button22.UseVisualStyleBackColor = true;
            this.button22.Click += new System.EventHandler(this.button22_Click);
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.label15);
            this.panel14.Controls.Add(this.textBox6);
            this.panel14.Location = new System.Drawing.Point(6, 158);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(290, 28);
            this.panel14.TabIndex = 3;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(4, 7);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(110, 15);
            this.label15.TabIndex = 0;
            this.label15.Text = "地址(Hex)";
            // 
            // textBox6
            // 
            this.textBox6.Location = new System.Drawing.Point(120, 4);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(90, 21);
            this.textBox6.TabIndex = 1;
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.label16);
            this.panel15.Controls.Add(this.textBox7);
            this.panel15.Location = new System.Drawing.Point(6, 188);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(290, 28);
            this.panel15.TabIndex = 4;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(4, 7);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(110, 15);
            this.label16.TabIndex = 0;
            this.label16.Text = "数据(Hex)";
            // 
            // textBox7
            // 
            this.textBox7.Location = new System.Drawing.Point(120, 4);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new System.Drawing.Size(90, 21);
            this.textBox7.TabIndex = 1;
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(302, 161);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(90, 23);
            this.button11.TabIndex = 5;
            this.button11.Text = "读数据";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click_1);
            // 
            // button27
            // 
            this.button27.Location = new System.Drawing.Point(302, 191);
            this.button27.Name = "button27";
            this.button27.Size = new System.Drawing.Size(90, 23);
            this.button27.TabIndex = 6;
            this.button27.Text = "写数据";
            this.button27.UseVisualStyleBackColor = true;
            this.button27.Click += new System.EventHandler(this.button27_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(398, 191);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(90, 23);
            this.button5.TabIndex = 7;
            this.button5.Text = "特权写";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Visible = false;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.dataGridView2);
            this.tabPage3.Controls.Add(this.button33);
            this.tabPage3.Controls.Add(this.button34);
            this.tabPage3.Controls.Add(this.button32);
            this.tabPage3.Controls.Add(this.button43);
            this.tabPage3.Controls.Add(this.button44);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(572, 374);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = "NVR";
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6});
            this.dataGridView2.Location = new System.Drawing.Point(6, 6);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.Size = new System.Drawing.Size(560, 326);
            this.dataGridView2.TabIndex = 0;
            this.dataGridView2.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellDoubleClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "地址";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.HeaderText = "配置项";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "配置值";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Check";
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Check结果";
            this.Column5.Name = "Column5";
            // 
            // Column6
            // 
            this.Column6.HeaderText = "备注";
            this.Column6.Name = "Column6";
            // 
            // button33
            // 
            this.button33.Location = new System.Drawing.Point(6, 338);
            this.button33.Name = "button33";
            this.button33.Size = new System.Drawing.Size(80, 23);
            this.button33.TabIndex = 1;
            this.button33.Text = "读NVR";
            this.button33.UseVisualStyleBackColor = true;
            this.button33.Click += new System.EventHandler(this.button33_Click);
            // 
            // button34
            // 
            this.button34.Location = new System.Drawing.Point(92, 338);
            this.button34.Name = "button34";
            this.button34.Size = new System.Drawing.Size(80, 23);
            this.button34.TabIndex = 2;
            this.button34.Text = "写NVR";
            this.button34.UseVisualStyleBackColor = true;
            this.button34.Click += new System.EventHandler(this.button34_Click);
            // 
            // button32
            // 
            this.button32.Location = new System.Drawing.Point(178, 338);
            this.button32.Name = "button32";
            this.button32.Size = new System.Drawing.Size(80, 23);
            this.button32.TabIndex = 3;
            this.button32.Text = "Check NVR";
            this.button32.UseVisualStyleBackColor = true;
            this.button32.Click += new System.EventHandler(this.button32_Click_1);
            // 
            // button43
            // 
            this.button43.Location = new System.Drawing.Point(264, 338);
            this.button43.Name = "button43";
            this.button43.Size = new System.Drawing.Size(80, 23);
            this.button43.TabIndex = 4;
            this.button43.Text = "加载NVR";
            this.button43.UseVisualStyleBackColor = true;
            this.button43.Click += new System.EventHandler(this.button43_Click);
            // 
            // button44
            // 
            this.button44.Location = new System.Drawing.Point(350, 338);
            this.button44.Name = "button44";
            this.button44.Size = new System.Drawing.Size(80, 23);
            this.button44.TabIndex = 5;
            this.button44.Text = "保存NVR";
            this.button44.UseVisualStyleBackColor = true;
            this.button44.Click += new System.EventHandler(this.button44_Click_1);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.dataGridView3);
            this.tabPage6.Controls.Add(this.comboBox11);
            this.tabPage6.Controls.Add(this.button38);
            this.tabPage6.Controls.Add(this.button39);
            this.tabPage6.Controls.Add(this.label19);
            this.tabPage6.Controls.Add(this.button35);
            this.tabPage6.Controls.Add(this.button36);
            this.tabPage6.Controls.Add(this.button37);
            this.tabPage6.Controls.Add(this.newButton3);
            this.tabPage6.Controls.Add(this.newButton4);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(572, 374);
            this.tabPage6.TabIndex = 4;
            this.tabPage6.Text = "封装";
            // 
            // dataGridView3
            // 
            this.dataGridView3.AllowUserToAddRows = false;
            this.dataGridView3.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column10,
            this.Column11,
            this.Column12});
            this.dataGridView3.Location = new System.Drawing.Point(6, 6);
            this.dataGridView3.Name = "dataGridView3";
            this.dataGridView3.Size = new System.Drawing.Size(560, 290);
            this.dataGridView3.TabIndex = 0;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "序号";
            this.Column7.Name = "Column7";
            // 
            // Column8
            // 
            this.Column8.HeaderText = "型号";
            this.Column8.Name = "Column8";
            // 
            // Column9
            // 
            this.Column9.HeaderText = "SRAM(KB)";
            this.Column9.Name = "Column9";
            // 
            // Column10
            // 
            this.Column10.HeaderText = "Flash(KB)";
            this.Column10.Name = "Column10";
            // 
            // Column11
            // 
            this.Column11.HeaderText = "封装";
            this.Column11.Name = "Column11";
            // 
            // Column12
            // 
            this.Column12.HeaderText = "数据";
            this.Column12.Name = "Column12";
            // 
            // comboBox11
            // 
            this.comboBox11.Location = new System.Drawing.Point(6, 303);
            this.comboBox11.Name = "comboBox11";
            this.comboBox11.Size = new System.Drawing.Size(150, 20);
            this.comboBox11.TabIndex = 1;
            // 
            // button38
            // 
            this.button38.Location = new System.Drawing.Point(162, 302);
            this.button38.Name = "button38";
            this.button38.Size = new System.Drawing.Size(80, 23);
            this.button38.TabIndex = 2;
            this.button38.Text = "写入封装";
            this.button38.UseVisualStyleBackColor = true;
            this.button38.Click += new System.EventHandler(this.button38_Click);
            // 
            // button39
            // 
            this.button39.Location = new System.Drawing.Point(248, 302);
            this.button39.Name = "button39";
            this.button39.Size = new System.Drawing.Size(90, 23);
            this.button39.TabIndex = 3;
            this.button39.Text = "读芯片型号";
            this.button39.UseVisualStyleBackColor = true;
            this.button39.Click += new System.EventHandler(this.button39_Click);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(346, 306);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(120, 15);
            this.label19.TabIndex = 4;
            this.label19.Text = "成功次数： 0";
            // 
            // button35
            // 
            this.button35.Location = new System.Drawing.Point(6, 334);
            this.button35.Name = "button35";
            this.button35.Size = new System.Drawing.Size(90, 23);
            this.button35.TabIndex = 5;
            this.button35.Text = "FP400KEU8";
            this.button35.UseVisualStyleBackColor = true;
            this.button35.Click += new System.EventHandler(this.button35_Click_1);
            // 
            // button36
            // 
            this.button36.Location = new System.Drawing.Point(102, 334);
            this.button36.Name = "button36";
            this.button36.Size = new System.Drawing.Size(90, 23);
            this.button36.TabIndex = 6;
            this.button36.Text = "FP401KEU8";
            this.button36.UseVisualStyleBackColor = true;
            this.button36.Click += new System.EventHandler(this.button36_Click);
            // 
            // button37
            // 
            this.button37.Location = new System.Drawing.Point(198, 334);
            this.button37.Name = "button37";
            this.button37.Size = new System.Drawing.Size(90, 23);
            this.button37.TabIndex = 7;
            this.button37.Text = "FP401REU8";
            this.button37.UseVisualStyleBackColor = true;
            this.button37.Click += new System.EventHandler(this.button37_Click);
            // 
            // newButton3
            // 
            this.newButton3.Location = new System.Drawing.Point(294, 334);
            this.newButton3.Name = "newButton3";
            this.newButton3.Size = new System.Drawing.Size(90, 23);
            this.newButton3.TabIndex = 8;
            this.newButton3.Text = "预留1";
            this.newButton3.UseVisualStyleBackColor = true;
            this.newButton3.ClickEvent += new System.EventHandler(this.button44_Click);
            // 
            // newButton4
            // 
            this.newButton4.Location = new System.Drawing.Point(390, 334);
            this.newButton4.Name = "newButton4";
            this.newButton4.Size = new System.Drawing.Size(90, 23);
            this.newButton4.TabIndex = 9;
            this.newButton4.Text = "预留2";
            this.newButton4.UseVisualStyleBackColor = true;
            this.newButton4.ClickEvent += new System.EventHandler(this.button44_Click);
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage5);
            this.tabControl2.Controls.Add(this.tabPage7);
            this.tabControl2.Location = new System.Drawing.Point(4, 466);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(580, 233);
            this.tabControl2.TabIndex = 13;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.richTextBox1);
            this.tabPage5.Controls.Add(this.button1);
            this.tabPage5.Controls.Add(this.button6);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(572, 207);
            this.tabPage5.TabIndex = 0;
            this.tabPage5.Text = "日志";
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(6, 6);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(478, 195);
            this.richTextBox1.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(490, 6);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "清除";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(490, 35);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(75, 23);
            this.button6.TabIndex = 2;
            this.button6.Text = "版本";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.dataGridView1);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(572, 207);
            this.tabPage7.TabIndex = 1;
            this.tabPage7.Text = "数据";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column13,
            this.Column14,
            this.Column15,
            this.Column16,
            this.Column17,
            this.Column18,
            this.Column19,
            this.Column20,
            this.Column21,
            this.Column22,
            this.Column23,
            this.Column24,
            this.Column25,
            this.Column26,
            this.Column27,
            this.Column28,
            this.Column29});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(572, 207);
            this.dataGridView1.TabIndex = 0;
            // 
            // Column13
            // 
            this.Column13.FillWeight = 220F;
            this.Column13.HeaderText = "地址";
            this.Column13.Name = "Column13";
            // 
            // Column14
            // 
            this.Column14.HeaderText = "00";
            this.Column14.Name = "Column14";
            // 
            // Column15
            // 
            this.Column15.HeaderText = "01";
            this.Column15.Name = "Column15";
            // 
            // Column16
            // 
            this.Column16.HeaderText = "02";
            this.Column16.Name = "Column16";
            // 
            // Column17
            // 
            this.Column17.HeaderText = "03";
            this.Column17.Name = "Column17";
            // 
            // Column18
            // 
            this.Column18.HeaderText = "04";
            this.Column18.Name = "Column18";
            // 
            // Column19
            // 
            this.Column19.HeaderText = "05";
            this.Column19.Name = "Column19";
            // 
            // Column20
            // 
            this.Column20.HeaderText = "06";
            this.Column20.Name = "Column20";
            // 
            // Column21
            // 
            this.Column21.HeaderText = "07";
            this.Column21.Name = "Column21";
            // 
            // Column22
            // 
            this.Column22.HeaderText = "08";
            this.Column22.Name = "Column22";
            // 
            // Column23
            // 
            this.Column23.HeaderText = "09";
            this.Column23.Name = "Column23";
            // 
            // Column24
            // 
            this.Column24.HeaderText = "0A";
            this.Column24.Name = "Column24";
            // 
            // Column25
            // 
            this.Column25.HeaderText = "0B";
            this.Column25.Name = "Column25";
            // 
            // Column26
            // 
            this.Column26.HeaderText = "0C";
            this.Column26.Name = "Column26";
            // 
            // Column27
            // 
            this.Column27.HeaderText = "0D";
            this.Column27.Name = "Column27";
            // 
            // Column28
            // 
            this.Column28.HeaderText = "0E";
            this.Column28.Name = "Column28";
            // 
            // Column29
            // 
            this.Column29.HeaderText = "0F";
            this.Column29.Name = "Column29";
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(588, 703);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboBox10);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.comboBox3);
            this.Controls.Add(this.button53);
            this.Controls.Add(this.button24);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.textBox8);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.comboBox13);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.tabControl2);
            this.Name = "MainForm";
            this.Text = "Torsarix MCU Download Tool";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Load += new System.EventHandler(this.FormTest_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.groupBoxNew3.ResumeLayout(false);
            this.groupBoxNew3.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.groupBoxNew5.ResumeLayout(false);
            this.groupBoxNew5.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).EndInit();
            this.tabControl2.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBox10;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.Button button53;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox comboBox13;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage4;
        private SeldeRia.GroupBoxNew groupBoxNew3;
        private System.Windows.Forms.TextBox textBox9;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button9;
        private SeldeRia.NewButton newButton1;
        private SeldeRia.NewButton newButton2;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox comboBox12;
        private System.Windows.Forms.CheckBox checkBoxRdp1Enable;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TextBox textBox14;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TextBox textBox15;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.ProgressBar progressBar1;
        private SeldeRia.GroupBoxNew groupBoxNew5;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBox11;
        private System.Windows.Forms.TextBox textBox18;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBox12;
        private System.Windows.Forms.TextBox textBox19;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBox20;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.CheckBox checkBox8;
        private SeldeRia.NewButton newButton5;
        private SeldeRia.NewButton newButton6;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.Button button14;
        private System.Windows.Forms.Button button15;
        private System.Windows.Forms.Button button17;
        private System.Windows.Forms.Button button19;
        private System.Windows.Forms.Button button20;
        private System.Windows.Forms.Button button21;
        private System.Windows.Forms.Button button23;
        private System.Windows.Forms.Button button24;
        private System.Windows.Forms.Button button26;
        private System.Windows.Forms.Button button28;
        private System.Windows.Forms.Button button29;
        private System.Windows.Forms.Button button31;
        private System.Windows.Forms.Button button30;
        private System.Windows.Forms.ComboBox comboBox7;
        private System.Windows.Forms.ComboBox comboBox8;
        private System.Windows.Forms.Button button25;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.TextBox textBox16;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.TextBox textBox17;
        private System.Windows.Forms.Button button16;
        private System.Windows.Forms.Button button18;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.Button button22;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Button button27;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.Button button33;
        private System.Windows.Forms.Button button34;
        private System.Windows.Forms.Button button32;
        private System.Windows.Forms.Button button43;
        private System.Windows.Forms.Button button44;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.DataGridView dataGridView3;
        private System.Windows.Forms.ComboBox comboBox11;
        private System.Windows.Forms.Button button38;
        private System.Windows.Forms.Button button39;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button button35;
        private System.Windows.Forms.Button button36;
        private System.Windows.Forms.Button button37;
        private SeldeRia.NewButton newButton3;
        private SeldeRia.NewButton newButton4;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column15;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column16;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column17;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column18;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column19;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column20;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column21;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column22;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column23;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column24;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column25;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column26;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column27;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column28;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column29;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
