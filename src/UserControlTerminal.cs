/*
 * Turns the control into a live terminal and service panel for the device passed to the
 * constructor. Entering the control opens the device and hooks its serial port, so received bytes
 * are appended to the read-only log; leaving unhooks the port and closes the device. Mode radio
 * buttons and the action buttons each write one System-group parameter at once, and every failure
 * is swallowed. Of the InterfaceModule members, only Read talks to the device: it shows the stored
 * board revision and device type, using the same type codes that buttonKt3Mode_Click writes back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using IproDevice;
using System.Xml;

namespace Multiconfig
{
    public partial class UserControlTerminal : UserControl, InterfaceModule
    {
        /// <summary>
        /// Shared by every handler; the same Device is opened in Enter and closed in Leave.
        /// </summary>
        private IproDevice.Device dev;

        public UserControlTerminal(IproDevice.Device dev)
        {
            InitializeComponent();
            // Docked to the top so the host stacks it like its other module panels at its designed
            // height.
            Dock = DockStyle.Top;
            this.dev = dev;
        }

        private void UserControlTerminal_Leave(object sender, EventArgs e)
        {
            // Each control in groupBoxMode is cast to RadioButton, so only radio buttons may live
            // in that group box. Unchecking raises CheckedChanged, but the mode handlers send only
            // when Checked is true, so no mode is written here.
            foreach (RadioButton rb in this.groupBoxMode.Controls)
                rb.Checked = false;
            // The handler is detached before Close so no data event reaches this control after it
            // loses focus; both calls sit in one try, and if the unhook throws, Close is skipped.
            try
            {
                dev.Port.DataReceived -= new SerialDataReceivedEventHandler(Port_DataReceivedTerminal);
                dev.Close();
            }
            catch
            { }
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.C))
            {
                // The clipboard is cleared first, so if both the selection and the log are empty,
                // Ctrl+C leaves the clipboard empty.
                Clipboard.Clear();
                // The selection wins; with nothing selected, the whole log is copied.
                if (textBox1.SelectedText != null && textBox1.SelectedText != "")
                    Clipboard.SetText(textBox1.SelectedText);
                else if (textBox1.Text != null && textBox1.Text != "")
                    Clipboard.SetText(textBox1.Text);
            }
            else if (e.Control && (e.KeyCode == Keys.A))
            {
                textBox1.SelectAll();
            }
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            textBox1.Clear();
        }

        private void ChangeMode(byte mode)
        {
            try
            {
                // Writes the mode as a single byte to System parameter 10. The codes used are
                // Debug 0, Control 1, GSM bridge 2, GSM 3, WiFi bridge 4, WiFi 5, RTOS 7 and Task
                // 8.
                dev.SetParameter(Device.ParameterGroup.System, 0, 0, 10, new byte[] { mode });
            }
            catch
            { }
        }

        #region InterfaceModule Members

        public string strWrite
        {
            get { return ""; }
        }

        public string strRead
        {
            get { return ""; }
        }

        private string strXml { get { return ""; } }

        public void Clear()
        {
        }

        public void Defaults()
        {

        }

        public void SetBoardRevision(string rev)
        {
        }

        /// <summary>
        /// Only the second block decides the result: a failed revision read still returns true,
        /// while any exception in the type read returns false.
        /// </summary>
        public bool Read(Device dev)
        {
            // Cleared first so a failed or unmatched revision read leaves no stale revision on
            // screen.
            comboBoxBoardRev.SelectedIndex = -1;
            byte[] buff = null;

            try
            {
                if ((buff = dev.GetParameter(Device.ParameterGroup.System, 0, 0, 3)) != null)
                {
                    string str = Encoding.GetEncoding(1251).GetString(buff);
                    // Text is cut at the first NUL. If no NUL arrives, IndexOf gives -1, Substring
                    // throws, and the catch keeps the box empty. A string that matches no list
                    // item selects nothing.
                    comboBoxBoardRev.SelectedItem = str.Substring(0, str.IndexOf('\0'));
                }
            }
            catch { }

            try
            {
                if ((buff = dev.GetParameter(Device.ParameterGroup.System, 0, 0, 2)) != null)
                {
                    // The first two bytes are read as an unsigned 16-bit number in the machine's
                    // byte order; a reply shorter than two bytes throws and makes Read return
                    // false. For example, bytes 0x17 0x00 on a little-endian machine give 23,
                    // which checks Шлагбаум-4.
                    switch (BitConverter.ToUInt16(buff, 0))
                    {
                        case 1:
                            radioButtonIp2.Checked = true;
                            break;
                        case 2:
                            radioButtonLk.Checked = true;
                            break;
                        case 3:
                            radioButtonKt3.Checked = true;
                            break;
                        case 4:
                            radioButtonKt4.Checked = true;
                            break;
                        case 5:
                            radioButtonGt3.Checked = true;
                            break;
                        case 23:
                            radioButtonGt4.Checked = true;
                            break;
                        case 8:
                            radioButtonIp7.Checked = true;
                            break;
                        case 7:
                            radioButtonIp3.Checked = true;
                            break;
                        case 11:
                            radioButtonIp3a.Checked = true;
                            break;
                        case 12:
                            radioButtonKt4a.Checked = true;
                            break;
                        case 13:
                            radioButtonKotelok4M.Checked = true;
                            break;
                        case 14:
                            radioButtonIp3M.Checked = true;
                            break;
                        case 15:
                            radioButtonHh.Checked = true;
                            break;
                        case 16:
                            radioButtonHhPro.Checked = true;
                            break;
                        case 17:
                            radioButtonKotelokM.Checked = true;
                            break;
                        case 21:
                            radioButtonGateM.Checked = true;
                            break;
                        case 24:
                            radioButtonIxretor.Checked = true;
                            break;
                        // Codes with no button, such as 6, 9, 10, 18 to 20 and 22, leave the type
                        // buttons as they were.
                        default:
                            break;
                    }
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Nothing is sent here; each setting on this panel goes to the device as soon as its
        /// button or radio button is used.
        /// </summary>
        public bool Write(Device dev)
        {
            return true;
        }

        public void GetXml(XmlTextWriter writer)
        {
        }

        public void SetXml(XmlNode sectionNode)
        {
        }

        public List<ClassOutputs> GetOutputs()
        {
            return null;
        }

        public void SetOutputs(ClassOutputs[] outputs)
        {
        }

        #endregion InterfaceModule Members

        private void radioButtonDebug_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for both the button being checked and the one being cleared, so
            // the Checked test makes only the newly chosen mode send a write.
            if (((RadioButton)sender).Checked)
                ChangeMode(0);
        }

        private void radioButtonGSM_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
                ChangeMode(3);
        }

        private void radioButtonControl_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
                ChangeMode(1);
        }

        private void radioButtonWiFi_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
                ChangeMode(5);
        }

        private void radioButtonOs_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
                ChangeMode(7);
        }

        private void radioButtonTask_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
                ChangeMode(8);
        }

        private void radioButtonWiFiBridge_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
                ChangeMode(4);
        }

        private void radioButtonGSMBridge_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
                ChangeMode(2);
        }

        private void Port_DataReceivedTerminal(object sender, SerialDataReceivedEventArgs e)
        {
            // Invoked on a serial-port worker thread, not the UI thread, so the text is appended
            // on the text box's own thread.
            byte[] buff = new byte[dev.Port.BytesToRead];
            if (buff.Length > 0)
            {
                // Reads at most the number of bytes counted into the buffer; bytes that arrive
                // after the count are picked up by the next event.
                int read = dev.Port.Read(buff, 0, buff.Length);
                // Code page 1251 maps each byte to one character, so splitting the stream across
                // events never breaks a character. BeginInvoke does not wait, so the serial thread
                // is not held up by the UI.
                textBox1.BeginInvoke(new Action<string>(textBox1.AppendText), Encoding.GetEncoding(1251).GetString(buff, 0, read));
            }
        }

        private void UserControlTerminal_Enter(object sender, EventArgs e)
        {
            try
            {
                dev.Open();
                // If Open throws, the handler is not attached, and the log stays silent until the
                // next Enter.
                dev.Port.DataReceived += new SerialDataReceivedEventHandler(Port_DataReceivedTerminal);
            }
            catch
            {
            }
        }

        private void buttonWiFiRst_Click(object sender, EventArgs e)
        {
            try
            {
                // Sends a reset target byte to System parameter 9: program 0, bootloader 1, DFL 3,
                // WiFi program 4, WiFi bootloader 5. The radio buttons share groupBoxReset, so at
                // most one is checked; with none checked the chain falls through to 0.
                dev.SetParameter(Device.ParameterGroup.System, 0, 0, 9, new byte[] {
                    (byte)(radioButtonRstMain.Checked ? 0 : (
                           radioButtonRstBoot.Checked ? 1 : (
                           radioButtonRstDfl.Checked ? 3 : (
                           radioButtonWiFiRstBoot.Checked ? 5 : (
                           radioButtonWiFiRstMain.Checked ? 4 : 0)))))});
            }
            catch { }
        }

        private void buttonKt3Mode_Click(object sender, EventArgs e)
        {
            try
            {
                // The codes here mirror the switch in Read; a new device type must be added to
                // both places with the same number.
                byte mode = 0;
                // With no type selected, the method returns before anything is sent and no reset
                // follows.
                if (radioButtonIp2.Checked)
                    mode = 1;
                else if (radioButtonLk.Checked)
                    mode = 2;
                else if (radioButtonKt3.Checked)
                    mode = 3;
                else if (radioButtonKt4.Checked)
                    mode = 4;
                else if (radioButtonGt3.Checked)
                    mode = 5;
                else if (radioButtonGt4.Checked)
                    mode = 23;
                else if (radioButtonIp7.Checked)
                    mode = 8;
                else if (radioButtonIp3.Checked)
                    mode = 7;
                else if (radioButtonIp3a.Checked)
                    mode = 11;
                else if (radioButtonKt4a.Checked)
                    mode = 12;
                else if (radioButtonKotelok4M.Checked)
                    mode = 13;
                else if (radioButtonIp3M.Checked)
                    mode = 14;
                else if (radioButtonHh.Checked)
                    mode = 15;
                else if (radioButtonHhPro.Checked)
                    mode = 16;
                else if (radioButtonKotelokM.Checked)
                    mode = 17;
                else if (radioButtonGateM.Checked)
                    mode = 21;
                else if (radioButtonIxretor.Checked)
                    mode = 24;
                else
                    return;
                // The type code fits in one byte (the largest is 24) and is written to System
                // parameter 2, the same parameter Read decodes.
                dev.SetParameter(Device.ParameterGroup.System, 0, 0, 2, new byte[] { mode });
            }
            catch
            {
                // A failed write stops here, so the device is reset only after the new type is
                // accepted.
                return;
            }

            // Checking the program target unchecks the other reset buttons, so the call below
            // sends reset code 0.
            radioButtonRstMain.Checked = true;

            buttonWiFiRst_Click(null, null);
        }

        private void buttonLedSet_Click(object sender, EventArgs e)
        {
            // Each channel is written in its own try, so a failure on red still lets green and
            // blue be sent.
            byte[] buff;
            try
            {
                buff = new byte[2];
                // Buffer layout is channel index then level: red 0, green 1, blue 2. For example,
                // green at 128 sends {1, 128}. The up-down boxes run from 0 to 255 in steps of 5,
                // so the byte cast never truncates.
                buff[1] = (byte)numericUpDownLedR.Value;
                // Uses the longer SetParameter overload with the extra arguments 1 and 100, the
                // same for all three channels.
                dev.SetParameter(Device.ParameterGroup.System, 0, 0, 16, 1, buff, 100);
            }
            catch { }
            try
            {
                buff = new byte[2];
                buff[0] = 1;
                buff[1] = (byte)numericUpDownLedG.Value;
                dev.SetParameter(Device.ParameterGroup.System, 0, 0, 16, 1, buff, 100);
            }
            catch { }
            try
            {
                buff = new byte[2];
                buff[0] = 2;
                buff[1] = (byte)numericUpDownLedB.Value;
                dev.SetParameter(Device.ParameterGroup.System, 0, 0, 16, 1, buff, 100);
            }
            catch { }
        }

        private void buttonGasCalibrate_Click(object sender, EventArgs e)
        {
            try
            {
                // Calibration and deletion share System parameter 32 and differ only in the byte:
                // 1 here, 0 for deletion.
                dev.SetParameter(Device.ParameterGroup.System, 0, 0, 32, new byte[] { 1 });
            }
            catch { }
        }

        private void buttonGasDelete_Click(object sender, EventArgs e)
        {
            try
            {
                dev.SetParameter(Device.ParameterGroup.System, 0, 0, 32, new byte[] { 0 });
            }
            catch { }
        }

        private void buttonSetBoardRev_Click(object sender, EventArgs e)
        {
            // Nothing is sent while no revision is chosen.
            if (comboBoxBoardRev.SelectedIndex >= 0)
            {
                try
                {
                    List<byte> str = new List<byte>();
                    // Revision names are plain ASCII, so the bytes match the code page 1251
                    // decoding in Read; "B3" becomes 0x42 0x33.
                    str.AddRange(Encoding.ASCII.GetBytes((String)comboBoxBoardRev.SelectedItem));
                    // Terminating NUL that Read relies on to find the end of the revision string.
                    str.Add(0);
                    dev.SetParameter(Device.ParameterGroup.System, 0, 0, 3, str.ToArray());
                }
                catch { }
            }
        }
    }
}
