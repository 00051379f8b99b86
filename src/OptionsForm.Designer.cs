namespace DataCapper
{
    partial class OptionsForm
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.connectionTabPage = new System.Windows.Forms.TabPage();
            this.capTabPage = new System.Windows.Forms.TabPage();
            this.usageTabPage = new System.Windows.Forms.TabPage();
            this.ipaddressLabel = new System.Windows.Forms.Label();
            this.ipaddressTextBox = new System.Windows.Forms.TextBox();
            this.communityLabel = new System.Windows.Forms.Label();
            this.communityTextBox = new System.Windows.Forms.TextBox();
            this.ifnumberLabel = new System.Windows.Forms.Label();
            this.ifnumberNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.includeuploadsCheckBox = new System.Windows.Forms.CheckBox();
            this.testButton = new System.Windows.Forms.Button();
            this.testResultLabel = new System.Windows.Forms.Label();
            this.modeComboBox = new System.Windows.Forms.ComboBox();
            this.modeLabel = new System.Windows.Forms.Label();
            this.capLabel = new System.Windows.Forms.Label();
            this.capNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.capspeedLabel = new System.Windows.Forms.Label();
            this.capspeedNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.daycapLabel = new System.Windows.Forms.Label();
            this.daycapNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.daycapspeedLabel = new System.Windows.Forms.Label();
            this.daycapspeedNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.startofmonthLabel = new System.Windows.Forms.Label();
            this.startofmonthNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.datablockLabel = new System.Windows.Forms.Label();
            this.datablockNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.reducepercentLabel = new System.Windows.Forms.Label();
            this.reducepercentNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.thirtydaymonthCheckBox = new System.Windows.Forms.CheckBox();
            this.peakstartLabel = new System.Windows.Forms.Label();
            this.peakstartDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.peakendLabel = new System.Windows.Forms.Label();
            this.peakendDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.peakcapLabel = new System.Windows.Forms.Label();
            this.peakcapNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.peakcapspeedLabel = new System.Windows.Forms.Label();
            this.peakcapspeedNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.offpeakcapLabel = new System.Windows.Forms.Label();
            this.offpeakcapNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.offpeakcapspeedLabel = new System.Windows.Forms.Label();
            this.offpeakcapspeedNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.chargerateLabel = new System.Windows.Forms.Label();
            this.chargerateNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.maxchargeLabel = new System.Windows.Forms.Label();
            this.maxchargeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.peakonlyCheckBox = new System.Windows.Forms.CheckBox();
            this.upLabel = new System.Windows.Forms.Label();
            this.downLabel = new System.Windows.Forms.Label();
            this.totalLabel = new System.Windows.Forms.Label();
            this.currentLabel = new System.Windows.Forms.Label();
            this.currentupNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.currentdownNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.currenttotalNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.peakLabel = new System.Windows.Forms.Label();
            this.peakupNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.peakdownNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.peaktotalNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.offpeakLabel = new System.Windows.Forms.Label();
            this.offpeakupNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.offpeakdownNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.offpeaktotalNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.connectionTabPage.SuspendLayout();
            this.capTabPage.SuspendLayout();
            this.usageTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ifnumberNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.capNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.capspeedNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.daycapNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.daycapspeedNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startofmonthNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datablockNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reducepercentNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peakcapNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peakcapspeedNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.offpeakcapNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.offpeakcapspeedNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chargerateNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxchargeNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentupNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentdownNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currenttotalNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peakupNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peakdownNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peaktotalNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.offpeakupNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.offpeakdownNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.offpeaktotalNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.connectionTabPage);
            this.tabControl1.Controls.Add(this.capTabPage);
            this.tabControl1.Controls.Add(this.usageTabPage);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(530, 300);
            this.tabControl1.TabIndex = 0;
            // 
            // connectionTabPage
            // 
            this.connectionTabPage.Controls.Add(this.ipaddressLabel);
            this.connectionTabPage.Controls.Add(this.ipaddressTextBox);
            this.connectionTabPage.Controls.Add(this.communityLabel);
            this.connectionTabPage.Controls.Add(this.communityTextBox);
            this.connectionTabPage.Controls.Add(this.ifnumberLabel);
            this.connectionTabPage.Controls.Add(this.ifnumberNumericUpDown);
            this.connectionTabPage.Controls.Add(this.includeuploadsCheckBox);
            this.connectionTabPage.Controls.Add(this.testButton);
            this.connectionTabPage.Controls.Add(this.testResultLabel);
            this.connectionTabPage.Location = new System.Drawing.Point(4, 22);
            this.connectionTabPage.Name = "connectionTabPage";
            this.connectionTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.connectionTabPage.Size = new System.Drawing.Size(522, 274);
            this.connectionTabPage.TabIndex = 0;
            this.connectionTabPage.Text = "Connection";
            this.connectionTabPage.UseVisualStyleBackColor = true;
            // 
            // ipaddressLabel
            // 
            this.ipaddressLabel.AutoSize = true;
            this.ipaddressLabel.Location = new System.Drawing.Point(8, 15);
            this.ipaddressLabel.Name = "ipaddressLabel";
            this.ipaddressLabel.TabIndex = 0;
            this.ipaddressLabel.Text = "Modem IP address:";
            // 
            // ipaddressTextBox
            // 
            this.ipaddressTextBox.Location = new System.Drawing.Point(150, 12);
            this.ipaddressTextBox.Name = "ipaddressTextBox";
            this.ipaddressTextBox.Size = new System.Drawing.Size(150, 20);
            this.ipaddressTextBox.TabIndex = 1;
            // 
            // communityLabel
            // 
            this.communityLabel.AutoSize = true;
            this.communityLabel.Location = new System.Drawing.Point(8, 43);
            this.communityLabel.Name = "communityLabel";
            this.communityLabel.TabIndex = 2;
            this.communityLabel.Text = "SNMP community:";
            // 
            // communityTextBox
            // 
            this.communityTextBox.Location = new System.Drawing.Point(150, 40);
            this.communityTextBox.Name = "communityTextBox";
            this.communityTextBox.Size = new System.Drawing.Size(150, 20);
            this.communityTextBox.TabIndex = 3;
            // 
            // ifnumberLabel
            // 
            this.ifnumberLabel.AutoSize = true;
            this.ifnumberLabel.Location = new System.Drawing.Point(8, 71);
            this.ifnumberLabel.Name = "ifnumberLabel";
            this.ifnumberLabel.TabIndex = 4;
            this.ifnumberLabel.Text = "Interface number:";
            // 
            // ifnumberNumericUpDown
            // 
            this.ifnumberNumericUpDown.Location = new System.Drawing.Point(150, 68);
            this.ifnumberNumericUpDown.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.ifnumberNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ifnumberNumericUpDown.Name = "ifnumberNumericUpDown";
            this.ifnumberNumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.ifnumberNumericUpDown.TabIndex = 5;
            // 
            // includeuploadsCheckBox
            // 
            this.includeuploadsCheckBox.AutoSize = true;
            this.includeuploadsCheckBox.Location = new System.Drawing.Point(8, 96);
            this.includeuploadsCheckBox.Name = "includeuploadsCheckBox";
            this.includeuploadsCheckBox.TabIndex = 6;
            this.includeuploadsCheckBox.Text = "Count uploads as well as downloads";
            this.includeuploadsCheckBox.UseVisualStyleBackColor = true;
            // 
            // testButton
            // 
            this.testButton.Location = new System.Drawing.Point(8, 126);
            this.testButton.Name = "testButton";
            this.testButton.Size = new System.Drawing.Size(75, 20);
            this.testButton.TabIndex = 7;
            this.testButton.Text = "Test";
            this.testButton.UseVisualStyleBackColor = true;
            this.testButton.Click += new System.EventHandler(this.testButton_Click);
            // 
            // testResultLabel
            // 
            this.testResultLabel.AutoSize = true;
            this.testResultLabel.Location = new System.Drawing.Point(90, 131);
            this.testResultLabel.Name = "testResultLabel";
            this.testResultLabel.TabIndex = 8;
            this.testResultLabel.Text = "";
            // 
            // capTabPage
            // 
            this.capTabPage.Controls.Add(this.modeComboBox);
            this.capTabPage.Controls.Add(this.modeLabel);
            this.capTabPage.Controls.Add(this.capLabel);
            this.capTabPage.Controls.Add(this.capNumericUpDown);
            this.capTabPage.Controls.Add(this.capspeedLabel);
            this.capTabPage.Controls.Add(this.capspeedNumericUpDown);
            this.capTabPage.Controls.Add(this.daycapLabel);
            this.capTabPage.Controls.Add(this.daycapNumericUpDown);
            this.capTabPage.Controls.Add(this.daycapspeedLabel);
            this.capTabPage.Controls.Add(this.daycapspeedNumericUpDown);
            this.capTabPage.Controls.Add(this.startofmonthLabel);
            this.capTabPage.Controls.Add(this.startofmonthNumericUpDown);
            this.capTabPage.Controls.Add(this.datablockLabel);
            this.capTabPage.Controls.Add(this.datablockNumericUpDown);
            this.capTabPage.Controls.Add(this.reducepercentLabel);
            this.capTabPage.Controls.Add(this.reducepercentNumericUpDown);
            this.capTabPage.Controls.Add(this.thirtydaymonthCheckBox);
            this.capTabPage.Controls.Add(this.peakstartLabel);
            this.capTabPage.Controls.Add(this.peakstartDateTimePicker);
            this.capTabPage.Controls.Add(this.peakendLabel);
            this.capTabPage.Controls.Add(this.peakendDateTimePicker);
            this.capTabPage.Controls.Add(this.peakcapLabel);
            this.capTabPage.Controls.Add(this.peakcapNumericUpDown);
            this.capTabPage.Controls.Add(this.peakcapspeedLabel);
            this.capTabPage.Controls.Add(this.peakcapspeedNumericUpDown);
            this.capTabPage.Controls.Add(this.offpeakcapLabel);
            this.capTabPage.Controls.Add(this.offpeakcapNumericUpDown);
            this.capTabPage.Controls.Add(this.offpeakcapspeedLabel);
            this.capTabPage.Controls.Add(this.offpeakcapspeedNumericUpDown);
            this.capTabPage.Controls.Add(this.chargerateLabel);
            this.capTabPage.Controls.Add(this.chargerateNumericUpDown);
            this.capTabPage.Controls.Add(this.maxchargeLabel);
            this.capTabPage.Controls.Add(this.maxchargeNumericUpDown);
            this.capTabPage.Controls.Add(this.peakonlyCheckBox);
            this.capTabPage.Location = new System.Drawing.Point(4, 22);
            this.capTabPage.Name = "capTabPage";
            this.capTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.capTabPage.Size = new System.Drawing.Size(522, 274);
            this.capTabPage.TabIndex = 1;
            this.capTabPage.Text = "Cap";
            this.capTabPage.UseVisualStyleBackColor = true;
            // 
            // modeComboBox
            // 
            this.modeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.modeComboBox.FormattingEnabled = true;
            this.modeComboBox.Items.AddRange(new object[] {
            "normal",
            "dayandmonth",
            "dayonly",
            "charged",
            "peak",
            "payasyougo",
            "rolling"});
            this.modeComboBox.Location = new System.Drawing.Point(150, 12);
            this.modeComboBox.Name = "modeComboBox";
            this.modeComboBox.Size = new System.Drawing.Size(90, 20);
            this.modeComboBox.TabIndex = 0;
            // 
            // modeLabel
            // 
            this.modeLabel.AutoSize = true;
            this.modeLabel.Location = new System.Drawing.Point(8, 15);
            this.modeLabel.Name = "modeLabel";
            this.modeLabel.TabIndex = 1;
            this.modeLabel.Text = "Mode:";
            // 
            // capLabel
            // 
            this.capLabel.AutoSize = true;
            this.capLabel.Location = new System.Drawing.Point(8, 43);
            this.capLabel.Name = "capLabel";
            this.capLabel.TabIndex = 2;
            this.capLabel.Text = "Cap (MB):";
            // 
            // capNumericUpDown
            // 
            this.capNumericUpDown.Location = new System.Drawing.Point(150, 40);
            this.capNumericUpDown.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.capNumericUpDown.Name = "capNumericUpDown";
            this.capNumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.capNumericUpDown.TabIndex = 3;
            // 
            // capspeedLabel
            // 
            this.capspeedLabel.AutoSize = true;
            this.capspeedLabel.Location = new System.Drawing.Point(8, 71);
            this.capspeedLabel.Name = "capspeedLabel";
            this.capspeedLabel.TabIndex = 4;
            this.capspeedLabel.Text = "Cap speed (kbps):";
            // 
            // capspeedNumericUpDown
            // 
            this.capspeedNumericUpDown.Location = new System.Drawing.Point(150, 68);
            this.capspeedNumericUpDown.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.capspeedNumericUpDown.Name = "capspeedNumericUpDown";
            this.capspeedNumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.capspeedNumericUpDown.TabIndex = 5;
            // 
            // daycapLabel
            // 
            this.daycapLabel.AutoSize = true;
            this.daycapLabel.Location = new System.Drawing.Point(8, 99);
            this.daycapLabel.Name = "daycapLabel";
            this.daycapLabel.TabIndex = 6;
            this.daycapLabel.Text = "Day cap (MB):";
            // 
            // daycapNumericUpDown
            // 
            this.daycapNumericUpDown.Location = new System.Drawing.Point(150, 96);
            this.daycapNumericUpDown.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.daycapNumericUpDown.Name = "daycapNumericUpDown";
            this.daycapNumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.daycapNumericUpDown.TabIndex = 7;
            // 
            // daycapspeedLabel
            // 
            this.daycapspeedLabel.AutoSize = true;
            this.daycapspeedLabel.Location = new System.Drawing.Point(8, 127);
            this.daycapspeedLabel.Name = "daycapspeedLabel";
            this.daycapspeedLabel.TabIndex = 8;
            this.daycapspeedLabel.Text = "Day cap speed (kbps):";
            // 
            // daycapspeedNumericUpDown
            // 
            this.daycapspeedNumericUpDown.Location = new System.Drawing.Point(150, 124);
            this.daycapspeedNumericUpDown.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.daycapspeedNumericUpDown.Name = "daycapspeedNumericUpDown";
            this.daycapspeedNumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.daycapspeedNumericUpDown.TabIndex = 9;
            // 
            // startofmonthLabel
            // 
            this.startofmonthLabel.AutoSize = true;
            this.startofmonthLabel.Location = new System.Drawing.Point(8, 155);
            this.startofmonthLabel.Name = "startofmonthLabel";
            this.startofmonthLabel.TabIndex = 10;
            this.startofmonthLabel.Text = "Start of month (day):";
            // 
            // startofmonthNumericUpDown
            // 
            this.startofmonthNumericUpDown.Location = new System.Drawing.Point(150, 152);
            this.startofmonthNumericUpDown.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.startofmonthNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.startofmonthNumericUpDown.Name = "startofmonthNumericUpDown";
            this.startofmonthNumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.startofmonthNumericUpDown.TabIndex = 11;
            // 
            // datablockLabel
            // 
            this.datablockLabel.AutoSize = true;
            this.datablockLabel.Location = new System.Drawing.Point(8, 183);
            this.datablockLabel.Name = "datablockLabel";
            this.datablockLabel.TabIndex = 12;
            this.datablockLabel.Text = "Extra data block (MB):";
            // 
            // datablockNumericUpDown
            // 
            this.datablockNumericUpDown.Location = new System.Drawing.Point(150, 180);
            this.datablockNumericUpDown.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.datablockNumericUpDown.Name = "datablockNumericUpDown";
            this.datablockNumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.datablockNumericUpDown.TabIndex = 13;
            // 
            // reducepercentLabel
            // 
            this.reducepercentLabel.AutoSize = true;
            this.reducepercentLabel.Location = new System.Drawing.Point(8, 211);
            this.reducepercentLabel.Name = "reducepercentLabel";
            this.reducepercentLabel.TabIndex = 14;
            this.reducepercentLabel.Text = "Reduce usage to (%):";
            // 
            // reducepercentNumericUpDown
            // 
            this.reducepercentNumericUpDown.Location = new System.Drawing.Point(150, 208);
            this.reducepercentNumericUpDown.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.reducepercentNumericUpDown.Name = "reducepercentNumericUpDown";
            this.reducepercentNumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.reducepercentNumericUpDown.TabIndex = 15;
            // 
            // thirtydaymonthCheckBox
            // 
            this.thirtydaymonthCheckBox.AutoSize = true;
            this.thirtydaymonthCheckBox.Location = new System.Drawing.Point(8, 236);
            this.thirtydaymonthCheckBox.Name = "thirtydaymonthCheckBox";
            this.thirtydaymonthCheckBox.TabIndex = 16;
            this.thirtydaymonthCheckBox.Text = "30-day month";
            this.thirtydaymonthCheckBox.UseVisualStyleBackColor = true;
            // 
            // peakstartLabel
            // 
            this.peakstartLabel.AutoSize = true;
            this.peakstartLabel.Location = new System.Drawing.Point(265, 15);
            this.peakstartLabel.Name = "peakstartLabel";
            this.peakstartLabel.TabIndex = 17;
            this.peakstartLabel.Text = "Peak start:";
            // 
            // peakstartDateTimePicker
            // 
            this.peakstartDateTimePicker.CustomFormat = "HH:mm";
            this.peakstartDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.peakstartDateTimePicker.Location = new System.Drawing.Point(415, 12);
            this.peakstartDateTimePicker.Name = "peakstartDateTimePicker";
            this.peakstartDateTimePicker.ShowUpDown = true;
            this.peakstartDateTimePicker.Size = new System.Drawing.Size(90, 20);
            this.peakstartDateTimePicker.TabIndex = 18;
            // 
            // peakendLabel
            // 
            this.peakendLabel.AutoSize = true;
            this.peakendLabel.Location = new System.Drawing.Point(265, 43);
            this.peakendLabel.Name = "peakendLabel";
            this.peakendLabel.TabIndex = 19;
            this.peakendLabel.Text = "Peak end:";
            // 
            // peakendDateTimePicker
            // 
            this.peakendDateTimePicker.CustomFormat = "HH:mm";
            this.peakendDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.peakendDateTimePicker.Location = new System.Drawing.Point(415, 40);
            this.peakendDateTimePicker.Name = "peakendDateTimePicker";
            this.peakendDateTimePicker.ShowUpDown = true;
            this.peakendDateTimePicker.Size = new System.Drawing.Size(90, 20);
            this.peakendDateTimePicker.TabIndex = 20;
            // 
            // peakcapLabel
            // 
            this.peakcapLabel.AutoSize = true;
            this.peakcapLabel.Location = new System.Drawing.Point(265, 71);
            this.peakcapLabel.Name = "peakcapLabel";
            this.peakcapLabel.TabIndex = 21;
            this.peakcapLabel.Text = "Peak cap (MB):";
            // 
            // peakcapNumericUpDown
            // 
            this.peakcapNumericUpDown.Location = new System.Drawing.Point(415, 68);
            this.peakcapNumericUpDown.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.peakcapNumericUpDown.Name = "peakcapNumericUpDown";
            this.peakcapNumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.peakcapNumericUpDown.TabIndex = 22;
            // 
            // peakcapspeedLabel
            // 
            this.peakcapspeedLabel.AutoSize = true;
            this.peakcapspeedLabel.Location = new System.Drawing.Point(265, 99);
            this.peakcapspeedLabel.Name = "peakcapspeedLabel";
            this.peakcapspeedLabel.TabIndex = 23;
            this.peakcapspeedLabel.Text = "Peak cap speed (kbps):";
            // 
            // peakcapspeedNumericUpDown
            // 
            this.peakcapspeedNumericUpDown.Location = new System.Drawing.Point(415, 96);
            this.peakcapspeedNumericUpDown.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.peakcapspeedNumericUpDown.Name = "peakcapspeedNumericUpDown";
            this.peakcapspeedNumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.peakcapspeedNumericUpDown.TabIndex = 24;
            // 
            // offpeakcapLabel
            // 
            this.offpeakcapLabel.AutoSize = true;
            this.offpeakcapLabel.Location = new System.Drawing.Point(265, 127);
            this.offpeakcapLabel.Name = "offpeakcapLabel";
            this.offpeakcapLabel.TabIndex = 25;
            this.offpeakcapLabel.Text = "Off-peak cap (MB):";
            // 
            // offpeakcapNumericUpDown
            // 
            this.offpeakcapNumericUpDown.Location = new System.Drawing.Point(415, 124);
            this.offpeakcapNumericUpDown.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.offpeakcapNumericUpDown.Name = "offpeakcapNumericUpDown";
            this.offpeakcapNumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.offpeakcapNumericUpDown.TabIndex = 26;
            // 
            // offpeakcapspeedLabel
            // 
            this.offpeakcapspeedLabel.AutoSize = true;
            this.offpeakcapspeedLabel.Location = new System.Drawing.Point(265, 155);
            this.offpeakcapspeedLabel.Name = "offpeakcapspeedLabel";
            this.offpeakcapspeedLabel.TabIndex = 27;
            this.offpeakcapspeedLabel.Text = "Off-peak cap speed (kbps):";
            // 
            // offpeakcapspeedNumericUpDown
            // 
            this.offpeakcapspeedNumericUpDown.Location = new System.Drawing.Point(415, 152);
            this.offpeakcapspeedNumericUpDown.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.offpeakcapspeedNumericUpDown.Name = "offpeakcapspeedNumericUpDown";
            this.offpeakcapspeedNumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.offpeakcapspeedNumericUpDown.TabIndex = 28;
            // 
            // chargerateLabel
            // 
            this.chargerateLabel.AutoSize = true;
            this.chargerateLabel.Location = new System.Drawing.Point(265, 183);
            this.chargerateLabel.Name = "chargerateLabel";
            this.chargerateLabel.TabIndex = 29;
            this.chargerateLabel.Text = "Charge per MB:";
            // 
            // chargerateNumericUpDown
            // 
            this.chargerateNumericUpDown.DecimalPlaces = 2;
            this.chargerateNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.chargerateNumericUpDown.Location = new System.Drawing.Point(415, 180);
            this.chargerateNumericUpDown.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.chargerateNumericUpDown.Name = "chargerateNumericUpDown";
            this.chargerateNumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.chargerateNumericUpDown.TabIndex = 30;
            // 
            // maxchargeLabel
            // 
            this.maxchargeLabel.AutoSize = true;
            this.maxchargeLabel.Location = new System.Drawing.Point(265, 211);
            this.maxchargeLabel.Name = "maxchargeLabel";
            this.maxchargeLabel.TabIndex = 31;
            this.maxchargeLabel.Text = "Max charge (0 for none):";
            // 
            // maxchargeNumericUpDown
            // 
            this.maxchargeNumericUpDown.DecimalPlaces = 2;
            this.maxchargeNumericUpDown.Location = new System.Drawing.Point(415, 208);
            this.maxchargeNumericUpDown.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.maxchargeNumericUpDown.Name = "maxchargeNumericUpDown";
            this.maxchargeNumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.maxchargeNumericUpDown.TabIndex = 32;
            // 
            // peakonlyCheckBox
            // 
            this.peakonlyCheckBox.AutoSize = true;
            this.peakonlyCheckBox.Location = new System.Drawing.Point(265, 236);
            this.peakonlyCheckBox.Name = "peakonlyCheckBox";
            this.peakonlyCheckBox.TabIndex = 33;
            this.peakonlyCheckBox.Text = "Count peak usage only";
            this.peakonlyCheckBox.UseVisualStyleBackColor = true;
            // 
            // usageTabPage
            // 
            this.usageTabPage.Controls.Add(this.upLabel);
            this.usageTabPage.Controls.Add(this.downLabel);
            this.usageTabPage.Controls.Add(this.totalLabel);
            this.usageTabPage.Controls.Add(this.currentLabel);
            this.usageTabPage.Controls.Add(this.currentupNumericUpDown);
            this.usageTabPage.Controls.Add(this.currentdownNumericUpDown);
            this.usageTabPage.Controls.Add(this.currenttotalNumericUpDown);
            this.usageTabPage.Controls.Add(this.peakLabel);
            this.usageTabPage.Controls.Add(this.peakupNumericUpDown);
            this.usageTabPage.Controls.Add(this.peakdownNumericUpDown);
            this.usageTabPage.Controls.Add(this.peaktotalNumericUpDown);
            this.usageTabPage.Controls.Add(this.offpeakLabel);
            this.usageTabPage.Controls.Add(this.offpeakupNumericUpDown);
            this.usageTabPage.Controls.Add(this.offpeakdownNumericUpDown);
            this.usageTabPage.Controls.Add(this.offpeaktotalNumericUpDown);
            this.usageTabPage.Location = new System.Drawing.Point(4, 22);
            this.usageTabPage.Name = "usageTabPage";
            this.usageTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.usageTabPage.Size = new System.Drawing.Size(522, 274);
            this.usageTabPage.TabIndex = 2;
            this.usageTabPage.Text = "Data Usage";
            this.usageTabPage.UseVisualStyleBackColor = true;
            // 
            // upLabel
            // 
            this.upLabel.AutoSize = true;
            this.upLabel.Location = new System.Drawing.Point(110, 12);
            this.upLabel.Name = "upLabel";
            this.upLabel.TabIndex = 0;
            this.upLabel.Text = "Up (MB)";
            // 
            // downLabel
            // 
            this.downLabel.AutoSize = true;
            this.downLabel.Location = new System.Drawing.Point(210, 12);
            this.downLabel.Name = "downLabel";
            this.downLabel.TabIndex = 1;
            this.downLabel.Text = "Down (MB)";
            // 
            // totalLabel
            // 
            this.totalLabel.AutoSize = true;
            this.totalLabel.Location = new System.Drawing.Point(310, 12);
            this.totalLabel.Name = "totalLabel";
            this.totalLabel.TabIndex = 2;
            this.totalLabel.Text = "Total (MB)";
            // 
            // currentLabel
            // 
            this.currentLabel.AutoSize = true;
            this.currentLabel.Location = new System.Drawing.Point(8, 39);
            this.currentLabel.Name = "currentLabel";
            this.currentLabel.TabIndex = 3;
            this.currentLabel.Text = "This month:";
            // 
            // currentupNumericUpDown
            // 
            this.currentupNumericUpDown.DecimalPlaces = 1;
            this.currentupNumericUpDown.Location = new System.Drawing.Point(110, 36);
            this.currentupNumericUpDown.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.currentupNumericUpDown.Name = "currentupNumericUpDown";
            this.currentupNumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.currentupNumericUpDown.TabIndex = 4;
            // 
            // currentdownNumericUpDown
            // 
            this.currentdownNumericUpDown.DecimalPlaces = 1;
            this.currentdownNumericUpDown.Location = new System.Drawing.Point(210, 36);
            this.currentdownNumericUpDown.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.currentdownNumericUpDown.Name = "currentdownNumericUpDown";
            this.currentdownNumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.currentdownNumericUpDown.TabIndex = 5;
            // 
            // currenttotalNumericUpDown
            // 
            this.currenttotalNumericUpDown.DecimalPlaces = 1;
            this.currenttotalNumericUpDown.Location = new System.Drawing.Point(310, 36);
            this.currenttotalNumericUpDown.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.currenttotalNumericUpDown.Name = "currenttotalNumericUpDown";
            this.currenttotalNumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.currenttotalNumericUpDown.TabIndex = 6;
            // 
            // peakLabel
            // 
            this.peakLabel.AutoSize = true;
            this.peakLabel.Location = new System.Drawing.Point(8, 67);
            this.peakLabel.Name = "peakLabel";
            this.peakLabel.TabIndex = 7;
            this.peakLabel.Text = "Peak:";
            // 
            // peakupNumericUpDown
            // 
            this.peakupNumericUpDown.DecimalPlaces = 1;
            this.peakupNumericUpDown.Location = new System.Drawing.Point(110, 64);
            this.peakupNumericUpDown.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.peakupNumericUpDown.Name = "peakupNumericUpDown";
            this.peakupNumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.peakupNumericUpDown.TabIndex = 8;
            // 
            // peakdownNumericUpDown
            // 
            this.peakdownNumericUpDown.DecimalPlaces = 1;
            this.peakdownNumericUpDown.Location = new System.Drawing.Point(210, 64);
            this.peakdownNumericUpDown.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.peakdownNumericUpDown.Name = "peakdownNumericUpDown";
            this.peakdownNumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.peakdownNumericUpDown.TabIndex = 9;
            // 
            // peaktotalNumericUpDown
            // 
            this.peaktotalNumericUpDown.DecimalPlaces = 1;
            this.peaktotalNumericUpDown.Location = new System.Drawing.Point(310, 64);
            this.peaktotalNumericUpDown.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.peaktotalNumericUpDown.Name = "peaktotalNumericUpDown";
            this.peaktotalNumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.peaktotalNumericUpDown.TabIndex = 10;
            // 
            // offpeakLabel
            // 
            this.offpeakLabel.AutoSize = true;
            this.offpeakLabel.Location = new System.Drawing.Point(8, 95);
            this.offpeakLabel.Name = "offpeakLabel";
            this.offpeakLabel.TabIndex = 11;
            this.offpeakLabel.Text = "Off peak:";
            // 
            // offpeakupNumericUpDown
            // 
            this.offpeakupNumericUpDown.DecimalPlaces = 1;
            this.offpeakupNumericUpDown.Location = new System.Drawing.Point(110, 92);
            this.offpeakupNumericUpDown.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.offpeakupNumericUpDown.Name = "offpeakupNumericUpDown";
            this.offpeakupNumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.offpeakupNumericUpDown.TabIndex = 12;
            // 
            // offpeakdownNumericUpDown
            // 
            this.offpeakdownNumericUpDown.DecimalPlaces = 1;
            this.offpeakdownNumericUpDown.Location = new System.Drawing.Point(210, 92);
            this.offpeakdownNumericUpDown.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.offpeakdownNumericUpDown.Name = "offpeakdownNumericUpDown";
            this.offpeakdownNumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.offpeakdownNumericUpDown.TabIndex = 13;
            // 
            // offpeaktotalNumericUpDown
            // 
            this.offpeaktotalNumericUpDown.DecimalPlaces = 1;
            this.offpeaktotalNumericUpDown.Location = new System.Drawing.Point(310, 92);
            this.offpeaktotalNumericUpDown.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.offpeaktotalNumericUpDown.Name = "offpeaktotalNumericUpDown";
            this.offpeaktotalNumericUpDown.Size = new System.Drawing.Size(90, 20);
            this.offpeaktotalNumericUpDown.TabIndex = 14;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(386, 318);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(467, 318);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // OptionsForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(554, 353);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DataCapper Settings";
            this.tabControl1.ResumeLayout(false);
            this.connectionTabPage.ResumeLayout(false);
            this.connectionTabPage.PerformLayout();
            this.capTabPage.ResumeLayout(false);
            this.capTabPage.PerformLayout();
            this.usageTabPage.ResumeLayout(false);
            this.usageTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ifnumberNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.capNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.capspeedNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.daycapNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.daycapspeedNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startofmonthNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datablockNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reducepercentNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peakcapNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peakcapspeedNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.offpeakcapNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.offpeakcapspeedNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chargerateNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxchargeNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentupNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentdownNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currenttotalNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peakupNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peakdownNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peaktotalNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.offpeakupNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.offpeakdownNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.offpeaktotalNumericUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage connectionTabPage;
        private System.Windows.Forms.TabPage capTabPage;
        private System.Windows.Forms.TabPage usageTabPage;
        private System.Windows.Forms.Label ipaddressLabel;
        private System.Windows.Forms.TextBox ipaddressTextBox;
        private System.Windows.Forms.Label communityLabel;
        private System.Windows.Forms.TextBox communityTextBox;
        private System.Windows.Forms.Label ifnumberLabel;
        private System.Windows.Forms.NumericUpDown ifnumberNumericUpDown;
        private System.Windows.Forms.CheckBox includeuploadsCheckBox;
        private System.Windows.Forms.Button testButton;
        private System.Windows.Forms.Label testResultLabel;
        private System.Windows.Forms.ComboBox modeComboBox;
        private System.Windows.Forms.Label modeLabel;
        private System.Windows.Forms.Label capLabel;
        private System.Windows.Forms.NumericUpDown capNumericUpDown;
        private System.Windows.Forms.Label capspeedLabel;
        private System.Windows.Forms.NumericUpDown capspeedNumericUpDown;
        private System.Windows.Forms.Label daycapLabel;
        private System.Windows.Forms.NumericUpDown daycapNumericUpDown;
        private System.Windows.Forms.Label daycapspeedLabel;
        private System.Windows.Forms.NumericUpDown daycapspeedNumericUpDown;
        private System.Windows.Forms.Label startofmonthLabel;
        private System.Windows.Forms.NumericUpDown startofmonthNumericUpDown;
        private System.Windows.Forms.Label datablockLabel;
        private System.Windows.Forms.NumericUpDown datablockNumericUpDown;
        private System.Windows.Forms.Label reducepercentLabel;
        private System.Windows.Forms.NumericUpDown reducepercentNumericUpDown;
        private System.Windows.Forms.CheckBox thirtydaymonthCheckBox;
        private System.Windows.Forms.Label peakstartLabel;
        private System.Windows.Forms.DateTimePicker peakstartDateTimePicker;
        private System.Windows.Forms.Label peakendLabel;
        private System.Windows.Forms.DateTimePicker peakendDateTimePicker;
        private System.Windows.Forms.Label peakcapLabel;
        private System.Windows.Forms.NumericUpDown peakcapNumericUpDown;
        private System.Windows.Forms.Label peakcapspeedLabel;
        private System.Windows.Forms.NumericUpDown peakcapspeedNumericUpDown;
        private System.Windows.Forms.Label offpeakcapLabel;
        private System.Windows.Forms.NumericUpDown offpeakcapNumericUpDown;
        private System.Windows.Forms.Label offpeakcapspeedLabel;
        private System.Windows.Forms.NumericUpDown offpeakcapspeedNumericUpDown;
        private System.Windows.Forms.Label chargerateLabel;
        private System.Windows.Forms.NumericUpDown chargerateNumericUpDown;
        private System.Windows.Forms.Label maxchargeLabel;
        private System.Windows.Forms.NumericUpDown maxchargeNumericUpDown;
        private System.Windows.Forms.CheckBox peakonlyCheckBox;
        private System.Windows.Forms.Label upLabel;
        private System.Windows.Forms.Label downLabel;
        private System.Windows.Forms.Label totalLabel;
        private System.Windows.Forms.Label currentLabel;
        private System.Windows.Forms.NumericUpDown currentupNumericUpDown;
        private System.Windows.Forms.NumericUpDown currentdownNumericUpDown;
        private System.Windows.Forms.NumericUpDown currenttotalNumericUpDown;
        private System.Windows.Forms.Label peakLabel;
        private System.Windows.Forms.NumericUpDown peakupNumericUpDown;
        private System.Windows.Forms.NumericUpDown peakdownNumericUpDown;
        private System.Windows.Forms.NumericUpDown peaktotalNumericUpDown;
        private System.Windows.Forms.Label offpeakLabel;
        private System.Windows.Forms.NumericUpDown offpeakupNumericUpDown;
        private System.Windows.Forms.NumericUpDown offpeakdownNumericUpDown;
        private System.Windows.Forms.NumericUpDown offpeaktotalNumericUpDown;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
