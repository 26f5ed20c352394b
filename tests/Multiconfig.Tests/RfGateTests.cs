/*
 * Tests learning radio codes through the waiting dialog, and the remote and phone lists of the
 * gate model, against a simulated board. Learn opens a waiting window and presses a button on the
 * board while that window is open, and Type edits a cell the way a user would, so the grid's own
 * validation runs. Board behaviour is shaped per test by writing raw parameters and by Refuse,
 * which makes the board reject chosen parameters so the module has to fall back to its
 * separate-field layout. Rows turns a grid into "first;second" strings, so whole lists can be
 * compared after round trips, deletions, exports and imports.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IproDevice;
using Xunit;

namespace Multiconfig.Tests
{
    /// <summary>Learning RF codes (KtThermRf, GtRemotes) and the gate lists (GtRemotes, GtUsers).</summary>
    public class RfGateTests
    {
        /// <summary>Clicks a learn button; while the waiting window is open the device's button is pressed.</summary>
        static void Learn(FormMain form, Button learn, byte type, byte[] code)
        {
            // The button is pressed from inside the Ui.OnDialog hook, so the code reaches the
            // board while the application is in learn mode. PressButton returning true means the
            // board accepted the press.
            var board = SimulatedBoard.Get(form.comboBoxPort.Text);
            Form waiting = null;
            Ui.OnDialog = f => { waiting = f; Assert.True(board.PressButton(type, code)); };
            learn.PerformClick();
            // A waiting window must have been shown, and it must close with OK once the code
            // arrives.
            Assert.IsType<FormWaitingCode>(waiting);
            Assert.Equal(DialogResult.OK, waiting.DialogResult);
        }

        /// <summary>Types into a cell through the grid's own edit and lets the grid's deferred checks run.</summary>
        static void Type(DataGridView grid, int row, int column, string text)
        {
            grid.CurrentCell = grid[column, row];
            // BeginEdit(true) opens the cell's editing control. EndEdit then commits the typed
            // text through the grid's validation, and DoEvents runs any checks the grid queued.
            Assert.True(grid.BeginEdit(true));
            grid.EditingControl.Text = text;
            Assert.True(grid.EndEdit());
            Application.DoEvents();
        }

        static string[] Rows(DataGridView grid)
        {
            // Only the first two columns are joined, for example "11-22-33-44;0012". The new-entry
            // row is skipped.
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[0].Value + ";" + r.Cells[1].Value).ToArray();
        }

        [Fact]
        public void PairedSensorIsWrittenAndReadBackAndItsCodeTakenOnASecondSensorIsFlagged()
        {
            Ui.Run(() =>
            {
                var form = Ui.Window("Котелок-4");
                form.tabControl.SelectedTab = form.tabControl.TabPages["Термодатчики"];
                var sensor1 = form.Module<UserControlKtThermRf>(0);
                sensor1.Field<CheckBox>("checkBoxActivate").Checked = true;
                // Worked example: the code bytes 78 56 34 12 are shown as "12-34-56-78", in
                // reverse byte order.
                Learn(form, sensor1.Field<Button>("buttonRead"), 0, new byte[] { 0x78, 0x56, 0x34, 0x12 });
                Assert.Equal("12-34-56-78", sensor1.Field<TextBox>("textBoxSensorCode").Text);
                Assert.Empty(Ui.Messages);

                var sensor2 = form.Module<UserControlKtThermRf>(1);
                sensor2.Field<CheckBox>("checkBoxActivate").Checked = true;
                Learn(form, sensor2.Field<Button>("buttonRead"), 0, new byte[] { 0x78, 0x56, 0x34, 0x12 });
                // Learning the same code on a second sensor raises exactly one message, which
                // contains "уже используется".
                Assert.Contains("уже используется", Assert.Single(Ui.Messages));
                // The second sensor is cleared and the messages are reset before the round trip.
                // Otherwise the duplicate code or the leftover message would fail
                // AssertRoundTrip's empty-messages check.
                sensor2.Clear();
                Ui.Messages.Clear();

                CommandTests.AssertRoundTrip(form, sensor1);
                Assert.Equal("12-34-56-78", sensor1.Field<TextBox>("textBoxSensorCode").Text);
            });
        }

        [Fact]
        public void WaitingWithNoCodeEndsInCancelAfterTheTimeOut()
        {
            Ui.Run(() =>
            {
                var form = Ui.Window("Котелок-4");
                form.tabControl.SelectedTab = form.tabControl.TabPages["Термодатчики"];
                var sensor = form.Module<UserControlKtThermRf>(2);
                sensor.Field<CheckBox>("checkBoxActivate").Checked = true;
                Form waiting = null;
                // The hook only records the window and presses nothing, so the wait must end on
                // its own.
                Ui.OnDialog = f => waiting = f;
                var started = System.DateTime.Now;
                sensor.Field<Button>("buttonRead").PerformClick();
                Assert.Equal(DialogResult.Cancel, waiting.DialogResult);
                // The window must close with Cancel between 4.5 and 15 seconds after the click,
                // and the code box must stay empty.
                Assert.InRange((System.DateTime.Now - started).TotalSeconds, 4.5, 15);
                Assert.Equal("", sensor.Field<TextBox>("textBoxSensorCode").Text);
                // The board no longer learns: a button pressed now is not taken.
                Assert.False(SimulatedBoard.Get(form.comboBoxPort.Text).PressButton(0, new byte[] { 1, 2, 3, 4 }));
            });
        }

        [Fact]
        public void LearnedRemoteListRoundTripsInTheNewerAndTheOlderLayout()
        {
            Ui.Run(() =>
            {
                var form = Ui.Window("Шлагбаум");
                var remotes = form.Module<UserControlGtRemotes>();
                form.tabControl.SelectedTab = form.tabControl.TabPages["Пульты"];
                // Remotes learn with button type 1, while thermal sensors use type 0. The bytes 44
                // 33 22 11 appear as "11-22-33-44".
                Learn(form, remotes.Field<Button>("buttonRead"), 1, new byte[] { 0x44, 0x33, 0x22, 0x11 });
                Assert.Equal("11-22-33-44", remotes.Field<TextBox>("textBoxCode").Text);
                // The learned code is moved into the grid as row 0. Its note cell is then given
                // "0012".
                remotes.Field<Button>("buttonAdd").PerformClick();
                var grid = remotes.Field<DataGridView>("dataGridView1");
                grid.Rows[0].Cells[1].Value = "0012";
                Ui.Choose(remotes.Field<ComboBox>("comboBoxOut4"), 2);
                CommandTests.AssertRoundTrip(form, remotes);
                Assert.Equal(new[] { "11-22-33-44;0012" }, Rows(grid));

                // Older firmware refuses the combined records and keeps each field apart.
                var older = Ui.Window("Шлагбаум");
                // This window gets its own simulated board, and the refusals apply only to that
                // board. Refusing operations 4 to 6 makes the module store each field separately.
                var board = SimulatedBoard.Get(older.comboBoxPort.Text);
                board.Refuse(Device.ParameterGroup.Operations, 4);
                board.Refuse(Device.ParameterGroup.Operations, 5);
                board.Refuse(Device.ParameterGroup.Operations, 6);
                remotes = older.Module<UserControlGtRemotes>();
                grid = remotes.Field<DataGridView>("dataGridView1");
                grid.Rows.Add("55-66-77-88", "0009");
                grid.Rows.Add("12-12-12-12", "0008");
                grid.Rows.Add("AA-BB-CC-DD", "0007");
                Ui.Choose(remotes.Field<ComboBox>("comboBoxOut3"), 1);
                CommandTests.AssertRoundTrip(older, remotes);
                // Operations parameter 6 was refused, so after the round trip the board holds
                // nothing there.
                Assert.Null(board.Peek(Device.ParameterGroup.Operations, 0, 0, 6));

                // Remotes deleted from the list are erased from the board too.
                grid.Rows.RemoveAt(0);
                grid.Rows.RemoveAt(0);
                // The list shrank from three rows to one. The write must erase the two removed
                // remotes so that the read returns only the remaining row.
                Assert.True(older.WriteDevice());
                Assert.True(older.ReadDevice());
                Assert.Equal(new[] { "AA-BB-CC-DD;0007" }, Rows(grid));
            });
        }

        [Fact]
        public void RemoteListIsExportedAndImportedWithNotesCutToFourCharacters()
        {
            Ui.Run(() =>
            {
                var form = Ui.Window("Шлагбаум");
                var remotes = form.Module<UserControlGtRemotes>();
                form.tabControl.SelectedTab = form.tabControl.TabPages["Пульты"];
                var grid = remotes.Field<DataGridView>("dataGridView1");
                grid.Rows.Add("11-22-33-44", "0012");
                grid.Rows.Add("AA-BB-CC-DD", "0007");
                string path = Path.Combine(Path.GetTempPath(), "remotes-test.csv");
                File.Delete(path);
                Ui.ChooseFile(path);
                // The export button writes the grid to the chosen file, one "code;note" line per
                // row, with no header.
                remotes.Field<Button>("buttonUserReadAll").PerformClick();
                Assert.Equal(new[] { "11-22-33-44;0012", "AA-BB-CC-DD;0007" }, File.ReadAllLines(path));

                grid.Rows.Clear();
                // The appended line has no hyphens and a six-digit note. It is added to the
                // exported file before the file is imported back.
                File.AppendAllLines(path, new[] { "12345678;123456" });
                Ui.ChooseFile(path);
                remotes.Field<Button>("buttonUserAddList").PerformClick();
                // Worked example: the imported "12345678;123456" becomes "12-34-56-78;1234", with
                // hyphens inserted and the note cut to its first four characters, and it is listed
                // ahead of the two exported rows.
                Assert.Equal(new[] { "12-34-56-78;1234", "11-22-33-44;0012", "AA-BB-CC-DD;0007" }, Rows(grid));
                File.Delete(path);
            });
        }

        [Fact]
        public void ANoteTakesAtMostTenRemotes()
        {
            Ui.Run(() =>
            {
                var form = Ui.Window("Шлагбаум");
                var remotes = form.Module<UserControlGtRemotes>();
                form.tabControl.SelectedTab = form.tabControl.TabPages["Пульты"];
                var grid = remotes.Field<DataGridView>("dataGridView1");
                // Eleven remotes with codes ending 00 to 0A are each given note "5" through the
                // grid editor.
                for (int i = 0; i < 11; i++)
                    Type(grid, grid.Rows.Add("11-22-33-" + i.ToString("X2"), null), 1, "5");
                // The first ten rows take the note, padded to "0005". The eleventh is left empty,
                // and exactly one message reports the limit of ten.
                Assert.Equal("0005", grid.Rows[9].Cells[1].Value);
                Assert.Equal("", grid.Rows[10].Cells[1].Value);
                Assert.Contains("Превышено количество пультов (10)", Assert.Single(Ui.Messages));
            });
        }

        [Fact]
        public void TextNotesOnAnOlderBoardAreKeptWholeAndADeletedPhoneIsErased()
        {
            Ui.Run(() =>
            {
                var form = Ui.Window("Шлагбаум");
                var dev = new Device(form.comboBoxPort.Text);
                dev.Open();
                // Memory parameter 33 is set to 512 KB, the size that gives text notes in the next
                // test. UserExt parameter 2 sets the board's phone capacity.
                dev.SetParameter(Device.ParameterGroup.Memory, 0, 0, 33, System.BitConverter.GetBytes(512 * 1024));
                // The board holds three phones.
                dev.SetParameter(Device.ParameterGroup.UserExt, 0, 0, 2, new byte[] { 3, 0, 0, 0 });
                dev.Close();
                // Refusing UserExt parameter 1 makes the module keep phone and note apart.
                SimulatedBoard.Get(form.comboBoxPort.Text).Refuse(Device.ParameterGroup.UserExt, 1);
                Assert.True(form.ReadDevice());
                var users = form.Module<UserControlGtUsers>();
                form.tabControl.SelectedTab = form.tabControl.TabPages["Пользователи"];
                var grid = users.Field<DataGridView>("dataGridView1");
                grid.Rows.Add("79001112233", "Офис");
                grid.Rows.Add("79004445566", "Кв5");
                grid.Rows.Add("79009990011", "Склад");
                Assert.True(form.WriteDevice());
                grid.Rows.RemoveAt(0);
                grid.Rows.RemoveAt(0);
                // Two of three phones were removed. The second write must erase them from the
                // board, so that the read returns only the third.
                Assert.True(form.WriteDevice());
                Assert.True(form.ReadDevice());
                Assert.Equal(new[] { "79009990011;Склад" }, Rows(grid));

                // A phone without a note is saved and opened.
                grid.Rows.Add("79007778899", "");
                // The new phone's note is empty, and the saved file must keep the "phone;" row
                // through a clear and an open.
                string path = Path.GetTempFileName();
                Assert.True(form.SaveFile(path));
                CommandTests.ClearAll(form);
                Assert.True(form.OpenFile(path));
                Assert.Contains("79007778899;", Rows(grid));
                File.Delete(path);

                // An imported list may be longer than the board's, and its notes longer than four characters.
                path = Path.Combine(Path.GetTempPath(), "users-import-test.csv");
                form.tabControl.SelectedTab = form.tabControl.TabPages["Пользователи"];
                // Worked example: the grid holds two phones when two more are imported, so the
                // label shows 4 against the board's capacity of 3. The import is not limited by
                // capacity, and the long note is kept whole.
                File.WriteAllLines(path, new[] { "79000000001;Квартира 15, подъезд 2", "79000000002;Кв7" }, System.Text.Encoding.UTF8);
                Ui.ChooseFile(path);
                users.Field<Button>("buttonUserAddList").PerformClick();
                Assert.Contains("79000000001;Квартира 15, подъезд 2", Rows(grid));
                Assert.Equal("Используется 4 из 3 номеров", users.Field<Label>("labelUserCapacity").Text);
                File.Delete(path);
            });
        }

        [Fact]
        public void PhoneListRoundTripsAndIsExportedAndImportedInBothNoteModes()
        {
            Ui.Run(() =>
            {
                // The same steps run once with numeric notes on a 64 KB board and once with text
                // notes on a 512 KB board that refuses the combined records.
                foreach (bool textNotes in new[] { false, true })
                {
                    var form = Ui.Window("Шлагбаум");
                    var dev = new Device(form.comboBoxPort.Text);
                    dev.Open();
                    dev.SetParameter(Device.ParameterGroup.Memory, 0, 0, 33, System.BitConverter.GetBytes(textNotes ? 512 * 1024 : 64 * 1024));
                    dev.Close();
                    // Boards with text notes are older ones, which keep phone and note apart.
                    if (textNotes)
                        SimulatedBoard.Get(form.comboBoxPort.Text).Refuse(Device.ParameterGroup.UserExt, 1);
                    Assert.True(form.ReadDevice());
                    var users = form.Module<UserControlGtUsers>();
                    form.tabControl.SelectedTab = form.tabControl.TabPages["Пользователи"];
                    // The five admin boxes are filled in, so they are included in the module's XML
                    // for the round trip.
                    for (int i = 1; i <= 5; i++)
                        users.Field<TextBox>("textBoxAdmin" + i).Text = "+7900000000" + i;
                    var grid = users.Field<DataGridView>("dataGridView1");
                    grid.Rows.Add("79004445566", textNotes ? "Офис" : "0012");
                    // The leading plus sign is dropped from a phone typed into the grid. Typing
                    // note "5" in numeric mode gives "0005".
                    Type(grid, grid.NewRowIndex, 0, "+79001112233");
                    Type(grid, 1, 1, textNotes ? "Кв5" : "5");
                    // A phone already in the list is typed into the new row again. The assertion
                    // below shows that it is not kept as a third row.
                    Type(grid, grid.NewRowIndex, 0, "79004445566");
                    string[] phones = Rows(grid);
                    Assert.Equal(new[] { "79004445566;" + (textNotes ? "Офис" : "0012"), "79001112233;" + (textNotes ? "Кв5" : "0005") }, phones);
                    CommandTests.AssertRoundTrip(form, users);
                    Assert.Equal(phones, Rows(grid));

                    string path = Path.Combine(Path.GetTempPath(), "users-test.csv");
                    File.Delete(path);
                    Ui.ChooseFile(path);
                    users.Field<Button>("buttonUserReadAll").PerformClick();
                    grid.Rows.Clear();
                    Ui.ChooseFile(path);
                    users.Field<Button>("buttonUserAddList").PerformClick();
                    // Rows are compared after sorting, because the import may change their order.
                    Assert.Equal(phones.OrderBy(p => p), Rows(grid).OrderBy(p => p));
                    File.Delete(path);
                }
            });
        }
    }
}
