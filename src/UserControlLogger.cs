/*
 * Shows a device's event log in a grid and lets the user read it, clear it on the device, or save
 * it as a semicolon-separated file. The Read button starts a worker thread that takes the main
 * form's lock. ReadLog then opens the device, asks for the record count and a time-zone byte,
 * fetches each record by index, turns its bytes into text and adds one grid row per record with a
 * non-zero id. The grid is the only place records are kept: Save writes out whatever rows it
 * holds, and the sort handler orders the id column numerically. Several interface members here do
 * nothing or return fixed values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using IproDevice;
using System.Threading;
using System.Data;

namespace Multiconfig
{
    /// <summary>
    /// Grid-based log view; the Device given to the constructor is the one the three buttons act
    /// on.
    /// </summary>
    public class UserControlLogger : UserControl, InterfaceModule
    {
        /// <summary>
        /// Device used by the button handlers; Delete and ReadLog take their own parameter of the
        /// same name, which hides this field inside them.
        /// </summary>
        Device dev;

        public UserControlLogger(Device dev)
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;

            // Subscribed after InitializeComponent because dataGridView1 is only created there.
            dataGridView1.SortCompare += dataGridView1_SortCompare;

            this.dev = dev;
        }

        /// <summary>
        /// Ids are added as strings, so a plain text sort would put "10" before "9"; parsing both
        /// cells as int gives 9 before 10. Other columns keep the default comparison because
        /// Handled stays false for them.
        /// </summary>
        private void dataGridView1_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            if (e.Column.Index == 0)
            {
                e.SortResult = int.Parse(e.CellValue1.ToString()).CompareTo(int.Parse(e.CellValue2.ToString()));
                e.Handled = true;
            }
        }

        public string strWrite { get { return ""; } }
        public string strRead { get { return ""; } }
        string strXml { get { return "";} }
        public void Clear()
        {
        }

        public void Defaults()
        {
        }

        /// <summary>
        /// Clears the log on the device through one SetParameter call with an empty payload. It
        /// returns false if the call reports failure, throws, or the device fails to close.
        /// </summary>
        public bool Delete(Device dev)
        {
            bool log = true;
            Clear();
            try
            {
                dev.Open(); //открытие интерфейса обмена с устройством
                List<byte> data = new List<byte>(); ;

                // A false return from SetParameter is a failure without an exception, so no
                // message box is shown for it; only the return value tells the caller.
                if (!dev.SetParameter(Device.ParameterGroup.SD, 0, 0, 2, 1, data.ToArray(), 15000))
                {
                    log = false;
                }
            }
            catch (Exception ex)
            {
                // Shown directly because Delete runs on the window thread from the Clear button
                // handler.
                MessageBox.Show("Удаление закончилось неудачно\r\n" + ex.Message);
                log = false;
            }
            finally
            {
                // Closing runs whether or not the exchange succeeded; an error while closing also
                // turns the result into false.
                try { dev.Close(); } //закрытие интерфейса обмена с устройством
                catch { log = false; }
            }
            return log;
        }

        /// <summary>
        /// Rebuilds the grid from the device. Any exception in any record (for example, a record
        /// shorter than 31 bytes, the highest offset read) ends the whole read with false; rows
        /// added before it stay in the grid.
        /// </summary>
        public bool ReadLog(Device dev)
        {
            int timeZoneSeconds = 0;
            byte[] val;
            List<byte> data;
            bool log = true;
            int max = 0;
            Clear();
            try
            {
                dev.Open(); //открытие интерфейса обмена с устройством
               
                // Throws away the designer's columns and their headers; from the first read on,
                // the grid has the twelve columns below, and values are placed by position in
                // Rows.Add.
                dataGridView1.Columns.Clear();
                dataGridView1.Columns.Add("ColumnId", "Номер события");
                dataGridView1.Columns.Add("ColumnTime", "Дата, время");
                dataGridView1.Columns.Add("ColumnCid", "Код ContactID");
                dataGridView1.Columns.Add("ColumnType", "Тип события");
                dataGridView1.Columns.Add("ColumnSource", "Источник");
                dataGridView1.Columns.Add("ColumnChannel", "Канал");
                dataGridView1.Columns.Add("ColumnEvent", "Событие");
                dataGridView1.Columns.Add("ColumnEvent", "Параметры");
                dataGridView1.Columns.Add("ColumnSms", "СМС");
                dataGridView1.Columns.Add("ColumnCall", "Вызов");
                dataGridView1.Columns.Add("ColumnServer", "Сервер");
                dataGridView1.Columns.Add("ColumnSequrity", "ЧОП");

                // If the count cannot be read, max stays 0, the loop does nothing and the method
                // still returns true with an empty grid.
                if ((val = dev.GetParameter(Device.ParameterGroup.SD, 0, 0, 0)) != null)
                {
                    max = BitConverter.ToInt32(val, 0);
                }
                
                if ((val = dev.GetParameter(Device.ParameterGroup.NM, 0, 0, 14)) != null)
                {
                    // The first byte is signed and counts 15-minute steps: 12 gives 10800 seconds
                    // (+3 h), and 0xF8 (−8) gives −7200 seconds. With no answer, the shift stays
                    // 0.
                    timeZoneSeconds = 15 * 60 * (sbyte)val[0];
                }
                
                // Records are asked for by index 0 to max−1, so the last status update shows 99%,
                // not 100% (max 1000, i 999 gives 99).
                for (int i = 0; i < max; i++)
                {
                    // The percent is counted from the number of records; with 1000 records,
                    // record 500 shows 50%.
                    Globals.form.UpdateStatus("Загрузка журнала " + (i * 100 / max).ToString() + "%", i * 100 / max);
                    data = new List<byte>();
                    // The index goes out as four bytes in the machine's byte order, the same order
                    // BitConverter uses to decode the reply.
                    data.AddRange(BitConverter.GetBytes(i));
                    // A null reply skips this index silently, with no row and no change to the
                    // result.
                    if ((val = dev.GetParameter(Device.ParameterGroup.SD, 0, 0, 1, data.ToArray())) != null)
                    {
                        // Record layout used below: id at 4, seconds at 8, CID at 12, type byte
                        // 14, source byte 15, channel byte 16, event code 17, a 32-bit value at
                        // 18, flag bytes 26 to 30.
                        UInt32 event_id = BitConverter.ToUInt32(val, 4);

                        DateTime startTime = new DateTime(1970, 1, 1, 0, 0, 0);
                        // Offset 8 holds unsigned seconds counted from the Unix epoch.
                        startTime = startTime.AddSeconds(BitConverter.ToUInt32(val, 8));

                        DateTime time = startTime.AddSeconds(timeZoneSeconds);

                        UInt16 cid = BitConverter.ToUInt16(val, 12);
                        string ev = "";
                        string type = "";
                        string src = "";
                        string ch = "";
                        // Read as unsigned for the code comparisons below; the balance branch
                        // re-reads the same four bytes as signed.
                        UInt32 unk = BitConverter.ToUInt32(val, 18);
                        UInt32 param = BitConverter.ToUInt32(val, 22);

                        string param_h = "";
                        // Byte 14 picks the event family; each branch fills only the strings that
                        // family uses and leaves the rest empty. Any code without a label is shown
                        // as its raw number.
                        switch (val[14])
                        {
                            case 0:
                                type = "Информация";
                                ev = val[17] == 0 ? "Запись основного номера" :
                                    val[17] == 1 ? "Смена SIM карты" :
                                    val[17] == 2 ? "Баланс" :
                                    val[17] == 3 ? "Запрос статуса" :
                                    val[17] == 4 ? "SMS против блокировки" :
                                    val[17] == 5 ? "Включение питания" :
                                    val[17] == 6 ? "Регистрация GSM" :
                                    val[17] == 9 ? "Переподключение к серверу" :
                                    val[17] == 10 ? "Аварийная перезагрузка" : val[17].ToString();
                                if (val[17] == 1)
                                    ch = val[15] == 0 ? "Основная" :
                                    val[15] == 1 ? "Резервная" : val[15].ToString();
                                else if(val[17] == 2)
                                {
                                    // Signed hundredths: 12345 becomes "123.45" and −250 becomes
                                    // "-2.50", with the current culture's decimal separator.
                                    param_h = (BitConverter.ToInt32(val, 18) / 100.0).ToString("0.00");
                                }
                                else if (val[17] == 4)
                                {
                                    src = unk == 0 ? "Основная" : "Резервная";
                                }
                                else if (val[17] == 6)
                                {
                                    src = val[15] == 0 ? "Основная SIM" :
                                    val[15] == 1 ? "Резервная SIM" : val[15].ToString();
                                // Codes 0–5 get a label; any other value leaves the parameter cell
                                // empty.
                                param_h = unk == 0 ? "Нет регистрации" : 
                                        unk == 1 ? "Домашняя сеть" : 
                                        unk == 2 ? "Поиск сети" :
                                        unk == 3 ? "Отклонена" :
                                        unk == 4 ? "Неизвестно" :
                                        unk == 5 ? "Роуминг" : "";
                            }
                            else if (val[17] == 9)
                            {
                                    // Only byte 18, the first byte of the 32-bit value, is checked
                                    // here; values other than 1 or 2 give an empty source.
                                    src = val[18] == 1 ? "GSM": val[18] == 2 ? "WiFi" : "";
                                }
                                else if (val[17] == 10)
                                {
                                    src = val[15] == 0 ? "GSM" : "WiFi";
                                    // Byte 16 is only read when byte 15 is 0; for any other value
                                    // the channel stays empty.
                                    ch = val[15] == 0 ? 
                                        (val[16] == 0 ? "Основная" : "Резервная") : "";
                                }
                                break;
                            case 1:
                                type = "Проводные зоны";
                                ev = val[17] == 0 ? "Восстановление" :
                                    val[17] == 1 ? "Тревога" :
                                    val[17] == 2 ? "Тревога (повтор)" :
                                    val[17] == 3 ? "Разрыв" :
                                    val[17] == 4 ? "Разрыв (повтор)" :
                                    val[17] == 5 ? "Замыкание" :
                                    val[17] == 6 ? "Замыкание (повтор)" : val[17].ToString();
                                // Zones are stored from 0 and shown from 1: byte 15 = 0 gives
                                // "Зона 1".
                                src = "Зона " + (val[15] + 1).ToString();
                                break;
                            case 2:
                                type = "Беспроводные зоны";
                                ev = val[17] == 0 ? "Восстановление" :
                                    val[17] == 1 ? "Тревога" :
                                    val[17] == 2 ? "Тревога (повтор)" :
                                    val[17] == 3 ? "Тампер" :
                                    val[17] == 4 ? "Тампер (повтор)" :
                                    val[17] == 5 ? "Разряд" :
                                    val[17] == 6 ? "Разряд (повтор)" :
                                    val[17] == 7 ? "Пропал" :
                                    val[17] == 8 ? "Обнаружен" : val[17].ToString();
                                src = "Зона " + (val[15] + 1).ToString();
                                // Sensor numbers are also shifted by one: byte 16 = 2 gives
                                // "Датчик 3".
                                ch = "Датчик " + (val[16] + 1).ToString();
                                break;
                            case 3:
                                type = "Пульт";
                                ev = val[17] == 0 ? "Вскрытие" :
                                    val[17] == 1 ? "Вскрытие (повтор)" :
                                    val[17] == 2 ? "Разряд" :
                                    val[17] == 3 ? "Разряд (повтор)" : val[17].ToString();
                                ch = "№ " + (val[16] + 1).ToString();
                                break;
                            case 4:
                                type = "Тампер";
                                ev = val[17] == 0 ? "Вскрытие" :
                                    val[17] == 1 ? "Восстановление" : val[17].ToString();
                                break;
                            case 5:
                                type = "Питание";
                                ev = val[17] == 0 ? "Отключено" :
                                    val[17] == 1 ? "Подключено" :
                                    val[17] == 2 ? "Разряжен" : val[17].ToString();
                                break;
                            case 6:
                                type = "Постановка/снятие";
                                ev = val[17] == 0 ? "Снятие" :
                                    val[17] == 1 ? "Постановка" :
                                    val[17] == 2 ? "Ночной" : val[17].ToString();
                                src = val[15] == 0 ? "Брелок" :
                                    val[15] == 1 ? "Ключ TM" :
                                    val[15] == 2 ? "SMS" :
                                    val[15] == 3 ? "Внешний сигнал" :
                                    val[15] == 4 ? "Включение питания" :
                                    val[15] == 5 ? "С сервера" :
                                    val[15] == 6 ? "СМС дополнительный пользователь" : val[15].ToString();
                                // A channel number is shown only for sources 0, 1, 2 and 6; the
                                // other arming sources leave the channel empty.
                                if (val[15] < 3 || val[15] == 6)
                                    ch = "№ " + (val[16] + 1).ToString();
                                break;
                            case 7:
                                type = "Проводной термодатчик";
                                ev = val[17] == 0 ? "Выход за пределы" :
                                    val[17] == 1 ? "Возврат в пределы" :
                                    val[17] == 2 ? "Неисправность" :
                                    val[17] == 3 ? "Восстановление" :
                                    val[17] == 4 ? "Разряд" : val[17].ToString();
                                src = "Датчик " + (val[15] + 1).ToString();
                                if(val[17] == 0 || val[17] == 1)
                                param_h = BitConverter.ToSingle(val, 16).ToString("0.0");
                                break;
                            case 8:
                                type = "Беспроводной термодатчик";
                                ev = val[17] == 0 ? "Выход за пределы" :
                                    val[17] == 1 ? "Возврат в пределы" :
                                    val[17] == 2 ? "Неисправность" :
                                    val[17] == 3 ? "Восстановление" :
                                    val[17] == 4 ? "Разряд" : val[17].ToString();
                                src = "Датчик " + (val[15] + 1).ToString();
                                if (val[17] == 0 || val[17] == 1)
                                    param_h = BitConverter.ToSingle(val, 16).ToString("0.0");
                                break;
                            case 13:
                                type = "Климат";
                                ev = val[17] == 0 ? "Выход за пределы" :
                                    val[17] == 1 ? "Возврат в пределы" :
                                    val[17] == 2 ? "Неисправность" :
                                    val[17] == 3 ? "Восстановление" :
                                    val[17] == 4 ? "Разряд" :
                                    val[17] == 5 ? "Значение" :
                                    val[17] == 8 ? "Установка" :
                                    val[17] == 9 ? "Уровень пламени" :
                                    val[17] == 10 ? "Состояние насоса" :
                                    val[17] == 11 ? "Котел подключен к шине" :
                                    val[17] == 12 ? "Котел отключен от шины" :
                                    val[17] == 13 ? "Котел перезагружен" :
                                    val[17] == 14 ? "Котел требует обслуживания" :
                                    val[17] == 15 ? "Низкое давление в системе отопления" :
                                    val[17] == 16 ? "Котел - ошибка пламени" :
                                    val[17] == 17 ? "Котел - ошибка тяги" :
                                    val[17] == 18 ? "Котел - перегрев" :
                                    val[17] == 19 ? "Котел - ошибка с кодом" : val[17].ToString();
                                if (val[17] == 5 || val[17] == 8)
                                    param_h = BitConverter.ToSingle(val, 16).ToString("0.0");
                                else if (val[17] == 9)
                                    param_h = val[16].ToString("") + "%";
                                else if (val[17] == 10)
                                    param_h = unk != 0 ? "Включен" : "Выключен";
                                else if (val[17] == 19)
                                    param_h = "E" + unk.ToString("00");
                                    break;
                            case 17:
                                type = "Датчик давления";
                                ev = val[17] == 0 ? "Выход за пределы" :
                                    val[17] == 1 ? "Возврат в пределы" :
                                    val[17] == 2 ? "Неисправность" :
                                    val[17] == 3 ? "Восстановление" : val[17].ToString();
                                src = "Датчик " + (val[15] + 1).ToString();
                                if (val[17] == 0 || val[17] == 1)
                                    param_h = BitConverter.ToSingle(val, 16).ToString("0.0");
                                break;
                            case 18:
                                type = "Координатор РИЭЛТА";
                                ev = val[17] == 0 ? "Пропала связь" :
                                    val[17] == 1 ? "Связь восстановлена" : 
                                    val[17] == 2 ? "Корпус вскрыт" : 
                                    val[17] == 3 ? "Корпус закрыт" : val[17].ToString();
                                break;
                            default:
                                type = val[14].ToString();
                                ev = val[17].ToString();
                                src = val[15].ToString();
                                ch = val[16].ToString();
                                break;
                        }

                        // Bytes 26 and 27 are bit masks; bytes 28 to 30 are compared against
                        // exactly 1, so any other value counts as unset.
                        byte msg1 = val[26];
                        byte msg2 = val[27];

                        byte sms_usr = val[28];
                        byte sms_global = val[29];
                        byte call_global = val[30];

                        string msg1_s = null;
                        string msg2_s = null;
                        // Only bits 0–4 are checked, and each set bit adds its number plus a
                        // space: a mask of 0x05 gives "1 3 ". With no bits set, the string stays
                        // null and the cell stays empty.
                        for (int c = 0; c < 5; c++)
                        {
                            if ((msg1 & (1 << c)) != 0) msg1_s += (c + 1).ToString() + " ";
                            if ((msg2 & (1 << c)) != 0) msg2_s += (c + 1).ToString() + " ";
                        }

                        
                        // Records with id 0 are decoded but never added to the grid.
                        if (event_id != 0)
                        {
                            // The twelve values fill the twelve columns in order. The last cell
                            // joins two flags: both set gives "1 2", and only the first gives "1
                            // ".
                            dataGridView1.Rows.Add(
                                event_id.ToString(),
                                (time < new DateTime(2020, 1, 1)) ? "" : time.ToShortDateString() + " " + time.ToLongTimeString(),
                                cid.ToString("X3"),
                                type,
                                src,
                                ch,
                                ev,
                                param_h,
                                msg1_s,
                                msg2_s,
                                (sms_usr == 1) ? "1" : "",
                                ((sms_global == 1) ? "1 " : "") + ((call_global == 1) ? "2" : "")
                                );
                        }


                    }
                }
                // Sorting by column 0 goes through dataGridView1_SortCompare, so the ids end up in
                // numeric order.
                dataGridView1.Sort(dataGridView1.Columns[0], System.ComponentModel.ListSortDirection.Ascending);
            }
            catch (Exception ex)
            {
                // ReadLog normally runs on the worker thread started by the Read button, so the
                // error box is sent to the window's thread.
                Invoke((MethodInvoker)delegate { MessageBox.Show("Чтение закончилось неудачно\r\n" + ex.Message); });
                log = false;
            }
            finally
            {
                // As in Delete, closing runs whether or not the read succeeded, and a close error
                // makes the result false.
                try { dev.Close(); } //закрытие интерфейса обмена с устройством
                catch { log = false; }
            }
            return log;
        }

        /// <summary>
        /// Returns true without any device exchange; log records are read through ReadLog.
        /// </summary>
        public bool Read(Device dev)
        {
            return true;
        }

        public bool Write(Device dev)
        {
            return true;
        }
        
        /// <summary>
        /// Writes every cell's displayed text followed by ";" and ends each row with CRLF, so each
        /// line ends with a trailing separator. The text is encoded in code page 1251. Exceptions
        /// are not caught here; they reach the caller. A successful run always returns true.
        /// </summary>
        public bool Save(string filename)
        {
            MemoryStream ms;
            StreamWriter sw;
            FileStream fs;

            {
                ms = new MemoryStream();
                // All rows are formatted into memory first, so the target file is only created,
                // and an existing one truncated by FileMode.Create, after every cell has been
                // formatted.
                sw = new StreamWriter(ms, System.Text.Encoding.GetEncoding(1251));
            }
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                for (int j = 0; j < dataGridView1.Columns.Count; j++)
                {
                    sw.Write(dataGridView1.Rows[i].Cells[j].FormattedValue.ToString() + ";");
                }
                sw.Write("\r\n");
            }

            fs = new FileStream(filename, FileMode.Create, FileAccess.Write);
            // Flushing the writer first moves its buffered characters into the memory stream;
            // without it, WriteTo would copy an incomplete buffer and the file would lose its
            // tail.
            sw.Flush();
            ms.WriteTo(fs);
            ms.Flush();
            fs.Flush();
            sw.Close();
            ms.Close();
            fs.Close();
            return true;
        }

        public void GetXml(XmlTextWriter writer)
        {
        }

        public void SetXml(XmlNode sectionNode)
        {
            // Looks for a child "section" element whose name attribute equals strXml, here the
            // empty string.
            sectionNode = sectionNode.SelectSingleNode("section[@name=\"" + strXml + "\"]");
        }
        
        public void SetBoardRevision(string rev)
        {
        }

        /// <summary>
        /// Returns null rather than an empty list; callers get no outputs from this module.
        /// </summary>
        public List<ClassOutputs> GetOutputs()
        {
            return null;
        }

        public void SetOutputs(ClassOutputs[] outputs)
        {
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            // Two confirmations must both be answered Yes before Delete runs; a success message
            // appears only when Delete returns true.
            if (MessageBox.Show(this, "Очистить журнал?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                if (MessageBox.Show(this, "Все записи будут удалены безвозвратно!!!\r\nВсе равно очистить?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    if (Delete(dev)) MessageBox.Show(this, "Журнал очищен успешно");
        }

        /// <summary>
        /// Body of the worker thread started by the Read button.
        /// </summary>
        void LoggerReadTask()
        {
            // The read runs only when the main form grants its lock; otherwise the click does
            // nothing.
            if (Globals.form.LockControl())
            {
                if (ReadLog(dev))
                {
                    Globals.form.UpdateStatus("Журнал считан успешно");
                    // The message box is shown on the window thread: under Mono a box of this
                    // thread lays out its text while the window paints, which corrupts the heap.
                    Invoke((MethodInvoker)delegate { MessageBox.Show(this, "Журнал считан успешно"); });
                }
                // The lock is released whether the read succeeded or not, since ReadLog reports
                // failure through its return value rather than by throwing.
                Globals.form.UnlockControl();
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // The filter offers only .csv, matching the semicolon-separated text that Save writes.
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "*.csv|*.csv";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // A file that cannot be written (held open, no rights) is reported, not thrown.
                try
                {
                    if (Save(saveFileDialog1.FileName)) MessageBox.Show(this, "Журнал сохранен успешно");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, "Сохранение закончилось неудачно\r\n" + ex.Message);
                }
            }
        }

        private void buttonRead_Click(object sender, EventArgs e)
        {
            // A new thread per click keeps the window responsive during the record-by-record read.
            Thread thread = new Thread(LoggerReadTask);
            thread.Start();
        }

        /// <summary>
        /// Disposes the designer's component container, if one was created, before the base
        /// control's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonClear = new System.Windows.Forms.Button();
            this.dataGridView1 = new Multiconfig.SafeDataGridView();
            this.ColumnId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnAct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSms = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCall = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnServer = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnSequrity = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.buttonRead = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonClear
            // 
            this.buttonClear.Location = new System.Drawing.Point(341, 3);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(114, 23);
            this.buttonClear.TabIndex = 0;
            this.buttonClear.Text = "Удалить журнал";
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnId,
            this.ColumnTime,
            this.Cid,
            this.ColumnType,
            this.ColumnDev,
            this.ColumnCh,
            this.ColumnAct,
            this.ColumnSms,
            this.ColumnCall,
            this.ColumnServer,
            this.ColumnSequrity});
            this.dataGridView1.Location = new System.Drawing.Point(3, 32);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(704, 253);
            this.dataGridView1.TabIndex = 1;
            // 
            // ColumnId
            // 
            this.ColumnId.HeaderText = "ID";
            this.ColumnId.Name = "ColumnId";
            this.ColumnId.ReadOnly = true;
            // 
            // ColumnTime
            // 
            this.ColumnTime.HeaderText = "Время";
            this.ColumnTime.Name = "ColumnTime";
            this.ColumnTime.ReadOnly = true;
            // 
            // Cid
            // 
            this.Cid.HeaderText = "CID";
            this.Cid.Name = "Cid";
            this.Cid.ReadOnly = true;
            // 
            // ColumnType
            // 
            this.ColumnType.HeaderText = "Тип";
            this.ColumnType.Name = "ColumnType";
            this.ColumnType.ReadOnly = true;
            // 
            // ColumnDev
            // 
            this.ColumnDev.HeaderText = "Устройство";
            this.ColumnDev.Name = "ColumnDev";
            this.ColumnDev.ReadOnly = true;
            // 
            // ColumnCh
            // 
            this.ColumnCh.HeaderText = "Канал";
            this.ColumnCh.Name = "ColumnCh";
            this.ColumnCh.ReadOnly = true;
            // 
            // ColumnAct
            // 
            this.ColumnAct.HeaderText = "Действие";
            this.ColumnAct.Name = "ColumnAct";
            this.ColumnAct.ReadOnly = true;
            // 
            // ColumnSms
            // 
            this.ColumnSms.HeaderText = "SMS";
            this.ColumnSms.Name = "ColumnSms";
            this.ColumnSms.ReadOnly = true;
            this.ColumnSms.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ColumnCall
            // 
            this.ColumnCall.HeaderText = "Дозвон";
            this.ColumnCall.Name = "ColumnCall";
            this.ColumnCall.ReadOnly = true;
            // 
            // ColumnServer
            // 
            this.ColumnServer.HeaderText = "Сервер";
            this.ColumnServer.Name = "ColumnServer";
            this.ColumnServer.ReadOnly = true;
            // 
            // ColumnSequrity
            // 
            this.ColumnSequrity.HeaderText = "ЧОП";
            this.ColumnSequrity.Name = "ColumnSequrity";
            this.ColumnSequrity.ReadOnly = true;
            // 
            // buttonRead
            // 
            this.buttonRead.Location = new System.Drawing.Point(3, 3);
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.Size = new System.Drawing.Size(114, 23);
            this.buttonRead.TabIndex = 0;
            this.buttonRead.Text = "Считать журнал";
            this.buttonRead.UseVisualStyleBackColor = true;
            this.buttonRead.Click += new System.EventHandler(this.buttonRead_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(165, 3);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(114, 23);
            this.buttonSave.TabIndex = 0;
            this.buttonSave.Text = "Сохранить журнал";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // UserControlLogger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonRead);
            this.Controls.Add(this.buttonClear);
            this.Name = "UserControlLogger";
            this.Size = new System.Drawing.Size(710, 292);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Button buttonClear;
        /// <summary>
        /// Holds the log rows; its designer columns are replaced on each ReadLog.
        /// </summary>
        private SafeDataGridView dataGridView1;
        private DataGridViewTextBoxColumn ColumnId;
        private DataGridViewTextBoxColumn ColumnTime;
        private DataGridViewTextBoxColumn Cid;
        private DataGridViewTextBoxColumn ColumnType;
        private DataGridViewTextBoxColumn ColumnDev;
        private DataGridViewTextBoxColumn ColumnCh;
        private DataGridViewTextBoxColumn ColumnAct;
        private DataGridViewTextBoxColumn ColumnSms;
        private DataGridViewTextBoxColumn ColumnCall;
        private DataGridViewCheckBoxColumn ColumnServer;
        private DataGridViewCheckBoxColumn ColumnSequrity;
        private Button buttonRead;
        private Button buttonSave;
        /// <summary>
        /// Remains null unless the designer adds components, which is why Dispose checks it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
