/*
 * A settings panel for one wired zone of a device: it shows an enable flag, an alarm message, a
 * notify flag and a sensor model and type, and moves these values to and from the device and an
 * XML section. Read and Write treat each value as a separate parameter in the device's Zones group
 * for this zone's id. GetXml and SetXml write and read the same values under a section named from
 * the id. The model combo decides the type combo: a model with a positive id sets the type and
 * locks it, and any other model unlocks it. The model list shows a picture-and-description tooltip
 * for the highlighted entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using IproDevice;

namespace Multiconfig
{
	public class UserControlLkWiredZone : UserControl, InterfaceModule
	{
		public UserControlLkWiredZone(int id)
		{
			this.InitializeComponent();
			this.Dock = DockStyle.Top;
			this.Sensors = new List<Sensor>();
			// Sensors lines up index for index with comboBoxModel's items, so a combo index is
			// used directly as an index into this list.
			this.Sensors.AddRange(SensorList.GetList(Sensor.SensorType.NC, Sensor.SensorClass.Other));
			this.Sensors.AddRange(SensorList.GetList(Sensor.SensorType.NC, Sensor.SensorClass.Leakage));
			this.Sensors.AddRange(SensorList.GetList(Sensor.SensorType.NO, Sensor.SensorClass.Leakage));
			this.Sensors.AddRange(SensorList.GetList(Sensor.SensorType.Level, Sensor.SensorClass.Leakage));
			this.comboBoxModel.Items.Clear();
			foreach (Sensor sensor in this.Sensors)
			{
				this.comboBoxModel.Items.Add(sensor.Name);
			}
			// SelectedIndexChanged is already wired at this point, so this call can change the
			// type combo as well.
			this.comboBoxModel.SelectedIndex = 0;
			this.comboBoxSensorType.SuspendLayout();
			// The designer gives the type combo two items, so this one becomes index 2, which maps
			// to device and XML value 7 elsewhere.
			this.comboBoxSensorType.Items.Add("Кабель протечки двухпроводный");
			this.comboBoxSensorType.ResumeLayout(false);
			this.comboBoxSensorType.PerformLayout();
			this.comboBoxModel.DrawMode = DrawMode.OwnerDrawFixed;
			this.toolTip1 = new ToolTip();
			// The tooltip is not added to components, so it is disposed when the control's
			// Disposed event fires.
			this.Disposed += delegate { this.toolTip1.Dispose(); };
			this.toolTip1.BackColor = Color.White;
			this.toolTip1.OwnerDraw = true;
			this.toolTip1.Popup += this.tipButtons_Popup;
			this.toolTip1.Draw += this.tipButtons_Draw;
			this.comboBoxModel.MouseWheel += this.DoNothing_MouseWheel;
			this.comboBoxSensorType.MouseWheel += this.DoNothing_MouseWheel;
			this.Clear();
			// The id is stored after Clear, which does not use it; Defaults does use it.
			this.id = id;
		}

		/// <summary>
		/// Marks the wheel event handled, so wheeling over a closed combo leaves its selection
		/// unchanged; the handler is removed while a list is open.
		/// </summary>
		private void DoNothing_MouseWheel(object sender, EventArgs e)
		{
			HandledMouseEventArgs handledMouseEventArgs = (HandledMouseEventArgs)e;
			handledMouseEventArgs.Handled = true;
		}

		public bool Expert
		{
			get
			{
				return this.expert;
			}
			set
			{
				this.expert = value;
			}
		}

		public void Clear()
		{
			this.checkBoxActivate.Checked = false;
			this.panelControl.Enabled = false;
			this.textBoxMsg.Text = "";
			this.checkBoxNotify.Checked = false;
			this.comboBoxModel.SelectedIndex = 0;
			// The type is set after the model, so it ends at index 1 whatever the model handler
			// chose.
			this.comboBoxSensorType.SelectedIndex = 1;
		}

		public void Defaults()
		{
			this.Clear();
			this.textBoxMsg.Text = "Проводная зона " + this.id.ToString();
			this.checkBoxNotify.Checked = true;
		}

		public void SetBoardRevision(string rev)
		{
		}

		public List<ClassOutputs> GetOutputs()
		{
			return null;
		}

		public void SetOutputs(ClassOutputs[] outputs)
		{
		}

		/// <summary>
		/// Gives the list index of the sensor with this id, or 0 if no sensor matches.
		/// </summary>
		private int GetSensorIndex(int id)
		{
			for (int i = 0; i < this.Sensors.Count; i++)
			{
				if (this.Sensors[i].Id == id)
				{
					return i;
				}
			}
			return 0;
		}

		public bool Read(Device dev)
		{
			bool result = true;
			// Clear runs first, so any parameter that comes back null leaves the cleared value in
			// place.
			this.Clear();
			try
			{
				byte[] parameter;
				if ((parameter = dev.GetParameter(Device.ParameterGroup.Zones, this.id, 0, 0)) != null)
				{
					this.checkBoxActivate.Checked = (parameter[0] == 2);
				}
				if ((parameter = dev.GetParameter(Device.ParameterGroup.Zones, this.id, 0, 2)) != null)
				{
					string @string = Encoding.GetEncoding(1251).GetString(parameter);
					// The text runs up to the first NUL; with no NUL, Substring gets -1 and
					// throws, which lands in the catch below.
					this.textBoxMsg.Text = @string.Substring(0, @string.IndexOf('\0'));
				}
				if ((parameter = dev.GetParameter(Device.ParameterGroup.Zones, this.id, 0, 7)) != null)
				{
					this.checkBoxNotify.Checked = (parameter[0] != 0);
				}
				if ((parameter = dev.GetParameter(Device.ParameterGroup.Zones, this.id, 0, 11)) != null)
				{
					// Device value 7 selects index 2; any other value is used as the index itself.
					this.comboBoxSensorType.SelectedIndex = ((parameter[0] != 7) ? parameter[0] : 2);
				}
				if ((parameter = dev.GetParameter(Device.ParameterGroup.Zones, this.id, 0, 12)) != null)
				{
					// Two bytes read with BitConverter in machine byte order; an unknown id
					// selects the first model. Because the model is set last, its handler can
					// replace the type set above whenever the index changes.
					this.comboBoxModel.SelectedIndex = this.GetSensorIndex(BitConverter.ToUInt16(parameter, 0));
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Чтение закончилось неудачно\r\n" + ex.Message);
				result = false;
			}
			return result;
		}

		public bool Write(Device dev)
		{
			bool result = true;
			// Each value is sent in its own call, so an exception stops the remaining writes after
			// some have already been sent.
			try
			{
				List<byte> list = new List<byte>
				{
					(byte)(this.checkBoxActivate.Checked ? 2 : 0)
				};
				dev.SetParameter(Device.ParameterGroup.Zones, this.id, 0, 0, list.ToArray());
				list = new List<byte>(Encoding.GetEncoding(1251).GetBytes(this.textBoxMsg.Text));
				// The NUL terminator is what Read searches for; the text box limits input to 24
				// characters.
				list.Add(0);
				dev.SetParameter(Device.ParameterGroup.Zones, this.id, 0, 2, list.ToArray());
				list = new List<byte>
				{
					(byte)(this.checkBoxNotify.Checked ? 31 : 0)
				};
				dev.SetParameter(Device.ParameterGroup.Zones, this.id, 0, 7, list.ToArray());
				list = new List<byte>
				{
					(byte)((this.comboBoxSensorType.SelectedIndex == 2) ? 7 : this.comboBoxSensorType.SelectedIndex)
				};
				dev.SetParameter(Device.ParameterGroup.Zones, this.id, 0, 11, list.ToArray());
				// The id is sent as two bytes, matching the ushort that Read decodes.
				list = new List<byte>(BitConverter.GetBytes((ushort)this.Sensors[this.comboBoxModel.SelectedIndex].Id));
				dev.SetParameter(Device.ParameterGroup.Zones, this.id, 0, 12, list.ToArray());
			}
			catch (Exception ex)
			{
				MessageBox.Show("Запись закончилась неудачно\r\n" + ex.Message);
				result = false;
			}
			return result;
		}

		public void GetXml(XmlTextWriter writer)
		{
			writer.WriteStartElement("section");
			writer.WriteAttributeString("name", null, this.strXml);
			xml.WriteParam(writer, "param", "enabled", this.checkBoxActivate.Checked ? "1" : "0");
			xml.WriteParam(writer, "param", "messageAlarm", this.textBoxMsg.Text);
			xml.WriteParam(writer, "param", "notifications", this.checkBoxNotify.Checked ? "1" : "0");
			// The same 2-to-7 mapping as Write; SetXml turns 7 back into 2.
			string value = (this.comboBoxSensorType.SelectedIndex == 2) ? "7" : this.comboBoxSensorType.SelectedIndex.ToString();
			xml.WriteParam(writer, "param", "sensorType", value);
			xml.WriteParam(writer, "param", "sensorModel", this.Sensors[this.comboBoxModel.SelectedIndex].Id.ToString());
			writer.WriteEndElement();
		}

		public void SetXml(XmlNode sectionNode)
		{
			sectionNode = sectionNode.SelectSingleNode("section[@name=\"" + this.strXml + "\"]");
			this.checkBoxActivate.Checked = (xml.ReadParam(sectionNode, "enabled") == "1");
			this.textBoxMsg.Text = xml.ReadParam(sectionNode, "messageAlarm");
			this.checkBoxNotify.Checked = (xml.ReadParam(sectionNode, "notifications") == "1");
			// The model is set first: its SelectedIndexChanged handler resets the type of a
			// generic model, and the file's sensorType then replaces it. A fixed model's type
			// is saved locked, so it comes back the same.
			this.comboBoxModel.SelectedIndex = this.GetSensorIndex(int.Parse(xml.ReadParam(sectionNode, "sensorModel")));
			// int.Parse throws on a missing or non-numeric value, and SetXml has no catch, so the
			// exception reaches the caller.
			int num = int.Parse(xml.ReadParam(sectionNode, "sensorType"));
			this.comboBoxSensorType.SelectedIndex = ((num == 7) ? 2 : num);
		}

		private void checkBoxActivate_CheckedChanged(object sender, EventArgs e)
		{
			this.panelControl.Enabled = this.checkBoxActivate.Checked;
		}

		private void comboBox_DropDown(object sender, EventArgs e)
		{
			((ComboBox)sender).MouseWheel -= this.DoNothing_MouseWheel;
		}

		private void comboBox_DropDownClosed(object sender, EventArgs e)
		{
			((ComboBox)sender).MouseWheel += this.DoNothing_MouseWheel;
		}

		private void tipButtons_Popup(object sender, PopupEventArgs e)
		{
			// Matches the 500 by 300 area that tipButtons_Draw lays out.
			e.ToolTipSize = new Size(500, 300);
		}

		private void tipButtons_Draw(object sender, DrawToolTipEventArgs e)
		{
			// The tip text is a sensor name, as passed by comboBoxModel_DrawItem.
			Sensor fromName = SensorList.GetFromName(this.Sensors, e.ToolTipText);
			if (fromName == null)
			{
				return;
			}
			Image image = (Image)Properties.Resources.ResourceManager.GetObject(fromName.Resource);
			e.DrawBackground();
			e.DrawBorder();
			Rectangle rect = new Rectangle(0, 0, 500, 300);
			Rectangle rect2 = Rectangle.Inflate(rect, -5, -5);
			rect2.Width = 200;
			if (image != null)
			{
				// Keeps the picture's aspect ratio at 200 pixels wide; a 400 by 300 picture gets a
				// height of 200*300/400 = 150.
				rect2.Height = image.Height * rect2.Width / image.Width;
				e.Graphics.DrawImage(image, rect2);
			}
			else
			{
				rect2.Height = 0;
			}
			using (StringFormat stringFormat = new StringFormat())
			{
				stringFormat.Alignment = StringAlignment.Near;
				stringFormat.LineAlignment = StringAlignment.Center;
				// The text fills the space right of the picture: x 205 to 500, width 295, height
				// 295.
				Rectangle rect3 = new Rectangle(rect2.Right, rect2.Top, rect.Width - rect2.Right, rect.Height - 5);
				rect3.Location = new Point(rect2.Right, rect2.Top);
				e.Graphics.FillRectangle(Brushes.White, rect3);
				e.Graphics.DrawString(fromName.Description, e.Font, Brushes.Green, rect3, stringFormat);
			}
			// The resource manager gives a new picture on every call.
			if (image != null)
				image.Dispose();
		}

		private void comboBoxModel_DrawItem(object sender, DrawItemEventArgs e)
		{
			ComboBox comboBox = (ComboBox)sender;
			if (e.Index < 0)
			{
				return;
			}
			string itemText = comboBox.GetItemText(comboBox.Items[e.Index]);
			e.DrawBackground();
			using (SolidBrush solidBrush = new SolidBrush(e.ForeColor))
			{
				e.Graphics.DrawString(itemText, e.Font, solidBrush, e.Bounds);
			}
			// The selected field keeps one highlighted item from reopening the tooltip on every
			// redraw; the tip only opens when the highlight moves to a different item.
			if ((e.State & DrawItemState.Selected) == DrawItemState.Selected && comboBox.DroppedDown && this.selected != itemText)
			{
				this.selected = itemText;
				this.toolTip1.Show(itemText, comboBox, e.Bounds.Right, 0);
			}
			e.DrawFocusRectangle();
		}

		private void comboBoxModel_DropDownClosed(object sender, EventArgs e)
		{
			((ComboBox)sender).MouseWheel += this.DoNothing_MouseWheel;
			ComboBox comboBox = (ComboBox)sender;
			this.toolTip1.Hide(comboBox);
			// Resetting the name lets the same item show its tooltip again the next time the list
			// opens.
			this.selected = "";
		}

		private void comboBoxModel_SelectedIndexChanged(object sender, EventArgs e)
		{
			int id = this.Sensors[this.comboBoxModel.SelectedIndex].Id;
			// A positive id means a specific model: its Type, cast to an int, picks the type index
			// and the user cannot change it. Any other id resets the type to 0 and lets the user
			// choose.
			if (id > 0)
			{
				this.comboBoxSensorType.SelectedIndex = (int)this.Sensors[this.comboBoxModel.SelectedIndex].Type;
				this.comboBoxSensorType.Enabled = false;
				return;
			}
			this.comboBoxSensorType.SelectedIndex = 0;
			this.comboBoxSensorType.Enabled = true;
		}

		public string strWrite
		{
			get
			{
				return "Передача параметров проводной зоны " + this.id.ToString();
			}
		}

		public string strRead
		{
			get
			{
				return "Считывание параметров проводной зоны " + this.id.ToString();
			}
		}

		private string strXml
		{
			get
			{
				// Section name that GetXml writes and SetXml looks up, e.g. id 3 gives ZoneWr-3.
				return "ZoneWr-" + this.id.ToString();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the controls and wires the events; checkBoxActivate's handler enables
		/// panelControl, so every setting is locked until the zone is activated.
		/// </summary>
		private void InitializeComponent()
		{
			this.checkBoxActivate = new CheckBox();
			this.comboBoxModel = new ComboBox();
			this.labelTerminator = new Label();
			this.labelSensorType = new Label();
			this.comboBoxSensorType = new ComboBox();
			this.groupBoxSensor = new GroupBox();
			this.labelMessage = new Label();
			this.textBoxMsg = new TextBox();
			this.checkBoxNotify = new CheckBox();
			this.panelControl = new Panel();
			this.groupBoxSensor.SuspendLayout();
			this.panelControl.SuspendLayout();
			base.SuspendLayout();
			this.checkBoxActivate.AutoSize = true;
			this.checkBoxActivate.Location = new Point(15, 3);
			this.checkBoxActivate.Name = "checkBoxActivate";
			this.checkBoxActivate.Size = new Size(97, 17);
			this.checkBoxActivate.TabIndex = 18;
			this.checkBoxActivate.Text = "Активировать";
			this.checkBoxActivate.UseVisualStyleBackColor = true;
			this.checkBoxActivate.CheckedChanged += this.checkBoxActivate_CheckedChanged;
			this.comboBoxModel.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxModel.FormattingEnabled = true;
			this.comboBoxModel.Location = new Point(64, 21);
			this.comboBoxModel.Name = "comboBoxModel";
			this.comboBoxModel.Size = new Size(415, 21);
			this.comboBoxModel.TabIndex = 4;
			this.comboBoxModel.DrawItem += this.comboBoxModel_DrawItem;
			this.comboBoxModel.DropDown += this.comboBox_DropDown;
			this.comboBoxModel.SelectedIndexChanged += this.comboBoxModel_SelectedIndexChanged;
			this.comboBoxModel.DropDownClosed += this.comboBoxModel_DropDownClosed;
			this.labelTerminator.AutoSize = true;
			this.labelTerminator.Location = new Point(7, 23);
			this.labelTerminator.Name = "labelTerminator";
			this.labelTerminator.Size = new Size(46, 13);
			this.labelTerminator.TabIndex = 3;
			this.labelTerminator.Text = "Модель";
			this.labelSensorType.AutoSize = true;
			this.labelSensorType.Location = new Point(6, 56);
			this.labelSensorType.Name = "labelSensorType";
			this.labelSensorType.Size = new Size(26, 13);
			this.labelSensorType.TabIndex = 0;
			this.labelSensorType.Text = "Тип";
			this.comboBoxSensorType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxSensorType.FormattingEnabled = true;
			this.comboBoxSensorType.Items.AddRange(new object[]
			{
				"Нормально замкнутый (НЗ)",
				"Нормально разомкнутый (НРЗ)"
			});
			this.comboBoxSensorType.Location = new Point(63, 54);
			this.comboBoxSensorType.Name = "comboBoxSensorType";
			this.comboBoxSensorType.Size = new Size(415, 21);
			this.comboBoxSensorType.TabIndex = 1;
			this.comboBoxSensorType.DropDown += this.comboBox_DropDown;
			this.comboBoxSensorType.DropDownClosed += this.comboBox_DropDownClosed;
			this.groupBoxSensor.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.groupBoxSensor.Controls.Add(this.comboBoxModel);
			this.groupBoxSensor.Controls.Add(this.labelTerminator);
			this.groupBoxSensor.Controls.Add(this.labelSensorType);
			this.groupBoxSensor.Controls.Add(this.comboBoxSensorType);
			this.groupBoxSensor.Location = new Point(6, 62);
			this.groupBoxSensor.Name = "groupBoxSensor";
			this.groupBoxSensor.Size = new Size(485, 86);
			this.groupBoxSensor.TabIndex = 12;
			this.groupBoxSensor.TabStop = false;
			this.groupBoxSensor.Text = "Датчик";
			this.labelMessage.AutoSize = true;
			this.labelMessage.Location = new Point(3, 37);
			this.labelMessage.Name = "labelMessage";
			this.labelMessage.Size = new Size(129, 13);
			this.labelMessage.TabIndex = 4;
			this.labelMessage.Text = "Сообщение при тревоге";
			this.textBoxMsg.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.textBoxMsg.Location = new Point(181, 33);
			this.textBoxMsg.MaxLength = 24;
			this.textBoxMsg.Name = "textBoxMsg";
			this.textBoxMsg.Size = new Size(303, 20);
			this.textBoxMsg.TabIndex = 5;
			this.checkBoxNotify.AutoSize = true;
			this.checkBoxNotify.Location = new Point(6, 6);
			this.checkBoxNotify.Name = "checkBoxNotify";
			this.checkBoxNotify.Size = new Size(141, 17);
			this.checkBoxNotify.TabIndex = 7;
			this.checkBoxNotify.Text = "Уведомлять о тревоге";
			this.checkBoxNotify.UseVisualStyleBackColor = true;
			this.panelControl.Controls.Add(this.groupBoxSensor);
			this.panelControl.Controls.Add(this.checkBoxNotify);
			this.panelControl.Controls.Add(this.labelMessage);
			this.panelControl.Controls.Add(this.textBoxMsg);
			this.panelControl.Location = new Point(9, 23);
			this.panelControl.Margin = new Padding(2);
			this.panelControl.Name = "panelControl";
			this.panelControl.Size = new Size(493, 153);
			this.panelControl.TabIndex = 19;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.checkBoxActivate);
			base.Controls.Add(this.panelControl);
			base.Name = "UserControlLkWiredZone";
			base.Size = new Size(507, 185);
			this.groupBoxSensor.ResumeLayout(false);
			this.groupBoxSensor.PerformLayout();
			this.panelControl.ResumeLayout(false);
			this.panelControl.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private const int OUTPUT_COUNT = 2;

		private const int Margins = 10;

		private int id;

		private List<Sensor> Sensors;

		private ToolTip toolTip1;

		private CheckBox checkBoxActivate;

		private ComboBox comboBoxModel;

		private Label labelTerminator;

		private Label labelSensorType;

		private ComboBox comboBoxSensorType;

		private GroupBox groupBoxSensor;

		private Label labelMessage;

		private TextBox textBoxMsg;

		private CheckBox checkBoxNotify;

		private Panel panelControl;

		private bool expert;

		/// <summary>
		/// Name of the model whose tooltip is showing; it is emptied when the list closes.
		/// </summary>
		private string selected = "";

		private IContainer components = null;
	}
}
