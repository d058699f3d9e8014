namespace guigubahuangArtifacts
{
    partial class Form1
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.button1 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.button3 = new System.Windows.Forms.Button();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.button4 = new System.Windows.Forms.Button();
            this.richTextBox2 = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.radioButton8 = new System.Windows.Forms.RadioButton();
            this.radioButton9 = new System.Windows.Forms.RadioButton();
            this.button13 = new System.Windows.Forms.Button();
            this.button14 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.button15 = new System.Windows.Forms.Button();
            this.richTextBox6 = new System.Windows.Forms.RichTextBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.button16 = new System.Windows.Forms.Button();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.button21 = new System.Windows.Forms.Button();
            this.textBox14 = new System.Windows.Forms.TextBox();
            this.richTextBox7 = new System.Windows.Forms.RichTextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButton15 = new System.Windows.Forms.RadioButton();
            this.radioButton16 = new System.Windows.Forms.RadioButton();
            this.radioButton17 = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioButton18 = new System.Windows.Forms.RadioButton();
            this.radioButton19 = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.radioButton20 = new System.Windows.Forms.RadioButton();
            this.radioButton21 = new System.Windows.Forms.RadioButton();
            this.radioButton22 = new System.Windows.Forms.RadioButton();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.button22 = new System.Windows.Forms.Button();
            this.button23 = new System.Windows.Forms.Button();
            this.button24 = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.button17 = new System.Windows.Forms.Button();
            this.button18 = new System.Windows.Forms.Button();
            this.button19 = new System.Windows.Forms.Button();
            this.button20 = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox15 = new System.Windows.Forms.TextBox();
            this.textBox16 = new System.Windows.Forms.TextBox();
            this.button26 = new System.Windows.Forms.Button();
            this.button27 = new System.Windows.Forms.Button();
            this.richTextBox8 = new System.Windows.Forms.RichTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBox21 = new System.Windows.Forms.ComboBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.comboBox12 = new System.Windows.Forms.ComboBox();
            this.comboBox13 = new System.Windows.Forms.ComboBox();
            this.comboBox14 = new System.Windows.Forms.ComboBox();
            this.comboBox15 = new System.Windows.Forms.ComboBox();
            this.comboBox16 = new System.Windows.Forms.ComboBox();
            this.comboBox17 = new System.Windows.Forms.ComboBox();
            this.comboBox18 = new System.Windows.Forms.ComboBox();
            this.comboBox19 = new System.Windows.Forms.ComboBox();
            this.comboBox20 = new System.Windows.Forms.ComboBox();
            this.numericUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.button29 = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.button25 = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBox11 = new System.Windows.Forms.ComboBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.richTextBox5 = new System.Windows.Forms.RichTextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.statusStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).BeginInit();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(12, 8);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 26);
            this.button1.Text = "选择存档";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // textBox1
            // 
            this.textBox1.ReadOnly = true;
            this.textBox1.Location = new System.Drawing.Point(118, 10);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(770, 21);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Location = new System.Drawing.Point(12, 40);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(876, 560);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label2);
            this.tabPage3.Controls.Add(this.textBox2);
            this.tabPage3.Controls.Add(this.textBox3);
            this.tabPage3.Controls.Add(this.button3);
            this.tabPage3.Controls.Add(this.richTextBox1);
            this.tabPage3.Controls.Add(this.label3);
            this.tabPage3.Controls.Add(this.textBox4);
            this.tabPage3.Controls.Add(this.textBox5);
            this.tabPage3.Controls.Add(this.button4);
            this.tabPage3.Controls.Add(this.richTextBox2);
            this.tabPage3.Controls.Add(this.label1);
            this.tabPage3.Controls.Add(this.groupBox1);
            this.tabPage3.Controls.Add(this.button13);
            this.tabPage3.Controls.Add(this.button14);
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(868, 534);
            this.tabPage3.Text = "结缘";
            this.tabPage3.Enter += new System.EventHandler(this.tabPage3_Enter);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.label4);
            this.tabPage4.Controls.Add(this.textBox11);
            this.tabPage4.Controls.Add(this.textBox12);
            this.tabPage4.Controls.Add(this.button15);
            this.tabPage4.Controls.Add(this.richTextBox6);
            this.tabPage4.Controls.Add(this.checkBox4);
            this.tabPage4.Controls.Add(this.button16);
            this.tabPage4.Controls.Add(this.textBox13);
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(868, 534);
            this.tabPage4.Text = "摄身";
            this.tabPage4.Enter += new System.EventHandler(this.tabPage4_Enter);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.button21);
            this.tabPage5.Controls.Add(this.textBox14);
            this.tabPage5.Controls.Add(this.richTextBox7);
            this.tabPage5.Controls.Add(this.groupBox2);
            this.tabPage5.Controls.Add(this.groupBox3);
            this.tabPage5.Controls.Add(this.groupBox4);
            this.tabPage5.Controls.Add(this.checkBox2);
            this.tabPage5.Controls.Add(this.button22);
            this.tabPage5.Controls.Add(this.button23);
            this.tabPage5.Controls.Add(this.button24);
            this.tabPage5.Controls.Add(this.groupBox5);
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(868, 534);
            this.tabPage5.Text = "转世";
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.label5);
            this.tabPage7.Controls.Add(this.textBox15);
            this.tabPage7.Controls.Add(this.textBox16);
            this.tabPage7.Controls.Add(this.button26);
            this.tabPage7.Controls.Add(this.button27);
            this.tabPage7.Controls.Add(this.richTextBox8);
            this.tabPage7.Controls.Add(this.label6);
            this.tabPage7.Controls.Add(this.comboBox21);
            this.tabPage7.Controls.Add(this.groupBox8);
            this.tabPage7.Controls.Add(this.checkBox5);
            this.tabPage7.Controls.Add(this.checkBox6);
            this.tabPage7.Controls.Add(this.button29);
            this.tabPage7.Controls.Add(this.groupBox6);
            this.tabPage7.Controls.Add(this.groupBox7);
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(868, 534);
            this.tabPage7.Text = "神农百炼";
            this.tabPage7.Enter += new System.EventHandler(this.tabPage7_Enter);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(200, 16);
            this.label2.Text = "甲（姓 名，或编号）";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(8, 30);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(100, 21);
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(114, 30);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(100, 21);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(220, 28);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(80, 25);
            this.button3.Text = "搜索甲";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Location = new System.Drawing.Point(8, 60);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(300, 380);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(320, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(200, 16);
            this.label3.Text = "乙（姓 名，或编号）";
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(320, 30);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(100, 21);
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(426, 30);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(100, 21);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(532, 28);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(80, 25);
            this.button4.Text = "搜索乙";
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // richTextBox2
            // 
            this.richTextBox2.ReadOnly = true;
            this.richTextBox2.Location = new System.Drawing.Point(320, 60);
            this.richTextBox2.Name = "richTextBox2";
            this.richTextBox2.Size = new System.Drawing.Size(300, 380);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 450);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(612, 20);
            this.label1.Text = "甲乙关系：";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Controls.Add(this.radioButton3);
            this.groupBox1.Controls.Add(this.radioButton4);
            this.groupBox1.Controls.Add(this.radioButton5);
            this.groupBox1.Controls.Add(this.radioButton6);
            this.groupBox1.Controls.Add(this.radioButton7);
            this.groupBox1.Controls.Add(this.radioButton8);
            this.groupBox1.Controls.Add(this.radioButton9);
            this.groupBox1.Location = new System.Drawing.Point(632, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(220, 290);
            this.groupBox1.Text = "新关系";
            // 
            // radioButton1
            // 
            this.radioButton1.Location = new System.Drawing.Point(12, 22);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(190, 22);
            this.radioButton1.Text = "普通关系";
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.Location = new System.Drawing.Point(12, 51);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(190, 22);
            this.radioButton2.Text = "亲子关系";
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton3
            // 
            this.radioButton3.Location = new System.Drawing.Point(12, 80);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(190, 22);
            this.radioButton3.Text = "非婚亲子关系";
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton4
            // 
            this.radioButton4.Location = new System.Drawing.Point(12, 109);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(190, 22);
            this.radioButton4.Text = "兄弟姐妹关系";
            this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton5
            // 
            this.radioButton5.Location = new System.Drawing.Point(12, 138);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(190, 22);
            this.radioButton5.Text = "义理亲子关系";
            this.radioButton5.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton6
            // 
            this.radioButton6.Location = new System.Drawing.Point(12, 167);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size(190, 22);
            this.radioButton6.Text = "义兄弟姐妹关系";
            this.radioButton6.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton7
            // 
            this.radioButton7.Location = new System.Drawing.Point(12, 196);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Size = new System.Drawing.Size(190, 22);
            this.radioButton7.Text = "夫妻关系";
            this.radioButton7.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton8
            // 
            this.radioButton8.Location = new System.Drawing.Point(12, 225);
            this.radioButton8.Name = "radioButton8";
            this.radioButton8.Size = new System.Drawing.Size(190, 22);
            this.radioButton8.Text = "道侣关系";
            this.radioButton8.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton9
            // 
            this.radioButton9.Location = new System.Drawing.Point(12, 254);
            this.radioButton9.Name = "radioButton9";
            this.radioButton9.Size = new System.Drawing.Size(190, 22);
            this.radioButton9.Text = "师徒关系";
            this.radioButton9.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // button13
            // 
            this.button13.Location = new System.Drawing.Point(632, 310);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(100, 30);
            this.button13.Text = "结缘";
            this.button13.Click += new System.EventHandler(this.button13_Click);
            // 
            // button14
            // 
            this.button14.Location = new System.Drawing.Point(740, 310);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(100, 30);
            this.button14.Text = "保存";
            this.button14.Click += new System.EventHandler(this.button14_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(200, 16);
            this.label4.Text = "姓 名，或编号";
            // 
            // textBox11
            // 
            this.textBox11.Location = new System.Drawing.Point(8, 30);
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new System.Drawing.Size(100, 21);
            this.textBox11.TextChanged += new System.EventHandler(this.textBox11_TextChanged);
            // 
            // textBox12
            // 
            this.textBox12.Location = new System.Drawing.Point(114, 30);
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new System.Drawing.Size(100, 21);
            this.textBox12.TextChanged += new System.EventHandler(this.textBox12_TextChanged);
            // 
            // button15
            // 
            this.button15.Location = new System.Drawing.Point(220, 28);
            this.button15.Name = "button15";
            this.button15.Size = new System.Drawing.Size(80, 25);
            this.button15.Text = "搜索";
            this.button15.Click += new System.EventHandler(this.button15_Click);
            // 
            // richTextBox6
            // 
            this.richTextBox6.ReadOnly = true;
            this.richTextBox6.Location = new System.Drawing.Point(8, 60);
            this.richTextBox6.Name = "richTextBox6";
            this.richTextBox6.Size = new System.Drawing.Size(500, 420);
            // 
            // checkBox4
            // 
            this.checkBox4.Location = new System.Drawing.Point(520, 60);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(250, 22);
            this.checkBox4.Text = "实验性重置部分ai数据";
            // 
            // button16
            // 
            this.button16.Location = new System.Drawing.Point(520, 90);
            this.button16.Name = "button16";
            this.button16.Size = new System.Drawing.Size(120, 30);
            this.button16.Text = "导出人物";
            this.button16.Click += new System.EventHandler(this.button16_Click);
            // 
            // textBox13
            // 
            this.textBox13.ReadOnly = true;
            this.textBox13.Location = new System.Drawing.Point(520, 130);
            this.textBox13.Name = "textBox13";
            this.textBox13.Size = new System.Drawing.Size(330, 21);
            // 
            // button21
            // 
            this.button21.Location = new System.Drawing.Point(8, 8);
            this.button21.Name = "button21";
            this.button21.Size = new System.Drawing.Size(120, 28);
            this.button21.Text = "导入转世人物";
            this.button21.Click += new System.EventHandler(this.button21_Click);
            // 
            // textBox14
            // 
            this.textBox14.ReadOnly = true;
            this.textBox14.Location = new System.Drawing.Point(134, 11);
            this.textBox14.Name = "textBox14";
            this.textBox14.Size = new System.Drawing.Size(380, 21);
            // 
            // richTextBox7
            // 
            this.richTextBox7.ReadOnly = true;
            this.richTextBox7.Location = new System.Drawing.Point(8, 44);
            this.richTextBox7.Name = "richTextBox7";
            this.richTextBox7.Size = new System.Drawing.Size(506, 440);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButton15);
            this.groupBox2.Controls.Add(this.radioButton16);
            this.groupBox2.Controls.Add(this.radioButton17);
            this.groupBox2.Location = new System.Drawing.Point(524, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(330, 50);
            this.groupBox2.Text = "人际关系";
            // 
            // radioButton15
            // 
            this.radioButton15.Location = new System.Drawing.Point(10, 20);
            this.radioButton15.Name = "radioButton15";
            this.radioButton15.Size = new System.Drawing.Size(100, 22);
            this.radioButton15.Text = "清空";
            // 
            // radioButton16
            // 
            this.radioButton16.Location = new System.Drawing.Point(115, 20);
            this.radioButton16.Name = "radioButton16";
            this.radioButton16.Size = new System.Drawing.Size(100, 22);
            this.radioButton16.Text = "复制后世";
            // 
            // radioButton17
            // 
            this.radioButton17.Location = new System.Drawing.Point(220, 20);
            this.radioButton17.Name = "radioButton17";
            this.radioButton17.Size = new System.Drawing.Size(100, 22);
            this.radioButton17.Text = "复制死亡";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radioButton18);
            this.groupBox3.Controls.Add(this.radioButton19);
            this.groupBox3.Location = new System.Drawing.Point(524, 62);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(330, 50);
            this.groupBox3.Text = "人物";
            // 
            // radioButton18
            // 
            this.radioButton18.Checked = true;
            this.radioButton18.Location = new System.Drawing.Point(10, 20);
            this.radioButton18.Name = "radioButton18";
            this.radioButton18.Size = new System.Drawing.Size(100, 22);
            this.radioButton18.Text = "保留";
            // 
            // radioButton19
            // 
            this.radioButton19.Location = new System.Drawing.Point(115, 20);
            this.radioButton19.Name = "radioButton19";
            this.radioButton19.Size = new System.Drawing.Size(100, 22);
            this.radioButton19.Text = "重置人物";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.radioButton20);
            this.groupBox4.Controls.Add(this.radioButton21);
            this.groupBox4.Controls.Add(this.radioButton22);
            this.groupBox4.Location = new System.Drawing.Point(524, 116);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(330, 50);
            this.groupBox4.Text = "身份";
            // 
            // radioButton20
            // 
            this.radioButton20.Location = new System.Drawing.Point(10, 20);
            this.radioButton20.Name = "radioButton20";
            this.radioButton20.Size = new System.Drawing.Size(100, 22);
            this.radioButton20.Text = "新建NPC";
            // 
            // radioButton21
            // 
            this.radioButton21.Location = new System.Drawing.Point(115, 20);
            this.radioButton21.Name = "radioButton21";
            this.radioButton21.Size = new System.Drawing.Size(100, 22);
            this.radioButton21.Text = "替换NPC";
            // 
            // radioButton22
            // 
            this.radioButton22.Location = new System.Drawing.Point(220, 20);
            this.radioButton22.Name = "radioButton22";
            this.radioButton22.Size = new System.Drawing.Size(100, 22);
            this.radioButton22.Text = "替换玩家";
            // 
            // checkBox2
            // 
            this.checkBox2.Location = new System.Drawing.Point(524, 172);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(200, 22);
            this.checkBox2.Text = "神念标记";
            // 
            // button22
            // 
            this.button22.Location = new System.Drawing.Point(524, 200);
            this.button22.Name = "button22";
            this.button22.Size = new System.Drawing.Size(120, 30);
            this.button22.Text = "开始转世";
            this.button22.Click += new System.EventHandler(this.button22_Click);
            // 
            // button23
            // 
            this.button23.Location = new System.Drawing.Point(650, 200);
            this.button23.Name = "button23";
            this.button23.Size = new System.Drawing.Size(120, 30);
            this.button23.Text = "确认保存";
            this.button23.Click += new System.EventHandler(this.button23_Click);
            // 
            // button24
            // 
            this.button24.Location = new System.Drawing.Point(524, 240);
            this.button24.Name = "button24";
            this.button24.Size = new System.Drawing.Size(120, 30);
            this.button24.Text = "宗门数据导入";
            this.button24.Click += new System.EventHandler(this.button24_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.button17);
            this.groupBox5.Controls.Add(this.button18);
            this.groupBox5.Controls.Add(this.button19);
            this.groupBox5.Controls.Add(this.button20);
            this.groupBox5.Location = new System.Drawing.Point(524, 280);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(330, 90);
            this.groupBox5.Text = "地图";
            // 
            // button17
            // 
            this.button17.Location = new System.Drawing.Point(10, 20);
            this.button17.Name = "button17";
            this.button17.Size = new System.Drawing.Size(150, 28);
            this.button17.Text = "关闭全图迷雾";
            this.button17.Click += new System.EventHandler(this.button17_Click);
            // 
            // button18
            // 
            this.button18.Location = new System.Drawing.Point(170, 20);
            this.button18.Name = "button18";
            this.button18.Size = new System.Drawing.Size(150, 28);
            this.button18.Text = "开启全图迷雾";
            this.button18.Click += new System.EventHandler(this.button18_Click);
            // 
            // button19
            // 
            this.button19.Location = new System.Drawing.Point(10, 52);
            this.button19.Name = "button19";
            this.button19.Size = new System.Drawing.Size(150, 28);
            this.button19.Text = "发现所有宗门";
            this.button19.Click += new System.EventHandler(this.button19_Click);
            // 
            // button20
            // 
            this.button20.Location = new System.Drawing.Point(170, 52);
            this.button20.Name = "button20";
            this.button20.Size = new System.Drawing.Size(150, 28);
            this.button20.Text = "发现所有城镇";
            this.button20.Click += new System.EventHandler(this.button20_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(200, 16);
            this.label5.Text = "姓 名，或编号";
            // 
            // textBox15
            // 
            this.textBox15.Location = new System.Drawing.Point(8, 30);
            this.textBox15.Name = "textBox15";
            this.textBox15.Size = new System.Drawing.Size(100, 21);
            this.textBox15.TextChanged += new System.EventHandler(this.textBox15_TextChanged);
            // 
            // textBox16
            // 
            this.textBox16.Location = new System.Drawing.Point(114, 30);
            this.textBox16.Name = "textBox16";
            this.textBox16.Size = new System.Drawing.Size(100, 21);
            this.textBox16.TextChanged += new System.EventHandler(this.textBox16_TextChanged);
            // 
            // button26
            // 
            this.button26.Location = new System.Drawing.Point(220, 28);
            this.button26.Name = "button26";
            this.button26.Size = new System.Drawing.Size(70, 25);
            this.button26.Text = "搜寻";
            this.button26.Click += new System.EventHandler(this.button26_Click);
            // 
            // button27
            // 
            this.button27.Location = new System.Drawing.Point(296, 28);
            this.button27.Name = "button27";
            this.button27.Size = new System.Drawing.Size(70, 25);
            this.button27.Text = "改名";
            this.button27.Click += new System.EventHandler(this.button27_Click);
            // 
            // richTextBox8
            // 
            this.richTextBox8.ReadOnly = true;
            this.richTextBox8.Location = new System.Drawing.Point(8, 60);
            this.richTextBox8.Name = "richTextBox8";
            this.richTextBox8.Size = new System.Drawing.Size(360, 440);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(380, 12);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 16);
            this.label6.Text = "灵府位置";
            // 
            // comboBox21
            // 
            this.comboBox21.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox21.FormattingEnabled = true;
            this.comboBox21.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.comboBox21.Location = new System.Drawing.Point(450, 8);
            this.comboBox21.Name = "comboBox21";
            this.comboBox21.Size = new System.Drawing.Size(80, 20);
            this.comboBox21.SelectionChangeCommitted += new System.EventHandler(this.comboBox21_SelectionChangeCommitted);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.comboBox12);
            this.groupBox8.Controls.Add(this.comboBox13);
            this.groupBox8.Controls.Add(this.comboBox14);
            this.groupBox8.Controls.Add(this.comboBox15);
            this.groupBox8.Controls.Add(this.comboBox16);
            this.groupBox8.Controls.Add(this.comboBox17);
            this.groupBox8.Controls.Add(this.comboBox18);
            this.groupBox8.Controls.Add(this.comboBox19);
            this.groupBox8.Controls.Add(this.comboBox20);
            this.groupBox8.Controls.Add(this.numericUpDown3);
            this.groupBox8.Location = new System.Drawing.Point(380, 40);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(300, 150);
            this.groupBox8.Text = "道魂 / 魂魄";
            // 
            // comboBox12
            // 
            this.comboBox12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox12.ItemHeight = 20;
            this.comboBox12.Location = new System.Drawing.Point(10, 22);
            this.comboBox12.Name = "comboBox12";
            this.comboBox12.Size = new System.Drawing.Size(85, 20);
            this.comboBox12.SelectionChangeCommitted += new System.EventHandler(this.comboBoxD_SelectionChangeCommitted);
            // 
            // comboBox13
            // 
            this.comboBox13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox13.ItemHeight = 20;
            this.comboBox13.Location = new System.Drawing.Point(105, 22);
            this.comboBox13.Name = "comboBox13";
            this.comboBox13.Size = new System.Drawing.Size(85, 20);
            this.comboBox13.SelectionChangeCommitted += new System.EventHandler(this.comboBoxD_SelectionChangeCommitted);
            // 
            // comboBox14
            // 
            this.comboBox14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox14.ItemHeight = 20;
            this.comboBox14.Location = new System.Drawing.Point(200, 22);
            this.comboBox14.Name = "comboBox14";
            this.comboBox14.Size = new System.Drawing.Size(85, 20);
            this.comboBox14.SelectionChangeCommitted += new System.EventHandler(this.comboBoxD_SelectionChangeCommitted);
            // 
            // comboBox15
            // 
            this.comboBox15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox15.ItemHeight = 20;
            this.comboBox15.Location = new System.Drawing.Point(10, 52);
            this.comboBox15.Name = "comboBox15";
            this.comboBox15.Size = new System.Drawing.Size(85, 20);
            this.comboBox15.SelectionChangeCommitted += new System.EventHandler(this.comboBoxD_SelectionChangeCommitted);
            // 
            // comboBox16
            // 
            this.comboBox16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox16.ItemHeight = 20;
            this.comboBox16.Location = new System.Drawing.Point(105, 52);
            this.comboBox16.Name = "comboBox16";
            this.comboBox16.Size = new System.Drawing.Size(85, 20);
            this.comboBox16.SelectionChangeCommitted += new System.EventHandler(this.comboBoxD_SelectionChangeCommitted);
            // 
            // comboBox17
            // 
            this.comboBox17.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox17.ItemHeight = 20;
            this.comboBox17.Location = new System.Drawing.Point(200, 52);
            this.comboBox17.Name = "comboBox17";
            this.comboBox17.Size = new System.Drawing.Size(85, 20);
            this.comboBox17.SelectionChangeCommitted += new System.EventHandler(this.comboBoxD_SelectionChangeCommitted);
            // 
            // comboBox18
            // 
            this.comboBox18.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox18.ItemHeight = 20;
            this.comboBox18.Location = new System.Drawing.Point(10, 82);
            this.comboBox18.Name = "comboBox18";
            this.comboBox18.Size = new System.Drawing.Size(85, 20);
            this.comboBox18.SelectionChangeCommitted += new System.EventHandler(this.comboBoxD_SelectionChangeCommitted);
            // 
            // comboBox19
            // 
            this.comboBox19.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox19.ItemHeight = 20;
            this.comboBox19.Location = new System.Drawing.Point(105, 82);
            this.comboBox19.Name = "comboBox19";
            this.comboBox19.Size = new System.Drawing.Size(85, 20);
            this.comboBox19.SelectionChangeCommitted += new System.EventHandler(this.comboBoxD_SelectionChangeCommitted);
            // 
            // comboBox20
            // 
            this.comboBox20.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox20.ItemHeight = 20;
            this.comboBox20.Location = new System.Drawing.Point(200, 82);
            this.comboBox20.Name = "comboBox20";
            this.comboBox20.Size = new System.Drawing.Size(85, 20);
            this.comboBox20.SelectionChangeCommitted += new System.EventHandler(this.comboBoxD_SelectionChangeCommitted);
            // 
            // numericUpDown3
            // 
            this.numericUpDown3.Maximum = new decimal(new int[] {
            450,
            0,
            0,
            0});
            this.numericUpDown3.Location = new System.Drawing.Point(10, 115);
            this.numericUpDown3.Name = "numericUpDown3";
            this.numericUpDown3.Size = new System.Drawing.Size(85, 21);
            // 
            // checkBox5
            // 
            this.checkBox5.AutoCheck = false;
            this.checkBox5.Location = new System.Drawing.Point(380, 196);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(200, 22);
            this.checkBox5.Text = "检查融合规则";
            this.checkBox5.CheckedChanged += new System.EventHandler(this.checkBox5_CheckedChanged);
            // 
            // checkBox6
            // 
            this.checkBox6.Location = new System.Drawing.Point(380, 222);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(250, 22);
            this.checkBox6.Text = "神念标记";
            // 
            // button29
            // 
            this.button29.Location = new System.Drawing.Point(380, 250);
            this.button29.Name = "button29";
            this.button29.Size = new System.Drawing.Size(120, 30);
            this.button29.Text = "修改保存";
            this.button29.Click += new System.EventHandler(this.button29_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.button25);
            this.groupBox6.Controls.Add(this.checkBox1);
            this.groupBox6.Controls.Add(this.label7);
            this.groupBox6.Controls.Add(this.comboBox11);
            this.groupBox6.Location = new System.Drawing.Point(690, 40);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(170, 150);
            this.groupBox6.Text = "逆天";
            // 
            // button25
            // 
            this.button25.Location = new System.Drawing.Point(10, 20);
            this.button25.Name = "button25";
            this.button25.Size = new System.Drawing.Size(150, 28);
            this.button25.Text = "逆天";
            this.button25.Click += new System.EventHandler(this.button25_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(10, 54);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(150, 22);
            this.checkBox1.Text = "逆天去重";
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 88);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 16);
            this.label7.Text = "种族";
            // 
            // comboBox11
            // 
            this.comboBox11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox11.ItemHeight = 20;
            this.comboBox11.FormattingEnabled = true;
            this.comboBox11.Items.AddRange(new object[] {
            "1人族",
            "2妖族"});
            this.comboBox11.Location = new System.Drawing.Point(50, 84);
            this.comboBox11.Name = "comboBox11";
            this.comboBox11.Size = new System.Drawing.Size(100, 20);
            this.comboBox11.SelectionChangeCommitted += new System.EventHandler(this.comboBox11_SelectionChangeCommitted);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.button2);
            this.groupBox7.Controls.Add(this.richTextBox5);
            this.groupBox7.Location = new System.Drawing.Point(380, 290);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(480, 210);
            this.groupBox7.Text = "一梦千年（改后点修改保存）";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(10, 20);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(120, 28);
            this.button2.Text = "一梦千年";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // richTextBox5
            // 
            this.richTextBox5.ReadOnly = true;
            this.richTextBox5.Location = new System.Drawing.Point(10, 54);
            this.richTextBox5.Name = "richTextBox5";
            this.richTextBox5.Size = new System.Drawing.Size(460, 145);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Text = "请先选择存档";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "JSON文件|*.json";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "json";
            this.saveFileDialog1.Filter = "JSON文件|*.json";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 630);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Name = "Form1";
            this.Text = "存档修改";
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.RichTextBox richTextBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.RadioButton radioButton5;
        private System.Windows.Forms.RadioButton radioButton6;
        private System.Windows.Forms.RadioButton radioButton7;
        private System.Windows.Forms.RadioButton radioButton8;
        private System.Windows.Forms.RadioButton radioButton9;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.Button button14;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox11;
        private System.Windows.Forms.TextBox textBox12;
        private System.Windows.Forms.Button button15;
        private System.Windows.Forms.RichTextBox richTextBox6;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.Button button16;
        private System.Windows.Forms.TextBox textBox13;
        private System.Windows.Forms.Button button21;
        private System.Windows.Forms.TextBox textBox14;
        private System.Windows.Forms.RichTextBox richTextBox7;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioButton15;
        private System.Windows.Forms.RadioButton radioButton16;
        private System.Windows.Forms.RadioButton radioButton17;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton radioButton18;
        private System.Windows.Forms.RadioButton radioButton19;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton radioButton20;
        private System.Windows.Forms.RadioButton radioButton21;
        private System.Windows.Forms.RadioButton radioButton22;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.Button button22;
        private System.Windows.Forms.Button button23;
        private System.Windows.Forms.Button button24;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button button17;
        private System.Windows.Forms.Button button18;
        private System.Windows.Forms.Button button19;
        private System.Windows.Forms.Button button20;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox15;
        private System.Windows.Forms.TextBox textBox16;
        private System.Windows.Forms.Button button26;
        private System.Windows.Forms.Button button27;
        private System.Windows.Forms.RichTextBox richTextBox8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBox21;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.ComboBox comboBox12;
        private System.Windows.Forms.ComboBox comboBox13;
        private System.Windows.Forms.ComboBox comboBox14;
        private System.Windows.Forms.ComboBox comboBox15;
        private System.Windows.Forms.ComboBox comboBox16;
        private System.Windows.Forms.ComboBox comboBox17;
        private System.Windows.Forms.ComboBox comboBox18;
        private System.Windows.Forms.ComboBox comboBox19;
        private System.Windows.Forms.ComboBox comboBox20;
        private System.Windows.Forms.NumericUpDown numericUpDown3;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.Button button29;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Button button25;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comboBox11;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.RichTextBox richTextBox5;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
