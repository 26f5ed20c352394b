/*
 * Runs the Kotelok-4 gas zone and Smartcom modules through CommandTests.AssertRoundTrip after
 * setting their fields through the controls. The gas zone test also pins down how many output
 * items its combo holds and where the wireless outputs begin.
 */
using System.Windows.Forms;
using Xunit;

namespace Multiconfig.Tests
{
    public class GasZoneSmartcomTests
    {
        [Fact]
        public void GasZoneWithATimedAndAPermanentOutputRoundTrips()
        {
            Ui.Run(() =>
            {
                var form = Ui.Window("Котелок-4");
                var zone = form.Module<UserControlKtGasZone>();
                zone.Field<CheckBox>("checkBoxEnable").Checked = true;
                zone.Field<TextBox>("textBoxMsg").Text = "Утечка газа";
                zone.Field<CheckBox>("checkBoxNotify").Checked = true;
                var out1 = zone.Field<ComboBox>("comboBoxOut1");
                // Nine output items are expected, with "Беспроводной выход 1" at index 5. The
                // picks of 2 and 6 below therefore fall on different kinds of output.
                Assert.Equal(9, out1.Items.Count);
                Assert.Equal("Беспроводной выход 1", out1.Items[5]);
                Ui.Choose(out1, 2);
                zone.Field<NumericUpDownTime>("numericUpDownTime1").Value = 300;
                Ui.Choose(zone.Field<ComboBox>("comboBoxOut2"), 6);
                zone.Field<NumericUpDownTime>("numericUpDownTime2").Value = 1;
                // The second output is made permanent even though it has a time of 1. After the
                // round trip, that flag must still be set.
                zone.Field<CheckBox>("checkBoxOut2Permanent").Checked = true;
                CommandTests.AssertRoundTrip(form, zone);
                Assert.True(zone.Field<CheckBox>("checkBoxOut2Permanent").Checked);
                // The 300 on the first output is checked separately, because it belongs to the
                // timed output and must not be altered by the permanent one.
                Assert.Equal(300, zone.Field<NumericUpDownTime>("numericUpDownTime1").Value);
            });
        }

        [Fact]
        public void SmartcomConnectionRoundTrips()
        {
            Ui.Run(() =>
            {
                var form = Ui.Window("Котелок-4");
                var smartcom = form.Module<UserControlSmartcom>();
                smartcom.Field<CheckBox>("checkBoxEnable").Checked = true;
                smartcom.Field<TextBox>("textBoxLogin").Text = "dacha";
                smartcom.Field<TextBox>("textBoxPassword").Text = "secret";
                smartcom.Field<TextBox>("texBoxNumericLife").Text = "120";
                smartcom.Field<TextBox>("texBoxNumericRetries").Text = "3";
                smartcom.Field<TextBox>("textBoxSurUrl1").Text = "server.test";
                smartcom.Field<TextBox>("textBoxSurPort1").Text = "5000";
                // Every text field of the connection is filled in, so each of them has to appear
                // unchanged in the module's XML after the write, read, save and open.
                CommandTests.AssertRoundTrip(form, smartcom);
            });
        }
    }
}
