/*
 * Reads a gate event log from the device into a grid, saves the grid as a CSV file, and erases the
 * log on the device. The read button starts a worker thread that locks the main form and calls
 * ReadLog. ReadLog opens the device, fetches the record count and the clock's time-zone offset,
 * then requests each record by index, decodes it into a row and finally sorts the rows by time.
 * The clear button asks for confirmation twice and then calls Delete. Save writes the grid's
 * headers and formatted cells as semicolon-separated text in code page 1251. Most of the other
 * module members return fixed values or do nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using IproDevice;
using System.Xml;
using System.IO;

namespace Multiconfig
{
    public partial class UserControlGateLogger : UserControl, InterfaceModule
    {
        /// <summary>
        /// Device given to the constructor; the button handlers pass it to Delete and ReadLog.
        /// </summary>
        private Device dev;

        public string strWrite
        {  
            get
            {
                return "";
            }
        }

        public string strRead
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Used by SetXml to build the section selector.
        /// </summary>
        private string strXml
        {
            get 
            {
                return "";
            }
        }

        //*****************************************************
        public UserControlGateLogger(Device dev)
        {
            InitializeComponent();
            
            // Fills the host container so the grid's anchors stretch with it.
            this.Dock = DockStyle.Fill;
            this.dev = dev;
        }

        private void dataGridView1_SortCompare(object sender, DataGridViewSortCompareEventArgs e) 
        {
            if (e.Column.Index == 0)
            {
            }
        }

        public void Clear()
        {
        }

        public void Defaults()
        {
        }

        public void SetBoardRevision(string rev)
        {
        }

        //***************************************
        public bool Delete(Device dev)
        {
            // The result turns false if the device rejects the command, an exception is thrown, or
            // closing fails.
            bool ret = true;

            Clear();

            try
            {
                dev.Open();

                List<byte> outBuf = new List<byte>();

                // Sends item 5 of the log group with an empty payload; the boolean reply decides
                // success.
                if (!dev.SetParameter(Device.ParameterGroup.gl_log, 0, 0, 5, 1, outBuf.ToArray(), 15000))
                {
                    ret = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Удаление закончилось неудачно\r\n" + ex.Message);
                ret = false;
            }
            finally
            {
                // Close has its own try so that a failure here cannot escape the finally block; it
                // only makes the result false.
                try
                {
                    dev.Close();
                }
                catch
                {
                    ret = false;
                }
            }
            return ret;
        }

        public bool ReadLog(Device dev)
        {
            // Offset in seconds added to the UTC record times; it stays 0 if the clock cannot be
            // read.
            int offsetSec = 0;
            byte[] inBuf;
            List<byte> outBuf;

            // These codes are the values of the 3-bit type field in bits 12–14 of each record's
            // gate word.
            const int LOG_TYPE_BUTTON = 0;
            const int LOG_TYPE_ADMIN = 1;
            const int LOG_TYPE_TEMP_USER = 2;
            const int LOG_TYPE_LOCAL_USER = 3;
            const int LOG_TYPE_CLOUD_USER = 4;
            const int LOG_TYPE_IR = 5;
            const int LOG_TYPE_CLOUD_IR = 6;

            bool ret = true;
            // If the count request returns null, recCnt stays 0, the loop is skipped and the grid
            // shows only the new headers.
            int recCnt = 0;

            Clear();

            try
            {
                dev.Open();

                // The columns are rebuilt on every read, so the five columns here replace the
                // designer's four; the format applies because column 0 receives DateTime values.
                dataGridView1.Columns.Clear();
                dataGridView1.Columns.Add("ColumnTime", "Дата, время");
                dataGridView1.Columns[0].DefaultCellStyle.Format = "dd.MM.yyyy HH:mm:ss";
                dataGridView1.Columns.Add("ColumnGate", "Выход");
                dataGridView1.Columns.Add("ColumnSource", "Источник");
                dataGridView1.Columns.Add("ColumnSourceID", "Номер в списке");
                dataGridView1.Columns.Add("ColumnSourceValue", "Значение источника");

                if ((inBuf = dev.GetParameter(Device.ParameterGroup.gl_log, 0, 0, 3)) != null)
                {
                    recCnt = BitConverter.ToInt32(inBuf, 0);
                }

                if ((inBuf = dev.GetParameter(Device.ParameterGroup.Clock, 0, 0, 14)) != null)
                {
                    // The first clock byte is a signed count of 15-minute steps: 12 gives 10800 s
                    // (+3 h), and 0xFC (−4) gives −3600 s.
                    offsetSec = 15 * 60 * (sbyte)inBuf[0];
                }
                
                for (int i = 0; i < recCnt; i++)
                {
                    // Integer percent; with i = 5 and recCnt = 8 this is 62. recCnt is at least 1
                    // inside the loop, so the division is safe.
                    Globals.form.UpdateStatus("Загрузка журнала " + (i * 100 / recCnt).ToString() + "%", i * 100 / recCnt);

                    outBuf = new List<byte>();
                    // The request payload is the record index as four bytes in the machine's byte
                    // order.
                    outBuf.AddRange(BitConverter.GetBytes(i));
                    if ((inBuf = dev.GetParameter(Device.ParameterGroup.gl_log, 0, 0, 4, outBuf.ToArray())) != null)
                    {
                        // Reply layout: bytes 0–3 record number, 4–7 Unix seconds, 8–9 gate word,
                        // 10 onward source data.
                        int recNum = BitConverter.ToInt32(inBuf, 0);
                        
                        // Adds the Unix time to the epoch and then the offset, e.g. 1600000000 s
                        // plus 10800 s gives local device time.
                        DateTime utc = new DateTime(1970, 1, 1, 0, 0, 0);
                        utc = utc.AddSeconds(BitConverter.ToUInt32(inBuf, 4));
                        DateTime date_tmp = utc.AddSeconds(offsetSec);

                        UInt16 gate = BitConverter.ToUInt16(inBuf, 8);
                        // Example: gate 0xA003 gives state 1, type 2 and number 3, which are shown
                        // as output "2", temporary user and position "4".
                        int gateState = (gate >> 15) & 0x1;
                        int gateType = (gate >> 12) & 0x7;
                        int gateNum = gate & 0xFFF;

                        string log_type = "";
                        string user_id = "";

                        if (inBuf.Length > 10)
                        {
                            // Bytes from offset 10 are decoded as Windows-1251 text and cut at the
                            // first NUL.
                            user_id = Encoding.GetEncoding(1251).GetString(inBuf, 10, inBuf.Length - 10);
                            if (user_id.IndexOf('\0') >= 0)
                            {
                                user_id = user_id.Substring(0, user_id.IndexOf('\0'));
                            }
                        }

                        switch (gateType)
                        {
                            case LOG_TYPE_BUTTON: log_type = "Кнопка"; break;
                            case LOG_TYPE_ADMIN: log_type = "Администратор"; break;
                            case LOG_TYPE_TEMP_USER: log_type = "Временный пользователь"; break;
                            case LOG_TYPE_LOCAL_USER: log_type = "Локальный пользователь"; break;
                            case LOG_TYPE_CLOUD_USER: log_type = "Облачный пользователь"; break;
                            // For remote-control sources the text is replaced by hyphen-separated
                            // hex bytes of the same data, such as "1A-2B-3C".
                            case LOG_TYPE_IR: log_type = "Локальный пульт";
                                if (inBuf.Length > 10)
                                {
                                    user_id = BitConverter.ToString(inBuf, 10);
                                }
                                break;
                            case LOG_TYPE_CLOUD_IR: log_type = "Облачный пульт"; 
                                if (inBuf.Length > 10)
                                {
                                    user_id = BitConverter.ToString(inBuf, 10);
                                }
                                break;
                        }

                        // Rows with type 7 or a date not later than 1 Jan 2020 are not shown.
                        // State and number are shown one-based.
                        if (gateType < 7 && date_tmp > new DateTime(2020, 1, 1))
                            dataGridView1.Rows.Add(new object[] { date_tmp,
                                    (gateState + 1).ToString(),
                                    log_type,
                                    (gateNum + 1).ToString(),
                                    user_id
                                    });
                    }
                }

                Globals.form.UpdateStatus("");
                // Column 0 holds DateTime values, so the ascending sort is chronological.
                dataGridView1.Sort(dataGridView1.Columns[0], System.ComponentModel.ListSortDirection.Ascending);

            }
            catch (Exception ex)
            {
                // ReadLog runs on a worker thread, so the message box is marshalled to the window
                // thread; Invoke waits until it is closed.
                Invoke((MethodInvoker)delegate { MessageBox.Show("Чтение закончилось неудачно\r\n" + ex.Message); });
                ret = false;
            }
            finally
            {
                try
                {
                    dev.Close();
                }
                catch
                {
                    ret = false;
                }
            }
            return ret;
        }

        //***************************************
        public bool Read(Device dev)
        {
            return true;
        }
        //***************************************
        public bool Write(Device dev)
        {
            return true;
        }
        //***************************************
        public bool Save(string filename)
        {
            // The whole text is built in memory before the file is opened, so the file is created
            // or truncated only after the content is ready. Exceptions reach the caller.
            MemoryStream ms = new MemoryStream();
            StreamWriter sw = new StreamWriter(ms, Encoding.GetEncoding(1251));

            for (int y = 0; y < dataGridView1.Columns.Count; y++)
                sw.Write(dataGridView1.Columns[y].HeaderText + ";");
            sw.Write("\r\n");

            for (int x = 0; x < dataGridView1.Rows.Count; x++)
            {
                for (int y = 0; y < dataGridView1.Columns.Count; y++)
                    sw.Write(dataGridView1.Rows[x].Cells[y].FormattedValue.ToString() + ";");
                sw.Write("\r\n");
            }

            FileStream file = new FileStream(filename, FileMode.Create, FileAccess.Write);

            // Without this flush the writer's buffered characters would not yet be in the memory
            // stream when it is copied to the file.
            sw.Flush();

            ms.WriteTo(file);
            ms.Flush();
            file.Flush();

            sw.Close();
            ms.Close();
            file.Close();
  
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
            
        private void buttonClear_Click(object sender, EventArgs e)
        {
            // Nested ifs: both confirmations must be answered Yes before Delete runs, and the
            // success box appears only when Delete returns true.
            if(MessageBox.Show(this, "Очистить журнал?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
            if(MessageBox.Show(this, "Все записи будут удалены безвозвратно!!!\r\nВсе равно очистить?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
            if(Delete(dev))
                MessageBox.Show(this, "Журнал очищен успешно");
        }
        //**********************************************
        private void LoggerReadTask()
        {
            // Runs on the thread started by buttonRead_Click; when LockControl returns false,
            // nothing is read. UnlockControl is called only after the lock was taken.
            if (Globals.form.LockControl())
            {
                if (ReadLog(dev))
                {
                    Globals.form.UpdateStatus("Журнал считан успешно");
                    // The message box is shown on the window thread: under Mono a box of this
                    // thread lays out its text while the window paints, which corrupts the heap.
                    Invoke((MethodInvoker)delegate { MessageBox.Show(this, "Журнал считан успешно"); });
                }
                Globals.form.UnlockControl();
            }

        }
        //**********************************************
        private void buttonSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "*.csv|*.csv";

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // A file that cannot be written (held open, no rights) is reported, not thrown.
                try
                {
                    if(Save(sfd.FileName))
                        MessageBox.Show(this, "Журнал сохранен успешно");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, "Сохранение закончилось неудачно\r\n" + ex.Message);
                }
            }
            
        }

        private void buttonRead_Click(object sender, EventArgs e)
        {
            // Each click starts a new thread; overlapping reads are limited only by LockControl in
            // LoggerReadTask.
            System.Threading.Thread t1 = new System.Threading.Thread(this.LoggerReadTask);
            t1.Start();
        }

        /// <summary>
        /// Writes the one-based row number into each row header as cells are formatted, so the
        /// numbers follow the rows after sorting.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            int row = e.RowIndex;
            DataGridViewRow dataGridViewRow = dataGridView1.Rows[row];
            long rowNumber = row;
            // Нумерация начинается с 1
            ++rowNumber;
            long shownNumber = -1L;
            // The header holds the string written below; parsing it back lets an unchanged number
            // be skipped on repaint, e.g. row 0 already showing "1" returns at once.
            if (dataGridViewRow.HeaderCell.Value != null)
                shownNumber = Convert.ToInt64(dataGridViewRow.HeaderCell.Value);
            if (rowNumber == shownNumber)
                return;
            dataGridViewRow.HeaderCell.Value = rowNumber.ToString();
            dataGridViewRow.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

        }
    }
}
