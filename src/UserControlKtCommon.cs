/*
 * Edits a device's general settings (notification flags, beeper, timezone and LED brightness)
 * through Windows Forms controls, and moves them between those controls, a connected device and an
 * XML section. Read and Write tie each control to one parameter index in the General or Time group
 * and use a single byte of it. GetXml and SetXml map the same controls to named params inside a
 * section called "Common". The controls hold all the state, so Clear and Defaults set them, and
 * the two CheckedChanged handlers keep dependent controls in step; setting the GSM timezone flag
 * can therefore overwrite the timezone choice. The timezone is kept as 12 minus hours in the combo
 * index, as quarter hours on the device, and as whole hours in XML.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace Multiconfig
{
	/// <summary>
	/// One settings page implementing InterfaceModule; every exchange with the device or a file
	/// goes through the controls' state rather than fields of its own.
	/// </summary>
	public class UserControlKtCommon : System.Windows.Forms.UserControl, InterfaceModule
	{
		/// <summary>
		/// showZoomer decides whether the beeper box is shown, and with it whether Write sends
		/// General parameter 4.
		/// </summary>
		public UserControlKtCommon(bool showZoomer)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			this.Dock = DockStyle.Top;
			// Подсказки в нижней строке при наведении мыши на кнопки и поля действий
			System.Windows.Forms.ToolTip tt = new System.Windows.Forms.ToolTip();
			// Tying disposal to the control's Disposed event gives the ToolTip the same lifetime
			// as the page.
			this.Disposed += delegate { tt.Dispose(); };
			tt.AutoPopDelay = 5000;
			tt.InitialDelay = 1000;
			tt.ReshowDelay = 500;
			tt.ShowAlways = true;
			checkBoxBeeper.Visible = showZoomer;
		}

		#region component designer generated constants
		private System.Windows.Forms.GroupBox groupBoxTime;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboBoxLedBrightness;
		private System.Windows.Forms.GroupBox groupBoxTimezone;
		/// <summary>
		/// Item i stands for a UTC offset of 12 - i hours: index 0 is +12, index 12 is 0 (UTC),
		/// index 24 is -12.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBoxTimezone;
		private System.Windows.Forms.CheckBox checkBoxUseGsmTimezone;
		private System.Windows.Forms.GroupBox groupBoxPower;
		private System.Windows.Forms.CheckBox checkBoxPwr;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBoxInfo;
		private System.Windows.Forms.CheckBox checkBoxNotifySMS;
		private System.Windows.Forms.CheckBox checkBoxNotifyPush;
		private System.Windows.Forms.GroupBox groupBoxAlarm;
		private System.Windows.Forms.CheckBox checkBoxAlarmSMS;
		private System.Windows.Forms.GroupBox groupBoxSMS;
		private System.Windows.Forms.RadioButton radioButtonSMSalways;
		private System.Windows.Forms.RadioButton radioButtonSMSnoPush;
		private System.Windows.Forms.CheckBox checkBoxAlarmCall;
		private System.Windows.Forms.CheckBox checkBoxAlarmPush;
		private System.Windows.Forms.CheckBox checkBoxErr;
		private System.Windows.Forms.CheckBox checkBoxBeeper;
		#endregion

		#region program implemented constants
		public string strWrite { get { return "Передача общих параметров устройства"; } }
		public string strRead { get { return "Считывание общих параметров устройства"; } }
		private string strXml { get { return "Common"; } }
		/// <summary>
		/// Plain casts keep the bit pattern, so byte 244 becomes sbyte -12 and back; these
		/// converters carry negative quarter-hour offsets through the device's byte parameters.
		/// </summary>
		private static Converter<byte, sbyte> toSigned = new Converter<byte, sbyte>(delegate(Byte b) { return (sbyte)b; });
		private static Converter<sbyte, byte> toUnsigned = new Converter<sbyte, byte>(delegate(sbyte b) { return (Byte)b; });
		#endregion

		#region interface methods

		/// <summary>
		/// Puts every control into a fixed baseline before Read fills it, so any parameter the
		/// device does not return stays at this value. Unchecking the GSM flag fires its handler
		/// only if the flag was checked, and the handler then re-enables the timezone combo.
		/// </summary>
		public void Clear() // Очистка формы
		{
			comboBoxTimezone.SelectedIndex = 12; // +0
			checkBoxUseGsmTimezone.Checked = false;
			checkBoxPwr.Checked = false;
			checkBoxErr.Checked = false;
			comboBoxLedBrightness.SelectedIndex = 0;
			checkBoxAlarmPush.Checked = false;
			checkBoxAlarmSMS.Checked = false;
			checkBoxAlarmCall.Checked = false;
			radioButtonSMSnoPush.Checked = true;
			checkBoxNotifyPush.Checked = false;
			checkBoxNotifySMS.Checked = false;
			checkBoxBeeper.Checked = false;
		}
		/// <summary>
		/// Clear leaves the GSM flag unchecked, so checking it here always raises CheckedChanged,
		/// which replaces Clear's UTC index with the PC's own offset and locks the combo.
		/// </summary>
		public void Defaults()
		{
			Clear();
			checkBoxErr.Checked = true;
			checkBoxPwr.Checked = true;
			comboBoxLedBrightness.SelectedIndex = 2; // 3 - средняя
			checkBoxUseGsmTimezone.Checked = true;
			checkBoxAlarmPush.Checked = true;
			checkBoxAlarmSMS.Checked = true;
			checkBoxAlarmCall.Checked = true;
			checkBoxNotifyPush.Checked = true;
			checkBoxNotifySMS.Checked = true;
			checkBoxBeeper.Checked = true;
		}
		public void SetBoardRevision(string rev)
		{
		}
		public bool Read(IproDevice.Device dev) // Чтение конфигурации
		{
			byte[] val;
			bool ok = true;
			// Clearing first means a null reply for a parameter leaves that control at its Clear
			// value and not at a value from an earlier load.
			Clear();
			// A failure at any step skips the remaining parameters; controls already filled keep
			// their new values, and the message box reports the error before false is returned.
			try
			{ // zoomer
				if ((val = dev.GetParameter(IproDevice.Device.ParameterGroup.General, 0, 0, 4)) != null)
				{ // 0 - модем, 1 - пищалка
					checkBoxBeeper.Checked = (val[0] == 1);
				}
				if ((val = dev.GetParameter(IproDevice.Device.ParameterGroup.General, 0, 0, 2)) != null)
				{ // 0 - нет уведомления, 31 - уведомлять (информация о питании)
					checkBoxPwr.Checked = (val[0] != 0);
				}
				if ((val = dev.GetParameter(IproDevice.Device.ParameterGroup.General, 0, 0, 3)) != null)
				{ // 0 - нет уведомления, 31 - уведомлять (информация об ошибках)
					checkBoxErr.Checked = (val[0] != 0);
				}
				// This flag is read before the offset, as in SetXml: its CheckedChanged handler
				// shows the PC's own offset, and the device's offset then replaces it.
				if ((val = dev.GetParameter(IproDevice.Device.ParameterGroup.Time, 0, 0, 15)) != null)
				{ // 0 - время устанавливается вручную в часы (#5021), 1 - автоматическая синхронизация времени с таймсервером
					checkBoxUseGsmTimezone.Checked = (val[0] == 1);
				}
				if ((val = dev.GetParameter(IproDevice.Device.ParameterGroup.Time, 0, 0, 14)) != null)
				{ // часовой пояс (1 значение == 15 минут)
					sbyte[] sb = Array.ConvertAll(new byte[] { val[0] }, toSigned);
					// Quarter hours divide by 4 into whole hours and then map to the combo index.
					// For example, byte 244 becomes -12, then -3 hours, then index 15 ("-3"), and
					// byte 12 becomes index 9 ("+3 (Москва)"). Integer division truncates toward
					// zero, so a raw 2 (+30 min) gives index 12.
					comboBoxTimezone.SelectedIndex = 12 - sb[0] / 4;
				}
				if ((val = dev.GetParameter(IproDevice.Device.ParameterGroup.Time, 0, 0, 17)) != null)
				{ // яркость светодиода
					// The raw value is used directly as the index, so values 0 to 3 select the
					// four brightness items.
					comboBoxLedBrightness.SelectedIndex = val[0];
				}
				if ((val = dev.GetParameter(IproDevice.Device.ParameterGroup.General, 0, 0, 21)) != null)
				{ // бит1 отправки сообщений push-уведомлениях
					// Only bit 0 is tested, which matches Write's 31 (binary 11111) for on and 0
					// for off.
					checkBoxAlarmPush.Checked = ((val[0] & 1) == 1);
				}
				if ((val = dev.GetParameter(IproDevice.Device.ParameterGroup.General, 0, 0, 22)) != null)
				{ // бит1 отправки сообщений sms
					checkBoxAlarmSMS.Checked = ((val[0] & 1) == 1);
				}
				if ((val = dev.GetParameter(IproDevice.Device.ParameterGroup.General, 0, 0, 23)) != null)
				{ // если бит установлен, то sms сообщения отправлять только если нет push-уведомлений
					if ((val[0] & 1) == 1)
						radioButtonSMSnoPush.Checked = true;
					else
						radioButtonSMSalways.Checked = true;
				}
				if ((val = dev.GetParameter(IproDevice.Device.ParameterGroup.General, 0, 0, 24)) != null)
				{ // бит1 отправки сообщений через дозвон
					checkBoxAlarmCall.Checked = ((val[0] & 1) == 1);
				}
				if ((val = dev.GetParameter(IproDevice.Device.ParameterGroup.General, 0, 0, 25)) != null)
				{ // бит1 отправки неважных (служебных) сообщений push-уведомлениях
					checkBoxNotifyPush.Checked = ((val[0] & 1) == 1);
				}
				if ((val = dev.GetParameter(IproDevice.Device.ParameterGroup.General, 0, 0, 26)) != null)
				{ // бит1 отправки неважных (служебных) сообщений через SMS
					checkBoxNotifySMS.Checked = ((val[0] & 1) == 1);
				}
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Чтение закончилось неудачно"
					+ "\r\n" + ex.Message);
				ok = false;
			}
			return ok;
		}
		public bool Write(IproDevice.Device dev) // Запись конфигурации
		{
			List<byte> ListParam;
			bool ok = true;
			byte[] ba;
			// Parameters go out one call at a time in this order; if one throws, the ones already
			// sent stay written on the device and the rest are skipped.
			try
			{ // zoomer
				// The beeper parameter is sent only when the box is shown, so a hidden box leaves
				// the device's value untouched.
				if (checkBoxBeeper.Visible)
				{ // 0 - модем, 1 - пищалка
					ListParam = new List<byte>() { (byte)(checkBoxBeeper.Checked ? 1 : 0) };
					dev.SetParameter(IproDevice.Device.ParameterGroup.General, 0, 0, 4, ListParam.ToArray());
				}
				// 0 - нет уведомления, 31 - уведомлять (информация о питании)
				ListParam = new List<byte>() { (byte)(checkBoxPwr.Checked ? 31 : 0) };
				dev.SetParameter(IproDevice.Device.ParameterGroup.General, 0, 0, 2, ListParam.ToArray());
				// 0 - нет уведомления, 31 - уведомлять (информация об ошибках)
				ListParam = new List<byte>() { (byte)(checkBoxErr.Checked ? 31 : 0) };
				dev.SetParameter(IproDevice.Device.ParameterGroup.General, 0, 0, 3, ListParam.ToArray());
				// 0 - время устанавливается вручную в часы (#5021), 1 - автоматическая синхронизация времени с таймсервером
				ListParam = new List<byte>() { (byte)(checkBoxUseGsmTimezone.Checked ? 1 : 0) };
				dev.SetParameter(IproDevice.Device.ParameterGroup.Time, 0, 0, 15, ListParam.ToArray());
				// часовой пояс (1 значение == 15 минут)
				ba = Array.ConvertAll(new sbyte[] { (sbyte)((12 - comboBoxTimezone.SelectedIndex) * 4) }, toUnsigned);
				ListParam = new List<byte>() { ba[0] };
				dev.SetParameter(IproDevice.Device.ParameterGroup.Time, 0, 0, 14, ListParam.ToArray());
				// яркость светодиода
				ListParam = new List<byte>() { (byte)(comboBoxLedBrightness.SelectedIndex) };
				dev.SetParameter(IproDevice.Device.ParameterGroup.Time, 0, 0, 17, ListParam.ToArray());
				// бит1 отправки сообщений на push-уведомлениях
				ListParam = new List<byte>() { (byte)(checkBoxAlarmPush.Checked ? 31 : 0) };
				dev.SetParameter(IproDevice.Device.ParameterGroup.General, 0, 0, 21, ListParam.ToArray());
				// бит1 отправки сообщений через SMS
				ListParam = new List<byte>() { (byte)(checkBoxAlarmSMS.Checked ? 31 : 0) };
				dev.SetParameter(IproDevice.Device.ParameterGroup.General, 0, 0, 22, ListParam.ToArray());
				// если бит установлен, то sms сообщения отправлять только если нет push-уведомлений
				ListParam = new List<byte>() { (byte)(radioButtonSMSnoPush.Checked ? 31 : 0) };
				dev.SetParameter(IproDevice.Device.ParameterGroup.General, 0, 0, 23, ListParam.ToArray());
				// бит1 отправки сообщений через дозвон
				ListParam = new List<byte>() { (byte)(checkBoxAlarmCall.Checked ? 31 : 0) };
				dev.SetParameter(IproDevice.Device.ParameterGroup.General, 0, 0, 24, ListParam.ToArray());
				// бит1 отправки неважных (служебных) сообщений push-уведомлениях
				ListParam = new List<byte>() { (byte)(checkBoxNotifyPush.Checked ? 31 : 0) };
				dev.SetParameter(IproDevice.Device.ParameterGroup.General, 0, 0, 25, ListParam.ToArray());
				// бит1 отправки сообщений от неважных (служебных) сообщений через SMS
				ListParam = new List<byte>() { (byte)(checkBoxNotifySMS.Checked ? 31 : 0) };
				dev.SetParameter(IproDevice.Device.ParameterGroup.General, 0, 0, 26, ListParam.ToArray());
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Запись закончилась неудачно"
					+ "\r\n" + ex.Message);
				ok = false;
			}
			return ok;
		}
		public void GetXml(XmlTextWriter writer)
		{
			// Запись в XML-документ корневой раздел с атрибутом
			writer.WriteStartElement("section");
			// The name attribute "Common" is what SetXml searches for to find this section again.
			writer.WriteAttributeString("name", null, strXml);
			// общие параметры робота
			xml.WriteParam(writer, "param", "beeper", checkBoxBeeper.Checked ? "1" : "0");
			xml.WriteParam(writer, "param", "smsError", checkBoxErr.Checked ? "1" : "0");
			xml.WriteParam(writer, "param", "smsPower", checkBoxPwr.Checked ? "1" : "0");
			xml.WriteParam(writer, "param", "timezoneUseGsm", checkBoxUseGsmTimezone.Checked ? "1" : "0");
			// XML keeps whole hours instead of quarter hours: index 9 is saved as "3" and index 15
			// as "-3".
			xml.WriteParam(writer, "param", "timezoneValue", (12 - comboBoxTimezone.SelectedIndex).ToString());
			xml.WriteParam(writer, "param", "alarmPush", checkBoxAlarmPush.Checked ? "1" : "0");
			xml.WriteParam(writer, "param", "alarmSMS", checkBoxAlarmSMS.Checked ? "1" : "0");
			xml.WriteParam(writer, "param", "alarmSMSnoPush", radioButtonSMSnoPush.Checked ? "1" : "0");
			xml.WriteParam(writer, "param", "alarmCall", checkBoxAlarmCall.Checked ? "1" : "0");
			xml.WriteParam(writer, "param", "notifyPush", checkBoxNotifyPush.Checked ? "1" : "0");
			xml.WriteParam(writer, "param", "notifySMS", checkBoxNotifySMS.Checked ? "1" : "0");
			xml.WriteParam(writer, "param", "ledBrightness", comboBoxLedBrightness.SelectedIndex.ToString());
			// Запись в XML-документ закрывающего тега корневого раздела
			writer.WriteEndElement();
		}
		public void SetXml(XmlNode sectionNode)
		{
			// Выделение секции
			sectionNode = sectionNode.SelectSingleNode("section[@name=\"" + strXml + "\"]");
			// Any value other than "0" checks a box, so the "1" written by GetXml and any other
			// non-"0" text give the same result.
			checkBoxBeeper.Checked = (xml.ReadParam(sectionNode, "beeper") != "0");
			checkBoxPwr.Checked = (xml.ReadParam(sectionNode, "smsPower") != "0");
			checkBoxErr.Checked = (xml.ReadParam(sectionNode, "smsError") != "0");
			checkBoxAlarmPush.Checked = (xml.ReadParam(sectionNode, "alarmPush") != "0");
			checkBoxAlarmSMS.Checked = (xml.ReadParam(sectionNode, "alarmSMS") != "0");
			// As in Read, one button or the other is checked.
			radioButtonSMSnoPush.Checked = (xml.ReadParam(sectionNode, "alarmSMSnoPush") != "0");
			radioButtonSMSalways.Checked = !radioButtonSMSnoPush.Checked;
			checkBoxAlarmCall.Checked = (xml.ReadParam(sectionNode, "alarmCall") != "0");
			checkBoxNotifyPush.Checked = (xml.ReadParam(sectionNode, "notifyPush") != "0");
			checkBoxNotifySMS.Checked = (xml.ReadParam(sectionNode, "notifySMS") != "0");
			checkBoxUseGsmTimezone.Checked = (xml.ReadParam(sectionNode, "timezoneUseGsm") != "0");
			// This reverses GetXml: "3" gives index 9 and "-3" gives index 15. It runs after the
			// GSM flag is set, so the file's value replaces the PC offset the handler may have
			// just shown.
			comboBoxTimezone.SelectedIndex = 12 - int.Parse(xml.ReadParam(sectionNode, "timezoneValue"));
			comboBoxLedBrightness.SelectedIndex = int.Parse(xml.ReadParam(sectionNode, "ledBrightness"));
		}
		/// <summary>
		/// This page has no output table: GetOutputs returns null and SetOutputs ignores its
		/// argument.
		/// </summary>
		public List<ClassOutputs> GetOutputs() { return null; } // чтение таблицы действий выводов
		public void SetOutputs(ClassOutputs[] outputs) { ; } // запись таблицы действий выводов
		#endregion

		#region Event Handlers

		/// <summary>
		/// While the flag is checked, the combo shows the PC's current UTC offset and is locked;
		/// unchecking only unlocks it and keeps the value shown.
		/// </summary>
		private void checkBoxUseGsmTimezone_CheckedChanged(object sender, System.EventArgs e)
		{ // Вычисление и отображение часового пояса
			if (checkBoxUseGsmTimezone.Checked)
			{
				// Whole hours come from the PC offset, truncated toward zero. For example, +3:00
				// gives 180 / 60 = 3 and index 9, +5:30 gives 5 and index 7, and -5:00 gives index
				// 17. Math.Max stops an offset above +12 from giving a negative index.
				comboBoxTimezone.SelectedIndex = Math.Max(0, 12 - (int)(TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now).TotalMinutes / 60));
				comboBoxTimezone.Enabled = false;
			}
			else
			{
				comboBoxTimezone.Enabled = true;
			}
		}
		private void checkBoxAlarmSMS_CheckedChanged(object sender, System.EventArgs e)
		{ // Включение/выключение SMS
			// The radio group can be edited only while SMS alarms are on, but Write still sends
			// the radio choice as General parameter 23 either way.
			groupBoxSMS.Enabled = checkBoxAlarmSMS.Checked;
		}
		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
			this.groupBoxTime = new System.Windows.Forms.GroupBox();
			this.groupBoxTimezone = new System.Windows.Forms.GroupBox();
			this.comboBoxTimezone = new System.Windows.Forms.ComboBox();
			this.checkBoxUseGsmTimezone = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.comboBoxLedBrightness = new System.Windows.Forms.ComboBox();
			this.groupBoxPower = new System.Windows.Forms.GroupBox();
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
			this.checkBoxErr = new System.Windows.Forms.CheckBox();
			this.checkBoxBeeper = new System.Windows.Forms.CheckBox();
			this.groupBoxTime.SuspendLayout();
			this.groupBoxTimezone.SuspendLayout();
			this.groupBoxPower.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBoxInfo.SuspendLayout();
			this.groupBoxAlarm.SuspendLayout();
			this.groupBoxSMS.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxTime
			// 
			this.groupBoxTime.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxTime.Controls.Add(this.groupBoxTimezone);
			this.groupBoxTime.Location = new System.Drawing.Point(3, 233);
			this.groupBoxTime.Name = "groupBoxTime";
			this.groupBoxTime.Size = new System.Drawing.Size(570, 80);
			this.groupBoxTime.TabIndex = 33;
			this.groupBoxTime.TabStop = false;
			this.groupBoxTime.Text = "Время";
			// 
			// groupBoxTimezone
			// 
			this.groupBoxTimezone.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxTimezone.Controls.Add(this.comboBoxTimezone);
			this.groupBoxTimezone.Controls.Add(this.checkBoxUseGsmTimezone);
			this.groupBoxTimezone.Location = new System.Drawing.Point(6, 19);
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
			this.checkBoxUseGsmTimezone.Size = new System.Drawing.Size(193, 17);
			this.checkBoxUseGsmTimezone.TabIndex = 33;
			this.checkBoxUseGsmTimezone.Text = "Использовать данные GSM сети";
			this.checkBoxUseGsmTimezone.UseVisualStyleBackColor = true;
			this.checkBoxUseGsmTimezone.CheckedChanged += new System.EventHandler(this.checkBoxUseGsmTimezone_CheckedChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 325);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(112, 13);
			this.label1.TabIndex = 34;
			this.label1.Text = "Яркость светодиода";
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
			this.comboBoxLedBrightness.Location = new System.Drawing.Point(127, 322);
			this.comboBoxLedBrightness.Name = "comboBoxLedBrightness";
			this.comboBoxLedBrightness.Size = new System.Drawing.Size(124, 21);
			this.comboBoxLedBrightness.TabIndex = 35;
			// 
			// groupBoxPower
			// 
			this.groupBoxPower.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxPower.Controls.Add(this.checkBoxPwr);
			this.groupBoxPower.Location = new System.Drawing.Point(4, 182);
			this.groupBoxPower.Name = "groupBoxPower";
			this.groupBoxPower.Size = new System.Drawing.Size(569, 45);
			this.groupBoxPower.TabIndex = 43;
			this.groupBoxPower.TabStop = false;
			this.groupBoxPower.Text = "Питание";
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
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox3.Controls.Add(this.checkBoxBeeper);
			this.groupBox3.Controls.Add(this.groupBoxInfo);
			this.groupBox3.Controls.Add(this.groupBoxAlarm);
			this.groupBox3.Controls.Add(this.checkBoxErr);
			this.groupBox3.Location = new System.Drawing.Point(3, 3);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(570, 173);
			this.groupBox3.TabIndex = 42;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Уведомления";
			// 
			// groupBoxInfo
			// 
			this.groupBoxInfo.Controls.Add(this.checkBoxNotifySMS);
			this.groupBoxInfo.Controls.Add(this.checkBoxNotifyPush);
			this.groupBoxInfo.Location = new System.Drawing.Point(292, 19);
			this.groupBoxInfo.Name = "groupBoxInfo";
			this.groupBoxInfo.Size = new System.Drawing.Size(222, 120);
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
			this.checkBoxAlarmSMS.CheckedChanged += new System.EventHandler(this.checkBoxAlarmSMS_CheckedChanged);
			// 
			// groupBoxSMS
			// 
			this.groupBoxSMS.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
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
			// checkBoxErr
			// 
			this.checkBoxErr.AutoSize = true;
			this.checkBoxErr.Checked = true;
			this.checkBoxErr.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxErr.Location = new System.Drawing.Point(9, 145);
			this.checkBoxErr.Name = "checkBoxErr";
			this.checkBoxErr.Size = new System.Drawing.Size(183, 17);
			this.checkBoxErr.TabIndex = 28;
			this.checkBoxErr.Text = "Уведомлять о неисправностях";
			this.checkBoxErr.UseVisualStyleBackColor = true;
			// 
			// checkBoxBeeper
			// 
			this.checkBoxBeeper.AutoSize = true;
			this.checkBoxBeeper.Checked = true;
			this.checkBoxBeeper.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxBeeper.Location = new System.Drawing.Point(226, 145);
			this.checkBoxBeeper.Name = "checkBoxBeeper";
			this.checkBoxBeeper.Size = new System.Drawing.Size(141, 17);
			this.checkBoxBeeper.TabIndex = 35;
			this.checkBoxBeeper.Text = "Использовать зуммер";
			this.checkBoxBeeper.UseVisualStyleBackColor = true;
			// 
			// UserControlKtCommon
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBoxPower);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.comboBoxLedBrightness);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.groupBoxTime);
			this.Name = "UserControlKtCommon";
			this.Size = new System.Drawing.Size(576, 350);
			this.groupBoxTime.ResumeLayout(false);
			this.groupBoxTimezone.ResumeLayout(false);
			this.groupBoxTimezone.PerformLayout();
			this.groupBoxPower.ResumeLayout(false);
			this.groupBoxPower.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBoxInfo.ResumeLayout(false);
			this.groupBoxInfo.PerformLayout();
			this.groupBoxAlarm.ResumeLayout(false);
			this.groupBoxAlarm.PerformLayout();
			this.groupBoxSMS.ResumeLayout(false);
			this.groupBoxSMS.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
