/*
 * Edits one wireless temperature sensor slot of a device in a WinForms panel. Read and Write move
 * each setting between the controls and device parameters in group Real, addressed by the slot id
 * and a parameter number, and GetXml and SetXml store the same settings in an XML section named
 * after the slot. Binding a sensor goes through buttonRead_Click: it writes 1 plus the model index
 * to parameter 0 of slot 0, shows a waiting dialog, hands the received bytes to Set and then
 * writes 0 back. A code shown in the text box has its first seven characters added to the shared
 * Globals.RfCodes collection, and they are removed again before the text is cleared or replaced.
 * The two limit fields are kept so that the minimum never exceeds the maximum.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Multiconfig
{
    /// <summary>
    /// All settings live only in the child controls, so Write and GetXml send whatever the controls
    /// show when they are called.
    /// </summary>
    public class UserControlKtThermRf : UserControl, InterfaceModule
    {
        /// <summary>
        /// Slot number used as the third argument of every GetParameter and SetParameter call
        /// except the binding calls in buttonRead_Click, which use 0; it also names the XML
        /// section.
        /// </summary>
        private int id;
        /// <summary>
        /// Used only by buttonRead_Click; Read and Write take their device as an argument instead.
        /// </summary>
        private IproDevice.Device dev;

        private CheckBox checkBoxActivate;
        private GroupBox groupBoxSensor;
        private ComboBox comboBoxModel;
        private Label label6;
        private Button buttonDelete;
        private Button buttonRead;
        private TextBox textBoxSensorCode;
        private Label labelSensor1Code;
        private GroupBox groupBoxCritical;
        private NumericUpDown numericUpDownCriticalTop;
        private Label label2;
        private NumericUpDown numericUpDownCriticalBottom;
        private Label label1;
        private Panel panelControl;
        private Label labelValue;
        private Panel panelNotify;
        private CheckBox checkBoxNotify1;
        private CheckBox checkBoxNotify2;
        private CheckBox checkBoxNotify5;
        private CheckBox checkBoxNotify3;
        private CheckBox checkBoxNotify4;
        private CheckBox checkBoxNotify;

        public string strWrite
        {
            get { return "Передача параметров беспроводного термодатчика " + id; }
        }

        public string strRead
        {
            get { return "Считывание параметров беспроводного термодатчика " + id; }
        }

        /// <summary>
        /// Name of this slot's XML section, e.g. id 2 gives "ThermRf-2"; GetXml writes it and
        /// SetXml looks it up.
        /// </summary>
        private string strXml
        {
            get { return "ThermRf-" + id; }
        }


        public UserControlKtThermRf(IproDevice.Device dev, int id, bool disableMode, bool showNotify)
        {
            InitializeComponent();
            Dock = DockStyle.Top;
            panelNotify.Visible = showNotify;
            // Wheel events over these fields are swallowed, so scrolling the page cannot change
            // the model or the limits by accident.
            comboBoxModel.MouseWheel += DoNothing_MouseWheel;
            numericUpDownCriticalBottom.MouseWheel += DoNothing_MouseWheel;
            numericUpDownCriticalTop.MouseWheel += DoNothing_MouseWheel;
            // Clear runs before id and dev are assigned; it touches only the controls and
            // Globals.RfCodes.
            Clear();
            this.id = id;
            this.dev = dev;
            // In disable mode the model is fixed at the first entry and the user cannot change it.
            if (disableMode)
            {
                comboBoxModel.SelectedIndex = 0;
                comboBoxModel.Enabled = false;
            }
        }

        private void DoNothing_MouseWheel(object sender, EventArgs e)
        {
            // WinForms raises MouseWheel with HandledMouseEventArgs, and setting Handled stops the
            // default scroll action.
            HandledMouseEventArgs h = (HandledMouseEventArgs) e;
            h.Handled = true;
        }

        public void Clear()
        {
            checkBoxActivate.Checked = false;
            panelControl.Enabled = false;
            labelValue.Visible = false;
            numericUpDownCriticalBottom.Value = 0;
            numericUpDownCriticalTop.Value = 0;
            comboBoxModel.SelectedIndex = 0;
            // Unregisters the previous code's seven-character prefix so that it does not stay in
            // the shared collection after the box is emptied.
            if (textBoxSensorCode.Text != null && textBoxSensorCode.Text != "")
            {
                Globals.RfCodes.Remove(textBoxSensorCode.Text.Substring(0, 7));
            }
            textBoxSensorCode.Text = "";
            textBoxSensorCode.BackColor = SystemColors.Control;
            checkBoxNotify1.Checked = false;
            checkBoxNotify2.Checked = false;
            checkBoxNotify3.Checked = false;
            checkBoxNotify4.Checked = false;
            checkBoxNotify5.Checked = false;
            // The master box is cleared last; if it was checked, its handler clears the five boxes
            // again, which agrees with the lines above.
            checkBoxNotify.Checked = false;
        }

        public void Defaults()
        {
            Clear();
            // Order matters: bottom is set to 15 while top is still 0, so the bottom handler first
            // raises top to 15, and the next line then sets it to 30.
            numericUpDownCriticalBottom.Value = 15;
            numericUpDownCriticalTop.Value = 30;
            checkBoxNotify1.Checked = true;
            checkBoxNotify2.Checked = true;
            checkBoxNotify3.Checked = true;
            checkBoxNotify4.Checked = true;
            checkBoxNotify5.Checked = true;
            checkBoxNotify.Checked = true;
        }

        public void SetBoardRevision(string rev)
        {
        }

        public void Set(byte[] code)
        {
            // The bytes are reversed and cut to four, e.g. {01,02,03,04,05} becomes {05,04,03,02}
            // and the text shows "05-04-03-02".
            Array.Reverse(code);
            Array.Resize(ref code, 4);

            // The old prefix is removed before the new text is written, because the text box is
            // the only record of what was registered.
            if (textBoxSensorCode.Text != null && textBoxSensorCode.Text != "")
            {
                Globals.RfCodes.Remove(textBoxSensorCode.Text.Substring(0, 7));
            }

            textBoxSensorCode.Text = BitConverter.ToString(code);
            textBoxSensorCode.BackColor = Color.Green;
            // Registers the first seven characters, e.g. "05-04-0" for "05-04-03-02".
            Globals.RfCodes.Add(textBoxSensorCode.Text.Substring(0, 7));
        }

        public bool Read(IproDevice.Device dev)
        {
            byte[] result;
            bool b = true;
            // Clear also unregisters any code shown now, so reading a code again does not register
            // it twice.
            Clear();

            try
            {
                // Each GetParameter call that returns null leaves the value Clear gave to that
                // control.
                if ((result = dev.GetParameter(IproDevice.Device.ParameterGroup.Real, 0, id, 0)) != null)
                {
                    checkBoxActivate.Checked = result[0] == 1 ? true : false;
                }

                // The notification mask and the model index are only exchanged with the device
                // while the notification panel is visible, and Write follows the same rule.
                if (panelNotify.Visible)
                {
                    if ((result = dev.GetParameter(IproDevice.Device.ParameterGroup.Real, 0, id, 1)) != null)
                    {
                        checkBoxNotify1.Checked = (result[0] & 1) == 1 ? true : false;
                        checkBoxNotify2.Checked = (result[0] & 2) == 2 ? true : false;
                        checkBoxNotify3.Checked = (result[0] & 4) == 4 ? true : false;
                        checkBoxNotify4.Checked = (result[0] & 8) == 8 ? true : false;
                        checkBoxNotify5.Checked = (result[0] & 16) == 16 ? true : false;
                        // The master box is set after the five and was cleared by Clear, so it
                        // changes only for mask 0x1F, when all five are already checked and its
                        // copy handler agrees with them.
                        checkBoxNotify.Checked = result[0] == 0x1F ? true : false;
                    }

                    if ((result = dev.GetParameter(IproDevice.Device.ParameterGroup.Real, 0, id, 13)) != null)
                    {
                        comboBoxModel.SelectedIndex = result[0];
                    }
                }

                if ((result = dev.GetParameter(IproDevice.Device.ParameterGroup.Real, 0, id, 3)) != null)
                {
                    // BitConverter reads a 4-byte float in machine byte order; a value outside
                    // -55..125 makes the NumericUpDown throw, which ends the read through the
                    // catch below.
                    numericUpDownCriticalBottom.Value = Convert.ToDecimal(BitConverter.ToSingle(result, 0));
                }

                if ((result = dev.GetParameter(IproDevice.Device.ParameterGroup.Real, 0, id, 4)) != null)
                {
                    numericUpDownCriticalTop.Value = Convert.ToDecimal(BitConverter.ToSingle(result, 0));
                }

                if ((result = dev.GetParameter(IproDevice.Device.ParameterGroup.Real, 0, id, 11)) != null)
                {
                    // A code whose bytes are all zero leaves the box empty; any nonzero byte shows
                    // the whole array as dash-separated hex.
                    for (int i = 0; i < result.Length; i++)
                    {
                        if (result[i] != 0)
                        {
                            textBoxSensorCode.Text = BitConverter.ToString(result, 0, result.Length);
                            textBoxSensorCode.BackColor = Color.Green;
                            Globals.RfCodes.Add(textBoxSensorCode.Text.Substring(0, 7));
                            break;
                        }
                    }
                }

                // The current temperature is fetched only for an active slot, because the label
                // would otherwise stay hidden.
                if (checkBoxActivate.Checked)
                {
                    if ((result = dev.GetParameter(IproDevice.Device.ParameterGroup.Real, 0, id, 9)) != null)
                    {
                        float value = BitConverter.ToSingle(result, 0);
                        // Two sentinel readings get their own texts; any other value is formatted
                        // with a sign and one decimal, e.g. 21.46 shows as "+21.5".
                        if (value == -999f)
                            labelValue.Text = "Датчик неисправен";
                        else if (value == -1000f)
                            labelValue.Text = "Датчик не подключен";
                        else
                            labelValue.Text = "Текущее значение: " + value.ToString("+0.0;-0.0") + "°C";
                        labelValue.Visible = true;
                        // Update repaints the label at once, before the method returns.
                        labelValue.Update();
                    }
                    else
                        labelValue.Visible = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the device or from an out-of-range value stops the remaining
                // reads and makes Read return false, leaving the controls partly filled.
                MessageBox.Show("Чтение закончилось неудачно\r\n" +
                                ex.Message);
                b = false;
            }

            return b;
        }

        public bool Write(IproDevice.Device dev)
        {
            List<byte> t;
            bool b = true;
            int notifyBits = 0;

            try
            {
                // Every parameter is sent as a separate SetParameter call, in the same parameter
                // numbers that Read uses.
                t = new List<byte>() { (byte)(checkBoxActivate.Checked ? 1 : 0) };
                dev.SetParameter(IproDevice.Device.ParameterGroup.Real, 0, id, 0, t.ToArray());

                if (panelNotify.Visible)
                {
                    // The five boxes become bits 0 to 4, e.g. boxes 1 and 3 checked give 0x01 |
                    // 0x04 = 0x05; the master box has no bit of its own.
                    notifyBits = checkBoxNotify1.Checked ? 0x01 : 0x00;
                    notifyBits |= checkBoxNotify2.Checked ? 0x02 : 0x00;
                    notifyBits |= checkBoxNotify3.Checked ? 0x04 : 0x00;
                    notifyBits |= checkBoxNotify4.Checked ? 0x08 : 0x00;
                    notifyBits |= checkBoxNotify5.Checked ? 0x10 : 0x00;
                    t = new List<byte>() { (byte)notifyBits };
                    dev.SetParameter(IproDevice.Device.ParameterGroup.Real, 0, id, 1, t.ToArray());

                    t = new List<byte>() { (byte)comboBoxModel.SelectedIndex };
                    dev.SetParameter(IproDevice.Device.ParameterGroup.Real, 0, id, 13, t.ToArray());
                }

                // The decimal limits are narrowed to float and sent as four bytes in machine byte
                // order, matching BitConverter.ToSingle in Read.
                t = new List<byte>(BitConverter.GetBytes((float)numericUpDownCriticalBottom.Value));
                dev.SetParameter(IproDevice.Device.ParameterGroup.Real, 0, id, 3, t.ToArray());
                t = new List<byte>(BitConverter.GetBytes((float)numericUpDownCriticalTop.Value));
                dev.SetParameter(IproDevice.Device.ParameterGroup.Real, 0, id, 4, t.ToArray());

                t = new List<byte>();
                for (int i = 0; i < 4; i++)
                {
                    // Parses up to four hex pairs at positions 0, 3, 6 and 9, e.g. "05-04-03-02"
                    // gives 05,04,03,02; missing pairs, or an empty box, give zero bytes, so four
                    // bytes are always sent.
                    if (textBoxSensorCode.Text.Length >= i * 3 + 2)
                        t.Add(Convert.ToByte(textBoxSensorCode.Text.Substring(i * 3, 2), 16));
                    else
                        t.Add(0);
                }
                dev.SetParameter(IproDevice.Device.ParameterGroup.Real, 0, id, 11, t.ToArray());
            }
            catch (Exception ex)
            {
                MessageBox.Show("Запись закончилась неудачно\r\n" +
                                ex.Message);
                b = false;
            }

            return b;
        }

        public void GetXml(XmlTextWriter writer)
        {
            writer.WriteStartElement("section");
            writer.WriteAttributeString("name", null, strXml);

            xml.WriteParam(writer, "param", "enabled", checkBoxActivate.Checked ? "1" : "0");
            // Five '1' or '0' characters in box order, e.g. only boxes 1 and 2 checked give
            // "11000"; SetXml reads them by position.
            xml.WriteParam(writer, "param", "notifications",
                (checkBoxNotify1.Checked ? "1" : "0") +
                (checkBoxNotify2.Checked ? "1" : "0") +
                (checkBoxNotify3.Checked ? "1" : "0") +
                (checkBoxNotify4.Checked ? "1" : "0") +
                (checkBoxNotify5.Checked ? "1" : "0"));
            // ToString uses the current culture, so the separator may be a comma; SetXml accepts
            // either.
            xml.WriteParam(writer, "param", "criticalBottom", numericUpDownCriticalBottom.Value.ToString("0.0"));
            xml.WriteParam(writer, "param", "criticalTop", numericUpDownCriticalTop.Value.ToString("0.0"));

            // Model and code go in a nested "sensor" section inside the slot section.
            writer.WriteStartElement("section");
            writer.WriteAttributeString("name", null, "sensor");
            xml.WriteParam(writer, "param", "model", comboBoxModel.SelectedIndex.ToString());
            xml.WriteParam(writer, "param", "code", textBoxSensorCode.Text);
            writer.WriteEndElement();

            writer.WriteEndElement();
        }

        public void SetXml(XmlNode sectionNode)
        {
            // From here on sectionNode is this slot's own section, found by its name attribute.
            sectionNode = sectionNode.SelectSingleNode("section[@name=\"" + strXml + "\"]");
            checkBoxActivate.Checked = (xml.ReadParam(sectionNode, "enabled") == "1" ? true : false);

            string fNotify = xml.ReadParam(sectionNode, "notifications");
            // The master box goes first: its handler copies its state to the five boxes.
            checkBoxNotify.Checked = (fNotify == "11111" ? true : false);
            checkBoxNotify1.Checked = (fNotify[0] == '1' ? true : false);
            checkBoxNotify2.Checked = (fNotify[1] == '1' ? true : false);
            checkBoxNotify3.Checked = (fNotify[2] == '1' ? true : false);
            checkBoxNotify4.Checked = (fNotify[3] == '1' ? true : false);
            checkBoxNotify5.Checked = (fNotify[4] == '1' ? true : false);

            // Commas are turned into dots and parsed with the invariant culture, so files written
            // under either separator load the same way.
            numericUpDownCriticalBottom.Value = decimal.Parse(xml.ReadParam(sectionNode, "criticalBottom").Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
            numericUpDownCriticalTop.Value = decimal.Parse(xml.ReadParam(sectionNode, "criticalTop").Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);

            XmlNode n = xml.GetNode(sectionNode, "sensor");
            // The stored model index is applied directly, so it must fit the combo box's items.
            comboBoxModel.SelectedIndex = int.Parse(xml.ReadParam(n, "model"));
            textBoxSensorCode.Text = xml.ReadParam(n, "code");
            // Only codes longer than seven characters are registered and marked green, because the
            // registry keeps seven-character prefixes.
            if (textBoxSensorCode.Text.Length > 7)
            {
                Globals.RfCodes.Add(textBoxSensorCode.Text.Substring(0, 7));
                textBoxSensorCode.BackColor = Color.Green;
            }
        }

        public List<ClassOutputs> GetOutputs()
        {
            return null;
        }

        public void SetOutputs(ClassOutputs[] outputs)
        {
        }

        private void checkBoxActivate_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling the panel greys out every setting of an inactive slot, although their
            // values are still written.
            panelControl.Enabled = checkBoxActivate.Checked;
        }

        private void numericUpDownCriticalBottom_ValueChanged(object sender, EventArgs e)
        {
            // Keeps bottom ≤ top, e.g. top 30 and bottom set to 35 raise top to 35; these handlers
            // also run on Leave.
            if (numericUpDownCriticalBottom.Value > numericUpDownCriticalTop.Value)
                numericUpDownCriticalTop.Value = numericUpDownCriticalBottom.Value;
        }

        private void numericUpDownCriticalTop_ValueChanged(object sender, EventArgs e)
        {
            if (numericUpDownCriticalTop.Value < numericUpDownCriticalBottom.Value)
                numericUpDownCriticalBottom.Value = numericUpDownCriticalTop.Value;
        }

        private void buttonRead_Click(object sender, EventArgs e)
        {
            int type = comboBoxModel.SelectedIndex;
            bool b = true;
            try
            {
                dev.Open();
                // The request value is 1 plus the model index, e.g. 2 for the second model; a
                // false return skips the dialog.
                if (!dev.SetParameter(IproDevice.Device.ParameterGroup.Real, 0, 0, 0, new byte[] { (byte)(1 + type) }))
                {
                    b = false;
                }
                if (b)
                {
                    // The dialog gets the device so it can collect the code; only an OK result
                    // passes its bytes to Set.
                    FormWaitingCode f = new FormWaitingCode("Нажмите на кнопку \"OK\" термодатчика", 5, dev);
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        Set(f.Code);
                    }
                    // Writes 0 to the same parameter once the dialog closes, whether or not a code
                    // arrived.
                    dev.SetParameter(IproDevice.Device.ParameterGroup.Real, 0, 0, 0, new byte[] { 0 });
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Чтение закончилось неудачно\r\n" +
                                ex.Message);
                b = false;
            }
            finally
            {
                try
                {
                    // Close runs even after an exception; a failure while closing is caught here
                    // and is not shown to the user.
                    dev.Close();
                }
                catch
                {
                    b = false;
                }
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // Same removal as in Clear: the prefix is dropped from the shared collection before
            // the text is cleared.
            if (textBoxSensorCode.Text != null && textBoxSensorCode.Text != "")
            {
                Globals.RfCodes.Remove(textBoxSensorCode.Text.Substring(0, 7));
            }
            textBoxSensorCode.Text = "";
            textBoxSensorCode.BackColor = SystemColors.Control;
        }

        private void checkBoxNotify_CheckedChanged(object sender, EventArgs e)
        {
            // Copies the master box's state to all five boxes whenever it changes, which is why
            // SetXml sets it before them.
            checkBoxNotify1.Checked =
                checkBoxNotify2.Checked =
                    checkBoxNotify3.Checked =
                        checkBoxNotify4.Checked = checkBoxNotify5.Checked = checkBoxNotify.Checked;
        }
        
        
        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's components container only on an explicit Dispose, not when
            // called from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxActivate = new System.Windows.Forms.CheckBox();
            this.groupBoxSensor = new System.Windows.Forms.GroupBox();
            this.comboBoxModel = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonRead = new System.Windows.Forms.Button();
            this.textBoxSensorCode = new System.Windows.Forms.TextBox();
            this.labelSensor1Code = new System.Windows.Forms.Label();
            this.groupBoxCritical = new System.Windows.Forms.GroupBox();
            this.numericUpDownCriticalTop = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownCriticalBottom = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.panelControl = new System.Windows.Forms.Panel();
            this.panelNotify = new System.Windows.Forms.Panel();
            this.checkBoxNotify1 = new System.Windows.Forms.CheckBox();
            this.checkBoxNotify2 = new System.Windows.Forms.CheckBox();
            this.checkBoxNotify5 = new System.Windows.Forms.CheckBox();
            this.checkBoxNotify3 = new System.Windows.Forms.CheckBox();
            this.checkBoxNotify4 = new System.Windows.Forms.CheckBox();
            this.labelValue = new System.Windows.Forms.Label();
            this.checkBoxNotify = new System.Windows.Forms.CheckBox();
            this.groupBoxSensor.SuspendLayout();
            this.groupBoxCritical.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDownCriticalTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDownCriticalBottom)).BeginInit();
            this.panelControl.SuspendLayout();
            this.panelNotify.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxActivate
            // 
            this.checkBoxActivate.AutoSize = true;
            this.checkBoxActivate.Location = new System.Drawing.Point(4, 4);
            this.checkBoxActivate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBoxActivate.Name = "checkBoxActivate";
            this.checkBoxActivate.Size = new System.Drawing.Size(121, 21);
            this.checkBoxActivate.TabIndex = 32;
            this.checkBoxActivate.Text = "Активировать";
            this.checkBoxActivate.UseVisualStyleBackColor = true;
            this.checkBoxActivate.CheckedChanged += new System.EventHandler(this.checkBoxActivate_CheckedChanged);
            // 
            // groupBoxSensor
            // 
            this.groupBoxSensor.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                    ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right));
            this.groupBoxSensor.Controls.Add(this.comboBoxModel);
            this.groupBoxSensor.Controls.Add(this.label6);
            this.groupBoxSensor.Controls.Add(this.buttonDelete);
            this.groupBoxSensor.Controls.Add(this.buttonRead);
            this.groupBoxSensor.Controls.Add(this.textBoxSensorCode);
            this.groupBoxSensor.Controls.Add(this.labelSensor1Code);
            this.groupBoxSensor.Location = new System.Drawing.Point(3, 2);
            this.groupBoxSensor.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBoxSensor.Name = "groupBoxSensor";
            this.groupBoxSensor.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBoxSensor.Size = new System.Drawing.Size(755, 71);
            this.groupBoxSensor.TabIndex = 30;
            this.groupBoxSensor.TabStop = false;
            this.groupBoxSensor.Text = "Датчик";
            // 
            // comboBoxModel
            // 
            this.comboBoxModel.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                    ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right));
            this.comboBoxModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxModel.FormattingEnabled = true;
            this.comboBoxModel.Items.AddRange(new object[] {"Датчик ИПРо, режим <uni>", "Датчик ИПРо, режим <bi>"});
            this.comboBoxModel.Location = new System.Drawing.Point(75, 33);
            this.comboBoxModel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.comboBoxModel.Name = "comboBoxModel";
            this.comboBoxModel.Size = new System.Drawing.Size(303, 24);
            this.comboBoxModel.TabIndex = 32;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 37);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(58, 17);
            this.label6.TabIndex = 15;
            this.label6.Text = "Модель";
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                    ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDelete.Location = new System.Drawing.Point(649, 32);
            this.buttonDelete.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(99, 26);
            this.buttonDelete.TabIndex = 14;
            this.buttonDelete.Text = "Удалить";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonRead
            // 
            this.buttonRead.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                    ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRead.Location = new System.Drawing.Point(533, 32);
            this.buttonRead.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.Size = new System.Drawing.Size(99, 26);
            this.buttonRead.TabIndex = 13;
            this.buttonRead.Text = "Привязать";
            this.buttonRead.UseVisualStyleBackColor = true;
            this.buttonRead.Click += new System.EventHandler(this.buttonRead_Click);
            // 
            // textBoxSensorCode
            // 
            this.textBoxSensorCode.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                    ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSensorCode.ForeColor = System.Drawing.SystemColors.Window;
            this.textBoxSensorCode.Location = new System.Drawing.Point(427, 33);
            this.textBoxSensorCode.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.textBoxSensorCode.Name = "textBoxSensorCode";
            this.textBoxSensorCode.ReadOnly = true;
            this.textBoxSensorCode.Size = new System.Drawing.Size(99, 22);
            this.textBoxSensorCode.TabIndex = 12;
            // 
            // labelSensor1Code
            // 
            this.labelSensor1Code.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                    ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSensor1Code.AutoSize = true;
            this.labelSensor1Code.Location = new System.Drawing.Point(387, 36);
            this.labelSensor1Code.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelSensor1Code.Name = "labelSensor1Code";
            this.labelSensor1Code.Size = new System.Drawing.Size(33, 17);
            this.labelSensor1Code.TabIndex = 10;
            this.labelSensor1Code.Text = "Код";
            // 
            // groupBoxCritical
            // 
            this.groupBoxCritical.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                    ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right));
            this.groupBoxCritical.Controls.Add(this.numericUpDownCriticalTop);
            this.groupBoxCritical.Controls.Add(this.label2);
            this.groupBoxCritical.Controls.Add(this.numericUpDownCriticalBottom);
            this.groupBoxCritical.Controls.Add(this.label1);
            this.groupBoxCritical.Location = new System.Drawing.Point(3, 78);
            this.groupBoxCritical.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBoxCritical.Name = "groupBoxCritical";
            this.groupBoxCritical.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBoxCritical.Size = new System.Drawing.Size(755, 68);
            this.groupBoxCritical.TabIndex = 28;
            this.groupBoxCritical.TabStop = false;
            this.groupBoxCritical.Text = "Диапазон рабочей температуры";
            // 
            // numericUpDownCriticalTop
            // 
            this.numericUpDownCriticalTop.DecimalPlaces = 1;
            this.numericUpDownCriticalTop.Increment = new decimal(new int[] {5, 0, 0, 65536});
            this.numericUpDownCriticalTop.Location = new System.Drawing.Point(236, 34);
            this.numericUpDownCriticalTop.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.numericUpDownCriticalTop.Maximum = new decimal(new int[] {125, 0, 0, 0});
            this.numericUpDownCriticalTop.Minimum = new decimal(new int[] {55, 0, 0, -2147483648});
            this.numericUpDownCriticalTop.Name = "numericUpDownCriticalTop";
            this.numericUpDownCriticalTop.Size = new System.Drawing.Size(68, 22);
            this.numericUpDownCriticalTop.TabIndex = 3;
            this.numericUpDownCriticalTop.ValueChanged += new System.EventHandler(this.numericUpDownCriticalTop_ValueChanged);
            this.numericUpDownCriticalTop.Leave += new System.EventHandler(this.numericUpDownCriticalTop_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(155, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "Максимум";
            // 
            // numericUpDownCriticalBottom
            // 
            this.numericUpDownCriticalBottom.DecimalPlaces = 1;
            this.numericUpDownCriticalBottom.Increment = new decimal(new int[] {5, 0, 0, 65536});
            this.numericUpDownCriticalBottom.Location = new System.Drawing.Point(80, 34);
            this.numericUpDownCriticalBottom.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.numericUpDownCriticalBottom.Maximum = new decimal(new int[] {125, 0, 0, 0});
            this.numericUpDownCriticalBottom.Minimum = new decimal(new int[] {55, 0, 0, -2147483648});
            this.numericUpDownCriticalBottom.Name = "numericUpDownCriticalBottom";
            this.numericUpDownCriticalBottom.Size = new System.Drawing.Size(69, 22);
            this.numericUpDownCriticalBottom.TabIndex = 1;
            this.numericUpDownCriticalBottom.ValueChanged += new System.EventHandler(this.numericUpDownCriticalBottom_ValueChanged);
            this.numericUpDownCriticalBottom.Leave += new System.EventHandler(this.numericUpDownCriticalBottom_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Минимум";
            // 
            // panelControl
            // 
            this.panelControl.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                    ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right));
            this.panelControl.Controls.Add(this.groupBoxSensor);
            this.panelControl.Controls.Add(this.panelNotify);
            this.panelControl.Controls.Add(this.groupBoxCritical);
            this.panelControl.Location = new System.Drawing.Point(4, 32);
            this.panelControl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(761, 218);
            this.panelControl.TabIndex = 33;
            // 
            // panelNotify
            // 
            this.panelNotify.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                    ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right));
            this.panelNotify.Controls.Add(this.checkBoxNotify);
            this.panelNotify.Controls.Add(this.checkBoxNotify1);
            this.panelNotify.Controls.Add(this.checkBoxNotify2);
            this.panelNotify.Controls.Add(this.checkBoxNotify5);
            this.panelNotify.Controls.Add(this.checkBoxNotify3);
            this.panelNotify.Controls.Add(this.checkBoxNotify4);
            this.panelNotify.Location = new System.Drawing.Point(3, 148);
            this.panelNotify.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panelNotify.Name = "panelNotify";
            this.panelNotify.Size = new System.Drawing.Size(755, 63);
            this.panelNotify.TabIndex = 36;
            // 
            // checkBoxNotify1
            // 
            this.checkBoxNotify1.AutoSize = true;
            this.checkBoxNotify1.Location = new System.Drawing.Point(382, 11);
            this.checkBoxNotify1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBoxNotify1.Name = "checkBoxNotify1";
            this.checkBoxNotify1.Size = new System.Drawing.Size(38, 21);
            this.checkBoxNotify1.TabIndex = 27;
            this.checkBoxNotify1.Text = "1";
            this.checkBoxNotify1.UseVisualStyleBackColor = true;
            this.checkBoxNotify1.Visible = false;
            // 
            // checkBoxNotify2
            // 
            this.checkBoxNotify2.AutoSize = true;
            this.checkBoxNotify2.Location = new System.Drawing.Point(433, 11);
            this.checkBoxNotify2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBoxNotify2.Name = "checkBoxNotify2";
            this.checkBoxNotify2.Size = new System.Drawing.Size(38, 21);
            this.checkBoxNotify2.TabIndex = 29;
            this.checkBoxNotify2.Text = "2";
            this.checkBoxNotify2.UseVisualStyleBackColor = true;
            this.checkBoxNotify2.Visible = false;
            // 
            // checkBoxNotify5
            // 
            this.checkBoxNotify5.AutoSize = true;
            this.checkBoxNotify5.Location = new System.Drawing.Point(586, 11);
            this.checkBoxNotify5.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBoxNotify5.Name = "checkBoxNotify5";
            this.checkBoxNotify5.Size = new System.Drawing.Size(38, 21);
            this.checkBoxNotify5.TabIndex = 32;
            this.checkBoxNotify5.Text = "5";
            this.checkBoxNotify5.UseVisualStyleBackColor = true;
            this.checkBoxNotify5.Visible = false;
            // 
            // checkBoxNotify3
            // 
            this.checkBoxNotify3.AutoSize = true;
            this.checkBoxNotify3.Location = new System.Drawing.Point(483, 11);
            this.checkBoxNotify3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBoxNotify3.Name = "checkBoxNotify3";
            this.checkBoxNotify3.Size = new System.Drawing.Size(38, 21);
            this.checkBoxNotify3.TabIndex = 30;
            this.checkBoxNotify3.Text = "3";
            this.checkBoxNotify3.UseVisualStyleBackColor = true;
            this.checkBoxNotify3.Visible = false;
            // 
            // checkBoxNotify4
            // 
            this.checkBoxNotify4.AutoSize = true;
            this.checkBoxNotify4.Location = new System.Drawing.Point(535, 11);
            this.checkBoxNotify4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBoxNotify4.Name = "checkBoxNotify4";
            this.checkBoxNotify4.Size = new System.Drawing.Size(38, 21);
            this.checkBoxNotify4.TabIndex = 31;
            this.checkBoxNotify4.Text = "4";
            this.checkBoxNotify4.UseVisualStyleBackColor = true;
            this.checkBoxNotify4.Visible = false;
            // 
            // labelValue
            // 
            this.labelValue.AutoSize = true;
            this.labelValue.Location = new System.Drawing.Point(193, 5);
            this.labelValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelValue.Name = "labelValue";
            this.labelValue.Size = new System.Drawing.Size(156, 17);
            this.labelValue.TabIndex = 31;
            this.labelValue.Text = "Текущая температура";
            // 
            // checkBoxNotify
            // 
            this.checkBoxNotify.AutoSize = true;
            this.checkBoxNotify.Location = new System.Drawing.Point(13, 11);
            this.checkBoxNotify.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBoxNotify.Name = "checkBoxNotify";
            this.checkBoxNotify.Size = new System.Drawing.Size(291, 21);
            this.checkBoxNotify.TabIndex = 33;
            this.checkBoxNotify.Text = "Уведомлять пользователей о событиях";
            this.checkBoxNotify.UseVisualStyleBackColor = true;
            this.checkBoxNotify.CheckedChanged += new System.EventHandler(this.checkBoxNotify_CheckedChanged);
            // 
            // UserControlKtThermRf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelValue);
            this.Controls.Add(this.checkBoxActivate);
            this.Controls.Add(this.panelControl);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "UserControlKtThermRf";
            this.Size = new System.Drawing.Size(775, 260);
            this.groupBoxSensor.ResumeLayout(false);
            this.groupBoxSensor.PerformLayout();
            this.groupBoxCritical.ResumeLayout(false);
            this.groupBoxCritical.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDownCriticalTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDownCriticalBottom)).EndInit();
            this.panelControl.ResumeLayout(false);
            this.panelNotify.ResumeLayout(false);
            this.panelNotify.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
