namespace Multiconfig
{
    partial class UserControlKtGsm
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.buttonRssi = new System.Windows.Forms.Button();
            this.labelRssi = new System.Windows.Forms.Label();
            this.groupBoxSim = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxMyPhone = new System.Windows.Forms.TextBox();
            this.groupBoxApn = new System.Windows.Forms.GroupBox();
            this.labelGsmSim1Phone = new System.Windows.Forms.Label();
            this.labelGsmSim1Pass = new System.Windows.Forms.Label();
            this.textBoxPass = new System.Windows.Forms.TextBox();
            this.labelGsmSim1User = new System.Windows.Forms.Label();
            this.labelGsmSim1Apn = new System.Windows.Forms.Label();
            this.textBoxUser = new System.Windows.Forms.TextBox();
            this.textBoxApn = new System.Windows.Forms.TextBox();
            this.textBoxPhone = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxBalance = new System.Windows.Forms.TextBox();
            this.comboBoxOperator = new System.Windows.Forms.ComboBox();
            this.labelGsmSim1Operator = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonNetworkAuto = new System.Windows.Forms.RadioButton();
            this.radioButtonNetworkManual = new System.Windows.Forms.RadioButton();
            this.labelPLMN = new System.Windows.Forms.Label();
            this.maskedTextBoxPLMN = new System.Windows.Forms.MaskedTextBox();
            this.groupBoxSim.SuspendLayout();
            this.groupBoxApn.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonRssi
            // 
            this.buttonRssi.Location = new System.Drawing.Point(19, 302);
            this.buttonRssi.Name = "buttonRssi";
            this.buttonRssi.Size = new System.Drawing.Size(101, 23);
            this.buttonRssi.TabIndex = 11;
            this.buttonRssi.Text = "Уровень GSM";
            this.buttonRssi.UseVisualStyleBackColor = true;
            this.buttonRssi.Click += new System.EventHandler(this.buttonRssi_Click);
            // 
            // labelRssi
            // 
            this.labelRssi.AutoSize = true;
            this.labelRssi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelRssi.Location = new System.Drawing.Point(145, 305);
            this.labelRssi.Name = "labelRssi";
            this.labelRssi.Size = new System.Drawing.Size(34, 16);
            this.labelRssi.TabIndex = 12;
            this.labelRssi.Text = "99%";
            // 
            // groupBoxSim
            // 
            this.groupBoxSim.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxSim.Controls.Add(this.groupBox1);
            this.groupBoxSim.Controls.Add(this.label1);
            this.groupBoxSim.Controls.Add(this.textBoxMyPhone);
            this.groupBoxSim.Controls.Add(this.groupBoxApn);
            this.groupBoxSim.Controls.Add(this.label3);
            this.groupBoxSim.Controls.Add(this.textBoxBalance);
            this.groupBoxSim.Controls.Add(this.comboBoxOperator);
            this.groupBoxSim.Controls.Add(this.labelGsmSim1Operator);
            this.groupBoxSim.Location = new System.Drawing.Point(3, 3);
            this.groupBoxSim.Name = "groupBoxSim";
            this.groupBoxSim.Size = new System.Drawing.Size(387, 293);
            this.groupBoxSim.TabIndex = 10;
            this.groupBoxSim.TabStop = false;
            this.groupBoxSim.Text = "SIM карта";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 268);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "Запрос номера";
            // 
            // textBoxMyPhone
            // 
            this.textBoxMyPhone.Location = new System.Drawing.Point(113, 265);
            this.textBoxMyPhone.MaxLength = 15;
            this.textBoxMyPhone.Name = "textBoxMyPhone";
            this.textBoxMyPhone.Size = new System.Drawing.Size(96, 20);
            this.textBoxMyPhone.TabIndex = 14;
            // 
            // groupBoxApn
            // 
            this.groupBoxApn.Controls.Add(this.labelGsmSim1Phone);
            this.groupBoxApn.Controls.Add(this.labelGsmSim1Pass);
            this.groupBoxApn.Controls.Add(this.textBoxPass);
            this.groupBoxApn.Controls.Add(this.labelGsmSim1User);
            this.groupBoxApn.Controls.Add(this.labelGsmSim1Apn);
            this.groupBoxApn.Controls.Add(this.textBoxUser);
            this.groupBoxApn.Controls.Add(this.textBoxApn);
            this.groupBoxApn.Controls.Add(this.textBoxPhone);
            this.groupBoxApn.Location = new System.Drawing.Point(6, 98);
            this.groupBoxApn.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxApn.Name = "groupBoxApn";
            this.groupBoxApn.Padding = new System.Windows.Forms.Padding(2);
            this.groupBoxApn.Size = new System.Drawing.Size(376, 128);
            this.groupBoxApn.TabIndex = 12;
            this.groupBoxApn.TabStop = false;
            this.groupBoxApn.Text = "APN";
            // 
            // labelGsmSim1Phone
            // 
            this.labelGsmSim1Phone.AutoSize = true;
            this.labelGsmSim1Phone.Location = new System.Drawing.Point(8, 22);
            this.labelGsmSim1Phone.Name = "labelGsmSim1Phone";
            this.labelGsmSim1Phone.Size = new System.Drawing.Size(52, 13);
            this.labelGsmSim1Phone.TabIndex = 2;
            this.labelGsmSim1Phone.Text = "Телефон";
            // 
            // labelGsmSim1Pass
            // 
            this.labelGsmSim1Pass.AutoSize = true;
            this.labelGsmSim1Pass.Location = new System.Drawing.Point(8, 100);
            this.labelGsmSim1Pass.Name = "labelGsmSim1Pass";
            this.labelGsmSim1Pass.Size = new System.Drawing.Size(45, 13);
            this.labelGsmSim1Pass.TabIndex = 8;
            this.labelGsmSim1Pass.Text = "Пароль";
            // 
            // textBoxPass
            // 
            this.textBoxPass.Location = new System.Drawing.Point(106, 98);
            this.textBoxPass.MaxLength = 15;
            this.textBoxPass.Name = "textBoxPass";
            this.textBoxPass.Size = new System.Drawing.Size(96, 20);
            this.textBoxPass.TabIndex = 9;
            // 
            // labelGsmSim1User
            // 
            this.labelGsmSim1User.AutoSize = true;
            this.labelGsmSim1User.Location = new System.Drawing.Point(8, 74);
            this.labelGsmSim1User.Name = "labelGsmSim1User";
            this.labelGsmSim1User.Size = new System.Drawing.Size(80, 13);
            this.labelGsmSim1User.TabIndex = 6;
            this.labelGsmSim1User.Text = "Пользователь";
            // 
            // labelGsmSim1Apn
            // 
            this.labelGsmSim1Apn.AutoSize = true;
            this.labelGsmSim1Apn.Location = new System.Drawing.Point(8, 48);
            this.labelGsmSim1Apn.Name = "labelGsmSim1Apn";
            this.labelGsmSim1Apn.Size = new System.Drawing.Size(29, 13);
            this.labelGsmSim1Apn.TabIndex = 4;
            this.labelGsmSim1Apn.Text = "APN";
            // 
            // textBoxUser
            // 
            this.textBoxUser.Location = new System.Drawing.Point(106, 72);
            this.textBoxUser.MaxLength = 15;
            this.textBoxUser.Name = "textBoxUser";
            this.textBoxUser.Size = new System.Drawing.Size(96, 20);
            this.textBoxUser.TabIndex = 7;
            // 
            // textBoxApn
            // 
            this.textBoxApn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxApn.Location = new System.Drawing.Point(106, 46);
            this.textBoxApn.MaxLength = 63;
            this.textBoxApn.Name = "textBoxApn";
            this.textBoxApn.Size = new System.Drawing.Size(266, 20);
            this.textBoxApn.TabIndex = 5;
            // 
            // textBoxPhone
            // 
            this.textBoxPhone.Location = new System.Drawing.Point(106, 20);
            this.textBoxPhone.MaxLength = 15;
            this.textBoxPhone.Name = "textBoxPhone";
            this.textBoxPhone.Size = new System.Drawing.Size(96, 20);
            this.textBoxPhone.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 242);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Запрос баланса";
            // 
            // textBoxBalance
            // 
            this.textBoxBalance.Location = new System.Drawing.Point(113, 239);
            this.textBoxBalance.MaxLength = 15;
            this.textBoxBalance.Name = "textBoxBalance";
            this.textBoxBalance.Size = new System.Drawing.Size(96, 20);
            this.textBoxBalance.TabIndex = 11;
            // 
            // comboBoxOperator
            // 
            this.comboBoxOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOperator.FormattingEnabled = true;
            this.comboBoxOperator.Items.AddRange(new object[] {
            "Другой",
            "МТС",
            "Билайн",
            "Мегафон",
            "Теле 2",
            "Йота"});
            this.comboBoxOperator.Location = new System.Drawing.Point(112, 17);
            this.comboBoxOperator.Name = "comboBoxOperator";
            this.comboBoxOperator.Size = new System.Drawing.Size(96, 21);
            this.comboBoxOperator.TabIndex = 1;
            this.comboBoxOperator.SelectedIndexChanged += new System.EventHandler(this.comboBoxOperator_SelectedIndexChanged);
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
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.maskedTextBoxPLMN);
            this.groupBox1.Controls.Add(this.labelPLMN);
            this.groupBox1.Controls.Add(this.radioButtonNetworkManual);
            this.groupBox1.Controls.Add(this.radioButtonNetworkAuto);
            this.groupBox1.Location = new System.Drawing.Point(6, 43);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(375, 50);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Выбор сети";
            // 
            // radioButtonNetworkAuto
            // 
            this.radioButtonNetworkAuto.AutoSize = true;
            this.radioButtonNetworkAuto.Checked = true;
            this.radioButtonNetworkAuto.Location = new System.Drawing.Point(12, 19);
            this.radioButtonNetworkAuto.Name = "radioButtonNetworkAuto";
            this.radioButtonNetworkAuto.Size = new System.Drawing.Size(109, 17);
            this.radioButtonNetworkAuto.TabIndex = 0;
            this.radioButtonNetworkAuto.TabStop = true;
            this.radioButtonNetworkAuto.Text = "Автоматический";
            this.radioButtonNetworkAuto.UseVisualStyleBackColor = true;
            // 
            // radioButtonNetworkManual
            // 
            this.radioButtonNetworkManual.AutoSize = true;
            this.radioButtonNetworkManual.Location = new System.Drawing.Point(127, 19);
            this.radioButtonNetworkManual.Name = "radioButtonNetworkManual";
            this.radioButtonNetworkManual.Size = new System.Drawing.Size(60, 17);
            this.radioButtonNetworkManual.TabIndex = 1;
            this.radioButtonNetworkManual.Text = "Ручной";
            this.radioButtonNetworkManual.UseVisualStyleBackColor = true;
            this.radioButtonNetworkManual.CheckedChanged += new System.EventHandler(this.radioButtonNetworkManual_CheckedChanged);
            // 
            // labelPLMN
            // 
            this.labelPLMN.AutoSize = true;
            this.labelPLMN.Location = new System.Drawing.Point(209, 23);
            this.labelPLMN.Name = "labelPLMN";
            this.labelPLMN.Size = new System.Drawing.Size(37, 13);
            this.labelPLMN.TabIndex = 2;
            this.labelPLMN.Text = "PLMN";
            this.labelPLMN.Visible = false;
            // 
            // maskedTextBoxPLMN
            // 
            this.maskedTextBoxPLMN.Location = new System.Drawing.Point(252, 20);
            this.maskedTextBoxPLMN.Mask = "00000";
            this.maskedTextBoxPLMN.Name = "maskedTextBoxPLMN";
            this.maskedTextBoxPLMN.Size = new System.Drawing.Size(37, 20);
            this.maskedTextBoxPLMN.TabIndex = 3;
            this.maskedTextBoxPLMN.Visible = false;
            // 
            // UserControlKtGsm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonRssi);
            this.Controls.Add(this.labelRssi);
            this.Controls.Add(this.groupBoxSim);
            this.Name = "UserControlKtGsm";
            this.Size = new System.Drawing.Size(393, 360);
            this.groupBoxSim.ResumeLayout(false);
            this.groupBoxSim.PerformLayout();
            this.groupBoxApn.ResumeLayout(false);
            this.groupBoxApn.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button buttonRssi;
        private System.Windows.Forms.Label labelRssi;
        private System.Windows.Forms.GroupBox groupBoxSim;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxBalance;
        private System.Windows.Forms.TextBox textBoxPass;
        private System.Windows.Forms.TextBox textBoxUser;
        private System.Windows.Forms.TextBox textBoxApn;
        private System.Windows.Forms.TextBox textBoxPhone;
        private System.Windows.Forms.ComboBox comboBoxOperator;
        private System.Windows.Forms.Label labelGsmSim1Operator;
        private System.Windows.Forms.Label labelGsmSim1Pass;
        private System.Windows.Forms.Label labelGsmSim1User;
        private System.Windows.Forms.Label labelGsmSim1Apn;
        private System.Windows.Forms.Label labelGsmSim1Phone;
        private System.Windows.Forms.GroupBox groupBoxApn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxMyPhone;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelPLMN;
        private System.Windows.Forms.RadioButton radioButtonNetworkManual;
        private System.Windows.Forms.RadioButton radioButtonNetworkAuto;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxPLMN;
    }
}
