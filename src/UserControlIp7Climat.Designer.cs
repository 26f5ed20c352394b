namespace Multiconfig
{
    partial class UserControlIp7Climat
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
            this.panelEcoComf = new System.Windows.Forms.Panel();
            this.panelComfort = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownComfort = new System.Windows.Forms.NumericUpDown();
            this.checkBoxUseComfort = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.numericUpDownEconom = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownHist = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.buttonShedule = new System.Windows.Forms.Button();
            this.checkBoxSchedule = new System.Windows.Forms.CheckBox();
            this.groupBoxPump = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBoxPumpTime = new System.Windows.Forms.ComboBox();
            this.comboBoxPumpOut = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.panelAdj = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxSnsWater = new System.Windows.Forms.ComboBox();
            this.comboBoxSnsMain = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxOut = new System.Windows.Forms.ComboBox();
            this.panelControl = new System.Windows.Forms.Panel();
            this.groupBoxAdj.SuspendLayout();
            this.panelEcoComf.SuspendLayout();
            this.panelComfort.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownComfort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEconom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHist)).BeginInit();
            this.groupBoxPump.SuspendLayout();
            this.panelAdj.SuspendLayout();
            this.panelControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxAdj
            // 
            this.groupBoxAdj.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxAdj.Controls.Add(this.panelEcoComf);
            this.groupBoxAdj.Controls.Add(this.numericUpDownHist);
            this.groupBoxAdj.Controls.Add(this.label11);
            this.groupBoxAdj.Controls.Add(this.buttonShedule);
            this.groupBoxAdj.Controls.Add(this.checkBoxSchedule);
            this.groupBoxAdj.Location = new System.Drawing.Point(2, 57);
            this.groupBoxAdj.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxAdj.Name = "groupBoxAdj";
            this.groupBoxAdj.Padding = new System.Windows.Forms.Padding(2);
            this.groupBoxAdj.Size = new System.Drawing.Size(506, 178);
            this.groupBoxAdj.TabIndex = 30;
            this.groupBoxAdj.TabStop = false;
            this.groupBoxAdj.Text = "Управление температурой";
            // 
            // panelEcoComf
            // 
            this.panelEcoComf.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEcoComf.Controls.Add(this.panelComfort);
            this.panelEcoComf.Controls.Add(this.checkBoxUseComfort);
            this.panelEcoComf.Controls.Add(this.label8);
            this.panelEcoComf.Controls.Add(this.numericUpDownEconom);
            this.panelEcoComf.Location = new System.Drawing.Point(0, 45);
            this.panelEcoComf.Name = "panelEcoComf";
            this.panelEcoComf.Size = new System.Drawing.Size(490, 100);
            this.panelEcoComf.TabIndex = 44;
            // 
            // panelComfort
            // 
            this.panelComfort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelComfort.Controls.Add(this.label1);
            this.panelComfort.Controls.Add(this.numericUpDownComfort);
            this.panelComfort.Enabled = false;
            this.panelComfort.Location = new System.Drawing.Point(1, 59);
            this.panelComfort.Name = "panelComfort";
            this.panelComfort.Size = new System.Drawing.Size(486, 38);
            this.panelComfort.TabIndex = 36;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(2, 13);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 13);
            this.label1.TabIndex = 36;
            this.label1.Text = "Температура \"Комфорт\", °C";
            // 
            // numericUpDownComfort
            // 
            this.numericUpDownComfort.DecimalPlaces = 1;
            this.numericUpDownComfort.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numericUpDownComfort.Location = new System.Drawing.Point(156, 11);
            this.numericUpDownComfort.Maximum = new decimal(new int[] {
            125,
            0,
            0,
            0});
            this.numericUpDownComfort.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            -2147483648});
            this.numericUpDownComfort.Name = "numericUpDownComfort";
            this.numericUpDownComfort.Size = new System.Drawing.Size(53, 20);
            this.numericUpDownComfort.TabIndex = 35;
            // 
            // checkBoxUseComfort
            // 
            this.checkBoxUseComfort.AutoSize = true;
            this.checkBoxUseComfort.Location = new System.Drawing.Point(5, 34);
            this.checkBoxUseComfort.Name = "checkBoxUseComfort";
            this.checkBoxUseComfort.Size = new System.Drawing.Size(288, 17);
            this.checkBoxUseComfort.TabIndex = 35;
            this.checkBoxUseComfort.Text = "Поддерживать температуру после снятия с охраны";
            this.checkBoxUseComfort.UseVisualStyleBackColor = true;
            this.checkBoxUseComfort.CheckedChanged += new System.EventHandler(this.checkBoxUseComfort_CheckedChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(3, 10);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(143, 13);
            this.label8.TabIndex = 34;
            this.label8.Text = "Температура \"Эконом\", °C";
            // 
            // numericUpDownEconom
            // 
            this.numericUpDownEconom.DecimalPlaces = 1;
            this.numericUpDownEconom.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numericUpDownEconom.Location = new System.Drawing.Point(156, 8);
            this.numericUpDownEconom.Maximum = new decimal(new int[] {
            125,
            0,
            0,
            0});
            this.numericUpDownEconom.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            -2147483648});
            this.numericUpDownEconom.Name = "numericUpDownEconom";
            this.numericUpDownEconom.Size = new System.Drawing.Size(53, 20);
            this.numericUpDownEconom.TabIndex = 33;
            // 
            // numericUpDownHist
            // 
            this.numericUpDownHist.DecimalPlaces = 1;
            this.numericUpDownHist.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownHist.Location = new System.Drawing.Point(156, 151);
            this.numericUpDownHist.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownHist.Name = "numericUpDownHist";
            this.numericUpDownHist.Size = new System.Drawing.Size(53, 20);
            this.numericUpDownHist.TabIndex = 42;
            this.numericUpDownHist.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(4, 153);
            this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(83, 13);
            this.label11.TabIndex = 43;
            this.label11.Text = "Гистерезис, °C";
            // 
            // buttonShedule
            // 
            this.buttonShedule.Enabled = false;
            this.buttonShedule.Location = new System.Drawing.Point(187, 16);
            this.buttonShedule.Name = "buttonShedule";
            this.buttonShedule.Size = new System.Drawing.Size(87, 23);
            this.buttonShedule.TabIndex = 41;
            this.buttonShedule.Text = "Настроить";
            this.buttonShedule.UseVisualStyleBackColor = true;
            this.buttonShedule.Click += new System.EventHandler(this.buttonShedule_Click);
            // 
            // checkBoxSchedule
            // 
            this.checkBoxSchedule.AutoSize = true;
            this.checkBoxSchedule.Location = new System.Drawing.Point(5, 18);
            this.checkBoxSchedule.Name = "checkBoxSchedule";
            this.checkBoxSchedule.Size = new System.Drawing.Size(162, 17);
            this.checkBoxSchedule.TabIndex = 40;
            this.checkBoxSchedule.Text = "Использовать расписание";
            this.checkBoxSchedule.UseVisualStyleBackColor = true;
            this.checkBoxSchedule.CheckedChanged += new System.EventHandler(this.checkBoxSchedule_CheckedChanged);
            // 
            // groupBoxPump
            // 
            this.groupBoxPump.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxPump.Controls.Add(this.label9);
            this.groupBoxPump.Controls.Add(this.comboBoxPumpTime);
            this.groupBoxPump.Controls.Add(this.comboBoxPumpOut);
            this.groupBoxPump.Controls.Add(this.label10);
            this.groupBoxPump.Location = new System.Drawing.Point(6, 248);
            this.groupBoxPump.Name = "groupBoxPump";
            this.groupBoxPump.Size = new System.Drawing.Size(514, 79);
            this.groupBoxPump.TabIndex = 39;
            this.groupBoxPump.TabStop = false;
            this.groupBoxPump.Text = "Управление насосом";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(2, 22);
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
            this.comboBoxPumpTime.Size = new System.Drawing.Size(158, 21);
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
            this.comboBoxPumpOut.Location = new System.Drawing.Point(155, 19);
            this.comboBoxPumpOut.Name = "comboBoxPumpOut";
            this.comboBoxPumpOut.Size = new System.Drawing.Size(353, 21);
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
            // panelAdj
            // 
            this.panelAdj.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelAdj.Controls.Add(this.label2);
            this.panelAdj.Controls.Add(this.groupBoxAdj);
            this.panelAdj.Controls.Add(this.label4);
            this.panelAdj.Controls.Add(this.comboBoxSnsWater);
            this.panelAdj.Controls.Add(this.comboBoxSnsMain);
            this.panelAdj.Location = new System.Drawing.Point(3, 3);
            this.panelAdj.Name = "panelAdj";
            this.panelAdj.Size = new System.Drawing.Size(517, 239);
            this.panelAdj.TabIndex = 35;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 9);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 13);
            this.label2.TabIndex = 24;
            this.label2.Text = "Основной датчик";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 34);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(123, 13);
            this.label4.TabIndex = 26;
            this.label4.Text = "Датчик теплоносителя";
            this.label4.Visible = false;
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
            "Проводной датчик 2",
            "Беспроводной датчик 1",
            "Беспроводной датчик 2",
            "Беспроводной датчик 3",
            "Беспроводной датчик 4",
            "Беспроводной датчик 5",
            "Беспроводной датчик 6"});
            this.comboBoxSnsWater.Location = new System.Drawing.Point(155, 31);
            this.comboBoxSnsWater.Name = "comboBoxSnsWater";
            this.comboBoxSnsWater.Size = new System.Drawing.Size(356, 21);
            this.comboBoxSnsWater.TabIndex = 30;
            this.comboBoxSnsWater.Visible = false;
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
            this.comboBoxSnsMain.Location = new System.Drawing.Point(155, 6);
            this.comboBoxSnsMain.Name = "comboBoxSnsMain";
            this.comboBoxSnsMain.Size = new System.Drawing.Size(356, 21);
            this.comboBoxSnsMain.TabIndex = 28;
            this.comboBoxSnsMain.SelectedIndexChanged += new System.EventHandler(this.comboBoxSnsMain_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 17);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(135, 13);
            this.label5.TabIndex = 21;
            this.label5.Text = "Управление через выход";
            // 
            // comboBoxOut
            // 
            this.comboBoxOut.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOut.FormattingEnabled = true;
            this.comboBoxOut.Items.AddRange(new object[] {
            "out1"});
            this.comboBoxOut.Location = new System.Drawing.Point(160, 14);
            this.comboBoxOut.Name = "comboBoxOut";
            this.comboBoxOut.Size = new System.Drawing.Size(356, 21);
            this.comboBoxOut.TabIndex = 18;
            this.comboBoxOut.SelectedIndexChanged += new System.EventHandler(this.comboBoxOut_SelectedIndexChanged);
            this.comboBoxOut.DropDownClosed += new System.EventHandler(this.comboBoxOut_DropDownClosed);
            // 
            // panelControl
            // 
            this.panelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl.Controls.Add(this.groupBoxPump);
            this.panelControl.Controls.Add(this.panelAdj);
            this.panelControl.Location = new System.Drawing.Point(2, 40);
            this.panelControl.Margin = new System.Windows.Forms.Padding(2);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(524, 332);
            this.panelControl.TabIndex = 31;
            // 
            // UserControlIp7Climat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxOut);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.panelControl);
            this.Name = "UserControlIp7Climat";
            this.Size = new System.Drawing.Size(538, 374);
            this.groupBoxAdj.ResumeLayout(false);
            this.groupBoxAdj.PerformLayout();
            this.panelEcoComf.ResumeLayout(false);
            this.panelEcoComf.PerformLayout();
            this.panelComfort.ResumeLayout(false);
            this.panelComfort.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownComfort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEconom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHist)).EndInit();
            this.groupBoxPump.ResumeLayout(false);
            this.groupBoxPump.PerformLayout();
            this.panelAdj.ResumeLayout(false);
            this.panelAdj.PerformLayout();
            this.panelControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBoxAdj;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBoxOut;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxSnsMain;
        private System.Windows.Forms.Panel panelAdj;
        private System.Windows.Forms.ComboBox comboBoxPumpOut;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox comboBoxPumpTime;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox groupBoxPump;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBoxSnsWater;
        private System.Windows.Forms.Panel panelEcoComf;
        private System.Windows.Forms.Panel panelComfort;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDownComfort;
        private System.Windows.Forms.CheckBox checkBoxUseComfort;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown numericUpDownEconom;
        private System.Windows.Forms.NumericUpDown numericUpDownHist;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button buttonShedule;
        private System.Windows.Forms.CheckBox checkBoxSchedule;
        private System.Windows.Forms.Panel panelControl;
    }
}
