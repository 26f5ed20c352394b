/*
 * Drives the climate pages of three device models through the real controls, then checks that the
 * choices survive a board write and read and a file save and open, using
 * CommandTests.AssertRoundTrip. EditSchedule and AssertSchedule form a pair: the first installs a
 * Ui.OnDialog hook that edits three cells of the schedule dialog, and the second checks those
 * three values, plus one untouched cell, in the module's FormSheduleTemp. The last test writes raw
 * parameter bytes to the simulated board and checks how a read decodes them into combo box text.
 */
using System.Windows.Forms;
using IproDevice;
using Xunit;

namespace Multiconfig.Tests
{
    public class ClimateTests
    {
        /// <summary>Edits cells of the schedule dialog and closes it with OK.</summary>
        static void EditSchedule(Button buttonShedule)
        {
            // The hook runs on the dialog that the button opens, before the dialog's result is
            // acted on. Setting DialogResult to OK is what makes the dialog accept the edited
            // cells.
            Ui.OnDialog = f =>
            {
                var grid = f.Field<DataGridView>("dataGridView");
                grid[0, 0].Value = "18.5";
                // A comma is used here and a point above it, so both decimal separators must be
                // accepted. The DataGridView indexer takes the column first, so this is column 7
                // of row 2.
                grid[7, 2].Value = "23,4";
                grid[23, 6].Value = "16";
                f.DialogResult = DialogResult.OK;
            };
            buttonShedule.PerformClick();
            // The hook must be used up by the single dialog. If it were still set, the next dialog
            // in the caller would run these edits again.
            Assert.Null(Ui.OnDialog);
        }

        /// <summary>
        /// FormSheduleTemp.Values takes the row first, the reverse of the grid indexer, so grid[7,
        /// 2] in EditSchedule is read here as Values[2, 7].
        /// </summary>
        static void AssertSchedule(FormSheduleTemp shedule)
        {
            Assert.Equal(18.5m, shedule.Values[0, 0]);
            Assert.Equal(23.4m, shedule.Values[2, 7]);
            Assert.Equal(16m, shedule.Values[6, 23]);
            // This cell was never edited, so it checks that an edit leaves the other cells at 22.
            Assert.Equal(22m, shedule.Values[3, 12]);
        }

        [Fact]
        public void Kotelok4ClimateWithItsScheduleRoundTrips()
        {
            Ui.Run(() =>
            {
                var form = Ui.Window("Котелок-4");
                var climat = form.Module<UserControlKt4Climat>(1);
                form.tabControl.SelectedTab = form.tabControl.TabPages["Климат"];
                // Mode index 3 is chosen before the output combos are filled in. The later steps
                // show that an output choice kept under one mode is cleared when the board is
                // written under another.
                Ui.Choose(climat.Field<ComboBox>("comboBoxMode"), 3);
                var outHeat = climat.Field<ComboBox>("comboBoxOutHeat");
                // The item text is pinned down so that index 6 below has a known meaning, and so
                // that the later SelectedIndex check of 6 means this wireless output.
                Assert.Equal("Беспроводной выход 2", outHeat.Items[6]);
                Ui.Choose(outHeat, 6);
                Ui.Choose(climat.Field<ComboBox>("comboBoxOutCold"), 2);
                Ui.Choose(climat.Field<ComboBox>("comboBoxSnsMain"), 3);
                climat.Field<NumericUpDown>("numericUpDownValue").Value = 24.5m;
                climat.Field<NumericUpDown>("numericUpDownHist").Value = 1.5m;
                climat.Field<ValueSlider>("valueSliderOTp_ch").Value = 70;
                climat.Field<CheckBox>("checkBoxSchedule").Checked = true;
                EditSchedule(climat.Field<Button>("buttonShedule"));
                // Closed with its close box after an earlier OK, the dialog drops the edit.
                Ui.OnDialog = f => { f.Field<DataGridView>("dataGridView")[0, 0].Value = "30"; f.Close(); };
                // The round trip that follows still expects 18.5 in the first cell, which shows
                // that this cancelled dialog left the stored schedule alone.
                climat.Field<Button>("buttonShedule").PerformClick();
                CommandTests.AssertRoundTrip(form, climat);
                // The XML snapshot taken by AssertRoundTrip may not carry every cell, so the
                // schedule values are checked directly after the round trip.
                AssertSchedule(climat.Field<FormSheduleTemp>("Shedule"));
                Assert.Equal(6, outHeat.SelectedIndex);

                // A relay output chosen before a bus mode is not written with it.
                Ui.Choose(climat.Field<ComboBox>("comboBoxMode"), 1);
                // Index 2 is picked while mode index 1 is active, and mode 3 is then restored. The
                // combo still shows that pick when the board is written.
                Ui.Choose(outHeat, 2);
                Ui.Choose(climat.Field<ComboBox>("comboBoxMode"), 3);
                Assert.True(form.WriteDevice());
                Assert.True(form.ReadDevice());
                // After a write and a read, the heat output comes back as index 0 instead of 2.
                // The pick made under the other mode was not stored.
                Assert.Equal(0, outHeat.SelectedIndex);
            });
        }

