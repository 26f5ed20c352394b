namespace Multiconfig
{
    partial class UserControlKt4Climat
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
            this.groupBoxAdj = new System.Windows.Forms.GroupBox();
            this.panelControl = new System.Windows.Forms.Panel();
            this.panelAdj = new System.Windows.Forms.Panel();
            this.groupBoxPump = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBoxPumpTime = new System.Windows.Forms.ComboBox();
            this.comboBoxPumpOut = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.numericUpDownHist = new System.Windows.Forms.NumericUpDown();
            this.labelHisteresis = new System.Windows.Forms.Label();
            this.buttonShedule = new System.Windows.Forms.Button();
            this.checkBoxUsePID = new System.Windows.Forms.CheckBox();
            this.checkBoxSchedule = new System.Windows.Forms.CheckBox();
            this.numericUpDownValue = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxSnsWater = new System.Windows.Forms.ComboBox();
            this.comboBoxSnsMain = new System.Windows.Forms.ComboBox();
            this.comboBoxSnsOutdoor = new System.Windows.Forms.ComboBox();
            this.panelRelay = new System.Windows.Forms.Panel();
            this.panelValve = new System.Windows.Forms.Panel();
            this.labelValveTime = new System.Windows.Forms.Label();
            this.numericUpDownValveTime = new System.Windows.Forms.NumericUpDown();
            this.checkBoxValveEnable = new System.Windows.Forms.CheckBox();
            this.labelOutCold = new System.Windows.Forms.Label();
            this.comboBoxOutCold = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxOutHeat = new System.Windows.Forms.ComboBox();
            this.labelMode = new System.Windows.Forms.Label();
            this.comboBoxMode = new System.Windows.Forms.ComboBox();
            this.groupBoxOt = new System.Windows.Forms.GroupBox();
            this.comboBoxBoilerModel = new System.Windows.Forms.ComboBox();
            this.labelBoilerModel = new System.Windows.Forms.Label();
            this.comboBoxBoilerMfg = new System.Windows.Forms.ComboBox();
            this.labelBoilerMfg = new System.Windows.Forms.Label();
            this.comboBoxOTp_mode = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.valueSliderOTp_ch = new ValueSlider();
            this.label17 = new System.Windows.Forms.Label();
            this.valueSliderOTp_dhw = new ValueSlider();
            this.label16 = new System.Windows.Forms.Label();
            this.valueSliderOTp_max = new ValueSlider();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBoxEbus = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxOtMinus = new System.Windows.Forms.GroupBox();
            this.comboBoxOTm_mode = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.valueSliderOTm_max = new ValueSlider();
            this.valueSliderOTm_min = new ValueSlider();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBoxAdj.SuspendLayout();
            this.panelControl.SuspendLayout();
            this.panelAdj.SuspendLayout();
            this.groupBoxPump.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownValue)).BeginInit();
            this.panelRelay.SuspendLayout();
            this.panelValve.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownValveTime)).BeginInit();
            this.groupBoxOt.SuspendLayout();
            this.groupBoxEbus.SuspendLayout();
            this.groupBoxOtMinus.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxAdj
            // 
            this.groupBoxAdj.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxAdj.Controls.Add(this.panelControl);
            this.groupBoxAdj.Controls.Add(this.labelMode);
            this.groupBoxAdj.Controls.Add(this.comboBoxMode);
            this.groupBoxAdj.Location = new System.Drawing.Point(2, 2);
            this.groupBoxAdj.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxAdj.Name = "groupBoxAdj";
            this.groupBoxAdj.Padding = new System.Windows.Forms.Padding(2);
            this.groupBoxAdj.Size = new System.Drawing.Size(726, 360);
            this.groupBoxAdj.TabIndex = 30;
            this.groupBoxAdj.TabStop = false;
            this.groupBoxAdj.Text = "Управление температурой";
            // 
            // panelControl
            // 
            this.panelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl.Controls.Add(this.panelAdj);
            this.panelControl.Controls.Add(this.panelRelay);
            this.panelControl.Location = new System.Drawing.Point(5, 50);
            this.panelControl.Margin = new System.Windows.Forms.Padding(2);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(717, 306);
            this.panelControl.TabIndex = 31;
            // 
            // panelAdj
            // 
            this.panelAdj.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelAdj.Controls.Add(this.groupBoxPump);
            this.panelAdj.Controls.Add(this.numericUpDownHist);
            this.panelAdj.Controls.Add(this.labelHisteresis);
            this.panelAdj.Controls.Add(this.buttonShedule);
            this.panelAdj.Controls.Add(this.checkBoxUsePID);
            this.panelAdj.Controls.Add(this.checkBoxSchedule);
            this.panelAdj.Controls.Add(this.numericUpDownValue);
            this.panelAdj.Controls.Add(this.label2);
            this.panelAdj.Controls.Add(this.label8);
            this.panelAdj.Controls.Add(this.label4);
            this.panelAdj.Controls.Add(this.label3);
            this.panelAdj.Controls.Add(this.comboBoxSnsWater);
            this.panelAdj.Controls.Add(this.comboBoxSnsMain);
            this.panelAdj.Controls.Add(this.comboBoxSnsOutdoor);
            this.panelAdj.Location = new System.Drawing.Point(3, 73);
            this.panelAdj.Name = "panelAdj";
            this.panelAdj.Size = new System.Drawing.Size(711, 230);
            this.panelAdj.TabIndex = 35;
            // 
            // groupBoxPump
            // 
            this.groupBoxPump.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxPump.Controls.Add(this.label9);
            this.groupBoxPump.Controls.Add(this.comboBoxPumpTime);
            this.groupBoxPump.Controls.Add(this.comboBoxPumpOut);
            this.groupBoxPump.Controls.Add(this.label10);
            this.groupBoxPump.Location = new System.Drawing.Point(3, 150);
            this.groupBoxPump.Name = "groupBoxPump";
            this.groupBoxPump.Size = new System.Drawing.Size(702, 79);
            this.groupBoxPump.TabIndex = 39;
            this.groupBoxPump.TabStop = false;
            this.groupBoxPump.Text = "Управление насосом";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(2, 21);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(135, 13);
            this.label9.TabIndex = 36;
            this.label9.Text = "Управление через выход";
            // 
            // comboBoxPumpTime
            // 
            this.comboBoxPumpTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxPumpTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPumpTime.FormattingEnabled = true;
            this.comboBoxPumpTime.Items.AddRange(new object[] {
            "ОТКЛЮЧАТЬ СРАЗУ",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25",
            "26",
            "27",
            "28",
            "29",
            "30"});
            this.comboBoxPumpTime.Location = new System.Drawing.Point(350, 49);
            this.comboBoxPumpTime.Name = "comboBoxPumpTime";
            this.comboBoxPumpTime.Size = new System.Drawing.Size(344, 21);
            this.comboBoxPumpTime.TabIndex = 38;
            // 
            // comboBoxPumpOut
            // 
            this.comboBoxPumpOut.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxPumpOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPumpOut.FormattingEnabled = true;
            this.comboBoxPumpOut.Items.AddRange(new object[] {
            "out1"});
            this.comboBoxPumpOut.Location = new System.Drawing.Point(149, 19);
            this.comboBoxPumpOut.Name = "comboBoxPumpOut";
            this.comboBoxPumpOut.Size = new System.Drawing.Size(545, 21);
            this.comboBoxPumpOut.TabIndex = 22;
            this.comboBoxPumpOut.DropDownClosed += new System.EventHandler(this.comboBoxPumpOut_DropDownClosed);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(2, 52);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(329, 13);
            this.label10.TabIndex = 37;
            this.label10.Text = "Продолжительность работы после отключения отопления, мин";
            // 
            // numericUpDownHist
            // 
            this.numericUpDownHist.DecimalPlaces = 1;
            this.numericUpDownHist.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownHist.Location = new System.Drawing.Point(108, 123);
            this.numericUpDownHist.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownHist.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownHist.Name = "numericUpDownHist";
            this.numericUpDownHist.Size = new System.Drawing.Size(53, 20);
            this.numericUpDownHist.TabIndex = 37;
            this.numericUpDownHist.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            // 
            // labelHisteresis
            // 
            this.labelHisteresis.AutoSize = true;
            this.labelHisteresis.Location = new System.Drawing.Point(5, 125);
            this.labelHisteresis.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelHisteresis.Name = "labelHisteresis";
            this.labelHisteresis.Size = new System.Drawing.Size(83, 13);
            this.labelHisteresis.TabIndex = 38;
            this.labelHisteresis.Text = "Гистерезис, °C";
            // 
            // buttonShedule
            // 
            this.buttonShedule.Location = new System.Drawing.Point(426, 88);
            this.buttonShedule.Name = "buttonShedule";
            this.buttonShedule.Size = new System.Drawing.Size(87, 23);
            this.buttonShedule.TabIndex = 36;
            this.buttonShedule.Text = "Настроить";
            this.buttonShedule.UseVisualStyleBackColor = true;
            this.buttonShedule.Click += new System.EventHandler(this.buttonShedule_Click);
            // 
            // checkBoxUsePID
            // 
            this.checkBoxUsePID.AutoSize = true;
            this.checkBoxUsePID.Location = new System.Drawing.Point(185, 126);
            this.checkBoxUsePID.Name = "checkBoxUsePID";
            this.checkBoxUsePID.Size = new System.Drawing.Size(211, 17);
            this.checkBoxUsePID.TabIndex = 26;
            this.checkBoxUsePID.Text = "Использовать плавную регулировку";
            this.checkBoxUsePID.UseVisualStyleBackColor = true;
            this.checkBoxUsePID.CheckedChanged += new System.EventHandler(this.checkBoxHeat_CheckedChanged);
            // 
            // checkBoxSchedule
            // 
            this.checkBoxSchedule.AutoSize = true;
            this.checkBoxSchedule.Location = new System.Drawing.Point(258, 92);
            this.checkBoxSchedule.Name = "checkBoxSchedule";
            this.checkBoxSchedule.Size = new System.Drawing.Size(162, 17);
            this.checkBoxSchedule.TabIndex = 35;
            this.checkBoxSchedule.Text = "Использовать расписание";
            this.checkBoxSchedule.UseVisualStyleBackColor = true;
            this.checkBoxSchedule.CheckedChanged += new System.EventHandler(this.checkBoxSchedule_CheckedChanged);
            // 
            // numericUpDownValue
            // 
            this.numericUpDownValue.DecimalPlaces = 1;
            this.numericUpDownValue.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numericUpDownValue.Location = new System.Drawing.Point(184, 91);
            this.numericUpDownValue.Maximum = new decimal(new int[] {
            125,
            0,
            0,
            0});
            this.numericUpDownValue.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            -2147483648});
            this.numericUpDownValue.Name = "numericUpDownValue";
            this.numericUpDownValue.Size = new System.Drawing.Size(53, 20);
            this.numericUpDownValue.TabIndex = 33;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(2, 10);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 13);
            this.label2.TabIndex = 24;
            this.label2.Text = "Основной датчик";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(2, 93);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(182, 13);
            this.label8.TabIndex = 34;
            this.label8.Text = "Поддерживаемая температура, °C";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(2, 62);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(123, 13);
            this.label4.TabIndex = 26;
            this.label4.Text = "Датчик теплоносителя";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(2, 36);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 13);
            this.label3.TabIndex = 25;
            this.label3.Text = "Уличный датчик";
            // 
            // comboBoxSnsWater
            // 
            this.comboBoxSnsWater.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxSnsWater.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSnsWater.FormattingEnabled = true;
            this.comboBoxSnsWater.Items.AddRange(new object[] {
            "НЕ ИСПОЛЬЗОВАТЬ",
            "Проводной датчик 1",
            "Проводной датчик 2"});
            this.comboBoxSnsWater.Location = new System.Drawing.Point(153, 59);
            this.comboBoxSnsWater.Name = "comboBoxSnsWater";
            this.comboBoxSnsWater.Size = new System.Drawing.Size(550, 21);
            this.comboBoxSnsWater.TabIndex = 30;
            this.comboBoxSnsWater.SelectedIndexChanged += new System.EventHandler(this.comboBoxSnsMain_SelectedIndexChanged);
            // 
            // comboBoxSnsMain
            // 
            this.comboBoxSnsMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxSnsMain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSnsMain.FormattingEnabled = true;
            this.comboBoxSnsMain.Items.AddRange(new object[] {
            "НЕ ИСПОЛЬЗОВАТЬ",
            "Проводной датчик 1",
            "Проводной датчик 2"});
            this.comboBoxSnsMain.Location = new System.Drawing.Point(153, 7);
            this.comboBoxSnsMain.Name = "comboBoxSnsMain";
            this.comboBoxSnsMain.Size = new System.Drawing.Size(550, 21);
            this.comboBoxSnsMain.TabIndex = 28;
            this.comboBoxSnsMain.SelectedIndexChanged += new System.EventHandler(this.comboBoxSnsMain_SelectedIndexChanged);
            // 
            // comboBoxSnsOutdoor
            // 
            this.comboBoxSnsOutdoor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxSnsOutdoor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSnsOutdoor.FormattingEnabled = true;
            this.comboBoxSnsOutdoor.Items.AddRange(new object[] {
            "НЕ ИСПОЛЬЗОВАТЬ",
            "Проводной датчик 1",
            "Проводной датчик 2"});
            this.comboBoxSnsOutdoor.Location = new System.Drawing.Point(153, 33);
            this.comboBoxSnsOutdoor.Name = "comboBoxSnsOutdoor";
            this.comboBoxSnsOutdoor.Size = new System.Drawing.Size(550, 21);
            this.comboBoxSnsOutdoor.TabIndex = 29;
            this.comboBoxSnsOutdoor.SelectedIndexChanged += new System.EventHandler(this.comboBoxSnsMain_SelectedIndexChanged);
            // 
            // panelRelay
            // 
            this.panelRelay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelRelay.Controls.Add(this.panelValve);
            this.panelRelay.Controls.Add(this.labelOutCold);
            this.panelRelay.Controls.Add(this.comboBoxOutCold);
            this.panelRelay.Controls.Add(this.label5);
            this.panelRelay.Controls.Add(this.comboBoxOutHeat);
            this.panelRelay.Location = new System.Drawing.Point(2, 2);
            this.panelRelay.Margin = new System.Windows.Forms.Padding(2);
            this.panelRelay.Name = "panelRelay";
            this.panelRelay.Size = new System.Drawing.Size(712, 68);
            this.panelRelay.TabIndex = 31;
            // 
            // panelValve
            // 
            this.panelValve.Controls.Add(this.labelValveTime);
            this.panelValve.Controls.Add(this.numericUpDownValveTime);
            this.panelValve.Controls.Add(this.checkBoxValveEnable);
            this.panelValve.Location = new System.Drawing.Point(397, 9);
            this.panelValve.Name = "panelValve";
            this.panelValve.Size = new System.Drawing.Size(312, 50);
            this.panelValve.TabIndex = 30;
            // 
            // labelValveTime
            // 
            this.labelValveTime.AutoSize = true;
            this.labelValveTime.Enabled = false;
            this.labelValveTime.Location = new System.Drawing.Point(3, 32);
            this.labelValveTime.Name = "labelValveTime";
            this.labelValveTime.Size = new System.Drawing.Size(160, 13);
            this.labelValveTime.TabIndex = 24;
            this.labelValveTime.Text = "Время открытия привода, сек";
            // 
            // numericUpDownValveTime
            // 
            this.numericUpDownValveTime.Enabled = false;
            this.numericUpDownValveTime.Location = new System.Drawing.Point(169, 30);
            this.numericUpDownValveTime.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numericUpDownValveTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownValveTime.Name = "numericUpDownValveTime";
            this.numericUpDownValveTime.Size = new System.Drawing.Size(52, 20);
            this.numericUpDownValveTime.TabIndex = 28;
            this.numericUpDownValveTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBoxValveEnable
            // 
            this.checkBoxValveEnable.AutoSize = true;
            this.checkBoxValveEnable.Location = new System.Drawing.Point(6, 4);
            this.checkBoxValveEnable.Name = "checkBoxValveEnable";
            this.checkBoxValveEnable.Size = new System.Drawing.Size(138, 17);
            this.checkBoxValveEnable.TabIndex = 27;
            this.checkBoxValveEnable.Text = "Использовать привод";
            this.checkBoxValveEnable.UseVisualStyleBackColor = true;
            this.checkBoxValveEnable.CheckedChanged += new System.EventHandler(this.checkBoxCold_CheckedChanged);
            // 
            // labelOutCold
            // 
            this.labelOutCold.AutoSize = true;
            this.labelOutCold.Location = new System.Drawing.Point(3, 41);
            this.labelOutCold.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelOutCold.Name = "labelOutCold";
            this.labelOutCold.Size = new System.Drawing.Size(124, 13);
            this.labelOutCold.TabIndex = 23;
            this.labelOutCold.Text = "Выход для охлаждения";
            // 
            // comboBoxOutCold
            // 
            this.comboBoxOutCold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOutCold.FormattingEnabled = true;
            this.comboBoxOutCold.Items.AddRange(new object[] {
            "out1"});
            this.comboBoxOutCold.Location = new System.Drawing.Point(154, 38);
            this.comboBoxOutCold.Name = "comboBoxOutCold";
            this.comboBoxOutCold.Size = new System.Drawing.Size(227, 21);
            this.comboBoxOutCold.TabIndex = 22;
            this.comboBoxOutCold.DropDownClosed += new System.EventHandler(this.comboBoxOutCold_DropDownClosed);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 14);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(104, 13);
            this.label5.TabIndex = 21;
            this.label5.Text = "Выход для нагрева";
            // 
            // comboBoxOutHeat
            // 
            this.comboBoxOutHeat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOutHeat.FormattingEnabled = true;
            this.comboBoxOutHeat.Items.AddRange(new object[] {
            "out1"});
            this.comboBoxOutHeat.Location = new System.Drawing.Point(154, 11);
            this.comboBoxOutHeat.Name = "comboBoxOutHeat";
            this.comboBoxOutHeat.Size = new System.Drawing.Size(227, 21);
            this.comboBoxOutHeat.TabIndex = 18;
            this.comboBoxOutHeat.DropDownClosed += new System.EventHandler(this.comboBoxOut_DropDownClosed);
            // 
            // labelMode
            // 
            this.labelMode.AutoSize = true;
            this.labelMode.Location = new System.Drawing.Point(8, 24);
            this.labelMode.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelMode.Name = "labelMode";
            this.labelMode.Size = new System.Drawing.Size(104, 13);
            this.labelMode.TabIndex = 23;
            this.labelMode.Text = "Режим управления";
            // 
            // comboBoxMode
            // 
            this.comboBoxMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMode.FormattingEnabled = true;
            this.comboBoxMode.Items.AddRange(new object[] {
            "НЕ ИСПОЛЬЗОВАТЬ",
            "Реле"});
            this.comboBoxMode.Location = new System.Drawing.Point(161, 22);
            this.comboBoxMode.Name = "comboBoxMode";
            this.comboBoxMode.Size = new System.Drawing.Size(552, 21);
            this.comboBoxMode.TabIndex = 22;
            this.comboBoxMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxMode_SelectedIndexChanged);
            // 
            // groupBoxOt
            // 
            this.groupBoxOt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxOt.Controls.Add(this.comboBoxBoilerModel);
            this.groupBoxOt.Controls.Add(this.labelBoilerModel);
            this.groupBoxOt.Controls.Add(this.comboBoxBoilerMfg);
            this.groupBoxOt.Controls.Add(this.labelBoilerMfg);
            this.groupBoxOt.Controls.Add(this.comboBoxOTp_mode);
            this.groupBoxOt.Controls.Add(this.label18);
            this.groupBoxOt.Controls.Add(this.valueSliderOTp_ch);
            this.groupBoxOt.Controls.Add(this.label17);
            this.groupBoxOt.Controls.Add(this.valueSliderOTp_dhw);
            this.groupBoxOt.Controls.Add(this.label16);
            this.groupBoxOt.Controls.Add(this.valueSliderOTp_max);
            this.groupBoxOt.Controls.Add(this.label13);
            this.groupBoxOt.Location = new System.Drawing.Point(2, 361);
            this.groupBoxOt.Name = "groupBoxOt";
            this.groupBoxOt.Size = new System.Drawing.Size(725, 125);
            this.groupBoxOt.TabIndex = 31;
            this.groupBoxOt.TabStop = false;
            this.groupBoxOt.Text = "Opentherm +";
            // 
            // comboBoxBoilerModel
            // 
            this.comboBoxBoilerModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBoilerModel.FormattingEnabled = true;
            this.comboBoxBoilerModel.Items.AddRange(new object[] {
            "Другая"});
            this.comboBoxBoilerModel.Location = new System.Drawing.Point(93, 93);
            this.comboBoxBoilerModel.Name = "comboBoxBoilerModel";
            this.comboBoxBoilerModel.Size = new System.Drawing.Size(193, 21);
            this.comboBoxBoilerModel.TabIndex = 48;
            // 
            // labelBoilerModel
            // 
            this.labelBoilerModel.AutoSize = true;
            this.labelBoilerModel.Location = new System.Drawing.Point(5, 96);
            this.labelBoilerModel.Name = "labelBoilerModel";
            this.labelBoilerModel.Size = new System.Drawing.Size(46, 13);
            this.labelBoilerModel.TabIndex = 47;
            this.labelBoilerModel.Text = "Модель";
            // 
            // comboBoxBoilerMfg
            // 
            this.comboBoxBoilerMfg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBoilerMfg.FormattingEnabled = true;
            this.comboBoxBoilerMfg.Items.AddRange(new object[] {
            "Другой",
            "Arderia",
            "Baxi",
            "Thermex",
            "Wiessmann",
            "Beretta"});
            this.comboBoxBoilerMfg.Location = new System.Drawing.Point(93, 57);
            this.comboBoxBoilerMfg.Name = "comboBoxBoilerMfg";
            this.comboBoxBoilerMfg.Size = new System.Drawing.Size(193, 21);
            this.comboBoxBoilerMfg.TabIndex = 46;
            this.comboBoxBoilerMfg.SelectedIndexChanged += new System.EventHandler(this.comboBoxBoilerMfg_SelectedIndexChanged);
            // 
            // labelBoilerMfg
            // 
            this.labelBoilerMfg.AutoSize = true;
            this.labelBoilerMfg.Location = new System.Drawing.Point(5, 60);
            this.labelBoilerMfg.Name = "labelBoilerMfg";
            this.labelBoilerMfg.Size = new System.Drawing.Size(37, 13);
            this.labelBoilerMfg.TabIndex = 45;
            this.labelBoilerMfg.Text = "Котел";
            // 
            // comboBoxOTp_mode
            // 
            this.comboBoxOTp_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOTp_mode.FormattingEnabled = true;
            this.comboBoxOTp_mode.Items.AddRange(new object[] {
            "Выключен",
            "Только горячая вода",
            "Только отопление",
            "Отопление + горячая вода"});
            this.comboBoxOTp_mode.Location = new System.Drawing.Point(94, 20);
            this.comboBoxOTp_mode.Name = "comboBoxOTp_mode";
            this.comboBoxOTp_mode.Size = new System.Drawing.Size(193, 21);
            this.comboBoxOTp_mode.TabIndex = 44;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 23);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(82, 13);
            this.label18.TabIndex = 43;
            this.label18.Text = "Режим работы";
            // 
            // valueSliderOTp_ch
            // 
            this.valueSliderOTp_ch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.valueSliderOTp_ch.ColorStart = System.Drawing.Color.DodgerBlue;
            this.valueSliderOTp_ch.ColorStop = System.Drawing.Color.OrangeRed;
            this.valueSliderOTp_ch.Location = new System.Drawing.Point(511, 17);
            this.valueSliderOTp_ch.Max = 80F;
            this.valueSliderOTp_ch.Min = 30F;
            this.valueSliderOTp_ch.Name = "valueSliderOTp_ch";
            this.valueSliderOTp_ch.Size = new System.Drawing.Size(200, 28);
            this.valueSliderOTp_ch.TabIndex = 42;
            this.valueSliderOTp_ch.Value = 50F;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(306, 24);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(195, 13);
            this.label17.TabIndex = 41;
            this.label17.Text = "Температура теплоносителя макс, С";
            // 
            // valueSliderOTp_dhw
            // 
            this.valueSliderOTp_dhw.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.valueSliderOTp_dhw.ColorStart = System.Drawing.Color.DodgerBlue;
            this.valueSliderOTp_dhw.ColorStop = System.Drawing.Color.OrangeRed;
            this.valueSliderOTp_dhw.Location = new System.Drawing.Point(510, 53);
            this.valueSliderOTp_dhw.Max = 65F;
            this.valueSliderOTp_dhw.Min = 35F;
            this.valueSliderOTp_dhw.Name = "valueSliderOTp_dhw";
            this.valueSliderOTp_dhw.Size = new System.Drawing.Size(201, 28);
            this.valueSliderOTp_dhw.TabIndex = 40;
            this.valueSliderOTp_dhw.Value = 50F;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(305, 60);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(159, 13);
            this.label16.TabIndex = 39;
            this.label16.Text = "Температура горячей воды, С";
            // 
            // valueSliderOTp_max
            // 
            this.valueSliderOTp_max.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.valueSliderOTp_max.ColorStart = System.Drawing.Color.Transparent;
            this.valueSliderOTp_max.ColorStop = System.Drawing.Color.Red;
            this.valueSliderOTp_max.Location = new System.Drawing.Point(510, 87);
            this.valueSliderOTp_max.Max = 100F;
            this.valueSliderOTp_max.Min = 0F;
            this.valueSliderOTp_max.Name = "valueSliderOTp_max";
            this.valueSliderOTp_max.Size = new System.Drawing.Size(201, 28);
            this.valueSliderOTp_max.TabIndex = 38;
            this.valueSliderOTp_max.Value = 50F;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(306, 96);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(133, 13);
            this.label13.TabIndex = 37;
            this.label13.Text = "Модуляция максимум, %";
            // 
            // groupBoxEbus
            // 
            this.groupBoxEbus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxEbus.Controls.Add(this.label1);
            this.groupBoxEbus.Location = new System.Drawing.Point(1, 580);
            this.groupBoxEbus.Name = "groupBoxEbus";
            this.groupBoxEbus.Size = new System.Drawing.Size(724, 54);
            this.groupBoxEbus.TabIndex = 32;
            this.groupBoxEbus.TabStop = false;
            this.groupBoxEbus.Text = "E-Bus";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(161, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Временно не поддерживается";
            // 
            // groupBoxOtMinus
            // 
            this.groupBoxOtMinus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxOtMinus.Controls.Add(this.comboBoxOTm_mode);
            this.groupBoxOtMinus.Controls.Add(this.label19);
            this.groupBoxOtMinus.Controls.Add(this.valueSliderOTm_max);
            this.groupBoxOtMinus.Controls.Add(this.valueSliderOTm_min);
            this.groupBoxOtMinus.Controls.Add(this.label15);
            this.groupBoxOtMinus.Controls.Add(this.label14);
            this.groupBoxOtMinus.Location = new System.Drawing.Point(2, 489);
            this.groupBoxOtMinus.Name = "groupBoxOtMinus";
            this.groupBoxOtMinus.Size = new System.Drawing.Size(724, 85);
            this.groupBoxOtMinus.TabIndex = 33;
            this.groupBoxOtMinus.TabStop = false;
            this.groupBoxOtMinus.Text = "Opentherm - (Lite)";
            // 
            // comboBoxOTm_mode
            // 
            this.comboBoxOTm_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOTm_mode.FormattingEnabled = true;
            this.comboBoxOTm_mode.Items.AddRange(new object[] {
            "Вкл/Выкл",
            "Плавно"});
            this.comboBoxOTm_mode.Location = new System.Drawing.Point(130, 23);
            this.comboBoxOTm_mode.Name = "comboBoxOTm_mode";
            this.comboBoxOTm_mode.Size = new System.Drawing.Size(156, 21);
            this.comboBoxOTm_mode.TabIndex = 45;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(5, 26);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(119, 13);
            this.label19.TabIndex = 1;
            this.label19.Text = "Управление горелкой";
            // 
            // valueSliderOTm_max
            // 
            this.valueSliderOTm_max.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.valueSliderOTm_max.ColorStart = System.Drawing.Color.Transparent;
            this.valueSliderOTm_max.ColorStop = System.Drawing.Color.Red;
            this.valueSliderOTm_max.Location = new System.Drawing.Point(509, 45);
            this.valueSliderOTm_max.Max = 100F;
            this.valueSliderOTm_max.Min = 0F;
            this.valueSliderOTm_max.Name = "valueSliderOTm_max";
            this.valueSliderOTm_max.Size = new System.Drawing.Size(202, 28);
            this.valueSliderOTm_max.TabIndex = 36;
            this.valueSliderOTm_max.Value = 50F;
            this.valueSliderOTm_max.ValueChanged += new System.EventHandler(this.valueSliderOTm_max_ValueChanged);
            // 
            // valueSliderOTm_min
            // 
            this.valueSliderOTm_min.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.valueSliderOTm_min.ColorStart = System.Drawing.Color.Transparent;
            this.valueSliderOTm_min.ColorStop = System.Drawing.Color.Red;
            this.valueSliderOTm_min.Location = new System.Drawing.Point(509, 11);
            this.valueSliderOTm_min.Max = 100F;
            this.valueSliderOTm_min.Min = 0F;
            this.valueSliderOTm_min.Name = "valueSliderOTm_min";
            this.valueSliderOTm_min.Size = new System.Drawing.Size(202, 28);
            this.valueSliderOTm_min.TabIndex = 35;
            this.valueSliderOTm_min.Value = 50F;
            this.valueSliderOTm_min.ValueChanged += new System.EventHandler(this.valueSliderOTm_min_ValueChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(304, 54);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(133, 13);
            this.label15.TabIndex = 3;
            this.label15.Text = "Модуляция максимум, %";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(304, 21);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(127, 13);
            this.label14.TabIndex = 2;
            this.label14.Text = "Модуляция минимум, %";
            // 
            // UserControlKt4Climat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.groupBoxOtMinus);
            this.Controls.Add(this.groupBoxEbus);
            this.Controls.Add(this.groupBoxOt);
            this.Controls.Add(this.groupBoxAdj);
            this.Name = "UserControlKt4Climat";
            this.Size = new System.Drawing.Size(730, 637);
            this.groupBoxAdj.ResumeLayout(false);
            this.groupBoxAdj.PerformLayout();
            this.panelControl.ResumeLayout(false);
            this.panelAdj.ResumeLayout(false);
            this.panelAdj.PerformLayout();
            this.groupBoxPump.ResumeLayout(false);
            this.groupBoxPump.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownValue)).EndInit();
            this.panelRelay.ResumeLayout(false);
            this.panelRelay.PerformLayout();
            this.panelValve.ResumeLayout(false);
            this.panelValve.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownValveTime)).EndInit();
            this.groupBoxOt.ResumeLayout(false);
            this.groupBoxOt.PerformLayout();
            this.groupBoxEbus.ResumeLayout(false);
            this.groupBoxEbus.PerformLayout();
            this.groupBoxOtMinus.ResumeLayout(false);
            this.groupBoxOtMinus.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBoxAdj;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBoxOutHeat;
        private System.Windows.Forms.Label labelMode;
        private System.Windows.Forms.ComboBox comboBoxMode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxSnsWater;
        private System.Windows.Forms.ComboBox comboBoxSnsOutdoor;
        private System.Windows.Forms.ComboBox comboBoxSnsMain;
        private System.Windows.Forms.Panel panelControl;
        private System.Windows.Forms.Panel panelRelay;
        private System.Windows.Forms.NumericUpDown numericUpDownValue;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panelAdj;
        private System.Windows.Forms.CheckBox checkBoxSchedule;
        private System.Windows.Forms.ComboBox comboBoxPumpOut;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox comboBoxPumpTime;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox groupBoxPump;
        private System.Windows.Forms.Button buttonShedule;
        private System.Windows.Forms.NumericUpDown numericUpDownHist;
        private System.Windows.Forms.Label labelHisteresis;
        private System.Windows.Forms.GroupBox groupBoxOt;
        private System.Windows.Forms.GroupBox groupBoxEbus;
        private System.Windows.Forms.GroupBox groupBoxOtMinus;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private ValueSlider valueSliderOTm_min;
        private ValueSlider valueSliderOTm_max;
        private ValueSlider valueSliderOTp_max;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox comboBoxOTp_mode;
        private System.Windows.Forms.Label label18;
        private ValueSlider valueSliderOTp_ch;
        private System.Windows.Forms.Label label17;
        private ValueSlider valueSliderOTp_dhw;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox comboBoxOTm_mode;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label labelOutCold;
        private System.Windows.Forms.ComboBox comboBoxOutCold;
        private System.Windows.Forms.Label labelValveTime;
        private System.Windows.Forms.NumericUpDown numericUpDownValveTime;
        private System.Windows.Forms.CheckBox checkBoxValveEnable;
        private System.Windows.Forms.CheckBox checkBoxUsePID;
        private System.Windows.Forms.Panel panelValve;
        private System.Windows.Forms.ComboBox comboBoxBoilerModel;
        private System.Windows.Forms.Label labelBoilerModel;
        private System.Windows.Forms.ComboBox comboBoxBoilerMfg;
        private System.Windows.Forms.Label labelBoilerMfg;
    }
}
