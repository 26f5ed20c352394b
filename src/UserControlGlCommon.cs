/*
 * A settings panel for a device's common parameters: SMS power alerts, the time zone (entered by
 * hand or taken from GSM) and an optional clock sync. Read and Write move these values to and from
 * the device as parameter bytes, while GetXml and SetXml keep them in a "Common" XML section.
 * Combo index and zone offset are tied by index = 12 − hours, so index 12 is UTC. The device
 * stores four units per hour, while the XML stores whole hours. The two checkbox handlers rewrite
 * the combo and change what can be edited, so the order in which values are assigned matters.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using IproDevice;

namespace Multiconfig
{
    public partial class UserControlGlCommon: UserControl, InterfaceModule
    {
        public UserControlGlCommon()
        {
            InitializeComponent();
            // Docking to the top lets several such panels stack in their parent.
            this.Dock = DockStyle.Top;

            ToolTip tt = new ToolTip();
            // The tooltip is not in the designer's components container, so it is disposed
            // together with the control.
            this.Disposed += delegate { tt.Dispose(); };
            tt.AutoPopDelay = 5000;
            tt.InitialDelay = 1000;
            tt.ReshowDelay = 500;
            tt.ShowAlways = true;

            tt.SetToolTip(checkBoxNotifyPwr, "При пропадании/появлении внешнего питания будут отправляться СМС");
        }

        public string strWrite
        {
            get
            {
                return "Передача общих параметров устройства";
            }
        }

        public string strRead
        {
            get
            {
                return "Считывание общих параметров устройства";
            }
        }

        /// <summary>
        /// Name of the XML section shared by GetXml and SetXml.
        /// </summary>
        private string strXml
        {
            get { return "Common"; }
        }

        public void Clear()
        {
            checkBoxNotifyPwr.Checked = false;
            checkBoxSyncTime.Checked = false;
            // Index 12 is the "0 (UTC)" item. Unchecking the sync box here runs its handler, which
            // enables the zone group again.
            comboBoxTimezone.SelectedIndex = 12;
            checkBoxUseGsmTimezone.Checked = false;
        }

        public void Defaults()
        {
            Clear();
            checkBoxNotifyPwr.Checked = true;
        }

        /// <summary>
        /// The board revision does not change anything in this panel.
        /// </summary>
        public void SetBoardRevision(string rev)
        {
            return;
        }

        public bool Read(Device dev)
        {
            byte[] param;
            bool ret = true;

            // Resetting first means a parameter the device does not return (null) keeps its
            // cleared value.
            Clear();

            try
            {
                param = dev.GetParameter(Device.ParameterGroup.Main, 0, 0, 2);
                if (param != null)
                    checkBoxNotifyPwr.Checked = param[0] != 0;

                // The flag goes first, as in SetXml, so that the device's zone replaces the PC's
                // zone that its handler shows.
                param = dev.GetParameter(Device.ParameterGroup.Monitoring, 0, 0, 15);
                if (param != null)
                    checkBoxUseGsmTimezone.Checked = (param[0] == 1);

                param = dev.GetParameter(Device.ParameterGroup.Monitoring, 0, 0, 14);
                if (param != null)
                {
                    // The byte is read as signed. For example, byte 236 becomes −20, and −20 / 4 =
                    // −5, which gives index 17 ("-5"). Integer division truncates, so 22 (5.5 h)
                    // gives index 7 ("+5").
                    byte[] tz = new byte[] { param[0] };
                    sbyte[] tz2 = Array.ConvertAll(tz, delegate(byte b) { return (sbyte)b; });
                    comboBoxTimezone.SelectedIndex = 12 - tz2[0] / 4;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Чтение закончилось неудачно\r\n" + e.Message);
                ret = false;
            }

            return ret;
        }

        public bool Write(Device dev)
        {
            List<byte> cfgtoDev;
            bool ret = true;

            try
            {
                cfgtoDev = new List<byte> { Convert.ToByte(checkBoxNotifyPwr.Checked ? 1 : 0) };
                dev.SetParameter(Device.ParameterGroup.Main, 0, 0, 2, cfgtoDev.ToArray());

                cfgtoDev = new List<byte> { Convert.ToByte(checkBoxUseGsmTimezone.Checked ? 1 : 0) };
                dev.SetParameter(Device.ParameterGroup.Monitoring, 0, 0, 15, cfgtoDev.ToArray());

                {
                    // Index 17 gives (12 − 17) × 4 = −20, which is stored as byte 236. Every index
                    // from 0 to 24 gives −48..48, which fits in an sbyte.
                    byte[] tz = Array.ConvertAll(new sbyte[] { (sbyte)((12 - comboBoxTimezone.SelectedIndex) * 4) },
												 delegate(sbyte b) { return (byte)b; });
                    cfgtoDev = new List<byte> { tz[0] };
                    dev.SetParameter(Device.ParameterGroup.Monitoring, 0, 0, 14, cfgtoDev.ToArray());
                }
                                
                // The clock is written only when sync is requested, after the zone, as the last
                // step.
                if (checkBoxSyncTime.Checked == true)
                {
                    // Seconds since 1970 are counted in UTC, as the board's clock, and sent
                    // as a 4-byte integer in the machine's byte order.
                    int unixTimestamp = (int)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
                    dev.SetParameter(Device.ParameterGroup.Monitoring, 0, 0, 1, BitConverter.GetBytes(unixTimestamp));
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Запись закончилась неудачно\r\n" + e.Message);
                ret = false;
            }

            return ret;
        }

        public void GetXml(XmlTextWriter writer)
        {
            writer.WriteStartElement("section");
            writer.WriteAttributeString("name", strXml);

            xml.WriteParam(writer, "param", "smsPower", checkBoxNotifyPwr.Checked ? "1" : "0");
            xml.WriteParam(writer, "param", "timezoneUseGsm", checkBoxUseGsmTimezone.Checked ? "1" : "0");
            // Whole hours are saved here, not the device's four-per-hour units.
            xml.WriteParam(writer, "param", "timezoneValue", (12 - comboBoxTimezone.SelectedIndex).ToString());

            writer.WriteEndElement();
        }

        public void SetXml(XmlNode sectionNode)
        {
            sectionNode = sectionNode.SelectSingleNode("section[@name=\"" + strXml + "\"]");

            // Only "1" turns on power alerts, while any text other than "0" turns on the GSM flag.
            checkBoxNotifyPwr.Checked = xml.ReadParam(sectionNode, "smsPower") == "1" ? true : false;
            checkBoxUseGsmTimezone.Checked = xml.ReadParam(sectionNode, "timezoneUseGsm") != "0" ? true : false;
            // If the text is not an integer, int.Parse throws, and this method does not catch it.
            comboBoxTimezone.SelectedIndex = 12 - int.Parse(xml.ReadParam(sectionNode, "timezoneValue"));
        }

        /// <summary>
        /// The panel has no outputs, so it returns null rather than an empty list.
        /// </summary>
        public List<ClassOutputs> GetOutputs()
        {
            return null;
        }

        public void SetOutputs(ClassOutputs[] outputs)
        {
        }

        private void checkBoxSyncTime_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxSyncTime.Checked)
            {
                // The zone is taken from the PC while syncing, so the whole zone group is locked
                // and the GSM flag is cleared.
                groupBoxTimezone.Enabled = false;
                checkBoxUseGsmTimezone.Checked = false;
                // The PC offset is converted to whole hours, so +3 h gives index 9 and +5:30
                // truncates to 5, giving index 7. Math.Max clamps offsets above +12 to index 0.
                comboBoxTimezone.SelectedIndex = Math.Max(0, 12 - (int)(TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now).TotalMinutes / 60));
            }
            else
            {
                groupBoxTimezone.Enabled = true;
            }
        }

        private void checkBoxUseGsmTimezone_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxUseGsmTimezone.Checked)
            {
                // The PC's zone is shown here in place of the one from GSM, and the combo is
                // locked. Read and SetXml set the flag first so that their own zone value replaces
                // this one.
                comboBoxTimezone.SelectedIndex = Math.Max(0, 12 - (int)(TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now).TotalMinutes / 60));
                comboBoxTimezone.Enabled = false;
            }
            else
            {
                comboBoxTimezone.Enabled = true;
            }
        }   
    }
}
