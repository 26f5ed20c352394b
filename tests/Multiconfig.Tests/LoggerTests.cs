/*
 * Fills the simulated board's event log with hand-built binary records, then drives the log page's
 * read, save and delete buttons for two logger modules. Event and GateEvent lay out the records;
 * SetTimeZone stores the board zone that shifts the displayed times. ReadLog clicks read and waits
 * for the worker thread to finish, and SavedLines saves through the module's Save and reads the
 * file back in code page 1251. Each test reads the log, checks rows and saved lines, checks that
 * an unwritable path is reported, then deletes the log and reads it again to confirm that it is
 * empty.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IproDevice;
using Xunit;

namespace Multiconfig.Tests
{
    /// <summary>Считать журнал, Сохранить, Удалить on Logger and GateLogger.</summary>
    public class LoggerTests
    {
        /// <summary>
        /// Record times are seconds counted from this date. When is treated as UTC, so with the
        /// board zone at +3 h it is displayed as When plus three hours.
        /// </summary>
        static readonly DateTime Epoch = new DateTime(1970, 1, 1);
        static readonly DateTime When = new DateTime(2024, 5, 1, 10, 0, 0);

        static byte[] Event(uint id, DateTime utc, byte type, byte source, byte evt)
        {
            // Record layout used here, in a 31-byte record: a uint id at offset 4, a uint of
            // seconds since Epoch at 8, a ushort at 12, then the type at 14, the source at 15 and
            // the event at 17. All other bytes stay zero.
            var record = new byte[31];
            BitConverter.GetBytes(id).CopyTo(record, 4);
            BitConverter.GetBytes((uint)(utc - Epoch).TotalSeconds).CopyTo(record, 8);
            // The test expects this value to be shown in the grid as "130", its hex digits.
            BitConverter.GetBytes((ushort)0x130).CopyTo(record, 12);
            record[14] = type;
            record[15] = source;
            record[17] = evt;
            return record;
        }

        static byte[] GateEvent(int number, DateTime utc, ushort gate, string user)
        {
            // The gate record has no padding: a 4-byte int number, 4-byte seconds, a 2-byte gate
            // value, then the user name in code page 1251 with a NUL terminator. An empty name is
            // therefore a single zero byte.
            return BitConverter.GetBytes(number).Concat(BitConverter.GetBytes((uint)(utc - Epoch).TotalSeconds))
                .Concat(BitConverter.GetBytes(gate)).Concat(System.Text.Encoding.GetEncoding(1251).GetBytes(user + "\0")).ToArray();
        }

        /// <summary>Sets the board's time zone (+3 h) as the climate pages would.</summary>
        static void SetTimeZone(string port)
        {
            var dev = new Device(port);
            dev.Open();
            // The zone is written as one byte at time parameter 14. The comment above ties the
            // value 12 to +3 h.
            dev.SetParameter(Device.ParameterGroup.Time, 0, 0, 14, new byte[] { 12 });
            dev.Close();
        }

        static DataGridView ReadLog(FormMain form, UserControl logger)
        {
            // Both logger modules sit on the "Журнал" page, and that page is selected before
            // reading.
            form.tabControl.SelectedTab = form.tabControl.TabPages["Журнал"];
            // Messages are cleared first, so the wait below only sees the success message from
            // this read.
            Ui.Messages.Clear();
            // The read runs on a worker thread: a control touched from it fails the read.
            Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                // Cross-thread checking is switched on only for the duration of the click and the
                // wait. The finally block turns it off again even when the wait fails.
                logger.Field<Button>("buttonRead").PerformClick();
                // The read finishes asynchronously. It counts as done only when the success
                // message has appeared and the window is no longer busy, so the grid is complete
                // when it is returned.
                Assert.True(Ui.WaitFor(() => Ui.Messages.Contains("Журнал считан успешно") && !form.Busy));
            }
            finally
            {
                Control.CheckForIllegalCrossThreadCalls = false;
            }
            return logger.Field<DataGridView>("dataGridView1");
        }

        static void Delete(UserControl logger)
        {
            Ui.Messages.Clear();
            // The answer is preset for the confirmation dialog. The clear then shows three
            // messages in total, and the last of them must be the success message.
            Ui.Answer = DialogResult.Yes;
            logger.Field<Button>("buttonClear").PerformClick();
            Assert.Equal(3, Ui.Messages.Count);
            Assert.Equal("Журнал очищен успешно", Ui.Messages[2]);
        }

        static string[] SavedLines(Func<string, bool> save)
        {
            string path = Path.GetTempFileName();
            Assert.True(save(path));
            string[] lines = File.ReadAllLines(path, System.Text.Encoding.GetEncoding(1251));
            File.Delete(path);
            // Lines that are empty or made only of semicolons are dropped, so blank rows in the
            // file do not count.
            return lines.Where(l => l.Trim(';') != "").ToArray();
        }

        /// <summary>Сохранить журнал into a file that cannot be written is reported.</summary>
        static void SaveWhereNoFileCanBeWritten(UserControl logger)
        {
            Ui.Messages.Clear();
            // The save file dialog is pointed at a path under /proc. Exactly one message must
            // follow, and it must start with the failure text.
            Ui.ChooseFile("/proc/journal.csv");
            logger.Field<Button>("buttonSave").PerformClick();
            Assert.StartsWith("Сохранение закончилось неудачно", Assert.Single(Ui.Messages));
        }

        static DataGridViewRow[] Rows(DataGridView grid)
        {
            // The grid's placeholder row for new entries is excluded from the result.
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToArray();
        }

        [Fact]
        public void LoggerReadsSavesAndDeletesTheBoardsLog()
        {
            Ui.Run(() =>
            {
                var form = Ui.Window("Котелок-4");
                var board = SimulatedBoard.Get(form.comboBoxPort.Text);
                // Three records: type 1, type 5, and an unknown type 42 with source 4 and event 7.
                // They are dated When, When+5 min and When+9 min.
                board.LogEvent(Device.ParameterGroup.SD, Event(1, When, 1, 0, 1));
                board.LogEvent(Device.ParameterGroup.SD, Event(2, When.AddMinutes(5), 5, 0, 0));
                board.LogEvent(Device.ParameterGroup.SD, Event(3, When.AddMinutes(9), 42, 4, 7));
                SetTimeZone(form.comboBoxPort.Text);
                var logger = form.Module<UserControlLogger>();

                var rows = Rows(ReadLog(form, logger));
                Assert.Equal(3, rows.Length);
                DateTime local = When.AddHours(3);
                // Worked example for the first row: id "1", the local time When+3 h, "130" from
                // the 0x130 field, type 1 as "Проводные зоны", source 0 as "Зона 1", an empty
                // column, and event 1 as "Тревога".
                Assert.Equal(new object[] { "1", local.ToShortDateString() + " " + local.ToLongTimeString(), "130", "Проводные зоны", "Зона 1", "", "Тревога" },
                    rows[0].Cells.Cast<DataGridViewCell>().Take(7).Select(c => c.Value));
                Assert.Equal("Питание", rows[1].Cells[3].Value);
                // An unknown event type shows its type byte.
                Assert.Equal(new object[] { "42", "4", "0", "7" }, new[] { 3, 4, 5, 6 }.Select(c => rows[2].Cells[c].Value));

                string[] lines = SavedLines(logger.Save);
                Assert.Equal(3, lines.Length);
                // The saved file has one line per event with no header. Each line ends with a
                // trailing semicolon, and the last line belongs to id 3.
                Assert.StartsWith("3;", lines[2]);
                Assert.EndsWith(";", lines[2]);
                SaveWhereNoFileCanBeWritten(logger);

                Delete(logger);
                // Reading again after the delete must return an empty grid, which confirms the
                // board's log was erased and not just the grid.
                Assert.Empty(Rows(ReadLog(form, logger)));
            });
        }

        [Fact]
        public void GateLoggerReadsSavesAndDeletesTheBoardsLog()
        {
            Ui.Run(() =>
            {
                var form = Ui.Window("Шлагбаум");
                var board = SimulatedBoard.Get(form.comboBoxPort.Text);
                // The record numbered 0 is dated a minute after the one numbered 1. It also has a
                // gate value and a non-empty user name.
                board.LogEvent(Device.ParameterGroup.gl_log, GateEvent(0, When.AddMinutes(1), 0xB005, "Иванов"));
                board.LogEvent(Device.ParameterGroup.gl_log, GateEvent(1, When, 0x0000, ""));
                SetTimeZone(form.comboBoxPort.Text);
                var logger = form.Module<UserControlGateLogger>();

                var rows = Rows(ReadLog(form, logger));
                Assert.Equal(2, rows.Length);
                // The first row is the record dated When, shifted by three hours, even though it
                // was logged second. The date column holds a DateTime value, not text.
                Assert.Equal(When.AddHours(3), rows[0].Cells[0].Value);
                Assert.Equal(new object[] { "2", "Локальный пользователь", "6", "Иванов" },
                    rows[1].Cells.Cast<DataGridViewCell>().Skip(1).Select(c => c.Value));

                string[] lines = SavedLines(logger.Save);
                Assert.Equal(3, lines.Length);
                // The gate log file begins with this header line, so two events produce three
                // lines.
                Assert.Equal("Дата, время;Выход;Источник;Номер в списке;Значение источника;", lines[0]);
                Assert.EndsWith("Иванов;", lines[2]);
                SaveWhereNoFileCanBeWritten(logger);

                Delete(logger);
                Assert.Empty(Rows(ReadLog(form, logger)));
            });
        }
    }
}
