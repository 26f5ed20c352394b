/*
 * Displays read-only device information: its type, its hardware and firmware version strings, and
 * the GSM signal level. Read fills these from parameters 2, 3 and 4 of the Info group and
 * parameter 2 of the Rssi group. The control writes nothing to the device or to XML. The device
 * given to the constructor is kept so the signal button can query the level on its own, opening
 * and closing the connection around that query.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Multiconfig
{
    public partial class UserControlKtOldInfo : UserControl, InterfaceModule
    {
        /// <summary>
        /// Used only by the signal button; Read works on the device passed to it.
        /// </summary>
        IproDevice.Device dev;

        public String strWrite
        {
            get
            {
                // Empty, because this control sends nothing.
                return "";
            }
        }
        public String strRead
        {
            get
            {
                return "Считывание информации об устройстве";
            }
        }
        String strXml
        {
            get
            {
                return "";
            }
        }

        public UserControlKtOldInfo(IproDevice.Device dev)
        {
            InitializeComponent();
            Clear();
            this.dev = dev;
        }

        public void Clear()
        {
            textBoxDeviceType.Text = "";
            textBoxHw.Text = "";
            textBoxFw.Text = "";
            labelRssi.Text = "нет информации";
        }
        public void Defaults()
        {
            Clear();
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
                if ((ret = dev.GetParameter(IproDevice.Device.ParameterGroup.Info, 0, 0, 2)) != null)
                {
                    // The first byte picks the type name, with codes 7 through 12 each naming one
                    // device; any other code leaves the box empty.
                    textBoxDeviceType.Text = ret[0] == 8 ? "Котелок-2" : ret[0] == 7 ? "Котелок-1" : ret[0] == 10 ? "Протечка" : ret[0] == 9 ? "ИПРо-1" : ret[0] == 0xc ? "Гидролок" : ret[0] == 0xb ? "Шлагбаум" : "";
                }
                String str;
                if ((ret = dev.GetParameter(IproDevice.Device.ParameterGroup.Info, 0, 0, 3)) != null)
                {
                    // The reply is decoded as Windows-1251 text, and only the part before its
                    // first zero byte is shown.
                    str = System.Text.Encoding.GetEncoding(1251).GetString(ret);
                    textBoxHw.Text = str.Substring(0, str.IndexOf('\0'));
                }
                if ((ret = dev.GetParameter(IproDevice.Device.ParameterGroup.Info, 0, 0, 4)) != null)
                {
                    str = System.Text.Encoding.GetEncoding(1251).GetString(ret);
                    textBoxFw.Text = str.Substring(0, str.IndexOf('\0'));
                }

                if ((ret = dev.GetParameter(IproDevice.Device.ParameterGroup.Rssi, 0, 0, 2)) != null)
                {
                    // The first byte is shown as a percentage, so 57 becomes 57%.
                    labelRssi.Text = ret[0].ToString()+"%";
                }
                else
                    labelRssi.Text = "нет информации";
            }
            catch (Exception ex)
            {
                MessageBox.Show("Чтение закончилось неудачно\r\n" + ex.Message);
                result = false;
            }

            return result;
        }
        /// <summary>
        /// Sends nothing and reports success.
        /// </summary>
        public bool Write(IproDevice.Device dev)
        {
            return true;
        }
        public void GetXml(XmlTextWriter writer)
        {
        }
        public void SetXml(XmlNode sectionNode)
        {
            sectionNode = sectionNode.SelectSingleNode("section[@name=\"" + strXml + "\"]");
        }

        public List<ClassOutputs> GetOutputs()
        {
            return null;
        }
        public void SetOutputs(ClassOutputs[] outputs)
        {

        }


        private void buttonRssi_Click(object sender, EventArgs e)
        {
            // When LockControl returns false, no query is made. When it returns true,
            // UnlockControl releases the lock after the query, whatever the query's result.
            if (Globals.form.LockControl())
            {
                try
                {
                    byte[] ret = null;
                    // The device is opened here and closed in the finally block.
                    dev.Open();
                    if ((ret = dev.GetParameter(IproDevice.Device.ParameterGroup.Rssi, 0, 0, 2)) != null)
                    {
                        labelRssi.Text = ret[0].ToString() + "%";
                    }
                    else
                        labelRssi.Text = "нет информации";
                }
                catch
                {
                    labelRssi.Text = "нет информации";
                }
                finally
                {
                    // A failing Close is ignored so UnlockControl is still reached. An error
                    // during the query shows "нет информации".
                    try
                    {
                        dev.Close();
                    }
                    catch
                    {
                    }
                }

                Globals.form.UnlockControl();
            }
        }
    }
}
