using System;
using System.Windows.Forms;
using IproDevice;
using Xunit;

namespace Multiconfig.Tests
{
    public class TerminalTests
    {
        static UserControlTerminal OpenTerminal(FormMain form)
        {
            form.tabControl.SelectedTab = form.tabControl.TabPages["Терминал"];
            var terminal = form.Module<UserControlTerminal>();
            Ui.Raise(terminal, "UserControlTerminal_Enter", EventArgs.Empty);
            return terminal;
        }

        [Fact]
        public void InDebugModeTheBoardsLinesAreShownUntilThePageIsLeft()
        {
            Ui.Run(() =>
            {
                var form = Ui.Window("Котелок-4");
                var terminal = OpenTerminal(form);
                var log = terminal.Field<TextBox>("textBox1");
                terminal.Field<RadioButton>("radioButtonDebug").Checked = true;
                Assert.Contains("SET 2.0.0.10", log.Text);
                terminal.Field<Button>("buttonGasCalibrate").PerformClick();
                Assert.Contains("SET 2.0.0.32", log.Text);

                terminal.Field<Button>("buttonClear").PerformClick();
                Assert.Equal("", log.Text);
                Ui.Raise(terminal, "UserControlTerminal_Leave", EventArgs.Empty);
                Assert.False(terminal.Field<RadioButton>("radioButtonDebug").Checked);
                Assert.True(form.ReadDevice());
                Assert.Equal("", log.Text);

                // In the control mode the board sends nothing.
                terminal = OpenTerminal(form);
                terminal.Field<RadioButton>("radioButtonControl").Checked = true;
                terminal.Field<Button>("buttonGasDelete").PerformClick();
                Assert.Equal("", log.Text);
            });
        }

        [Fact]
        public void TheBoardTypeSetIsWhatIsReadBack()
        {
            Ui.Run(() =>
            {
                var form = Ui.Window("Котелок-4");
                var terminal = OpenTerminal(form);
                terminal.Field<RadioButton>("radioButtonIp7").Checked = true;
                terminal.Field<Button>("buttonKt3Mode").PerformClick();
                terminal.Field<RadioButton>("radioButtonKt4").Checked = true;
                Assert.Equal(8, SimulatedBoard.Get(form.comboBoxPort.Text).TypeCode);

                Assert.True(form.ReadDevice());
                Assert.True(terminal.Field<RadioButton>("radioButtonIp7").Checked);
                Assert.Equal("ИПРо-7", form.Module<UserControlKtInfo>().Field<TextBox>("textBoxDeviceType").Text);
            });
        }
    }
}
