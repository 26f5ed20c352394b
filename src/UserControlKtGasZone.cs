/*
 * Edits the settings of a gas-sensor alarm zone: an enable flag, an alarm message, a notification
 * flag and two outputs, each with an on-time or "never switch off". Read pulls the values from a
 * Device into the controls, Write sends them back, and GetXml/SetXml store the same values in an
 * XML section. SetOutputs fills the output lists and the Output array. Read and SetXml index that
 * array whenever a stored output address is nonzero, so SetOutputs has to run first.
 * OutputSelected holds the chosen output per slot and is shared by the combo handlers, Read, Write
 * and the XML methods. Per-slot controls are found by name ("comboBoxOut" + n), so slot numbers
 * are tied to control names.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using IproDevice;
using System.Text.RegularExpressions;

namespace Multiconfig
{
    public partial class UserControlKtGasZone : UserControl, InterfaceModule
    {
        /// <summary>
        /// Each slot needs its own designer controls named comboBoxOut{n}, numericUpDownTime{n} and
        /// checkBoxOut{n}Permanent. Raising this without adding them makes the name lookups return
        /// null.
        /// </summary>
        private const int MAX_OUTPUTS = 2;

        /// <summary>
        /// Used as the first line of the failure message in Write; strRead plays the same part in
        /// Read.
        /// </summary>
        public string strWrite
        {
            get { return "Передача параметров датчика газа"; }
        }
        public string strRead
        {
            get { return "Считывание параметров датчика газа"; }
        }

        /// <summary>
        /// GetXml and SetXml both locate the section by this name, so a saved file only loads back
        /// while they agree.
        /// </summary>
        private string strXml { get { return "ZoneGas"; } }

        /// <summary>
        /// Null means the slot is unused. Otherwise it normally holds the matching entry of Output,
        /// which carries the display name. Write and GetXml read this array, not the combo index.
        /// </summary>
        private ClassOutputs[] OutputSelected = null;
        /// <summary>
        /// Last list given to SetOutputs. Combo item i corresponds to Output[i]. It stays null
        /// until SetOutputs runs.
        /// </summary>
        private ClassOutputs[] Output = null;

        public UserControlKtGasZone()
        {
            InitializeComponent();

            this.Dock = DockStyle.Fill;

            // Stops the wheel from changing values while the user scrolls the page; the drop-down
            // handlers lift this while a list is open.
            numericUpDownTime1.MouseWheel += DoNothing_MouseWheel;
            numericUpDownTime2.MouseWheel += DoNothing_MouseWheel;
            comboBoxOut1.MouseWheel += DoNothing_MouseWheel;
            comboBoxOut2.MouseWheel += DoNothing_MouseWheel;

            // Must be allocated before Clear, which writes into it.
            OutputSelected = new ClassOutputs[MAX_OUTPUTS];

            Clear();
        }

        private void DoNothing_MouseWheel(object sender, EventArgs e)
        {
            // The cast assumes WinForms passes HandledMouseEventArgs for MouseWheel. Setting
            // Handled keeps the control from acting on the wheel.
            HandledMouseEventArgs ex = (HandledMouseEventArgs)e;
            ex.Handled = true;
        }

        public void SetBoardRevision(string rev)
        {

        }

        /// <summary>
        /// Setting SelectedIndex in code does not raise DropDownClosed, so the combo handler never
        /// updates OutputSelected here. That is why the slots are cleared explicitly at the end.
        /// </summary>
        public void Clear()
        {
            textBoxMsg.Text = "";

            checkBoxEnable.Checked = false;
            checkBoxNotify.Checked = false;


            // Hides the settings panel, so only the enable check box shows.
            panelControl.Visible = false;

            comboBoxOut1.SelectedIndex = comboBoxOut2.SelectedIndex = 0;
            checkBoxOut1Permanent.Checked = checkBoxOut2Permanent.Checked = false;
            // 1 is the designer's Minimum for both time boxes.
            numericUpDownTime1.Value = numericUpDownTime2.Value = 1;

            for (int i = 0; i < MAX_OUTPUTS; i++) OutputSelected[i] = null;
        }

        /// <summary>
        /// Checking enable last raises checkBoxEnable_CheckedChanged, which shows the panel again
        /// after Clear hid it.
        /// </summary>
        public void Defaults()
        {
            Clear();

            textBoxMsg.Text = "Датчик утечки газа";

            checkBoxNotify.Checked = true;
            checkBoxEnable.Checked = true;
        }

        /// <summary>
        /// Clear runs first, so any parameter the device does not return (GetParameter gives null)
        /// keeps its cleared value. Any exception aborts the rest of the read.
        /// </summary>
        public bool Read(Device dev)
        {
            Byte[] reply;
            Boolean ok = true;
            ClassOutputs.OutType type = ClassOutputs.OutType.Wired;
            Int32 deviceAddress = 0;
            Int32 deviceOutput = 0;
            Int32 duration = 0;

            Clear();

            try
            {
                if ((reply = dev.GetParameter(Device.ParameterGroup.деЗоны, (int)GroupDe.Аварийная, (int)ParamAvarTypeGas.Прибор, (int)ParamAvarTypeGas.Прибор_Enable)) != null)
                {
                    // Enable is stored as a device-type byte, and only the kt_gas code counts as
                    // enabled.
                    checkBoxEnable.Checked = (reply[0] == (int)Device.TypeDevice.kt_gas);
                }

                if ((reply = dev.GetParameter(Device.ParameterGroup.деЗоны, (int)GroupDe.Аварийная, (int)ParamAvarTypeGas.Прибор, (int)ParamAvarTypeGas.Прибор_Message)) != null)
                {
                    // The message is code page 1251 text ending in a zero byte. With no zero byte,
                    // IndexOf gives -1, Substring throws and the read ends in the catch below.
                    string str = Encoding.GetEncoding(1251).GetString(reply);
                    textBoxMsg.Text = str.Substring(0, str.IndexOf('\0'));
                }

                // Each slot is first read as one five-byte parameter. If that is missing, it is
                // rebuilt from separate number, channel and duration parameters.
                for (int idx = 0; idx < MAX_OUTPUTS; ++idx)
                {
                    if ((reply = dev.GetParameter(Device.ParameterGroup.деЗоны, (int)GroupDe.Аварийная, (int)ParamAvarTypeGas.Прибор, (int)ParamAvarTypeGas.Прибор_Output1 + idx)) != null)
                    {
                        // Layout: type, address, channel, then duration low and high byte. For
                        // example, bytes 0x2C, 0x01 give 44 + 256 = 300.
                        type = (ClassOutputs.OutType)reply[0];
                        deviceAddress = reply[1];
                        deviceOutput = reply[2];
                        duration = reply[3] + reply[4] * 256;
                    }
                    else
                    {
                        // Outputs are numbered in one range. 0 is none, then the wired outputs,
                        // then the wireless ones, then groups. With OutWrCount 4 and OutRfCount 8,
                        // number 6 becomes wireless address 2 and number 13 becomes group 1.
                        if ((reply = dev.GetParameter(Device.ParameterGroup.деЗоны, (int)GroupDe.Аварийная, (int)ParamAvarTypeGas.Прибор, (int)ParamAvarTypeGas.Прибор_OutputNum1 + idx)) != null)
                        {
                            if (reply[0] == 0)
                            {
                                // Type is left as it was, and address 0 marks the slot unused
                                // further down.
                                deviceAddress = 0;
                            }
                            else if (reply[0] <= dev.OutWrCount)
                            {
                                type = ClassOutputs.OutType.Wired;
                                deviceAddress = reply[0];
                            }
                            else if (reply[0] <= dev.OutWrCount + dev.OutRfCount)
                            {
                                type = ClassOutputs.OutType.Wireless;
                                deviceAddress = reply[0] - dev.OutWrCount;
                            }
                            else
                            {
                                type = ClassOutputs.OutType.Group;
                                deviceAddress = reply[0] - dev.OutWrCount - dev.OutRfCount;
                            }
                        }
                        if ((reply = dev.GetParameter(Device.ParameterGroup.деЗоны, (int)GroupDe.Аварийная, (int)ParamAvarTypeGas.Прибор, (int)ParamAvarTypeGas.Прибор_OutputChan1 + idx)) != null)
                        {
                            deviceOutput = reply[0];
                        }
                        if ((reply = dev.GetParameter(Device.ParameterGroup.деЗоны, (int)GroupDe.Аварийная, (int)ParamAvarTypeGas.Прибор, (int)ParamAvarTypeGas.Прибор_Duration1 + idx)) != null)
                        {
                            // BitConverter uses host byte order. On little-endian hosts this
                            // matches the low-then-high bytes that Write sends.
                            duration = BitConverter.ToUInt16(reply, 0);
                        }
                    }

                    // These locals are declared outside the loop, so a slot whose parameters are
                    // all missing reuses the previous slot's values.
                    if (deviceAddress == 0)
                    {
                        (groupBoxOutputs.Controls["comboBoxOut" + (idx + 1).ToString()] as ComboBox).SelectedIndex = 0; ;
                        OutputSelected[idx] = null;
                    }
                    else
                    {
                        // The temporary object is swapped for the equal entry of Output so that it
                        // carries a name, and the combo moves to that index. With no match, the
                        // temporary object stays and the combo keeps index 0. With no break, the
                        // last match wins.
                        OutputSelected[idx] = new ClassOutputs(deviceAddress, deviceOutput, type, "");
                        for (int i = 0; i < Output.Length; i++)
                        {
                            if (Output[i].Equals(OutputSelected[idx]))
                            {
                                OutputSelected[idx] = Output[i];
                                (groupBoxOutputs.Controls["comboBoxOut" + (idx + 1).ToString()] as ComboBox).SelectedIndex = i;
                            }
                        }

                        (groupBoxOutputs.Controls["numericUpDownTime" + (idx + 1).ToString()] as NumericUpDownTime).Value = duration;
                        (groupBoxOutputs.Controls["checkBoxOut" + (idx + 1).ToString() + "Permanent"] as CheckBox).Checked = (duration == 0 ? true : false);
                    }
                }

                if ((reply = dev.GetParameter(Device.ParameterGroup.деЗоны, (int)GroupDe.Аварийная, (int)ParamAvarTypeGas.Прибор, (int)ParamAvarTypeGas.Прибор_EnNotify)) != null)
                {
                    // Any nonzero byte counts as on; Write sends 0x1F.
                    checkBoxNotify.Checked = (reply[0] != 0);
                }
            }
            catch (Exception ex)
            {
                // Controls keep whatever was loaded before the failure.
                MessageBox.Show(strRead + "\r\nЧтение закончилось неудачно\r\n" + ex.Message);
                ok = false;
            }

            return ok;
        }

        public bool Write(Device dev)
        {
            Boolean ok = true;
            List<Byte> data;
            int val;

            try
            {
                // When disabled, the NONE device type is written instead of kt_gas.
                data = new List<byte>() { (byte)(checkBoxEnable.Checked ? (int)Device.TypeDevice.kt_gas : (int)Device.TypeDevice.NONE) };
                dev.SetParameter(Device.ParameterGroup.деЗоны, (int)GroupDe.Аварийная, (int)ParamAvarTypeGas.Прибор, (int)ParamAvarTypeGas.Прибор_Enable, data.ToArray());

                // The trailing zero is the terminator that Read searches for. The designer's
                // MaxLength of 24 limits the characters typed.
                data = new List<byte>(Encoding.GetEncoding(1251).GetBytes(textBoxMsg.Text.Trim())); data.Add(0);
                dev.SetParameter(Device.ParameterGroup.деЗоны, (int)GroupDe.Аварийная, (int)ParamAvarTypeGas.Прибор, (int)ParamAvarTypeGas.Прибор_Message, data.ToArray());

                for (int idx = 0; idx < MAX_OUTPUTS; idx++)
                {
                    data = new List<Byte>();

                    // Five zeros give address 0, which Read and SetXml treat as an unused slot.
                    if (OutputSelected[idx] == null)
                    {
                        data.AddRange(new byte[5] { 0, 0, 0, 0, 0 });
                    }
                    else
                    {
                        data.Add((byte)OutputSelected[idx].Type);
                        data.Add((byte)OutputSelected[idx].Device);
                        data.Add((byte)OutputSelected[idx].Channel);
                        // Permanent is stored as duration 0. Otherwise the on-time is split into
                        // low and high bytes, so 300 becomes 0x2C, 0x01.
                        val = (groupBoxOutputs.Controls["checkBoxOut" + (idx + 1).ToString() + "Permanent"] as CheckBox).Checked ? 0 : (int)((groupBoxOutputs.Controls["numericUpDownTime" + (idx + 1).ToString()]) as NumericUpDownTime).Value;
                        data.Add((byte)val);
                        data.Add((byte)(val >> 8));
                    }

                    // If the device rejects the combined parameter, the same data goes out as
                    // separate parameters. The type is folded back into the single number that
                    // Read decodes: type byte 0 adds nothing, 1 adds OutWrCount, anything else
                    // adds OutWrCount + OutRfCount.
                    if (!dev.SetParameter(Device.ParameterGroup.деЗоны, (int)GroupDe.Аварийная, (int)ParamAvarTypeGas.Прибор, (int)ParamAvarTypeGas.Прибор_Output1 + idx, data.ToArray()))
                    {
                        dev.SetParameter(Device.ParameterGroup.деЗоны, (int)GroupDe.Аварийная, (int)ParamAvarTypeGas.Прибор, (int)ParamAvarTypeGas.Прибор_OutputNum1 + idx,
                                         new byte[1] { (data[0] == 0) ? data[1] : (data[0] == 1) ? (byte)(data[1] + dev.OutWrCount) : (byte)(data[1] + dev.OutWrCount + dev.OutRfCount), });
                        dev.SetParameter(Device.ParameterGroup.деЗоны, (int)GroupDe.Аварийная, (int)ParamAvarTypeGas.Прибор, (int)ParamAvarTypeGas.Прибор_OutputChan1 + idx, new byte[1] { data[2] });
                        dev.SetParameter(Device.ParameterGroup.деЗоны, (int)GroupDe.Аварийная, (int)ParamAvarTypeGas.Прибор, (int)ParamAvarTypeGas.Прибор_Duration1 + idx, new byte[2] { data[3], data[4] });
                    }
                }

                // The delay time is written as a fixed 6 on every write, and Read never reads it
                // back.
                data = new List<byte>() { (byte)(checkBoxNotify.Checked ? 0x1F : 0x00), };
                dev.SetParameter(Device.ParameterGroup.деЗоны, (int)GroupDe.Аварийная, (int)ParamAvarTypeGas.Прибор, (int)ParamAvarTypeGas.Прибор_EnNotify, data.ToArray());
                dev.SetParameter(Device.ParameterGroup.деЗоны, (int)GroupDe.Аварийная, (int)ParamAvarTypeGas.Прибор, (int)ParamAvarTypeGas.Прибор_DelayTime, new byte[1] { 6 });
            }
            catch (Exception ex)
            {
                MessageBox.Show(strWrite + "\r\nЗапись закончилась неудачно\r\n" + ex.Message);
                ok = false;
            }

            return ok;
        }

        /// <summary>
        /// Writes a "section" named by strXml holding en, messageAlarm and notifications. Each slot
        /// then gets a section "output-n" containing an inner "output" section (type, device,
        /// channel), followed by permanent and time. SetXml expects this nesting.
        /// </summary>
        public void GetXml(XmlTextWriter writer)
        {
            writer.WriteStartElement("section");
            writer.WriteAttributeString("name", null, strXml);

            xml.WriteParam(writer, "param", "en", checkBoxEnable.Checked ? "1" : "0");
            xml.WriteParam(writer, "param", "messageAlarm", textBoxMsg.Text);
            xml.WriteParam(writer, "param", "notifications", checkBoxNotify.Checked ? "1" : "0");

            for (int i = 1; i <= MAX_OUTPUTS; i++)
            {
                writer.WriteStartElement("section");
                writer.WriteAttributeString("name", null, "output-" + i.ToString());

                writer.WriteStartElement("section");
                writer.WriteAttributeString("name", null, "output");

                if (OutputSelected[i - 1] == null)
                {
                    // An unused slot is written as all zeros, matching the address-0 rule in
                    // SetXml.
                    xml.WriteParam(writer, "param", "type", "0");
                    xml.WriteParam(writer, "param", "device", "0");
                    xml.WriteParam(writer, "param", "channel", "0");
                }
                else
                {
                    xml.WriteParam(writer, "param", "type", ((int)(OutputSelected[i - 1].Type)).ToString());
                    xml.WriteParam(writer, "param", "device", OutputSelected[i - 1].Device.ToString());
                    xml.WriteParam(writer, "param", "channel", OutputSelected[i - 1].Channel.ToString());
                }

                writer.WriteEndElement();

                xml.WriteParam(writer, "param", "permanent", (groupBoxOutputs.Controls["checkBoxOut" + i.ToString() + "Permanent"] as CheckBox).Checked ? "1" : "0");
                // The time is saved even when permanent is set, so the spinner value survives a
                // save and load.
                xml.WriteParam(writer, "param", "time", (groupBoxOutputs.Controls["numericUpDownTime" + i.ToString()] as NumericUpDownTime).Value.ToString());

                writer.WriteEndElement();
            }

            writer.WriteEndElement();
        }

        /// <summary>
        /// Has no catch, so number parsing errors (FormatException) reach the caller. Output has to
        /// be set before any slot with a nonzero device is read.
        /// </summary>
        public void SetXml(XmlNode sectionNode)
        {
            sectionNode = sectionNode.SelectSingleNode("section[@name=\"" + strXml + "\"]");

            checkBoxEnable.Checked = xml.ReadParam(sectionNode, "en") == "1";
            textBoxMsg.Text = xml.ReadParam(sectionNode, "messageAlarm");
            checkBoxNotify.Checked = xml.ReadParam(sectionNode, "notifications") == "1";

            for (int i = 1; i <= MAX_OUTPUTS; i++)
            {
                XmlNode outputNode = xml.GetNode(sectionNode, "output-" + i.ToString());

                (groupBoxOutputs.Controls["checkBoxOut" + i.ToString() + "Permanent"] as CheckBox).Checked = (xml.ReadParam(outputNode, "permanent") == "1" ? true : false);
                (groupBoxOutputs.Controls["numericUpDownTime" + i.ToString()] as NumericUpDownTime).Value = int.Parse(xml.ReadParam(outputNode, "time"));

                // Type, device and channel sit one level deeper, in the inner "output" section
                // written by GetXml.
                outputNode = xml.GetNode(outputNode, "output");

                ClassOutputs.OutType type = (ClassOutputs.OutType)Int32.Parse(xml.ReadParam(outputNode, "type"));
                int devAdr = Int32.Parse(xml.ReadParam(outputNode, "device"));
                int devChan = Int32.Parse(xml.ReadParam(outputNode, "channel"));

                // Same matching as Read, but break makes the first equal entry win.
                if (devAdr == 0)
                {
                    (groupBoxOutputs.Controls["comboBoxOut" + i.ToString()] as ComboBox).SelectedIndex = 0;
                    OutputSelected[i - 1] = null;
                }
                else
                {
                    OutputSelected[i - 1] = new ClassOutputs(devAdr, devChan, type, "");
                    for (int j = 0; j < Output.Length; j++)
                    {
                        if (Output[j].Equals(OutputSelected[i - 1]))
                        {
                            OutputSelected[i - 1] = Output[j];
                            (groupBoxOutputs.Controls["comboBoxOut" + i.ToString()] as ComboBox).SelectedIndex = j;
                            break;
                        }
                    }
                }
            }
        }

        public List<ClassOutputs> GetOutputs()
        {
            return null;
        }

        /// <summary>
        /// Rebuilds both lists from outputs and keeps each slot's selection by Equals; with no
        /// match the combo falls back to index 0. Entry 0 acts as the "not used" choice. Output is
        /// replaced only at the end, so combo indices and Output line up again.
        /// </summary>
        public void SetOutputs(ClassOutputs[] outputs)
        {
            for (int o = 1; o <= MAX_OUTPUTS; o++)
            {
                int index = 0;
                (groupBoxOutputs.Controls["comboBoxOut" + o.ToString()] as ComboBox).Items.Clear();
                for (int i = 0; i < outputs.Length; i++)
                {
                    (groupBoxOutputs.Controls["comboBoxOut" + o.ToString()] as ComboBox).Items.Add(outputs[i].Name);
                    // With no break, the last equal entry wins.
                    if (outputs[i].Equals(OutputSelected[o-1])) index = i;
                }
                (groupBoxOutputs.Controls["comboBoxOut" + o.ToString()] as ComboBox).SelectedIndex = index;
                // A slot that pointed to a real output, now missing from the list, is reported and
                // cleared.
                if ((OutputSelected[o-1] != null) && (OutputSelected[o-1].Device != 0) && (index == 0))
                {
                    MessageBox.Show("Был отключен беспроводной выход №" + OutputSelected[o-1].Device.ToString() + "\r\n\"" + OutputSelected[o-1].Name + "\",\r\nиспользуемый во вкладке \"Датчик газа\",\r\nпараметр \"Выход " + o.ToString() + "\"");
                    OutputSelected[o-1] = null;
                }
            }
            Output = outputs;
        }

        /// <summary>
        /// Attached to DropDownClosed, so it runs when the user closes the list. The slot number
        /// comes from the trailing digits of the combo name, so "comboBoxOut2" gives 2.
        /// </summary>
        private void comboBoxOut_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = int.Parse(Regex.Match((sender as ComboBox).Name, @"\d+$", RegexOptions.RightToLeft).Value);

            // The designer does not attach comboBox_DropDownClosed; it runs from here and turns
            // wheel suppression back on.
            comboBox_DropDownClosed(sender, e);

            for (int i = 1; i <= MAX_OUTPUTS; i++)
            {
                if (i == index) continue;

                // Index 0 ("not used") may repeat across slots. Any other index chosen in two
                // slots is refused, and this slot goes back to 0.
                if ((groupBoxOutputs.Controls["comboBoxOut" + index.ToString()] as ComboBox).SelectedIndex > 0)
                {
                    if ((groupBoxOutputs.Controls["comboBoxOut" + index.ToString()] as ComboBox).SelectedIndex == (groupBoxOutputs.Controls["comboBoxOut" + i.ToString()] as ComboBox).SelectedIndex)
                    {
                        MessageBox.Show("\"" + (groupBoxOutputs.Controls["comboBoxOut" + index.ToString()] as ComboBox).Text + "\" используется для выхода №" + i.ToString());
                        (groupBoxOutputs.Controls["comboBoxOut" + index.ToString()] as ComboBox).SelectedIndex = 0;
                        return;
                    }
                }
            }

            // If Output has not been set, a nonzero choice leaves OutputSelected unchanged.
            if ((groupBoxOutputs.Controls["comboBoxOut" + index.ToString()] as ComboBox).SelectedIndex == 0)
                OutputSelected[index - 1] = null;
            else if ((Output != null) && (Output.Length > 0))
                OutputSelected[index - 1] = Output[(groupBoxOutputs.Controls["comboBoxOut" + index.ToString()] as ComboBox).SelectedIndex];
        }

        private void checkBoxOutPepmanent_CheckedChanged(object sender, EventArgs e)
        {
            // The first 12 characters of "checkBoxOut1Permanent" are "checkBoxOut1", whose
            // trailing digit gives slot 1. This only works for one-digit slot numbers.
            int index = int.Parse(Regex.Match((sender as CheckBox).Name.Substring(0, 12), @"\d+$", RegexOptions.RightToLeft).Value);
            // A permanent output has no on-time, so its spinner is disabled.
            groupBoxOutputs.Controls["numericUpDownTime" + index.ToString()].Enabled = !(groupBoxOutputs.Controls["checkBoxOut" + index.ToString() + "Permanent"] as CheckBox).Checked;
        }

        /// <summary>
        /// While the list is open, the wheel is allowed so it can scroll the items.
        /// </summary>
        private void comboBox_DropDown(object sender, EventArgs e)
        {
            (sender as ComboBox).MouseWheel -= DoNothing_MouseWheel;
        }

        private void comboBox_DropDownClosed(object sender, EventArgs e)
        {
            (sender as ComboBox).MouseWheel += DoNothing_MouseWheel;
        }

        /// <summary>
        /// Panel is shown only while the zone is enabled; Clear and Defaults rely on this event.
        /// </summary>
        private void checkBoxEnable_CheckedChanged(object sender, EventArgs e)
        {
            panelControl.Visible = checkBoxEnable.Checked;
        }
    }
}
