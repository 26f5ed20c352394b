/*
 * Reads device identity, firmware, GSM, clock and WiFi values from a Device through GetParameter,
 * decodes each byte array into text, and shows it in read-only boxes. Write sends back only the
 * device name, the device password and the SIM number. Read clears every box first, then queries
 * each parameter on its own: a null reply leaves that box blank, while an exception stops the
 * remaining reads, shows a message and returns false, keeping whatever was already filled.
 * Visibility chosen in the constructor also gates I/O, because the name is read and written only
 * while its box is visible. Name and password also round-trip through an XML section.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using IproDevice;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Linq;

namespace Multiconfig {
	public partial class UserControlKtInfo : UserControl, InterfaceModule {
		public string strWrite { get { return ""; } }
		public string strRead { get { return "Считывание информации об устройстве"; } }
		string strXml { get { return ""; } }

		/// <summary>
		/// Hiding the WiFi group and the functional-version row affects display only, since Read
		/// still fills those boxes.
		/// </summary>
		public UserControlKtInfo(bool showWiFi, bool showName) {
			InitializeComponent();
			this.Dock = DockStyle.Top;

			if (!showWiFi) {
				groupBoxWiFi.Visible = false;
				textBoxSet.Visible = false;
				labelSet.Visible = false;
			}
			if (!showName) {
				labelDeviceName.Visible = false;
				textBoxDeviceName.Visible = false;
			}

			Clear();
		}

		public void Clear() {
			// Relocks the SIM number box, so an unlock from an earlier session does not carry into
			// the next Write.
			textBoxSimNum.ReadOnly = true;
			textBoxDeviceType.Text = "";
			textBoxHw.Text = "";
			textBoxFw.Text = "";
			textBoxIMEI.Text = "";
			textBoxImsi.Text = "";
			textBoxSimBalance.Text = "";
			textBoxSimNum.Text = "";
			textBoxDateTime.Text = "";
			textBoxWifiFw.Text = "";
			textBoxWifiIp.Text = "";
			textBoxWifiMac.Text = "";
			textBoxSet.Text = "";
			textBoxDeviceName.Text = "";
			textBoxDevicePass.Text = "";
		}

		public void Defaults() {
			Clear();
		}

		public void SetBoardRevision(string rev) { }

		public bool Read(Device dev) {
			Byte[] b;
			bool succeed = true;

			Clear();
			try {
				if ((b = dev.GetParameter(Device.ParameterGroup.Device, 0, 0, 2)) != null) {
					textBoxDeviceType.Text = dev.GetDeviceName(BitConverter.ToUInt16(b, 0));
				}

				if (textBoxDeviceName.Visible && (b = dev.GetParameter(Device.ParameterGroup.Device, 0, 0, 19)) != null) {
					// Device strings are decoded with code page 1251 and cut at the first NUL
					// byte.
					string s = System.Text.Encoding.GetEncoding(1251).GetString(b);
					int o = s.IndexOf('\0');
					// Unlike the other strings, a name with no NUL is kept whole.
					if (o >= 0) {
						s = s.Substring(0, o);
					}
					textBoxDeviceName.Text = s;
				}

				if ((b = dev.GetParameter(Device.ParameterGroup.Device, 0, 0, 20)) != null) {
					string s = System.Text.Encoding.GetEncoding(1251).GetString(b);
					textBoxDevicePass.Text = s.Substring(0, s.IndexOf('\0'));
				}

				if ((b = dev.GetParameter(Device.ParameterGroup.Device, 0, 0, 3)) != null) {
					string s = System.Text.Encoding.GetEncoding(1251).GetString(b);
					textBoxHw.Text = s.Substring(0, s.IndexOf('\0'));
				}
				if ((b = dev.GetParameter(Device.ParameterGroup.Device, 0, 0, 4)) != null) {
					string s = System.Text.Encoding.GetEncoding(1251).GetString(b);
					textBoxFw.Text = s.Substring(0, s.IndexOf('\0'));
				}
				if ((b = dev.GetParameter(Device.ParameterGroup.Device, 0, 0, 5)) != null) {
					// Appends two one-byte fields printed as two digits each, then a 16-bit value
					// from offset 2 padded to four digits.
					textBoxFw.Text += " от " + b[0].ToString("00") + "/" + b[1].ToString("00") + "/" + BitConverter.ToUInt16(b, 2).ToString("0000");
				}


				if ((b = dev.GetParameter(Device.ParameterGroup.ModemGsm, 0, 0, 3)) != null) {
					string s = System.Text.Encoding.GetEncoding(1251).GetString(b);
					textBoxIMEI.Text = s.Substring(0, s.IndexOf('\0'));
				}
				if ((b = dev.GetParameter(Device.ParameterGroup.ModemGsm, 0, 1, 8)) != null) {
					string s = System.Text.Encoding.GetEncoding(1251).GetString(b);
					textBoxImsi.Text = s.Substring(0, s.IndexOf('\0'));
				}

				// Balance and number are fetched only when an IMSI was read.
				if (textBoxImsi.Text != "") {
					if ((b = dev.GetParameter(Device.ParameterGroup.ModemGsm, 0, 1, 6)) != null) {
						int bal = BitConverter.ToInt32(b, 0);
						// The balance is stored in hundredths, so 12345 shows as "123.45"; values
						// at or below -1000000 leave the box blank.
						if (bal > -1000000)
							textBoxSimBalance.Text = (bal / 100.0).ToString("0.00");
					}
					if ((b = dev.GetParameter(Device.ParameterGroup.ModemGsm, 0, 1, 7)) != null) {
						string s = System.Text.Encoding.GetEncoding(1251).GetString(b);
						s = s.Substring(0, s.IndexOf('\0'));
						// Adds a "+" to a non-empty number; Write strips it again with TrimStart.
						textBoxSimNum.Text = s.Length > 0 ? "+" + s : "";
					}
				}

				int offset = 0;
				if ((b = dev.GetParameter(Device.ParameterGroup.Device, 0, 0, 14)) != null) {
					// The first byte is reinterpreted as signed and counts quarter hours: -6 gives
					// 3600 * -6 / 4 = -5400 seconds.
					sbyte[] f = Array.ConvertAll(new byte[] { b[0] }, x => unchecked((sbyte)x));
					offset = 3600 * f[0] / 4;
				}
				if ((b = dev.GetParameter(Device.ParameterGroup.Device, 0, 0, 1)) != null) {
					// Device time is unsigned seconds since 1970-01-01, shifted by the offset
					// above, which stays zero if that read returned null.
					UInt32 t = BitConverter.ToUInt32(b, 0);
					DateTime dt = new DateTime(1970, 1, 1);
					dt = dt.AddSeconds(t);
					dt = dt.AddSeconds(offset);
					textBoxDateTime.Text = dt.ToString("dd/MM/yyyy H:mm:ss");
				}

				if ((b = dev.GetParameter(Device.ParameterGroup.Device, 0, 0, 13)) != null) {
					textBoxSet.Text = dev.GetPresetName(b[0]);
				}

				if ((b = dev.GetParameter(Device.ParameterGroup.Wifi, 0, 0, 6)) != null) {
					string s = System.Text.Encoding.GetEncoding(1251).GetString(b);
					textBoxWifiFw.Text = s.Substring(0, s.IndexOf('\0'));
				}
				if ((b = dev.GetParameter(Device.ParameterGroup.Wifi, 0, 0, 3)) != null) {
					string s = System.Text.Encoding.GetEncoding(1251).GetString(b);
					s = s.Substring(0, s.IndexOf('\0')).ToUpper();
					// Groups of two characters get a colon after them and the last colon is
					// trimmed: "a1b2c3" becomes "A1:B2:C3".
					textBoxWifiMac.Text = Regex.Replace(s, "(.{2})", "$1:").TrimEnd(':');
				}
				if ((b = dev.GetParameter(Device.ParameterGroup.Wifi, 0, 0, 4)) != null) {
					string s = System.Text.Encoding.GetEncoding(1251).GetString(b);
					textBoxWifiIp.Text = s.Substring(0, s.IndexOf('\0'));
				}
			}
			catch (Exception ex) {
				MessageBox.Show(strRead + " закончилось неудачно\r\n" + ex.Message);
				succeed = false;
			}

			return succeed;
		}

		/// <summary>
		/// Each string is encoded in code page 1251 with a terminating zero byte added; the
		/// password is always sent, the name only when its box is visible.
		/// </summary>
		public bool Write(Device dev) {
			List<Byte> b;
			bool succeed = true;

			try {
				if (textBoxDeviceName.Visible) {
					b = new List<Byte>(System.Text.Encoding.GetEncoding(1251).GetBytes(textBoxDeviceName.Text.Trim()));
					b.Add(0);
					dev.SetParameter(Device.ParameterGroup.Device, 0, 0, 19, b.ToArray());
				}

				b = new List<Byte>(System.Text.Encoding.GetEncoding(1251).GetBytes(textBoxDevicePass.Text.Trim()));
				b.Add(0);
				dev.SetParameter(Device.ParameterGroup.Device, 0, 0, 20, b.ToArray());

				// Sent even when the box stayed read-only, so a plain Write resends the number
				// that Read showed; a locked empty box (nothing read) leaves the device's number.
				if (textBoxSimNum.Text.Trim() != "" || !textBoxSimNum.ReadOnly) {
					b = new List<Byte>(System.Text.Encoding.GetEncoding(1251).GetBytes(textBoxSimNum.Text.Trim().TrimStart('+')));
					b.Add(0);
					dev.SetParameter(Device.ParameterGroup.ModemGsm, 0, 1, 7, b.ToArray());
				}
			}
			catch (Exception ex) {
				MessageBox.Show(strWrite + " закончилась неудачно\r\n" + ex.Message);
				succeed = false;
			}

			return succeed;
		}

		/// <summary>
		/// Stores only the name and password; SetXml looks up the section by the same name
		/// attribute and reads them back.
		/// </summary>
		public void GetXml(XmlTextWriter writer) {
			writer.WriteStartElement("section");
			writer.WriteAttributeString("name", null, strXml);

			xml.WriteParam(writer, "param", "DevName", textBoxDeviceName.Text);
			xml.WriteParam(writer, "param", "DevPass", textBoxDevicePass.Text);

			writer.WriteEndElement();
		}

		public void SetXml(XmlNode sectionNode) {
			sectionNode = sectionNode.SelectSingleNode("section[@name=\"" + strXml + "\"]");

			textBoxDeviceName.Text = xml.ReadParam(sectionNode, "DevName");
			textBoxDevicePass.Text = xml.ReadParam(sectionNode, "DevPass");
		}

		public List<ClassOutputs> GetOutputs() {
			return null;
		}

		public void SetOutputs(ClassOutputs[] outputs) { }

		/// <summary>
		/// Once unlocked, Write sends the number even when the box is empty.
		/// </summary>
		private void linkLabelSim1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			textBoxSimNum.ReadOnly = false;
		}
	}
}
