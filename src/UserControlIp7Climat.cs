/*
 * Edits one climate-control channel of a device: the heating output, the main and coolant sensors,
 * the economy and comfort temperatures, the hysteresis, a 7-day by 24-hour schedule, and a pump
 * output with its run-on time. Read pulls the values from the device into the controls, and Write
 * sends them back in a fixed sequence. GetXml and SetXml store the same values in a named XML
 * section. SetOutputs must run before any output is matched, because Read, SetXml and both
 * drop-down handlers look up the shared Output array. The chosen outputs are kept in two readout
 * fields, not taken from the combo boxes when saving.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using IproDevice;

namespace Multiconfig
{
    public partial class UserControlIp7Climat : UserControl, InterfaceModule
    {
        /// <summary>
        /// id selects this channel in every parameter call and names its XML section;
        /// RfSensorsCount only records the constructor argument.
        /// </summary>
        private int id, RfSensorsCount;
        /// <summary>
        /// Schedule dialog that owns the 7×24 temperature table, indexed [day, hour], which Read
        /// fills and Write and GetXml read through Values.
        /// </summary>
        private FormSheduleTemp Shedule;
        /// <summary>
        /// Used as the first line of the failure message boxes in Write and Read.
        /// </summary>
        public string strWrite { get { return "Передача параметров управления климатом"; } }
        public string strRead { get { return "Считывание параметров управления климатом"; } }
        /// <summary>
        /// Output list from SetOutputs; its indexes match the items of both output combo boxes, so
        /// a combo index maps straight to an entry here.
        /// </summary>
        ClassOutputs[] Output = null;
        /// <summary>
        /// The heating and pump outputs that Write and GetXml send; null means "no output" and is
        /// written as three zero bytes or zero params.
        /// </summary>
        private ClassOutputs OutputHeatReadout = null, OutputPumpReadout = null;
        /// <summary>
        /// Name of this channel's XML section; for example, id 2 gives "Climat-2".
        /// </summary>
        private string strXml
        {
            get
            {
                return "Climat-" + id.ToString();
            }
        }
        /// <summary>
        /// id is the channel number, and rf is the number of wireless sensor entries to add to the
        /// sensor lists.
        /// </summary>
        public UserControlIp7Climat(int id, int rf)
        {
            InitializeComponent();
            Dock = DockStyle.Top;
            this.id = id;
            RfSensorsCount = rf;
            // Appends entries after the items set in the designer, so existing sensor indexes stay
            // the same and the new entries follow them in order.
            for (int i = 1; i <= rf; i++)
            {
                comboBoxSnsMain.Items.Add("Беспроводной датчик " + i.ToString());
                comboBoxSnsWater.Items.Add("Беспроводной датчик " + i.ToString());
            }
            // Stops the mouse wheel on these controls, so scrolling the parent panel does not
            // change a setting by accident.
            numericUpDownEconom.MouseWheel += DoNothing_MouseWheel;
            comboBoxOut.MouseWheel += DoNothing_MouseWheel;
            comboBoxSnsMain.MouseWheel += DoNothing_MouseWheel;
            comboBoxSnsWater.MouseWheel += DoNothing_MouseWheel;
            comboBoxPumpOut.MouseWheel += DoNothing_MouseWheel;
            comboBoxPumpTime.MouseWheel += DoNothing_MouseWheel;
            numericUpDownHist.MouseWheel += DoNothing_MouseWheel;
            // Must be created before Clear, which calls Shedule.Clear().
            Shedule = new FormSheduleTemp();
            Clear();
        }

        private void DoNothing_MouseWheel(object sender, EventArgs e)
        {
            // Only valid for MouseWheel events, whose arguments are HandledMouseEventArgs; setting
            // Handled stops the control from acting on the wheel.
            HandledMouseEventArgs handledArgs = (HandledMouseEventArgs)e;
            handledArgs.Handled = true;
        }
        public void Clear()
        {
            // Both readouts are dropped first, so after a reset Write and GetXml report no output
            // until the user or Read picks one.
            OutputHeatReadout = null;
            OutputPumpReadout = null;
            // Index 0 is the "no output" entry. Each combo box needs at least one item here, or
            // setting the index throws.
            comboBoxOut.SelectedIndex = 0;
            numericUpDownEconom.Value = 0;
            numericUpDownComfort.Value = 0;
            checkBoxUseComfort.Checked = false;
            // Set directly as well as through the SelectedIndexChanged handler, because that
            // handler does not run when the index is already 0.
            panelControl.Enabled = false;
            panelComfort.Enabled = false;
            comboBoxSnsMain.SelectedIndex = 0;
            comboBoxSnsWater.SelectedIndex = 0;
            buttonShedule.Enabled = false;
            // Unchecking fires checkBoxSchedule_CheckedChanged only when the state changes, which
            // enables the economy/comfort panel again.
            checkBoxSchedule.Checked = false;
            numericUpDownHist.Value = 0.5m;
            comboBoxPumpOut.SelectedIndex = 0;
            comboBoxPumpTime.SelectedIndex = 0;
            Shedule.Clear();
        }
        /// <summary>
        /// Starts from Clear, then applies the preset values: 18 °C economy, 22 °C comfort, pump
        /// run-on item 2, 0.5 hysteresis, and every schedule cell at 22.
        /// </summary>
        public void Defaults()
        {
            Clear();
            comboBoxSnsMain.SelectedIndex = 0;
            numericUpDownEconom.Value = 18;
            numericUpDownComfort.Value = 22;
            // Index 2 selects the "2" entry; index 0 means the pump stops at once.
            comboBoxPumpTime.SelectedIndex = 2;
            numericUpDownHist.Value = 0.5m;
            Shedule.Fill(new decimal(22));
        }
        public void SetBoardRevision(string rev)
        {
        }
        /// <summary>
        /// Returns false only when an exception occurs; missing parameters (null replies) just
        /// leave the Clear values in place. The reply layout for each parameter number is taken as
        /// fixed by the device protocol used here.
        /// </summary>
        public bool Read(Device dev)
        {
            byte[] buffer;
            bool ok = true;
            ClassOutputs.OutType outType = ClassOutputs.OutType.Wired;
            int outDevice = 0;
            int outChannel = 0;

            // Starting from Clear means any value the device does not return shows as empty or
            // zero.
            Clear();
            try
            {
                bool outputSet;
                // The output is looked up only when parameter 0 replies; otherwise outDevice stays
                // 0 and no heating output is selected.
                if ((buffer = dev.GetParameter(Device.ParameterGroup.IP7Climat, 0, id, 0)) != null)
                {
                    outputSet = (buffer[0] != 0);
                    // Parameter 3 carries the output as three bytes: type, device and channel.
                    if ((buffer = dev.GetParameter(Device.ParameterGroup.IP7Climat, 0, id, 3)) != null)
                    {
                        outType = (ClassOutputs.OutType)buffer[0];
                        outDevice = buffer[1];
                        outChannel = buffer[2];
                    }
                    else
                    { // for compatibility
                        // Parameter 20 is one flat number: wired outputs first, then wireless,
                        // then groups. With OutWrCount 4 and OutRfCount 8, value 3 is wired 3,
                        // value 6 is wireless 2, value 14 is group 2, and 0 is none.
                        if ((buffer = dev.GetParameter(Device.ParameterGroup.IP7Climat, 0, id, 20)) != null)
                        {
                            if (buffer[0] == 0) outDevice = 0;
                            else if (buffer[0] <= dev.OutWrCount)
                            {
                                outType = ClassOutputs.OutType.Wired;
                                outDevice = buffer[0];
                            }
                            else if (buffer[0] <= (dev.OutWrCount + dev.OutRfCount))
                            {
                                outType = ClassOutputs.OutType.Wireless;
                                outDevice = buffer[0] - dev.OutWrCount;
                            }
                            else
                            {
                                outType = ClassOutputs.OutType.Group;
                                outDevice = buffer[0] - (dev.OutWrCount + dev.OutRfCount);
                            }
                        }
                        // The channel comes from its own parameter 21 on this path.
                        if ((buffer = dev.GetParameter(Device.ParameterGroup.IP7Climat, 0, id, 21)) != null)
                        {
                            outChannel = buffer[0];
                        }
                    }
                }
                if (outDevice == 0)
                {
                    comboBoxOut.SelectedIndex = 0;
                }
                else
                {
                    // A new object is built only for comparison. If an Output entry is equal, the
                    // shared entry replaces it and becomes the combo selection. If none matches,
                    // the unmatched object is kept and the combo stays at 0.
                    OutputHeatReadout = new ClassOutputs(outDevice, outChannel, outType, "");
                    // Output must already be set by SetOutputs; if it is null, this throws, and
                    // the catch reports the read as failed.
                    for (int i = 0; i < Output.Length; i++)
                    {
                        if (Output[i].Equals(OutputHeatReadout))
                        {
                            comboBoxOut.SelectedIndex = i;
                            OutputHeatReadout = Output[i];
                        }
                    }
                }
                if ((buffer = dev.GetParameter(Device.ParameterGroup.IP7Climat, 0, id, 4)) != null)
                {
                    // The raw byte is used as the list index, so a value past the list length
                    // throws. The change also runs the duplicate-sensor check.
                    comboBoxSnsMain.SelectedIndex = buffer[0];
                }
                if ((buffer = dev.GetParameter(Device.ParameterGroup.IP7Climat, 0, id, 6)) != null)
                {
                    comboBoxSnsWater.SelectedIndex = buffer[0];
                }
                if ((buffer = dev.GetParameter(Device.ParameterGroup.IP7Climat, 0, id, 14)) != null)
                {
                    checkBoxSchedule.Checked = (buffer[0] != 0);
                }
                // Hourly layout: parameter 0x0F is asked once per hour with that hour as a byte.
                // The reply is the hour in byte 0, followed by seven Int16 values in tenths of a
                // degree, one per day.
                for (int i = 0; i < 24; i++)
                {
                    if ((buffer = dev.GetParameter(Device.ParameterGroup.IP7Climat, 0, id, 0x0F, 7, new byte[] { (byte)i }))
                        != null)
                    {
                        for (int j = 0; j < 7; j++)
                        {
                            // Tenths become degrees: the bytes E1 00 read as 225 and give 22.5.
                            decimal val = BitConverter.ToInt16(buffer, 1 + j * 2) / 10m;
                            Shedule.Set(j, buffer[0], val);
                        }
                    }
                }
                // Protocol v10_1 also offers a per-day layout. Its reply starts with the day byte,
                // followed by 24 hourly Int16 values in tenths. It is read after the hourly
                // layout, so where both reply, these values win.
                if (dev.ProtocolVersion == Device.ProtocolType.v10_1)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        if ((buffer = dev.GetParameter(Device.ParameterGroup.IP7Climat, 
                            i, id, 0x20, 24, null)) != null)
                        {
                            for (int j = 0; j < 24; j++)
                            {
                                decimal val = BitConverter.ToInt16(buffer, 1 + j * 2) / 10m;
                                Shedule.Set(buffer[0], j, val);
                            }
                        }
                    }
                }
                if ((buffer = dev.GetParameter(Device.ParameterGroup.IP7Climat,
                    0, id, 0x08)) != null)
                {
                    // The temperatures and hysteresis come as 4-byte floats. A value outside the
                    // control's Minimum and Maximum makes the Value setter throw, which ends the
                    // read through the catch.
                    numericUpDownEconom.Value = (decimal)BitConverter.ToSingle(buffer, 0);
                }
                if ((buffer = dev.GetParameter(Device.ParameterGroup.IP7Climat,
                    0, id, 0x09)) != null)
                {
                    numericUpDownComfort.Value = (decimal)BitConverter.ToSingle(buffer, 0);
                }
                if ((buffer = dev.GetParameter(Device.ParameterGroup.IP7Climat,
                    0, id, 0x02)) != null)
                {
                    checkBoxUseComfort.Checked = (buffer[0] != 0);
                }
                if ((buffer = dev.GetParameter(Device.ParameterGroup.IP7Climat,
                    0, id, 0x10)) != null)
                {
                    numericUpDownHist.Value = (decimal)BitConverter.ToSingle(buffer, 0);
                }

                // Output pump
                outDevice = 0;
                // Same three-byte layout as parameter 3, with the same flat fallback below in
                // parameters 24 and 25.
                if ((buffer = dev.GetParameter(Device.ParameterGroup.IP7Climat, 0, id, 12)) != null)
                {
                    outType = (ClassOutputs.OutType)buffer[0];
                    outDevice = buffer[1];
                    outChannel = buffer[2];
                }
                else
                {
                    if ((buffer = dev.GetParameter(Device.ParameterGroup.IP7Climat, 0, id, 24)) != null)
                    { // for compatibility
                        if (buffer[0] == 0) outDevice = 0;
                        else if (buffer[0] <= dev.OutWrCount)
                        {
                            outType = ClassOutputs.OutType.Wired;
                            outDevice = buffer[0];
                        }
                        else if (buffer[0] <= (dev.OutWrCount + dev.OutRfCount))
                        {
                            outType = ClassOutputs.OutType.Wireless;
                            outDevice = buffer[0] - dev.OutWrCount;
                        }
                        else
                        {
                            outType = ClassOutputs.OutType.Group;
                            outDevice = buffer[0] - (dev.OutWrCount + dev.OutRfCount);
                        }
                    }
                    if ((buffer = dev.GetParameter(Device.ParameterGroup.IP7Climat, 0, id, 25)) != null)
                    {
                        outChannel = buffer[0];
                    }
                }
                if (outDevice == 0)
                {
                    comboBoxPumpOut.SelectedIndex = 0;
                }
                else
                {
                    OutputPumpReadout = new ClassOutputs(outDevice, outChannel, outType, "");
                    for (int i = 0; i < Output.Length; i++)
                    {
                        if (Output[i].Equals(OutputPumpReadout))
                        {
                            comboBoxPumpOut.SelectedIndex = i;
                            OutputPumpReadout = Output[i];
                        }
                    }
                }
                if ((buffer = dev.GetParameter(Device.ParameterGroup.IP7Climat, 0, id, 0x0D)) != null)
                {
                    // The pump run-on time is stored as the list index: 0 means stop at once, and
                    // n means n minutes, up to 30.
                    comboBoxPumpTime.SelectedIndex = buffer[0];
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(strRead + "\r\nЧтение закончилось неудачно\r\n" + e.Message);
                ok = false;
            }

            return ok;
        }
        /// <summary>
        /// Returns false only on an exception. The bool results of SetParameter are checked only
        /// for parameters 3 and 12, where a false result moves to the older flat layout.
        /// </summary>
        public bool Write(Device dev)
        {
            List<byte> buffer;
            bool ok = true;

            try
            {
                { buffer = new List<byte> { (byte)(comboBoxOut.SelectedIndex == 0 ? 0 : 1) };
                    // Parameter 0 is 1 whenever the heating combo box shows anything other than
                    // the "no output" entry.
                    dev.SetParameter(Device.ParameterGroup.IP7Climat, 0, id, 0, buffer.ToArray());
                }
                buffer = new List<byte>();
                // The readout, not the combo index, is sent, so the value is whatever the last
                // DropDownClosed, Read or SetXml stored.
                if (OutputHeatReadout == null)
                    buffer.AddRange(new byte[3]);
                else
                {
                    buffer.Add((byte)OutputHeatReadout.Type);
                    buffer.Add((byte)OutputHeatReadout.Device);
                    buffer.Add((byte)OutputHeatReadout.Channel);
                }
                // When the three-byte form is refused, the reverse of the Read mapping is sent.
                // Type byte 0 is treated as wired, 1 as wireless, and anything else as group. With
                // OutWrCount 4, wireless device 2 becomes 6.
                if (!dev.SetParameter(Device.ParameterGroup.IP7Climat, 0, id, 3, buffer.ToArray()))
                {
                    dev.SetParameter(Device.ParameterGroup.IP7Climat, 0, id, 20, 
                        new byte[] { (byte)(buffer[0] == 0 ? buffer[1] : (buffer[0] == 1 ? buffer[1] + dev.OutWrCount :
                        (buffer[1] + (dev.OutWrCount + dev.OutRfCount)))) });
                    dev.SetParameter(Device.ParameterGroup.IP7Climat, 0, id, 21,
                        new byte[] { buffer[2] });
                }
                
                { buffer = new List<byte> { (byte)comboBoxSnsMain.SelectedIndex };
                    dev.SetParameter(Device.ParameterGroup.IP7Climat, 0, id, 4, buffer.ToArray());
                }
                { buffer = new List<byte> { (byte)comboBoxSnsWater.SelectedIndex };
                    dev.SetParameter(Device.ParameterGroup.IP7Climat, 0, id, 6, buffer.ToArray());
                }
                { buffer = new List<byte> { (byte)(checkBoxSchedule.Checked ? 1 : 0) };
                    dev.SetParameter(Device.ParameterGroup.IP7Climat, 0, id, 14, buffer.ToArray());
                }
                // Mirrors the hourly read layout: the hour byte, then seven days of Int16 tenths.
                // For example, 22.5 × 10 gives 225, and the decimal-to-short cast drops any
                // further fraction.
                for (int j = 0; j < 24; j++)
                {
                    buffer = new List<byte>{(byte)j};
                    // Температура
                    for (int k = 0; k < 7; k++)
                        buffer.AddRange(BitConverter.GetBytes((short)(Shedule.Values[k, j] * 10)));
                    dev.SetParameter(Device.ParameterGroup.IP7Climat, 0, id, 0x0F, 7, buffer.ToArray());
                }
                // On v10_1 the same table is also sent per day. The day goes in the index
                // argument, not in the payload, which holds only 24 Int16 values.
                if (dev.ProtocolVersion == Device.ProtocolType.v10_1)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        buffer = new List<byte>();
                        for (int j = 0; j < 24; j++)
                        {
                            buffer.AddRange(BitConverter.GetBytes((short)(Shedule.Values[i, j] * 10)));
                        }
                        dev.SetParameter(Device.ParameterGroup.IP7Climat, i, id, 0x20, 24, buffer.ToArray());
                    }
                }

                // Sent as 4-byte floats, matching how Read decodes parameters 0x08, 0x09 and 0x10.
                buffer = new List<byte>(BitConverter.GetBytes((float)numericUpDownEconom.Value));
                dev.SetParameter(Device.ParameterGroup.IP7Climat, 0, id, 0x08, buffer.ToArray());

                buffer = new List<byte>(BitConverter.GetBytes((float)numericUpDownComfort.Value));
                dev.SetParameter(Device.ParameterGroup.IP7Climat, 0, id, 0x09, buffer.ToArray());

                { buffer = new List<byte> { (byte)(checkBoxUseComfort.Checked ? 1 : 0) };
                    dev.SetParameter(Device.ParameterGroup.IP7Climat, 0, id, 0x02, buffer.ToArray());
                }
                buffer = new List<byte>(BitConverter.GetBytes((float)numericUpDownHist.Value));
                dev.SetParameter(Device.ParameterGroup.IP7Climat, 0, id, 0x10, buffer.ToArray());
                buffer = new List<byte>(new byte[] { 0 });
                // Parameter 0x01 is always written as 0, whatever the controls show.
                dev.SetParameter(Device.ParameterGroup.IP7Climat, 0, id, 0x01, buffer.ToArray());
                if (dev.ProtocolVersion == Device.ProtocolType.v10_1)
                {    
                    // On v10_1, parameter 0x0B is always written as the float 999.
                    buffer = new List<byte>(BitConverter.GetBytes((float)999f));
                    dev.SetParameter(Device.ParameterGroup.IP7Climat, 0, id, 0x0B, buffer.ToArray());
                }
                
                buffer = new List<byte>();
                // The pump output follows the same rule as the heating output: a null readout is
                // sent as three zero bytes.
                if (OutputPumpReadout == null)
                    buffer.AddRange(new byte[3]);
                else
                {
                    buffer.Add((byte)OutputPumpReadout.Type);
                    buffer.Add((byte)OutputPumpReadout.Device);
                    buffer.Add((byte)OutputPumpReadout.Channel);
                }
                // Same fallback as for parameter 3, into parameters 24 and 25.
                if (!dev.SetParameter(Device.ParameterGroup.IP7Climat, 0, id, 12, buffer.ToArray()))
                {
                    dev.SetParameter(Device.ParameterGroup.IP7Climat, 0, id, 24,
                        new byte[] { (byte)(buffer[0] == 0 ? buffer[1] : (buffer[0] == 1 ? buffer[1] + dev.OutWrCount :
                        (buffer[1] + (dev.OutWrCount + dev.OutRfCount)))) });
                    dev.SetParameter(Device.ParameterGroup.IP7Climat, 0, id, 25,
                        new byte[] { buffer[2] });
                }
                { buffer = new List<byte> { (byte)comboBoxPumpTime.SelectedIndex };
                    // The list index is sent as the run-on time, so the "stop at once" entry sends
                    // 0.
                    dev.SetParameter(Device.ParameterGroup.IP7Climat, 0, id, 0x0D, buffer.ToArray());
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(strWrite + "\r\nЗапись закончилась неудачно\r\n" + e.Message);
                ok = false;
            }

            return ok;
        }
        /// <summary>
        /// Nesting: the channel section holds an output section, the flat params, a pump section
        /// with the delay and its own output section, and a schedule section with an "en" flag and
        /// a temp section. SetXml reads the same names, so both methods must change together.
        /// </summary>
        public void GetXml(XmlTextWriter writer)
        {
            writer.WriteStartElement("section");
            writer.WriteAttributeString("name", strXml);

            writer.WriteStartElement("section");
            writer.WriteAttributeString("name", "output");
            // A null readout is written as type, device and channel 0; SetXml treats device 0 as
            // "no output".
            if (OutputHeatReadout == null)
            {
                xml.WriteParam(writer, "param", "type", "0");
                xml.WriteParam(writer, "param", "device", "0");
                xml.WriteParam(writer, "param", "channel", "0");
            }
            else
            {
                xml.WriteParam(writer, "param", "type", ((int)OutputHeatReadout.Type).ToString());
                xml.WriteParam(writer, "param", "device", OutputHeatReadout.Device.ToString());
                xml.WriteParam(writer, "param", "channel", OutputHeatReadout.Channel.ToString());
            }
            writer.WriteEndElement();
            xml.WriteParam(writer, "param", "sensorMain", comboBoxSnsMain.SelectedIndex.ToString());
            xml.WriteParam(writer, "param", "sensorWater", comboBoxSnsWater.SelectedIndex.ToString());
            // Formatted with the current culture, so the separator may be a comma; SetXml changes
            // commas to dots before parsing.
            xml.WriteParam(writer, "param", "econom", numericUpDownEconom.Value.ToString("0.0"));
            xml.WriteParam(writer, "param", "comfort", numericUpDownComfort.Value.ToString("0.0"));
            xml.WriteParam(writer, "param", "24h", checkBoxUseComfort.Checked ? "1" : "0");
            xml.WriteParam(writer, "param", "histeresis", numericUpDownHist.Value.ToString("0.0"));
            writer.WriteStartElement("section");
            writer.WriteAttributeString("name", "pump");
            xml.WriteParam(writer, "param", "delay", comboBoxPumpTime.SelectedIndex.ToString());
            // pump output
            writer.WriteStartElement("section");
            writer.WriteAttributeString("name", "output");
            if (OutputPumpReadout == null)
            {
                xml.WriteParam(writer, "param", "type", "0");
                xml.WriteParam(writer, "param", "device", "0");
                xml.WriteParam(writer, "param", "channel", "0");
            }
            else
            {
                xml.WriteParam(writer, "param", "type", ((int)OutputPumpReadout.Type).ToString());
                xml.WriteParam(writer, "param", "device", OutputPumpReadout.Device.ToString());
                xml.WriteParam(writer, "param", "channel", OutputPumpReadout.Channel.ToString());
            }
            writer.WriteEndElement(); // pump output
            writer.WriteEndElement();
            writer.WriteStartElement("section");
            writer.WriteAttributeString("name", "shedule");

            xml.WriteParam(writer, "param", "en", checkBoxSchedule.Checked ? "1" : "0");

            writer.WriteStartElement("section");
            writer.WriteAttributeString("name", "temp");
            // One param per schedule cell, named t-day-hour. For example, day 2 at hour 13 becomes
            // "t-2-13".
            for (int i = 0; i < 7; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    xml.WriteParam(writer, "param", "t-" + i.ToString() + "-" + j.ToString(), Shedule.Values[i, j].ToString("#0.0"));
                }
            }
            writer.WriteEndElement(); // temp

            writer.WriteEndElement(); // shedule

            writer.WriteEndElement();
        }
        /// <summary>
        /// The sectionNode argument is the parent node. If it has no child section for this
        /// channel, the later lookups receive null. Any parse error or bad index throws to the
        /// caller, since nothing here catches it.
        /// </summary>
        public void SetXml(XmlNode sectionNode)
        {
            sectionNode = sectionNode.SelectSingleNode("section[@name=\"" + strXml + "\"]");
            XmlNode node;

            node = xml.GetNode(sectionNode, "output");
            ClassOutputs.OutType type = (ClassOutputs.OutType)Int32.Parse(xml.ReadParam(node, "type"));
            int dev = Int32.Parse(xml.ReadParam(node, "device"));
            int ch = Int32.Parse(xml.ReadParam(node, "channel"));
            // Device 0 means no output, as in GetXml. Otherwise the saved output is matched
            // against Output, the same way Read does it.
            if (dev == 0)
            {
                comboBoxOut.SelectedIndex = 0;
                OutputHeatReadout = null;
            }
            else
            {
                OutputHeatReadout = new ClassOutputs(dev, ch, type, "");
                for (int i = 0; i < Output.Length; i++)
                {
                    if (Output[i].Equals(OutputHeatReadout))
                    {
                        comboBoxOut.SelectedIndex = i;
                        OutputHeatReadout = Output[i];
                        // panelAdj is enabled only when the saved output is found in the current
                        // Output list.
                        panelAdj.Enabled = true;
                    }
                }
            }

            // Setting a sensor index runs the duplicate check, so when both saved sensors are the
            // same, the water sensor is reset to 0.
            comboBoxSnsMain.SelectedIndex = int.Parse(xml.ReadParam(sectionNode, "sensorMain"));
            comboBoxSnsWater.SelectedIndex = int.Parse(xml.ReadParam(sectionNode, "sensorWater"));
            // Commas are turned into dots and the text is parsed with InvariantCulture, so files
            // written under either decimal separator load the same.
            numericUpDownEconom.Value = decimal.Parse(xml.ReadParam(sectionNode, "econom").Replace(',', '.'),
                System.Globalization.CultureInfo.InvariantCulture);
            numericUpDownComfort.Value = decimal.Parse(xml.ReadParam(sectionNode, "comfort").Replace(',', '.'),
                System.Globalization.CultureInfo.InvariantCulture);
            checkBoxUseComfort.Checked = int.Parse(xml.ReadParam(sectionNode, "24h")) != 0;
            numericUpDownHist.Value = decimal.Parse(xml.ReadParam(sectionNode, "histeresis").Replace(',', '.'),
                System.Globalization.CultureInfo.InvariantCulture);
            
            node = xml.GetNode(sectionNode, "pump");
            // The pump section holds the delay and a nested output section, read in the same order
            // GetXml wrote them.
            comboBoxPumpTime.SelectedIndex = int.Parse(xml.ReadParam(node, "delay"));
            node = xml.GetNode(node, "output");
            type = (ClassOutputs.OutType)Int32.Parse(xml.ReadParam(node, "type"));
            dev = int.Parse(xml.ReadParam(node, "device"));
            ch = int.Parse(xml.ReadParam(node, "channel"));
            if (dev == 0)
            {
                comboBoxPumpOut.SelectedIndex = 0;
                OutputPumpReadout = null;
            }
            else
            {
                OutputPumpReadout = new ClassOutputs(dev, ch, type, "");
                for (int i = 0; i < Output.Length; i++)
                {
                    if (Output[i].Equals(OutputPumpReadout))
                    {
                        comboBoxPumpOut.SelectedIndex = i;
                        OutputPumpReadout = Output[i];
                    }
                }
            }

            node = xml.GetNode(sectionNode, "shedule");
            checkBoxSchedule.Checked = xml.ReadParam(node, "en") == "1";

            node = xml.GetNode(node, "temp");
            // The values go into a new [day, hour] table that is passed to the dialog in one call,
            // instead of being set cell by cell.
            decimal[,] table = new decimal[7, 24];
            for (int i = 0; i < 7; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    string val = xml.ReadParam(node, "t-" + i.ToString() + "-" + j.ToString());

                    table[i, j] = decimal.Parse(val.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
                }
            }
            Shedule.SetTable(table);
        }
        /// <summary>
        /// Always returns null.
        /// </summary>
        public List<ClassOutputs> GetOutputs()
        {
            return null;
        }
        /// <summary>
        /// Refills both output lists from the same array, so combo indexes and Output indexes stay
        /// the same. Entry 0 is treated elsewhere as "no output". If the array is empty, setting
        /// SelectedIndex to 0 throws.
        /// </summary>
        public void SetOutputs(ClassOutputs[] outputs)
        {
            int i, selectHeat = 0, selectPump = 0;

            comboBoxOut.Items.Clear();
            comboBoxPumpOut.Items.Clear();
            for (i = 0; i < outputs.Length; i++)
            {
                comboBoxOut.Items.Add(outputs[i].Name);
                comboBoxPumpOut.Items.Add(outputs[i].Name);
                // Keeps the current readouts selected when an equal entry exists; otherwise the
                // selection falls back to 0.
                if (outputs[i].Equals(OutputHeatReadout))
                    selectHeat = i;
                if (outputs[i].Equals(OutputPumpReadout))
                    selectPump = i;
            }
            comboBoxOut.SelectedIndex = selectHeat;
            comboBoxPumpOut.SelectedIndex = selectPump;
            // Output must be set before the two handler calls below, because they index into it.
            Output = outputs;
            // The handlers are called directly because filling the lists does not close a
            // drop-down. This stores the new array's entries as readouts and sets the dependent
            // panel and the pump time control.
            comboBoxOut_DropDownClosed(null, null);
            comboBoxPumpOut_DropDownClosed(null, null);
        }

        /// <summary>
        /// Shared by both sensor combo boxes, it refuses a sensor that the other box already uses.
        /// For example, with the main sensor at index 1, choosing index 1 for water shows a message
        /// and puts water back at 0. The reset runs this handler again, which stops at the index 0
        /// test.
        /// </summary>
        private void comboBoxSnsMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            if (comboBox.SelectedIndex != 0)
            {
                if ((comboBox != comboBoxSnsMain) && (comboBox.SelectedIndex == comboBoxSnsMain.SelectedIndex))
                {
                    MessageBox.Show(this, "Датчик \"" + comboBox.Text +
                        "\" уже используется как основной");
                    comboBox.SelectedIndex = 0;
                }
                else if ((comboBox != comboBoxSnsWater) && (comboBox.SelectedIndex == comboBoxSnsWater.SelectedIndex))
                {
                    MessageBox.Show(this, "Датчик \"" + comboBox.Text +
                        "\" уже используется как датчик теплоносителя");
                    comboBox.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Runs on every index change, including those set in code, and enables panelControl only
        /// for a real output.
        /// </summary>
        private void comboBoxOut_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxOut.SelectedIndex == 0)
            { // none
                panelControl.Enabled = false;
            }
            else
            {
                panelControl.Enabled = true;
            }
        }

        /// <summary>
        /// Runs when the user closes the list, and from SetOutputs. This is where the heating
        /// readout follows the combo box; the guard covers the time before SetOutputs has supplied
        /// Output.
        /// </summary>
        private void comboBoxOut_DropDownClosed(object sender, EventArgs e)
        {
            if (comboBoxOut.SelectedIndex == 0)
            {
                OutputHeatReadout = null;
                panelAdj.Enabled = false;
            }
            else if (Output != null && Output.Length > 0)
            {
                panelAdj.Enabled = true;
                OutputHeatReadout = Output[comboBoxOut.SelectedIndex];
            }
        }

        /// <summary>
        /// Exactly one way of setting temperature is active at a time: the schedule button when the
        /// schedule is on, or the fixed economy/comfort panel when it is off.
        /// </summary>
        private void checkBoxSchedule_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxSchedule.Checked)
            {
                panelEcoComf.Enabled = false;
                buttonShedule.Enabled = true;
            }
            else
            {
                panelEcoComf.Enabled = true;
                buttonShedule.Enabled = false;
            }
        }

        private void comboBoxPumpOut_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void buttonShedule_Click(object sender, EventArgs e)
        {
            // The dialog keeps its own table, and Write and GetXml read Shedule.Values afterwards,
            // so nothing is copied back here.
            if (Shedule.ShowDialog() == DialogResult.OK)
            {

            }
        }

        /// <summary>
        /// The comfort temperature can be edited only while comfort keeping is ticked.
        /// </summary>
        private void checkBoxUseComfort_CheckedChanged(object sender, EventArgs e)
        {
            panelComfort.Enabled = checkBoxUseComfort.Checked;
        }

        /// <summary>
        /// Same pattern as comboBoxOut_DropDownClosed, but for the pump readout. The run-on time
        /// can be edited only when a pump output is chosen.
        /// </summary>
        private void comboBoxPumpOut_DropDownClosed(object sender, EventArgs e)
        {
            if (comboBoxPumpOut.SelectedIndex == 0)
            {
                OutputPumpReadout = null;
                comboBoxPumpTime.Enabled = false;
            }
            else if (Output != null && Output.Length > 0)
            {
                comboBoxPumpTime.Enabled = true;
                OutputPumpReadout = Output[comboBoxPumpOut.SelectedIndex];
            }
        }
    }
}
