/*
 * Edits the general settings of a device in a WinForms panel and moves them between the screen,
 * the device and an XML settings file. Read and Write go through Device.GetParameter and
 * SetParameter, one single-byte parameter per setting, identified by a group (common or system)
 * and a number. GetXml and SetXml store the same settings under a section named by strXml. Clear
 * and Defaults reset the controls. Two CheckedChanged handlers keep the time zone list and the SMS
 * options in step with their check boxes, and these handlers also fire when code sets those check
 * boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IproDevice;
using System.Xml;
using System.Xml.XPath;

namespace Multiconfig
{
    public class UserControlIp2Common : UserControl, InterfaceModule
    {
        private System.Windows.Forms.CheckBox checkBoxPwr;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBoxArming;
        private System.Windows.Forms.CheckBox checkBoxSoundArm;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown numericUpDownDelayArm;
        private System.Windows.Forms.CheckBox checkBoxArm;
        private System.Windows.Forms.GroupBox groupBoxTime;
        private System.Windows.Forms.GroupBox groupBoxTimezone;
        private System.Windows.Forms.CheckBox checkBoxGsmTimezone;
        /// <summary>
        /// Index i stands for a UTC offset of 12 - i whole hours: index 0 is +12, index 12 is UTC,
        /// index 24 is -12. Read, Write, GetXml, SetXml and the GSM handler all convert with this
        /// rule.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxTimezone;
        private System.Windows.Forms.ComboBox comboBoxLedBrightness;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBoxInfo;
        private System.Windows.Forms.CheckBox checkBoxNotifySMS;
        private System.Windows.Forms.CheckBox checkBoxNotifyPush;
        private System.Windows.Forms.GroupBox groupBoxAlarm;
        private System.Windows.Forms.CheckBox checkBoxAlarmCall;
        private System.Windows.Forms.CheckBox checkBoxAlarmPush;
        private System.Windows.Forms.GroupBox groupBoxPower;
        private System.Windows.Forms.CheckBox checkBoxAlarmSMS;
        private System.Windows.Forms.GroupBox groupBoxSMS;
        /// <summary>
        /// radioButtonSMSalways and radioButtonSMSnoPush share groupBoxSMS. Only noPush is stored
        /// on the device and in XML; always is its opposite.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonSMSalways;
        private System.Windows.Forms.RadioButton radioButtonSMSnoPush;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Like numericUpDownDelayArm, limited to 0..250 by the designer, so the value always fits
        /// in one byte when written.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownDelayPowerArm;

        public string strWrite { get { return "Передача общих параметров устройства"; } }

        public string strRead { get { return "Считывание общих параметров устройства"; } }

        /// <summary>
        /// Section name written by GetXml and looked up by SetXml, so the two must match.
        /// </summary>
        private string strXml { get { return "Common"; } }

        private System.ComponentModel.IContainer components = null;

        public UserControlIp2Common()
        {
            InitializeComponent();

            this.Dock = DockStyle.Top;

            // tooltip для кнопки
            ToolTip tt = new ToolTip
            {
                AutoPopDelay = 5000,
                InitialDelay = 1000,
                ReshowDelay = 500,
                ShowAlways = true
            };
            // The tooltip is not added to components, so it is disposed when the control itself is
            // disposed.
            this.Disposed += delegate { tt.Dispose(); };

            tt.SetToolTip(this.checkBoxSoundArm, "Использовать Сирену для сигнала постановки/снятия с охраны");
        }

        /// <summary>
        /// Unchecking checkBoxGsmTimezone fires its handler, which only re-enables the list. The
        /// following line then sets the zone to UTC.
        /// </summary>
        public void Clear()
        {
            checkBoxGsmTimezone.Checked = false;
            // This also runs at the start of Read, so any setting the device does not return keeps
            // these values.
            comboBoxTimezone.SelectedIndex = 12; // соответствует UTC+0
            numericUpDownDelayArm.Value = new decimal(0);
            numericUpDownDelayPowerArm.Value = new decimal(0);
            checkBoxArm.Checked = false;
            checkBoxPwr.Checked = false;
            checkBoxSoundArm.Checked = false;
            comboBoxLedBrightness.SelectedIndex = 0;

            checkBoxAlarmPush.Checked = false;
            checkBoxAlarmSMS.Checked = false;
            checkBoxAlarmCall.Checked = false;
            radioButtonSMSnoPush.Checked = true;

            checkBoxNotifyPush.Checked = false;
            checkBoxNotifySMS.Checked = false;
        }

        /// <summary>
        /// Checking checkBoxGsmTimezone below fires its handler. The handler replaces the UTC zone
        /// chosen by Clear with this computer's offset and locks the list. LED index 2 is the third
        /// brightness level.
        /// </summary>
        public void Defaults()
        {
            Clear();
            
            checkBoxArm.Checked = true;
            checkBoxPwr.Checked = true;
            checkBoxSoundArm.Checked = true;
            comboBoxLedBrightness.SelectedIndex = 2;
            checkBoxGsmTimezone.Checked = true;

            checkBoxAlarmPush.Checked = true;
            checkBoxAlarmSMS.Checked = true;
            checkBoxAlarmCall.Checked = true;

            checkBoxNotifyPush.Checked = true;
            checkBoxNotifySMS.Checked = true;
        }

        public void SetBoardRevision(string rev)
        {
            // у IP2 только одна ревизия, поэтому метод и не нужен
        }

        /// <summary>
        /// Clears first, then reads each parameter. A null reply leaves that setting at its cleared
        /// value. A byte outside a control's range makes the assignment throw, for example a delay
        /// above 250 or an LED index above 3. Any exception stops the remaining reads, keeps the
        /// values already loaded, shows a message and returns false.
        /// </summary>
        public bool Read(Device dev)
        {
            Byte[] res;
            bool good = true;
            
            Clear();

            try
            {
                // время ожидания снятия, сек
                if ((res = dev.GetParameter(Device.ParameterGroup.common, 0x00, 0x00, 0)) != null)
                    numericUpDownDelayArm.Value = res[0];
                
                // время задержки постановки при включении питания, сек
                if ((res = dev.GetParameter(Device.ParameterGroup.common, 0x00, 0x00, 27)) != null)
                    numericUpDownDelayPowerArm.Value = res[0];
                
                // отправлять СМС о постановке/снятии
                if ((res = dev.GetParameter(Device.ParameterGroup.common, 0x00, 0x00, 1)) != null)
                    checkBoxArm.Checked = (res[0] != 0);

                // отправлять СМС о включении/выключении питания
                if ((res = dev.GetParameter(Device.ParameterGroup.common, 0x00, 0x00, 2)) != null)
                    checkBoxPwr.Checked = ((res[0] & 1) == 1);

                // сигнал постановки/снятия через реле или сирену
                if ((res = dev.GetParameter(Device.ParameterGroup.common, 0x00, 0x00, 4)) != null)
                    checkBoxSoundArm.Checked = (res[0] == 1);

                // часовой пояс используется от провайдера
                if ((res = dev.GetParameter(Device.ParameterGroup.system, 0x00, 0x00, 15)) != null)
                    checkBoxGsmTimezone.Checked = (res[0] == 1);

                // часовой пояс - значение
                if ((res = dev.GetParameter(Device.ParameterGroup.system, 0x00, 0x00, 14)) != null)
                {
                    // The byte is taken as signed, and the raw value is four times the hour
                    // offset. Example: 0x0C = 12 gives 3 hours, so index 12 - 3 = 9 (+3). 0xF4
                    // gives -12, then -3 hours, so index 15. Integer division truncates toward
                    // zero, so 22 gives 5 (index 7).
                    Byte[] arr = new Byte[] { res[0] };
                    sbyte[] sArr = Array.ConvertAll(arr, b => unchecked((sbyte)b));
                    comboBoxTimezone.SelectedIndex = 12 - sArr[0] / 4;
                }

                // яркость светодиода
                if ((res = dev.GetParameter(Device.ParameterGroup.system, 0x00, 0x00, 17)) != null)
                    comboBoxLedBrightness.SelectedIndex = res[0];

                // отправлять СМС-уведомление о тревоге через интернет
                if ((res = dev.GetParameter(IproDevice.Device.ParameterGroup.common, 0x00, 0x00, 21)) != null)
                    checkBoxAlarmPush.Checked = ((res[0] & 1) == 1);

                // отправлять СМС-уведомление о тревоге напрямую
                if ((res = dev.GetParameter(IproDevice.Device.ParameterGroup.common, 0x00, 0x00, 22)) != null)
                    checkBoxAlarmSMS.Checked = ((res[0] & 1) == 1);

                // посылать СМС только при неработающем push-сервисе
                if ((res = dev.GetParameter(IproDevice.Device.ParameterGroup.common, 0x00, 0x00, 23)) != null)
                    if ((res[0] & 1) == 1)
                        radioButtonSMSnoPush.Checked = true;
                    else
                        radioButtonSMSalways.Checked = true;

                // совершать звонок о тревоге 
                if ((res = dev.GetParameter(IproDevice.Device.ParameterGroup.common, 0x00, 0x00, 24)) != null)
                    checkBoxAlarmCall.Checked = ((res[0] & 1) == 1);

                // отправлять уведомления PUSH
                if ((res = dev.GetParameter(IproDevice.Device.ParameterGroup.common, 0x00, 0x00, 25)) != null)
                    checkBoxNotifyPush.Checked = ((res[0] & 1) == 1);
                
                // отправлять уведомления SMS
                if ((res = dev.GetParameter(IproDevice.Device.ParameterGroup.common, 0x00, 0x00, 26)) != null)
                    checkBoxNotifySMS.Checked = ((res[0] & 1) == 1);

            }
            catch (Exception e)
            {
                // The message shows only the exception text, and the method returns false instead
                // of rethrowing.
                MessageBox.Show("Чтение закончилось неудачно\r\n" + e.Message);
                good = false;
            }

            return good;
        }

        /// <summary>
        /// Sends every setting in a fixed order, one byte per parameter. An exception stops the
        /// rest, but parameters already sent stay changed on the device. Flags are written as 0x1F
        /// or 0. Read tests bit 0 of each flag, except parameter 1, where it accepts any nonzero
        /// value. The sound flag is written and read as exactly 1.
        /// </summary>
        public bool Write(Device dev)
        {
            bool good = true;
            List<Byte> bList;

            try
            {
                // время ожидания снятия, сек
                bList = new List<byte>() { (Byte)numericUpDownDelayArm.Value };
                dev.SetParameter(Device.ParameterGroup.common, 0x00, 0x00, 0, bList.ToArray());

                // время задержки постановки при включении питания, сек
                bList = new List<byte>() { (Byte)numericUpDownDelayPowerArm.Value };
                dev.SetParameter(Device.ParameterGroup.common, 0x00, 0x00, 27, bList.ToArray());

                // время ожидания постановки, сек
                bList = new List<byte>() { (Byte)numericUpDownDelayArm.Value };
                // Parameter 20 gets the same value as parameter 0. Read never loads 20, so it
                // always follows the single delay field.
                dev.SetParameter(Device.ParameterGroup.common, 0x00, 0x00, 20, bList.ToArray());

                // отправлять СМС о постановке/снятии
                bList = new List<byte>() { (Byte)(checkBoxArm.Checked ? 0x1F : 0x00) };
                dev.SetParameter(Device.ParameterGroup.common, 0x00, 0x00, 1, bList.ToArray());

                // отправлять СМС о включении/выключении питания
                bList = new List<byte>() { (Byte)(checkBoxPwr.Checked ? 0x1F : 0x00) };
                dev.SetParameter(Device.ParameterGroup.common, 0x00, 0x00, 2, bList.ToArray());

                // сигнал постановки/снятия через реле или сирену
                bList = new List<byte>() { (Byte)(checkBoxSoundArm.Checked ? 1 : 0) };
                dev.SetParameter(Device.ParameterGroup.common, 0x00, 0x00, 4, bList.ToArray());

                // часовой пояс используется от провайдера
                bList = new List<byte> { (Byte)(checkBoxGsmTimezone.Checked ? 1 : 0) };
                dev.SetParameter(Device.ParameterGroup.system, 0x00, 0x00, 15, bList.ToArray());

                // часовой пояс - значение
                sbyte[] sArr = new sbyte[] { (sbyte)((12 - comboBoxTimezone.SelectedIndex) * 4) };
                Byte[] bArr = Array.ConvertAll(sArr, b => unchecked((Byte)b));
                bList = new List<byte>() { bArr[0] };
                dev.SetParameter(Device.ParameterGroup.system, 0x00, 0x00, 14, bList.ToArray());

                // яркость светодиода
                bList = new List<byte>() { (Byte)comboBoxLedBrightness.SelectedIndex };
                dev.SetParameter(Device.ParameterGroup.system, 0x00, 0x00, 17, bList.ToArray());

                // отправлять СМС-уведомление о тревоге через интернет
                bList = new List<byte>() { (Byte)(checkBoxAlarmPush.Checked ? 0x1F : 0x00) };
                dev.SetParameter(Device.ParameterGroup.common, 0x00, 0x00, 21, bList.ToArray());

                // отправлять СМС-уведомление о тревоге напрямую
                bList = new List<byte>() { (Byte)(checkBoxAlarmSMS.Checked ? 0x1F : 0x00) };
                dev.SetParameter(Device.ParameterGroup.common, 0x00, 0x00, 22, bList.ToArray());

                // посылать СМС только при неработающем push сервисе
                bList = new List<byte>() { (Byte)(radioButtonSMSnoPush.Checked ? 0x1F : 0x00) };
                dev.SetParameter(Device.ParameterGroup.common, 0x00, 0x00, 23, bList.ToArray());

                // совершать звонок о тревоге 
                bList = new List<byte>() { (Byte)(checkBoxAlarmCall.Checked ? 0x1F : 0x00) };
                dev.SetParameter(Device.ParameterGroup.common, 0x00, 0x00, 24, bList.ToArray());

                // отправлять уведомления PUSH
                bList = new List<byte>() { (Byte)(checkBoxNotifyPush.Checked ? 0x1F : 0x00) };
                dev.SetParameter(Device.ParameterGroup.common, 0x00, 0x00, 25, bList.ToArray());

                // отправлять уведомления SMS
                bList = new List<byte>() { (Byte)(checkBoxNotifySMS.Checked ? 0x1F : 0x00) };
                dev.SetParameter(Device.ParameterGroup.common, 0x00, 0x00, 26, bList.ToArray());

            }
            catch (Exception err)
            {
                MessageBox.Show("Запись закончилась неудачно\r\n" + err.Message);
                good = false;
            }

            return good;
        }

        /// <summary>
        /// Writes one section element, with its name attribute set to strXml, holding one param per
        /// setting. Numbers are written as text and flags as "1" or "0". The time zone is stored as
        /// hours (12 - index), not as the device's raw value: index 9 is stored as "3".
        /// </summary>
        public void GetXml(XmlTextWriter writer)
        {
            writer.WriteStartElement("section");
            writer.WriteAttributeString("name", null, strXml);

            xml.WriteParam(writer, "param", "delayArm", numericUpDownDelayArm.Value.ToString());
            xml.WriteParam(writer, "param", "delayPowerArm", numericUpDownDelayPowerArm.Value.ToString());
            xml.WriteParam(writer, "param", "smsArm", (checkBoxArm.Checked) ? "1" : "0");
            xml.WriteParam(writer, "param", "smsPower", (checkBoxPwr.Checked) ? "1" : "0");
            xml.WriteParam(writer, "param", "sound", (checkBoxSoundArm.Checked) ? "1" : "0");

            xml.WriteParam(writer, "param", "alarmPush", (checkBoxAlarmPush.Checked) ? "1" : "0");
            xml.WriteParam(writer, "param", "alarmSMS", (checkBoxAlarmSMS.Checked) ? "1" : "0");
            xml.WriteParam(writer, "param", "alarmSMSnoPush", (radioButtonSMSnoPush.Checked) ? "1" : "0");
            xml.WriteParam(writer, "param", "alarmCall", (checkBoxAlarmCall.Checked) ? "1" : "0");

            xml.WriteParam(writer, "param", "notifyPush", (checkBoxNotifyPush.Checked) ? "1" : "0");
            xml.WriteParam(writer, "param", "notifySMS", (checkBoxNotifySMS.Checked) ? "1" : "0");

            xml.WriteParam(writer, "param", "timezoneUseGsm", (checkBoxGsmTimezone.Checked) ? "1" : "0");
            xml.WriteParam(writer, "param", "timezoneValue", (12 - comboBoxTimezone.SelectedIndex).ToString());
            xml.WriteParam(writer, "param", "ledBrightness", comboBoxLedBrightness.SelectedIndex.ToString());
            
            writer.WriteEndElement();
        }

        /// <summary>
        /// Selects the child section whose name attribute equals strXml. int.Parse throws on a
        /// non-numeric value, and nothing here catches it, so the caller receives the exception.
        /// Any flag text other than "0" counts as checked, except "sound", which must be exactly
        /// "1". Since checkBoxGsmTimezone is set before the zone, the value from the file replaces
        /// the one the handler picks.
        /// </summary>
        public void SetXml(XmlNode sectionNode)
        {
            sectionNode = sectionNode.SelectSingleNode("section[@name=\"" + strXml + "\"]");

            numericUpDownDelayArm.Value = int.Parse(xml.ReadParam(sectionNode, "delayArm"));
            numericUpDownDelayPowerArm.Value = int.Parse(xml.ReadParam(sectionNode, "delayPowerArm"));
            checkBoxArm.Checked = (xml.ReadParam(sectionNode, "smsArm") != "0");
            checkBoxPwr.Checked = (xml.ReadParam(sectionNode, "smsPower") != "0");
            checkBoxSoundArm.Checked = ((xml.ReadParam(sectionNode, "sound") == "1" ? 1 : 0) != 0);

            checkBoxAlarmPush.Checked = (xml.ReadParam(sectionNode, "alarmPush") != "0");
            checkBoxAlarmSMS.Checked = (xml.ReadParam(sectionNode, "alarmSMS") != "0");
            radioButtonSMSnoPush.Checked = (xml.ReadParam(sectionNode, "alarmSMSnoPush") != "0");
            checkBoxAlarmCall.Checked = (xml.ReadParam(sectionNode, "alarmCall") != "0");

            checkBoxNotifyPush.Checked = (xml.ReadParam(sectionNode, "notifyPush") != "0");
            checkBoxNotifySMS.Checked = (xml.ReadParam(sectionNode, "notifySMS") != "0");

            checkBoxGsmTimezone.Checked = (xml.ReadParam(sectionNode, "timezoneUseGsm") != "0");
            // Reverses GetXml: "3" gives index 9. A value outside -12..12 gives an index outside
            // the list and throws.
            comboBoxTimezone.SelectedIndex = 12 - int.Parse(xml.ReadParam(sectionNode, "timezoneValue"));
            comboBoxLedBrightness.SelectedIndex = int.Parse(xml.ReadParam(sectionNode, "ledBrightness"));
        }

        /// <summary>
        /// This panel has no outputs to share with other modules, so it returns null and SetOutputs
        /// ignores its argument.
        /// </summary>
        public List<ClassOutputs> GetOutputs()
        {
            return null;
        }

        public void SetOutputs(ClassOutputs[] outputs)
        {
        }

        #region Обработчики событий

        /// <summary>
        /// Also fires when Clear, Defaults, Read or SetXml set the check box. Checking it locks the
        /// list. Unchecking unlocks it but leaves the selected zone as it is.
        /// </summary>
        private void checkBoxGsmTimezone_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxGsmTimezone.Checked)
            {
                // Uses this computer's current offset as a placeholder for the zone the GSM
                // network will give. Whole hours only: +5:30 becomes 5, index 7. An offset above
                // +12 (+13, +14) shows as +12, the first item.
                comboBoxTimezone.SelectedIndex = Math.Max(0, 12 - (int)(TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now).TotalMinutes / 60));
                comboBoxTimezone.Enabled = false;
            }
            else
            {
                comboBoxTimezone.Enabled = true;
            }
        }

        /// <summary>
        /// The SMS mode choices can be changed only while SMS alarm notification is on.
        /// </summary>
        private void checkBoxSMS_CheckedChanged(object sender, EventArgs e)
        {
            groupBoxSMS.Enabled = checkBoxAlarmSMS.Checked;
        }

        //Очистка памяти
        protected override void Dispose( bool disposing )
        {
            // components stays null unless designer code creates it. The base call disposes the
            // child controls.
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #endregion

        /// <summary>
        /// Builds the layout and wires both CheckedChanged handlers. The Checked values set here
        /// are only initial; Clear, Defaults, Read and SetXml replace them. The time zone list and
        /// the LED list (index 0..3) are indexed exactly as Read and Write expect. Reordering their
        /// items would change what is stored on the device.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxPwr = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBoxInfo = new System.Windows.Forms.GroupBox();
            this.checkBoxNotifySMS = new System.Windows.Forms.CheckBox();
            this.checkBoxNotifyPush = new System.Windows.Forms.CheckBox();
            this.groupBoxAlarm = new System.Windows.Forms.GroupBox();
            this.checkBoxAlarmSMS = new System.Windows.Forms.CheckBox();
            this.groupBoxSMS = new System.Windows.Forms.GroupBox();
            this.radioButtonSMSalways = new System.Windows.Forms.RadioButton();
            this.radioButtonSMSnoPush = new System.Windows.Forms.RadioButton();
            this.checkBoxAlarmCall = new System.Windows.Forms.CheckBox();
            this.checkBoxAlarmPush = new System.Windows.Forms.CheckBox();
            this.groupBoxArming = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.numericUpDownDelayArm = new System.Windows.Forms.NumericUpDown();
            this.checkBoxArm = new System.Windows.Forms.CheckBox();
            this.checkBoxSoundArm = new System.Windows.Forms.CheckBox();
            this.groupBoxTime = new System.Windows.Forms.GroupBox();
            this.groupBoxTimezone = new System.Windows.Forms.GroupBox();
            this.comboBoxTimezone = new System.Windows.Forms.ComboBox();
            this.checkBoxGsmTimezone = new System.Windows.Forms.CheckBox();
            this.comboBoxLedBrightness = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxPower = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDownDelayPowerArm = new System.Windows.Forms.NumericUpDown();
            this.groupBox3.SuspendLayout();
            this.groupBoxInfo.SuspendLayout();
            this.groupBoxAlarm.SuspendLayout();
            this.groupBoxSMS.SuspendLayout();
            this.groupBoxArming.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelayArm)).BeginInit();
            this.groupBoxTime.SuspendLayout();
            this.groupBoxTimezone.SuspendLayout();
            this.groupBoxPower.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelayPowerArm)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxPwr
            // 
            this.checkBoxPwr.AutoSize = true;
            this.checkBoxPwr.Checked = true;
            this.checkBoxPwr.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPwr.Location = new System.Drawing.Point(8, 19);
            this.checkBoxPwr.Name = "checkBoxPwr";
            this.checkBoxPwr.Size = new System.Drawing.Size(211, 17);
            this.checkBoxPwr.TabIndex = 28;
            this.checkBoxPwr.Text = "Уведомлять об отключении питания";
            this.checkBoxPwr.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.groupBoxInfo);
            this.groupBox3.Controls.Add(this.groupBoxAlarm);
            this.groupBox3.Location = new System.Drawing.Point(3, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(638, 145);
            this.groupBox3.TabIndex = 31;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Уведомления";
            // 
            // groupBoxInfo
            // 
            this.groupBoxInfo.Controls.Add(this.checkBoxNotifySMS);
            this.groupBoxInfo.Controls.Add(this.checkBoxNotifyPush);
            this.groupBoxInfo.Location = new System.Drawing.Point(292, 19);
            this.groupBoxInfo.Name = "groupBoxInfo";
            this.groupBoxInfo.Size = new System.Drawing.Size(340, 120);
            this.groupBoxInfo.TabIndex = 34;
            this.groupBoxInfo.TabStop = false;
            this.groupBoxInfo.Text = "Информационные события";
            // 
            // checkBoxNotifySMS
            // 
            this.checkBoxNotifySMS.AutoSize = true;
            this.checkBoxNotifySMS.Checked = true;
            this.checkBoxNotifySMS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxNotifySMS.Location = new System.Drawing.Point(97, 19);
            this.checkBoxNotifySMS.Name = "checkBoxNotifySMS";
            this.checkBoxNotifySMS.Size = new System.Drawing.Size(49, 17);
            this.checkBoxNotifySMS.TabIndex = 3;
            this.checkBoxNotifySMS.Text = "SMS";
            this.checkBoxNotifySMS.UseVisualStyleBackColor = true;
            // 
            // checkBoxNotifyPush
            // 
            this.checkBoxNotifyPush.AutoSize = true;
            this.checkBoxNotifyPush.Checked = true;
            this.checkBoxNotifyPush.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxNotifyPush.Location = new System.Drawing.Point(6, 19);
            this.checkBoxNotifyPush.Name = "checkBoxNotifyPush";
            this.checkBoxNotifyPush.Size = new System.Drawing.Size(56, 17);
            this.checkBoxNotifyPush.TabIndex = 2;
            this.checkBoxNotifyPush.Text = "PUSH";
            this.checkBoxNotifyPush.UseVisualStyleBackColor = true;
            // 
            // groupBoxAlarm
            // 
            this.groupBoxAlarm.Controls.Add(this.checkBoxAlarmSMS);
            this.groupBoxAlarm.Controls.Add(this.groupBoxSMS);
            this.groupBoxAlarm.Controls.Add(this.checkBoxAlarmCall);
            this.groupBoxAlarm.Controls.Add(this.checkBoxAlarmPush);
            this.groupBoxAlarm.Location = new System.Drawing.Point(6, 19);
            this.groupBoxAlarm.Name = "groupBoxAlarm";
            this.groupBoxAlarm.Size = new System.Drawing.Size(282, 120);
            this.groupBoxAlarm.TabIndex = 33;
            this.groupBoxAlarm.TabStop = false;
            this.groupBoxAlarm.Text = "Тревожные события";
            // 
            // checkBoxAlarmSMS
            // 
            this.checkBoxAlarmSMS.AutoSize = true;
            this.checkBoxAlarmSMS.Checked = true;
            this.checkBoxAlarmSMS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAlarmSMS.Location = new System.Drawing.Point(96, 19);
            this.checkBoxAlarmSMS.Name = "checkBoxAlarmSMS";
            this.checkBoxAlarmSMS.Size = new System.Drawing.Size(49, 17);
            this.checkBoxAlarmSMS.TabIndex = 5;
            this.checkBoxAlarmSMS.Text = "SMS";
            this.checkBoxAlarmSMS.UseVisualStyleBackColor = true;
            this.checkBoxAlarmSMS.CheckedChanged += new System.EventHandler(this.checkBoxSMS_CheckedChanged);
            // 
            // groupBoxSMS
            // 
            this.groupBoxSMS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxSMS.Controls.Add(this.radioButtonSMSalways);
            this.groupBoxSMS.Controls.Add(this.radioButtonSMSnoPush);
            this.groupBoxSMS.Location = new System.Drawing.Point(3, 42);
            this.groupBoxSMS.Name = "groupBoxSMS";
            this.groupBoxSMS.Size = new System.Drawing.Size(274, 72);
            this.groupBoxSMS.TabIndex = 4;
            this.groupBoxSMS.TabStop = false;
            this.groupBoxSMS.Text = "SMS";
            // 
            // radioButtonSMSalways
            // 
            this.radioButtonSMSalways.AutoSize = true;
            this.radioButtonSMSalways.Checked = true;
            this.radioButtonSMSalways.Location = new System.Drawing.Point(6, 19);
            this.radioButtonSMSalways.Name = "radioButtonSMSalways";
            this.radioButtonSMSalways.Size = new System.Drawing.Size(61, 17);
            this.radioButtonSMSalways.TabIndex = 4;
            this.radioButtonSMSalways.TabStop = true;
            this.radioButtonSMSalways.Text = "Всегда";
            this.radioButtonSMSalways.UseVisualStyleBackColor = true;
            // 
            // radioButtonSMSnoPush
            // 
            this.radioButtonSMSnoPush.AutoSize = true;
            this.radioButtonSMSnoPush.Location = new System.Drawing.Point(6, 42);
            this.radioButtonSMSnoPush.Name = "radioButtonSMSnoPush";
            this.radioButtonSMSnoPush.Size = new System.Drawing.Size(226, 17);
            this.radioButtonSMSnoPush.TabIndex = 4;
            this.radioButtonSMSnoPush.Text = "Только при потере связи с интернетом";
            this.radioButtonSMSnoPush.UseVisualStyleBackColor = true;
            // 
            // checkBoxAlarmCall
            // 
            this.checkBoxAlarmCall.AutoSize = true;
            this.checkBoxAlarmCall.Checked = true;
            this.checkBoxAlarmCall.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAlarmCall.Location = new System.Drawing.Point(189, 19);
            this.checkBoxAlarmCall.Name = "checkBoxAlarmCall";
            this.checkBoxAlarmCall.Size = new System.Drawing.Size(65, 17);
            this.checkBoxAlarmCall.TabIndex = 2;
            this.checkBoxAlarmCall.Text = "Дозвон";
            this.checkBoxAlarmCall.UseVisualStyleBackColor = true;
            // 
            // checkBoxAlarmPush
            // 
            this.checkBoxAlarmPush.AutoSize = true;
            this.checkBoxAlarmPush.Checked = true;
            this.checkBoxAlarmPush.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAlarmPush.Location = new System.Drawing.Point(3, 19);
            this.checkBoxAlarmPush.Name = "checkBoxAlarmPush";
            this.checkBoxAlarmPush.Size = new System.Drawing.Size(56, 17);
            this.checkBoxAlarmPush.TabIndex = 0;
            this.checkBoxAlarmPush.Text = "PUSH";
            this.checkBoxAlarmPush.UseVisualStyleBackColor = true;
            // 
            // groupBoxArming
            // 
            this.groupBoxArming.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxArming.Controls.Add(this.label4);
            this.groupBoxArming.Controls.Add(this.numericUpDownDelayPowerArm);
            this.groupBoxArming.Controls.Add(this.label7);
            this.groupBoxArming.Controls.Add(this.numericUpDownDelayArm);
            this.groupBoxArming.Controls.Add(this.checkBoxArm);
            this.groupBoxArming.Controls.Add(this.checkBoxSoundArm);
            this.groupBoxArming.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groupBoxArming.Location = new System.Drawing.Point(3, 201);
            this.groupBoxArming.Name = "groupBoxArming";
            this.groupBoxArming.Size = new System.Drawing.Size(638, 108);
            this.groupBoxArming.TabIndex = 35;
            this.groupBoxArming.TabStop = false;
            this.groupBoxArming.Text = "Постановка / Снятие";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 69);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(198, 13);
            this.label7.TabIndex = 30;
            this.label7.Text = "Задержка на постановку/снятие, сек";
            // 
            // numericUpDownDelayArm
            // 
            this.numericUpDownDelayArm.Location = new System.Drawing.Point(219, 67);
            this.numericUpDownDelayArm.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.numericUpDownDelayArm.Name = "numericUpDownDelayArm";
            this.numericUpDownDelayArm.Size = new System.Drawing.Size(52, 20);
            this.numericUpDownDelayArm.TabIndex = 31;
            // 
            // checkBoxArm
            // 
            this.checkBoxArm.AutoSize = true;
            this.checkBoxArm.Location = new System.Drawing.Point(9, 42);
            this.checkBoxArm.Name = "checkBoxArm";
            this.checkBoxArm.Size = new System.Drawing.Size(279, 17);
            this.checkBoxArm.TabIndex = 37;
            this.checkBoxArm.Text = "Отправлять уведомления при постановке/снятии";
            this.checkBoxArm.UseVisualStyleBackColor = true;
            // 
            // checkBoxSoundArm
            // 
            this.checkBoxSoundArm.AutoSize = true;
            this.checkBoxSoundArm.Location = new System.Drawing.Point(9, 19);
            this.checkBoxSoundArm.Name = "checkBoxSoundArm";
            this.checkBoxSoundArm.Size = new System.Drawing.Size(302, 17);
            this.checkBoxSoundArm.TabIndex = 29;
            this.checkBoxSoundArm.Text = "Cигнал сирены при постановке/снятии через RELAY1";
            this.checkBoxSoundArm.UseVisualStyleBackColor = true;
            // 
            // groupBoxTime
            // 
            this.groupBoxTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxTime.Controls.Add(this.groupBoxTimezone);
            this.groupBoxTime.Location = new System.Drawing.Point(3, 314);
            this.groupBoxTime.Name = "groupBoxTime";
            this.groupBoxTime.Size = new System.Drawing.Size(638, 78);
            this.groupBoxTime.TabIndex = 38;
            this.groupBoxTime.TabStop = false;
            this.groupBoxTime.Text = "Время";
            // 
            // groupBoxTimezone
            // 
            this.groupBoxTimezone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxTimezone.Controls.Add(this.comboBoxTimezone);
            this.groupBoxTimezone.Controls.Add(this.checkBoxGsmTimezone);
            this.groupBoxTimezone.Location = new System.Drawing.Point(9, 20);
            this.groupBoxTimezone.Name = "groupBoxTimezone";
            this.groupBoxTimezone.Size = new System.Drawing.Size(623, 52);
            this.groupBoxTimezone.TabIndex = 35;
            this.groupBoxTimezone.TabStop = false;
            this.groupBoxTimezone.Text = "Часовой пояс";
            // 
            // comboBoxTimezone
            // 
            this.comboBoxTimezone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.comboBoxTimezone.Location = new System.Drawing.Point(210, 17);
            this.comboBoxTimezone.Name = "comboBoxTimezone";
            this.comboBoxTimezone.Size = new System.Drawing.Size(407, 21);
            this.comboBoxTimezone.TabIndex = 38;
            // 
            // checkBoxGsmTimezone
            // 
            this.checkBoxGsmTimezone.AutoSize = true;
            this.checkBoxGsmTimezone.Location = new System.Drawing.Point(6, 19);
            this.checkBoxGsmTimezone.Name = "checkBoxGsmTimezone";
            this.checkBoxGsmTimezone.Size = new System.Drawing.Size(193, 17);
            this.checkBoxGsmTimezone.TabIndex = 0;
            this.checkBoxGsmTimezone.Text = "Использовать данные GSM сети";
            this.checkBoxGsmTimezone.UseVisualStyleBackColor = true;
            this.checkBoxGsmTimezone.CheckedChanged += new System.EventHandler(this.checkBoxGsmTimezone_CheckedChanged);
            // 
            // comboBoxLedBrightness
            // 
            this.comboBoxLedBrightness.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLedBrightness.FormattingEnabled = true;
            this.comboBoxLedBrightness.Items.AddRange(new object[] {
            "1 - минимальная",
            "2 - ниже средней",
            "3 - средняя",
            "4 - максимальная"});
            this.comboBoxLedBrightness.Location = new System.Drawing.Point(127, 402);
            this.comboBoxLedBrightness.Name = "comboBoxLedBrightness";
            this.comboBoxLedBrightness.Size = new System.Drawing.Size(124, 21);
            this.comboBoxLedBrightness.TabIndex = 40;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 405);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 13);
            this.label1.TabIndex = 39;
            this.label1.Text = "Яркость светодиода";
            // 
            // groupBoxPower
            // 
            this.groupBoxPower.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxPower.Controls.Add(this.checkBoxPwr);
            this.groupBoxPower.Location = new System.Drawing.Point(4, 151);
            this.groupBoxPower.Name = "groupBoxPower";
            this.groupBoxPower.Size = new System.Drawing.Size(637, 45);
            this.groupBoxPower.TabIndex = 41;
            this.groupBoxPower.TabStop = false;
            this.groupBoxPower.Text = "Питание";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(289, 69);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(267, 13);
            this.label4.TabIndex = 41;
            this.label4.Text = "Задержка постановки при включении питания, сек";
            // 
            // numericUpDownDelayPowerArm
            // 
            this.numericUpDownDelayPowerArm.Location = new System.Drawing.Point(562, 68);
            this.numericUpDownDelayPowerArm.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.numericUpDownDelayPowerArm.Name = "numericUpDownDelayPowerArm";
            this.numericUpDownDelayPowerArm.Size = new System.Drawing.Size(52, 20);
            this.numericUpDownDelayPowerArm.TabIndex = 42;
            // 
            // UserControlIp2Common
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxPower);
            this.Controls.Add(this.comboBoxLedBrightness);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBoxTime);
            this.Controls.Add(this.groupBoxArming);
            this.Controls.Add(this.groupBox3);
            this.Name = "UserControlIp2Common";
            this.Size = new System.Drawing.Size(644, 439);
            this.groupBox3.ResumeLayout(false);
            this.groupBoxInfo.ResumeLayout(false);
            this.groupBoxInfo.PerformLayout();
            this.groupBoxAlarm.ResumeLayout(false);
            this.groupBoxAlarm.PerformLayout();
            this.groupBoxSMS.ResumeLayout(false);
            this.groupBoxSMS.PerformLayout();
            this.groupBoxArming.ResumeLayout(false);
            this.groupBoxArming.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelayArm)).EndInit();
            this.groupBoxTime.ResumeLayout(false);
            this.groupBoxTimezone.ResumeLayout(false);
            this.groupBoxTimezone.PerformLayout();
            this.groupBoxPower.ResumeLayout(false);
            this.groupBoxPower.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelayPowerArm)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
