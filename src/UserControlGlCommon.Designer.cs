using System.ComponentModel;
using System.Windows.Forms;

namespace Multiconfig
{
    partial class UserControlGlCommon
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
            this.checkBoxNotifyPwr = new System.Windows.Forms.CheckBox();
            this.groupBoxTime = new System.Windows.Forms.GroupBox();
            this.groupBoxTimezone = new System.Windows.Forms.GroupBox();
            this.comboBoxTimezone = new System.Windows.Forms.ComboBox();
            this.checkBoxUseGsmTimezone = new System.Windows.Forms.CheckBox();
            this.checkBoxSyncTime = new System.Windows.Forms.CheckBox();
            this.groupBoxTime.SuspendLayout();
            this.groupBoxTimezone.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxNotifyPwr
            // 
            this.checkBoxNotifyPwr.AutoSize = true;
            this.checkBoxNotifyPwr.Location = new System.Drawing.Point(20, 12);
            this.checkBoxNotifyPwr.Name = "checkBoxNotifyPwr";
            this.checkBoxNotifyPwr.Size = new System.Drawing.Size(184, 17);
            this.checkBoxNotifyPwr.TabIndex = 29;
            this.checkBoxNotifyPwr.Text = "Уведомлять о статусе питания";
            this.checkBoxNotifyPwr.UseVisualStyleBackColor = true;
            // 
            // groupBoxTime
            // 
            this.groupBoxTime.Controls.Add(this.groupBoxTimezone);
            this.groupBoxTime.Controls.Add(this.checkBoxSyncTime);
            this.groupBoxTime.Location = new System.Drawing.Point(8, 45);
            this.groupBoxTime.Name = "groupBoxTime";
            this.groupBoxTime.Size = new System.Drawing.Size(570, 103);
            this.groupBoxTime.TabIndex = 35;
            this.groupBoxTime.TabStop = false;
            this.groupBoxTime.Text = "Время";
            // 
            // groupBoxTimezone
            // 
            this.groupBoxTimezone.Controls.Add(this.comboBoxTimezone);
            this.groupBoxTimezone.Controls.Add(this.checkBoxUseGsmTimezone);
            this.groupBoxTimezone.Location = new System.Drawing.Point(6, 42);
            this.groupBoxTimezone.Name = "groupBoxTimezone";
            this.groupBoxTimezone.Size = new System.Drawing.Size(558, 52);
            this.groupBoxTimezone.TabIndex = 36;
            this.groupBoxTimezone.TabStop = false;
            this.groupBoxTimezone.Text = "Часовой пояс";
            // 
            // comboBoxTimezone
            // 
            this.comboBoxTimezone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTimezone.FormattingEnabled = true;
            this.comboBoxTimezone.Items.AddRange(new object[] {
            "+12 (Камчатка)",
            "+11 (Магадан)",
            "+10 (Владивосток)",
            "+9 (Якутск)",
            "+8 (Иркутск)",
            "+7 (Красноярск)",
            "+6 (Омск)",
            "+5 (Екатеринбург)",
            "+4 (Самара)",
            "+3 (Москва)",
            "+2 (Калининград)",
            "+1",
            "0 (UTC)",
            "-1",
            "-2",
            "-3",
            "-4",
            "-5",
            "-6",
            "-7",
            "-8",
            "-9",
            "-10",
            "-11",
            "-12"});
            this.comboBoxTimezone.Location = new System.Drawing.Point(220, 17);
            this.comboBoxTimezone.Name = "comboBoxTimezone";
            this.comboBoxTimezone.Size = new System.Drawing.Size(208, 21);
            this.comboBoxTimezone.TabIndex = 37;
            // 
            // checkBoxUseGsmTimezone
            // 
            this.checkBoxUseGsmTimezone.AutoSize = true;
            this.checkBoxUseGsmTimezone.Location = new System.Drawing.Point(6, 19);
            this.checkBoxUseGsmTimezone.Name = "checkBoxUseGsmTimezone";
            this.checkBoxUseGsmTimezone.Size = new System.Drawing.Size(167, 17);
            this.checkBoxUseGsmTimezone.TabIndex = 33;
            this.checkBoxUseGsmTimezone.Text = "Использовать данные GSM";
            this.checkBoxUseGsmTimezone.UseVisualStyleBackColor = true;
            this.checkBoxUseGsmTimezone.CheckedChanged += new System.EventHandler(this.checkBoxUseGsmTimezone_CheckedChanged);
            // 
            // checkBoxSyncTime
            // 
            this.checkBoxSyncTime.AutoSize = true;
            this.checkBoxSyncTime.Location = new System.Drawing.Point(12, 19);
            this.checkBoxSyncTime.Name = "checkBoxSyncTime";
            this.checkBoxSyncTime.Size = new System.Drawing.Size(314, 17);
            this.checkBoxSyncTime.TabIndex = 33;
            this.checkBoxSyncTime.Text = "Синхронизировать время на устройстве с компьютером";
            this.checkBoxSyncTime.UseVisualStyleBackColor = true;
            this.checkBoxSyncTime.CheckedChanged += new System.EventHandler(this.checkBoxSyncTime_CheckedChanged);
            // 
            // UserControlGlCommon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxTime);
            this.Controls.Add(this.checkBoxNotifyPwr);
            this.Name = "UserControlGlCommon";
            this.Size = new System.Drawing.Size(588, 159);
            this.groupBoxTime.ResumeLayout(false);
            this.groupBoxTime.PerformLayout();
            this.groupBoxTimezone.ResumeLayout(false);
            this.groupBoxTimezone.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox checkBoxNotifyPwr;
        private System.Windows.Forms.GroupBox groupBoxTime;
        private System.Windows.Forms.GroupBox groupBoxTimezone;
        private System.Windows.Forms.ComboBox comboBoxTimezone;
        private System.Windows.Forms.CheckBox checkBoxUseGsmTimezone;
        private System.Windows.Forms.CheckBox checkBoxSyncTime;
    }
}
