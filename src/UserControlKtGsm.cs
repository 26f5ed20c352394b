/*
 * Edits a device's GSM and SIM settings and moves them between the screen, the device and an XML
 * file. Read and Write address the SETUP group, with (0,1,n) for the SIM fields and (0,0,2) for
 * the signal level. Strings travel as Windows-1251 bytes ended by a NUL. GetXml and SetXml store
 * the same fields in a nested "section" element. Choosing an operator fills and locks preset
 * values, so code that sets the operator index must set the text fields after it, or the presets
 * overwrite them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Multiconfig
{
    public partial class UserControlKtGsm : UserControl, InterfaceModule
    {
        #region Идентификация

        /// <summary>
        /// strWrite and strRead head the failure dialogs shown by Write and Read.
        /// </summary>
        public String strWrite { get { return "Передача набора параметров GSM"; } }
        public String strRead { get { return "Считывание набора параметров GSM"; } }
        /// <summary>
        /// Names the outer XML section; GetXml writes it and SetXml looks it up by the same value,
        /// so the two stay in step.
        /// </summary>
        String strXml { get { return "GSM"; } }

        #endregion

        #region Вспомогательные переменные

        /// <summary>
        /// Clear runs before the device is stored; it touches only controls, so the order is
        /// harmless.
        /// </summary>
        public UserControlKtGsm(IproDevice.Device dev)
        {
            InitializeComponent();

            Dock = DockStyle.Top;

            // Swallowing the wheel keeps a scroll over the combo box from changing the operator,
            // which would overwrite the six text fields with presets.
            comboBoxOperator.MouseWheel += new MouseEventHandler(DoNothing_MouseWheel);

            Clear();

            this.dev = dev;
        }

        /// <summary>
        /// The cast relies on WinForms passing HandledMouseEventArgs for MouseWheel; setting
        /// Handled stops the ComboBox from acting on the wheel.
        /// </summary>
        void DoNothing_MouseWheel(object sender, EventArgs e)
        {
            HandledMouseEventArgs hme = (HandledMouseEventArgs)e;
            hme.Handled = true;
        }

        /// <summary>
        /// Used only by the signal-level button; Read and Write work on the device passed to them.
        /// </summary>
        IproDevice.Device dev;

        #endregion

        #region Интерфейс InterfaceModule

        /// <summary>
        /// On first use the index moves from -1 to 0, so the operator handler enables and blanks
        /// the boxes. Checking the automatic radio unchecks the manual one, and its CheckedChanged
        /// handler hides the PLMN controls.
        /// </summary>
        public void Clear()
        {
            comboBoxOperator.SelectedIndex = 0;
            textBoxPhone.Text = "";
            textBoxApn.Text = "";
            textBoxUser.Text = "";
            textBoxPass.Text = "";
            textBoxBalance.Text = "";
            textBoxMyPhone.Text = "";
            labelRssi.Text = "нет информации";
            maskedTextBoxPLMN.Clear();
            radioButtonNetworkAuto.Checked = true;
        }

        /// <summary>
        /// The module has no defaults beyond an empty form.
        /// </summary>
        public void Defaults()
        {
            Clear();
        }

        public void SetBoardRevision(String rev) { /* ничего не делаем */ }

        /// <summary>
        /// Clear runs first, so any parameter the device returns as null leaves its field empty.
        /// Each parameter is read on its own. An exception stops the rest, shows a dialog and
        /// returns false; fields filled before it keep their values.
        /// </summary>
        public bool Read(IproDevice.Device dev)
        {
            byte[] byteArray;
            bool status = true;
            Clear();
            try
            {
                String str;
                //-----
                if ((byteArray = dev.GetParameter(IproDevice.Device.ParameterGroup.SETUP, 0, 1, 11)) != null)
                {
                    // Parameter 11 is the PLMN. Write sends five zero bytes in automatic mode; cut
                    // at the first NUL they give "", length 0, so automatic is chosen. "25001" has
                    // length 5 and selects manual mode.
                    str = Encoding.GetEncoding(1251).GetString(byteArray);
                    int strTerminator = str.IndexOf('\0');
                    if (strTerminator >= 0)
                        str = str.Substring(0, strTerminator);
                    if (str.Length == 5)
                    {
                        radioButtonNetworkManual.Checked = true;
                        maskedTextBoxPLMN.Text = str;
                    }
                    else
                    {
                        radioButtonNetworkAuto.Checked = true;
                        maskedTextBoxPLMN.Clear();
                    }
                }
                //-----
                if ((byteArray = dev.GetParameter(IproDevice.Device.ParameterGroup.SETUP, 0, 1, 0)) != null)
                {
                    // The operator index comes from the first byte. Setting it can fire the
                    // operator handler, which writes presets into the text boxes. The string reads
                    // below come after it, so the device's own values replace the presets; keep
                    // this order.
                    comboBoxOperator.SelectedIndex = byteArray[0];
                }
                //-----
                if ((byteArray = dev.GetParameter(IproDevice.Device.ParameterGroup.SETUP, 0, 1, 1)) != null)
                {
                    str = Encoding.GetEncoding(1251).GetString(byteArray);
                    // Parameters 1 to 5 and 10 hold phone, APN, user, password, balance request
                    // and number request. Each is cut at its first NUL.
                    textBoxPhone.Text = str.Substring(0, str.IndexOf('\0'));
                }
                //-----
                if ((byteArray = dev.GetParameter(IproDevice.Device.ParameterGroup.SETUP, 0, 1, 2)) != null)
                if (byteArray != null)
                {
                    str = Encoding.GetEncoding(1251).GetString(byteArray);
                    textBoxApn.Text = str.Substring(0, str.IndexOf('\0'));
                }
                //-----
                if ((byteArray = dev.GetParameter(IproDevice.Device.ParameterGroup.SETUP, 0, 1, 3)) != null)
                {
                    str = Encoding.GetEncoding(1251).GetString(byteArray);
                    textBoxUser.Text = str.Substring(0, str.IndexOf('\0'));
                }
                //-----
                if ((byteArray = dev.GetParameter(IproDevice.Device.ParameterGroup.SETUP, 0, 1, 4)) != null)
                {
                    str = Encoding.GetEncoding(1251).GetString(byteArray);
                    textBoxPass.Text = str.Substring(0, str.IndexOf('\0'));
                }
                //-----
                if ((byteArray = dev.GetParameter(IproDevice.Device.ParameterGroup.SETUP, 0, 1, 5)) != null)
                {
                    str = Encoding.GetEncoding(1251).GetString(byteArray);
                    textBoxBalance.Text = str.Substring(0, str.IndexOf('\0'));
                }
                //-----
                if ((byteArray = dev.GetParameter(IproDevice.Device.ParameterGroup.SETUP, 0, 1, 10)) != null)
                {
                    str = Encoding.GetEncoding(1251).GetString(byteArray);
                    textBoxMyPhone.Text = str.Substring(0, str.IndexOf('\0'));
                }
                //-----
                if ((byteArray = dev.GetParameter(IproDevice.Device.ParameterGroup.SETUP, 0, 0, 2)) != null)
                if (byteArray != null)
                    labelRssi.Text = byteArray[0].ToString() + "%";
                else
                    labelRssi.Text = "нет информации";
            }
            catch (Exception e)
            {
                // Any exception in the reads lands here, and the method returns false.
                MessageBox.Show(strRead + "\r\nЧтение закончилось неудачно\r\n" + e.Message);
                status = false;
            }
            return status;
        }

        /// <summary>
        /// Parameters go out in the same order Read uses: PLMN (11), operator (0), then strings 1
        /// to 5 and 10. An exception part-way leaves the earlier parameters already written and
        /// returns false.
        /// </summary>
        public bool Write(IproDevice.Device dev)
        {
            List<byte> byteList;
            int temp;
            bool status = true;
            try
            {
                // This check runs before anything is sent, so a short manual PLMN writes nothing.
                // A partly filled "00000" mask yields fewer than five characters, for example
                // "250" of length 3.
                if (radioButtonNetworkManual.Checked && maskedTextBoxPLMN.Text.Length != 5)
                    throw new Exception("Укажите верный код PLMN длиной 5 цифр");
                //-----
                byteList = new List<byte>();
                // Manual mode sends the five digits with no terminator. Automatic mode sends five
                // zero bytes, which Read decodes as empty and shows as automatic.
                if (radioButtonNetworkManual.Checked)
                    byteList.AddRange(Encoding.GetEncoding(1251).GetBytes(maskedTextBoxPLMN.Text.Trim()));
                else
                    byteList.AddRange(new byte[5]);
                dev.SetParameter(IproDevice.Device.ParameterGroup.SETUP, 0, 1, 11, byteList.ToArray());
                //-----
                temp = comboBoxOperator.SelectedIndex;
                // The index is 0 to 5 and fits in one byte. It follows the combo box Items order,
                // so reordering the items changes what the device stores.
                dev.SetParameter(IproDevice.Device.ParameterGroup.SETUP, 0, 1, 0x0000, new byte[] { (byte)temp });
                //-----
                byteList = new List<byte>();
                // Trimmed, encoded and NUL-ended: "*99#" becomes 4 bytes plus 0, 5 in all.
                byteList.AddRange(Encoding.GetEncoding(1251).GetBytes(textBoxPhone.Text.Trim()));
                byteList.Add(0);
                dev.SetParameter(IproDevice.Device.ParameterGroup.SETUP, 0, 1, 0x0001, byteList.ToArray());
                //-----
                byteList = new List<byte>();
                byteList.AddRange(Encoding.GetEncoding(1251).GetBytes(textBoxApn.Text.Trim()));
                byteList.Add(0);
                dev.SetParameter(IproDevice.Device.ParameterGroup.SETUP, 0, 1, 0x0002, byteList.ToArray());
                //-----
                byteList = new List<byte>();
                byteList.AddRange(Encoding.GetEncoding(1251).GetBytes(textBoxUser.Text.Trim()));
                byteList.Add(0);
                dev.SetParameter(IproDevice.Device.ParameterGroup.SETUP, 0, 1, 0x0003, byteList.ToArray());
                //-----
                byteList = new List<byte>();
                byteList.AddRange(Encoding.GetEncoding(1251).GetBytes(textBoxPass.Text.Trim()));
                byteList.Add(0);
                dev.SetParameter(IproDevice.Device.ParameterGroup.SETUP, 0, 1, 0x0004, byteList.ToArray());
                //-----
                byteList = new List<byte>();
                byteList.AddRange(Encoding.GetEncoding(1251).GetBytes(textBoxBalance.Text.Trim()));
                byteList.Add(0);
                dev.SetParameter(IproDevice.Device.ParameterGroup.SETUP, 0, 1, 0x0005, byteList.ToArray());
                //-----
                byteList = new List<byte>();
                byteList.AddRange(Encoding.GetEncoding(1251).GetBytes(textBoxMyPhone.Text.Trim()));
                byteList.Add(0);
                dev.SetParameter(IproDevice.Device.ParameterGroup.SETUP, 0, 1, 0x000A, byteList.ToArray());
            }
            catch (Exception e)
            {
                MessageBox.Show(strWrite + "\r\nЗапись закончилась неудачно\r\n" + e.Message);
                status = false;
            }
            return status;
        }

        /// <summary>
        /// The inner "SIM" section holds every field. PLMNen is "1" for manual and "0" for
        /// automatic, and PLMN is saved even in automatic mode.
        /// </summary>
        public void GetXml(XmlTextWriter writer)
        {
            writer.WriteStartElement("section");
            writer.WriteAttributeString("name", null, strXml);
            //-----
            writer.WriteStartElement("section");
            writer.WriteAttributeString("name", null, "SIM");
            xml.WriteParam(writer, "param", "provider", comboBoxOperator.SelectedIndex.ToString());
            xml.WriteParam(writer, "param", "phone", textBoxPhone.Text);
            xml.WriteParam(writer, "param", "apn", textBoxApn.Text);
            xml.WriteParam(writer, "param", "user", textBoxUser.Text);
            xml.WriteParam(writer, "param", "password", textBoxPass.Text);
            xml.WriteParam(writer, "param", "balance", textBoxBalance.Text);
            xml.WriteParam(writer, "param", "myphone", textBoxMyPhone.Text);
            xml.WriteParam(writer, "param", "PLMNen", radioButtonNetworkManual.Checked ? "1" : "0");
            xml.WriteParam(writer, "param", "PLMN", maskedTextBoxPLMN.Text);
            writer.WriteEndElement();
            //-----
            writer.WriteEndElement();
        }

        public void SetXml(XmlNode sectionNode)
        {
            // Selects the child section whose name attribute equals strXml, then its "SIM" node.
            sectionNode = sectionNode.SelectSingleNode("section[@name=\"" + strXml + "\"]");
            XmlNode node = xml.GetNode(sectionNode, "SIM");
            // Int32.Parse needs a number here. The operator is set before the text fields because
            // the operator handler overwrites them with presets.
            comboBoxOperator.SelectedIndex = Int32.Parse(xml.ReadParam(node, "provider"));
            textBoxPhone.Text = xml.ReadParam(node, "phone");
            textBoxApn.Text = xml.ReadParam(node, "apn");
            textBoxUser.Text = xml.ReadParam(node, "user");
            textBoxPass.Text = xml.ReadParam(node, "password");
            textBoxBalance.Text = xml.ReadParam(node, "balance");
            textBoxMyPhone.Text = xml.ReadParam(node, "myphone");
            // The PLMN text is set before the mode so the manual/automatic radio state decides
            // visibility last; only "1" selects manual, any other value selects automatic.
            maskedTextBoxPLMN.Text = xml.ReadParam(node, "PLMN");
            radioButtonNetworkManual.Checked = (xml.ReadParam(node, "PLMNen") == "1");
            radioButtonNetworkAuto.Checked = !radioButtonNetworkManual.Checked;
        }

        /// <summary>
        /// The module has no outputs; GetOutputs returns null and SetOutputs ignores its argument.
        /// </summary>
        public List<ClassOutputs> GetOutputs()
        {
            return null;
        }

        public void SetOutputs(ClassOutputs[] outputs)
        {
        }
        #endregion

        #region События

        /// <summary>
        /// Index 0 ("Другой") enables the six boxes and blanks them for manual entry. Any other
        /// index disables them and fills the preset for that position in the Items list. Index 2 is
        /// handled after 3, but each branch matches one exact index.
        /// </summary>
        private void comboBoxOperator_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxOperator.SelectedIndex == 0)
            {
                textBoxPhone.Enabled = true;
                textBoxPhone.Text = "";
                //-----
                textBoxApn.Enabled = true;
                textBoxApn.Text = "";
                //-----
                textBoxUser.Enabled = true;
                textBoxUser.Text = "";
                //-----
                textBoxPass.Enabled = true;
                textBoxPass.Text = "";
                //-----
                textBoxBalance.Enabled = true;
                textBoxBalance.Text = "";
                //-----
                textBoxMyPhone.Enabled = true;
                textBoxMyPhone.Text = "";
            }
            else
            {
                textBoxPhone.Enabled = false;
                textBoxApn.Enabled = false;
                textBoxUser.Enabled = false;
                textBoxPass.Enabled = false;
                textBoxBalance.Enabled = false;
                textBoxMyPhone.Enabled = false;
                if (comboBoxOperator.SelectedIndex == 1)
                {
                    textBoxPhone.Text = "*99#";
                    textBoxApn.Text = "internet.mts.ru";
                    textBoxUser.Text = "mts";
                    textBoxPass.Text = "mts";
                    textBoxBalance.Text = "*100#";
                    textBoxMyPhone.Text = "*111*0887#";
                }
                else if (comboBoxOperator.SelectedIndex == 3)
                {
                    textBoxPhone.Text = "*99#";
                    textBoxApn.Text = "internet";
                    textBoxUser.Text = "";
                    textBoxPass.Text = "";
                    textBoxBalance.Text = "*100#";
                    textBoxMyPhone.Text = "*205#";
                }
                else if (comboBoxOperator.SelectedIndex == 2)
                {
                    textBoxPhone.Text = "*99#";
                    textBoxApn.Text = "internet.beeline.ru";
                    textBoxUser.Text = "beeline";
                    textBoxPass.Text = "beeline";
                    textBoxBalance.Text = "*102#";
                    textBoxMyPhone.Text = "*110*10#";
                }
                else if (comboBoxOperator.SelectedIndex == 4)
                {
                    textBoxPhone.Text = "*99#";
                    textBoxApn.Text = "internet.tele2.ru";
                    textBoxUser.Text = "";
                    textBoxPass.Text = "";
                    textBoxBalance.Text = "*105#";
                    textBoxMyPhone.Text = "*201#";
                }
                else if (comboBoxOperator.SelectedIndex == 5)
                {
                    textBoxPhone.Text = "*99#";
                    textBoxApn.Text = "internet.yota";
                    textBoxUser.Text = "";
                    textBoxPass.Text = "";
                    textBoxBalance.Text = "*100#";
                    textBoxMyPhone.Text = "*103#";
                }
            }
        }

        /// <summary>
        /// LockControl gates the whole action; when it returns false nothing happens. The device is
        /// opened, the level is read from (0,0,2) and shown as a percent, so a byte of 57 shows
        /// "57%". Any failure shows "нет информации".
        /// </summary>
        private void buttonRssi_Click(object sender, EventArgs e)
        {
            if (Globals.form.LockControl())
            {
                try
                {
                    byte[] byteArray = null;
                    dev.Open();
                    if ((byteArray = dev.GetParameter(IproDevice.Device.ParameterGroup.SETUP, 0, 0, 2)) != null)
                        labelRssi.Text = byteArray[0].ToString() + "%";
                    else
                        labelRssi.Text = "нет информации";
                }
                catch
                {
                    labelRssi.Text = "нет информации";
                }
                finally
                {
                    // Errors from Close are ignored, so they cannot hide the result already shown.
                    try
                    {
                        dev.Close();
                    }
                    catch
                    {
                    }
                }
                // The catch above handles every exception, so this unlock is reached whenever the
                // lock was taken.
                Globals.form.UnlockControl();
            }
        }

        /// <summary>
        /// Both radios sit in groupBox1, so checking automatic unchecks manual and fires this with
        /// Checked false, hiding the PLMN label and box.
        /// </summary>
        private void radioButtonNetworkManual_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
                labelPLMN.Visible = maskedTextBoxPLMN.Visible = true;
            else
                labelPLMN.Visible = maskedTextBoxPLMN.Visible = false;
        }

        #endregion
    }
}
