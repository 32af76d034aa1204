namespace EvnoMex
{
    partial class NEXRAD_Rain_SFWMD_to_dfs0
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NEXRAD_Rain_SFWMD_to_dfs0));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog_FileRaw = new System.Windows.Forms.OpenFileDialog();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.label_PathRaw = new System.Windows.Forms.Label();
            this.textBox_NameRaw = new System.Windows.Forms.TextBox();
            this.button_FileRaw = new System.Windows.Forms.Button();
            this.label_NameRaw = new System.Windows.Forms.Label();
            this.button_CreateDfs0Raw = new System.Windows.Forms.Button();
            this.listBox_preview = new System.Windows.Forms.ListBox();
            this.groupBox_columns = new System.Windows.Forms.GroupBox();
            this.label_ValueH = new System.Windows.Forms.Label();
            this.numericUpDown_Value = new System.Windows.Forms.NumericUpDown();
            this.label_Value = new System.Windows.Forms.Label();
            this.label_PixelIDH = new System.Windows.Forms.Label();
            this.numericUpDown_PixelID = new System.Windows.Forms.NumericUpDown();
            this.label_PixelID = new System.Windows.Forms.Label();
            this.label_DateTimeH = new System.Windows.Forms.Label();
            this.numericUpDown_DateTime = new System.Windows.Forms.NumericUpDown();
            this.label_DateTime = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox_TimeSteps = new System.Windows.Forms.GroupBox();
            this.radioButton_RawNonEquidistant = new System.Windows.Forms.RadioButton();
            this.radioButton_RawEquidistant = new System.Windows.Forms.RadioButton();
            this.comboBox_TimeStepUnit = new System.Windows.Forms.ComboBox();
            this.label_TimeStep = new System.Windows.Forms.Label();
            this.numericUpDown_TimeStep = new System.Windows.Forms.NumericUpDown();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.checkBox_NonEq1 = new System.Windows.Forms.CheckBox();
            this.groupBox_Time = new System.Windows.Forms.GroupBox();
            this.numericUpDown_DEyyyy = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DSyyyy = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DSmo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DEmo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DSdd = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DEdd = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label_days = new System.Windows.Forms.Label();
            this.label_DateEnd = new System.Windows.Forms.Label();
            this.label_DateStart = new System.Windows.Forms.Label();
            this.groupBox_Raw = new System.Windows.Forms.GroupBox();
            this.comboBox_PathRaw = new System.Windows.Forms.ComboBox();
            this.button_TimeFromRawData = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.button_ModifySHE = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.comboBox_PathSHE = new System.Windows.Forms.ComboBox();
            this.label_FileSHE = new System.Windows.Forms.Label();
            this.label_PathSHE = new System.Windows.Forms.Label();
            this.button_FileSHE = new System.Windows.Forms.Button();
            this.textBox_NameSHE = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.comboBox_PathDfs0 = new System.Windows.Forms.ComboBox();
            this.label_NameDfs0 = new System.Windows.Forms.Label();
            this.label_PathDfs0 = new System.Windows.Forms.Label();
            this.button_FileDfs0 = new System.Windows.Forms.Button();
            this.textBox_NameDfs0 = new System.Windows.Forms.TextBox();
            this.openFileDialog_FileDfs0 = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialog_FileSHE = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialog_FileCsv = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.groupBox_columns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Value)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PixelID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DateTime)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox_TimeSteps.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TimeStep)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.groupBox_Time.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DEyyyy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DSyyyy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DSmo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DEmo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DSdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DEdd)).BeginInit();
            this.groupBox_Raw.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(579, 24);
            this.menuStrip1.TabIndex = 10;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // openFileDialog_FileRaw
            // 
            this.openFileDialog_FileRaw.DefaultExt = "*.dat";
            this.openFileDialog_FileRaw.FileName = "*.dat";
            this.openFileDialog_FileRaw.Filter = "Data file|*.dat|CSV file|*.csv|Text file|*.txt|All files|*.*";
            this.openFileDialog_FileRaw.Title = "Text file with raw NexRad rainfall data from SFWMD";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar1,
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 488);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(579, 22);
            this.statusStrip1.TabIndex = 11;
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(200, 16);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(16, 17);
            this.toolStripStatusLabel1.Text = "...";
            // 
            // label_PathRaw
            // 
            this.label_PathRaw.AutoSize = true;
            this.label_PathRaw.Location = new System.Drawing.Point(9, 55);
            this.label_PathRaw.Name = "label_PathRaw";
            this.label_PathRaw.Size = new System.Drawing.Size(32, 13);
            this.label_PathRaw.TabIndex = 15;
            this.label_PathRaw.Text = "Path:";
            // 
            // textBox_NameRaw
            // 
            this.textBox_NameRaw.Location = new System.Drawing.Point(123, 19);
            this.textBox_NameRaw.Name = "textBox_NameRaw";
            this.textBox_NameRaw.ReadOnly = true;
            this.textBox_NameRaw.Size = new System.Drawing.Size(354, 20);
            this.textBox_NameRaw.TabIndex = 12;
            // 
            // button_FileRaw
            // 
            this.button_FileRaw.Location = new System.Drawing.Point(483, 18);
            this.button_FileRaw.Name = "button_FileRaw";
            this.button_FileRaw.Size = new System.Drawing.Size(37, 22);
            this.button_FileRaw.TabIndex = 13;
            this.button_FileRaw.Text = "...";
            this.button_FileRaw.UseVisualStyleBackColor = true;
            this.button_FileRaw.Click += new System.EventHandler(this.button_FileRaw_Click);
            // 
            // label_NameRaw
            // 
            this.label_NameRaw.AutoSize = true;
            this.label_NameRaw.Location = new System.Drawing.Point(9, 23);
            this.label_NameRaw.Name = "label_NameRaw";
            this.label_NameRaw.Size = new System.Drawing.Size(108, 13);
            this.label_NameRaw.TabIndex = 16;
            this.label_NameRaw.Text = "Raw Data File Name:";
            // 
            // button_CreateDfs0Raw
            // 
            this.button_CreateDfs0Raw.Enabled = false;
            this.button_CreateDfs0Raw.Location = new System.Drawing.Point(424, 387);
            this.button_CreateDfs0Raw.Name = "button_CreateDfs0Raw";
            this.button_CreateDfs0Raw.Size = new System.Drawing.Size(115, 36);
            this.button_CreateDfs0Raw.TabIndex = 8;
            this.button_CreateDfs0Raw.Text = "Create dfs0 files from raw data";
            this.button_CreateDfs0Raw.UseVisualStyleBackColor = true;
            this.button_CreateDfs0Raw.Click += new System.EventHandler(this.button_CreateDfs0_Click);
            // 
            // listBox_preview
            // 
            this.listBox_preview.FormattingEnabled = true;
            this.listBox_preview.Location = new System.Drawing.Point(11, 99);
            this.listBox_preview.Name = "listBox_preview";
            this.listBox_preview.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox_preview.Size = new System.Drawing.Size(528, 82);
            this.listBox_preview.TabIndex = 2;
            this.listBox_preview.TabStop = false;
            // 
            // groupBox_columns
            // 
            this.groupBox_columns.Controls.Add(this.label_ValueH);
            this.groupBox_columns.Controls.Add(this.numericUpDown_Value);
            this.groupBox_columns.Controls.Add(this.label_Value);
            this.groupBox_columns.Controls.Add(this.label_PixelIDH);
            this.groupBox_columns.Controls.Add(this.numericUpDown_PixelID);
            this.groupBox_columns.Controls.Add(this.label_PixelID);
            this.groupBox_columns.Controls.Add(this.label_DateTimeH);
            this.groupBox_columns.Controls.Add(this.numericUpDown_DateTime);
            this.groupBox_columns.Controls.Add(this.label_DateTime);
            this.groupBox_columns.Location = new System.Drawing.Point(11, 187);
            this.groupBox_columns.Name = "groupBox_columns";
            this.groupBox_columns.Size = new System.Drawing.Size(182, 100);
            this.groupBox_columns.TabIndex = 3;
            this.groupBox_columns.TabStop = false;
            this.groupBox_columns.Text = "Column Selection";
            // 
            // label_ValueH
            // 
            this.label_ValueH.AutoSize = true;
            this.label_ValueH.Location = new System.Drawing.Point(107, 75);
            this.label_ValueH.Name = "label_ValueH";
            this.label_ValueH.Size = new System.Drawing.Size(40, 13);
            this.label_ValueH.TabIndex = 25;
            this.label_ValueH.Text = "header";
            // 
            // numericUpDown_Value
            // 
            this.numericUpDown_Value.Enabled = false;
            this.numericUpDown_Value.Location = new System.Drawing.Point(67, 71);
            this.numericUpDown_Value.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_Value.Name = "numericUpDown_Value";
            this.numericUpDown_Value.Size = new System.Drawing.Size(31, 20);
            this.numericUpDown_Value.TabIndex = 22;
            this.numericUpDown_Value.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_Value.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_Value.ValueChanged += new System.EventHandler(this.numericUpDown_Value_ValueChanged);
            // 
            // label_Value
            // 
            this.label_Value.AutoSize = true;
            this.label_Value.Location = new System.Drawing.Point(6, 75);
            this.label_Value.Name = "label_Value";
            this.label_Value.Size = new System.Drawing.Size(61, 13);
            this.label_Value.TabIndex = 23;
            this.label_Value.Text = "Rain (inch):";
            // 
            // label_PixelIDH
            // 
            this.label_PixelIDH.AutoSize = true;
            this.label_PixelIDH.Location = new System.Drawing.Point(107, 23);
            this.label_PixelIDH.Name = "label_PixelIDH";
            this.label_PixelIDH.Size = new System.Drawing.Size(40, 13);
            this.label_PixelIDH.TabIndex = 22;
            this.label_PixelIDH.Text = "header";
            // 
            // numericUpDown_PixelID
            // 
            this.numericUpDown_PixelID.Enabled = false;
            this.numericUpDown_PixelID.Location = new System.Drawing.Point(67, 19);
            this.numericUpDown_PixelID.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_PixelID.Name = "numericUpDown_PixelID";
            this.numericUpDown_PixelID.Size = new System.Drawing.Size(31, 20);
            this.numericUpDown_PixelID.TabIndex = 20;
            this.numericUpDown_PixelID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_PixelID.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_PixelID.ValueChanged += new System.EventHandler(this.numericUpDown_PixelID_ValueChanged);
            // 
            // label_PixelID
            // 
            this.label_PixelID.AutoSize = true;
            this.label_PixelID.Location = new System.Drawing.Point(6, 23);
            this.label_PixelID.Name = "label_PixelID";
            this.label_PixelID.Size = new System.Drawing.Size(46, 13);
            this.label_PixelID.TabIndex = 20;
            this.label_PixelID.Text = "Pixel ID:";
            // 
            // label_DateTimeH
            // 
            this.label_DateTimeH.AutoSize = true;
            this.label_DateTimeH.Location = new System.Drawing.Point(107, 49);
            this.label_DateTimeH.Name = "label_DateTimeH";
            this.label_DateTimeH.Size = new System.Drawing.Size(40, 13);
            this.label_DateTimeH.TabIndex = 19;
            this.label_DateTimeH.Text = "header";
            // 
            // numericUpDown_DateTime
            // 
            this.numericUpDown_DateTime.Enabled = false;
            this.numericUpDown_DateTime.Location = new System.Drawing.Point(67, 45);
            this.numericUpDown_DateTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_DateTime.Name = "numericUpDown_DateTime";
            this.numericUpDown_DateTime.Size = new System.Drawing.Size(31, 20);
            this.numericUpDown_DateTime.TabIndex = 21;
            this.numericUpDown_DateTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_DateTime.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_DateTime.ValueChanged += new System.EventHandler(this.numericUpDown_DateTime_ValueChanged);
            // 
            // label_DateTime
            // 
            this.label_DateTime.AutoSize = true;
            this.label_DateTime.Location = new System.Drawing.Point(6, 49);
            this.label_DateTime.Name = "label_DateTime";
            this.label_DateTime.Size = new System.Drawing.Size(59, 13);
            this.label_DateTime.TabIndex = 17;
            this.label_DateTime.Text = "Date Time:";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(12, 30);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(557, 455);
            this.tabControl1.TabIndex = 31;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox_TimeSteps);
            this.tabPage1.Controls.Add(this.groupBox5);
            this.tabPage1.Controls.Add(this.groupBox_Time);
            this.tabPage1.Controls.Add(this.groupBox_Raw);
            this.tabPage1.Controls.Add(this.button_TimeFromRawData);
            this.tabPage1.Controls.Add(this.listBox_preview);
            this.tabPage1.Controls.Add(this.groupBox_columns);
            this.tabPage1.Controls.Add(this.button_CreateDfs0Raw);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(549, 429);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Create dfs0 from Raw";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox_TimeSteps
            // 
            this.groupBox_TimeSteps.Controls.Add(this.radioButton_RawNonEquidistant);
            this.groupBox_TimeSteps.Controls.Add(this.radioButton_RawEquidistant);
            this.groupBox_TimeSteps.Controls.Add(this.comboBox_TimeStepUnit);
            this.groupBox_TimeSteps.Controls.Add(this.label_TimeStep);
            this.groupBox_TimeSteps.Controls.Add(this.numericUpDown_TimeStep);
            this.groupBox_TimeSteps.Location = new System.Drawing.Point(11, 297);
            this.groupBox_TimeSteps.Name = "groupBox_TimeSteps";
            this.groupBox_TimeSteps.Size = new System.Drawing.Size(528, 76);
            this.groupBox_TimeSteps.TabIndex = 6;
            this.groupBox_TimeSteps.TabStop = false;
            this.groupBox_TimeSteps.Text = "Time Steps in Raw Data (It is strongly recommended to find these parameters by pressing the button above)";
            // 
            // radioButton_RawNonEquidistant
            // 
            this.radioButton_RawNonEquidistant.AutoSize = true;
            this.radioButton_RawNonEquidistant.Location = new System.Drawing.Point(13, 45);
            this.radioButton_RawNonEquidistant.Name = "radioButton_RawNonEquidistant";
            this.radioButton_RawNonEquidistant.Size = new System.Drawing.Size(149, 17);
            this.radioButton_RawNonEquidistant.TabIndex = 2;
            this.radioButton_RawNonEquidistant.Text = "Non equidistant time steps";
            this.radioButton_RawNonEquidistant.UseVisualStyleBackColor = true;
            this.radioButton_RawNonEquidistant.CheckedChanged += new System.EventHandler(this.radioButton_RawNonEquidistant_CheckedChanged);
            // 
            // radioButton_RawEquidistant
            // 
            this.radioButton_RawEquidistant.AutoSize = true;
            this.radioButton_RawEquidistant.Checked = true;
            this.radioButton_RawEquidistant.Location = new System.Drawing.Point(13, 19);
            this.radioButton_RawEquidistant.Name = "radioButton_RawEquidistant";
            this.radioButton_RawEquidistant.Size = new System.Drawing.Size(330, 17);
            this.radioButton_RawEquidistant.TabIndex = 1;
            this.radioButton_RawEquidistant.TabStop = true;
            this.radioButton_RawEquidistant.Text = "Equidistant time steps, and so, it includes also zero rainfall values";
            this.radioButton_RawEquidistant.UseVisualStyleBackColor = true;
            this.radioButton_RawEquidistant.CheckedChanged += new System.EventHandler(this.radioButton_RawEquidistant_CheckedChanged);
            // 
            // comboBox_TimeStepUnit
            // 
            this.comboBox_TimeStepUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TimeStepUnit.Enabled = false;
            this.comboBox_TimeStepUnit.FormattingEnabled = true;
            this.comboBox_TimeStepUnit.Items.AddRange(new object[] {
            "minutes",
            "hours",
            "days"});
            this.comboBox_TimeStepUnit.Location = new System.Drawing.Point(441, 44);
            this.comboBox_TimeStepUnit.MaxDropDownItems = 1;
            this.comboBox_TimeStepUnit.Name = "comboBox_TimeStepUnit";
            this.comboBox_TimeStepUnit.Size = new System.Drawing.Size(79, 21);
            this.comboBox_TimeStepUnit.TabIndex = 4;
            // 
            // label_TimeStep
            // 
            this.label_TimeStep.AutoSize = true;
            this.label_TimeStep.Location = new System.Drawing.Point(286, 48);
            this.label_TimeStep.Name = "label_TimeStep";
            this.label_TimeStep.Size = new System.Drawing.Size(96, 13);
            this.label_TimeStep.TabIndex = 36;
            this.label_TimeStep.Text = "Minimum time step:";
            // 
            // numericUpDown_TimeStep
            // 
            this.numericUpDown_TimeStep.Enabled = false;
            this.numericUpDown_TimeStep.Location = new System.Drawing.Point(385, 44);
            this.numericUpDown_TimeStep.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown_TimeStep.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_TimeStep.Name = "numericUpDown_TimeStep";
            this.numericUpDown_TimeStep.Size = new System.Drawing.Size(50, 20);
            this.numericUpDown_TimeStep.TabIndex = 3;
            this.numericUpDown_TimeStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_TimeStep.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.checkBox_NonEq1);
            this.groupBox5.Location = new System.Drawing.Point(11, 379);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(402, 44);
            this.groupBox5.TabIndex = 7;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Compression Option";
            // 
            // checkBox_NonEq1
            // 
            this.checkBox_NonEq1.AutoSize = true;
            this.checkBox_NonEq1.Checked = true;
            this.checkBox_NonEq1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_NonEq1.Location = new System.Drawing.Point(9, 19);
            this.checkBox_NonEq1.Name = "checkBox_NonEq1";
            this.checkBox_NonEq1.Size = new System.Drawing.Size(393, 17);
            this.checkBox_NonEq1.TabIndex = 0;
            this.checkBox_NonEq1.Text = "Use Non equidistant Calendar Axis and remove most of the zero rainfall values";
            this.checkBox_NonEq1.UseVisualStyleBackColor = true;
            // 
            // groupBox_Time
            // 
            this.groupBox_Time.Controls.Add(this.numericUpDown_DEyyyy);
            this.groupBox_Time.Controls.Add(this.numericUpDown_DSyyyy);
            this.groupBox_Time.Controls.Add(this.numericUpDown_DSmo);
            this.groupBox_Time.Controls.Add(this.numericUpDown_DEmo);
            this.groupBox_Time.Controls.Add(this.numericUpDown_DSdd);
            this.groupBox_Time.Controls.Add(this.numericUpDown_DEdd);
            this.groupBox_Time.Controls.Add(this.label2);
            this.groupBox_Time.Controls.Add(this.label1);
            this.groupBox_Time.Controls.Add(this.label_days);
            this.groupBox_Time.Controls.Add(this.label_DateEnd);
            this.groupBox_Time.Controls.Add(this.label_DateStart);
            this.groupBox_Time.Location = new System.Drawing.Point(199, 187);
            this.groupBox_Time.Name = "groupBox_Time";
            this.groupBox_Time.Size = new System.Drawing.Size(217, 100);
            this.groupBox_Time.TabIndex = 4;
            this.groupBox_Time.TabStop = false;
            this.groupBox_Time.Text = "Extraction period";
            // 
            // numericUpDown_DEyyyy
            // 
            this.numericUpDown_DEyyyy.Location = new System.Drawing.Point(68, 66);
            this.numericUpDown_DEyyyy.Maximum = new decimal(new int[] {
            4000,
            0,
            0,
            0});
            this.numericUpDown_DEyyyy.Name = "numericUpDown_DEyyyy";
            this.numericUpDown_DEyyyy.Size = new System.Drawing.Size(50, 20);
            this.numericUpDown_DEyyyy.TabIndex = 7;
            this.numericUpDown_DEyyyy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_DEyyyy.Value = new decimal(new int[] {
            2100,
            0,
            0,
            0});
            this.numericUpDown_DEyyyy.ValueChanged += new System.EventHandler(this.numericUpDown_DEyyyy_ValueChanged);
            // 
            // numericUpDown_DSyyyy
            // 
            this.numericUpDown_DSyyyy.Location = new System.Drawing.Point(68, 39);
            this.numericUpDown_DSyyyy.Maximum = new decimal(new int[] {
            4000,
            0,
            0,
            0});
            this.numericUpDown_DSyyyy.Name = "numericUpDown_DSyyyy";
            this.numericUpDown_DSyyyy.Size = new System.Drawing.Size(50, 20);
            this.numericUpDown_DSyyyy.TabIndex = 1;
            this.numericUpDown_DSyyyy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_DSyyyy.Value = new decimal(new int[] {
            1900,
            0,
            0,
            0});
            this.numericUpDown_DSyyyy.ValueChanged += new System.EventHandler(this.numericUpDown_DSyyyy_ValueChanged);
            // 
            // numericUpDown_DSmo
            // 
            this.numericUpDown_DSmo.Location = new System.Drawing.Point(124, 39);
            this.numericUpDown_DSmo.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numericUpDown_DSmo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_DSmo.Name = "numericUpDown_DSmo";
            this.numericUpDown_DSmo.Size = new System.Drawing.Size(40, 20);
            this.numericUpDown_DSmo.TabIndex = 2;
            this.numericUpDown_DSmo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_DSmo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_DSmo.ValueChanged += new System.EventHandler(this.numericUpDown_DSmo_ValueChanged);
            // 
            // numericUpDown_DEmo
            // 
            this.numericUpDown_DEmo.Location = new System.Drawing.Point(124, 66);
            this.numericUpDown_DEmo.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numericUpDown_DEmo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_DEmo.Name = "numericUpDown_DEmo";
            this.numericUpDown_DEmo.Size = new System.Drawing.Size(40, 20);
            this.numericUpDown_DEmo.TabIndex = 8;
            this.numericUpDown_DEmo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_DEmo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_DEmo.ValueChanged += new System.EventHandler(this.numericUpDown_DEmo_ValueChanged);
            // 
            // numericUpDown_DSdd
            // 
            this.numericUpDown_DSdd.Location = new System.Drawing.Point(170, 39);
            this.numericUpDown_DSdd.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_DSdd.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_DSdd.Name = "numericUpDown_DSdd";
            this.numericUpDown_DSdd.Size = new System.Drawing.Size(40, 20);
            this.numericUpDown_DSdd.TabIndex = 3;
            this.numericUpDown_DSdd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_DSdd.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_DSdd.ValueChanged += new System.EventHandler(this.numericUpDown_DSdd_ValueChanged);
            // 
            // numericUpDown_DEdd
            // 
            this.numericUpDown_DEdd.Location = new System.Drawing.Point(170, 66);
            this.numericUpDown_DEdd.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_DEdd.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_DEdd.Name = "numericUpDown_DEdd";
            this.numericUpDown_DEdd.Size = new System.Drawing.Size(40, 20);
            this.numericUpDown_DEdd.TabIndex = 9;
            this.numericUpDown_DEdd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_DEdd.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_DEdd.ValueChanged += new System.EventHandler(this.numericUpDown_DEdd_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(74, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(27, 13);
            this.label2.TabIndex = 66;
            this.label2.Text = "yyyy";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(126, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 13);
            this.label1.TabIndex = 65;
            this.label1.Text = "mm";
            // 
            // label_days
            // 
            this.label_days.AutoSize = true;
            this.label_days.Location = new System.Drawing.Point(174, 20);
            this.label_days.Name = "label_days";
            this.label_days.Size = new System.Drawing.Size(19, 13);
            this.label_days.TabIndex = 54;
            this.label_days.Text = "dd";
            // 
            // label_DateEnd
            // 
            this.label_DateEnd.AutoSize = true;
            this.label_DateEnd.Location = new System.Drawing.Point(8, 70);
            this.label_DateEnd.Name = "label_DateEnd";
            this.label_DateEnd.Size = new System.Drawing.Size(55, 13);
            this.label_DateEnd.TabIndex = 48;
            this.label_DateEnd.Text = "Date End:";
            // 
            // label_DateStart
            // 
            this.label_DateStart.AutoSize = true;
            this.label_DateStart.Location = new System.Drawing.Point(8, 43);
            this.label_DateStart.Name = "label_DateStart";
            this.label_DateStart.Size = new System.Drawing.Size(58, 13);
            this.label_DateStart.TabIndex = 0;
            this.label_DateStart.Text = "Date Start:";
            // 
            // groupBox_Raw
            // 
            this.groupBox_Raw.Controls.Add(this.comboBox_PathRaw);
            this.groupBox_Raw.Controls.Add(this.textBox_NameRaw);
            this.groupBox_Raw.Controls.Add(this.label_PathRaw);
            this.groupBox_Raw.Controls.Add(this.label_NameRaw);
            this.groupBox_Raw.Controls.Add(this.button_FileRaw);
            this.groupBox_Raw.Location = new System.Drawing.Point(11, 6);
            this.groupBox_Raw.Name = "groupBox_Raw";
            this.groupBox_Raw.Size = new System.Drawing.Size(528, 87);
            this.groupBox_Raw.TabIndex = 1;
            this.groupBox_Raw.TabStop = false;
            this.groupBox_Raw.Text = "Raw Data File";
            // 
            // comboBox_PathRaw
            // 
            this.comboBox_PathRaw.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PathRaw.FormattingEnabled = true;
            this.comboBox_PathRaw.Location = new System.Drawing.Point(45, 50);
            this.comboBox_PathRaw.MaxDropDownItems = 1;
            this.comboBox_PathRaw.Name = "comboBox_PathRaw";
            this.comboBox_PathRaw.Size = new System.Drawing.Size(475, 21);
            this.comboBox_PathRaw.TabIndex = 14;
            this.comboBox_PathRaw.SelectedIndexChanged += new System.EventHandler(this.comboBox_PathRaw_SelectedIndexChanged);
            // 
            // button_TimeFromRawData
            // 
            this.button_TimeFromRawData.Enabled = false;
            this.button_TimeFromRawData.Location = new System.Drawing.Point(422, 211);
            this.button_TimeFromRawData.Name = "button_TimeFromRawData";
            this.button_TimeFromRawData.Size = new System.Drawing.Size(115, 64);
            this.button_TimeFromRawData.TabIndex = 5;
            this.button_TimeFromRawData.Text = "Set extraction period and minimum time step from raw data";
            this.button_TimeFromRawData.UseVisualStyleBackColor = true;
            this.button_TimeFromRawData.Click += new System.EventHandler(this.button_TimeFromRawData_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.button_ModifySHE);
            this.tabPage3.Controls.Add(this.groupBox4);
            this.tabPage3.Controls.Add(this.groupBox3);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(549, 429);
            this.tabPage3.TabIndex = 1;
            this.tabPage3.Text = "Modify SHE file";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // button_ModifySHE
            // 
            this.button_ModifySHE.Enabled = false;
            this.button_ModifySHE.Location = new System.Drawing.Point(359, 217);
            this.button_ModifySHE.Name = "button_ModifySHE";
            this.button_ModifySHE.Size = new System.Drawing.Size(171, 46);
            this.button_ModifySHE.TabIndex = 3;
            this.button_ModifySHE.Text = "Modify the SHE file based on <PixelID>.dfs0 files";
            this.button_ModifySHE.UseVisualStyleBackColor = true;
            this.button_ModifySHE.Click += new System.EventHandler(this.button_ModifySHE_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.comboBox_PathSHE);
            this.groupBox4.Controls.Add(this.label_FileSHE);
            this.groupBox4.Controls.Add(this.label_PathSHE);
            this.groupBox4.Controls.Add(this.button_FileSHE);
            this.groupBox4.Controls.Add(this.textBox_NameSHE);
            this.groupBox4.Location = new System.Drawing.Point(10, 103);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(528, 87);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "SHE File";
            // 
            // comboBox_PathSHE
            // 
            this.comboBox_PathSHE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PathSHE.FormattingEnabled = true;
            this.comboBox_PathSHE.Location = new System.Drawing.Point(45, 50);
            this.comboBox_PathSHE.MaxDropDownItems = 1;
            this.comboBox_PathSHE.Name = "comboBox_PathSHE";
            this.comboBox_PathSHE.Size = new System.Drawing.Size(476, 21);
            this.comboBox_PathSHE.TabIndex = 19;
            this.comboBox_PathSHE.SelectedIndexChanged += new System.EventHandler(this.comboBox_PathSHE_SelectedIndexChanged);
            // 
            // label_FileSHE
            // 
            this.label_FileSHE.AutoSize = true;
            this.label_FileSHE.Location = new System.Drawing.Point(9, 23);
            this.label_FileSHE.Name = "label_FileSHE";
            this.label_FileSHE.Size = new System.Drawing.Size(82, 13);
            this.label_FileSHE.TabIndex = 21;
            this.label_FileSHE.Text = "SHE File Name:";
            // 
            // label_PathSHE
            // 
            this.label_PathSHE.AutoSize = true;
            this.label_PathSHE.Location = new System.Drawing.Point(9, 55);
            this.label_PathSHE.Name = "label_PathSHE";
            this.label_PathSHE.Size = new System.Drawing.Size(32, 13);
            this.label_PathSHE.TabIndex = 20;
            this.label_PathSHE.Text = "Path:";
            // 
            // button_FileSHE
            // 
            this.button_FileSHE.Location = new System.Drawing.Point(483, 18);
            this.button_FileSHE.Name = "button_FileSHE";
            this.button_FileSHE.Size = new System.Drawing.Size(37, 22);
            this.button_FileSHE.TabIndex = 18;
            this.button_FileSHE.Text = "...";
            this.button_FileSHE.UseVisualStyleBackColor = true;
            this.button_FileSHE.Click += new System.EventHandler(this.button_FileSHE_Click);
            // 
            // textBox_NameSHE
            // 
            this.textBox_NameSHE.Location = new System.Drawing.Point(123, 19);
            this.textBox_NameSHE.Name = "textBox_NameSHE";
            this.textBox_NameSHE.ReadOnly = true;
            this.textBox_NameSHE.Size = new System.Drawing.Size(354, 20);
            this.textBox_NameSHE.TabIndex = 17;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.comboBox_PathDfs0);
            this.groupBox3.Controls.Add(this.label_NameDfs0);
            this.groupBox3.Controls.Add(this.label_PathDfs0);
            this.groupBox3.Controls.Add(this.button_FileDfs0);
            this.groupBox3.Controls.Add(this.textBox_NameDfs0);
            this.groupBox3.Location = new System.Drawing.Point(11, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(528, 87);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Dfs0 Files Path";
            // 
            // comboBox_PathDfs0
            // 
            this.comboBox_PathDfs0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PathDfs0.FormattingEnabled = true;
            this.comboBox_PathDfs0.Location = new System.Drawing.Point(45, 50);
            this.comboBox_PathDfs0.MaxDropDownItems = 1;
            this.comboBox_PathDfs0.Name = "comboBox_PathDfs0";
            this.comboBox_PathDfs0.Size = new System.Drawing.Size(476, 21);
            this.comboBox_PathDfs0.TabIndex = 19;
            this.comboBox_PathDfs0.SelectedIndexChanged += new System.EventHandler(this.comboBox_PathDfs0_SelectedIndexChanged);
            // 
            // label_NameDfs0
            // 
            this.label_NameDfs0.AutoSize = true;
            this.label_NameDfs0.Location = new System.Drawing.Point(9, 23);
            this.label_NameDfs0.Name = "label_NameDfs0";
            this.label_NameDfs0.Size = new System.Drawing.Size(82, 13);
            this.label_NameDfs0.TabIndex = 21;
            this.label_NameDfs0.Text = "Dfs0 File Name:";
            // 
            // label_PathDfs0
            // 
            this.label_PathDfs0.AutoSize = true;
            this.label_PathDfs0.Location = new System.Drawing.Point(9, 55);
            this.label_PathDfs0.Name = "label_PathDfs0";
            this.label_PathDfs0.Size = new System.Drawing.Size(32, 13);
            this.label_PathDfs0.TabIndex = 20;
            this.label_PathDfs0.Text = "Path:";
            // 
            // button_FileDfs0
            // 
            this.button_FileDfs0.Location = new System.Drawing.Point(483, 18);
            this.button_FileDfs0.Name = "button_FileDfs0";
            this.button_FileDfs0.Size = new System.Drawing.Size(37, 22);
            this.button_FileDfs0.TabIndex = 18;
            this.button_FileDfs0.Text = "...";
            this.button_FileDfs0.UseVisualStyleBackColor = true;
            this.button_FileDfs0.Click += new System.EventHandler(this.button_FileDfs0_Click);
            // 
            // textBox_NameDfs0
            // 
            this.textBox_NameDfs0.Location = new System.Drawing.Point(123, 19);
            this.textBox_NameDfs0.Name = "textBox_NameDfs0";
            this.textBox_NameDfs0.ReadOnly = true;
            this.textBox_NameDfs0.Size = new System.Drawing.Size(354, 20);
            this.textBox_NameDfs0.TabIndex = 17;
            // 
            // openFileDialog_FileDfs0
            // 
            this.openFileDialog_FileDfs0.DefaultExt = "*.dfs0";
            this.openFileDialog_FileDfs0.FileName = "*.dfs0";
            this.openFileDialog_FileDfs0.Filter = "dfs0 file|*.dfs0|All files|*.*";
            this.openFileDialog_FileDfs0.Title = "Time series dfs0 file";
            // 
            // openFileDialog_FileSHE
            // 
            this.openFileDialog_FileSHE.DefaultExt = "*.she";
            this.openFileDialog_FileSHE.FileName = "*.dfs0";
            this.openFileDialog_FileSHE.Filter = "SHE file|*.she|All files|*.*";
            this.openFileDialog_FileSHE.Title = "MIKESHE file";
            // 
            // openFileDialog_FileCsv
            // 
            this.openFileDialog_FileCsv.DefaultExt = "*.csv";
            this.openFileDialog_FileCsv.FileName = "*.csv";
            this.openFileDialog_FileCsv.Filter = "CSV file|*.csv|Text file|*.txt|All files|*.*";
            this.openFileDialog_FileCsv.Title = "CSV file with GOES ET data from USGS";
            // 
            // NEXRAD_Rain_SFWMD_to_dfs0
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(579, 510);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(595, 549);
            this.MinimumSize = new System.Drawing.Size(595, 549);
            this.Name = "NEXRAD_Rain_SFWMD_to_dfs0";
            this.Text = "Conversion of NEXRAD Rain from SFWMD to dfs0 files";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NEXRAD_Rain_SFWMD_to_dfs0_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NEXRAD_Rain_SFWMD_to_dfs0_KeyDown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBox_columns.ResumeLayout(false);
            this.groupBox_columns.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Value)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PixelID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DateTime)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox_TimeSteps.ResumeLayout(false);
            this.groupBox_TimeSteps.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TimeStep)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox_Time.ResumeLayout(false);
            this.groupBox_Time.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DEyyyy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DSyyyy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DSmo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DEmo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DSdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DEdd)).EndInit();
            this.groupBox_Raw.ResumeLayout(false);
            this.groupBox_Raw.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog_FileRaw;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Label label_PathRaw;
        private System.Windows.Forms.TextBox textBox_NameRaw;
        private System.Windows.Forms.Button button_FileRaw;
        private System.Windows.Forms.Label label_NameRaw;
        private System.Windows.Forms.Button button_CreateDfs0Raw;
        private System.Windows.Forms.ListBox listBox_preview;
        private System.Windows.Forms.GroupBox groupBox_columns;
        private System.Windows.Forms.Label label_ValueH;
        private System.Windows.Forms.NumericUpDown numericUpDown_Value;
        private System.Windows.Forms.Label label_Value;
        private System.Windows.Forms.Label label_PixelIDH;
        private System.Windows.Forms.NumericUpDown numericUpDown_PixelID;
        private System.Windows.Forms.Label label_PixelID;
        private System.Windows.Forms.Label label_DateTimeH;
        private System.Windows.Forms.NumericUpDown numericUpDown_DateTime;
        private System.Windows.Forms.Label label_DateTime;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label label_NameDfs0;
        private System.Windows.Forms.Button button_FileDfs0;
        private System.Windows.Forms.TextBox textBox_NameDfs0;
        private System.Windows.Forms.Label label_PathDfs0;
        private System.Windows.Forms.OpenFileDialog openFileDialog_FileDfs0;
        private System.Windows.Forms.GroupBox groupBox_Raw;
        private System.Windows.Forms.Button button_ModifySHE;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label_FileSHE;
        private System.Windows.Forms.Label label_PathSHE;
        private System.Windows.Forms.Button button_FileSHE;
        private System.Windows.Forms.TextBox textBox_NameSHE;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.OpenFileDialog openFileDialog_FileSHE;
        private System.Windows.Forms.GroupBox groupBox_Time;
        private System.Windows.Forms.NumericUpDown numericUpDown_DEyyyy;
        private System.Windows.Forms.NumericUpDown numericUpDown_DSyyyy;
        private System.Windows.Forms.NumericUpDown numericUpDown_DSmo;
        private System.Windows.Forms.NumericUpDown numericUpDown_DEmo;
        private System.Windows.Forms.NumericUpDown numericUpDown_DSdd;
        private System.Windows.Forms.NumericUpDown numericUpDown_DEdd;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_days;
        private System.Windows.Forms.Label label_DateEnd;
        private System.Windows.Forms.Label label_DateStart;
        private System.Windows.Forms.Button button_TimeFromRawData;
        private System.Windows.Forms.OpenFileDialog openFileDialog_FileCsv;
        private System.Windows.Forms.ComboBox comboBox_PathRaw;
        private System.Windows.Forms.ComboBox comboBox_PathSHE;
        private System.Windows.Forms.ComboBox comboBox_PathDfs0;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox checkBox_NonEq1;
        private System.Windows.Forms.ComboBox comboBox_TimeStepUnit;
        private System.Windows.Forms.NumericUpDown numericUpDown_TimeStep;
        private System.Windows.Forms.Label label_TimeStep;
        private System.Windows.Forms.GroupBox groupBox_TimeSteps;
        private System.Windows.Forms.RadioButton radioButton_RawNonEquidistant;
        private System.Windows.Forms.RadioButton radioButton_RawEquidistant;
    }
}
