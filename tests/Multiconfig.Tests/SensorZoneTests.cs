/*
 * Checks how a wired zone module picks a sensor, and the static sensor list it draws on. The first
 * test runs on the window thread through Ui.Run. It picks a sensor in a leakage window's wired
 * zone, checks that the sensor type box follows and locks, then round-trips the zone through
 * CommandTests.AssertRoundTrip. The other two tests call SensorList directly, with no window, for
 * filtering, order and lookups.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Multiconfig.Tests
{
    public class SensorZoneTests
    {
        [Fact]
        public void WiredZoneWithAChosenSensorRoundTrips()
        {
            Ui.Run(() =>
            {
                var form = Ui.Window("Протечка");
                // Index 1 is the second UserControlLkWiredZone among the form's modules.
                var zone = form.Module<UserControlLkWiredZone>(1);
                var model = zone.Field<ComboBox>("comboBoxModel");
                Assert.Equal(new[] { "Другой", "Датчик протечки воды Н2О (НЗ)", "Датчик протечки воды ДПВ-01", "Датчик протечки воды Н2О (НРЗ)" },
                    model.Items.Cast<string>());
                zone.Field<CheckBox>("checkBoxActivate").Checked = true;
                zone.Field<TextBox>("textBoxMsg").Text = "Протечка в ванной";
                // Choosing a named sensor fixes the type: the type box is expected to move to
                // index 1 and be disabled.
                model.SelectedIndex = 2;
                var type = zone.Field<ComboBox>("comboBoxSensorType");
                Assert.Equal(1, type.SelectedIndex);
                Assert.False(type.Enabled);
                CommandTests.AssertRoundTrip(form, zone);
                // The chosen sensor comes back after the write and read, so the model choice is
                // part of what is stored.
                Assert.Equal(2, model.SelectedIndex);
            });
        }

        [Fact]
        public void GetListFiltersByTypeAndClassInClassThenNameOrder()
        {
            var leaks = SensorList.GetList(Sensor.SensorType.NO, Sensor.SensorClass.Leakage);
            Assert.Equal(new[] { "Датчик протечки воды ДПВ-01", "Датчик протечки воды Н2О (НРЗ)" }, leaks.Select(s => s.Name));
            // A type with no sensor of the class gives an empty array rather than null.
            Assert.Empty(SensorList.GetList(Sensor.SensorType.Level, Sensor.SensorClass.Leakage));

            var wired = SensorList.GetList(Sensor.SensorType.WiredAll);
            Assert.DoesNotContain(wired, s => s.Type == Sensor.SensorType.Wireless);
            Assert.Contains(wired, s => s.Type == Sensor.SensorType.Resistive);
            // Sorts a copy by class, then by name in the current culture, and requires the
            // returned order to match it.
            Assert.Equal(wired.OrderBy(s => s.Class).ThenBy(s => s.Name, System.StringComparer.CurrentCulture).Select(s => s.Name), wired.Select(s => s.Name));
            Assert.Equal("Другой", wired[0].Name);

            var butAnalog = SensorList.GetList(Sensor.SensorType.WiredButAnalog);
            // One entry fewer and no resistive one, so the wired list holds exactly one resistive
            // sensor.
            Assert.Equal(wired.Length - 1, butAnalog.Length);
            Assert.DoesNotContain(butAnalog, s => s.Type == Sensor.SensorType.Resistive);

            Assert.Equal(2, SensorList.GetList(Sensor.SensorType.Smoke2wire).Length);
        }

        [Fact]
        public void LookUpByNameAndById()
        {
            var list = SensorList.GetList(Sensor.SensorType.NO, Sensor.SensorClass.Leakage).ToList();
            var dpv = SensorList.GetFromName(list, "Датчик протечки воды ДПВ-01");
            Assert.Equal("dpv_01", dpv.Resource);
            Assert.Same(dpv, SensorList.GetById(list, dpv.Id));
            // A name prefix finds nothing; only the whole name matches.
            Assert.Null(SensorList.GetFromName(list, "Датчик"));
            Assert.Null(SensorList.GetById(list, -1));
            // Resource names an image in the project resources.
            Assert.NotNull(Properties.Resources.ResourceManager.GetObject(dpv.Resource) as System.Drawing.Image);
        }
    }
}
