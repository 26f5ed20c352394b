/*
 * Edits a device's phone book: five phones for notification and remote control, an access mode, an
 * autosave mode, and a grid of user phones where each phone has either a four-digit code or a text
 * comment. Read and Write move this data to and from a Device through UserExt parameters. Each
 * first tries a combined parameter and falls back to separate per-field parameters when that call
 * returns null or false. GetXml and SetXml carry the same data in an XML section. The fields
 * totalUsers and useTextComment are shared by every path: totalUsers bounds the device loops, the
 * row limit and the capacity display, and useTextComment decides what column 1 holds. Cell edits
 * are checked only after the grid has stored the value, by posting CheckCell and RemoveEmptyRow
 * through BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.ComponentModel;
using System.Drawing;

using IproDevice;
using IproDevice.Profiles;
using IproDevice.Paratrics;

namespace Multiconfig
{
    public partial class UserControlGtUsers : UserControl, InterfaceModule
    {
        /// <summary>
        /// Balloon tooltip created at the end of the constructor and disposed together with the
        /// control.
        /// </summary>
        private ToolTip tt;
        /// <summary>
        /// Prefix of the message shown when Write or CheckComments fails.
        /// </summary>
        public string strWrite { get { return "Передача параметров пользователей"; } }
        /// <summary>
        /// Prefix of the message shown when Read fails.
        /// </summary>
        public string strRead { get { return "Считывание параметров пользователей"; } }
        /// <summary>
        /// Name of the XML section that GetXml writes and SetXml looks up.
        /// </summary>
        private string strXml { get { return "Accounts"; } }
        /// <summary>
        /// Number of user slots. Clear sets 2500, Read and Write take it from device parameter 2,
        /// and SetXml takes it from the file's "total". It bounds the slot loops and the progress
        /// bar, and dataGridView1_UserChangedRow uses it to stop new rows.
        /// </summary>
        private int totalUsers = 0;
        /// <summary>
        /// Mode given to the constructor; Clear restores useTextComment from it.
        /// </summary>
        private bool textComment = false;
        /// <summary>
        /// Current mode: true means column 1 holds free text of up to 24 characters, false means a
        /// numeric code shown with four digits. Read changes it from the device's memory size,
        /// SetXml from the file, and Clear from textComment.
        /// </summary>
        private bool useTextComment = false;
        //Конструктор
        public UserControlGtUsers(bool textComment)
        {
            // Must run first, because SetTextComment touches dataGridView1.Columns[1], which
            // exists only after this call.
            InitializeComponent();

            this.textComment = textComment;
            this.SetTextComment(textComment);

            this.Dock = DockStyle.Fill;
            
            //ToolTip инициализируем после InitializeComponent() с поправкой регулировки времени
            ToolTip ttLocal = new ToolTip();
            // The handler runs only when the control is disposed, so tt is already assigned by
            // then even though it is created further down.
            this.Disposed += delegate { ttLocal.Dispose(); tt.Dispose(); };
            // Delays are in milliseconds: the tip shows after 1 s and hides after 5 s.
            ttLocal.AutoPopDelay = 5000;
            ttLocal.InitialDelay = 1000;
            ttLocal.ReshowDelay = 500;
            ttLocal.ShowAlways = true;
            // The same entry hint is attached to each admin box and to the users group.
            ttLocal.SetToolTip(textBoxAdmin1, "Номер телефона вводится без пробелов\r\nв международном формате с указанием кода страны.\r\nНапример, для России +79001234567");
            ttLocal.SetToolTip(textBoxAdmin2, "Номер телефона вводится без пробелов\r\nв международном формате с указанием кода страны.\r\nНапример, для России +79001234567");
            ttLocal.SetToolTip(textBoxAdmin3, "Номер телефона вводится без пробелов\r\nв международном формате с указанием кода страны.\r\nНапример, для России +79001234567");
            ttLocal.SetToolTip(textBoxAdmin4, "Номер телефона вводится без пробелов\r\nв международном формате с указанием кода страны.\r\nНапример, для России +79001234567");
            ttLocal.SetToolTip(textBoxAdmin5, "Номер телефона вводится без пробелов\r\nв международном формате с указанием кода страны.\r\nНапример, для России +79001234567");
            ttLocal.SetToolTip(groupBoxUsers, "Номер телефона вводится без пробелов\r\nв международном формате с указанием кода страны.\r\nНапример, для России +79001234567");

            // Created after the handler that disposes it, and before Clear, which already runs
            // grid code.
            tt = new ToolTip();
            tt.IsBalloon = true;

            // Puts the control into its empty state, with the capacity label reading 0 of 2500.
            Clear();
        }
        /// <summary>
        /// Sets the mode flag and adapts column 1: in text mode its value type becomes string, in
        /// code mode its display format becomes "D".
        /// </summary>
        private void SetTextComment(bool state)
        {
            this.useTextComment = state;

            if (state) this.dataGridView1.Columns[1].ValueType = typeof(string);
                else this.dataGridView1.Columns[1].DefaultCellStyle.Format = "D";
        }

        //Начальное положение
        public void Clear()
        {
            // Ends any open cell edit before the mode and the rows change underneath it.
            dataGridView1.EndEdit();

            // Discards a mode set earlier by Read or SetXml, returning to the constructor's
            // choice.
            this.SetTextComment(this.textComment);

            // Access is set first. Index 0 raises comboBoxAccess_SelectedIndexChanged, which
            // enables comboBoxSaving before its own index is set.
            comboBoxAccess.SelectedIndex = 0;
            comboBoxSaving.SelectedIndex = 0;
            
            textBoxAdmin1.Text = "";
            textBoxAdmin2.Text = "";
            textBoxAdmin3.Text = "";
            textBoxAdmin4.Text = "";
            textBoxAdmin5.Text = "";

            // This default stays in effect until a device or a file supplies its own capacity.
            // Maximum follows it so the bar can show up to that many rows.
            totalUsers = 2500;
            progressBar1.Maximum = totalUsers;

            dataGridView1.EndEdit();
            // Rows.Clear leaves only the grid's new-row placeholder, when adding rows is allowed.
            dataGridView1.Rows.Clear();
            dataGridView1.Refresh();

            // The placeholder row is empty, so UpdateCapacityString subtracts it. For example, a
            // count of 1 becomes "0 of 2500".
            UpdateCapacityString();
        }
        /// <summary>
        /// Starts from Clear, then selects access only by the device list and puts the country
        /// prefix +7 into all five admin boxes.
        /// </summary>
        public void Defaults()
        {
            Clear();

            // Index 1 makes the access handler disable comboBoxSaving and force it back to index
            // 0.
            comboBoxAccess.SelectedIndex = 1;

            textBoxAdmin1.Text = "+7";
            textBoxAdmin2.Text = "+7";
            textBoxAdmin3.Text = "+7";
            textBoxAdmin4.Text = "+7";
            textBoxAdmin5.Text = "+7";
        }

        //Версия платы
        public void SetBoardRevision(string rev) { }

        //Проверка комментариев
        private bool CheckComments()
        {
            //Проверка комментариев для прибора с последовательной записью
            if (!this.useTextComment) for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
            {
                // Checked only in code mode. A null cell counts as an empty string, so the empty
                // placeholder row passes.
                string phone = (String)this.dataGridView1.Rows[i].Cells[0].Value == null ? "" : (String)this.dataGridView1.Rows[i].Cells[0].Value;
                string id = (String)this.dataGridView1.Rows[i].Cells[1].Value == null ? "" : (String)this.dataGridView1.Rows[i].Cells[1].Value;
                // A row with a phone but no code stops the check. Its code cell becomes current
                // and the row is selected, so the user lands on the missing value.
                if (phone != "" && id == "")
                {
                    dataGridView1.CurrentCell = dataGridView1.Rows[i].Cells[1];
                    dataGridView1.Rows[i].Selected = true;
                    // Row numbers in the message are 1-based: the row at index 4 is reported as
                    // row 5.
                    MessageBox.Show(this.strWrite + "\r\nЗапись закончилась неудачно\r\nОтсутствует комментарий в строке " + (i + 1).ToString());
                    return false;
                }
            }
            // In text mode nothing is checked, so the result is always true.
            return true;
        }

        //Чтение
        public bool Read(Device dev)
        {
            // comment is reset for every slot inside the loop, so a text from one slot never
            // carries over to the next.
            byte[] buff; bool flRes = true; string comment = "";
            
            // The grid and the mode are reset before reading. If an exception ends the read
            // part-way, the rows read so far stay and the method returns false.
            Clear();
            try
            {
                //Проверка объема памяти прибора
                byte[] buffCheckSize = dev.GetParameter(Device.ParameterGroup.Memory, 0, 0, 33);
                // Memory parameter 33 gives the device's memory size. When it is null or empty,
                // code mode is chosen.
                buff = buffCheckSize;
                if (buff != null && buff.Length > 0)
                {
                    // The first four bytes are read as a UInt32 in BitConverter's byte order.
                    // 262144 (256 × 1024) or more selects text comments; 131072, for example,
                    // selects codes.
                    if (BitConverter.ToUInt32(buff, 0) >= 256 * 1024) // если EEPROM >= 256кБ, то индивидуальный комментарий
                        this.SetTextComment(true);
                    else
                        this.SetTextComment(false);
                }
                else
                    this.SetTextComment(false);

                //Режим доступа
                if ((buff = dev.GetParameter(Device.ParameterGroup.UserExt, 0, 0, 4)) != null)
                {
                    // Combined parameter 4 holds access in byte 0 and autosave in byte 1. Autosave
                    // is set first: setting access to 1 afterwards disables the autosave box and
                    // forces it back to 0.
                    comboBoxSaving.SelectedIndex = buff[1];
                    comboBoxAccess.SelectedIndex = buff[0];
                }
                else
                {
                    // Reached only when parameter 4 returns null; older devices give the two
                    // values as parameters 12 and 13.
                    if ((buff = dev.GetParameter(Device.ParameterGroup.UserExt, 0, 0, 12)) != null)
                        comboBoxAccess.SelectedIndex = buff[0];
                    if ((buff = dev.GetParameter(Device.ParameterGroup.UserExt, 0, 0, 13)) != null)
                        comboBoxSaving.SelectedIndex = buff[0];
                }

                //Компонент - телефоны для уведомления пользователей и удаленного управления
                for (int i = 1; i <= 5; i++)
                {
                    // Admin phone i (1 to 5) is parameter 0 at index pair (0, i).
                    if ((buff = dev.GetParameter(Device.ParameterGroup.UserExt, 0, (byte)i, 0)) != null)
                    {
                        // A "+" is put back in front, because Write stores these numbers without
                        // it. The bytes are decoded as code page 1251.
                        string str = "+" + Encoding.GetEncoding(1251).GetString(buff);
                        // The text is cut at its first NUL. If the buffer has no NUL, Substring
                        // gets -1 and throws, and the outer catch ends the read with false.
                        this.groupBoxAdmin.Controls["textBoxAdmin" + i.ToString()].Text = str.Substring(0, str.IndexOf('\0'));
                    }
                }

                //Интегральная оценка памяти
                if ((buff = dev.GetParameter(Device.ParameterGroup.UserExt, 0, 0, 2)) != null)
                {
                    // Parameter 2 holds the capacity in bytes 0–1 and the number of used slots in
                    // bytes 2–3, both as UInt16.
                    totalUsers = BitConverter.ToUInt16(buff, 0);
                    int used = BitConverter.ToUInt16(buff, 2);
                    labelUserCapacity.Text = "Используется " + used.ToString() + " из " + totalUsers.ToString() + " номеров";
                    // Value drops to 0 before Maximum changes, then takes the used count. A used
                    // count above the new Maximum would throw and end the read.
                    progressBar1.Value = 0;
                    progressBar1.Maximum = totalUsers;
                    progressBar1.Value = used;
                }

                //Компонент - телефоны пользователей
                for (int i = 0; i < totalUsers; i++)
                {
                    // Slot i is addressed as the pair (i % 256, i / 256); for example, slot 300
                    // becomes (44, 1).
                    String phone = null;
                    UInt32 id = 0; int tip = 0;
                    comment = "";
                    //Номер телефона + идентификатор (для новых приборов)
                    if ((buff = dev.GetParameter(Device.ParameterGroup.UserExt, (byte)(i % 256), (byte)(i / 256), 1)) != null)
                    {
                        // Parameter 1 layout: bytes 0–1 are the code, byte 2 is the type, and the
                        // rest is the phone text in code page 1251, ended by a NUL.
                        phone = System.Text.Encoding.GetEncoding(1251).GetString(buff, 3, buff.Length - 3);
                        id = BitConverter.ToUInt16(buff, 0);
                        tip = buff[2];
                    }
                    else
                    {
                        //Номер телефона (для старых приборов)
                        if ((buff = dev.GetParameter(Device.ParameterGroup.UserExt, (byte)(i % 256), (byte)(i / 256), 11)) != null)
                        {
                            // Older devices keep only the phone in parameter 11. The code or
                            // comment and the type come from parameters 10 and 14, which are read
                            // only when a phone was found.
                            phone = System.Text.Encoding.GetEncoding(1251).GetString(buff);
                        }

                        //Если уже что-то нашли, то 
                        if (phone != null && phone != "")
                        {
                            //Комментарий. Если индивидуальный режим записи
                            if ((buff = dev.GetParameter(Device.ParameterGroup.UserExt, (byte)(i % 256), (byte)(i / 256), 10)) != null)
                            {
                                // Parameter 10 is decoded as NUL-terminated text in text mode, and
                                // as a two-byte code otherwise.
                                if (useTextComment)
                                {
                                    comment = System.Text.Encoding.GetEncoding(1251).GetString(buff);
                                    if (comment.IndexOf('\0') >= 0) comment = comment.Substring(0, comment.IndexOf('\0'));
                                }
                                else
                                    id = BitConverter.ToUInt16(buff, 0);
                            }

                            //Тип 
                            if ((buff = dev.GetParameter(Device.ParameterGroup.UserExt, (byte)(i % 256), (byte)(i / 256), 14)) != null)
                            {
                                // Type byte from parameter 14.
                                tip = buff[0];
                            }
                        }
                    }
                    //Добавляем номер, если считали
                    if (phone != null)
                    {
                        // Empty phones mark unused slots and are skipped. The grid therefore holds
                        // only used slots, packed together without their slot numbers. A phone
                        // without a NUL throws, which ends the read.
                        phone = phone.Substring(0, phone.IndexOf('\0'));
                        // In code mode the code is shown with four digits; 12 becomes "0012".
                        if (phone != "") this.dataGridView1.Rows.Add(new object[]{ 
                            phone,
                            useTextComment ? comment : id.ToString("0000")});
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors from any device call or decoding step end up here.
                MessageBox.Show(this.strRead + "\r\nЧтение закончилось неудачно\r\n" + ex.Message);
                flRes = false;
            }
            return flRes;
        }

        //Запись
        public bool Write(Device dev)
        {
            // lstWrite is rebuilt for each parameter written, so no bytes carry over between them.
            byte[] buff; List<byte> lstWrite;
            bool flRes = true;

            // Commits the cell being edited, so CheckComments and the slot loop see its value.
            dataGridView1.EndEdit();
            // Stops before any device call when a row in code mode has a phone but no code.
            if (!CheckComments()) return false;

            //Комментарии ok
            try
            {
                // The capacity is read again from the device. If that read returns null, the
                // current totalUsers (2500 from Clear, or a value from a file) decides how many
                // slots are written.
                if ((buff = dev.GetParameter(Device.ParameterGroup.UserExt, 0, 0, 2)) != null)
                {
                    totalUsers = BitConverter.ToUInt16(buff, 0);
                    // Value is reset before Maximum changes, so an old Value can never be larger
                    // than the new Maximum.
                    progressBar1.Value = 0;
                    progressBar1.Maximum = totalUsers;
                }

                //Параметры доступа
                lstWrite = new List<byte> { 
                    (byte)comboBoxAccess.SelectedIndex,
                    (byte)comboBoxSaving.SelectedIndex,
                };
                // The combined parameter 4 takes [access, autosave]. When the device rejects it,
                // the two bytes go separately to parameters 12 and 13.
                if (!dev.SetParameter(Device.ParameterGroup.UserExt, 0, 0, 4, lstWrite.ToArray()))
                {
                    dev.SetParameter(Device.ParameterGroup.UserExt, 0, 0, 12, new byte[] { lstWrite[0] });
                    dev.SetParameter(Device.ParameterGroup.UserExt, 0, 0, 13, new byte[] { lstWrite[1] });
                }

                //Компонент - телефоны для уведомления пользователей и удаленного управления
                for (int i = 1; i <= 5; i++)
                {
                    // Each admin number is trimmed, its "+" removed, encoded as code page 1251 and
                    // ended by a NUL. An empty box writes a single zero byte. Read reverses this
                    // by adding the "+" back.
                    lstWrite = new List<byte>();
                    lstWrite.AddRange(Encoding.GetEncoding(1251).GetBytes(this.groupBoxAdmin.Controls["textBoxAdmin" + i.ToString()].Text.Trim().Replace("+","")));
                    lstWrite.Add(0x00);
                    dev.SetParameter(Device.ParameterGroup.UserExt, 0, (byte)i, 0, lstWrite.ToArray());
                    
                    //Сброс параметра для версии протокола 3
                    if (dev.ProtocolVersion == Device.ProtocolType.IpRam3)
                        dev.SetParameter(Device.ParameterGroup.UserExt, 0, (byte)i, 3, new byte[] { 0x00 });
                }
                //Завершающая команда для версии протокола 3
                if (dev.ProtocolVersion == Device.ProtocolType.IpRam3) 
                    dev.SetParameter(Device.ParameterGroup.UserExt, 0, 0, 0x0F, 1, new byte[] { 0x00 }, 7000);
                
                //Компонент - телефоны пользователей
                for (int i = 0; i < totalUsers; i++)
                {
                    // Default values for slots past the last grid row: an empty phone and the code
                    // "0".
                    String phone = "";
                    string comment = "0", str = "";
                    // Rows.Count includes the empty placeholder row, whose null cells also produce
                    // the default values.
                    if (i < this.dataGridView1.Rows.Count)
                    {
                        phone = (String)this.dataGridView1.Rows[i].Cells[0].Value;
                        phone = phone == null ? "" : phone;
                        str = (string)this.dataGridView1.Rows[i].Cells[1].Value;
                        // An empty code or comment becomes "0". In text mode that "0" is what the
                        // fallback writes as the comment text.
                        comment = str == null || str == "" ? "0" : str;
                    }
                    lstWrite = new List<byte>();
                    // Combined record: 2 bytes of code in BitConverter order (0 in text mode), a
                    // type byte 0, the phone without "+" in code page 1251, and a NUL. For
                    // example, code "0012" parses to 12. A code that does not parse as a UInt16
                    // throws, and Write stops with false part-way through the slots.
                    lstWrite.AddRange(BitConverter.GetBytes(useTextComment ? (ushort)0 : UInt16.Parse(comment)));
                    lstWrite.Add(0x00); //Тип
                    lstWrite.AddRange(Encoding.GetEncoding(1251).GetBytes(phone.Trim().Replace("+", "")));
                    lstWrite.Add(0x00); //Конец строки

                    //Идентификатор + номер телефона для новых приборов. Если успешно прошло, то продолжаем дальше
                    //(и пустые ячейки после списка, чтобы удалённые номера стёрлись)
                    if (!dev.SetParameter(Device.ParameterGroup.UserExt, (byte)(i % 256), (byte)(i / 256), 1, lstWrite.ToArray()))
                    {
                        // Reached when the device rejects parameter 1. The same values are then
                        // spread over parameters 10, 14 and 11.
                        if (this.useTextComment)
                        {
                            //Комментарий для старых приборов с EEPROM больше 256кБ
                            List<byte> lstCmt = new List<byte>();
                            // The comment text is encoded as code page 1251 and ended by a NUL.
                            lstCmt.AddRange(Encoding.GetEncoding(1251).GetBytes(comment.Trim()));
                            lstCmt.Add(0x00); //Конец строки
                            // Parameter 10 carries the comment text.
                            dev.SetParameter(Device.ParameterGroup.UserExt, (byte)(i % 256), (byte)(i / 256), 10, lstCmt.ToArray());
                        }
                        else
                        {
                            //Код квартиры для старых приборов с EEPROM меньше 256кБ
                            dev.SetParameter(Device.ParameterGroup.UserExt, (byte)(i % 256), (byte)(i / 256), 10, new byte[] { lstWrite[0], lstWrite[1] });
                        }

                        //Тип
                        dev.SetParameter(Device.ParameterGroup.UserExt, (byte)(i % 256), (byte)(i / 256), 14, new byte[] { lstWrite[2] });

                        //Телефон для старых приборов
                        lstWrite.RemoveRange(0, 3);
                        // Removing the first three bytes (code and type) leaves only the phone and
                        // its NUL, which go to parameter 11.
                        dev.SetParameter(Device.ParameterGroup.UserExt, (byte)(i % 256), (byte)(i / 256), 11, lstWrite.ToArray());
                    }
                    
                }
            }
            catch (Exception ex)
            {
                // Any exception from the device or from parsing stops the remaining slots and
                // makes Write return false.
                MessageBox.Show(this.strWrite + "\r\nЗапись закончилась неудачно\r\n" + ex.Message);
                flRes = false;
            }
            return flRes;
        }
       
        //Запись в файл
        public void GetXml(XmlTextWriter writer)
        {
            // Commits the open cell edit so the file gets the value on screen.
            this.dataGridView1.EndEdit();
            //Открывающий тэг раздела
            writer.WriteStartElement("section");
            // The outer section holds three child sections: Options, Admins and Users.
            writer.WriteAttributeString("name",null, this.strXml);
            //Настройки
            writer.WriteStartElement("section");
            writer.WriteAttributeString("name", null, "Options");
            // Both combo boxes are saved as their selected index, not as their text.
            xml.WriteParam(writer, "param", "saveNew", this.comboBoxSaving.SelectedIndex.ToString());
            xml.WriteParam(writer, "param", "access", this.comboBoxAccess.SelectedIndex.ToString());
            writer.WriteEndElement();
            //Телефоны
            writer.WriteStartElement("section");
            writer.WriteAttributeString("name", null, "Admins");
            //Компонент - телефоны для уведомления пользователей и удаленного управления
            for (int i = 1; i <= 5; i++)
                xml.WriteParam(writer, "param", "phone-" + i.ToString(), this.groupBoxAdmin.Controls["textBoxAdmin" + i.ToString()].Text);
            // Closes the Admins section.
            writer.WriteEndElement();

            //Пользователи
            writer.WriteStartElement("section");
            writer.WriteAttributeString("name", null, "Users");
            // "total" is the slot count. "eeprom" marks text mode with "262144", the same 256 KB
            // threshold Read uses; SetXml turns text mode on only for that exact string.
            xml.WriteParam(writer, "param", "total", totalUsers.ToString());
            xml.WriteParam(writer, "param", "eeprom", useTextComment ? "262144" : "0");
            // Rows.Count includes the placeholder row. Its null cells become "" and the row is
            // left out by the test below.
            for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
            {
                string phone = (String)this.dataGridView1.Rows[i].Cells[0].Value;
                phone = phone == null ? "" : phone;
                string comment = (string)this.dataGridView1.Rows[i].Cells[1].Value;
                comment = comment == null ? "" : comment;
                // Rows lacking a phone, or an id in code mode, are left out. Their N numbers are
                // skipped, so the user-N numbering can have gaps.
                if (phone != "" && (comment != "" || this.useTextComment))
                {
                    writer.WriteStartElement("section");
                    // N is the 1-based grid row index.
                    writer.WriteAttributeString("name", null, "user-" + (i + 1).ToString());
                    xml.WriteParam(writer, "param", "phone", phone);
                    xml.WriteParam(writer, "param", "id", comment);
                    writer.WriteEndElement();
                }
            }
            // The first call closes Users; the second closes the outer section.
            writer.WriteEndElement();
            writer.WriteEndElement();
        }
       
        //Чтение из файла
        public void SetXml(XmlNode sectionNode)
        {
            // Only the child section whose name attribute equals strXml is used. Nothing clears
            // the grid here, so users from the file are added to the rows already present.
            sectionNode = sectionNode.SelectSingleNode("section[@name=\"" + this.strXml + "\"]");
            
            //Настройки
            XmlNode node = xml.GetNode(sectionNode, "Options");
            // A value that is not an integer makes int.Parse throw here. Nothing in this method
            // catches it, so the exception reaches the caller.
            this.comboBoxSaving.SelectedIndex = int.Parse(xml.ReadParam(node, "saveNew"));
            this.comboBoxAccess.SelectedIndex = int.Parse(xml.ReadParam(node, "access"));

            //Телефоны администраторов
            XmlNode adminNode = xml.GetNode(sectionNode, "Admins");
            for (int i = 1; i <= 5; i++)
                this.groupBoxAdmin.Controls["textBoxAdmin" + i.ToString()].Text = xml.ReadParam(adminNode, "phone-" + i.ToString());
            
            //Пользователи
            XmlNode userNode = xml.GetNode(sectionNode, "Users");
            // The file's slot count replaces the device's, and sets how many user-N entries are
            // looked up.
            this.totalUsers = int.Parse(xml.ReadParam(userNode, "total"));
            this.progressBar1.Value = 0;
            this.progressBar1.Maximum = this.totalUsers;
            // If "eeprom" cannot be read, code mode is chosen.
            try
            {
                this.useTextComment = xml.ReadParam(userNode, "eeprom") == "262144";
            }
            catch
            {
                this.useTextComment = false;
            }
            // Each user-1 … user-total entry is looked up on its own. Missing numbers, such as
            // gaps left by GetXml, are skipped, and so is any entry whose read throws.
            for (int i = 0; i < this.totalUsers; i++)
            {
                XmlNode child = xml.GetNode(userNode, "user-" + (i + 1).ToString());
                try
                {   
                    string phone = xml.ReadParam(child, "phone");
                    if (phone != "")
                    {
                        string comment = "";
                        try
                        {
                            comment = xml.ReadParam(child, "id");
                            // In code mode a numeric id is padded: "7" becomes "0007". If
                            // int.Parse throws, the inner catch keeps the id exactly as it was
                            // read.
                            if (this.useTextComment == false && comment != "") comment = int.Parse(comment).ToString("0000");
                        }
                        catch { }
                        // Counts each loaded user on the progress bar.
                        this.progressBar1.Value += 1;
                        this.dataGridView1.Rows.Add(new object[]{phone, comment});
                    }
                }
                catch { }
            }
            // Label and bar are recomputed from the rows now in the grid.
            this.UpdateCapacityString();
            // Rows are sorted by column 1, highest first, and the header glyph is set to show that
            // order.
            this.dataGridView1.Sort(this.dataGridView1.Columns[1], ListSortDirection.Descending);
            this.dataGridView1.Columns[1].HeaderCell.SortGlyphDirection = SortOrder.Descending;
        }
        /// <summary>
        /// Returns null: this control has no outputs to report.
        /// </summary>
        public List<ClassOutputs> GetOutputs()
        {
            return null;
        }
        /// <summary>
        /// Does nothing.
        /// </summary>
        public void SetOutputs(ClassOutputs[] outputs) { }
        /// <summary>
        /// Exports the list as "phone;id" lines that buttonUserAddList_Click can read back.
        /// </summary>
        private void buttonUserReadAll_Click(object sender, EventArgs e)
        {
            dataGridView1.EndEdit();

            // With no rows there is nothing to export, so the method stops before opening the
            // dialog.
            if (dataGridView1.Rows.Count == 0)
            {
                MessageBox.Show("Невозможно экспортировать номера.\r\nНомера пользователей не считаны или список пуст.");
                return;
            }
            SaveFileDialog fd = new SaveFileDialog();
            fd.Filter = "CSV (*.csv)|*.csv|Текст (*.txt)|*.txt|Все файлы (*.*)|*.*";
            if (fd.ShowDialog() == DialogResult.OK)
            {
                // An existing file at the chosen path is deleted before writing.
                if (File.Exists(fd.FileName)) File.Delete(fd.FileName);

                List<string> strFile = new List<string>();
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    // Both cells are trimmed, and null counts as empty. Only rows with a phone are
                    // written, which leaves out the placeholder row. For example:
                    // 79001234567;0012.
                    string phone = (String)this.dataGridView1.Rows[i].Cells[0].Value == null ? "" : ((String)this.dataGridView1.Rows[i].Cells[0].Value).Trim();
                    string id = (String)this.dataGridView1.Rows[i].Cells[1].Value == null ? "" : ((String)this.dataGridView1.Rows[i].Cells[1].Value).Trim(); 
                    if (phone != "") { strFile.Add(phone + ";" + id); }
                }
                // The file is written as UTF-8.
                File.WriteAllLines(fd.FileName, strFile.ToArray(), Encoding.UTF8);
            }
        }
        //Перерасчет емкости памяти
        private void UpdateCapacityString()
        {
            // Rows.Count includes the trailing new-row placeholder. One is taken off when the last
            // row has both cells null or "", so 3 filled rows plus the placeholder show as 3.
            int usedCount = dataGridView1.Rows.Count;
            //Проверяем на наличие пустых строчек в конце таблицы
            if (usedCount > 0)
            {
                if ((dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[0].Value == null || dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[0].Value == "") &&
                    (dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[1].Value == null || dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[1].Value == "")) 
                    usedCount--;
            }
            //Импортированный список может быть больше памяти прибора: это видно по надписи
            progressBar1.Value = Math.Min(usedCount, progressBar1.Maximum);
            // The label shows the real count even when it is larger than the capacity.
            labelUserCapacity.Text = "Используется " + usedCount.ToString() + " из " + this.totalUsers.ToString() + " номеров";
        }
        private void buttonUserDeleteAll_Click(object sender, EventArgs e)
        {
            // The rows are cleared only after the user confirms with OK.
            if (MessageBox.Show("Весь список номеров будет очищен.\r\nВы уверены?", "Внимание", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                dataGridView1.Rows.Clear();
                dataGridView1.Refresh();
                UpdateCapacityString();
            }
        }
        //Функция определения кодировки файла
        public static Encoding DetectEncoding(string fileName)
        {
            // StreamReader detects a byte order mark only once it reads. The file is therefore
            // read to the end before CurrentEncoding is returned, and without a mark the result
            // stays Encoding.Default.
            using (StreamReader reader = new StreamReader(fileName, Encoding.Default))
            {
                if (reader.Peek() >= 0)
                    reader.ReadToEnd();
                return reader.CurrentEncoding;
            }
        }
        //Добавление файла
        private void buttonUserAddList_Click(object sender, EventArgs e)
        {
            // Imports "phone;id" lines. A file phone already in the grid replaces the existing
            // row.
            OpenFileDialog fd = new OpenFileDialog();
            fd.Filter = "CSV (*.csv)|*.csv|Текст (*.txt)|*.txt|Все файлы (*.*)|*.*";
            if (fd.ShowDialog() == DialogResult.OK)
            {
                // Every line of the file is read at once, using the encoding DetectEncoding
                // reports.
                string[] fileStr = File.ReadAllLines(fd.FileName, DetectEncoding(fd.FileName));
                if (fileStr.Length > 0)
                {
                    // The first line counts as a header unless its first field is a plain number.
                    bool flHeader = true; 
                    string[] splitStr = fileStr[0].Split(';');
                    // The pattern matches optional leading "+" signs followed only by digits:
                    // "+79001234567" matches, "Phone" does not.
                    Regex digitRx = new Regex("^\\+{0,}[0-9]+$", RegexOptions.Compiled);
                    if (digitRx.IsMatch(splitStr[0])) flHeader = false;
                    // A header line is skipped by starting at index 1.
                    for (int i = flHeader ? 1 : 0; i < fileStr.Length; i++)
                    {
                        string[] str = fileStr[i].Split(';');
                        // The phone is trimmed, and its leading "+" signs are removed before the
                        // check. Lines that still are not all digits are skipped without notice.
                        string phone = str[0].Trim();
                        string phone1 = phone.TrimStart(new char[] { '+' });
                        if (digitRx.IsMatch(phone1))
                        {
                            // A line with no second field gets an empty id.
                            string id="";
                            if (str.Length >= 2)
                            {
                                id =  str[1].Trim();
                                // The id is cut to the column's input limit: four characters, or
                                // 24 for text comments. In code mode, ids that are not numeric
                                // become empty, and numeric ones are padded, for example "12"
                                // becomes "0012".
                                if (id.Length > (this.useTextComment ? 24 : 4)) id = id.Remove(this.useTextComment ? 24 : 4);
                                if (this.useTextComment == false && !System.Text.RegularExpressions.Regex.IsMatch(id, "^[0-9]+$")) id = "";
                                if (this.useTextComment == false && id != "")
                                {
                                    // After the cut, at most four digits remain, so Int32.Parse
                                    // cannot overflow here.
                                    Int32 idint = Int32.Parse(id);
                                    id = idint.ToString("0000");
                                }
                            }
                            //Проверяем наличие номера и удаляем его, если найден (для исключения дублирования)
                            for (int j = 0; j < dataGridView1.Rows.Count; j++)
                            {
                                // Rows holding the same phone are removed, so the file's entry
                                // replaces them instead of adding a duplicate.
                                if (this.dataGridView1.Rows[j].Cells[0].Value != null &&
                                    this.dataGridView1.Rows[j].Cells[0].Value.ToString() == phone1)
                                    this.dataGridView1.Rows.RemoveAt(j);
                            }
                            //Добавляем
                            this.dataGridView1.Rows.Add(new object[] { phone1, id });
                        }
                    }
                }
                // After import the label is recounted and rows are sorted by column 1, highest
                // first.
                UpdateCapacityString();
                this.dataGridView1.Sort(this.dataGridView1.Columns[1], ListSortDirection.Descending);
                this.dataGridView1.Columns[1].HeaderCell.SortGlyphDirection = SortOrder.Descending;
            }
        }
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            //Для записи по индивидуальному комментарию, выставляем максимальный размер в 24 байта
            e.Control.KeyPress -= new KeyPressEventHandler(Column1_KeyPress);
            // The grid reuses its editing TextBox from cell to cell. That is why the digit filter
            // is unsubscribed just before this, so repeated edits do not stack copies of it.
            TextBox tb = e.Control as TextBox;    
            if (tb != null) 
            {
                // In text mode the comment column allows 24 characters. Every other cell (phones,
                // and codes in code mode) gets the digits-only filter.
                if (this.useTextComment && this.dataGridView1.CurrentCell.ColumnIndex == 1)
                {
                    tb.MaxLength = 24;
                }
                //Остальным случаям, добавляем событие
                else
                    tb.KeyPress += new KeyPressEventHandler(Column1_KeyPress);
            }
        }
        //Обработчик для проверки ввода
        private void Column1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control keys such as Backspace and digit characters are let through; any other key
            // is swallowed by setting Handled.
            if (!char.IsControl(e.KeyChar
                )
                && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        private int CheckPhoneExists(string phone)
        {
            return -1;
        }
        //Событие окончание ввода значения в ячейке
        //Mono сохраняет введённое значение в ячейке (и новую строку) только после этого события,
        //поэтому проверка выполняется после его завершения
        private void dataGridView1_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // The event args are captured, and CheckCell runs later from the message queue, once
            // the value has been stored.
            this.BeginInvoke((MethodInvoker)delegate() { CheckCell(e); });
        }
        //Проверяем, что добавлена запись в первой колонке и записная кника заполнена правильно
        private void CheckCell(DataGridViewCellEventArgs e)
        {
            // Cells with no value are left as they are.
            if (dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null) return;

            //Проверка номера телефона (сразу избавимся от +)
            string strValue = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Trim().TrimStart(new char[] { '+' });
            // In code mode, a value that does not parse as a long becomes empty in either column.
            // The "+" is stripped in both modes: "+7900" becomes "7900", and "12a" in code mode
            // becomes "".
            long number;
            if (!this.useTextComment && !long.TryParse(strValue, out number))
            {
                strValue = "";
            }
            // The cleaned value replaces what was typed.
            dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = strValue;
            //Для колонки с телефоном
            if (e.ColumnIndex == 0)
            {
                //Проверка на дубликат номер телефона
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    // The edited row is skipped, so it is not compared with itself.
                    if (i == e.RowIndex) continue;
                    string str = (String)dataGridView1.Rows[i].Cells[0].Value;
                    // Duplicates are found by exact string match against non-empty phones in every
                    // other row.
                    if (str != null && str != "" && (String)dataGridView1.Rows[e.RowIndex].Cells[0].Value == str)
                    {
                        // The row that already held the number moves up by one when the removed
                        // row comes before it.
                        int pos_sel = i > e.RowIndex ? i - 1 : i;
                        // The removal is posted again so it runs after the current event. The last
                        // row is cleared rather than removed, and the selection moves to the row
                        // that already held the number. For example, a duplicate typed in row 5 of
                        // a number in row 7 removes row 5 and selects the row now at index 6.
                        this.BeginInvoke((MethodInvoker)(
                                    delegate()
                                    {
                                        if (e.RowIndex == dataGridView1.Rows.Count - 1)
                                        {
                                            dataGridView1.Rows[e.RowIndex].Cells[0].Value = null;
                                            dataGridView1.Rows[e.RowIndex].Cells[1].Value = null;
                                        }
                                        else dataGridView1.Rows.RemoveAt(e.RowIndex);
                                        dataGridView1.ClearSelection();
                                        // The selection moves to the row that already held the
                                        // number.
                                        dataGridView1.Rows[pos_sel].Selected = true;
                                        dataGridView1.CurrentCell = dataGridView1.Rows[pos_sel].Cells[0];
                                    }
                          )
                        );
                    }
                }
            }
            //Для колонки квартиры
            else if (e.ColumnIndex == 1)
            {
                // Limits on codes apply only in code mode; text comments are not counted.
                if (!this.useTextComment)
                {
                    if (dataGridView1.Rows[e.RowIndex].Cells[1].Value != null && (String)dataGridView1.Rows[e.RowIndex].Cells[1].Value != "")
                    {
                        //Проверка на количество номеров для комментария больше 10
                        int countComment = 1;
                        // The code is stored with four digits, so "7" becomes "0007" and the
                        // comparisons below match.
                        int code = Int32.Parse((string)dataGridView1.Rows[e.RowIndex].Cells[1].Value);
                        dataGridView1.Rows[e.RowIndex].Cells[1].Value = code.ToString("0000");
                        // Counts the rows with a phone that share this code, this row included.
                        // When 10 rows already hold "0012", an 11th one gets the message and its
                        // code is cleared.
                        for (int i = 0; i < dataGridView1.Rows.Count; i++)
                        {
                            // Rows without a phone are not counted.
                            if (i == e.RowIndex || dataGridView1.Rows[i].Cells[0].Value == null || dataGridView1.Rows[i].Cells[0].Value == "") continue;
                            if ((String)dataGridView1.Rows[e.RowIndex].Cells[1].Value == (String)dataGridView1.Rows[i].Cells[1].Value)
                            {
                                if (++countComment > 10)
                                {
                                    MessageBox.Show("Превышено количество номеров (10) на один комментарий\r\n\"" + dataGridView1.Rows[e.RowIndex].Cells[1].Value + "\"");
                                    dataGridView1.Rows[e.RowIndex].Cells[1].Value = "";
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // Repaints the grid so the cleaned, padded or cleared values show.
            dataGridView1.Refresh();
        }

        //Событие изменения количества строк
        private void dataGridView1_UserChangedRow(object sender, DataGridViewRowEventArgs e)
        {
            // Count includes the placeholder row. With a capacity of 2500, 2500 filled rows plus
            // the placeholder make 2501, so adding is turned off; once the count is back within
            // the capacity, adding is turned on again.
            if (dataGridView1.Rows != null && dataGridView1.Rows.Count > totalUsers)
                dataGridView1.AllowUserToAddRows = false;
            else
                if (!dataGridView1.AllowUserToAddRows) dataGridView1.AllowUserToAddRows = true;
            // Recomputes the capacity display after each user add or delete.
            this.UpdateCapacityString();
        }

        //Событие окончание ввода для того, чтобы вернуть панель
        //(как и проверка ячейки, выполняется после сохранения введённого значения)
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Runs after the grid has stored the value, like CheckCell.
            this.BeginInvoke((MethodInvoker)delegate() { RemoveEmptyRow(sender, e); });
        }
        /// <summary>
        /// A row whose cells are both empty after an edit (for example after ESC) is removed.
        /// </summary>
        private void RemoveEmptyRow(object sender, DataGridViewCellEventArgs e)
        {
            //Нажатие клавиши ESC или ввод пустого значения при этом курсор остается в таблице
            if ((((DataGridView)sender).Rows[e.RowIndex].Cells[0].Value == null ||
                ((DataGridView)sender).Rows[e.RowIndex].Cells[0].Value == "") &&
                (((DataGridView)sender).Rows[e.RowIndex].Cells[1].Value == null ||
                ((DataGridView)sender).Rows[e.RowIndex].Cells[1].Value == ""))
            {
                // The removal is posted once more, so it runs after the edit has fully finished.
                this.BeginInvoke((MethodInvoker)(
                            delegate()
                            {
                                // The last row, and the only row, are kept, because the last row
                                // may be the grid's new-row placeholder.
                                if (e.RowIndex != ((DataGridView)sender).Rows.Count - 1 && ((DataGridView)sender).Rows.Count > 1)
                                {
                                    ((DataGridView)sender).Rows.RemoveAt(e.RowIndex);
                                }
                                ((DataGridView)sender).ClearSelection();
                            }
                      )
                );
            }
        }
        //Обработка нажатий на таблице
        private void dataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            //Меню
            if (e.Button == MouseButtons.Right && e.RowIndex != -1)
                if (dataGridView1.SelectedRows.Count > 0)
                    contextMenuStrip1.Show(new Point(Control.MousePosition.X, Control.MousePosition.Y));
        }
        /// <summary>
        /// Deletes the selected rows after the user confirms.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Выделенные строки (" + dataGridView1.SelectedRows.Count.ToString() + ") будут удалены.\r\nВы уверены?", "Внимание", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                foreach (DataGridViewRow row in dataGridView1.SelectedRows)
                {
                    // The last row is cleared rather than removed, because it may be the new-row
                    // placeholder.
                    if (row == dataGridView1.Rows[dataGridView1.Rows.Count - 1])
                    {
                        row.Cells[0].Value = null;
                        row.Cells[1].Value = null;
                    }
                    else
                        dataGridView1.Rows.Remove(row);
                }
                // Clears the selection and recomputes the capacity after the deletions.
                dataGridView1.ClearSelection();
                UpdateCapacityString();
            }
        }
        /// <summary>
        /// When focus leaves the grid, for example for a Write button, the pending edit is
        /// committed and ended, and the current cell and selection are cleared.
        /// </summary>
        private void dataGridView1_Leave(object sender, EventArgs e)
        {
            dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
            dataGridView1.EndEdit();
            dataGridView1.CurrentCell = null;
            dataGridView1.ClearSelection();
        }

        //Событие изменения пункта доступа
        private void comboBoxAccess_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Автосохранение только если выбран режим открытия всем
            if (this.comboBoxAccess.SelectedIndex == 0)
                this.comboBoxSaving.Enabled = true;
            else
            {
                // When access is limited to the device list, autosave is forced to its first item
                // ("disabled") and locked.
                this.comboBoxSaving.Enabled = false;
                this.comboBoxSaving.SelectedIndex = 0;
            }

        }
        /// <summary>
        /// Shows the 1-based row number in each row header: index 0 shows "1".
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            int rowIndex = e.RowIndex;
            DataGridViewRow row = this.dataGridView1.Rows[rowIndex];
            long currentIndex = rowIndex; currentIndex++;
            long currentlyIndex = -1;
            // The header's current text is parsed back to a number, so it can be compared with the
            // number the row should show.
            if (row.HeaderCell.Value != null) currentlyIndex = Convert.ToInt64(row.HeaderCell.Value);
            // The header is written only when the number differs, so repeated formatting does not
            // rewrite it. After a deletion, the shifted rows get their new numbers.
            if (currentIndex != currentlyIndex)
            {
                row.HeaderCell.Value = currentIndex.ToString();
                row.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
        }
    }
}
