/*
 * Edits the list of radio remote codes stored on a device, and the output each of two remote
 * buttons drives, and moves that data between the grid, the device, an XML section and CSV files.
 * Read and Write go through the Operations parameter group, first trying one combined record per
 * item and, when that fails, reading or writing each field through its own parameter. SetOutputs
 * has to run before Read or SetXml, because both search the Output array to choose combo box
 * entries; the combo handlers then turn each selection into OutputSelected3/4, which Write and
 * GetXml serialize. useTextComment decides whether the second column holds a number shown with
 * four digits or free text of up to 24 characters, and it changes parsing in reading, writing,
 * importing and cell checks. totalRemotes bounds the device slots that are scanned and written,
 * the progress bar maximum and how many rows the user may add.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Drawing;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Xml;



namespace Multiconfig
{
    public partial class UserControlGtRemotes : UserControl, InterfaceModule
    {
        /// <summary>
        /// Used as the first line of the message boxes that Write and CheckComments show on
        /// failure.
        /// </summary>
        public string strWrite { get { return "Передача кодов радиобрелков"; } }
        /// <summary>
        /// Used as the first line of the message box that Read shows on failure.
        /// </summary>
        public string strRead { get { return "Считывание кодов радиобрелков"; } }
        /// <summary>
        /// Name attribute of the outer XML section; GetXml writes it and SetXml looks for a child
        /// section with exactly this name.
        /// </summary>
        string strXml { get { return "Remotes"; } }

        /// <summary>
        /// Indexed by the type byte passed to Set, so only type bytes 0 through 5 map to a label,
        /// and index 5 gives an empty one.
        /// </summary>
        private readonly string[] RemoteTypes = new string[] { "EV1527", "PT2262", "HCS200", "HCS300", "HCS400", "" };
        
        /// <summary>
        /// Output driven by remote button 1 (comboBoxOut3). It is null while combo entry 0 is
        /// selected; Write then sends four zero address bytes and GetXml writes type, device and
        /// channel as 0.
        /// </summary>
        ClassOutputs OutputSelected3 = null;
        /// <summary>
        /// Output driven by remote button 2 (comboBoxOut4), with the same null meaning as
        /// OutputSelected3.
        /// </summary>
        ClassOutputs OutputSelected4 = null;
        
        /// <summary>
        /// Array passed to SetOutputs. Combo index i shows Output[i].Name, so the indexes of both
        /// combos line up with this array.
        /// </summary>
        ClassOutputs[] Output = null;

        /// <summary>
        /// Device used only by buttonRead_Click; Read and Write take their own device argument.
        /// </summary>
        IproDevice.Device dev;
        /// <summary>
        /// Number of remote slots. Clear sets it to 1500, Read replaces it from parameter 3 and
        /// SetXml from the "total" param; Write writes every slot below this count.
        /// </summary>
        int totalRemotes;
        /// <summary>
        /// Comment mode given to the constructor. Every Clear restores it, while useTextComment
        /// holds the mode in force, which Read or SetXml may change.
        /// </summary>
        bool textComment;
        bool useTextComment = false;

        /// <summary>
        /// InitializeComponent must come first, because SetTextComment reaches into grid column 1
        /// and Clear resets every control.
        /// </summary>
        public UserControlGtRemotes(IproDevice.Device dev, bool textComment)
        {
            InitializeComponent();

            this.textComment = textComment;
            SetTextComment(textComment);
            this.Dock = DockStyle.Fill;

            // Marking wheel events as handled keeps scrolling over these two button-2 controls
            // from changing the duration or the selected output.
            numericUpDown4.MouseWheel += new MouseEventHandler(DoNothing_MouseWheel);
            comboBoxOut4.MouseWheel += new MouseEventHandler(DoNothing_MouseWheel);
            Clear();

            this.dev = dev;
        }

        /// <summary>
        /// WinForms passes HandledMouseEventArgs for wheel events on these controls; setting
        /// Handled stops the control from applying the scroll.
        /// </summary>
        private void DoNothing_MouseWheel(object sender, System.EventArgs e)
        {
            HandledMouseEventArgs he = (HandledMouseEventArgs)e;
            he.Handled = true;
        }

        /// <summary>
        /// Commits any pending edit first so its value is not written back after the reset. It then
        /// empties the code and type labels, sets both durations to 1, moves each filled combo to
        /// entry 0 (no output), sets the capacity to 1500 and removes every row.
        /// </summary>
        public void Clear()
        {
            dataGridView1.EndEdit();

            SetTextComment(textComment);
            textBoxCode.Text = "";
            labelType.Text = "";
            numericUpDown3.Value = 1;
            numericUpDown4.Value = 1;
            if (comboBoxOut3.Items.Count > 0)
                comboBoxOut3.SelectedIndex = 0;
            if (comboBoxOut4.Items.Count > 0)
                comboBoxOut4.SelectedIndex = 0;
            totalRemotes = 1500;
            UpdateCapacityString();
            progressBar1.Maximum = totalRemotes;

            dataGridView1.CancelEdit();
            dataGridView1.Rows.Clear();
            dataGridView1.Refresh();
        }

        /// <summary>
        /// Starts from Clear, then sets both durations to 3 and moves button 1 to combo entry 1 if
        /// there is one; button 2 stays at entry 0, which the handlers treat as no output.
        /// </summary>
        public void Defaults()
        {
            Clear();

            numericUpDown3.Value = 3;
            numericUpDown4.Value = 3;
            if (comboBoxOut3.Items.Count > 1)
                comboBoxOut3.SelectedIndex = 1;
        }

        /// <summary>
        /// The board revision has no effect on this control.
        /// </summary>
        public void SetBoardRevision(string rev)
        {

        }

        /// <summary>
        /// Text mode makes column 1 a string column; numeric mode only gives it the "D" format.
        /// useTextComment set here also drives CheckCell, the key filter, Write and import.
        /// </summary>
        void SetTextComment(bool state)
        {
            useTextComment = state;

            if (state)
                dataGridView1.Columns[1].ValueType = typeof(string);
            else
                dataGridView1.Columns[1].DefaultCellStyle.Format = "D";
        }

        /// <summary>
        /// Numeric mode only: the first row that has a code but an empty comment gets its comment
        /// cell focused and selected, a message names the 1-based row, and false makes Write stop
        /// before anything is sent. Text mode always returns true.
        /// </summary>
        bool CheckComments()
        {
            if (!useTextComment)
            {
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    // Null cells count as empty strings, so the blank new-row line, which has no
                    // code, never fails the check.
                    string code = dataGridView1.Rows[i].Cells[0].Value == null ? "" : (string)dataGridView1.Rows[i].Cells[0].Value;
                    string text = dataGridView1.Rows[i].Cells[1].Value == null ? "" : (string)dataGridView1.Rows[i].Cells[1].Value;
                    if (code != "" && text == "")
                    {
                        // Устанавливаем текущую строку
                        dataGridView1.CurrentCell = dataGridView1.Rows[i].Cells[1];
                        // Выделяем строку с пустым комментарем
                        dataGridView1.Rows[i].Selected = true;
                        // Ругаемся
                        MessageBox.Show(strWrite + "\r\nЗапись закончилась неудачно\r\nОтсутствует комментарий в строке " + (i+1).ToString());
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Clears the control first, then reads the memory-size value, the outputs of buttons 1 and
        /// 2, the slot counts and finally every slot. Any exception shows one message and returns
        /// false, and rows added before the failure stay in the grid.
        /// </summary>
        public bool Read(IproDevice.Device dev)
        {
            bool status = true;

            byte[] data;
            ClassOutputs.OutType outType = ClassOutputs.OutType.Wired;
            int outDevice = 0;
            int outChannel = 0;
            int outTimer = 0;
            int outDuration = 0;
            string comment = "";

            Clear();

            try
            {
                // Memory parameter 33 yields a 32-bit value at offset 0. A value of 262144 or more
                // selects text comments; a smaller value, an empty reply or null selects numeric
                // ones. GetXml writes the same choice as "262144" or "0".
                data = dev.GetParameter(IproDevice.Device.ParameterGroup.Memory, 0, 0, 33);
                if (data != null && data.Length > 0)
                {
                    if (BitConverter.ToUInt32(data, 0) >= 262144)
                    {
                        SetTextComment(true);
                    }
                    else
                    {
                        SetTextComment(false);
                    }
                }
                else
                {
                    SetTextComment(false);
                }

                // Combined record 4 is for button 1. When byte 0 is zero an output follows: byte 1
                // is the type, byte 2 the device, byte 3 the channel, and bytes 4-5 the
                // little-endian duration. A non-zero byte 0 only sets outTimer, so the output
                // stays none. A null reply falls back to parameters 10, 12, 14 and 16.
                if ((data = dev.GetParameter(IproDevice.Device.ParameterGroup.Operations, 0, 0, 4)) != null)
                {
                    if (data[0] == 0)
                    {
                        outType = (ClassOutputs.OutType)data[1];
                        outDevice = data[2];
                        outChannel = data[3];
                        outDuration = BitConverter.ToUInt16(data, 4);
                    }
                    else
                    {
                        outTimer = data[0] + 1;
                    }
                }
                else
                {
                    // Parameter 10 holds one flat output number that counts wired outputs first,
                    // then wireless, then groups. With OutWrCount 4 and OutRfCount 8: 3 gives
                    // wired device 3, 7 gives wireless 7-4=3, 13 gives group 13-12=1, and 0 gives
                    // no output. Write builds the same number in reverse.
                    if ((data = dev.GetParameter(IproDevice.Device.ParameterGroup.Operations, 0, 0, 10)) != null)
                    {
                        if (data[0] == 0)
                        {
                            outDevice = 0;
                        }
                        else if (data[0] <= dev.OutWrCount)
                        {
                            outType = ClassOutputs.OutType.Wired;
                            outDevice = data[0];
                        }
                        else if (data[0] <= dev.OutWrCount + dev.OutRfCount)
                        {
                            outType = ClassOutputs.OutType.Wireless;
                            outDevice = data[0] - dev.OutWrCount;
                        }
                        else
                        {
                            outType = ClassOutputs.OutType.Group;
                            outDevice = data[0] - (dev.OutWrCount + dev.OutRfCount);
                        }
                    }
                    if ((data = dev.GetParameter(IproDevice.Device.ParameterGroup.Operations, 0, 0, 12)) != null)
                    {
                        outChannel = data[0];
                    }
                    if ((data = dev.GetParameter(IproDevice.Device.ParameterGroup.Operations, 0, 0, 14)) != null)
                    {
                        outTimer = data[0];
                    }
                    if ((data = dev.GetParameter(IproDevice.Device.ParameterGroup.Operations, 0, 0, 16)) != null)
                    {
                        outDuration = BitConverter.ToUInt16(data, 0);
                    }
                }

                // Device 0 selects entry 0. Otherwise the last Output entry whose type, device and
                // channel all match is selected; with no match the combo keeps the index Clear
                // gave it. Output must already be set by SetOutputs.
                if (outDevice == 0)
                {
                    comboBoxOut3.SelectedIndex = 0;
                }
                else
                {
                    for (int i = 0; i < Output.Length; i++)
                    {
                        if (Output[i].Type == outType && Output[i].Device == outDevice && Output[i].Channel == outChannel)
                            comboBoxOut3.SelectedIndex = i;
                    }
                }
                // A stored duration of 0 is shown as 1, the control's minimum. A value above its
                // maximum of 250 makes NumericUpDown throw, which ends the read through the catch.
                numericUpDown3.Value = outDuration == 0 ? 1 : outDuration;

                // outDevice is reset so that, if every button-2 reply is null, button 2 shows no
                // output rather than button 1's device.
                outDevice = 0;
                // Same decoding as button 1, using combined record 5 and the separate parameters
                // 11, 13, 15 and 17.
                if ((data = dev.GetParameter(IproDevice.Device.ParameterGroup.Operations, 0, 0, 5)) != null)
                {
                    if (data[0] == 0)
                    {
                        outType = (ClassOutputs.OutType)data[1];
                        outDevice = data[2];
                        outChannel = data[3];
                        outDuration = BitConverter.ToUInt16(data, 4);
                    }
                    else
                    {
                        outTimer = data[0] + 1;
                    }
                }
                else
                {
                    if ((data = dev.GetParameter(IproDevice.Device.ParameterGroup.Operations, 0, 0, 11)) != null)
                    {
                        if (data[0] == 0)
                        {
                            outDevice = 0;
                        }
                        else if (data[0] <= dev.OutWrCount)
                        {
                            outType = ClassOutputs.OutType.Wired;
                            outDevice = data[0];
                        }
                        else if (data[0] <= dev.OutWrCount + dev.OutRfCount)
                        {
                            outType = ClassOutputs.OutType.Wireless;
                            outDevice = data[0] - dev.OutWrCount;
                        }
                        else
                        {
                            outType = ClassOutputs.OutType.Group;
                            outDevice = data[0] - (dev.OutWrCount + dev.OutRfCount);
                        }
                    }
                    if ((data = dev.GetParameter(IproDevice.Device.ParameterGroup.Operations, 0, 0, 13)) != null)
                    {
                        outChannel = data[0];
                    }
                    if ((data = dev.GetParameter(IproDevice.Device.ParameterGroup.Operations, 0, 0, 15)) != null)
                    {
                        outTimer = data[0];
                    }
                    if ((data = dev.GetParameter(IproDevice.Device.ParameterGroup.Operations, 0, 0, 17)) != null)
                    {
                        outDuration = BitConverter.ToUInt16(data, 0);
                    }
                }

                if (outDevice == 0)
                {
                    comboBoxOut4.SelectedIndex = 0;
                }
                else
                {
                    for (int i = 0; i < Output.Length; i++)
                    {
                        if (Output[i].Type == outType && Output[i].Device == outDevice && Output[i].Channel == outChannel)
                            comboBoxOut4.SelectedIndex = i;
                    }
                }
                numericUpDown4.Value = outDuration == 0 ? 1 : outDuration;

                // Parameter 3 holds the total slot count in bytes 0-1 and the used count in bytes
                // 2-3, both little-endian. The bar value is set after the new Maximum so it is
                // checked against that maximum.
                if ((data = dev.GetParameter(IproDevice.Device.ParameterGroup.Operations, 0, 0, 3)) != null)
                {
                    totalRemotes = BitConverter.ToUInt16(data, 0);
                    int usedRemotes = BitConverter.ToUInt16(data, 2);
                    labelCount.Text = "Используется " + usedRemotes.ToString() + " из " + totalRemotes.ToString() + " пультов";
                    progressBar1.Value = 0;
                    progressBar1.Maximum = totalRemotes;
                    progressBar1.Value = usedRemotes;
                }

                // Загружаем пульты
                for (int i = 0; i < totalRemotes; i++)
                {
                    string code = null;
                    comment = "";
                    // The slot index is split into a low byte and a high byte, so slot 300 is sent
                    // as 44 and 1. Record 6 holds four code bytes, a byte at offset 4 that is not
                    // read, and a 16-bit comment at offset 5: 0x002A is shown as "0042". If record
                    // 6 is null, code and comment come from parameters 102 and 101.
                    if ((data = dev.GetParameter(IproDevice.Device.ParameterGroup.Operations, (byte)(i % 256), (byte)(i / 256), 6)) != null)
                    {
                        // BitConverter.ToString gives uppercase hex pairs joined by dashes, such
                        // as "1A-2B-3C-4D"; the grid, CheckCode, import and Write all work with
                        // this form.
                        code = BitConverter.ToString(data, 0, 4);
                        comment = BitConverter.ToUInt16(data, 5).ToString("0000");
                    }
                    else
                    {
                        if ((data = dev.GetParameter(IproDevice.Device.ParameterGroup.Operations, (byte)(i % 256), (byte)(i / 256), 102)) != null)
                        {
                            code = BitConverter.ToString(data, 0, 4);
                        }
                        if ((data = dev.GetParameter(IproDevice.Device.ParameterGroup.Operations, (byte)(i % 256), (byte)(i / 256), 101)) != null)
                        {
                            if (useTextComment)
                            {
                                // A text comment is decoded with the Windows-1251 code page and
                                // cut at the first NUL, the terminator that Write appends.
                                comment = System.Text.Encoding.GetEncoding(1251).GetString(data);
                                if (comment.IndexOf('\0') >= 0)
                                {
                                    comment = comment.Substring(0, comment.IndexOf('\0'));
                                }
                            }
                            else
                            {
                                comment = BitConverter.ToUInt16(data, 0).ToString("0000");
                            }
                        }
                    }
                    // Slots that are missing, empty, all zeros or all 0xFF are not listed. Write
                    // fills unused slots with zeros, so they read back as empty here.
                    if (code != null && code != "" && code != "00-00-00-00" && code != "FF-FF-FF-FF")
                    {
                        dataGridView1.Rows.Add(new object[] { code, comment });
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(strRead + "\r\nЧтение закончилось неудачно\r\n" + e.Message);
                status = false;
            }

            return status;
        }

        /// <summary>
        /// Commits the pending edit and runs CheckComments. It then writes the output of button 1,
        /// the output of button 2, the extra Request1 step and every slot, in that order. Only the
        /// combined writes have their result checked, to choose the fallback; an exception shows a
        /// message and returns false.
        /// </summary>
        public bool Write(IproDevice.Device dev)
        {
            List<byte> buf;
            bool status = true;
            
            dataGridView1.EndEdit();
            if (CheckComments() == false)
                return false;

            try
            {
                // Combined record layout: [0, type, device, channel, duration low, duration high],
                // matching what Read decodes. With no output the first four bytes are all zero,
                // followed by the duration.
                buf = new List<byte>();

                // Реле определено?
                if (OutputSelected3 == null)
                {
                    // Устанавливаем адрес нулевым
                    buf.AddRange(new byte[4]);
                }
                else
                {
                    // Устанавливаем адрес и номер канала
                    buf.Add(0);
                    buf.Add((byte)OutputSelected3.Type);
                    buf.Add((byte)OutputSelected3.Device);
                    buf.Add((byte)OutputSelected3.Channel);
                }

                // Добавляем длительность
                int duration = (int)numericUpDown3.Value;
                // The duration is sent little-endian: 3 becomes 03 00 and 250 becomes FA 00.
                buf.Add((byte)duration);
                buf.Add((byte)(duration >> 8));

                // Передаем операцию 1
                if (!dev.SetParameter(IproDevice.Device.ParameterGroup.Operations, 0, 0, 4, buf.ToArray()))
                {
                    // Не получилось? Старая прошивка! Передаем все параметры по отдельности
                    dev.SetParameter(IproDevice.Device.ParameterGroup.Operations, 0, 0, 14, buf.ToArray());
                    // Builds the flat number from the type byte. Type 0 keeps the device, type 1
                    // adds OutWrCount, and any other type adds both counts; with counts 4 and 8,
                    // wireless device 3 becomes 7. With no output, type and device are 0, so 0 is
                    // sent, which Read takes as none.
                    dev.SetParameter(IproDevice.Device.ParameterGroup.Operations, 0, 0, 10,
                        new byte[] { buf[1] == 0 ? buf[2] : buf[1] == 1 ? (byte)(buf[2] + dev.OutWrCount) : (byte)(buf[2] + dev.OutWrCount + dev.OutRfCount) });
                    dev.SetParameter(IproDevice.Device.ParameterGroup.Operations, 0, 0, 12, new byte[] { buf[3] });
                    buf.RemoveRange(0, 4);
                    dev.SetParameter(IproDevice.Device.ParameterGroup.Operations, 0, 0, 16, buf.ToArray());
                }

                // Повторяем для кнопки 2
                buf = new List<byte>();
                if (OutputSelected4 == null)
                {
                    buf.AddRange(new byte[4]);
                }
                else
                {
                    buf.Add(0);
                    buf.Add((byte)OutputSelected4.Type);
                    buf.Add((byte)OutputSelected4.Device);
                    buf.Add((byte)OutputSelected4.Channel);
                }
                duration = (int)numericUpDown4.Value;
                buf.Add((byte)duration);
                buf.Add((byte)(duration >> 8));

                if (!dev.SetParameter(IproDevice.Device.ParameterGroup.Operations, 0, 0, 5, buf.ToArray()))
                {
                    // Не получилось? Старая прошивка! Передаем все параметры по отдельности
                    dev.SetParameter(IproDevice.Device.ParameterGroup.Operations, 0, 0, 15, buf.ToArray());
                    dev.SetParameter(IproDevice.Device.ParameterGroup.Operations, 0, 0, 11,
                        new byte[] { buf[1] == 0 ? buf[2] : buf[1] == 1 ? (byte)(buf[2] + dev.OutWrCount) : (byte)(buf[2] + dev.OutWrCount + dev.OutRfCount) });
                    dev.SetParameter(IproDevice.Device.ParameterGroup.Operations, 0, 0, 13, new byte[] { buf[3] });
                    buf.RemoveRange(0, 4);
                    dev.SetParameter(IproDevice.Device.ParameterGroup.Operations, 0, 0, 17, buf.ToArray());
                }

                // Only devices using the Request1 protocol get this one-byte write to parameter
                // 103, sent through the longer SetParameter overload before the slots are written.
                if (dev.ProtocolVersion == IproDevice.Device.ProtocolType.Request1)
                {
                    dev.SetParameter(IproDevice.Device.ParameterGroup.Operations, 0, 0, 103, 1, new byte[] { 0 }, 7000);
                }

                // Записываем пульты
                for (int i = 0; i < totalRemotes; i++)
                {
                    string code = "";
                    string comment = "0";

                    if (i < dataGridView1.Rows.Count)
                    {
                        code = (string)dataGridView1.Rows[i].Cells[0].Value;
                        code = code == null ? "" : code;
                        // A null or empty comment becomes "0", so ushort.Parse in numeric mode
                        // always gets digits for an empty cell.
                        comment = (string)dataGridView1.Rows[i].Cells[1].Value;
                        comment = comment != null && comment != "" ? comment : "0";
                    }
                    buf = new List<byte>();
                    // The hex pairs at offsets 0, 3, 6 and 9 are parsed: "1A-2B-3C-4D" becomes
                    // 0x1A, 0x2B, 0x3C, 0x4D. An empty code gives four zero bytes.
                    for (int j = 0; j < 4; j++)
                    {
                        if (code.Length > 0)
                            buf.Add(Convert.ToByte(code.Substring(j * 3, 2), 16));
                        else
                            buf.Add(0);
                    }
                    // Byte 4 is 0, and bytes 5-6 hold the comment little-endian: "0042" becomes 2A
                    // 00. Text mode sends 0 there, because the text goes only through parameter
                    // 101. A numeric comment above 65535 makes Parse throw, which ends Write
                    // through the catch.
                    buf.Add(0);
                    buf.AddRange(BitConverter.GetBytes(useTextComment ? (ushort)0 : ushort.Parse(comment)));
                    if (!dev.SetParameter(IproDevice.Device.ParameterGroup.Operations, (byte)(i % 256), (byte)(i / 256), 6, buf.ToArray()))
                        // Не получилось? Старая прошивка! Передаем все параметры по отдельности
                        // (и пустые ячейки после списка, чтобы удалённые пульты стёрлись)
                        {
                            // Fallback per slot. Parameter 101 gets either the trimmed text in
                            // Windows-1251 plus a NUL, or the two comment bytes. Bytes 5-6 are
                            // then removed, so parameter 102 gets the four code bytes plus the
                            // zero byte.
                            if (useTextComment)
                            {
                                List<byte> temp = new List<byte>();
                                temp.AddRange(Encoding.GetEncoding(1251).GetBytes(comment.Trim()));
                                temp.Add(0);
                                dev.SetParameter(IproDevice.Device.ParameterGroup.Operations, (byte)(i % 256), (byte)(i / 256), 101, temp.ToArray());
                            }
                            else
                            {
                                dev.SetParameter(IproDevice.Device.ParameterGroup.Operations, (byte)(i % 256), (byte)(i / 256), 101, new byte[] { buf[5], buf[6] });
                            }
                            buf.RemoveRange(5, 2);
                            dev.SetParameter(IproDevice.Device.ParameterGroup.Operations, (byte)(i % 256), (byte)(i / 256), 102, buf.ToArray());
                        }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(strWrite + "\r\nЗапись закончилась неудачно\r\n" + e.Message);
                status = false;
            }

            return status;
        }

        /// <summary>
        /// Commits the pending edit, then writes an outer section named strXml. Inside it, button-3
        /// (comboBoxOut3) and button-4 (comboBoxOut4) each get an output subsection, and a
        /// remoteList section follows; SetXml reads back this same structure.
        /// </summary>
        public void GetXml(XmlTextWriter writer)
        {
            int i;
            dataGridView1.EndEdit();

            writer.WriteStartElement("section");
            writer.WriteAttributeString("name", null, strXml);

            writer.WriteStartElement("section");
            writer.WriteAttributeString("name", null, "button-3");
            writer.WriteStartElement("section");
            writer.WriteAttributeString("name", null, "output");
            if (OutputSelected3 == null)
            {
                xml.WriteParam(writer, "param", "type", "0");
                xml.WriteParam(writer, "param", "device", "0");
                xml.WriteParam(writer, "param", "channel", "0");
            }
            else
            {
                xml.WriteParam(writer, "param", "type", ((int)OutputSelected3.Type).ToString());
                xml.WriteParam(writer, "param", "device", OutputSelected3.Device.ToString());
                xml.WriteParam(writer, "param", "channel", OutputSelected3.Channel.ToString());
            }
            // The duration is written inside the output subsection, which is the node SetXml reads
            // it from.
            xml.WriteParam(writer, "param", "duration", numericUpDown3.Value.ToString());
            writer.WriteEndElement();
            writer.WriteEndElement();

            writer.WriteStartElement("section");
            writer.WriteAttributeString("name", null, "button-4");
            writer.WriteStartElement("section");
            writer.WriteAttributeString("name", null, "output");
            if (OutputSelected4 == null)
            {
                xml.WriteParam(writer, "param", "type", "0");
                xml.WriteParam(writer, "param", "device", "0");
                xml.WriteParam(writer, "param", "channel", "0");
            }
            else
            {
                xml.WriteParam(writer, "param", "type", ((int)OutputSelected4.Type).ToString());
                xml.WriteParam(writer, "param", "device", OutputSelected4.Device.ToString());
                xml.WriteParam(writer, "param", "channel", OutputSelected4.Channel.ToString());
            }
            xml.WriteParam(writer, "param", "duration", numericUpDown4.Value.ToString());
            writer.WriteEndElement();
            writer.WriteEndElement();

            writer.WriteStartElement("section");
            writer.WriteAttributeString("name", null, "remoteList");
            // Same threshold as Read: "262144" marks text comments and "0" numeric ones. SetXml
            // compares against exactly the string "262144".
            xml.WriteParam(writer, "param", "eeprom", useTextComment ? "262144" : "0");
            // "total" tells SetXml how many remote-N sections to look up.
            xml.WriteParam(writer, "param", "total", totalRemotes.ToString());
            // Sections are named by 1-based grid position, so numbers are skipped for rows that
            // have neither code nor comment. A row with a comment but no code is still written,
            // and SetXml skips it because its code is empty.
            for (i = 0; i < dataGridView1.Rows.Count; i++)
            {
                string code = (string)dataGridView1.Rows[i].Cells[0].Value;
                code = code == null ? "" : code;
                string comment = (string)dataGridView1.Rows[i].Cells[1].Value;
                comment = comment == null ? "" : comment;
                if (comment != "" || code != "")
                {
                    writer.WriteStartElement("section");
                    writer.WriteAttributeString("name", null, "remote-" + (i + 1).ToString());
                    xml.WriteParam(writer, "param", "code", code);
                    xml.WriteParam(writer, "param", "id", comment);
                    writer.WriteEndElement();
                }
            }
            writer.WriteEndElement();

            writer.WriteEndElement();
        }

        /// <summary>
        /// Returns quietly if the section is missing. This method does not call Clear, so loaded
        /// rows are added to whatever the grid already holds. Int32.Parse failures in the button
        /// sections are not caught here and leave the method.
        /// </summary>
        public void SetXml(XmlNode sectionNode)
        {
            sectionNode = sectionNode.SelectSingleNode("section[@name=\"" + strXml + "\"]");
            if (sectionNode == null)
                return;

            XmlNode node;
            XmlNode childNode = xml.GetNode(sectionNode, "button-3");
            node = xml.GetNode(childNode, "output");
            ClassOutputs.OutType type = (ClassOutputs.OutType)Int32.Parse(xml.ReadParam(node, "type"));
            int device = Int32.Parse(xml.ReadParam(node, "device"));
            int channel = Int32.Parse(xml.ReadParam(node, "channel"));

            if (device == 0)
            {
                comboBoxOut3.SelectedIndex = 0;
            }
            else
            {
                // As in Read, the last Output entry that matches all three fields is selected;
                // Output must have been set by SetOutputs.
                for (int i = 0; i < Output.Length; i++)
                {
                    if (Output[i].Type == type && Output[i].Device == device && Output[i].Channel == channel)
                    {
                        comboBoxOut3.SelectedIndex = i;
                    }
                }
            }
            int duration = Int32.Parse(xml.ReadParam(node, "duration"));
            // The value must lie between 1 and 250, or NumericUpDown throws.
            numericUpDown3.Value = duration;

            childNode = xml.GetNode(sectionNode, "button-4");
            node = xml.GetNode(childNode, "output");
            type = (ClassOutputs.OutType)Int32.Parse(xml.ReadParam(node, "type"));
            device = Int32.Parse(xml.ReadParam(node, "device"));
            channel = Int32.Parse(xml.ReadParam(node, "channel"));

            if (device == 0)
            {
                comboBoxOut4.SelectedIndex = 0;
            }
            else
            {
                for (int i = 0; i < Output.Length; i++)
                {
                    if (Output[i].Type == type && Output[i].Device == device && Output[i].Channel == channel)
                    {
                        comboBoxOut4.SelectedIndex = i;
                    }
                }
            }
            duration = Int32.Parse(xml.ReadParam(node, "duration"));
            numericUpDown4.Value = duration;

            node = xml.GetNode(sectionNode, "remoteList");
            // The total bounds the lookup: with total 1500, remote-1 through remote-1500 are
            // tried, and sections with higher numbers are ignored.
            totalRemotes = Int32.Parse(xml.ReadParam(node, "total"));
            progressBar1.Value = 0;
            progressBar1.Maximum = totalRemotes;

            try
            {
                // A missing or unreadable "eeprom" param means numeric comments.
                useTextComment = xml.ReadParam(node, "eeprom") == "262144";
            }
            catch
            {
                useTextComment = false;
            }

            // If reading a remote's code fails, that remote is skipped silently; an empty code is
            // skipped too. If reading or parsing its id fails, the comment stays empty. Numeric
            // ids are padded, so "42" becomes "0042".
            for (int i = 0; i < totalRemotes; i++)
            {
                XmlNode subNode = xml.GetNode(node, "remote-" + (i + 1).ToString());
                try
                {
                    string code = xml.ReadParam(subNode, "code");
                    if (code != "")
                    {
                        string comment = "";
                        try
                        {
                            comment = xml.ReadParam(subNode, "id");
                            if (!useTextComment && comment != "")
                            {
                                comment = Int32.Parse(comment).ToString("0000");
                            }
                        }
                        catch
                        {
                        }
                        progressBar1.Value += 1;
                        dataGridView1.Rows.Add(new object[] { code, comment });
                    }
                }
                catch
                {
                }
            }

            // Recomputes the count label and bar from the rows, then sorts by the comment column
            // in descending order and shows the matching glyph.
            UpdateCapacityString();
            dataGridView1.Sort(this.dataGridView1.Columns[1], System.ComponentModel.ListSortDirection.Descending);
            dataGridView1.Columns[1].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Descending;
        }

        /// <summary>
        /// This control offers no outputs of its own to other modules.
        /// </summary>
        public List<ClassOutputs> GetOutputs()
        {
            return null;
        }

        /// <summary>
        /// Rebuilds both combos from the output names and keeps each button's earlier choice when
        /// an entry with the same type, device and channel exists; otherwise entry 0 is selected.
        /// outputs must hold at least one entry, because index 0 is always selected.
        /// </summary>
        public void SetOutputs(ClassOutputs[] outputs)
        {
            int selected3 = 0, selected4 = 0;

            comboBoxOut3.Items.Clear();
            comboBoxOut4.Items.Clear();
            for (int i = 0; i < outputs.Length; i++)
            {
                comboBoxOut3.Items.Add(outputs[i].Name);
                if (OutputSelected3 != null && outputs[i].Type == OutputSelected3.Type && outputs[i].Device == OutputSelected3.Device && outputs[i].Channel == OutputSelected3.Channel)
                    selected3 = i;
                comboBoxOut4.Items.Add(outputs[i].Name);
                if (OutputSelected4 != null && outputs[i].Type == OutputSelected4.Type && outputs[i].Device == OutputSelected4.Device && outputs[i].Channel == OutputSelected4.Channel)
                    selected4 = i;
            }
            comboBoxOut3.SelectedIndex = selected3;
            comboBoxOut4.SelectedIndex = selected4;
            Output = outputs;
        }

        #region Общие обработчики

        /// <summary>
        /// Index 0 means no output; any other index picks Output at the same position. While Output
        /// is null or empty, OutputSelected3 keeps its earlier value.
        /// </summary>
        private void comboBoxOut3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxOut3.SelectedIndex == 0)
            {
                OutputSelected3 = null;
            }
            else
            {
                if (Output != null && Output.Length > 0)
                    OutputSelected3 = Output[comboBoxOut3.SelectedIndex];
            }
        }

        /// <summary>
        /// Same mapping as comboBoxOut3_SelectedIndexChanged, for button 2 and OutputSelected4.
        /// </summary>
        private void comboBoxButton4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxOut4.SelectedIndex == 0)
            {
                OutputSelected4 = null;
            }
            else
            {
                if (Output != null && Output.Length > 0)
                    OutputSelected4 = Output[comboBoxOut4.SelectedIndex];
            }
        }

        /// <summary>
        /// After clearing the box, opens the device and writes 1 to parameter 0. If that succeeds,
        /// it waits in FormWaitingCode for a press of button 1, passes an accepted result to Set,
        /// and writes 1 to parameter 0 again whatever the dialog result. The device is closed in
        /// finally, and errors from Close are ignored.
        /// </summary>
        private void buttonRead_Click(object sender, EventArgs e)
        {
            // The code shown is released before the box is emptied, as in Set.
            if (textBoxCode.Text != "")
                Globals.RfCodes.Remove(textBoxCode.Text.Substring(0, 7));
            textBoxCode.Text = "";
            labelType.Text = "";

            try
            {
                dev.Open();

                if (dev.SetParameter(IproDevice.Device.ParameterGroup.Operations, 0, 0, 0, new byte[] { 1 }))
                {
                    FormWaitingCode dlg = new FormWaitingCode("Нажмите на кнопку \"1\" пульта", 5, dev);
                    if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        Set(dlg.Type, dlg.Code);

                    dev.SetParameter(IproDevice.Device.ParameterGroup.Operations, 0, 0, 0, new byte[] { 1 });
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(this, "Чтение закончилось неудачно\r\n" + exception.Message);
            }
            finally
            {
                try
                {
                    dev.Close();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Reverses the received bytes and pads or cuts them to four. {0x4D,0x3C,0x2B,0x1A} becomes
        /// "1A-2B-3C-4D", and {0x33,0x22,0x11} becomes "11-22-33-00". The reversal changes the
        /// caller's array. The 7-character prefix of the old code, such as "1A-2B-3", is removed
        /// from Globals.RfCodes, and the prefix of the new code is added.
        /// </summary>
        public void Set(byte type, byte[] code)
        {
            Array.Reverse(code);
            Array.Resize(ref code, 4);

            if (textBoxCode.Text != null && textBoxCode.Text != "")
            {
                Globals.RfCodes.Remove(textBoxCode.Text.Substring(0, 7));
            }
            labelType.Text = RemoteTypes[type];
            textBoxCode.Text = BitConverter.ToString(code);
            Globals.RfCodes.Add(textBoxCode.Text.Substring(0, 7));
        }

        /// <summary>
        /// Counts the grid rows and subtracts one when the last row has both cells null or empty,
        /// which is the blank new-row line. For example, 10 rows with a blank last row gives "9 of
        /// 1500".
        /// </summary>
        private void UpdateCapacityString()
        {
            int used = dataGridView1.Rows.Count;
            if (
                ((dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[0].Value == null || dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[0].Value == "") &&
                (dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[1].Value == null || dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[1].Value == "")))
            {
                used -= 1;
            }
            // An imported list may hold more than the device does; the label tells it, the bar stays full.
            progressBar1.Value = Math.Min(used, progressBar1.Maximum);
            labelCount.Text = "Используется " + used.ToString() + " из " + totalRemotes.ToString() + " пультов";
        }

        /// <summary>
        /// Only clears the grid after the user confirms; the device keeps its codes until Write
        /// runs.
        /// </summary>
        private void buttonUserDeleteAll_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Весь список пультов будет очищен.\r\nВы уверены?", "Внимание", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                dataGridView1.Rows.Clear();
                dataGridView1.Refresh();
                UpdateCapacityString();
            }
        }

        // Mono stores the typed value in the cell (and commits a typed new row) only after the
        // grid raises CellValidated and CellEndEdit, so their checks run once the event returns.
        private void dataGridView1_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            BeginInvoke((MethodInvoker)delegate() { CheckCell(e); });
        }

        /// <summary>
        /// Trims the cell value. In numeric mode, a comment cell is parsed as Int64 and padded to
        /// at least four digits: "42" becomes "0042", "12345" stays as it is, and "abc" becomes "".
        /// Other cells, and text mode, are only trimmed. A null cell is left alone.
        /// </summary>
        private void CheckCell(DataGridViewCellEventArgs e)
        {
            long comment;
            if (dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                return;

            string str = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Trim();

            if (e.ColumnIndex == 1)
            {
                if (!useTextComment)
                {
                    // actual starts at 1 to count the edited row itself. Other rows count only if
                    // they have a code and the same comment, so ten such rows push actual to 11,
                    // and the message is shown and the comment cleared.
                    int actual = 1;

                    if (dataGridView1.Rows[e.RowIndex].Cells[1].Value != null && dataGridView1.Rows[e.RowIndex].Cells[1].Value != "")
                    {
                        if (!Int64.TryParse(str, out comment))
                            str = "";
                        else
                            str = comment.ToString("0000");

                        // The normalized value is stored before the loop because the loop compares
                        // cell values, not str.
                        dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = str;
                        dataGridView1.Refresh();

                        for (int i = 0; i < dataGridView1.Rows.Count; i++)
                        {
                            if (i != e.RowIndex && dataGridView1.Rows[i].Cells[0].Value != null && dataGridView1.Rows[i].Cells[0].Value != "")
                            {
                                if ((string)dataGridView1.Rows[e.RowIndex].Cells[1].Value == (string)dataGridView1.Rows[i].Cells[1].Value)
                                {
                                    if (++actual > 10)
                                    {
                                        MessageBox.Show("Превышено количество пультов (10) на один комментарий\r\n\"" + dataGridView1.Rows[e.RowIndex].Cells[1].Value + "\"");
                                        str = "";
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Stores the final value: trimmed, padded, or emptied after a failed parse or the
            // limit check.
            dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = str;
            dataGridView1.Refresh();
        }

        private void dataGridView1_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            BeginInvoke((MethodInvoker)delegate() { RemoveEmptyRow(sender, e); });
        }

        /// <summary>
        /// When both cells of the edited row are null or empty, a second queued step removes that
        /// row, unless it is the last row (the new-row line), and then clears the selection.
        /// </summary>
        private void RemoveEmptyRow(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if ((((DataGridView)sender).Rows[e.RowIndex].Cells[0].Value == null || ((DataGridView)sender).Rows[e.RowIndex].Cells[0].Value == "") &&
                (((DataGridView)sender).Rows[e.RowIndex].Cells[1].Value == null || ((DataGridView)sender).Rows[e.RowIndex].Cells[1].Value == ""))
            {
                BeginInvoke((MethodInvoker)delegate()
                {
                    if(e.RowIndex != ((DataGridView)sender).Rows.Count - 1) ((DataGridView)sender).Rows.RemoveAt(e.RowIndex);
                    ((DataGridView)sender).ClearSelection();
                });
            }
        }

        /// <summary>
        /// The grid reuses its editing TextBox across cells, so the digits-only handler is detached
        /// first to keep it from being attached twice. Text-mode comment cells get a 24-character
        /// limit and accept any key; every other edited cell accepts only digits and control keys.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress -= new KeyPressEventHandler(Column1_KeyPress);
            TextBox tb = e.Control as TextBox;
            if (tb != null)
            {
                if (useTextComment && ((DataGridView)sender).CurrentCell.ColumnIndex == 1)
                {
                    tb.MaxLength = 24;
                }
                else
                {
                    tb.KeyPress += new KeyPressEventHandler(Column1_KeyPress);
                }
            }
        }

        /// <summary>
        /// Control characters such as Backspace pass so editing keys still work; any other
        /// non-digit is swallowed.
        /// </summary>
        private void Column1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Runs when the user adds or deletes a row. Adding is turned off once the row count
        /// exceeds totalRemotes and turned back on when it falls to that count or below; the count
        /// label is refreshed each time.
        /// </summary>
        private void dataGridView1_UserEditedRow(object sender, DataGridViewRowEventArgs e)
        {
            if (dataGridView1.Rows != null && dataGridView1.Rows.Count > totalRemotes)
            {
                dataGridView1.AllowUserToAddRows = false;
            }
            else if (!dataGridView1.AllowUserToAddRows)
            {
                dataGridView1.AllowUserToAddRows = true;
            }
            UpdateCapacityString();
        }

        /// <summary>
        /// Commits the pending edit and refuses to export an empty grid. Each row with a non-empty
        /// code becomes "code;comment" such as "1A-2B-3C-4D;0042", written in UTF-8 with no header;
        /// the importer accepts a first line like this as data.
        /// </summary>
        private void buttonUserReadAll_Click(object sender, EventArgs e)
        {
            dataGridView1.EndEdit();
            if (dataGridView1.Rows.Count == 0)
            {
                MessageBox.Show("Невозможно экспортировать пульты.\r\nПульты не считаны или список пуст.");
                return;
            }
            SaveFileDialog save = new SaveFileDialog();
            save.Filter = "CSV (*.csv)|*.csv|Текст (*.txt)|*.txt|Все файлы (*.*)|*.*";

            if (save.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (System.IO.File.Exists(save.FileName))
                    System.IO.File.Delete(save.FileName);

                List<string> Lines = new List<string>();
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    string code = dataGridView1.Rows[i].Cells[0].Value == null ? "" : ((string)dataGridView1.Rows[i].Cells[0].Value).Trim();
                    string comment = dataGridView1.Rows[i].Cells[1].Value == null ? "" : ((string)dataGridView1.Rows[i].Cells[1].Value).Trim();
                    if (code != "")
                    {
                        Lines.Add(code + ";" + comment);
                    }
                }
                System.IO.File.WriteAllLines(save.FileName, Lines.ToArray(), Encoding.UTF8);
            }
        }

        /// <summary>
        /// The file is read with the encoding DetectEncoding reports. The first line counts as a
        /// header unless its first field holds a code with or without dashes. In each data line,
        /// spaces and a leading '+' are stripped from the code, and 8 bare hex digits get dashes:
        /// "1a2b3c4d" becomes "1a-2b-3c-4d". IsMatch finds the pattern anywhere in the field, and
        /// lines with no match are skipped.
        /// </summary>
        private void buttonUserAddList_Click(object sender, EventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();
            open.Filter = "CSV (*.csv)|*.csv|Текст (*.txt)|*.txt|Все файлы (*.*)|*.*";

            if (open.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string[] lines = System.IO.File.ReadAllLines(open.FileName, DetectEncoding(open.FileName));
                if (lines.Length > 0)
                {
                    bool first = true;
                    string[] strPreview = lines[0].Split(';');
                    Regex regCode = new Regex(@"[0-9a-fA-F][0-9a-fA-F]-[0-9a-fA-F][0-9a-fA-F]-[0-9a-fA-F][0-9a-fA-F]-[0-9a-fA-F][0-9a-fA-F]", RegexOptions.Compiled);
                    Regex regCodeNoSep = new Regex(@"[0-9a-fA-F][0-9a-fA-F][0-9a-fA-F][0-9a-fA-F][0-9a-fA-F][0-9a-fA-F][0-9a-fA-F][0-9a-fA-F]", RegexOptions.Compiled);
                    if (regCodeNoSep.IsMatch(strPreview[0]))
                    {
                        // без -
                        strPreview[0] = strPreview[0].Insert(2, "-").Insert(5, "-").Insert(8, "-");
                    }
                    if (regCode.IsMatch(strPreview[0]))
                    {
                        // без заголовка
                        first = false;
                    }
                    for (int i = first ? 1 : 0; i < lines.Length; i++)
                    {
                        string[] Words = lines[i].Split(';');
                        string code = Words[0].Trim().TrimStart('+');
                        if (regCodeNoSep.IsMatch(code))
                        {
                            // без -
                            code = code.Insert(2, "-").Insert(5, "-").Insert(8, "-");
                        }
                        if (regCode.IsMatch(code))
                        {
                            string comment = "";
                            // The second field becomes the comment. It is trimmed and cut to 24
                            // characters in text mode or 4 in numeric mode; numeric mode empties
                            // anything that is not all digits and pads the rest, so "7" becomes
                            // "0007".
                            if (Words.Length >= 2)
                            {
                                comment = Words[1].Trim();
                                // Numeric notes take 4 characters, text notes 24, as in the grid.
                                if (comment.Length > (useTextComment ? 24 : 4))
                                    comment = comment.Remove(useTextComment ? 24 : 4);
                                if (!useTextComment && !Regex.IsMatch(comment, @"^[0-9]+$"))
                                    comment = "";
                                if(!useTextComment && comment != "")
                                    comment = int.Parse(comment).ToString("0000");
                            }

                            // An existing row with the same code string is removed, so the
                            // imported row replaces it. j-- keeps the loop on the row that moved
                            // into the freed index. The comparison is case-sensitive.
                            for (int j = 0; j < dataGridView1.Rows.Count; j++)
                            {
                                if (dataGridView1.Rows[j].Cells[0].Value != null && dataGridView1.Rows[j].Cells[0].Value.ToString() == code)
                                {
                                    dataGridView1.Rows.RemoveAt(j--);
                                }
                            }

                            dataGridView1.Rows.Add(new string[] { code, comment });
                        }
                    }
                }
                
                // Refreshes the count from the grid and sorts by comment in descending order, the
                // same as after SetXml.
                UpdateCapacityString();
                dataGridView1.Sort(this.dataGridView1.Columns[1], ListSortDirection.Descending);
                dataGridView1.Columns[1].HeaderCell.SortGlyphDirection = SortOrder.Descending;
            }
        }

        /// <summary>
        /// Reads the whole file with a StreamReader that starts from Encoding.Default. The reader's
        /// byte-order-mark detection replaces CurrentEncoding when the file starts with a UTF-8,
        /// UTF-16 or UTF-32 mark, so files without a mark report Encoding.Default.
        /// </summary>
        public static Encoding DetectEncoding(string fileName)
        {
            using (StreamReader reader = new StreamReader(fileName, Encoding.Default))
            {
                reader.ReadToEnd();
                return reader.CurrentEncoding;
            }
        }

        /// <summary>
        /// After confirmation, each selected row is removed, except the last row (the new-row
        /// line), whose cells are only set to null.
        /// </summary>
        private void удалитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Выделенные строки (" + dataGridView1.SelectedRows.Count.ToString() + ") будут удалены.\r\nВы уверены?", "Внимание", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                foreach (System.Windows.Forms.DataGridViewRow r in dataGridView1.SelectedRows)
                {
                    if (r == dataGridView1.Rows[dataGridView1.Rows.Count - 1])
                    {
                        r.Cells[0].Value = null;
                        r.Cells[1].Value = null;
                    }
                    else
                    {
                        dataGridView1.Rows.Remove(r);
                    }
                }
                dataGridView1.ClearSelection();
                UpdateCapacityString();
            }
        }

        /// <summary>
        /// A right click on a data row opens the delete menu at the cursor when at least one row is
        /// selected; header clicks (row -1) are ignored, and the menu acts on the current
        /// selection.
        /// </summary>
        private void dataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.RowIndex != -1 && dataGridView1.SelectedRows.Count > 0)
            {
                contextMenuStrip1.Show(new Point(Control.MousePosition.X, Control.MousePosition.Y));
            }
        }

        #endregion

        /// <summary>
        /// Returns the index of the first row whose code cell equals code exactly, with case
        /// counting, or -1 when code is null or empty or no row matches.
        /// </summary>
        private int CheckCode(string code)
        {
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                if (code != null && code != "" && (string)dataGridView1.Rows[i].Cells[0].Value == code)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Selects the row holding the code shown in the box and moves the current cell to its
        /// comment; with no match only the selection is cleared.
        /// </summary>
        private void buttonCheck_Click(object sender, EventArgs e)
        {
            int val = CheckCode(textBoxCode.Text);

            dataGridView1.ClearSelection();
            if (val >= 0)
            {
                dataGridView1.Rows[val].Selected = true;
                dataGridView1.CurrentCell = dataGridView1.Rows[val].Cells[1];
            }
        }

        /// <summary>
        /// Does nothing while the box is empty. A code already in the grid is selected as in
        /// buttonCheck_Click, so this button never adds a duplicate; a new code gets a row with an
        /// empty comment, and the current cell moves there so the comment can be typed.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (textBoxCode.Text == null || textBoxCode.Text == "")
                return;

            int val = CheckCode(textBoxCode.Text);

            dataGridView1.ClearSelection();
            if (val >= 0)
            {
                dataGridView1.Rows[val].Selected = true;
                dataGridView1.CurrentCell = dataGridView1.Rows[val].Cells[1];
            }
            else
            {
                val = dataGridView1.Rows.Add(new object[] { textBoxCode.Text, "" });
                dataGridView1.CurrentCell = dataGridView1.Rows[val].Cells[1];
            }

            UpdateCapacityString();
        }

        /// <summary>
        /// Row headers show 1-based positions: row index 0 shows "1". The header is rewritten only
        /// when its stored number differs, for example after sorting or deleting shifts the rows.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Get a reference to the current row.
            int idx = e.RowIndex;
            DataGridViewRow row = dataGridView1.Rows[idx];
            long oldHeader = idx;
            oldHeader++;
            long newHeader = -1;

            if (row.HeaderCell.Value != null)
            {
                newHeader = Convert.ToInt64(row.HeaderCell.Value);
            }
            if (oldHeader != newHeader)
            {
                row.HeaderCell.Value = oldHeader.ToString();
                row.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
        }
    }
}
