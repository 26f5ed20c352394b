/*
 * A settings panel for a thermostat-style output: enabling it through relay 1, choosing main,
 * outdoor and water sensors, a target temperature and hysteresis, and an optional pump on relay 2
 * with a run-on delay. Read and Write move these values between the controls and the device's PID
 * parameter group, and GetXml/SetXml move them to and from an XML "section" element. checkBoxEn
 * gates the whole panel, and one shared handler keeps the three sensor choices distinct.
 * SetOutputs must run before checkBoxEn becomes checked, because its handler indexes the stored
 * output array.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;

using IproDevice;

namespace Multiconfig
{
    public partial class UserControlKt3Climat : UserControl, InterfaceModule
    {
        /// <summary>
        /// Captions used as the first line of the failure messages in Write and Read.
        /// </summary>
        public string strWrite { get { return "Передача параметров управления климатом"; } }
        public string strRead { get { return "Считывание параметров управления климатом"; } }
        /// <summary>
        /// Value of the "name" attribute that identifies this control's section in the XML file.
        /// </summary>
        private string strXml { get { return "Climat"; } }
        /// <summary>
        /// Wheel scrolling is swallowed on the sensor and pump-delay combos and on the temperature
        /// spinner, so scrolling over the panel cannot change them.
        /// </summary>
        public UserControlKt3Climat()
        {
            InitializeComponent();
            this.Dock = DockStyle.Top;
            comboBoxSnsMain.MouseWheel += new MouseEventHandler(DoNothing_MouseWheel);
            comboBoxSnsOutdoor.MouseWheel += new MouseEventHandler(DoNothing_MouseWheel);
            comboBoxSnsWater.MouseWheel += new MouseEventHandler(DoNothing_MouseWheel);
            numericUpDownValue.MouseWheel += new MouseEventHandler(DoNothing_MouseWheel);
            comboBoxPumpTime.MouseWheel += new MouseEventHandler(DoNothing_MouseWheel);
            // checkBoxEn is already unchecked here, so its handler does not fire and the
            // still-null output array is never touched.
            Clear();
        }
        /// <summary>
        /// Setting Handled on the wheel arguments stops the control from applying its default value
        /// change.
        /// </summary>
        void DoNothing_MouseWheel(object sender, System.EventArgs e)
        {
            HandledMouseEventArgs h = (HandledMouseEventArgs)e;
            h.Handled = true;
        }
        /// <summary>
        /// Puts every control into the all-off state that Read starts from. panelControl is
        /// disabled directly because setting an already-false checkbox to false raises no
        /// CheckedChanged.
        /// </summary>
        public void Clear()
        {
            checkBoxEn.Checked = false;
            panelControl.Enabled = false;

            comboBoxSnsMain.SelectedIndex = 0;
            comboBoxSnsOutdoor.SelectedIndex = 0;
            comboBoxSnsWater.SelectedIndex = 0;
            // 0 lies inside the spinner's range of -50 to 125.
            numericUpDownValue.Value = 0;
            numericUpDownHist.Value = (decimal)0.5;
            checkBoxPumpControl.Checked = false;
            comboBoxPumpTime.SelectedIndex = 0;
            comboBoxPumpTime.Enabled = false;
        }
        /// <summary>
        /// Builds on Clear, which leaves checkBoxEn unchecked, then selects wired sensor 1, 22 °C,
        /// 0.5 °C hysteresis and pump delay item 2 ("2" minutes).
        /// </summary>
        public void Defaults()
        {
            Clear();
            comboBoxSnsMain.SelectedIndex = 1;
            numericUpDownValue.Value = 22;
            numericUpDownHist.Value = (decimal)0.5;
            comboBoxPumpTime.SelectedIndex = 2;
        }
        public void SetBoardRevision(string rev)
        {
        }

        /// <summary>
        /// Every value is addressed as PID group, 0, 1, index. Because Clear runs first, any index
        /// the device returns null for keeps its cleared value. The method returns false only when
        /// an exception is caught.
        /// </summary>
        public bool Read(Device dev)
        {
            bool res = false;
            byte[] val;
            
            bool BRes = true;

            Clear();
            try
            {
                // Index 0 only arms the result. The checkbox is set from index 2 below, so both
                // bytes must be non-zero, e.g. 1 and 0 leaves it unchecked.
                if ((val = dev.GetParameter(Device.ParameterGroup.PID, 0, 1, 0)) != null) res = (val[0] != 0);

                // Enabling comes before the sensor reads, and checking the box runs its handler,
                // which enables the panel.
                if ((val = dev.GetParameter(Device.ParameterGroup.PID, 0, 1, 2)) != null) checkBoxEn.Checked = val[0] != 0 ? res : false;

                // A main-sensor code above 2 is ignored and leaves item 0 ("not used").
                if ((val = dev.GetParameter(Device.ParameterGroup.PID, 0, 1, 4)) != null)
                    if (val[0] <= 2) comboBoxSnsMain.SelectedIndex = val[0];

                // There is no range check here, so a code above 2 throws and the catch below turns
                // it into a false return. A code equal to the main sensor's is reset to 0 by the
                // uniqueness handler.
                if ((val = dev.GetParameter(Device.ParameterGroup.PID, 0, 1, 5)) != null) comboBoxSnsOutdoor.SelectedIndex = val[0];
                if ((val = dev.GetParameter(Device.ParameterGroup.PID, 0, 1, 6)) != null) comboBoxSnsWater.SelectedIndex = val[0];

                // The four bytes are decoded as a float in the machine's byte order. A value
                // outside the spinner's range throws.
                if ((val = dev.GetParameter(Device.ParameterGroup.PID, 0, 1, 9)) != null) numericUpDownValue.Value = (decimal)BitConverter.ToSingle(val, 0);
                if ((val = dev.GetParameter(Device.ParameterGroup.PID, 0, 1, 16)) != null) numericUpDownHist.Value = (decimal)BitConverter.ToSingle(val, 0);

                // Item 0 means the pump stops immediately; items 1 to 10 are minutes.
                if ((val = dev.GetParameter(Device.ParameterGroup.PID, 0, 1, 13)) != null) comboBoxPumpTime.SelectedIndex = val[0];
                // The pump counts as enabled only for the block {0, OutWrCount, 0}, e.g. {0, 2, 0}
                // when OutWrCount is 2. Without index 12, indexes 24 and 25 are checked one by
                // one, and && stops at the first null.
                if ((val = dev.GetParameter(Device.ParameterGroup.PID, 0, 1, 12)) != null)
                    checkBoxPumpControl.Checked = val[0] == 0 && val[1] == dev.OutWrCount && val[2] == 0;
                else
                {
                    checkBoxPumpControl.Checked = ((val = dev.GetParameter(Device.ParameterGroup.PID, 0, 1, 24)) != null && val[0] == dev.OutWrCount) &&
                                                   ((val = dev.GetParameter(Device.ParameterGroup.PID, 0, 1, 25)) != null && val[0] == 0);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(strRead + "\r\nЧтение закончилось неудачно\r\n" + ex.Message);
                BRes = false;
            }
            return BRes;
        }
        /// <summary>
        /// When enabled, indexes 0 and 2 are set to 1, the block at 3 to {0,1,0}, index 1 to 0,
        /// then sensors and pump. When disabled, 0, 3 and 12 are zeroed. Temperature, hysteresis
        /// and pump delay are written in both cases. Only exceptions produce false.
        /// </summary>
        public bool Write(Device dev)
        {
            List<byte> buf;
            bool BRes = true;

            try
            {
                if (checkBoxEn.Checked)
                {
                    buf = new List<byte>() { 1 };
                    dev.SetParameter(Device.ParameterGroup.PID, 0, 1, 0, buf.ToArray());
                    buf = new List<byte>() { 1 };
                    dev.SetParameter(Device.ParameterGroup.PID, 0, 1, 2, buf.ToArray());
                    buf = new List<byte>() { 0, 1, 0 };
                    // If the device rejects the three-byte block, its second and third bytes
                    // ({0,1,0} gives 1 and 0) are written separately to indexes 20 and 21.
                    if (!dev.SetParameter(Device.ParameterGroup.PID, 0, 1, 3, buf.ToArray()))
                    {
                        dev.SetParameter(Device.ParameterGroup.PID, 0, 1, 20, new byte[] { 1 });
                        dev.SetParameter(Device.ParameterGroup.PID, 0, 1, 21, new byte[] { 0 });
                    }
                    buf = new List<byte>() { 0 };
                    dev.SetParameter(Device.ParameterGroup.PID, 0, 1, 1, buf.ToArray());

                    buf = new List<byte>() { (byte)comboBoxSnsMain.SelectedIndex };
                    dev.SetParameter(Device.ParameterGroup.PID, 0, 1, 4, buf.ToArray());
                    buf = new List<byte>() { (byte)comboBoxSnsOutdoor.SelectedIndex };
                    dev.SetParameter(Device.ParameterGroup.PID, 0, 1, 5, buf.ToArray());
                    buf = new List<byte>() { (byte)comboBoxSnsWater.SelectedIndex };
                    dev.SetParameter(Device.ParameterGroup.PID, 0, 1, 6, buf.ToArray());
                    // Only Generation3 devices receive the float 999 at index 11.
                    if (dev.ProtocolVersion == Device.ProtocolType.Generation3)
                    {
                        buf = new List<byte>(BitConverter.GetBytes((Single)999));
                        dev.SetParameter(Device.ParameterGroup.PID, 0, 1, 11, buf.ToArray());
                    }

                    // Pump control is the block {0, OutWrCount, 0} that Read recognises.
                    buf = new List<byte>() { 0, (byte)(checkBoxPumpControl.Checked ? dev.OutWrCount : 0), 0 };
                    if (!dev.SetParameter(Device.ParameterGroup.PID, 0, 1, 12, buf.ToArray()))
                    {
                        // Same split as for index 3: byte 1 of the pump block goes to 24 and a
                        // zero to 25, matching Read's fallback.
                        dev.SetParameter(Device.ParameterGroup.PID, 0, 1, 24, new byte[] { buf[1] });
                        dev.SetParameter(Device.ParameterGroup.PID, 0, 1, 25, new byte[] { 0 });
                    }
                }
                else
                {
                    buf = new List<byte>() { 0 };
                    dev.SetParameter(Device.ParameterGroup.PID, 0, 1, 0, buf.ToArray());

                    buf = new List<byte>() { 0, 0, 0 };
                    if (!dev.SetParameter(Device.ParameterGroup.PID, 0, 1, 3, buf.ToArray()))
                    {
                        dev.SetParameter(Device.ParameterGroup.PID, 0, 1, 20, new byte[] { 0 });
                        dev.SetParameter(Device.ParameterGroup.PID, 0, 1, 21, new byte[] { 0 });
                    }
                    buf = new List<byte>() { 0, 0, 0 };
                    if (!dev.SetParameter(Device.ParameterGroup.PID, 0, 1, 12, buf.ToArray()))
                    {
                        dev.SetParameter(Device.ParameterGroup.PID, 0, 1, 24, new byte[] { 0 });
                        dev.SetParameter(Device.ParameterGroup.PID, 0, 1, 25, new byte[] { 0 });
                    }
                }
                // The decimal is narrowed to a 4-byte float, the same layout Read decodes from
                // index 9.
                buf = new List<byte>(BitConverter.GetBytes((Single)numericUpDownValue.Value));
                dev.SetParameter(Device.ParameterGroup.PID, 0, 1, 9, buf.ToArray());
                buf = new List<byte>(BitConverter.GetBytes((Single)numericUpDownHist.Value));
                dev.SetParameter(Device.ParameterGroup.PID, 0, 1, 16, buf.ToArray());
                // The pump delay is written even when the pump or the whole control is off.
                buf = new List<byte>() { (byte)comboBoxPumpTime.SelectedIndex };
                dev.SetParameter(Device.ParameterGroup.PID, 0, 1, 13, buf.ToArray());
            }
            catch (Exception ex)
            {
                MessageBox.Show(strWrite + "\r\nЗапись закончилась неудачно\r\n" + ex.Message);
                BRes = false;
            }
            return BRes;
        }
        /// <summary>
        /// The "0.0" format follows the current culture, so the separator may be a comma. SetXml
        /// accepts either.
        /// </summary>
        public void GetXml(System.Xml.XmlTextWriter writer)
        {
            writer.WriteStartElement("section");
            writer.WriteAttributeString("name", null, strXml);

            xml.WriteParam(writer, "param", "enabled", (checkBoxEn.Checked ? "1" : "0"));
            xml.WriteParam(writer, "param", "value", numericUpDownValue.Value.ToString("0.0"));
            xml.WriteParam(writer, "param", "histeresis", numericUpDownHist.Value.ToString("0.0"));
         
            xml.WriteParam(writer, "param", "sensorMain", comboBoxSnsMain.SelectedIndex.ToString());
            xml.WriteParam(writer, "param", "sensorOutdoor", comboBoxSnsOutdoor.SelectedIndex.ToString());
            xml.WriteParam(writer, "param", "sensorWater", comboBoxSnsWater.SelectedIndex.ToString());

            xml.WriteParam(writer, "param", "pumpEnable", checkBoxPumpControl.Checked ? "1" : "0");
            xml.WriteParam(writer, "param", "pumpDelay", comboBoxPumpTime.SelectedIndex.ToString());
            writer.WriteEndElement();
        }
        public void SetXml(System.Xml.XmlNode sectionNode)
        {
            // Only the child section named by strXml is used, so several modules can share one
            // parent node.
            sectionNode = sectionNode.SelectSingleNode("section[@name=\"" + strXml + "\"]");

            // Enabling is applied first. Unchecking resets the sensors through the handler, so the
            // sensor values read afterwards survive.
            checkBoxEn.Checked = xml.ReadParam(sectionNode, "enabled") == "1" ? true : false;
            // Commas are mapped to dots before invariant parsing, e.g. "22,5" becomes 22.5. Parse
            // failures are not caught here.
            numericUpDownValue.Value = decimal.Parse(xml.ReadParam(sectionNode, "value").Replace(',', '.'), CultureInfo.InvariantCulture);
            numericUpDownHist.Value = decimal.Parse(xml.ReadParam(sectionNode, "histeresis").Replace(',', '.'), CultureInfo.InvariantCulture);

            comboBoxSnsMain.SelectedIndex = int.Parse(xml.ReadParam(sectionNode, "sensorMain"));
            comboBoxSnsOutdoor.SelectedIndex = int.Parse(xml.ReadParam(sectionNode, "sensorOutdoor"));
            comboBoxSnsWater.SelectedIndex = int.Parse(xml.ReadParam(sectionNode, "sensorWater"));

            checkBoxPumpControl.Checked = xml.ReadParam(sectionNode, "pumpEnable") == "1" ? true : false;
            comboBoxPumpTime.SelectedIndex = int.Parse(xml.ReadParam(sectionNode, "pumpDelay"));
        }
        /// <summary>
        /// Entry 0 stands for no output. Entries 1 and 2 are the two wired relays this control
        /// uses.
        /// </summary>
        public List<ClassOutputs> GetOutputs()
        {
            return new List<ClassOutputs> {
                new ClassOutputs(0, 0, ClassOutputs.OutType.Wired, "НЕ ИСПОЛЬЗУЕТСЯ"),
                new ClassOutputs(1, 0, ClassOutputs.OutType.Wired, "Реле 1"),
                new ClassOutputs(2, 0, ClassOutputs.OutType.Wired, "Реле 2")
            };
        }
        /// <summary>
        /// The array needs at least three entries, since the enable handler reads Output[1] and
        /// Output[2].
        /// </summary>
        public void SetOutputs(ClassOutputs[] outputs) { Output = outputs; }
        /// <summary>
        /// Set to the relay 1 and relay 2 entries while the control is enabled, and to null
        /// otherwise.
        /// </summary>
        ClassOutputs OutputSelected = null;
        ClassOutputs OutputPumpSelected = null;
        ClassOutputs[] Output = null;
        private void checkBoxEn_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxEn.Checked)
            {
                OutputSelected = Output[1];
                OutputPumpSelected = Output[2];
                panelControl.Enabled = true;
            }
            else
            {
                panelControl.Enabled = false;
                OutputSelected = null;
                OutputPumpSelected = null;

                // Each reset to item 0 re-enters the sensor handler, which returns at once for
                // index 0.
                comboBoxSnsMain.SelectedIndex = 0;
                comboBoxSnsOutdoor.SelectedIndex = 0;
                comboBoxSnsWater.SelectedIndex = 0;

                // Unchecking also fires the pump handler, which disables the delay combo.
                checkBoxPumpControl.Checked = false;
            }
        }

        /// <summary>
        /// Shared by all three sensor combos. A non-zero choice is compared with each of the other
        /// two; a clash shows a message and resets the sender to 0. For example, with main on wired
        /// sensor 1, choosing wired sensor 1 as outdoor is refused. Item 0 may repeat freely.
        /// </summary>
        private void comboBoxSensorMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            if (cb.SelectedIndex != 0)
            {
                if ((cb != comboBoxSnsMain) && (cb.SelectedIndex == comboBoxSnsMain.SelectedIndex))
                {
                    MessageBox.Show(this, "Датчик \"" + cb.Text + "\" уже используется как основной");
                    cb.SelectedIndex = 0;
                }
                else if  ((cb != comboBoxSnsOutdoor) && (cb.SelectedIndex == comboBoxSnsOutdoor.SelectedIndex))
                {
                    MessageBox.Show(this, "Датчик \"" + cb.Text + "\" уже используется как уличный");
                    cb.SelectedIndex = 0;
                }
                else if ((cb != comboBoxSnsWater) && (cb.SelectedIndex == comboBoxSnsWater.SelectedIndex))
                {
                    MessageBox.Show(this, "Датчик \"" + cb.Text + "\" уже используется как датчик теплоносителя");
                    cb.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// The delay can only be edited while the pump is enabled. Clear disables it to match the
        /// unchecked box.
        /// </summary>
        private void checkBoxPumpControl_CheckedChanged(object sender, EventArgs e)
        {
            comboBoxPumpTime.Enabled = checkBoxPumpControl.Checked;
        }

    }
}
