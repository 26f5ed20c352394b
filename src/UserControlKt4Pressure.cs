/*
 * Edits the pressure sensor settings of a device, moves them to and from a Device through
 * GetParameter and SetParameter, and saves them to or loads them from XML. The climat link is
 * stored per climat as parameter 17 of the Sensors group at index i, while enable, climat
 * blocking, model and the two thresholds live in the Pressure group. Read calls Clear first, so
 * any parameter the device does not return keeps its cleared value. Several event handlers rewrite
 * other controls, so the order in which fields are assigned in Read, Defaults and SetXml matters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using IproDevice;

namespace Multiconfig
{
	//--------------------------------------------------------------------------------
	public partial class UserControlKt4Pressure : UserControl, InterfaceModule
	{
		public string strWrite { get { return "Передача параметров датчика давления"; } }
		public string strRead { get { return "Считывание параметров датчика давления"; } }
		/// <summary>
		/// Used as the outer section name by both GetXml and SetXml, so changing it stops
		/// previously saved files from loading.
		/// </summary>
		string strXml { get { return "Pressure"; } }

		/// <summary>
		/// Index 0 of the climat combo means not connected, and indexes 1..climatCount are the i
		/// values used in Read and Write; for example, climatCount 3 gives 4 items.
		/// </summary>
		public UserControlKt4Pressure(int climatCount)
		{
			InitializeComponent();

			comboBoxClimatId.MouseWheel += DoNothing_MouseWheel;
			comboBoxPressModel.MouseWheel += DoNothing_MouseWheel;
			numericUpDownPressureBottom.MouseWheel += DoNothing_MouseWheel;
			numericUpDownPressureTop.MouseWheel += DoNothing_MouseWheel;

			comboBoxClimatId.Items.Clear();
			comboBoxClimatId.Items.Add("НЕ ПОДКЛЮЧАТЬ");
			for (int i = 1; i <= climatCount; i++)
				comboBoxClimatId.Items.Add("Климат " + i);
		}

		//--------------------------------------------------------------------------------
		void DoNothing_MouseWheel(object sender, EventArgs e)
		{
			// Marking the wheel event handled stops scrolling over these controls from changing
			// their selection or value.
			HandledMouseEventArgs h = (HandledMouseEventArgs)e;
			h.Handled = true;
		}

		//--------------------------------------------------------------------------------
		public void Clear()
		{
			// Hidden here as well because setting SelectedIndex to 0 raises SelectedIndexChanged
			// only when the index actually changes.
			checkBoxBlockClimat.Visible = false;
			comboBoxClimatId.SelectedIndex = 0;
			// Set directly because unchecking an already unchecked box raises no CheckedChanged.
			panelPressure.Enabled = false;
			checkBoxPressureEn.Checked = false;
			comboBoxPressModel.SelectedIndex = 0;
			numericUpDownPressureBottom.Value = 0;
			numericUpDownPressureTop.Value = 0;
		}

		//--------------------------------------------------------------------------------
		public void Defaults()
		{
			Clear();
			// Bottom is set first: 0.5 > top 0, so the bottom handler raises top to 0.5, and the
			// next line then sets top to 2.5.
			numericUpDownPressureBottom.Value = (decimal)0.5;
			numericUpDownPressureTop.Value = (decimal)2.5;
		}

		//--------------------------------------------------------------------------------
		public void SetBoardRevision(string rev)
		{
		}

		//--------------------------------------------------------------------------------
		public List<ClassOutputs> GetOutputs()
		{
			return null;
		}

		//--------------------------------------------------------------------------------
		public void SetOutputs(ClassOutputs[] outputs)
		{

		}

		//--------------------------------------------------------------------------------
		public bool Read(Device dev)
		{
			byte[] response;
			bool ok = true;
			Clear();
			try
			{
				// If several climats report 1, the last one wins; for example, climats 1 and 3
				// both at 1 leave index 3 selected.
				for (int i = 1; i < comboBoxClimatId.Items.Count; i++)
				{
					response = dev.GetParameter(Device.ParameterGroup.Sensors, 0, i, 17);
					if (response != null)
					{
						if (response[0] == 1) comboBoxClimatId.SelectedIndex = i;
					}
				}

				response = dev.GetParameter(Device.ParameterGroup.Pressure, 0, 1, 0);
				if (response != null)
				{
					checkBoxPressureEn.Checked = response[0] != 0;
					// Set after the climat index, because changing that index unchecks this box.
					// The byte matches Write: 0 off, 1 on, 2 on with blocking.
					checkBoxBlockClimat.Checked = response[0] == 2;
				}
				response = dev.GetParameter(Device.ParameterGroup.Pressure, 0, 1, 1);
				// A byte outside the item range throws, and the catch below reports it as a read
				// failure.
				if (response != null) comboBoxPressModel.SelectedIndex = (response[0]);
				response = dev.GetParameter(Device.ParameterGroup.Pressure, 0, 1, 3);
				// Reads a 4-byte float at offset 0; a value above the 12 maximum throws. Device
				// values of 3.0 and 5.0 first raise top to 3 through the handler, then top becomes
				// 5.
				if (response != null) numericUpDownPressureBottom.Value = (decimal)BitConverter.ToSingle(response, 0);
				response = dev.GetParameter(Device.ParameterGroup.Pressure, 0, 1, 4);
				if (response != null) numericUpDownPressureTop.Value = (decimal)BitConverter.ToSingle(response, 0);
			}
			catch (Exception e)
			{
				MessageBox.Show("Чтение закончилось неудачно\r\n" + e.Message);
				ok = false;
			}
			return ok;
		}

		//--------------------------------------------------------------------------------
		public bool Write(Device dev)
		{
			byte[] response;
			bool ok = true;
			try
			{
				for (int i = 1; i < comboBoxClimatId.Items.Count; i++)
				{
					// The selected climat gets 1 or 0 depending on the enable box. Every other
					// climat is cleared only if it currently reads 1, and with index 0 selected
					// none match, so all links are removed.
					if (i == comboBoxClimatId.SelectedIndex)
						dev.SetParameter(Device.ParameterGroup.Sensors, 0, i, 17, new byte[] { (byte)(checkBoxPressureEn.Checked ? 1 : 0) });
					else
					{
						response = dev.GetParameter(Device.ParameterGroup.Sensors, 0, i, 17);
						if (response != null)
						{
							if (response[0] == 1) dev.SetParameter(Device.ParameterGroup.Sensors, 0, i, 17, new byte[] { 0 });
						}
					}

				}

				dev.SetParameter(Device.ParameterGroup.Pressure, 0, 1, 0, new byte[] { (byte)(checkBoxPressureEn.Checked ? (checkBoxBlockClimat.Checked ? 2 : 1) : 0) });
				dev.SetParameter(Device.ParameterGroup.Pressure, 0, 1, 1, new byte[] { (byte)comboBoxPressModel.SelectedIndex });
				dev.SetParameter(Device.ParameterGroup.Pressure, 0, 1, 3, BitConverter.GetBytes((float)numericUpDownPressureBottom.Value));
				dev.SetParameter(Device.ParameterGroup.Pressure, 0, 1, 4, BitConverter.GetBytes((float)numericUpDownPressureTop.Value));
			}
			catch (Exception e)
			{
				// Writes made before the exception stay on the device.
				MessageBox.Show("Запись закончилась неудачно\r\n" + e.Message);
				ok = false;
			}
			return ok;
		}

		//--------------------------------------------------------------------------------
		public void GetXml(XmlTextWriter writer)
		{
			writer.WriteStartElement("section");
			writer.WriteAttributeString("name", null, strXml);

			writer.WriteStartElement("section");
			writer.WriteAttributeString("name", null, "pressure");
			xml.WriteParam(writer, "param", "enabled", checkBoxPressureEn.Checked ? "1" : "0");
			xml.WriteParam(writer, "param", "model", comboBoxPressModel.SelectedIndex.ToString());
			xml.WriteParam(writer, "param", "climat", comboBoxClimatId.SelectedIndex.ToString());
			xml.WriteParam(writer, "param", "climatBlock", checkBoxBlockClimat.Checked ? "1" : "0");
			// Current-culture formatting can produce a comma, which SetXml turns back into a dot
			// before the invariant parse.
			xml.WriteParam(writer, "param", "criticalBottom", numericUpDownPressureBottom.Value.ToString("0.0"));
			xml.WriteParam(writer, "param", "criticalTop", numericUpDownPressureTop.Value.ToString("0.0"));
			writer.WriteEndElement();

			writer.WriteEndElement();
		}

		//--------------------------------------------------------------------------------
		public void SetXml(XmlNode sectionNode)
		{
			sectionNode = sectionNode.SelectSingleNode("section[@name=\"" + strXml + "\"]");

			XmlNode parentNode = xml.GetNode(sectionNode, "pressure");
			checkBoxPressureEn.Checked = (xml.ReadParam(parentNode, "enabled") == "1");
			comboBoxPressModel.SelectedIndex = int.Parse(xml.ReadParam(parentNode, "model"));
			// Must come before climatBlock, since the index change unchecks the block box.
			comboBoxClimatId.SelectedIndex = int.Parse(xml.ReadParam(parentNode, "climat"));
			checkBoxBlockClimat.Checked = (xml.ReadParam(parentNode, "climatBlock") == "1");
			numericUpDownPressureBottom.Value = decimal.Parse(xml.ReadParam(parentNode, "criticalBottom").Replace(',','.'), System.Globalization.CultureInfo.InvariantCulture);
			numericUpDownPressureTop.Value = decimal.Parse(xml.ReadParam(parentNode, "criticalTop").Replace(',','.'), System.Globalization.CultureInfo.InvariantCulture);			
		}


		private void checkBoxPressureEn_CheckedChanged(object sender, EventArgs e)
		{
			panelPressure.Enabled = checkBoxPressureEn.Checked;
		}

		private void numericUpDownPressureBottom_ValueChanged(object sender, EventArgs e)
		{
			// Keeps bottom at or below top. Raising top fires its handler, whose condition is then
			// false, so the two handlers do not loop.
			if (numericUpDownPressureBottom.Value > numericUpDownPressureTop.Value) numericUpDownPressureTop.Value = numericUpDownPressureBottom.Value;
		}

		private void numericUpDownPressureTop_ValueChanged(object sender, EventArgs e)
		{
			if (numericUpDownPressureTop.Value < numericUpDownPressureBottom.Value) numericUpDownPressureBottom.Value = numericUpDownPressureTop.Value;
		}

		private void comboBoxClimatId_SelectedIndexChanged(object sender, EventArgs e)
		{
			checkBoxBlockClimat.Checked = false;
			// Blocking is offered only while a climat is chosen, and each new choice starts
			// unchecked.
			checkBoxBlockClimat.Visible = comboBoxClimatId.SelectedIndex != 0;
		}

	}
}
