using System.ComponentModel;

namespace Multiconfig
{
	partial class UserControlKt4Pressure
	{
		/// <summary> 
		/// Требуется переменная конструктора.
		/// </summary>
		private IContainer components = null;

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
		/// Требуемый метод для поддержки конструктора — не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelPressure = new System.Windows.Forms.Panel();
			this.checkBoxBlockClimat = new System.Windows.Forms.CheckBox();
			this.comboBoxClimatId = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.numericUpDownPressureBottom = new System.Windows.Forms.NumericUpDown();
			this.comboBoxPressModel = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.numericUpDownPressureTop = new System.Windows.Forms.NumericUpDown();
			this.label7 = new System.Windows.Forms.Label();
			this.checkBoxPressureEn = new System.Windows.Forms.CheckBox();
			this.panelPressure.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPressureBottom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPressureTop)).BeginInit();
			this.SuspendLayout();
			// 
			// panelPressure
			// 
			this.panelPressure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.panelPressure.Controls.Add(this.checkBoxBlockClimat);
			this.panelPressure.Controls.Add(this.comboBoxClimatId);
			this.panelPressure.Controls.Add(this.label1);
			this.panelPressure.Controls.Add(this.label12);
			this.panelPressure.Controls.Add(this.numericUpDownPressureBottom);
			this.panelPressure.Controls.Add(this.comboBoxPressModel);
			this.panelPressure.Controls.Add(this.label6);
			this.panelPressure.Controls.Add(this.numericUpDownPressureTop);
			this.panelPressure.Controls.Add(this.label7);
			this.panelPressure.Location = new System.Drawing.Point(2, 37);
			this.panelPressure.Margin = new System.Windows.Forms.Padding(2);
			this.panelPressure.Name = "panelPressure";
			this.panelPressure.Size = new System.Drawing.Size(638, 95);
			this.panelPressure.TabIndex = 32;
			// 
			// checkBoxBlockClimat
			// 
			this.checkBoxBlockClimat.AutoSize = true;
			this.checkBoxBlockClimat.Location = new System.Drawing.Point(303, 35);
			this.checkBoxBlockClimat.Name = "checkBoxBlockClimat";
			this.checkBoxBlockClimat.Size = new System.Drawing.Size(199, 17);
			this.checkBoxBlockClimat.TabIndex = 37;
			this.checkBoxBlockClimat.Text = "Отключать отопление при ошибке";
			this.checkBoxBlockClimat.UseVisualStyleBackColor = true;
			// 
			// comboBoxClimatId
			// 
			this.comboBoxClimatId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxClimatId.FormattingEnabled = true;
			this.comboBoxClimatId.Location = new System.Drawing.Point(135, 33);
			this.comboBoxClimatId.Name = "comboBoxClimatId";
			this.comboBoxClimatId.Size = new System.Drawing.Size(124, 21);
			this.comboBoxClimatId.TabIndex = 36;
			this.comboBoxClimatId.SelectedIndexChanged += new System.EventHandler(this.comboBoxClimatId_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 36);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(126, 13);
			this.label1.TabIndex = 35;
			this.label1.Text = "Подключить к климату:";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(3, 6);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(49, 13);
			this.label12.TabIndex = 34;
			this.label12.Text = "Модель:";
			// 
			// numericUpDownPressureBottom
			// 
			this.numericUpDownPressureBottom.DecimalPlaces = 1;
			this.numericUpDownPressureBottom.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numericUpDownPressureBottom.Location = new System.Drawing.Point(112, 61);
			this.numericUpDownPressureBottom.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
			this.numericUpDownPressureBottom.Name = "numericUpDownPressureBottom";
			this.numericUpDownPressureBottom.Size = new System.Drawing.Size(53, 20);
			this.numericUpDownPressureBottom.TabIndex = 31;
			this.numericUpDownPressureBottom.ValueChanged += new System.EventHandler(this.numericUpDownPressureBottom_ValueChanged);
			// 
			// comboBoxPressModel
			// 
			this.comboBoxPressModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxPressModel.FormattingEnabled = true;
			this.comboBoxPressModel.Items.AddRange(new object[] {
            "HK3022 (0.5 MPa)",
            "HK1100 (1.2 MPa)"});
			this.comboBoxPressModel.Location = new System.Drawing.Point(58, 3);
			this.comboBoxPressModel.Name = "comboBoxPressModel";
			this.comboBoxPressModel.Size = new System.Drawing.Size(124, 21);
			this.comboBoxPressModel.TabIndex = 33;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(3, 64);
			this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(103, 13);
			this.label6.TabIndex = 28;
			this.label6.Text = "Нижний порог, бар";
			// 
			// numericUpDownPressureTop
			// 
			this.numericUpDownPressureTop.DecimalPlaces = 1;
			this.numericUpDownPressureTop.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numericUpDownPressureTop.Location = new System.Drawing.Point(291, 61);
			this.numericUpDownPressureTop.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
			this.numericUpDownPressureTop.Name = "numericUpDownPressureTop";
			this.numericUpDownPressureTop.Size = new System.Drawing.Size(53, 20);
			this.numericUpDownPressureTop.TabIndex = 30;
			this.numericUpDownPressureTop.ValueChanged += new System.EventHandler(this.numericUpDownPressureTop_ValueChanged);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(181, 64);
			this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(105, 13);
			this.label7.TabIndex = 29;
			this.label7.Text = "Верхний порог, бар";
			// 
			// checkBoxPressureEn
			// 
			this.checkBoxPressureEn.AutoSize = true;
			this.checkBoxPressureEn.Location = new System.Drawing.Point(3, 15);
			this.checkBoxPressureEn.Name = "checkBoxPressureEn";
			this.checkBoxPressureEn.Size = new System.Drawing.Size(99, 17);
			this.checkBoxPressureEn.TabIndex = 0;
			this.checkBoxPressureEn.Text = "Использовать";
			this.checkBoxPressureEn.UseVisualStyleBackColor = true;
			this.checkBoxPressureEn.CheckedChanged += new System.EventHandler(this.checkBoxPressureEn_CheckedChanged);
			// 
			// UserControlKt4Pressure
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelPressure);
			this.Controls.Add(this.checkBoxPressureEn);
			this.Name = "UserControlKt4Pressure";
			this.Size = new System.Drawing.Size(643, 154);
			this.panelPressure.ResumeLayout(false);
			this.panelPressure.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPressureBottom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPressureTop)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		private System.Windows.Forms.Panel panelPressure;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.NumericUpDown numericUpDownPressureBottom;
		private System.Windows.Forms.ComboBox comboBoxPressModel;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.NumericUpDown numericUpDownPressureTop;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.CheckBox checkBoxPressureEn;
		private System.Windows.Forms.ComboBox comboBoxClimatId;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox checkBoxBlockClimat;
	}
}
