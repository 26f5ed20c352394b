/*
 * Shows two device-wide switches, external power monitoring and fault notification, as check
 * boxes. Each is sent as one byte, 1 for checked and 0 for not, to parameters 2 and 3 of the
 * Common group. The constructor's showTM decides whether the fault box is shown, and Read and
 * Write handle parameter 3 only while that box is visible. GetXml and SetXml keep both flags as
 * "1" or "0" in a section named "Common".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace Multiconfig
{
    public partial class UserControlKtOldCommon : UserControl, InterfaceModule
    {
        public UserControlKtOldCommon(bool showTM)
        {
            InitializeComponent();
            // The tooltip belongs to this control and is disposed with it through the Disposed
            // handler.
            ToolTip tl = new ToolTip();
            this.Disposed += delegate { tl.Dispose(); };
            // Delays are in milliseconds: a tip appears after 1 s, stays for 5 s and reappears 0.5
            // s after the pointer moves to the other box.
            tl.AutoPopDelay = 5000;
            tl.InitialDelay = 1000;
            tl.ReshowDelay = 500;
            tl.ShowAlways = true;
            // With showTM false the fault box is hidden and so left out of device reads and
            // writes.
            checkBoxNotifyFail.Visible = showTM;
            tl.SetToolTip(checkBoxNotifyFail,"При неисправностях будут отправляться СМС");
            tl.SetToolTip(checkBoxNotifyPwr,"При пропадании/появлении внешнего питания будут отправляться СМС");
        }

        public String strWrite
        {
            get
            {
                return "Передача общих параметров устройства";
            }
        }
        public String strRead
        {
            get
            {
                return "Считывание общих параметров устройства";
            }
        }
        String strXml
        {
            get
            {
                return "Common";
            }
        }

        public void Clear()
        {
            checkBoxNotifyFail.Checked = false;
            checkBoxNotifyPwr.Checked = false;
        }
        /// <summary>
        /// Both notifications are switched on.
        /// </summary>
        public void Defaults()
        {
            Clear();
            checkBoxNotifyFail.Checked = true;
            checkBoxNotifyPwr.Checked = true;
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
                if ((ret = dev.GetParameter(IproDevice.Device.ParameterGroup.Common, 0, 0, 2)) != null)
                {
                    // Any nonzero byte counts as enabled, so 2 also checks the box.
                    checkBoxNotifyPwr.Checked = !(ret[0] == 0);
                }
                if (checkBoxNotifyFail.Visible)
                {
                    if ((ret = dev.GetParameter(IproDevice.Device.ParameterGroup.Common, 0, 0, 3)) != null)
                    {
                        checkBoxNotifyFail.Checked = !(ret[0] == 0);
                    }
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
                // Power monitoring is sent first, and if it fails parameter 3 is not sent.
                lst = new List<byte>() { (byte)(checkBoxNotifyPwr.Checked ? 1 : 0) };
                dev.SetParameter(IproDevice.Device.ParameterGroup.Common, 0, 0, 2, lst.ToArray());

                if (checkBoxNotifyFail.Visible)
                {
                    lst = new List<byte>() { (byte)(checkBoxNotifyFail.Checked ? 1 : 0) };
                    dev.SetParameter(IproDevice.Device.ParameterGroup.Common, 0, 0, 3, lst.ToArray());
                }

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

            // Both flags are saved even while the fault box is hidden, so a file can hold a value
            // that is never sent to the device.
            xml.WriteParam(writer, "param", "smsError", checkBoxNotifyFail.Checked ? "1" : "0");
            xml.WriteParam(writer, "param", "smsPower", checkBoxNotifyPwr.Checked ? "1" : "0");
            writer.WriteEndElement();
        }
        public void SetXml(XmlNode sectionNode)
        {
            sectionNode = sectionNode.SelectSingleNode("section[@name=\"" + strXml + "\"]");
            // Only the text "1" checks a box, and any other value clears it.
            checkBoxNotifyPwr.Checked = xml.ReadParam(sectionNode, "smsPower") == "1" ? true : false;
            checkBoxNotifyFail.Checked = xml.ReadParam(sectionNode, "smsError") == "1" ? true : false;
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
