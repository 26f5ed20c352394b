/*
 * A WinForms panel for a device's GSM settings: country code, microphone and speaker levels, and
 * per-SIM operator and USSD balance string. Read and Write exchange the code, microphone and
 * speaker values with the device through GetParameter/SetParameter in the gsm group, while
 * GetXml/SetXml save and load all fields in a section named "GSM". Clear resets every control and
 * is called by the constructor, Defaults and Read, so a failed read leaves reset values. The
 * operator handlers derive the balance text from the selected index, and both Clear and SetXml
 * depend on that.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Multiconfig
{
	public partial class UserControlIp6aGsm : UserControl, InterfaceModule
	{
		/// <summary>
		/// Set by the constructor and used only by buttonRssi_Click; Read and Write use the device
		/// passed to them instead.
		/// </summary>
		IproDevice.Device dev;

		public string strWrite
		{
			get { return "Передача набора параметров GSM"; }
		}

		public string strRead
		{
			get { return "Считывание набора параметров GSM"; }
		}

		private string strXml
		{
			get { return "GSM"; }
		}

		public UserControlIp6aGsm(IproDevice.Device dev)
		{
			InitializeComponent();

			// Scrolling over these controls would otherwise change their values.
			numericUpDownMic.MouseWheel += DoNothing_MouseWheel;
			numericUpDownSpeaker.MouseWheel += DoNothing_MouseWheel;
			comboBoxOperator1.MouseWheel += DoNothing_MouseWheel;
			comboBoxOperator2.MouseWheel += DoNothing_MouseWheel;
			Clear();
			this.dev = dev;
		}

		private void DoNothing_MouseWheel(object sender, EventArgs e)
		{
			var ee = e as HandledMouseEventArgs; 
			// Marking the wheel event handled stops the control's own value change.
			ee.Handled = true;
		}

		#region Интерфейсные функции

		public void Clear()
		{
			comboBoxOperator1.SelectedIndex = 0;
			// Assigning SelectedIndex 0 raises no event when it is already 0, so the handler is
			// called directly to enable and empty the balance box.
			comboBoxGsmSim1Operator_SelectedIndexChanged(comboBoxOperator1, EventArgs.Empty);
			numericUpDownMic.Value = 1;
			numericUpDownSpeaker.Value = 10;
			labelRssi.Text = "нет информации";
			comboBoxOperator2.SelectedIndex = 0;
			comboBoxGsmSim2Operator_SelectedIndexChanged(comboBoxOperator2, EventArgs.Empty);
			textBoxCode.Text = "";
		}

		public void Defaults()
		{
			Clear();

			textBoxCode.Text = "7";
		}

		public void SetBoardRevision(string rev)
		{
		}

		public bool Read(IproDevice.Device dev)
		{
			byte[] res;
			bool ok = true;

			Clear();

			try
			{
				// Parameter 4 is the country code as zero-terminated Windows-1251 text. If the
				// reply has no zero byte, IndexOf gives -1, Substring throws, and the catch
				// reports a failed read.
				if ((res = dev.GetParameter(IproDevice.Device.ParameterGroup.gsm, 0, 0, 4)) != null)
				{
					string s = Encoding.GetEncoding(1251).GetString(res);
					textBoxCode.Text = s.Substring(0, s.IndexOf('\0'));
				}
				if ((res = dev.GetParameter(IproDevice.Device.ParameterGroup.gsm, 0, 0, 0)) != null)
				{
					// A byte above the Maximum of 10 makes this assignment throw, which also ends
					// as a failed read.
					numericUpDownMic.Value = res[0];
				}

				if ((res = dev.GetParameter(IproDevice.Device.ParameterGroup.gsm, 0, 0, 1)) != null)
				{
					numericUpDownSpeaker.Value = res[0];
				}

				// Parameter 2 is the signal level, shown as a percentage, e.g. byte 57 gives
				// "57%".
				if ((res = dev.GetParameter(IproDevice.Device.ParameterGroup.gsm, 0, 0, 2)) != null)
				{
					labelRssi.Text = res[0].ToString() + "%";
				}
				else labelRssi.Text = "нет информации";
			}
			catch (Exception e)
			{
				MessageBox.Show("Чтение закончилось неудачно\r\n" + e.Message);
				ok = false;
			}

			return ok;
		}

		public bool Write(IproDevice.Device dev)
		{
			List<byte> res;
			int i;
			bool ok = true;

			try
			{
				res = new List<byte>();
				// Example: " +7" becomes "7", sent as bytes 0x37 and 0.
				res.AddRange(Encoding.GetEncoding(1251).GetBytes(textBoxCode.Text.Trim().TrimStart('+')));
				res.Add(0);
				dev.SetParameter(IproDevice.Device.ParameterGroup.gsm, 0, 0, 4, res.ToArray());

				i = (int)numericUpDownMic.Value;
				// The range 0..10 always fits in one byte.
				dev.SetParameter(IproDevice.Device.ParameterGroup.gsm, 0, 0, 0, new byte[] { (byte)i });

				i = (int)numericUpDownSpeaker.Value;
				dev.SetParameter(IproDevice.Device.ParameterGroup.gsm, 0, 0, 1, new byte[] { (byte)i });
			}
			catch (Exception e)
			{
				MessageBox.Show("Запись закончилась неудачно\r\n" + e.Message);
				ok = false;
			}

			return ok;
		}

		/// <summary>
		/// Index 0 leaves the box editable and empty; any other index locks it and fills in a
		/// preset USSD string, e.g. index 2 gives "*102#".
		/// </summary>
		private void comboBoxGsmSim1Operator_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboBoxOperator1.SelectedIndex == 0)
			{
				textBoxBalance1.Enabled = true;
				textBoxBalance1.Text = "";
			}
			else
			{
				textBoxBalance1.Enabled = false;
				if (comboBoxOperator1.SelectedIndex == 1)
				{
					textBoxBalance1.Text = "*100#";
				}
				else if (comboBoxOperator1.SelectedIndex == 3)
				{
					textBoxBalance1.Text = "*100#";
				}
				else if (comboBoxOperator1.SelectedIndex == 2)
				{
					textBoxBalance1.Text = "*102#";
				}
				else if (comboBoxOperator1.SelectedIndex == 4)
				{
					textBoxBalance1.Text = "*105#";
				}
				else if (comboBoxOperator1.SelectedIndex == 5)
				{
					textBoxBalance1.Text = "*100#";
				}
			}
		}

		private void comboBoxGsmSim2Operator_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboBoxOperator2.SelectedIndex == 0)
			{
				textBoxBalance2.Enabled = true;
				textBoxBalance2.Text = "";
			}
			else
			{
				textBoxBalance2.Enabled = false;
				if (comboBoxOperator2.SelectedIndex == 1)
				{
					textBoxBalance2.Text = "*100#";
				}
				else if (comboBoxOperator2.SelectedIndex == 3)
				{
					textBoxBalance2.Text = "*100#";
				}
				else if (comboBoxOperator2.SelectedIndex == 2)
				{
					textBoxBalance2.Text = "*102#";
				}
				else if (comboBoxOperator2.SelectedIndex == 4)
				{
					textBoxBalance2.Text = "*105#";
				}
				else if (comboBoxOperator2.SelectedIndex == 5)
				{
					textBoxBalance2.Text = "*100#";
				}
			}
		}

		public void GetXml(XmlTextWriter writer)
		{
			writer.WriteStartElement("section");
			writer.WriteAttributeString("name", strXml);

			xml.WriteParam(writer, "param", "microphone", numericUpDownMic.Value.ToString());
			xml.WriteParam(writer, "param", "speaker", numericUpDownSpeaker.Value.ToString());

			xml.WriteParam(writer, "param", "code", textBoxCode.Text);

			for (int i = 1; i <= 2; i++)
			{
				writer.WriteStartElement("section");
				writer.WriteAttributeString("name", "SIM" + i.ToString());

				// Lookup by control name depends on the Name values set in the designer; the
				// provider is stored as an index, so the item order is part of the file format.
				xml.WriteParam(writer, "param", "provider", ((ComboBox)Controls["groupBoxSim" + i.ToString()].Controls["comboBoxOperator" + i.ToString()]).SelectedIndex.ToString());
				xml.WriteParam(writer, "param", "ussd", Controls["groupBoxSim" + i.ToString()].Controls["textBoxBalance" + i.ToString()].Text);

				writer.WriteEndElement();
			}

			writer.WriteEndElement();
		}
		public void SetXml(XmlNode sectionNode)
		{
			sectionNode = sectionNode.SelectSingleNode("section[@name=\"" + strXml + "\"]");
			numericUpDownMic.Value = int.Parse(xml.ReadParam(sectionNode, "microphone"));
			numericUpDownSpeaker.Value = int.Parse(xml.ReadParam(sectionNode, "speaker"));

			textBoxCode.Text = xml.ReadParam(sectionNode, "code");

			for (int i = 1; i <= 2; i++)
			{
				// A missing SIM section is skipped and its controls keep their current values.
				XmlNode temp = xml.GetNode(sectionNode, "SIM" + i.ToString());
				if (temp == null)
				{
					continue;
				}

				((ComboBox)Controls["groupBoxSim" + i.ToString()].Controls["comboBoxOperator" + i.ToString()]).SelectedIndex = int.Parse(xml.ReadParam(temp, "provider"));
				// Setting SelectedIndex above fires the operator handler, which overwrites the
				// balance text, so the stored USSD string must be assigned afterwards.
				Controls["groupBoxSim" + i.ToString()].Controls["textBoxBalance" + i.ToString()].Text = xml.ReadParam(temp, "ussd");
			}
		}

		public List<ClassOutputs> GetOutputs()
		{
			return null;
		}

		public void SetOutputs(ClassOutputs[] outputs)
		{
		}
		#endregion

		private void buttonRssi_Click(object sender, EventArgs e)
		{
			// If the lock is not obtained, the click does nothing.
			if (Globals.form.LockControl())
			{

				try
				{
					byte[] res = null;

					dev.Open();

					res = dev.GetParameter(IproDevice.Device.ParameterGroup.gsm, 0, 0, 2);
					if (res != null)
					{
						labelRssi.Text = res[0].ToString() + "%";
					}
					else labelRssi.Text = "нет информации";
				}
				catch
				{
					labelRssi.Text = "нет информации";
				}
				finally
				{
					try
					{
						// Errors from Close are ignored so that UnlockControl below is still
						// reached.
						dev.Close();
					}
					catch
					{ }
				}

				Globals.form.UnlockControl();
			}
		}

		private void textBoxCode_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Only digits and control keys such as Backspace get through; with MaxLength 3 this
			// limits typed codes to three digits.
			e.Handled = true;

			if (Char.IsDigit(e.KeyChar) || Char.IsControl(e.KeyChar))
			{
				e.Handled = false;
			}
		}
	}
}
