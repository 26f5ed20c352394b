/*
 * Drives the terminal page of the main window against a simulated board. OpenTerminal selects the
 * page and calls the module's Enter handler directly, as the control would. The first test checks
 * that debug mode logs the board's lines, including lines caused by a device opened on another
 * thread. It then checks that leaving the page turns debug mode off, so a later read adds nothing
 * to the log. The second test checks that a board type written from the terminal is what
 * ReadDevice shows afterwards.
 */
using System;
using System.Threading;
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
            // Raise calls the private handler by reflection, with the module itself as sender.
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
                // WaitFor pumps messages while polling, up to its default 20 s, because the
                // board's lines arrive asynchronously.
                Assert.True(Ui.WaitFor(() => log.Text.Contains("SET 2.0.0.10")));
                terminal.Field<Button>("buttonGasCalibrate").PerformClick();
                Assert.True(Ui.WaitFor(() => log.Text.Contains("SET 2.0.0.32")));

                // A serial port raises its data event on a thread of its own: the line is still
                // added on the window's thread.
                Control.CheckForIllegalCrossThreadCalls = true;
                try
                {
                    string port = form.comboBoxPort.Text;
                    Exception error = null;
                    // A second Device on the same port name sends one parameter read. An exception
                    // on this thread would not fail the test, so it is stored in error and checked
                    // after the thread ends.
                    var reader = new Thread(() =>
                    {
                        try
                        {
                            var dev = new Device(port);
                            dev.Open();
                            dev.GetParameter(Device.ParameterGroup.Sensors, 0, 0, 7);
                            dev.Close();
                        }
                        catch (Exception ex) { error = ex; }
                    });
                    reader.Start();
                    // Both must hold: the thread has finished and its GET line reached the log
                    // through the window thread.
                    Assert.True(Ui.WaitFor(() => !reader.IsAlive && log.Text.Contains("GET 20.0.0.7")));
                    Assert.Null(error);
                }
                finally
                {
                    // Restores the flag even when an assertion throws, so later tests run with it
                    // off.
                    Control.CheckForIllegalCrossThreadCalls = false;
                }

                terminal.Field<Button>("buttonClear").PerformClick();
                Assert.Equal("", log.Text);
                Ui.Raise(terminal, "UserControlTerminal_Leave", EventArgs.Empty);
                Assert.False(terminal.Field<RadioButton>("radioButtonDebug").Checked);
                // After leaving, debug mode is off, so a full device read must not write to the
                // log.
                Assert.True(form.ReadDevice());
                Assert.Equal("", log.Text);

                // In the control mode the board sends nothing.
                terminal = OpenTerminal(form);
                terminal.Field<RadioButton>("radioButtonControl").Checked = true;
                terminal.Field<Button>("buttonGasDelete").PerformClick();
                // In control mode a gas command adds nothing to the log.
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
                // Only the button writes: checking another type radio afterwards leaves the
                // board's code at 8.
                Assert.Equal(8, SimulatedBoard.Get(form.comboBoxPort.Text).TypeCode);

                Assert.True(form.ReadDevice());
                // Reading the device re-checks the radio of the type written, undoing the later
                // choice.
                Assert.True(terminal.Field<RadioButton>("radioButtonIp7").Checked);
                Assert.Equal("ИПРо-7", form.Module<UserControlKtInfo>().Field<TextBox>("textBoxDeviceType").Text);
            });
        }
    }
}
