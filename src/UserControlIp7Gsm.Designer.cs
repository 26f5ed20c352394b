namespace Multiconfig
{
	partial class UserControlIp7Gsm
	{
		/// <summary>
		/// Требуется переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Код, автоматически созданный конструктором компонентов

		/// <summary>
		/// Обязательный метод для поддержки конструктора - не изменяйте
		/// содержимое данного метода при помощи редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonRssi = new System.Windows.Forms.Button();
			this.numericUpDownSpeaker = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownMic = new System.Windows.Forms.NumericUpDown();
			this.labelRssi = new System.Windows.Forms.Label();
			this.labelGsmMic = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBoxSim2 = new System.Windows.Forms.GroupBox();
			this.groupBoxNetwork2 = new System.Windows.Forms.GroupBox();
			this.maskedTextBoxPLMN2 = new System.Windows.Forms.MaskedTextBox();
			this.labelPLMN2 = new System.Windows.Forms.Label();
			this.radioButtonNetworkManual2 = new System.Windows.Forms.RadioButton();
			this.radioButtonNetworkAuto2 = new System.Windows.Forms.RadioButton();
			this.label5 = new System.Windows.Forms.Label();
			this.textBoxMyPhone2 = new System.Windows.Forms.TextBox();
			this.groupBoxApn2 = new System.Windows.Forms.GroupBox();
			this.labelGsmSim2Phone = new System.Windows.Forms.Label();
			this.labelGsmSim2Apn = new System.Windows.Forms.Label();
			this.textBoxPass2 = new System.Windows.Forms.TextBox();
			this.labelGsmSim2User = new System.Windows.Forms.Label();
			this.textBoxUser2 = new System.Windows.Forms.TextBox();
			this.labelGsmSim2Pass = new System.Windows.Forms.Label();
			this.textBoxApn2 = new System.Windows.Forms.TextBox();
			this.textBoxPhone2 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxBalance2 = new System.Windows.Forms.TextBox();
			this.comboBoxOperator2 = new System.Windows.Forms.ComboBox();
			this.labelGsmSim2Operator = new System.Windows.Forms.Label();
			this.groupBoxSim1 = new System.Windows.Forms.GroupBox();
			this.groupBoxNetwork1 = new System.Windows.Forms.GroupBox();
			this.maskedTextBoxPLMN1 = new System.Windows.Forms.MaskedTextBox();
			this.labelPLMN1 = new System.Windows.Forms.Label();
			this.radioButtonNetworkManual1 = new System.Windows.Forms.RadioButton();
			this.radioButtonNetworkAuto1 = new System.Windows.Forms.RadioButton();
			this.label4 = new System.Windows.Forms.Label();
			this.textBoxMyPhone1 = new System.Windows.Forms.TextBox();
			this.groupBoxApn1 = new System.Windows.Forms.GroupBox();
			this.labelGsmSim1Phone = new System.Windows.Forms.Label();
			this.labelGsmSim1Apn = new System.Windows.Forms.Label();
			this.textBoxPass1 = new System.Windows.Forms.TextBox();
			this.labelGsmSim1User = new System.Windows.Forms.Label();
			this.textBoxUser1 = new System.Windows.Forms.TextBox();
			this.labelGsmSim1Pass = new System.Windows.Forms.Label();
			this.textBoxApn1 = new System.Windows.Forms.TextBox();
			this.textBoxPhone1 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxBalance1 = new System.Windows.Forms.TextBox();
			this.comboBoxOperator1 = new System.Windows.Forms.ComboBox();
			this.labelGsmSim1Operator = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpeaker)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMic)).BeginInit();
			this.groupBoxSim2.SuspendLayout();
			this.groupBoxNetwork2.SuspendLayout();
			this.groupBoxApn2.SuspendLayout();
			this.groupBoxSim1.SuspendLayout();
			this.groupBoxNetwork1.SuspendLayout();
			this.groupBoxApn1.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonRssi
			// 
			this.buttonRssi.Location = new System.Drawing.Point(7, 380);
			this.buttonRssi.Name = "buttonRssi";
			this.buttonRssi.Size = new System.Drawing.Size(101, 23);
			this.buttonRssi.TabIndex = 8;
			this.buttonRssi.Text = "Уровень GSM";
			this.buttonRssi.UseVisualStyleBackColor = true;
			this.buttonRssi.Click += new System.EventHandler(this.buttonRssi_Click);
			// 
			// numericUpDownSpeaker
			// 
			this.numericUpDownSpeaker.Location = new System.Drawing.Point(136, 350);
			this.numericUpDownSpeaker.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numericUpDownSpeaker.Name = "numericUpDownSpeaker";
			this.numericUpDownSpeaker.Size = new System.Drawing.Size(39, 20);
			this.numericUpDownSpeaker.TabIndex = 7;
			this.numericUpDownSpeaker.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			// 
			// numericUpDownMic
			// 
			this.numericUpDownMic.Location = new System.Drawing.Point(136, 319);
			this.numericUpDownMic.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numericUpDownMic.Name = "numericUpDownMic";
			this.numericUpDownMic.Size = new System.Drawing.Size(39, 20);
			this.numericUpDownMic.TabIndex = 5;
			this.numericUpDownMic.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// labelRssi
			// 
			this.labelRssi.AutoSize = true;
			this.labelRssi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelRssi.Location = new System.Drawing.Point(133, 383);
			this.labelRssi.Name = "labelRssi";
			this.labelRssi.Size = new System.Drawing.Size(34, 16);
			this.labelRssi.TabIndex = 9;
			this.labelRssi.Text = "99%";
			// 
			// labelGsmMic
			// 
			this.labelGsmMic.AutoSize = true;
			this.labelGsmMic.Location = new System.Drawing.Point(7, 321);
			this.labelGsmMic.Name = "labelGsmMic";
			this.labelGsmMic.Size = new System.Drawing.Size(123, 13);
			this.labelGsmMic.TabIndex = 4;
			this.labelGsmMic.Text = "Громкость микрофона";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(7, 352);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(115, 13);
			this.label1.TabIndex = 6;
			this.label1.Text = "Громкость динамика";
			// 
			// groupBoxSim2
			// 
			this.groupBoxSim2.Controls.Add(this.groupBoxNetwork2);
			this.groupBoxSim2.Controls.Add(this.label5);
			this.groupBoxSim2.Controls.Add(this.textBoxMyPhone2);
			this.groupBoxSim2.Controls.Add(this.groupBoxApn2);
			this.groupBoxSim2.Controls.Add(this.label2);
			this.groupBoxSim2.Controls.Add(this.textBoxBalance2);
			this.groupBoxSim2.Controls.Add(this.comboBoxOperator2);
			this.groupBoxSim2.Controls.Add(this.labelGsmSim2Operator);
			this.groupBoxSim2.Location = new System.Drawing.Point(305, 3);
			this.groupBoxSim2.Name = "groupBoxSim2";
			this.groupBoxSim2.Size = new System.Drawing.Size(294, 305);
			this.groupBoxSim2.TabIndex = 1;
			this.groupBoxSim2.TabStop = false;
			this.groupBoxSim2.Text = "Резервная SIM (SIM2)";
			// 
			// groupBoxNetwork2
			// 
			this.groupBoxNetwork2.Controls.Add(this.maskedTextBoxPLMN2);
			this.groupBoxNetwork2.Controls.Add(this.labelPLMN2);
			this.groupBoxNetwork2.Controls.Add(this.radioButtonNetworkManual2);
			this.groupBoxNetwork2.Controls.Add(this.radioButtonNetworkAuto2);
			this.groupBoxNetwork2.Location = new System.Drawing.Point(6, 44);
			this.groupBoxNetwork2.Name = "groupBoxNetwork2";
			this.groupBoxNetwork2.Size = new System.Drawing.Size(283, 50);
			this.groupBoxNetwork2.TabIndex = 18;
			this.groupBoxNetwork2.TabStop = false;
			this.groupBoxNetwork2.Text = "Выбор сети";
			// 
			// maskedTextBoxPLMN2
			// 
			this.maskedTextBoxPLMN2.Location = new System.Drawing.Point(236, 19);
			this.maskedTextBoxPLMN2.Mask = "00000";
			this.maskedTextBoxPLMN2.Name = "maskedTextBoxPLMN2";
			this.maskedTextBoxPLMN2.Size = new System.Drawing.Size(37, 20);
			this.maskedTextBoxPLMN2.TabIndex = 3;
			this.maskedTextBoxPLMN2.Visible = false;
			// 
			// labelPLMN2
			// 
			this.labelPLMN2.AutoSize = true;
			this.labelPLMN2.Location = new System.Drawing.Point(193, 21);
			this.labelPLMN2.Name = "labelPLMN2";
			this.labelPLMN2.Size = new System.Drawing.Size(37, 13);
			this.labelPLMN2.TabIndex = 2;
			this.labelPLMN2.Text = "PLMN";
			this.labelPLMN2.Visible = false;
			// 
			// radioButtonNetworkManual2
			// 
			this.radioButtonNetworkManual2.AutoSize = true;
			this.radioButtonNetworkManual2.Location = new System.Drawing.Point(127, 19);
			this.radioButtonNetworkManual2.Name = "radioButtonNetworkManual2";
			this.radioButtonNetworkManual2.Size = new System.Drawing.Size(60, 17);
			this.radioButtonNetworkManual2.TabIndex = 1;
			this.radioButtonNetworkManual2.Text = "Ручной";
			this.radioButtonNetworkManual2.UseVisualStyleBackColor = true;
			this.radioButtonNetworkManual2.CheckedChanged += new System.EventHandler(this.radioButtonNetworkManual2_CheckedChanged);
			// 
			// radioButtonNetworkAuto2
			// 
			this.radioButtonNetworkAuto2.AutoSize = true;
			this.radioButtonNetworkAuto2.Checked = true;
			this.radioButtonNetworkAuto2.Location = new System.Drawing.Point(12, 19);
			this.radioButtonNetworkAuto2.Name = "radioButtonNetworkAuto2";
			this.radioButtonNetworkAuto2.Size = new System.Drawing.Size(109, 17);
			this.radioButtonNetworkAuto2.TabIndex = 0;
			this.radioButtonNetworkAuto2.TabStop = true;
			this.radioButtonNetworkAuto2.Text = "Автоматический";
			this.radioButtonNetworkAuto2.UseVisualStyleBackColor = true;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 272);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(85, 13);
			this.label5.TabIndex = 17;
			this.label5.Text = "Запрос номера";
			// 
			// textBoxMyPhone2
			// 
			this.textBoxMyPhone2.Location = new System.Drawing.Point(111, 269);
			this.textBoxMyPhone2.MaxLength = 15;
			this.textBoxMyPhone2.Name = "textBoxMyPhone2";
			this.textBoxMyPhone2.Size = new System.Drawing.Size(96, 20);
			this.textBoxMyPhone2.TabIndex = 18;
			// 
			// groupBoxApn2
			// 
			this.groupBoxApn2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxApn2.Controls.Add(this.labelGsmSim2Phone);
			this.groupBoxApn2.Controls.Add(this.labelGsmSim2Apn);
			this.groupBoxApn2.Controls.Add(this.textBoxPass2);
			this.groupBoxApn2.Controls.Add(this.labelGsmSim2User);
			this.groupBoxApn2.Controls.Add(this.textBoxUser2);
			this.groupBoxApn2.Controls.Add(this.labelGsmSim2Pass);
			this.groupBoxApn2.Controls.Add(this.textBoxApn2);
			this.groupBoxApn2.Controls.Add(this.textBoxPhone2);
			this.groupBoxApn2.Location = new System.Drawing.Point(6, 108);
			this.groupBoxApn2.Name = "groupBoxApn2";
			this.groupBoxApn2.Size = new System.Drawing.Size(282, 129);
			this.groupBoxApn2.TabIndex = 12;
			this.groupBoxApn2.TabStop = false;
			this.groupBoxApn2.Text = "APN";
			// 
			// labelGsmSim2Phone
			// 
			this.labelGsmSim2Phone.AutoSize = true;
			this.labelGsmSim2Phone.Location = new System.Drawing.Point(6, 27);
			this.labelGsmSim2Phone.Name = "labelGsmSim2Phone";
			this.labelGsmSim2Phone.Size = new System.Drawing.Size(52, 13);
			this.labelGsmSim2Phone.TabIndex = 2;
			this.labelGsmSim2Phone.Text = "Телефон";
			// 
			// labelGsmSim2Apn
			// 
			this.labelGsmSim2Apn.AutoSize = true;
			this.labelGsmSim2Apn.Location = new System.Drawing.Point(6, 53);
			this.labelGsmSim2Apn.Name = "labelGsmSim2Apn";
			this.labelGsmSim2Apn.Size = new System.Drawing.Size(29, 13);
			this.labelGsmSim2Apn.TabIndex = 4;
			this.labelGsmSim2Apn.Text = "APN";
			// 
			// textBoxPass2
			// 
			this.textBoxPass2.Location = new System.Drawing.Point(105, 102);
			this.textBoxPass2.MaxLength = 15;
			this.textBoxPass2.Name = "textBoxPass2";
			this.textBoxPass2.Size = new System.Drawing.Size(96, 20);
			this.textBoxPass2.TabIndex = 9;
			// 
			// labelGsmSim2User
			// 
			this.labelGsmSim2User.AutoSize = true;
			this.labelGsmSim2User.Location = new System.Drawing.Point(6, 79);
			this.labelGsmSim2User.Name = "labelGsmSim2User";
			this.labelGsmSim2User.Size = new System.Drawing.Size(80, 13);
			this.labelGsmSim2User.TabIndex = 6;
			this.labelGsmSim2User.Text = "Пользователь";
			// 
			// textBoxUser2
			// 
			this.textBoxUser2.Location = new System.Drawing.Point(105, 76);
			this.textBoxUser2.MaxLength = 15;
			this.textBoxUser2.Name = "textBoxUser2";
			this.textBoxUser2.Size = new System.Drawing.Size(96, 20);
			this.textBoxUser2.TabIndex = 7;
			// 
			// labelGsmSim2Pass
			// 
			this.labelGsmSim2Pass.AutoSize = true;
			this.labelGsmSim2Pass.Location = new System.Drawing.Point(6, 105);
			this.labelGsmSim2Pass.Name = "labelGsmSim2Pass";
			this.labelGsmSim2Pass.Size = new System.Drawing.Size(45, 13);
			this.labelGsmSim2Pass.TabIndex = 8;
			this.labelGsmSim2Pass.Text = "Пароль";
			// 
			// textBoxApn2
			// 
			this.textBoxApn2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxApn2.Location = new System.Drawing.Point(105, 50);
			this.textBoxApn2.MaxLength = 63;
			this.textBoxApn2.Name = "textBoxApn2";
			this.textBoxApn2.Size = new System.Drawing.Size(171, 20);
			this.textBoxApn2.TabIndex = 5;
			// 
			// textBoxPhone2
			// 
			this.textBoxPhone2.Location = new System.Drawing.Point(105, 24);
			this.textBoxPhone2.MaxLength = 15;
			this.textBoxPhone2.Name = "textBoxPhone2";
			this.textBoxPhone2.Size = new System.Drawing.Size(96, 20);
			this.textBoxPhone2.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 246);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(89, 13);
			this.label2.TabIndex = 10;
			this.label2.Text = "Запрос баланса";
			// 
			// textBoxBalance2
			// 
			this.textBoxBalance2.Location = new System.Drawing.Point(111, 243);
			this.textBoxBalance2.MaxLength = 15;
			this.textBoxBalance2.Name = "textBoxBalance2";
			this.textBoxBalance2.Size = new System.Drawing.Size(96, 20);
			this.textBoxBalance2.TabIndex = 11;
			// 
			// comboBoxOperator2
			// 
			this.comboBoxOperator2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxOperator2.FormattingEnabled = true;
			this.comboBoxOperator2.Items.AddRange(new object[] {
            "Другой",
            "МТС",
            "Билайн",
            "Мегафон",
            "Теле 2",
            "Йота"});
			this.comboBoxOperator2.Location = new System.Drawing.Point(112, 17);
			this.comboBoxOperator2.Name = "comboBoxOperator2";
			this.comboBoxOperator2.Size = new System.Drawing.Size(96, 21);
			this.comboBoxOperator2.TabIndex = 1;
			this.comboBoxOperator2.SelectedIndexChanged += new System.EventHandler(this.comboBoxGsmSim2Operator_SelectedIndexChanged);
			// 
			// labelGsmSim2Operator
			// 
			this.labelGsmSim2Operator.AutoSize = true;
			this.labelGsmSim2Operator.Location = new System.Drawing.Point(13, 20);
			this.labelGsmSim2Operator.Name = "labelGsmSim2Operator";
			this.labelGsmSim2Operator.Size = new System.Drawing.Size(56, 13);
			this.labelGsmSim2Operator.TabIndex = 0;
			this.labelGsmSim2Operator.Text = "Оператор";
			// 
			// groupBoxSim1
			// 
			this.groupBoxSim1.Controls.Add(this.groupBoxNetwork1);
			this.groupBoxSim1.Controls.Add(this.label4);
			this.groupBoxSim1.Controls.Add(this.textBoxMyPhone1);
			this.groupBoxSim1.Controls.Add(this.groupBoxApn1);
			this.groupBoxSim1.Controls.Add(this.label3);
			this.groupBoxSim1.Controls.Add(this.textBoxBalance1);
			this.groupBoxSim1.Controls.Add(this.comboBoxOperator1);
			this.groupBoxSim1.Controls.Add(this.labelGsmSim1Operator);
			this.groupBoxSim1.Location = new System.Drawing.Point(3, 3);
			this.groupBoxSim1.Name = "groupBoxSim1";
			this.groupBoxSim1.Size = new System.Drawing.Size(296, 305);
			this.groupBoxSim1.TabIndex = 0;
			this.groupBoxSim1.TabStop = false;
			this.groupBoxSim1.Text = "Основная SIM (SIM1)";
			// 
			// groupBoxNetwork1
			// 
			this.groupBoxNetwork1.Controls.Add(this.maskedTextBoxPLMN1);
			this.groupBoxNetwork1.Controls.Add(this.labelPLMN1);
			this.groupBoxNetwork1.Controls.Add(this.radioButtonNetworkManual1);
			this.groupBoxNetwork1.Controls.Add(this.radioButtonNetworkAuto1);
			this.groupBoxNetwork1.Location = new System.Drawing.Point(6, 44);
			this.groupBoxNetwork1.Name = "groupBoxNetwork1";
			this.groupBoxNetwork1.Size = new System.Drawing.Size(283, 50);
			this.groupBoxNetwork1.TabIndex = 17;
			this.groupBoxNetwork1.TabStop = false;
			this.groupBoxNetwork1.Text = "Выбор сети";
			// 
			// maskedTextBoxPLMN1
			// 
			this.maskedTextBoxPLMN1.Location = new System.Drawing.Point(236, 19);
			this.maskedTextBoxPLMN1.Mask = "00000";
			this.maskedTextBoxPLMN1.Name = "maskedTextBoxPLMN1";
			this.maskedTextBoxPLMN1.Size = new System.Drawing.Size(37, 20);
			this.maskedTextBoxPLMN1.TabIndex = 3;
			this.maskedTextBoxPLMN1.Visible = false;
			// 
			// labelPLMN1
			// 
			this.labelPLMN1.AutoSize = true;
			this.labelPLMN1.Location = new System.Drawing.Point(193, 21);
			this.labelPLMN1.Name = "labelPLMN1";
			this.labelPLMN1.Size = new System.Drawing.Size(37, 13);
			this.labelPLMN1.TabIndex = 2;
			this.labelPLMN1.Text = "PLMN";
			this.labelPLMN1.Visible = false;
			// 
			// radioButtonNetworkManual1
			// 
			this.radioButtonNetworkManual1.AutoSize = true;
			this.radioButtonNetworkManual1.Location = new System.Drawing.Point(127, 19);
			this.radioButtonNetworkManual1.Name = "radioButtonNetworkManual1";
			this.radioButtonNetworkManual1.Size = new System.Drawing.Size(60, 17);
			this.radioButtonNetworkManual1.TabIndex = 1;
			this.radioButtonNetworkManual1.Text = "Ручной";
			this.radioButtonNetworkManual1.UseVisualStyleBackColor = true;
			this.radioButtonNetworkManual1.CheckedChanged += new System.EventHandler(this.radioButtonNetworkManual1_CheckedChanged);
			// 
			// radioButtonNetworkAuto1
			// 
			this.radioButtonNetworkAuto1.AutoSize = true;
			this.radioButtonNetworkAuto1.Checked = true;
			this.radioButtonNetworkAuto1.Location = new System.Drawing.Point(12, 19);
			this.radioButtonNetworkAuto1.Name = "radioButtonNetworkAuto1";
			this.radioButtonNetworkAuto1.Size = new System.Drawing.Size(109, 17);
			this.radioButtonNetworkAuto1.TabIndex = 0;
			this.radioButtonNetworkAuto1.TabStop = true;
			this.radioButtonNetworkAuto1.Text = "Автоматический";
			this.radioButtonNetworkAuto1.UseVisualStyleBackColor = true;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 276);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(85, 13);
			this.label4.TabIndex = 15;
			this.label4.Text = "Запрос номера";
			// 
			// textBoxMyPhone1
			// 
			this.textBoxMyPhone1.Location = new System.Drawing.Point(111, 273);
			this.textBoxMyPhone1.MaxLength = 15;
			this.textBoxMyPhone1.Name = "textBoxMyPhone1";
			this.textBoxMyPhone1.Size = new System.Drawing.Size(96, 20);
			this.textBoxMyPhone1.TabIndex = 16;
			// 
			// groupBoxApn1
			// 
			this.groupBoxApn1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxApn1.Controls.Add(this.labelGsmSim1Phone);
			this.groupBoxApn1.Controls.Add(this.labelGsmSim1Apn);
			this.groupBoxApn1.Controls.Add(this.textBoxPass1);
			this.groupBoxApn1.Controls.Add(this.labelGsmSim1User);
			this.groupBoxApn1.Controls.Add(this.textBoxUser1);
			this.groupBoxApn1.Controls.Add(this.labelGsmSim1Pass);
			this.groupBoxApn1.Controls.Add(this.textBoxApn1);
			this.groupBoxApn1.Controls.Add(this.textBoxPhone1);
			this.groupBoxApn1.Location = new System.Drawing.Point(6, 108);
			this.groupBoxApn1.Name = "groupBoxApn1";
			this.groupBoxApn1.Size = new System.Drawing.Size(284, 133);
			this.groupBoxApn1.TabIndex = 12;
			this.groupBoxApn1.TabStop = false;
			this.groupBoxApn1.Text = "APN";
			// 
			// labelGsmSim1Phone
			// 
			this.labelGsmSim1Phone.AutoSize = true;
			this.labelGsmSim1Phone.Location = new System.Drawing.Point(6, 26);
			this.labelGsmSim1Phone.Name = "labelGsmSim1Phone";
			this.labelGsmSim1Phone.Size = new System.Drawing.Size(52, 13);
			this.labelGsmSim1Phone.TabIndex = 2;
			this.labelGsmSim1Phone.Text = "Телефон";
			// 
			// labelGsmSim1Apn
			// 
			this.labelGsmSim1Apn.AutoSize = true;
			this.labelGsmSim1Apn.Location = new System.Drawing.Point(6, 52);
			this.labelGsmSim1Apn.Name = "labelGsmSim1Apn";
			this.labelGsmSim1Apn.Size = new System.Drawing.Size(29, 13);
			this.labelGsmSim1Apn.TabIndex = 4;
			this.labelGsmSim1Apn.Text = "APN";
			// 
			// textBoxPass1
			// 
			this.textBoxPass1.Location = new System.Drawing.Point(105, 101);
			this.textBoxPass1.MaxLength = 15;
			this.textBoxPass1.Name = "textBoxPass1";
			this.textBoxPass1.Size = new System.Drawing.Size(96, 20);
			this.textBoxPass1.TabIndex = 9;
			// 
			// labelGsmSim1User
			// 
			this.labelGsmSim1User.AutoSize = true;
			this.labelGsmSim1User.Location = new System.Drawing.Point(6, 78);
			this.labelGsmSim1User.Name = "labelGsmSim1User";
			this.labelGsmSim1User.Size = new System.Drawing.Size(80, 13);
			this.labelGsmSim1User.TabIndex = 6;
			this.labelGsmSim1User.Text = "Пользователь";
			// 
			// textBoxUser1
			// 
			this.textBoxUser1.Location = new System.Drawing.Point(105, 75);
			this.textBoxUser1.MaxLength = 15;
			this.textBoxUser1.Name = "textBoxUser1";
			this.textBoxUser1.Size = new System.Drawing.Size(96, 20);
			this.textBoxUser1.TabIndex = 7;
			// 
			// labelGsmSim1Pass
			// 
			this.labelGsmSim1Pass.AutoSize = true;
			this.labelGsmSim1Pass.Location = new System.Drawing.Point(6, 104);
			this.labelGsmSim1Pass.Name = "labelGsmSim1Pass";
			this.labelGsmSim1Pass.Size = new System.Drawing.Size(45, 13);
			this.labelGsmSim1Pass.TabIndex = 8;
			this.labelGsmSim1Pass.Text = "Пароль";
			// 
			// textBoxApn1
			// 
			this.textBoxApn1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxApn1.Location = new System.Drawing.Point(105, 49);
			this.textBoxApn1.MaxLength = 63;
			this.textBoxApn1.Name = "textBoxApn1";
			this.textBoxApn1.Size = new System.Drawing.Size(173, 20);
			this.textBoxApn1.TabIndex = 5;
			// 
			// textBoxPhone1
			// 
			this.textBoxPhone1.Location = new System.Drawing.Point(105, 23);
			this.textBoxPhone1.MaxLength = 15;
			this.textBoxPhone1.Name = "textBoxPhone1";
			this.textBoxPhone1.Size = new System.Drawing.Size(96, 20);
			this.textBoxPhone1.TabIndex = 3;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 250);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(89, 13);
			this.label3.TabIndex = 10;
			this.label3.Text = "Запрос баланса";
			// 
			// textBoxBalance1
			// 
			this.textBoxBalance1.Location = new System.Drawing.Point(111, 247);
			this.textBoxBalance1.MaxLength = 15;
			this.textBoxBalance1.Name = "textBoxBalance1";
			this.textBoxBalance1.Size = new System.Drawing.Size(96, 20);
			this.textBoxBalance1.TabIndex = 11;
			// 
			// comboBoxOperator1
			// 
			this.comboBoxOperator1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxOperator1.FormattingEnabled = true;
			this.comboBoxOperator1.Items.AddRange(new object[] {
            "Другой",
            "МТС",
            "Билайн",
            "Мегафон",
            "Теле 2",
            "Йота"});
			this.comboBoxOperator1.Location = new System.Drawing.Point(112, 17);
			this.comboBoxOperator1.Name = "comboBoxOperator1";
			this.comboBoxOperator1.Size = new System.Drawing.Size(96, 21);
			this.comboBoxOperator1.TabIndex = 1;
			this.comboBoxOperator1.SelectedIndexChanged += new System.EventHandler(this.comboBoxGsmSim1Operator_SelectedIndexChanged);
			// 
			// labelGsmSim1Operator
			// 
			this.labelGsmSim1Operator.AutoSize = true;
			this.labelGsmSim1Operator.Location = new System.Drawing.Point(13, 20);
			this.labelGsmSim1Operator.Name = "labelGsmSim1Operator";
			this.labelGsmSim1Operator.Size = new System.Drawing.Size(56, 13);
			this.labelGsmSim1Operator.TabIndex = 0;
			this.labelGsmSim1Operator.Text = "Оператор";
			// 
			// UserControlIp7Gsm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.Controls.Add(this.buttonRssi);
			this.Controls.Add(this.numericUpDownSpeaker);
			this.Controls.Add(this.numericUpDownMic);
			this.Controls.Add(this.labelRssi);
			this.Controls.Add(this.labelGsmMic);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.groupBoxSim2);
			this.Controls.Add(this.groupBoxSim1);
			this.Name = "UserControlIp7Gsm";
			this.Size = new System.Drawing.Size(602, 417);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpeaker)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMic)).EndInit();
			this.groupBoxSim2.ResumeLayout(false);
			this.groupBoxSim2.PerformLayout();
			this.groupBoxNetwork2.ResumeLayout(false);
			this.groupBoxNetwork2.PerformLayout();
			this.groupBoxApn2.ResumeLayout(false);
			this.groupBoxApn2.PerformLayout();
			this.groupBoxSim1.ResumeLayout(false);
			this.groupBoxSim1.PerformLayout();
			this.groupBoxNetwork1.ResumeLayout(false);
			this.groupBoxNetwork1.PerformLayout();
			this.groupBoxApn1.ResumeLayout(false);
			this.groupBoxApn1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Button buttonRssi;
		private System.Windows.Forms.NumericUpDown numericUpDownSpeaker;
		private System.Windows.Forms.NumericUpDown numericUpDownMic;
		private System.Windows.Forms.Label labelRssi;
		private System.Windows.Forms.Label labelGsmMic;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBoxSim2;
		private System.Windows.Forms.TextBox textBoxPass2;
		private System.Windows.Forms.TextBox textBoxUser2;
		private System.Windows.Forms.TextBox textBoxApn2;
		private System.Windows.Forms.TextBox textBoxPhone2;
		private System.Windows.Forms.ComboBox comboBoxOperator2;
		private System.Windows.Forms.Label labelGsmSim2Operator;
		private System.Windows.Forms.Label labelGsmSim2Pass;
		private System.Windows.Forms.Label labelGsmSim2User;
		private System.Windows.Forms.Label labelGsmSim2Apn;
		private System.Windows.Forms.Label labelGsmSim2Phone;
		private System.Windows.Forms.GroupBox groupBoxSim1;
		private System.Windows.Forms.TextBox textBoxPass1;
		private System.Windows.Forms.TextBox textBoxUser1;
		private System.Windows.Forms.TextBox textBoxApn1;
		private System.Windows.Forms.TextBox textBoxPhone1;
		private System.Windows.Forms.ComboBox comboBoxOperator1;
		private System.Windows.Forms.Label labelGsmSim1Operator;
		private System.Windows.Forms.Label labelGsmSim1Pass;
		private System.Windows.Forms.Label labelGsmSim1User;
		private System.Windows.Forms.Label labelGsmSim1Apn;
		private System.Windows.Forms.Label labelGsmSim1Phone;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBoxBalance2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBoxBalance1;
		private System.Windows.Forms.GroupBox groupBoxApn1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox textBoxMyPhone1;
		private System.Windows.Forms.GroupBox groupBoxApn2;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox textBoxMyPhone2;
		private System.Windows.Forms.GroupBox groupBoxNetwork2;
		private System.Windows.Forms.MaskedTextBox maskedTextBoxPLMN2;
		private System.Windows.Forms.Label labelPLMN2;
		private System.Windows.Forms.RadioButton radioButtonNetworkManual2;
		private System.Windows.Forms.RadioButton radioButtonNetworkAuto2;
		private System.Windows.Forms.GroupBox groupBoxNetwork1;
		private System.Windows.Forms.MaskedTextBox maskedTextBoxPLMN1;
		private System.Windows.Forms.Label labelPLMN1;
		private System.Windows.Forms.RadioButton radioButtonNetworkManual1;
		private System.Windows.Forms.RadioButton radioButtonNetworkAuto1;
	}
}
