/*
 * Edits a device's Smartcom connection settings (enable flag, object name, password, send
 * interval, retry count, and one server address and port) and moves them between the form, the
 * ScConnect parameter group of a Device, and an XML section. Read clears the form, then fetches
 * each parameter. Write encodes each field and sends it. In both, an exception stops the remaining
 * parameters, shows a message and returns false. Every other field sits in a panel that the
 * checkbox handler shows or hides, so setting Checked in Clear, Read or SetXml also toggles the
 * panel.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using IproDevice;

namespace Multiconfig
{
    public partial class UserControlSmartcom : UserControl, InterfaceModule
    {
        public string strWrite { get { return "Передача параметров сервера учёта"; } }
        public string strRead { get { return "Считывание параметров сервера учёта"; } }
        /// <summary>
        /// GetXml writes the section under this name and SetXml looks it up by this name, so
        /// changing it stops SetXml from finding sections saved earlier.
        /// </summary>
        private string strXml { get { return "Smartcom"; } }
        
        public UserControlSmartcom()
        {
            InitializeComponent();

            Dock = DockStyle.Top;
            // Runs after InitializeComponent, because Clear needs the controls to exist.
            Clear();
        }

        public void Clear()
        {
            checkBoxEnable.Checked = false;

            textBoxLogin.Text = "";
            textBoxPassword.Text = "";

            texBoxNumericLife.Text = "";
            texBoxNumericRetries.Text = "";

            textBoxSurUrl1.Text = "";
            textBoxSurPort1.Text = "";
        }

        public void Defaults()
        {
            Clear();

			// Clear has already turned the enable flag off and emptied every field, so only the
			// interval and the retry count get a value.
			texBoxNumericLife.Text = "0";
			texBoxNumericRetries.Text = "0";
        }

        public void SetBoardRevision(string rev) { }

        /// <summary>
        /// Returns null, so callers must handle a null list.
        /// </summary>
        public List<ClassOutputs> GetOutputs() { return null;  }

        public void SetOutputs(ClassOutputs[] outputs) { }

        /// <summary>
        /// Each setting is addressed by the ScConnect group plus three bytes: 01 00 00 to 01 00 04
        /// for general settings, and 01 03 00 to 01 03 01 for server 1. A null result leaves the
        /// field as Clear left it.
        /// </summary>
        public bool Read(Device dev)
        {
            byte[]  param;

            bool ret = true;

            Clear();

            try
            {
                // Разрешить смарт-ком
                if ((param = dev.GetParameter(Device.ParameterGroup.ScConnect, 0x01, 0x00, 0x00)) != null)
                {
                    // Any nonzero byte counts as enabled.
                    checkBoxEnable.Checked = param[0] != 0;
                }

                // Имя объекта у смарт-ком
                if ((param = dev.GetParameter(Device.ParameterGroup.ScConnect, 0x01, 0x00, 0x01)) != null)
                {
                    string s = Encoding.GetEncoding(1251).GetString(param);
                    // Strings arrive as Windows-1251 bytes ending in a zero, and the text before
                    // the first zero is kept, e.g. 'A','B',0,'x' gives "AB". Without a zero byte,
                    // IndexOf returns -1 and Substring throws, which ends the read in the catch.
                    textBoxLogin.Text = s.Substring(0, s.IndexOf('\x0'));
                }

                // Пароль
                if ((param = dev.GetParameter(Device.ParameterGroup.ScConnect, 0x01, 0x00, 0x02)) != null)
                {
                    string s = Encoding.GetEncoding(1251).GetString(param);
                    textBoxPassword.Text = s.Substring(0, s.IndexOf('\x0'));
                }

                // Интервал
                if ((param = dev.GetParameter(Device.ParameterGroup.ScConnect, 0x01, 0x00, 0x03)) != null)
                {
                    // A two-byte value read with BitConverter, e.g. bytes 0x2C,0x01 give 300 on a
                    // little-endian machine, matching the low-first order Write sends.
                    texBoxNumericLife.Text = BitConverter.ToUInt16(param, 0).ToString();
                }
                
                // Retries
                if ((param = dev.GetParameter(Device.ParameterGroup.ScConnect, 0x01, 0x00, 0x04)) != null)
                {                
                    // A single byte, so the shown range is 0 to 255.
                    texBoxNumericRetries.Text = param[0].ToString();
                }                
                
                // Сервер 1. URL
                if ((param = dev.GetParameter(Device.ParameterGroup.ScConnect, 0x01, 0x03, 0x00)) != null)
                {
                    string s = Encoding.GetEncoding(1251).GetString(param);
                    textBoxSurUrl1.Text = s.Substring(0, s.IndexOf('\x0'));
                }

                // Сервер 1. Порт.
                if ((param = dev.GetParameter(Device.ParameterGroup.ScConnect, 0x01, 0x03, 0x01)) != null)
                {                
                    textBoxSurPort1.Text = BitConverter.ToUInt16(param, 0).ToString();
                }                
            }
            catch (Exception ex)
            {
                MessageBox.Show("Чтение закончилось неудачно\r\n" + ex.Message);
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Uses the same keys as Read. Each SetParameter call is separate, so a failure partway
        /// through leaves the earlier parameters already sent.
        /// </summary>
        public bool Write(Device dev)
        {
            List<byte> param;
            int n;

            bool ret = true;

            try
            {
                // Разрешить смарт-ком
                param = new List<byte>(new byte[] { (byte)(checkBoxEnable.Checked ? 1 : 0) });
                dev.SetParameter(Device.ParameterGroup.ScConnect, 0x01, 0x00, 0x00, param.ToArray());

                // Имя объекта
                param = new List<byte>(Encoding.GetEncoding(1251).GetBytes(textBoxLogin.Text.Trim()));
                // Appends the zero terminator that Read searches for. The text is trimmed before
                // it is encoded.
                param.Add(0);
                dev.SetParameter(Device.ParameterGroup.ScConnect, 0x01, 0x00, 0x01, param.ToArray());

                // Пароль
                param = new List<byte>(Encoding.GetEncoding(1251).GetBytes(textBoxPassword.Text.Trim()));
                param.Add(0);
                dev.SetParameter(Device.ParameterGroup.ScConnect, 0x01, 0x00, 0x02, param.ToArray());
                
                // Интервал PING.
                n = texBoxNumericLife.Text == "" ? 0 : int.Parse(texBoxNumericLife.Text.Trim());
                // Low byte first, e.g. 300 becomes 0x2C,0x01. The field takes at most 4 digits, so
                // 9999 fits in two bytes.
                param = new List<byte>(new byte[] { (byte)n, (byte)(n >> 8) });
                dev.SetParameter(Device.ParameterGroup.ScConnect, 0x01, 0x00, 0x03, param.ToArray());
                
                // Количество попыток
                n = texBoxNumericRetries.Text == "" ? 0 : int.Parse(texBoxNumericRetries.Text.Trim());
                // The field takes at most two digits, so 0 to 99 fits the one-byte cast.
                param = new List<byte>(new byte[] { (byte)n });
                dev.SetParameter(Device.ParameterGroup.ScConnect, 0x01, 0x00, 0x04, param.ToArray());

                // Адрес 1
                param = new List<byte>(Encoding.GetEncoding(1251).GetBytes(textBoxSurUrl1.Text.Trim()));
                param.Add(0);
                dev.SetParameter(Device.ParameterGroup.ScConnect, 0x01, 0x03, 0x00, param.ToArray());

                // Порт 1
                n = textBoxSurPort1.Text == "" ? 0 : int.Parse(textBoxSurPort1.Text.Trim());
                // Same two-byte low-first layout as the interval. The five-digit field allows up
                // to 99999; a port above 65535 fails the write instead of losing its high bits.
                param = new List<byte>(BitConverter.GetBytes(checked((ushort)n)));
                dev.SetParameter(Device.ParameterGroup.ScConnect, 0x01, 0x03, 0x01, param.ToArray());
            }
            catch (Exception ex)
            {
                MessageBox.Show("Запись закончилась неудачно\r\n" + ex.Message);
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Stores the raw field texts without checking them, under the same keys that SetXml reads.
        /// </summary>
        public void GetXml(XmlTextWriter writer)
        {
            writer.WriteStartElement("section");
            writer.WriteAttributeString("name", null, strXml);              

            xml.WriteParam(writer, "param", "enable", checkBoxEnable.Checked ? "1" : "0");

            xml.WriteParam(writer, "param", "user", textBoxLogin.Text);
            xml.WriteParam(writer, "param", "password", textBoxPassword.Text);

            xml.WriteParam(writer, "param", "retries", texBoxNumericRetries.Text);
            xml.WriteParam(writer, "param", "ping", texBoxNumericLife.Text);

            xml.WriteParam(writer, "param", "url1", textBoxSurUrl1.Text);
            xml.WriteParam(writer, "param", "port1", textBoxSurPort1.Text);
           
            writer.WriteEndElement();
        }

        public void SetXml(XmlNode sectionNode)
        {
            // Replaces the argument with the matching child section. If none matches, null is
            // passed to every xml.ReadParam call.
            sectionNode = sectionNode.SelectSingleNode("section[@name=\"" + strXml + "\"]");

            // Only the exact text "1" enables.
            checkBoxEnable.Checked = xml.ReadParam(sectionNode, "enable") == "1" ? true : false;

            textBoxLogin.Text =     xml.ReadParam(sectionNode, "user");
            textBoxPassword.Text =  xml.ReadParam(sectionNode, "password");
            
            texBoxNumericRetries.Text = xml.ReadParam(sectionNode, "retries");
            texBoxNumericLife.Text = xml.ReadParam(sectionNode, "ping");
            
            textBoxSurUrl1.Text = xml.ReadParam(sectionNode, "url1");
            textBoxSurPort1.Text = xml.ReadParam(sectionNode, "port1");
        }

        private void checkBoxEnable_CheckedChanged_1(object sender, EventArgs e)
        {
            // The designer starts the panel hidden, and this handler keeps the panel's visibility
            // in step with the checkbox.
            panel1.Visible = checkBoxEnable.Checked;
        }        
    }
}
