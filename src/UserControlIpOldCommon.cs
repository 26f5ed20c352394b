/*
 * Edits six common arming and notification settings and moves them between the form, the device
 * and XML. Read clears the controls and then pulls each setting with GetParameter in the Common
 * group. Write pushes the controls back with SetParameter at the same indexes, and GetXml and
 * SetXml keep the same six values in a section named Common. Defaults starts from the zero state
 * of Clear, then turns on all four check boxes and leaves both delays at zero. Device errors in
 * Read or Write are caught, shown in a message box and turned into a false result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace Multiconfig
{
	public class UserControlIpOldCommon : UserControl, InterfaceModule
	{
		#region Свойства
		public string strWrite
		{
            get { return "Передача общих параметров устройства"; }
		}
		public string strRead
		{
            get { return "Считывание общих параметров устройства"; }
		}
        private string strXml
        {
            get { return "Common"; }
        }
		#endregion Свойства
		    
		public UserControlIpOldCommon()
		{
			InitializeComponent();
			// The tooltip is not added to components, so it is released when the control is.
			var MyTip = new System.Windows.Forms.ToolTip();
			this.Disposed += delegate { MyTip.Dispose(); };
			// The popup timings are in milliseconds: a tip appears after one second and hides
			// after five.
			MyTip.AutoPopDelay = 5000;
			MyTip.InitialDelay = 1000;
			MyTip.ReshowDelay = 500;
			MyTip.ShowAlways = true;
			MyTip.SetToolTip(this.checkBoxSound, "Использовать Сирену для сигнала постановки/снятия с охраны");
			MyTip.SetToolTip(this.checkBoxNotifyPwr, "При пропадании/появлении внешнего питания будут отправляться СМС");
			MyTip.SetToolTip(this.checkBoxNotifyArm, "При постановке на охрану будут отправляться СМС");
			MyTip.SetToolTip(this.checkBoxNotifyDisarm, "При снятии с охраны будут отправляться СМС");
		}
		
		/// <summary>
		/// Puts every control in its off state; Read relies on this so a setting whose query
		/// returns null shows zero or unchecked.
		/// </summary>
		public void Clear()
		{
			numericUpDownDelayArm.Value = 0;
			numericUpDownDelayDisarm.Value = 0;
			checkBoxNotifyArm.Checked = false;
			checkBoxNotifyDisarm.Checked = false;
			checkBoxNotifyPwr.Checked = false;
			checkBoxSound.Checked = false;
		}
		
		public void Defaults()
		{
			Clear();
			checkBoxSound.Checked = true;
			checkBoxNotifyPwr.Checked = true;
			checkBoxNotifyArm.Checked = true;
			checkBoxNotifyDisarm.Checked = true;
		}
		
		public void SetBoardRevision(string rev)
		{}
		
        /// <summary>
        /// The power flag counts any nonzero byte as on, while the sound and SMS flags need exactly
        /// 1, so a stored 2 shows power on but those three off.
        /// </summary>
        public bool Read(IproDevice.Device dev)
        {
            byte[] response;
            bool res = true;
			// Each setting is the single byte at offset 0 of its reply; index 3 of the group is
			// skipped both here and in Write, so keep the two lists of indexes in step.
			Clear();
            try
            {
                //задержка постановки на охрану
                if ((response = dev.GetParameter(IproDevice.Device.ParameterGroup.Common, 0, 0, 0)) != null)
					numericUpDownDelayArm.Value = response[0];
                //задержка снятия с охраны
                if ((response = dev.GetParameter(IproDevice.Device.ParameterGroup.Common, 0, 0, 1)) != null)
					numericUpDownDelayDisarm.Value = response[0];
                //контроль внешнего питания
                if ((response = dev.GetParameter(IproDevice.Device.ParameterGroup.Common, 0, 0, 2)) != null)
                	checkBoxNotifyPwr.Checked = (response[0] != 0) ? true : false;
                //использовать сирену для сигнала
                if ((response = dev.GetParameter(IproDevice.Device.ParameterGroup.Common, 0, 0, 4)) != null)
                    checkBoxSound.Checked = (response[0] == 1) ? true : false;
                //отправлять СМС при постановке
                if ((response = dev.GetParameter(IproDevice.Device.ParameterGroup.Common, 0, 0, 5)) != null)
                    checkBoxNotifyArm.Checked = (response[0] == 1) ? true : false;
                //отправлять СМС при снятии
                if ((response = dev.GetParameter(IproDevice.Device.ParameterGroup.Common, 0, 0, 6)) != null)
                    checkBoxNotifyDisarm.Checked = (response[0] == 1) ? true : false;
            }
            catch (Exception ex)
            {
                // A delay byte above 250 makes the NumericUpDown setter throw, which lands here
                // and skips the remaining queries, keeping the values already set.
                MessageBox.Show("Чтение закончилось неудачно\r\n" + ex.Message);
                res = false;
            }
			return res;
		}
		
        /// <summary>
        /// Sends the settings one at a time in index order; an exception stops the sequence, so
        /// settings sent before it stay sent and later ones are not sent at all.
        /// </summary>
        public bool Write(IproDevice.Device dev)
        {
        	List<byte> param = new List<byte>();
        	bool res = true;
            try
            {
            	// The designer caps both delay controls at 250, so casting their decimal value to
            	// byte cannot overflow; 250 goes out as the single byte 250.
            	param = new List<byte>() { (byte)numericUpDownDelayArm.Value };
                dev.SetParameter(IproDevice.Device.ParameterGroup.Common, 0, 0, 0, param.ToArray());
                param = new List<byte>() { (byte)numericUpDownDelayDisarm.Value };
                dev.SetParameter(IproDevice.Device.ParameterGroup.Common, 0, 0, 1, param.ToArray());
                param = new List<byte>() { (byte)(checkBoxNotifyPwr.Checked ? 1 : 0) };
                dev.SetParameter(IproDevice.Device.ParameterGroup.Common, 0, 0, 2, param.ToArray());
                param = new List<byte>() { (byte)(checkBoxSound.Checked ? 1 : 0) };
                dev.SetParameter(IproDevice.Device.ParameterGroup.Common, 0, 0, 4, param.ToArray());
                param = new List<byte>() { (byte)(checkBoxNotifyArm.Checked ? 1 : 0) };
                dev.SetParameter(IproDevice.Device.ParameterGroup.Common, 0, 0, 5, param.ToArray());
                param = new List<byte>() { (byte)(checkBoxNotifyDisarm.Checked ? 1 : 0) };
                dev.SetParameter(IproDevice.Device.ParameterGroup.Common, 0, 0, 6, param.ToArray());
            }
            catch (Exception ex)
            {
                MessageBox.Show("Запись закончилась неудачно\r\n" + ex.Message);
                res = false;
            }
            return res;
        }
		#region Работа с файлами
		/// <summary>
		/// Writes one section element named Common holding six named params; delays are written as
		/// decimal text, so 15 becomes 15, and flags as 1 or 0.
		/// </summary>
		public void GetXml(XmlTextWriter writer)
		{
            writer.WriteStartElement("section");
            writer.WriteAttributeString("name", strXml);
            xml.WriteParam(writer, "param", "delayArm", numericUpDownDelayArm.Value.ToString());
            xml.WriteParam(writer, "param", "delayDisarm", numericUpDownDelayDisarm.Value.ToString());
            xml.WriteParam(writer, "param", "smsArm", (checkBoxNotifyArm.Checked) ? "1" : "0");
            xml.WriteParam(writer, "param", "smsDisarm", (checkBoxNotifyDisarm.Checked) ? "1" : "0");
            xml.WriteParam(writer, "param", "smsPower", (checkBoxNotifyPwr.Checked) ? "1" : "0");
            xml.WriteParam(writer, "param", "sound", (checkBoxSound.Checked) ? "1" : "0");
            writer.WriteEndElement();
		}
		
		public void SetXml(XmlNode sectionNode)
		{
            // Narrows the given node to its child section whose name attribute is Common, matching
            // what GetXml writes.
            sectionNode = sectionNode.SelectSingleNode("section[@name=\"" + strXml + "\"]");
            // int.Parse throws on non-numeric delay text, and a value above 250 makes the
            // NumericUpDown setter throw; neither is caught here.
            numericUpDownDelayArm.Value = int.Parse(xml.ReadParam(sectionNode, "delayArm"));
            numericUpDownDelayDisarm.Value = int.Parse(xml.ReadParam(sectionNode, "delayDisarm"));
            // A flag counts as set only when its text is exactly 1; any other text clears it.
            checkBoxNotifyArm.Checked = (xml.ReadParam(sectionNode, "smsArm") == "1" ? true : false);
            checkBoxNotifyDisarm.Checked = (xml.ReadParam(sectionNode, "smsDisarm") == "1" ? true : false);
            checkBoxNotifyPwr.Checked = (xml.ReadParam(sectionNode, "smsPower") == "1" ? true : false);
            checkBoxSound.Checked = (xml.ReadParam(sectionNode, "sound") == "1" ? true : false);
		}
		#endregion Работа с файлами
        /// <summary>
        /// Adds no outputs and gives callers null rather than an empty list.
        /// </summary>
        public List<ClassOutputs> GetOutputs()
        {
			return null;
        }
        public void SetOutputs(ClassOutputs[] outputs)
        {
        }
        
        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the layout and caps both delay controls at 250, the bound that Write relies on
        /// when it casts to byte.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxArming = new System.Windows.Forms.GroupBox();
            this.checkBoxSound = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.numericUpDownDelayDisarm = new System.Windows.Forms.NumericUpDown();
            this.checkBoxNotifyDisarm = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.numericUpDownDelayArm = new System.Windows.Forms.NumericUpDown();
            this.checkBoxNotifyArm = new System.Windows.Forms.CheckBox();
            this.checkBoxNotifyPwr = new System.Windows.Forms.CheckBox();
            this.groupBoxArming.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelayDisarm)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelayArm)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxArming
            // 
            this.groupBoxArming.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxArming.Controls.Add(this.checkBoxSound);
            this.groupBoxArming.Controls.Add(this.groupBox2);
            this.groupBoxArming.Controls.Add(this.groupBox1);
            this.groupBoxArming.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groupBoxArming.Location = new System.Drawing.Point(13, 16);
            this.groupBoxArming.Name = "groupBoxArming";
            this.groupBoxArming.Size = new System.Drawing.Size(467, 135);
            this.groupBoxArming.TabIndex = 2;
            this.groupBoxArming.TabStop = false;
            this.groupBoxArming.Text = "Постановка / Снятие";
            // 
            // checkBoxSound
            // 
            this.checkBoxSound.AutoSize = true;
            this.checkBoxSound.Location = new System.Drawing.Point(9, 19);
            this.checkBoxSound.Name = "checkBoxSound";
            this.checkBoxSound.Size = new System.Drawing.Size(235, 17);
            this.checkBoxSound.TabIndex = 29;
            this.checkBoxSound.Text = "Звуковой сигнал при постановке/снятии";
            this.checkBoxSound.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.numericUpDownDelayDisarm);
            this.groupBox2.Controls.Add(this.checkBoxNotifyDisarm);
            this.groupBox2.Location = new System.Drawing.Point(246, 42);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(215, 85);
            this.groupBox2.TabIndex = 24;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Снятие";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 18);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(58, 13);
            this.label8.TabIndex = 2;
            this.label8.Text = "Задержка";
            // 
            // numericUpDownDelayDisarm
            // 
            this.numericUpDownDelayDisarm.Location = new System.Drawing.Point(70, 16);
            this.numericUpDownDelayDisarm.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.numericUpDownDelayDisarm.Name = "numericUpDownDelayDisarm";
            this.numericUpDownDelayDisarm.Size = new System.Drawing.Size(52, 20);
            this.numericUpDownDelayDisarm.TabIndex = 2;
            // 
            // checkBoxNotifyDisarm
            // 
            this.checkBoxNotifyDisarm.AutoSize = true;
            this.checkBoxNotifyDisarm.Location = new System.Drawing.Point(9, 51);
            this.checkBoxNotifyDisarm.Name = "checkBoxNotifyDisarm";
            this.checkBoxNotifyDisarm.Size = new System.Drawing.Size(112, 17);
            this.checkBoxNotifyDisarm.TabIndex = 23;
            this.checkBoxNotifyDisarm.Text = "Отправлять SMS";
            this.checkBoxNotifyDisarm.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.numericUpDownDelayArm);
            this.groupBox1.Controls.Add(this.checkBoxNotifyArm);
            this.groupBox1.Location = new System.Drawing.Point(9, 42);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(231, 85);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Постановка";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 18);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(58, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Задержка";
            // 
            // numericUpDownDelayArm
            // 
            this.numericUpDownDelayArm.Location = new System.Drawing.Point(70, 16);
            this.numericUpDownDelayArm.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.numericUpDownDelayArm.Name = "numericUpDownDelayArm";
            this.numericUpDownDelayArm.Size = new System.Drawing.Size(52, 20);
            this.numericUpDownDelayArm.TabIndex = 2;
            // 
            // checkBoxNotifyArm
            // 
            this.checkBoxNotifyArm.AutoSize = true;
            this.checkBoxNotifyArm.Location = new System.Drawing.Point(9, 51);
            this.checkBoxNotifyArm.Name = "checkBoxNotifyArm";
            this.checkBoxNotifyArm.Size = new System.Drawing.Size(112, 17);
            this.checkBoxNotifyArm.TabIndex = 23;
            this.checkBoxNotifyArm.Text = "Отправлять SMS";
            this.checkBoxNotifyArm.UseVisualStyleBackColor = true;
            // 
            // checkBoxNotifyPwr
            // 
            this.checkBoxNotifyPwr.AutoSize = true;
            this.checkBoxNotifyPwr.Location = new System.Drawing.Point(22, 157);
            this.checkBoxNotifyPwr.Name = "checkBoxNotifyPwr";
            this.checkBoxNotifyPwr.Size = new System.Drawing.Size(118, 17);
            this.checkBoxNotifyPwr.TabIndex = 29;
            this.checkBoxNotifyPwr.Text = "Контроль питания";
            this.checkBoxNotifyPwr.UseVisualStyleBackColor = true;
            // 
            // UserControlIpOldCommon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBoxNotifyPwr);
            this.Controls.Add(this.groupBoxArming);
            this.Name = "UserControlIpOldCommon";
            this.Size = new System.Drawing.Size(495, 192);
            this.groupBoxArming.ResumeLayout(false);
            this.groupBoxArming.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelayDisarm)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelayArm)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private System.Windows.Forms.GroupBox groupBoxArming;
        private System.Windows.Forms.CheckBox checkBoxSound;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown numericUpDownDelayDisarm;
        private System.Windows.Forms.CheckBox checkBoxNotifyDisarm;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown numericUpDownDelayArm;
        private System.Windows.Forms.CheckBox checkBoxNotifyArm;
        private System.Windows.Forms.CheckBox checkBoxNotifyPwr;
        #endregion
	}
}
