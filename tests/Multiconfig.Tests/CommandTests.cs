using System.IO;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Multiconfig.Tests
{
    /// <summary>Считать, Записать, Сохранить, Открыть, По умолчанию on the Котелок-4 model.</summary>
    public class CommandTests
    {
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
            Globals.form.tabControl.SelectedTab = (TabPage)((Control)module).Parent;
            var text = new StringWriter();
            var writer = new XmlTextWriter(text);
            module.GetXml(writer);
            writer.Flush();
            return text.ToString();
        }

        internal static void ClearAll(FormMain form)
        {
            foreach (var m in form.modules)
                m.Value.Clear();
        }

        /// <summary>
        /// What the window shows is written, the modules are cleared and read back, then saved,
        /// cleared and opened: each time it must equal what was written.
        /// </summary>
        internal static void AssertRoundTrip(FormMain form, InterfaceModule module)
        {
            string written = Snapshot(module);
            Assert.True(form.WriteDevice());
            ClearAll(form);
            Assert.True(form.ReadDevice());
            Assert.Equal(written, Snapshot(module));
            string path = Path.GetTempFileName();
            Assert.True(form.SaveFile(path));
            ClearAll(form);
            Assert.True(form.OpenFile(path));
            File.Delete(path);
            Assert.Equal(written, Snapshot(module));
            Assert.Empty(Ui.Messages);
        }

        static FormMain EditedKotelok4()
        {
            var form = Ui.Window("Котелок-4");
            form.SetDefaults();
            var common = form.Module<UserControlKtCommon>();
            common.Field<CheckBox>("checkBoxBeeper").Checked = false;
            common.Field<CheckBox>("checkBoxUseGsmTimezone").Checked = false;
            common.Field<ComboBox>("comboBoxTimezone").SelectedIndex = 9;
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
                File.Delete(path);
            });
        }

        [Fact]
        public void DefaultsButtonSetsEachModulesDefaults()
        {
            Ui.Run(() =>
            {
                var form = EditedKotelok4();
                form.buttonDefaults.PerformClick();
                var common = form.Module<UserControlKtCommon>();
                Assert.True(common.Field<CheckBox>("checkBoxBeeper").Checked);
                Assert.Equal("", form.Module<UserControlKtGsm>().Field<TextBox>("textBoxApn").Text);
                Assert.False(form.Module<UserControlKt4Pressure>().Field<CheckBox>("checkBoxPressureEn").Checked);
            });
        }

        [Fact]
        public void FailedOperationSaysSoAndLeavesTheWindowUsable()
        {
            Ui.Run(() =>
            {
                var form = Ui.Window("Котелок-4", "");
                Assert.False(form.ReadDevice());
                Assert.Contains("неудачно", Assert.Single(Ui.Messages));
                Assert.False(form.Busy);
                Assert.True(form.buttonRead.Enabled);
            });
        }
    }
}
