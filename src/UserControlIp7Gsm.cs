/*
 * Edits the GSM settings of a device: microphone and speaker volume, a signal-level readout, and
 * for each of two SIM cards an operator choice, dial-up phone, APN, user, password, balance and
 * own-number request codes, and an optional fixed PLMN network code. Read pulls each value from
 * the device's GSM parameter group and Write sends them back under the same sub-index and
 * parameter numbers: sub-index 0 holds the shared values, sub-indexes 1 and 2 hold the SIM values.
 * GetXml and SetXml carry the same fields to and from an XML "section" element. The per-SIM code
 * finds controls by building their names from the SIM number, so the designer names and nesting
 * must stay as they are.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace Multiconfig
{
	public partial class UserControlIp7Gsm : UserControl, InterfaceModule
	{
		/// <summary>
		/// Caption for the write operation.
		/// </summary>
		public string strWrite { get { return "Передача набора параметров GSM"; } }
		/// <summary>
		/// Caption for the read operation.
		/// </summary>
		public string strRead  { get { return "Считывание набора параметров GSM"; } }
		/// <summary>
		/// Name attribute of the XML section; GetXml writes it and SetXml searches for it, so the
		/// two stay matched.
		/// </summary>
		private string strXml { get { return "GSM"; } }

		/// <summary>
		/// Device kept for the signal-level button only; Read and Write use the device passed to
		/// them, which hides this field inside those methods.
		/// </summary>
		private IproDevice.Device dev;

		/// <summary>
		/// Builds the form, stops the mouse wheel from changing the volume spinners and operator
		/// lists, and resets every field to its default before storing the device.
		/// </summary>
		public UserControlIp7Gsm(IproDevice.Device dev)
		{
			InitializeComponent();
			// Stacks the control at the top of its parent container.
			Dock = DockStyle.Top;
			
			// Without this, scrolling the page over a spinner or list would quietly change its
			// value.
			numericUpDownMic.MouseWheel += new MouseEventHandler(DoNothing_MouseWheel);
			numericUpDownSpeaker.MouseWheel += new MouseEventHandler(DoNothing_MouseWheel);
			comboBoxOperator1.MouseWheel += new MouseEventHandler(DoNothing_MouseWheel);
			comboBoxOperator2.MouseWheel += new MouseEventHandler(DoNothing_MouseWheel);			
			
			Clear();
			this.dev = dev;
		}

		/// <summary>
		/// Setting Handled on the wheel event keeps the control from acting on it; the cast relies
		/// on the arguments being HandledMouseEventArgs.
		/// </summary>
		private void DoNothing_MouseWheel(object sender, EventArgs e)
		{
			((HandledMouseEventArgs)e).Handled = true;
		}
		
		/// <summary>
		/// Resets both SIMs to "Другой", blank text, volumes 1 and 10, no signal information and
		/// automatic network choice.
		/// </summary>
		public void Clear()
		{
			// Index 0 is "Другой"; when the index changes, the operator handler enables the SIM
			// text boxes again.
			comboBoxOperator1.SelectedIndex = 0;
			comboBoxOperator2.SelectedIndex = 0;
			
			textBoxPhone1.Text = "";
			textBoxApn1.Text = "";
			textBoxUser1.Text = "";
			textBoxPass1.Text = "";
			textBoxBalance1.Text = "";
			textBoxMyPhone1.Text = "";

			textBoxPhone2.Text = "";
			textBoxApn2.Text = "";
			textBoxUser2.Text = "";
			textBoxPass2.Text = "";
			textBoxBalance2.Text = "";
			textBoxMyPhone2.Text = "";

			// Both spinners accept 0 to 10.
			numericUpDownMic.Value = 1;
			numericUpDownSpeaker.Value = 10;

			labelRssi.Text = "нет информации";

			maskedTextBoxPLMN1.Clear();
			// Checking Auto unchecks Manual in the same group box, and Manual's CheckedChanged
			// handler then hides the PLMN box and label.
			radioButtonNetworkAuto1.Checked = true; 			
			
			maskedTextBoxPLMN2.Clear();
			radioButtonNetworkAuto2.Checked = true; 				
		}

		/// <summary>
		/// The defaults are the same values Clear sets.
		/// </summary>
		public void Defaults()
		{
			Clear();
		}
		/// <summary>
		/// The board revision has no effect on this module.
		/// </summary>
		public void SetBoardRevision(string rev) {}		

		/// <summary>
		/// Returns true only if every request finishes without an exception; a parameter the device
		/// does not return (null) keeps the value Clear gave it.
		/// </summary>
		public bool Read(IproDevice.Device dev)
		{
			byte[] res;
			bool rc = true;
			// Reset first so values from an earlier device do not remain when a parameter is
			// missing.
			Clear();
			
			// Any exception stops the remaining reads, keeps the fields already filled, shows the
			// message and returns false.
			try
			{				
				// Уровень громкости микрофона
				if ((res = dev.GetParameter(IproDevice.Device.ParameterGroup.GSM, 0, 0, 0)) != null)
					numericUpDownMic.Value = res[0];

				// Уровень громкости динамика
				if ((res = dev.GetParameter(IproDevice.Device.ParameterGroup.GSM, 0, 0, 1)) != null)
					numericUpDownSpeaker.Value = res[0];

				//Уровень сигнала модема модуля GSM
				if((res = dev.GetParameter(IproDevice.Device.ParameterGroup.GSM, 0, 0, 2)) != null)
					labelRssi.Text = res[0].ToString() + "%";
				else
					labelRssi.Text = "нет информации";
				
				// i is the SIM number, used both as the parameter sub-index and as the suffix of
				// the control names.
				for (int i = 1; i <= 2; i++)
				{
					string strTemp;
					
					// Код оператора PLMN
					if ((res = dev.GetParameter(IproDevice.Device.ParameterGroup.GSM, 0, i, 11)) != null)
					{
						// Code page 1251 is used for every string in both directions.
						strTemp = System.Text.Encoding.GetEncoding(1251).GetString(res);
						
						// The text ends at the first NUL; when no NUL is found the whole string is
						// kept.
						int index = strTemp.IndexOf((char)0);
						if(index >= 0)
							strTemp = strTemp.Substring(0, index);
						
						// Exactly five characters means a fixed network, for example "25001\0"
						// gives "25001" and selects Manual. The five zero bytes Write sends for
						// Auto decode to an empty string and select Auto.
						if(5 == strTemp.Length)
						{
							((RadioButton)Controls["groupBoxSim" + i.ToString()].
							                   Controls["groupBoxNetwork" + i.ToString()].
							                   Controls["radioButtonNetworkManual" + i.ToString()]).Checked = true;
							((MaskedTextBox)Controls["groupBoxSim" + i.ToString()].
							 				       Controls["groupBoxNetwork" + i.ToString()].
							                       Controls["maskedTextBoxPLMN" + i.ToString()]).Text = strTemp;
						}
						else
						{
							((RadioButton)Controls["groupBoxSim" + i.ToString()].
							                   Controls["groupBoxNetwork" + i.ToString()].
							                   Controls["radioButtonNetworkAuto" + i.ToString()]).Checked = true;
							((MaskedTextBox)Controls["groupBoxSim" + i.ToString()].
							 				       Controls["groupBoxNetwork" + i.ToString()].
							                       Controls["maskedTextBoxPLMN" + i.ToString()]).Clear();
						}
					}
					
					// Номер провайдера сотового оператора
					if ((res = dev.GetParameter(IproDevice.Device.ParameterGroup.GSM, 0, i, 0)) != null)
						((ComboBox)Controls["groupBoxSim" + i.ToString()].Controls["comboBoxOperator" + i.ToString()]).SelectedIndex = res[0];

					// Телефон для установки соединения
					if ((res = dev.GetParameter(IproDevice.Device.ParameterGroup.GSM, 0, i, 1)) != null)
					{
						// The operator index is set just before this, and its handler fills or
						// blanks the text boxes. Setting the device strings afterwards means the
						// device values win over the presets.
						strTemp = System.Text.Encoding.GetEncoding(1251).GetString(res);
						// The response must contain a NUL; the text before the first NUL is used.
						// Without one, IndexOf returns -1, Substring throws and the catch reports
						// the read as failed.
						Controls["groupBoxSim" + i.ToString()].Controls["groupBoxApn" + i.ToString()].Controls["textBoxPhone" + i.ToString()].Text = strTemp.Substring(0, strTemp.IndexOf((char)0));
					}

					// APN
					if ((res = dev.GetParameter(IproDevice.Device.ParameterGroup.GSM, 0, i, 2)) != null)
					{
						// Same NUL rule for the APN.
						strTemp = System.Text.Encoding.GetEncoding(1251).GetString(res);
						Controls["groupBoxSim" + i.ToString()].Controls["groupBoxApn" + i.ToString()].Controls["textBoxApn" + i.ToString()].Text = strTemp.Substring(0, strTemp.IndexOf((char)0));
					}

					// Имя пользователя
					if ((res = dev.GetParameter(IproDevice.Device.ParameterGroup.GSM, 0, i, 3)) != null)
					{
						// Same NUL rule for the user name.
						strTemp = System.Text.Encoding.GetEncoding(1251).GetString(res);
						Controls["groupBoxSim" + i.ToString()].Controls["groupBoxApn" + i.ToString()].Controls["textBoxUser" + i.ToString()].Text = strTemp.Substring(0, strTemp.IndexOf((char)0));
					}

					// Пароль
					if ((res = dev.GetParameter(IproDevice.Device.ParameterGroup.GSM, 0, i, 4)) != null)
						if(res != null)
						{
							// Same NUL rule for the password.
							strTemp = System.Text.Encoding.GetEncoding(1251).GetString(res);
							Controls["groupBoxSim" + i.ToString()].Controls["groupBoxApn" + i.ToString()].Controls["textBoxPass" + i.ToString()].Text = strTemp.Substring(0, strTemp.IndexOf((char)0));
						}

					// Телефон баланса
					if ((res = dev.GetParameter(IproDevice.Device.ParameterGroup.GSM, 0, i, 5)) != null)
					{
						// The balance and own-number boxes sit directly in the SIM group box, not
						// in the APN box.
						strTemp = System.Text.Encoding.GetEncoding(1251).GetString(res);
						Controls["groupBoxSim" + i.ToString()].Controls["textBoxBalance" + i.ToString()].Text = strTemp.Substring(0, strTemp.IndexOf((char)0));
					}

					// Запрос номера
					if ((res = dev.GetParameter(IproDevice.Device.ParameterGroup.GSM, 0, i, 10)) != null)
					{
						// Own-number request code, parameter 10.
						strTemp = System.Text.Encoding.GetEncoding(1251).GetString(res);
						Controls["groupBoxSim" + i.ToString()].Controls["textBoxMyphone" + i.ToString()].Text = strTemp.Substring(0, strTemp.IndexOf((char)0));
					}				
				}
			}
			catch (Exception ex)
			{
				// Shows the read-failure message with the exception text.
				MessageBox.Show("Чтение закончилось неудачно\r\n" + ex.Message);
				rc = false;
			}
			return rc;
		}
		
		/// <summary>
		/// Sends the form values using the same parameter numbers Read uses. Returns false after
		/// showing a message on the first exception; parameters sent before it stay written.
		/// </summary>
		public bool Write(IproDevice.Device dev)
		{
			List<byte> list;
			int i;
			bool rc = true;
			try
			{
				// The spinner range 0 to 10 fits in one byte.
				i = (int)numericUpDownMic.Value;
				dev.SetParameter(IproDevice.Device.ParameterGroup.GSM, 0, 0, 0, new byte[] { (byte)i });

				i = (int)numericUpDownSpeaker.Value;
				dev.SetParameter(IproDevice.Device.ParameterGroup.GSM, 0, 0, 1, new byte[] { (byte)i }); 

				// k is the SIM number, as i is in Read.
				for (int k = 1; k <= 2; ++k)
				{
					// Checks SIM k before any of its parameters are sent. If SIM2 fails the check,
					// SIM1's values and the volumes are already on the device.
					if(((RadioButton)Controls["groupBoxSim" + k.ToString()].
					             	Controls["groupBoxNetwork" + k.ToString()].
					             	Controls["radioButtonNetworkManual" + k.ToString()]).Checked)
					{
						// With mask "00000" the text leaves out unfilled positions, so a partly
						// typed code such as "250" has length 3 and is rejected.
						if(5 != ((MaskedTextBox)Controls["groupBoxSim" + k.ToString()].
						                    	Controls["groupBoxNetwork" + k.ToString()].
						                         Controls["maskedTextBoxPLMN" + k.ToString()]).Text.Length)
							throw new Exception("Укажите верный код PLMN длиной 5 цифр для SIM" + k.ToString());
					}
					
					// Код оператора PLMN
					list = new List<byte>();
					if(((RadioButton)Controls["groupBoxSim" + k.ToString()].
					             	Controls["groupBoxNetwork" + k.ToString()].
					             	Controls["radioButtonNetworkManual" + k.ToString()]).Checked)
					{
						// A manual code goes as five digit bytes with no NUL after them.
						list.AddRange(System.Text.Encoding.GetEncoding(1251).GetBytes(((MaskedTextBox)Controls["groupBoxSim" + k.ToString()].
						                                                       			 					  Controls["groupBoxNetwork" + k.ToString()].
						                                                       			                      Controls["maskedTextBoxPLMN" + k.ToString()]).Text.Trim()));
					}
					else
					{
						// Five zero bytes mean automatic selection; Read turns them back into
						// Auto.
						list.AddRange(new byte[5]);
					}
					dev.SetParameter(IproDevice.Device.ParameterGroup.GSM, 0, k, 11, list.ToArray());
					
					
					// Номер провайдера сотового оператора
					i = ((ComboBox)Controls["groupBoxSim" + k.ToString()].Controls["comboBoxOperator" + k.ToString()]).SelectedIndex;
					// The operator list index (0 to 5) is sent as a single byte.
					dev.SetParameter(IproDevice.Device.ParameterGroup.GSM, 0, k, 0, new byte[] { (byte)i });

					// Телефон для установки соединения
					list = new List<byte>();
					// Each text value is trimmed, encoded in code page 1251 and ends with one NUL
					// byte. An empty box therefore sends just the NUL.
					list.AddRange(System.Text.Encoding.GetEncoding(1251).GetBytes(Controls["groupBoxSim" + k.ToString()].Controls["groupBoxApn" + k.ToString()].Controls["textBoxPhone" + k.ToString()].Text.Trim()));
					list.Add(0);
					dev.SetParameter(IproDevice.Device.ParameterGroup.GSM, 0, k, 1, list.ToArray());

					// APN
					list = new List<byte>();
					// APN, parameter 2; the box allows up to 63 characters.
					list.AddRange(System.Text.Encoding.GetEncoding(1251).GetBytes(Controls["groupBoxSim" + k.ToString()].Controls["groupBoxApn" + k.ToString()].Controls["textBoxApn" + k.ToString()].Text.Trim()));
					list.Add(0);
					dev.SetParameter(IproDevice.Device.ParameterGroup.GSM, 0, k, 2, list.ToArray());

					// Имя пользователя
					list = new List<byte>();
					// User name, parameter 3.
					list.AddRange(System.Text.Encoding.GetEncoding(1251).GetBytes(Controls["groupBoxSim" + k.ToString()].Controls["groupBoxApn" + k.ToString()].Controls["textBoxUser" + k.ToString()].Text.Trim()));
					list.Add(0);
					dev.SetParameter(IproDevice.Device.ParameterGroup.GSM, 0, k, 3, list.ToArray());

					// Пароль
					list = new List<byte>();
					// Password, parameter 4.
					list.AddRange(System.Text.Encoding.GetEncoding(1251).GetBytes(Controls["groupBoxSim" + k.ToString()].Controls["groupBoxApn" + k.ToString()].Controls["textBoxPass" + k.ToString()].Text.Trim()));
					list.Add(0);
					dev.SetParameter(IproDevice.Device.ParameterGroup.GSM, 0, k, 4, list.ToArray());

					// Телефон баланса
					list = new List<byte>();
					// Balance request code, parameter 5.
					list.AddRange(System.Text.Encoding.GetEncoding(1251).GetBytes(Controls["groupBoxSim" + k.ToString()].Controls["textBoxBalance" + k.ToString()].Text.Trim()));
					list.Add(0);
					dev.SetParameter(IproDevice.Device.ParameterGroup.GSM, 0, k, 5, list.ToArray());
					
					// Запрос номера
					list = new List<byte>();
					// Own-number request code, parameter 10.
					list.AddRange(System.Text.Encoding.GetEncoding(1251).GetBytes(Controls["groupBoxSim" + k.ToString()].Controls["textBoxMyPhone" + k.ToString()].Text.Trim()));
					list.Add(0);
					dev.SetParameter(IproDevice.Device.ParameterGroup.GSM, 0, k, 10, list.ToArray());
				}
			}
			catch (Exception ex)
			{
				// Shows the write-failure message, including the PLMN length check's text.
				MessageBox.Show("Запись закончилась неудачно\r\n" + ex.Message);
				rc = false;
			}
			return rc;
		}

		// При изменении номера оператора
		void comboBoxGsmSim1Operator_SelectedIndexChanged(object sender, EventArgs e)
		{
			// "Другой"
			if(0 == comboBoxOperator1.SelectedIndex)
			{
				// "Другой" lets the user type every field and blanks them all, so any earlier
				// preset or typed text is lost.
				textBoxPhone1.Enabled = true;
				textBoxPhone1.Text = "";

				textBoxApn1.Enabled = true;
				textBoxApn1.Text = "";

				textBoxUser1.Enabled = true;
				textBoxUser1.Text = "";

				textBoxPass1.Enabled = true;
				textBoxPass1.Text = "";

				textBoxBalance1.Enabled = true;
				textBoxBalance1.Text = "";
				
				textBoxMyPhone1.Enabled = true;
				textBoxMyPhone1.Text = "";
			}
			else
			{
				// A named operator locks the boxes. Write still sends their text, because the
				// presets below are held in them.
				textBoxPhone1.Enabled = false;
				textBoxApn1.Enabled = false;
				textBoxUser1.Enabled = false;
				textBoxPass1.Enabled = false;
				textBoxBalance1.Enabled = false;
				textBoxMyPhone1.Enabled = false;
				
				// МТС
				if(1 == comboBoxOperator1.SelectedIndex)
				{
					// The branches test the list order: 1 МТС, 2 Билайн, 3 Мегафон, 4 Теле 2, 5
					// Йота.
					textBoxPhone1.Text = "*99#";
					textBoxApn1.Text = "internet.mts.ru";
					textBoxUser1.Text = "mts";
					textBoxPass1.Text = "mts";
					textBoxBalance1.Text = "*100#";
					textBoxMyPhone1.Text = "*111*0887#";
				}
				// Мегафон
				else if(3 == comboBoxOperator1.SelectedIndex)
				{
					textBoxPhone1.Text = "*99#";
					textBoxApn1.Text = "internet";
					textBoxUser1.Text = "";
					textBoxPass1.Text = "";
					textBoxBalance1.Text = "*100#";
					textBoxMyPhone1.Text = "*205#";
				}
				// Билайн
				else if(2 == comboBoxOperator1.SelectedIndex)
				{
					textBoxPhone1.Text = "*99#";
					textBoxApn1.Text = "internet.beeline.ru";
					textBoxUser1.Text = "beeline";
					textBoxPass1.Text = "beeline";
					textBoxBalance1.Text = "*102#";
					textBoxMyPhone1.Text = "*110*10#";
				}
				// Теле 2
				else if(4 == comboBoxOperator1.SelectedIndex)
				{
					textBoxPhone1.Text = "*99#";
					textBoxApn1.Text = "internet.tele2.ru";
					textBoxUser1.Text = "";
					textBoxPass1.Text = "";
					textBoxBalance1.Text = "*105#";
					textBoxMyPhone1.Text = "*201#";
				}
				// Йота
				else if(5 == comboBoxOperator1.SelectedIndex)
				{
					textBoxPhone1.Text = "*99#";
					textBoxApn1.Text = "internet.yota";
					textBoxUser1.Text = "";
					textBoxPass1.Text = "";
					textBoxBalance1.Text = "*100#";
					textBoxMyPhone1.Text = "*103#";
				}
			}
		}

		/// <summary>
		/// Mirrors the SIM1 handler for the SIM2 controls.
		/// </summary>
		void comboBoxGsmSim2Operator_SelectedIndexChanged(object sender, EventArgs e)
		{
			// "Другой"
			if(0 == comboBoxOperator2.SelectedIndex)
			{
				// Unlocks and blanks the SIM2 fields.
				textBoxPhone2.Enabled = true;
				textBoxPhone2.Text = "";

				textBoxApn2.Enabled = true;
				textBoxApn2.Text = "";

				textBoxUser2.Enabled = true;
				textBoxUser2.Text = "";

				textBoxPass2.Enabled = true;
				textBoxPass2.Text = "";

				textBoxBalance2.Enabled = true;
				textBoxBalance2.Text = "";
				
				textBoxMyPhone2.Enabled = true;
				textBoxMyPhone2.Text = "";
			}
			else
			{
				// Locks the SIM2 fields for a named operator.
				textBoxPhone2.Enabled = false;
				textBoxApn2.Enabled = false;
				textBoxUser2.Enabled = false;
				textBoxPass2.Enabled = false;
				textBoxBalance2.Enabled = false;
				textBoxMyPhone2.Enabled = false;
				
				// МТС
				if(1 == comboBoxOperator2.SelectedIndex)
				{
					// Preset values are the same as for SIM1 at each index.
					textBoxPhone2.Text = "*99#";
					textBoxApn2.Text = "internet.mts.ru";
					textBoxUser2.Text = "mts";
					textBoxPass2.Text = "mts";
					textBoxBalance2.Text = "*100#";
					textBoxMyPhone2.Text = "*111*0887#";
				}
				// Мегафон
				else if(3 == comboBoxOperator2.SelectedIndex)
				{
					textBoxPhone2.Text = "*99#";
					textBoxApn2.Text = "internet";
					textBoxUser2.Text = "";
					textBoxPass2.Text = "";
					textBoxBalance2.Text = "*100#";
					textBoxMyPhone2.Text = "*205#";
				}
				// Билайн
				else if(2 == comboBoxOperator2.SelectedIndex)
				{
					textBoxPhone2.Text = "*99#";
					textBoxApn2.Text = "internet.beeline.ru";
					textBoxUser2.Text = "beeline";
					textBoxPass2.Text = "beeline";
					textBoxBalance2.Text = "*102#";
					textBoxMyPhone2.Text = "*110*10#";
				}
				// Теле 2
				else if(4 == comboBoxOperator2.SelectedIndex)
				{
					textBoxPhone2.Text = "*99#";
					textBoxApn2.Text = "internet.tele2.ru";
					textBoxUser2.Text = "";
					textBoxPass2.Text = "";
					textBoxBalance2.Text = "*105#";
					textBoxMyPhone2.Text = "*201#";
				}
				// Йота
				else if(5 == comboBoxOperator2.SelectedIndex)
				{
					textBoxPhone2.Text = "*99#";
					textBoxApn2.Text = "internet.yota";
					textBoxUser2.Text = "";
					textBoxPass2.Text = "";
					textBoxBalance2.Text = "*100#";
					textBoxMyPhone2.Text = "*103#";
				}
			}
		}
		
		/// <summary>
		/// Writes a "section" named GSM holding the two volumes and one nested section per SIM.
		/// </summary>
		public void GetXml(XmlTextWriter writer)
		{
			writer.WriteStartElement("section");
			writer.WriteAttributeString("name", strXml);

			// The volumes are written as decimal text, which SetXml reads back with int.Parse.
			xml.WriteParam(writer, "param", "microphone", numericUpDownMic.Value.ToString());
			xml.WriteParam(writer, "param", "speaker", numericUpDownSpeaker.Value.ToString());

			for (int i = 1; i <= 2; ++i)
			{
				// The nested section is named "SIM1" or "SIM2", the key SetXml looks up.
				writer.WriteStartElement("section");
				writer.WriteAttributeString("name", "SIM" + i.ToString());
				
				// The operator is stored as its list index, not its caption.
				xml.WriteParam(writer, "param", "provider", ((ComboBox)Controls["groupBoxSim" + i.ToString()].Controls["comboBoxOperator" + i.ToString()]).SelectedIndex.ToString());
				xml.WriteParam(writer, "param", "phone", Controls["groupBoxSim" + i.ToString()].Controls["groupBoxApn" + i.ToString()].Controls["textBoxPhone" + i.ToString()].Text);
				xml.WriteParam(writer, "param", "apn", Controls["groupBoxSim" + i.ToString()].Controls["groupBoxApn" + i.ToString()].Controls["textBoxApn" + i.ToString()].Text);
				xml.WriteParam(writer, "param", "user", Controls["groupBoxSim" + i.ToString()].Controls["groupBoxApn" + i.ToString()].Controls["textBoxUser" + i.ToString()].Text);
				xml.WriteParam(writer, "param", "password", Controls["groupBoxSim" + i.ToString()].Controls["groupBoxApn" + i.ToString()].Controls["textBoxPass" + i.ToString()].Text);
				xml.WriteParam(writer, "param", "balance", Controls["groupBoxSim" + i.ToString()].Controls["textBoxBalance" + i.ToString()].Text);
				xml.WriteParam(writer, "param", "myphone", Controls["groupBoxSim" + i.ToString()].Controls["textBoxMyphone" + i.ToString()].Text);
				xml.WriteParam(writer, "param", "PLMN", ((MaskedTextBox)Controls["groupBoxSim" + i.ToString()].
					   			 				           Controls["groupBoxNetwork" + i.ToString()].
					    		                           Controls["maskedTextBoxPLMN" + i.ToString()]).Text);
				// "1" marks manual network selection and "0" marks automatic.
				xml.WriteParam(writer, "param", "PLMNen", ((RadioButton)Controls["groupBoxSim" + i.ToString()].
					   			 					         Controls["groupBoxNetwork" + i.ToString()].
					                               	         Controls["radioButtonNetworkManual" + i.ToString()]).Checked ? "1" : "0");
				
				// Closes the SIM section before the loop opens the next one.
				writer.WriteEndElement();
			}
			// Closes the GSM section.
			writer.WriteEndElement();
		}

		/// <summary>
		/// Expects the parent node that holds the GSM section. A missing section or a volume that
		/// is not a whole number from 0 to 10 throws, because nothing here catches it.
		/// </summary>
		public void SetXml(XmlNode sectionNode)
		{
			// The search is for a child section whose name attribute is "GSM".
			sectionNode = sectionNode.SelectSingleNode("section[@name=\"" + strXml + "\"]");
			numericUpDownMic.Value = int.Parse(xml.ReadParam(sectionNode, "microphone"));
			numericUpDownSpeaker.Value = int.Parse(xml.ReadParam(sectionNode, "speaker"));

			for (int i = 1; i <= 2; ++i)
			{
				// A missing SIM section leaves that SIM's fields unchanged.
				XmlNode node = xml.GetNode(sectionNode, "SIM" + i.ToString());
				if (node == null) continue;

				((ComboBox)Controls["groupBoxSim" + i.ToString()].Controls["comboBoxOperator" + i.ToString()]).SelectedIndex = int.Parse(xml.ReadParam(node, "provider"));
				// Set after the operator index so the stored text replaces what the operator
				// handler filled in.
				Controls["groupBoxSim" + i.ToString()].Controls["groupBoxApn" + i.ToString()].Controls["textBoxPhone" + i.ToString()].Text = xml.ReadParam(node, "phone");
				// Stored APN.
				Controls["groupBoxSim" + i.ToString()].Controls["groupBoxApn" + i.ToString()].Controls["textBoxApn" + i.ToString()].Text = xml.ReadParam(node, "apn");
				// Stored user name.
				Controls["groupBoxSim" + i.ToString()].Controls["groupBoxApn" + i.ToString()].Controls["textBoxUser" + i.ToString()].Text = xml.ReadParam(node, "user");
				// Stored password.
				Controls["groupBoxSim" + i.ToString()].Controls["groupBoxApn" + i.ToString()].Controls["textBoxPass" + i.ToString()].Text = xml.ReadParam(node, "password");
				// Stored balance request code.
				Controls["groupBoxSim" + i.ToString()].Controls["textBoxBalance" + i.ToString()].Text = xml.ReadParam(node, "balance");
				// Stored own-number request code.
				Controls["groupBoxSim" + i.ToString()].Controls["textBoxMyphone" + i.ToString()].Text = xml.ReadParam(node, "myphone");
				((MaskedTextBox)Controls["groupBoxSim" + i.ToString()].
					   			 Controls["groupBoxNetwork" + i.ToString()].
				 				 Controls["maskedTextBoxPLMN" + i.ToString()]).Text = xml.ReadParam(node, "PLMN");
				((RadioButton)Controls["groupBoxSim" + i.ToString()].
					   			  Controls["groupBoxNetwork" + i.ToString()].
				 				  Controls["radioButtonNetworkManual" + i.ToString()]).Checked = (xml.ReadParam(node, "PLMNen") == "1");
				((RadioButton)Controls["groupBoxSim" + i.ToString()].
					   			  Controls["groupBoxNetwork" + i.ToString()].
				 				  Controls["radioButtonNetworkAuto" + i.ToString()]).Checked = (xml.ReadParam(node, "PLMNen") != "1");
			}
		}

		/// <summary>
		/// This module reports no outputs.
		/// </summary>
		public List<ClassOutputs> GetOutputs() { return null; }
		/// <summary>
		/// Outputs are ignored.
		/// </summary>
		public void SetOutputs(ClassOutputs[] outputs) {}
		
		/// <summary>
		/// Reads only the signal level, using the device stored by the constructor, and opens and
		/// closes it on its own.
		/// </summary>
		void buttonRssi_Click(object sender, EventArgs e)
		{
			// Leaves at once when the main form refuses the lock.
			if (!Globals.form.LockControl()) return;

			try
			{
				byte[] res = null;
				// Read and Write are handed a device by their caller, but this handler opens its
				// own.
				dev.Open();

				//Уровень сигнала модема модуля GSM
				if((res = dev.GetParameter(IproDevice.Device.ParameterGroup.GSM, 0, 0, 2)) != null)
					labelRssi.Text = res[0].ToString() + "%";
				else
					labelRssi.Text = "нет информации";				
			}
			catch 
			{
				// Any failure, including failing to open, shows the no-information text and no
				// error message.
				labelRssi.Text = "нет информации";
			}
			finally
			{
				// Errors while closing are ignored so they cannot skip the unlock below.
				try { dev.Close(); } catch {}
			}

			// Runs after every path through the try, because the catch takes every exception.
			Globals.form.UnlockControl();
		}
		
		/// <summary>
		/// The event fires both when Manual is checked and when it is unchecked, so one handler
		/// shows and hides the PLMN box and label.
		/// </summary>
		void radioButtonNetworkManual1_CheckedChanged(object sender, EventArgs e)
		{
			if(((RadioButton)sender).Checked)
			{
				maskedTextBoxPLMN1.Visible = labelPLMN1.Visible = true;
			}
			else
			{
				maskedTextBoxPLMN1.Visible = labelPLMN1.Visible = false;
			}				
		}
		
		/// <summary>
		/// Same show-and-hide logic for the SIM2 PLMN controls.
		/// </summary>
		void radioButtonNetworkManual2_CheckedChanged(object sender, EventArgs e)
		{
			if(((RadioButton)sender).Checked)
			{
				maskedTextBoxPLMN2.Visible = labelPLMN2.Visible = true;
			}
			else
			{
				maskedTextBoxPLMN2.Visible = labelPLMN2.Visible = false;
			}				
		}
	}
}
