/*
 * Edits a device's GSM settings: microphone and speaker volume, a signal-level readout, and two
 * SIM profiles. Each profile holds an operator choice plus a dial string, APN, user, password and
 * balance request. Read and Write move these values to and from the device as Gsm parameters,
 * addressed by sub-index 0 for the shared settings and 1 or 2 for each SIM, with strings carried
 * as code page 1251 bytes ending in a NUL. GetXml and SetXml carry the same values through a "GSM"
 * section of a settings file. Per-SIM controls are reached by composed names such as "textBoxApn"
 * + i. Choosing an operator other than index 0 fills and locks that SIM's text boxes, so Read and
 * SetXml set the operator before the texts, letting the stored texts replace the preset.
 */
namespace Multiconfig
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Windows.Forms;
    using Multiconfig.Properties;
    using System.Xml;
    using System.Xml.XPath;
    using System.Management;

    public class UserControlIp6bGsm : UserControl, InterfaceModule
    {
        /// <summary>
        /// Device that the signal-level button opens and reads by itself; Read and Write take their
        /// device as a parameter and do not use this field.
        /// </summary>
        readonly IproDevice.Device dev;

        Button buttonRssi;
        NumericUpDown numericUpDownSpeaker;
        NumericUpDown numericUpDownMic;
        Label labelRssi;
        Label labelGsmMic;
        Label label1;

        GroupBox groupBoxSim2;
		TextBox textBoxPass2;
		TextBox textBoxUser2;
		TextBox textBoxApn2;
		TextBox textBoxPhone2;
		ComboBox comboBoxOperator2;
		Label labelGsmSim2Operator;
		Label labelGsmSim2Pass;
		Label labelGsmSim2User;
		Label labelGsmSim2Apn;
		Label labelGsmSim2Phone;
        GroupBox groupBoxSim1;
		TextBox textBoxPass1;
		TextBox textBoxUser1;
		TextBox textBoxApn1;
		TextBox textBoxPhone1;
		ComboBox comboBoxOperator1;
		Label labelGsmSim1Operator;
		Label labelGsmSim1Pass;
		Label labelGsmSim1User;
		Label labelGsmSim1Apn;
		Label labelGsmSim1Phone;
        Label label2;
        TextBox textBoxBalance2;
        Label label3;
        TextBox textBoxBalance1;

	    public string strWrite { get { return "Передача набора параметров GSM"; } }
	    public string strRead { get { return "Считывание набора параметров GSM"; } }
        /// <summary>
        /// Name attribute of the XML section that GetXml writes and SetXml looks up; both depend on
        /// this one value.
        /// </summary>
        string strXml { get { return "GSM"; } }

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public UserControlIp6bGsm(IproDevice.Device dev)
		{
			InitializeComponent();

            // The volume spinners and operator lists swallow the mouse wheel, so scrolling the
            // page cannot quietly change a setting.
            numericUpDownMic.MouseWheel += DoNothing_MouseWheel;
            numericUpDownSpeaker.MouseWheel += DoNothing_MouseWheel;
            comboBoxOperator1.MouseWheel += DoNothing_MouseWheel;
            comboBoxOperator2.MouseWheel += DoNothing_MouseWheel;

            // Clear runs before the device is stored, which works because it touches only
            // controls.
            Clear();
            this.dev = dev;
		}

        /// <summary>
        /// WinForms raises MouseWheel with HandledMouseEventArgs, so the cast holds; setting
        /// Handled stops the control from acting on the wheel.
        /// </summary>
        private void DoNothing_MouseWheel(object sender, EventArgs e)
        {
            var e1 = (HandledMouseEventArgs)e;
            e1.Handled = true;
        }

        /// <summary>
        /// Both operators are set to index 0 and their handlers are run even when the index was
        /// already 0. They re-enable the SIM text boxes and empty them, so Clear also resets both
        /// profiles to manual entry.
        /// </summary>
        public void Clear()
        {
            comboBoxOperator1.SelectedIndex = 0;
            comboBoxGsmSim1Operator_SelectedIndexChanged(comboBoxOperator1, EventArgs.Empty);
            numericUpDownMic.Value = 1;
            numericUpDownSpeaker.Value = 10;
            labelRssi.Text = "нет информации";

            comboBoxOperator2.SelectedIndex = 0;
            comboBoxGsmSim2Operator_SelectedIndexChanged(comboBoxOperator2, EventArgs.Empty);
        }

        /// <summary>
        /// The defaults equal the cleared state: microphone 1, speaker 10, and both SIMs on manual
        /// entry with empty fields.
        /// </summary>
        public void Defaults()
        {
            Clear();
        }

        /// <summary>
        /// Revisions that sort before "B.0" under String.Compare, such as "A.5", or a null rev, get
        /// a locked operator list and balance box; "B.0" and later get both enabled. Enabling does
        /// not rerun the operator handler, so text boxes locked by a preset stay locked. The
        /// lookups need each groupBoxSim&lt;i&gt; to hold controls with exactly these Name values.
        /// </summary>
        public void SetBoardRevision(string rev)
        {
            if (String.Compare(rev, "B.0") < 0)
            {
                for (int i = 1; i <= 2; i++)
                {
                    ((ComboBox)this.Controls["groupBoxSim" + i].Controls["comboBoxOperator" + i]).Enabled = false;
                    this.Controls["groupBoxSim" + i].Controls["textBoxBalance" + i].Enabled = false;
                }
            }
            else
            {
                for (int i = 1; i <= 2; i++)
                {
                    ((ComboBox)this.Controls["groupBoxSim" + i].Controls["comboBoxOperator" + i]).Enabled = true;
                    this.Controls["groupBoxSim" + i].Controls["textBoxBalance" + i].Enabled = true;
                }
            }
        }

        /// <summary>
        /// Starts from the cleared state, so a parameter the device returns as null keeps its
        /// cleared value, not the one shown before. Any exception ends the whole read with a
        /// message and false, and fields already loaded stay as loaded. Exceptions come from a
        /// volume byte above 10 (the spinners' maximum), an operator byte above 5, or a string with
        /// no NUL, where IndexOf gives -1 to Substring.
        /// </summary>
        public bool Read(IproDevice.Device dev)
		{
			bool status = true;
            byte[] data;
            Clear();
			try
			{
                // Under SIM 0, sub-indexes 0, 1 and 2 hold microphone, speaker and signal level; a
                // signal byte of 57 is shown as "57%".
                if ((data = dev.GetParameter(IproDevice.Device.ParameterGroup.Gsm, 0, 0, 0)) != null)
                {
                    numericUpDownMic.Value = data[0];
                }
                if ((data = dev.GetParameter(IproDevice.Device.ParameterGroup.Gsm, 0, 0, 1)) != null)
                {
                    numericUpDownSpeaker.Value = data[0];
                }
                if ((data = dev.GetParameter(IproDevice.Device.ParameterGroup.Gsm, 0, 0, 2)) != null)
                {
                    labelRssi.Text = data[0].ToString() + '%';
                }
                else
                    labelRssi.Text = "нет информации";

                // The operator is set first, and its handler fires when the index changes, filling
                // and locking the preset texts. The five strings read afterwards then replace
                // those texts with what the device holds.
                for (int i = 1; i <= 2; i++)
                {
                    if ((data = dev.GetParameter(IproDevice.Device.ParameterGroup.Gsm, 0, (byte)i, 0)) != null)
                    {
                        ((ComboBox)this.Controls["groupBoxSim" + i].Controls["comboBoxOperator" + i]).SelectedIndex = data[0];
                    }
                    if ((data = dev.GetParameter(IproDevice.Device.ParameterGroup.Gsm, 0, (byte)i, 1)) != null)
                    {
                        // The bytes are decoded as code page 1251 and cut at the first NUL, so
                        // bytes 'a','p','n',0,0 give "apn".
                        var text = Encoding.GetEncoding(1251).GetString(data);
                        this.Controls["groupBoxSim" + i].Controls["textBoxPhone" + i].Text = text.Substring(0, text.IndexOf('\0'));
                    }
                    if ((data = dev.GetParameter(IproDevice.Device.ParameterGroup.Gsm, 0, (byte)i, 2)) != null)
                    {
                        var text = Encoding.GetEncoding(1251).GetString(data);
                        this.Controls["groupBoxSim" + i].Controls["textBoxApn" + i].Text = text.Substring(0, text.IndexOf('\0'));
                    }
                    if ((data = dev.GetParameter(IproDevice.Device.ParameterGroup.Gsm, 0, (byte)i, 3)) != null)
                    {
                        var text = Encoding.GetEncoding(1251).GetString(data);
                        this.Controls["groupBoxSim" + i].Controls["textBoxUser" + i].Text = text.Substring(0, text.IndexOf('\0'));
                    }
                    if ((data = dev.GetParameter(IproDevice.Device.ParameterGroup.Gsm, 0, (byte)i, 4)) != null)
                    {
                        var text = Encoding.GetEncoding(1251).GetString(data);
                        this.Controls["groupBoxSim" + i].Controls["textBoxPass" + i].Text = text.Substring(0, text.IndexOf('\0'));
                    }
                    if ((data = dev.GetParameter(IproDevice.Device.ParameterGroup.Gsm, 0, (byte)i, 5)) != null)
                    if (data != null)
                    {
                        var text = Encoding.GetEncoding(1251).GetString(data);
                        this.Controls["groupBoxSim" + i].Controls["textBoxBalance" + i].Text = text.Substring(0, text.IndexOf('\0'));
                    }
                }
			}
			catch (Exception ex)
			{
				MessageBox.Show("Чтение закончилось неудачно\r\n" + ex.Message);
				status = false;
			}
			return status;
		}

		/// <summary>
		/// Uses the same addressing as Read but never writes the signal level at sub-index 2. Each
		/// volume goes as one byte, and each operator as its index byte. An exception stops at the
		/// failing parameter; parameters sent before it stay on the device, and the method returns
		/// false after the message.
		/// </summary>
		public bool Write(IproDevice.Device dev)
		{
			List<byte> data;
			int value;
			bool status = true;
			try
			{
                value = (int)numericUpDownMic.Value;
                dev.SetParameter(IproDevice.Device.ParameterGroup.Gsm, 0, 0, 0,
                    new byte[] { (byte)value });
                value = (int)numericUpDownSpeaker.Value;
                dev.SetParameter(IproDevice.Device.ParameterGroup.Gsm, 0, 0, 1,
                    new byte[] { (byte)value });

                for (int i = 1; i <= 2; i++)
                {
                    value = ((ComboBox)this.Controls["groupBoxSim" + i].Controls["comboBoxOperator" + i]).SelectedIndex;
                    dev.SetParameter(IproDevice.Device.ParameterGroup.Gsm, 0, (byte)i, 0,
                        new byte[] { (byte)value });

                    // Each string is trimmed, encoded in code page 1251 and given a NUL
                    // terminator: "*99#" becomes five bytes, four characters plus 0, and an empty
                    // box sends a single 0. Typed input is capped by MaxLength at 15 characters
                    // (63 for the APN), but text set from code or XML is not capped.
                    data = new List<byte>();
                    data.AddRange(Encoding.GetEncoding(1251).GetBytes(this.Controls["groupBoxSim" + i].Controls["textBoxPhone" + i].Text.Trim()));
                    data.Add(0);
                    dev.SetParameter(IproDevice.Device.ParameterGroup.Gsm, 0, (byte)i, 1, data.ToArray());
                    data = new List<byte>();
                    data.AddRange(Encoding.GetEncoding(1251).GetBytes(this.Controls["groupBoxSim" + i].Controls["textBoxApn" + i].Text.Trim()));
                    data.Add(0);
                    dev.SetParameter(IproDevice.Device.ParameterGroup.Gsm, 0, (byte)i, 2, data.ToArray());
                    data = new List<byte>();
                    data.AddRange(Encoding.GetEncoding(1251).GetBytes(this.Controls["groupBoxSim" + i].Controls["textBoxUser" + i].Text.Trim()));
                        data.Add(0);
                    dev.SetParameter(IproDevice.Device.ParameterGroup.Gsm, 0, (byte)i, 3, data.ToArray());
                    data = new List<byte>();
                    data.AddRange(Encoding.GetEncoding(1251).GetBytes(this.Controls["groupBoxSim" + i].Controls["textBoxPass" + i].Text.Trim()));
                    data.Add(0);
                    dev.SetParameter(IproDevice.Device.ParameterGroup.Gsm, 0, (byte)i, 4, data.ToArray());
                    data = new List<byte>();
                    data.AddRange(Encoding.GetEncoding(1251).GetBytes(this.Controls["groupBoxSim" + i].Controls["textBoxBalance" + i].Text.Trim()));
                    data.Add(0);
                    dev.SetParameter(IproDevice.Device.ParameterGroup.Gsm, 0, (byte)i, 5, data.ToArray());
                }
			}
			catch (Exception ex)
			{
				MessageBox.Show("Запись закончилась неудачно\r\n" + ex.Message);
				status = false;
			}
			return status;
		}

        /// <summary>
        /// Index 0 is manual entry: the five boxes are enabled and emptied, discarding whatever a
        /// preset or the user put there. Any other index locks the boxes and, for indexes 1 to 5,
        /// loads fixed values; the checks are not in numeric order but cover each index once. For
        /// example, index 4 sets "*99#", an APN, an empty user and password, and "*105#". Locked
        /// boxes still feed Write and GetXml.
        /// </summary>
        private void comboBoxGsmSim1Operator_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxOperator1.SelectedIndex == 0)
            {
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
            }
            else
            {
                textBoxPhone1.Enabled = false;
                textBoxApn1.Enabled = false;
                textBoxUser1.Enabled = false;
                textBoxPass1.Enabled = false;
                textBoxBalance1.Enabled = false;
                if (comboBoxOperator1.SelectedIndex == 1)
                {
                    textBoxPhone1.Text = "*99#";
                    textBoxApn1.Text = "internet.mts.ru";
                    textBoxUser1.Text = "mts";
                    textBoxPass1.Text = "mts";
                    textBoxBalance1.Text = "*100#";
                }
                else if (comboBoxOperator1.SelectedIndex == 3)
                {
                    textBoxPhone1.Text = "*99#";
                    textBoxApn1.Text = "internet";
                    textBoxUser1.Text = "";
                    textBoxPass1.Text = "";
                    textBoxBalance1.Text = "*100#";
                }
                else if (comboBoxOperator1.SelectedIndex == 2)
                {
                    textBoxPhone1.Text = "*99#";
                    textBoxApn1.Text = "internet.beeline.ru";
                    textBoxUser1.Text = "beeline";
                    textBoxPass1.Text = "beeline";
                    textBoxBalance1.Text = "*102#";
                }
                else if (comboBoxOperator1.SelectedIndex == 4)
                {
                    textBoxPhone1.Text = "*99#";
                    textBoxApn1.Text = "internet.tele2.ru";
                    textBoxUser1.Text = "";
                    textBoxPass1.Text = "";
                    textBoxBalance1.Text = "*105#";
                }
                else if (comboBoxOperator1.SelectedIndex == 5)
                {
                    textBoxPhone1.Text = "*99#";
                    textBoxApn1.Text = "internet.yota";
                    textBoxUser1.Text = "";
                    textBoxPass1.Text = "";
                    textBoxBalance1.Text = "*100#";
                }
            }
        }

        /// <summary>
        /// Mirrors the SIM1 handler on the SIM2 controls; a change to one preset table has to be
        /// repeated in the other or the two SIMs will fill differently.
        /// </summary>
        private void comboBoxGsmSim2Operator_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxOperator2.SelectedIndex == 0)
            {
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
            }
            else
            {
                textBoxPhone2.Enabled = false;
                textBoxApn2.Enabled = false;
                textBoxUser2.Enabled = false;
                textBoxPass2.Enabled = false;
                textBoxBalance2.Enabled = false;
                if (comboBoxOperator2.SelectedIndex == 1)
                {
                    textBoxPhone2.Text = "*99#";
                    textBoxApn2.Text = "internet.mts.ru";
                    textBoxUser2.Text = "mts";
                    textBoxPass2.Text = "mts";
                    textBoxBalance2.Text = "*100#";
                }
                else if (comboBoxOperator2.SelectedIndex == 3)
                {
                    textBoxPhone2.Text = "*99#";
                    textBoxApn2.Text = "internet";
                    textBoxUser2.Text = "";
                    textBoxPass2.Text = "";
                    textBoxBalance2.Text = "*100#";
                }
                else if (comboBoxOperator2.SelectedIndex == 2)
                {
                    textBoxPhone2.Text = "*99#";
                    textBoxApn2.Text = "internet.beeline.ru";
                    textBoxUser2.Text = "beeline";
                    textBoxPass2.Text = "beeline";
                    textBoxBalance2.Text = "*102#";
                }
                else if (comboBoxOperator2.SelectedIndex == 4)
                {
                    textBoxPhone2.Text = "*99#";
                    textBoxApn2.Text = "internet.tele2.ru";
                    textBoxUser2.Text = "";
                    textBoxPass2.Text = "";
                    textBoxBalance2.Text = "*105#";
                }
                else if (comboBoxOperator2.SelectedIndex == 5)
                {
                    textBoxPhone2.Text = "*99#";
                    textBoxApn2.Text = "internet.yota";
                    textBoxUser2.Text = "";
                    textBoxPass2.Text = "";
                    textBoxBalance2.Text = "*100#";
                }
            }
        }

        /// <summary>
        /// Writes a section named "GSM" holding microphone and speaker, then one nested section per
        /// SIM, named "SIM1" and "SIM2", with the provider index and five texts. Unlike Write, it
        /// does not trim the texts. The inner WriteEndElement closes each SIM section in its own
        /// loop pass, and the final one closes the outer section.
        /// </summary>
        public void GetXml(XmlTextWriter writer)
        {
            writer.WriteStartElement("section");
            writer.WriteAttributeString("name", strXml);

            xml.WriteParam(writer, "param", "microphone", numericUpDownMic.Value.ToString());
            xml.WriteParam(writer, "param", "speaker", numericUpDownSpeaker.Value.ToString());

            for (int i = 1; i <= 2; i++)
            {
                writer.WriteStartElement("section");
                writer.WriteAttributeString("name", "SIM" + i);
                xml.WriteParam(writer, "param", "provider", ((ComboBox)this.Controls["groupBoxSim" + i].Controls["comboBoxOperator" + i]).SelectedIndex.ToString());
                xml.WriteParam(writer, "param", "phone", this.Controls["groupBoxSim" + i].Controls["textBoxPhone" + i].Text);
                xml.WriteParam(writer, "param", "apn", this.Controls["groupBoxSim" + i].Controls["textBoxApn" + i].Text);
                xml.WriteParam(writer, "param", "user", this.Controls["groupBoxSim" + i].Controls["textBoxUser" + i].Text);
                xml.WriteParam(writer, "param", "password", this.Controls["groupBoxSim" + i].Controls["textBoxPass" + i].Text);
                xml.WriteParam(writer, "param", "ussd", this.Controls["groupBoxSim" + i].Controls["textBoxBalance" + i].Text);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Expects the parent of the "GSM" section and replaces sectionNode with that child.
        /// Microphone and speaker must parse as integers from 0 to 10, or int.Parse or the spinner
        /// throws; nothing here catches that. A missing SIM section leaves that SIM's current
        /// values, since nothing is cleared first. Otherwise the provider is applied before the
        /// texts, as in Read.
        /// </summary>
        public void SetXml(XmlNode sectionNode)
        {
            sectionNode = sectionNode.SelectSingleNode("section[@name=\"" + strXml + "\"]");

            numericUpDownMic.Value = int.Parse(xml.ReadParam(sectionNode, "microphone"));
            numericUpDownSpeaker.Value = int.Parse(xml.ReadParam(sectionNode, "speaker"));

            for (int i = 1; i <= 2; i++)
            {
                var node = xml.GetNode(sectionNode, "SIM" + i);
                if (node == null)
                    continue;
                ((ComboBox)this.Controls["groupBoxSim" + i].Controls["comboBoxOperator" + i]).SelectedIndex = int.Parse(xml.ReadParam(node, "provider"));
                this.Controls["groupBoxSim" + i].Controls["textBoxPhone" + i].Text = xml.ReadParam(node, "phone");
                this.Controls["groupBoxSim" + i].Controls["textBoxApn" + i].Text = xml.ReadParam(node, "apn");
                this.Controls["groupBoxSim" + i].Controls["textBoxUser" + i].Text = xml.ReadParam(node, "user");
                this.Controls["groupBoxSim" + i].Controls["textBoxPass" + i].Text = xml.ReadParam(node, "password");
                this.Controls["groupBoxSim" + i].Controls["textBoxBalance" + i].Text = xml.ReadParam(node, "ussd");
            }
        }

        /// <summary>
        /// This page has no outputs: GetOutputs returns null, and SetOutputs ignores its argument.
        /// </summary>
        public List<ClassOutputs> GetOutputs()
        {
            return null;
        }

        public void SetOutputs(ClassOutputs[] outputs)
        {
        }

        /// <summary>
        /// Runs only when Globals.form.LockControl returns true. It opens the device in the field,
        /// reads sub-index 2 and shows it as a percentage; a null result keeps the label's previous
        /// text. Close runs in finally and its own errors are swallowed. Because every exception is
        /// caught, UnlockControl is reached after each successful lock.
        /// </summary>
        private void buttonRssi_Click(object sender, EventArgs e)
        {
            if (Globals.form.LockControl())
            {
                try
                {
                    byte[] data = null;
                    // Errors from opening or reading show "нет информации" instead of the
                    // previous reading.
                    dev.Open();
                    if ((data = dev.GetParameter(IproDevice.Device.ParameterGroup.Gsm, 0, 0, 2)) != null)
                        labelRssi.Text = data != null ? data[0].ToString() + '%' : "нет информации";
                }
                catch
                {
                    labelRssi.Text = "нет информации";
                }
                finally
                {
                    try
                    {
                        dev.Close();
                    }
                    catch
                    { }
                }

                Globals.form.UnlockControl();
            }
        }

		/// <summary>
		/// Disposes the designer container only on an explicit Dispose, not from a finalizer, then
		/// lets the base class release the child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The Name values set here are the keys the composed-name lookups depend on, and the order
		/// of the operator items fixes the index used by the handlers, Read, Write and the XML.
		/// Both spinners allow 0 to 10. The starting values and the "99%" label are replaced by
		/// Clear in the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonRssi = new System.Windows.Forms.Button();
			this.numericUpDownSpeaker = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownMic = new System.Windows.Forms.NumericUpDown();
			this.labelRssi = new System.Windows.Forms.Label();
			this.labelGsmMic = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBoxSim2 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxPass2 = new System.Windows.Forms.TextBox();
			this.textBoxUser2 = new System.Windows.Forms.TextBox();
			this.textBoxApn2 = new System.Windows.Forms.TextBox();
			this.textBoxBalance2 = new System.Windows.Forms.TextBox();
			this.textBoxPhone2 = new System.Windows.Forms.TextBox();
			this.comboBoxOperator2 = new System.Windows.Forms.ComboBox();
			this.labelGsmSim2Operator = new System.Windows.Forms.Label();
			this.labelGsmSim2Pass = new System.Windows.Forms.Label();
			this.labelGsmSim2User = new System.Windows.Forms.Label();
			this.labelGsmSim2Apn = new System.Windows.Forms.Label();
			this.labelGsmSim2Phone = new System.Windows.Forms.Label();
			this.groupBoxSim1 = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxBalance1 = new System.Windows.Forms.TextBox();
			this.textBoxPass1 = new System.Windows.Forms.TextBox();
			this.textBoxUser1 = new System.Windows.Forms.TextBox();
			this.textBoxApn1 = new System.Windows.Forms.TextBox();
			this.textBoxPhone1 = new System.Windows.Forms.TextBox();
			this.comboBoxOperator1 = new System.Windows.Forms.ComboBox();
			this.labelGsmSim1Operator = new System.Windows.Forms.Label();
			this.labelGsmSim1Pass = new System.Windows.Forms.Label();
			this.labelGsmSim1User = new System.Windows.Forms.Label();
			this.labelGsmSim1Apn = new System.Windows.Forms.Label();
			this.labelGsmSim1Phone = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpeaker)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMic)).BeginInit();
			this.groupBoxSim2.SuspendLayout();
			this.groupBoxSim1.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonRssi
			// 
			this.buttonRssi.Location = new System.Drawing.Point(3, 425);
			this.buttonRssi.Name = "buttonRssi";
			this.buttonRssi.Size = new System.Drawing.Size(101, 23);
			this.buttonRssi.TabIndex = 8;
			this.buttonRssi.Text = "Уровень GSM";
			this.buttonRssi.UseVisualStyleBackColor = true;
			this.buttonRssi.Click += new System.EventHandler(this.buttonRssi_Click);
			// 
			// numericUpDownSpeaker
			// 
			this.numericUpDownSpeaker.Location = new System.Drawing.Point(132, 395);
			this.numericUpDownSpeaker.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numericUpDownSpeaker.Name = "numericUpDownSpeaker";
			this.numericUpDownSpeaker.Size = new System.Drawing.Size(39, 20);
			this.numericUpDownSpeaker.TabIndex = 7;
			this.numericUpDownSpeaker.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			// 
			// numericUpDownMic
			// 
			this.numericUpDownMic.Location = new System.Drawing.Point(132, 364);
			this.numericUpDownMic.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numericUpDownMic.Name = "numericUpDownMic";
			this.numericUpDownMic.Size = new System.Drawing.Size(39, 20);
			this.numericUpDownMic.TabIndex = 5;
			this.numericUpDownMic.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// labelRssi
			// 
			this.labelRssi.AutoSize = true;
			this.labelRssi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelRssi.Location = new System.Drawing.Point(129, 428);
			this.labelRssi.Name = "labelRssi";
			this.labelRssi.Size = new System.Drawing.Size(34, 16);
			this.labelRssi.TabIndex = 9;
			this.labelRssi.Text = "99%";
			// 
			// labelGsmMic
			// 
			this.labelGsmMic.AutoSize = true;
			this.labelGsmMic.Location = new System.Drawing.Point(3, 366);
			this.labelGsmMic.Name = "labelGsmMic";
			this.labelGsmMic.Size = new System.Drawing.Size(123, 13);
			this.labelGsmMic.TabIndex = 4;
			this.labelGsmMic.Text = "Громкость микрофона";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 397);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(115, 13);
			this.label1.TabIndex = 6;
			this.label1.Text = "Громкость динамика";
			// 
			// groupBoxSim2
			// 
			this.groupBoxSim2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxSim2.Controls.Add(this.label2);
			this.groupBoxSim2.Controls.Add(this.textBoxPass2);
			this.groupBoxSim2.Controls.Add(this.textBoxUser2);
			this.groupBoxSim2.Controls.Add(this.textBoxApn2);
			this.groupBoxSim2.Controls.Add(this.textBoxBalance2);
			this.groupBoxSim2.Controls.Add(this.textBoxPhone2);
			this.groupBoxSim2.Controls.Add(this.comboBoxOperator2);
			this.groupBoxSim2.Controls.Add(this.labelGsmSim2Operator);
			this.groupBoxSim2.Controls.Add(this.labelGsmSim2Pass);
			this.groupBoxSim2.Controls.Add(this.labelGsmSim2User);
			this.groupBoxSim2.Controls.Add(this.labelGsmSim2Apn);
			this.groupBoxSim2.Controls.Add(this.labelGsmSim2Phone);
			this.groupBoxSim2.Location = new System.Drawing.Point(3, 182);
			this.groupBoxSim2.Name = "groupBoxSim2";
			this.groupBoxSim2.Size = new System.Drawing.Size(366, 172);
			this.groupBoxSim2.TabIndex = 1;
			this.groupBoxSim2.TabStop = false;
			this.groupBoxSim2.Text = "Резервная SIM (SIM2)";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(13, 149);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(89, 13);
			this.label2.TabIndex = 10;
			this.label2.Text = "Запрос баланса";
			// 
			// textBoxPass2
			// 
			this.textBoxPass2.Location = new System.Drawing.Point(112, 120);
			this.textBoxPass2.MaxLength = 15;
			this.textBoxPass2.Name = "textBoxPass2";
			this.textBoxPass2.Size = new System.Drawing.Size(96, 20);
			this.textBoxPass2.TabIndex = 9;
			// 
			// textBoxUser2
			// 
			this.textBoxUser2.Location = new System.Drawing.Point(112, 94);
			this.textBoxUser2.MaxLength = 15;
			this.textBoxUser2.Name = "textBoxUser2";
			this.textBoxUser2.Size = new System.Drawing.Size(96, 20);
			this.textBoxUser2.TabIndex = 7;
			// 
			// textBoxApn2
			// 
			this.textBoxApn2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxApn2.Location = new System.Drawing.Point(112, 68);
			this.textBoxApn2.MaxLength = 63;
			this.textBoxApn2.Name = "textBoxApn2";
			this.textBoxApn2.Size = new System.Drawing.Size(248, 20);
			this.textBoxApn2.TabIndex = 5;
			// 
			// textBoxBalance2
			// 
			this.textBoxBalance2.Location = new System.Drawing.Point(112, 146);
			this.textBoxBalance2.MaxLength = 15;
			this.textBoxBalance2.Name = "textBoxBalance2";
			this.textBoxBalance2.Size = new System.Drawing.Size(96, 20);
			this.textBoxBalance2.TabIndex = 11;
			// 
			// textBoxPhone2
			// 
			this.textBoxPhone2.Location = new System.Drawing.Point(112, 42);
			this.textBoxPhone2.MaxLength = 15;
			this.textBoxPhone2.Name = "textBoxPhone2";
			this.textBoxPhone2.Size = new System.Drawing.Size(96, 20);
			this.textBoxPhone2.TabIndex = 3;
			// 
			// comboBoxOperator2
			// 
			this.comboBoxOperator2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxOperator2.FormattingEnabled = true;
			this.comboBoxOperator2.Items.AddRange(new object[] {
            "Другой",
            "МТС",
            "Билайн",
            "Мегафон",
            "Теле 2",
            "Йота"});
			this.comboBoxOperator2.Location = new System.Drawing.Point(112, 17);
			this.comboBoxOperator2.Name = "comboBoxOperator2";
			this.comboBoxOperator2.Size = new System.Drawing.Size(96, 21);
			this.comboBoxOperator2.TabIndex = 1;
			this.comboBoxOperator2.SelectedIndexChanged += new System.EventHandler(this.comboBoxGsmSim2Operator_SelectedIndexChanged);
			// 
			// labelGsmSim2Operator
			// 
			this.labelGsmSim2Operator.AutoSize = true;
			this.labelGsmSim2Operator.Location = new System.Drawing.Point(13, 20);
			this.labelGsmSim2Operator.Name = "labelGsmSim2Operator";
			this.labelGsmSim2Operator.Size = new System.Drawing.Size(56, 13);
			this.labelGsmSim2Operator.TabIndex = 0;
			this.labelGsmSim2Operator.Text = "Оператор";
			// 
			// labelGsmSim2Pass
			// 
			this.labelGsmSim2Pass.AutoSize = true;
			this.labelGsmSim2Pass.Location = new System.Drawing.Point(13, 123);
			this.labelGsmSim2Pass.Name = "labelGsmSim2Pass";
			this.labelGsmSim2Pass.Size = new System.Drawing.Size(45, 13);
			this.labelGsmSim2Pass.TabIndex = 8;
			this.labelGsmSim2Pass.Text = "Пароль";
			// 
			// labelGsmSim2User
			// 
			this.labelGsmSim2User.AutoSize = true;
			this.labelGsmSim2User.Location = new System.Drawing.Point(13, 97);
			this.labelGsmSim2User.Name = "labelGsmSim2User";
			this.labelGsmSim2User.Size = new System.Drawing.Size(80, 13);
			this.labelGsmSim2User.TabIndex = 6;
			this.labelGsmSim2User.Text = "Пользователь";
			// 
			// labelGsmSim2Apn
			// 
			this.labelGsmSim2Apn.AutoSize = true;
			this.labelGsmSim2Apn.Location = new System.Drawing.Point(13, 71);
			this.labelGsmSim2Apn.Name = "labelGsmSim2Apn";
			this.labelGsmSim2Apn.Size = new System.Drawing.Size(29, 13);
			this.labelGsmSim2Apn.TabIndex = 4;
			this.labelGsmSim2Apn.Text = "APN";
			// 
			// labelGsmSim2Phone
			// 
			this.labelGsmSim2Phone.AutoSize = true;
			this.labelGsmSim2Phone.Location = new System.Drawing.Point(13, 45);
			this.labelGsmSim2Phone.Name = "labelGsmSim2Phone";
			this.labelGsmSim2Phone.Size = new System.Drawing.Size(52, 13);
			this.labelGsmSim2Phone.TabIndex = 2;
			this.labelGsmSim2Phone.Text = "Телефон";
			// 
			// groupBoxSim1
			// 
			this.groupBoxSim1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxSim1.Controls.Add(this.label3);
			this.groupBoxSim1.Controls.Add(this.textBoxBalance1);
			this.groupBoxSim1.Controls.Add(this.textBoxPass1);
			this.groupBoxSim1.Controls.Add(this.textBoxUser1);
			this.groupBoxSim1.Controls.Add(this.textBoxApn1);
			this.groupBoxSim1.Controls.Add(this.textBoxPhone1);
			this.groupBoxSim1.Controls.Add(this.comboBoxOperator1);
			this.groupBoxSim1.Controls.Add(this.labelGsmSim1Operator);
			this.groupBoxSim1.Controls.Add(this.labelGsmSim1Pass);
			this.groupBoxSim1.Controls.Add(this.labelGsmSim1User);
			this.groupBoxSim1.Controls.Add(this.labelGsmSim1Apn);
			this.groupBoxSim1.Controls.Add(this.labelGsmSim1Phone);
			this.groupBoxSim1.Location = new System.Drawing.Point(3, 3);
			this.groupBoxSim1.Name = "groupBoxSim1";
			this.groupBoxSim1.Size = new System.Drawing.Size(366, 173);
			this.groupBoxSim1.TabIndex = 0;
			this.groupBoxSim1.TabStop = false;
			this.groupBoxSim1.Text = "Основная SIM (SIM1)";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(13, 148);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(89, 13);
			this.label3.TabIndex = 10;
			this.label3.Text = "Запрос баланса";
			// 
			// textBoxBalance1
			// 
			this.textBoxBalance1.Location = new System.Drawing.Point(112, 145);
			this.textBoxBalance1.MaxLength = 15;
			this.textBoxBalance1.Name = "textBoxBalance1";
			this.textBoxBalance1.Size = new System.Drawing.Size(96, 20);
			this.textBoxBalance1.TabIndex = 11;
			// 
			// textBoxPass1
			// 
			this.textBoxPass1.Location = new System.Drawing.Point(112, 120);
			this.textBoxPass1.MaxLength = 15;
			this.textBoxPass1.Name = "textBoxPass1";
			this.textBoxPass1.Size = new System.Drawing.Size(96, 20);
			this.textBoxPass1.TabIndex = 9;
			// 
			// textBoxUser1
			// 
			this.textBoxUser1.Location = new System.Drawing.Point(112, 94);
			this.textBoxUser1.MaxLength = 15;
			this.textBoxUser1.Name = "textBoxUser1";
			this.textBoxUser1.Size = new System.Drawing.Size(96, 20);
			this.textBoxUser1.TabIndex = 7;
			// 
			// textBoxApn1
			// 
			this.textBoxApn1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxApn1.Location = new System.Drawing.Point(112, 68);
			this.textBoxApn1.MaxLength = 63;
			this.textBoxApn1.Name = "textBoxApn1";
			this.textBoxApn1.Size = new System.Drawing.Size(248, 20);
			this.textBoxApn1.TabIndex = 5;
			// 
			// textBoxPhone1
			// 
			this.textBoxPhone1.Location = new System.Drawing.Point(112, 42);
			this.textBoxPhone1.MaxLength = 15;
			this.textBoxPhone1.Name = "textBoxPhone1";
			this.textBoxPhone1.Size = new System.Drawing.Size(96, 20);
			this.textBoxPhone1.TabIndex = 3;
			// 
			// comboBoxOperator1
			// 
			this.comboBoxOperator1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxOperator1.FormattingEnabled = true;
			this.comboBoxOperator1.Items.AddRange(new object[] {
            "Другой",
            "МТС",
            "Билайн",
            "Мегафон",
            "Теле 2",
            "Йота"});
			this.comboBoxOperator1.Location = new System.Drawing.Point(112, 17);
			this.comboBoxOperator1.Name = "comboBoxOperator1";
			this.comboBoxOperator1.Size = new System.Drawing.Size(96, 21);
			this.comboBoxOperator1.TabIndex = 1;
			this.comboBoxOperator1.SelectedIndexChanged += new System.EventHandler(this.comboBoxGsmSim1Operator_SelectedIndexChanged);
			// 
			// labelGsmSim1Operator
			// 
			this.labelGsmSim1Operator.AutoSize = true;
			this.labelGsmSim1Operator.Location = new System.Drawing.Point(13, 20);
			this.labelGsmSim1Operator.Name = "labelGsmSim1Operator";
			this.labelGsmSim1Operator.Size = new System.Drawing.Size(56, 13);
			this.labelGsmSim1Operator.TabIndex = 0;
			this.labelGsmSim1Operator.Text = "Оператор";
			// 
			// labelGsmSim1Pass
			// 
			this.labelGsmSim1Pass.AutoSize = true;
			this.labelGsmSim1Pass.Location = new System.Drawing.Point(13, 123);
			this.labelGsmSim1Pass.Name = "labelGsmSim1Pass";
			this.labelGsmSim1Pass.Size = new System.Drawing.Size(45, 13);
			this.labelGsmSim1Pass.TabIndex = 8;
			this.labelGsmSim1Pass.Text = "Пароль";
			// 
			// labelGsmSim1User
			// 
			this.labelGsmSim1User.AutoSize = true;
			this.labelGsmSim1User.Location = new System.Drawing.Point(13, 97);
			this.labelGsmSim1User.Name = "labelGsmSim1User";
			this.labelGsmSim1User.Size = new System.Drawing.Size(80, 13);
			this.labelGsmSim1User.TabIndex = 6;
			this.labelGsmSim1User.Text = "Пользователь";
			// 
			// labelGsmSim1Apn
			// 
			this.labelGsmSim1Apn.AutoSize = true;
			this.labelGsmSim1Apn.Location = new System.Drawing.Point(13, 71);
			this.labelGsmSim1Apn.Name = "labelGsmSim1Apn";
			this.labelGsmSim1Apn.Size = new System.Drawing.Size(29, 13);
			this.labelGsmSim1Apn.TabIndex = 4;
			this.labelGsmSim1Apn.Text = "APN";
			// 
			// labelGsmSim1Phone
			// 
			this.labelGsmSim1Phone.AutoSize = true;
			this.labelGsmSim1Phone.Location = new System.Drawing.Point(13, 45);
			this.labelGsmSim1Phone.Name = "labelGsmSim1Phone";
			this.labelGsmSim1Phone.Size = new System.Drawing.Size(52, 13);
			this.labelGsmSim1Phone.TabIndex = 2;
			this.labelGsmSim1Phone.Text = "Телефон";
			// 
			// UserControlGsm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.Controls.Add(this.buttonRssi);
			this.Controls.Add(this.numericUpDownSpeaker);
			this.Controls.Add(this.numericUpDownMic);
			this.Controls.Add(this.labelRssi);
			this.Controls.Add(this.labelGsmMic);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.groupBoxSim2);
			this.Controls.Add(this.groupBoxSim1);
			this.Name = "UserControlGsm";
			this.Size = new System.Drawing.Size(372, 455);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpeaker)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMic)).EndInit();
			this.groupBoxSim2.ResumeLayout(false);
			this.groupBoxSim2.PerformLayout();
			this.groupBoxSim1.ResumeLayout(false);
			this.groupBoxSim1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

    }
}