        [Fact]
        public void Kotelok3ClimateWithPumpControlRoundTrips()
        {
            Ui.Run(() =>
            {
                var form = Ui.Window("Котелок-3");
                var climat = form.Module<UserControlKt3Climat>();
                // The Kotelok-3 module is found by type alone, and its tab is reached through its
                // parent page instead of a tab name.
                form.tabControl.SelectedTab = (TabPage)climat.Parent;
                climat.Field<CheckBox>("checkBoxEn").Checked = true;
                climat.Field<CheckBox>("checkBoxPumpControl").Checked = true;
                CommandTests.AssertRoundTrip(form, climat);
                // This checks the box directly as well as through the XML comparison, so the test
                // fails if pump control drops out of both the write and the read.
                Assert.True(climat.Field<CheckBox>("checkBoxPumpControl").Checked);
            });
        }

        [Fact]
        public void Ipro7ClimateWithItsScheduleRoundTrips()
        {
            Ui.Run(() =>
            {
                var form = Ui.Window("ИПРо-7");
                // The simulated board is switched to protocol v10_1 before the module is used. The
                // rest of this test runs against that protocol.
                SimulatedBoard.Get(form.comboBoxPort.Text).Protocol = Device.ProtocolType.v10_1;
                var climat = form.Module<UserControlIp7Climat>(0);
                form.tabControl.SelectedTab = form.tabControl.TabPages["Климат"];
                climat.Field<CheckBox>("checkBoxUseComfort").Checked = true;
                climat.Field<NumericUpDown>("numericUpDownComfort").Value = 23.5m;
                Ui.Choose(climat.Field<ComboBox>("comboBoxOut"), 3);
                Ui.Choose(climat.Field<ComboBox>("comboBoxSnsMain"), 2);
                climat.Field<CheckBox>("checkBoxSchedule").Checked = true;
                EditSchedule(climat.Field<Button>("buttonShedule"));
                // The schedule is saved with checkBoxSchedule on. After the round trip,
                // AssertSchedule checks that the three edits were read back into FormSheduleTemp.
                CommandTests.AssertRoundTrip(form, climat);
                AssertSchedule(climat.Field<FormSheduleTemp>("Shedule"));
            });
        }

        [Fact]
        public void OlderSingleIndexOutputIsDecodedIntoWiredWirelessOrGroup()
        {
            Ui.Run(() =>
            {
                var form = Ui.Window("Котелок-4");
                // A second Device on the same port writes parameter bytes straight to the
                // simulated board, bypassing the window. The connection is closed again before the
                // window reads.
                var dev = new Device(form.comboBoxPort.Text);
                dev.Open();
                // Single-byte values are stored in the _10 plan parameters. Heat gets 6 and cold
                // gets 3.
                dev.SetParameter(Device.ParameterGroup.PLAN, 0, 1, (int)ParPlanClimat.OutputHeat_10, new byte[] { 6 });
                dev.SetParameter(Device.ParameterGroup.PLAN, 0, 1, (int)ParPlanClimat.OutputCold_10, new byte[] { 3 });
                dev.Close();
                Assert.True(form.ReadDevice());
                var climat = form.Module<UserControlKt4Climat>(0);
                // Worked example: the stored heat value 6 reads back as "Беспроводной выход 2",
                // the same text as item 6 of the heat combo, and the stored cold value 3 reads
                // back as "Проводной выход 3".
                Assert.Equal("Беспроводной выход 2", climat.Field<ComboBox>("comboBoxOutHeat").Text);
                Assert.Equal("Проводной выход 3", climat.Field<ComboBox>("comboBoxOutCold").Text);
            });
        }
    }
}
