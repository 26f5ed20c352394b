/*
 * Edits a device's climate settings in three controls: the sensor choice, the temperature to hold
 * and the hysteresis, both in °C. Read and Write move them to and from parameters 4, 7 and 16 of
 * the Climat group. The sensor goes as one byte holding the list index, and each temperature as a
 * four-byte float. GetXml and SetXml store the same three values in a section named "Climat". Read
 * calls Clear first, so a parameter the device does not return leaves its control at the cleared
 * value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Multiconfig
{
    public partial class UserControlKtOldClimat : UserControl, InterfaceModule
    {
        public String strWrite
        {
            get
            {
                return "Передача параметров управления климатом";
            }
        }
        public String strRead
        {
            get
            {
                return "Считывание параметров управления климатом";
            }
        }
        String strXml
        {
            get
            {
                return "Climat";
            }
        }

        /// <summary>
        /// kotWr chooses the third sensor entry, a second wired sensor when true and a first
        /// wireless one otherwise; either way the device sees it as index 2.
        /// </summary>
        public UserControlKtOldClimat(bool kotWr)
        {
            InitializeComponent();
            // Wheel turns over the sensor list or the temperature field are swallowed, so
            // scrolling over them leaves their values unchanged.
            comboBoxSnsMain.MouseWheel += DoNothing_MouseWheel;
            numericUpDownValue.MouseWheel += DoNothing_MouseWheel;
            comboBoxSnsMain.Items.Clear();
            comboBoxSnsMain.Items.AddRange(new object[] { "ОТКЛЮЧЕНО", "Проводной датчик 1", kotWr ? "Проводной датчик 2" : "Беспроводной датчик 1" });
            Clear();
        }

        /// <summary>
        /// Marking the event handled stops the control from acting on the wheel; the cast expects
        /// HandledMouseEventArgs.
        /// </summary>
        private void DoNothing_MouseWheel(object sender, EventArgs e)
        {
            System.Windows.Forms.HandledMouseEventArgs args = (System.Windows.Forms.HandledMouseEventArgs)e;
            args.Handled = true;
        }

        public void Clear()
        {
            comboBoxSnsMain.SelectedIndex = 0;
            numericUpDownValue.Value = 0;
            // 0.1 is the hysteresis field's minimum, the lowest value it accepts.
            numericUpDownHist.Value = 0.1M;
        }
        /// <summary>
        /// Starts from Clear, then selects the first wired sensor, 22 °C and a 1 °C hysteresis.
        /// </summary>
        public void Defaults()
        {
            Clear();
            comboBoxSnsMain.SelectedIndex = 1;
            numericUpDownValue.Value = 22;
            numericUpDownHist.Value = 1;
        }
        public void SetBoardRevision(string rev)
        {
            ;
        }
        public bool Read(IproDevice.Device dev)
        {
            byte[] ret = null;
            bool result = true;

            Clear();

            try
            {
                if ((ret = dev.GetParameter(IproDevice.Device.ParameterGroup.Climat, 0, 1, 4)) != null)
                {
                    // An index above 2 has no list entry, so the selection stays at 0 from Clear.
                    if (ret[0] <= 2)
                        comboBoxSnsMain.SelectedIndex = ret[0];
                }
                if ((ret = dev.GetParameter(IproDevice.Device.ParameterGroup.Climat, 0, 1, 7)) != null)
                {
                    // The four bytes from offset 0 are read as a float and converted to decimal. A
                    // value outside -50..125 makes the control throw, which ends the read through
                    // the catch below and leaves the hysteresis unread.
                    numericUpDownValue.Value = (decimal)BitConverter.ToSingle(ret, 0);
                }
                if ((ret = dev.GetParameter(IproDevice.Device.ParameterGroup.Climat, 0, 1, 16)) != null)
                {
                    // The control accepts only values from 0.1 to 10.
                    numericUpDownHist.Value = (decimal)BitConverter.ToSingle(ret, 0);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Чтение закончилось неудачно\r\n" + ex.Message);
                result = false;
            }

            return result;
        }

        public bool Write(IproDevice.Device dev)
        {
            List<byte> lst;
            bool result = true;

            try
            {
                // Parameters are sent one at a time, so a failure partway leaves the earlier ones
                // already written.
                lst = new List<byte>() { (byte)(comboBoxSnsMain.SelectedIndex) };
                dev.SetParameter(IproDevice.Device.ParameterGroup.Climat, 0, 1, 4, lst.ToArray());
                lst = new List<byte>();
                // The decimal is narrowed to a float and sent as its four BitConverter bytes; 22.5
                // goes out as the float 22.5.
                lst.AddRange(BitConverter.GetBytes((float)numericUpDownValue.Value));
                dev.SetParameter(IproDevice.Device.ParameterGroup.Climat, 0, 1, 7, lst.ToArray());
                lst = new List<byte>();
                lst.AddRange(BitConverter.GetBytes((float)numericUpDownHist.Value));
                dev.SetParameter(IproDevice.Device.ParameterGroup.Climat, 0, 1, 16, lst.ToArray());
            }
            catch (Exception ex)
            {
                MessageBox.Show("Запись закончилась неудачно\r\n" + ex.Message);
                result = false;
            }
            return result;
        }

        public void GetXml(XmlTextWriter writer)
        {
            writer.WriteStartElement("section");
            writer.WriteAttributeString("name", null, strXml);
            // Formatting with one decimal uses the current culture, so the separator may be a
            // comma, as in 22,5.
            xml.WriteParam(writer, "param", "value", numericUpDownValue.Value.ToString("0.0"));
            xml.WriteParam(writer, "param", "sensorMain", comboBoxSnsMain.SelectedIndex.ToString());
            xml.WriteParam(writer, "param", "histeresis", numericUpDownHist.Value.ToString("0.0"));
            writer.WriteEndElement();
        }
        public void SetXml(XmlNode sectionNode)
        {
            sectionNode = sectionNode.SelectSingleNode("section[@name=\"" + strXml + "\"]");
            // Commas become points and the text is parsed with the invariant culture, so both 22,5
            // and 22.5 load as 22.5.
            numericUpDownValue.Value = decimal.Parse(xml.ReadParam(sectionNode, "value").Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
            // The stored index is applied as is and must name an existing list entry.
            comboBoxSnsMain.SelectedIndex = int.Parse(xml.ReadParam(sectionNode, "sensorMain"));
            numericUpDownHist.Value = decimal.Parse(xml.ReadParam(sectionNode, "histeresis").Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
        }

        public List<ClassOutputs> GetOutputs()
        {
            return null;
        }
        public void SetOutputs(ClassOutputs[] outputs)
        {

        }
    }
}
