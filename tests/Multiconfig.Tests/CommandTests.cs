/*
 * Exercises the main window's read, write, save, open and defaults commands, and provides helpers
 * that the other test classes reuse. Snapshot turns either the whole window (through SaveFile into
 * a temporary file) or a single module (through GetXml) into text, so that two states can be
 * compared as strings. ClearAll empties every module, so that a later read or open must restore
 * each value instead of leaving it in place. AssertRoundTrip chains these steps: snapshot, write,
 * clear, read, compare, then save, clear, open, compare, with no message box allowed along the
 * way.
 */
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Multiconfig.Tests
{
    /// <summary>Считать, Записать, Сохранить, Открыть, По умолчанию on the Котелок-4 model.</summary>
    public class CommandTests
    {
        /// <summary>
        /// The whole window is saved through the same SaveFile path the user triggers. The text of
        /// that file is the snapshot, and the temporary file is deleted once it has been read.
        /// </summary>
        internal static string Snapshot(FormMain form)
        {
            string path = Path.GetTempFileName();
            Assert.True(form.SaveFile(path));
            string text = File.ReadAllText(path);
            File.Delete(path);
            return text;
        }

        internal static string Snapshot(InterfaceModule module)
        {
            // Globals.form is the window most recently made by Ui.Window, as MainWindowTests
            // checks. The module's own page is selected before it writes its XML.
            Globals.form.tabControl.SelectedTab = (TabPage)((Control)module).Parent;
            var text = new StringWriter();
            var writer = new XmlTextWriter(text);
            // Only this module's GetXml output is captured, so fields of other modules do not
            // affect the comparison.
            module.GetXml(writer);
            writer.Flush();
            return text.ToString();
        }

        internal static void ClearAll(FormMain form)
        {
            // form.modules is a dictionary, and Clear is called on every module value in it.
            foreach (var m in form.modules)
                m.Value.Clear();
        }

        /// <summary>
        /// What the window shows is written, the modules are cleared and read back, then saved,
        /// cleared and opened: each time it must equal what was written.
        /// </summary>
        internal static void AssertRoundTrip(FormMain form, InterfaceModule module)
        {
            // The expected text is taken from what the window shows before anything is written.
            // Both later comparisons are made against this one string.
            string written = Snapshot(module);
            Assert.True(form.WriteDevice());
            ClearAll(form);
            // The window was cleared before this read, so every field that compares equal
            // afterwards had to come from the board.
            Assert.True(form.ReadDevice());
            Assert.Equal(written, Snapshot(module));
            string path = Path.GetTempFileName();
            Assert.True(form.SaveFile(path));
            ClearAll(form);
            // The file was saved from the state that was just read back, so this second check
            // covers the file format on top of the board write and read.
            Assert.True(form.OpenFile(path));
            File.Delete(path);
            Assert.Equal(written, Snapshot(module));
            // Any message box shown during either trip is recorded in Ui.Messages, so a warning
            // raised during the write, read, save or open fails the round trip.
            Assert.Empty(Ui.Messages);
        }

        static FormMain EditedKotelok4()
        {
            var form = Ui.Window("Котелок-4");
            // Defaults are set first, then one or more fields in each of four modules are changed.
            // This makes the edited state differ from both the defaults and a cleared window.
            form.SetDefaults();
            var common = form.Module<UserControlKtCommon>();
            common.Field<CheckBox>("checkBoxBeeper").Checked = false;
            common.Field<CheckBox>("checkBoxUseGsmTimezone").Checked = false;
            common.Field<ComboBox>("comboBoxTimezone").SelectedIndex = 9;
            common.Field<RadioButton>("radioButtonSMSalways").Checked = true;
            var gsm = form.Module<UserControlKtGsm>();
            gsm.Field<TextBox>("textBoxApn").Text = "internet.test";
            gsm.Field<ComboBox>("comboBoxOperator").SelectedIndex = 2;
            var pressure = form.Module<UserControlKt4Pressure>();
            pressure.Field<CheckBox>("checkBoxPressureEn").Checked = true;
            pressure.Field<NumericUpDown>("numericUpDownPressureTop").Value = 2.5m;
            form.Module<UserControlSmartcom>().Field<TextBox>("textBoxSurPort1").Text = "5000";
            return form;
        }

        [Fact]
        public void WrittenValuesReadBackEqual()
        {
            Ui.Run(() =>
            {
                var form = EditedKotelok4();
                string written = Snapshot(form);
                Assert.True(form.WriteDevice());
                ClearAll(form);
                // Without this check, a read that changed nothing would still pass. It proves that
                // ClearAll actually altered the saved text before the board was read.
                Assert.NotEqual(written, Snapshot(form));
                Assert.True(form.ReadDevice());
                Assert.Equal(written, Snapshot(form));
                Assert.Empty(Ui.Messages);
            });
        }

        [Fact]
        public void SavedFileOpensEqual()
        {
            Ui.Run(() =>
            {
                var form = EditedKotelok4();
                string path = Path.GetTempFileName();
                string saved = Snapshot(form);
                Assert.True(form.SaveFile(path));
                ClearAll(form);
                Assert.True(form.OpenFile(path));
                Assert.Equal(saved, Snapshot(form));
                // A selected radio button is checked on top of the text comparison.
                Assert.True(form.Module<UserControlKtCommon>().Field<RadioButton>("radioButtonSMSalways").Checked);
                File.Delete(path);
            });
        }

        [Fact]
        public void DefaultsButtonSetsEachModulesDefaults()
        {
            Ui.Run(() =>
            {
                var form = EditedKotelok4();
                // The button must reset every module: the beeper returns to checked, the APN
                // becomes empty and pressure monitoring is turned off.
                form.buttonDefaults.PerformClick();
                var common = form.Module<UserControlKtCommon>();
                Assert.True(common.Field<CheckBox>("checkBoxBeeper").Checked);
                Assert.Equal("", form.Module<UserControlKtGsm>().Field<TextBox>("textBoxApn").Text);
                Assert.False(form.Module<UserControlKt4Pressure>().Field<CheckBox>("checkBoxPressureEn").Checked);

                // SIM fields typed while the operator list stays at "Другой" are emptied too.
                form = Ui.Window("ИПРо-6B");
                // The SIM text boxes are typed into directly while the operator combo is left
                // alone. The defaults button must still empty them.
                var sim = form.Module<UserControlIp6bGsm>();
                sim.Field<TextBox>("textBoxApn1").Text = "internet.test";
                sim.Field<TextBox>("textBoxBalance2").Text = "*100#";
                form.buttonDefaults.PerformClick();
                Assert.Equal("", sim.Field<TextBox>("textBoxApn1").Text);
                Assert.Equal("", sim.Field<TextBox>("textBoxBalance2").Text);
            });
        }

        [Fact]
        public void GateClockIsSetInUtcWhateverThePcsTimeZone()
        {
            Ui.Run(() =>
            {
                var form = Ui.Window("Шлагбаум");
                form.Module<UserControlGlCommon>().Field<CheckBox>("checkBoxSyncTime").Checked = true;
                // The TZ variable is changed for this write only and is restored in the finally
                // block. ClearCachedData makes TimeZoneInfo.Local pick up each change.
                string tz = System.Environment.GetEnvironmentVariable("TZ");
                System.Environment.SetEnvironmentVariable("TZ", "Europe/Moscow");
                System.TimeZoneInfo.ClearCachedData();
                try { Assert.True(form.WriteDevice()); }
                finally { System.Environment.SetEnvironmentVariable("TZ", tz); System.TimeZoneInfo.ClearCachedData(); }
                // The board's clock is read from monitoring parameter 1, and its first four bytes
                // hold the Unix time in seconds.
                byte[] clock = IproDevice.SimulatedBoard.Get(form.comboBoxPort.Text).Peek(IproDevice.Device.ParameterGroup.Monitoring, 0, 0, 1);
                // The board time must be 0 to 60 seconds behind real UTC. A clock written in
                // Moscow local time would be hours off and fall outside that range.
                Assert.InRange(System.DateTimeOffset.UtcNow.ToUnixTimeSeconds() - System.BitConverter.ToInt32(clock, 0), 0, 60);
            });
        }

        [Fact]
        public void BoardBeforeRevisionBKeepsTheSimOperatorAndBalanceCodeLockedAfterRead()
        {
            Ui.Run(() =>
            {
                var form = Ui.Window("ИПРо-6B");
                var sim = form.Module<UserControlIp6bGsm>();
                // The same window reads two boards in turn: one reports revision "A.3" and the
                // other "B.1". The revision is written as a NUL-terminated ASCII string.
                foreach (string rev in new[] { "A.3", "B.1" })
                {
                    var dev = new IproDevice.Device(form.comboBoxPort.Text);
                    dev.Open();
                    dev.SetParameter(IproDevice.Device.ParameterGroup.IdentificationData, 0, 0, 3, System.Text.Encoding.ASCII.GetBytes(rev + "\0"));
                    dev.SetParameter(IproDevice.Device.ParameterGroup.Gsm, 0, 1, 0, new byte[] { 0 });
                    dev.Close();
                    Assert.True(form.ReadDevice());
                    bool newer = rev == "B.1";
                    // The operator combos and the balance code box are enabled only after reading
                    // the "B.1" board.
                    Assert.Equal(newer, sim.Field<ComboBox>("comboBoxOperator1").Enabled);
                    Assert.Equal(newer, sim.Field<ComboBox>("comboBoxOperator2").Enabled);
                    Assert.Equal(newer, sim.Field<TextBox>("textBoxBalance1").Enabled);
                }
            });
        }

        [Fact]
        public void WhatOnlyTheBoardHoldsIsShownAndKept()
        {
            Ui.Run(() =>
            {
                var form = Ui.Window("Котелок-4");
                var dev = new IproDevice.Device(form.comboBoxPort.Text);
                dev.Open();
                // The zone that the GSM network gave the board (-5 h), not the PC's.
                dev.SetParameter(IproDevice.Device.ParameterGroup.Time, 0, 0, 14, new byte[] { 0xEC });
                // Time parameters 14 and 15 are set directly on the board. The PC's own zone plays
                // no part in this test.
                dev.SetParameter(IproDevice.Device.ParameterGroup.Time, 0, 0, 15, new byte[] { 1 });
                // A SIM number without an IMSI: the window shows none.
                dev.SetParameter(IproDevice.Device.ParameterGroup.ModemGsm, 0, 1, 7, System.Text.Encoding.ASCII.GetBytes("79001234567\0"));
                dev.Close();
                Assert.True(form.ReadDevice());
                // After the read, the time zone combo shows index 17, so the window displays the
                // zone stored on the board.
                Assert.Equal(17, form.Module<UserControlKtCommon>().Field<ComboBox>("comboBoxTimezone").SelectedIndex);
                Assert.True(form.WriteDevice());
                var board = IproDevice.SimulatedBoard.Get(form.comboBoxPort.Text);
                // The write must send back the zone value 0xEC that it read, not the PC's zone.
                Assert.Equal(new byte[] { 0xEC }, board.Peek(IproDevice.Device.ParameterGroup.Time, 0, 0, 14));
                // The SIM number that only the board holds is still present, NUL included, after
                // the window writes.
                Assert.Equal("79001234567\0", System.Text.Encoding.ASCII.GetString(board.Peek(IproDevice.Device.ParameterGroup.ModemGsm, 0, 1, 7)));
            });
        }

        [Fact]
        public void FailedOperationSaysSoAndLeavesTheWindowUsable()
        {
            Ui.Run(() =>
            {
                // The window is built with its second argument empty. The read that follows is
                // expected to fail.
                var form = Ui.Window("Котелок-4", "");
                Assert.False(form.ReadDevice());
                // Exactly one message is shown, and it contains "неудачно".
                Assert.Contains("неудачно", Assert.Single(Ui.Messages));
                // After the failure the busy flag is cleared and the read button is enabled again,
                // so the user can retry.
                Assert.False(form.Busy);
                Assert.True(form.buttonRead.Enabled);
            });
        }
    }
}
