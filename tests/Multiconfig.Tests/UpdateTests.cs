/*
 * Tests firmware updates from a file and from a local FTP server, against a simulated board. Each
 * test starts an update on the window thread, then uses Finish to wait until the form is not Busy
 * and a message box has been shown. It then checks the last message and the firmware the board
 * holds. FtpServer builds a firmware folder, starts pyftpdlib on a free loopback port and points
 * the FirmwareServer setting at it. Disposing the server stops it and removes the folder.
 * Ui.Answer gives the reply to the form's question about a found update.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Windows.Forms;
using IproDevice;
using Xunit;

namespace Multiconfig.Tests
{
    /// <summary>Firmware updates from a file and from an FTP server on this machine.</summary>
    public class UpdateTests
    {
        /// <summary>
        /// The updater waits for its port in SerialPort.GetPortNames(), so these runs use a port
        /// that the list holds (CI links /dev/ttyUSB0). The board is brought back to its program.
        /// </summary>
        static string UpdatePort()
        {
            // The first name the system lists; the assert fails the test with a hint when there is
            // none.
            string port = SerialPort.GetPortNames().FirstOrDefault();
            Assert.True(port != null, "No serial port name on this machine (make one, e.g. ln -s /dev/null /dev/ttyUSB0)");
            var dev = new Device(port);
            dev.Open();
            // If an earlier run left the board in its boot loader, these two bytes are sent so
            // each test starts with the board in its program.
            if (dev.Board == Device.DeviceType.BOARD_BOOT)
                dev.SendReceive(new byte[] { 0x80, 7 });
            dev.Close();
            return port;
        }

        /// <summary>
        /// Random bytes that repeat for a given seed, in 32-byte blocks: 200 blocks gives 6400
        /// bytes.
        /// </summary>
        static byte[] Image(int blocks, int seed)
        {
            var image = new byte[blocks * 32];
            new Random(seed).NextBytes(image);
            return image;
        }

        static string Finish(FormMain form)
        {
            // Ui.Window clears Messages, so at least one message means this update has reported.
            // The 60 s limit covers writing a whole image.
            Assert.True(Ui.WaitFor(() => !form.Busy && Ui.Messages.Count > 0, 60000));
            return Ui.Messages.Last();
        }

        [Fact]
        public void FirmwareFileIsInstalledOnTheBoard()
        {
            Ui.Run(() =>
            {
                var form = Ui.Window("Котелок-4", UpdatePort());
                byte[] image = Image(200, 1);
                string path = Path.GetTempFileName();
                File.WriteAllBytes(path, image);
                int progress = 0;
                // Samples the progress bar every 20 ms while WaitFor pumps messages. It keeps the
                // maximum, since the bar need not stay at its peak once the update ends.
                var timer = new Timer { Interval = 20 };
                timer.Tick += (s, e) => progress = Math.Max(progress, form.progressBar.Value);
                timer.Start();
                form.UpdateFromFile(path);
                // The button is already disabled on return, so the update runs in the background
                // while the test waits.
                Assert.False(form.buttonUpdateFile.Enabled);
                Assert.Equal("Прошивка обновлена успешно", Finish(form));
                timer.Stop();
                Assert.True(progress > 0);
                Assert.Equal(image, SimulatedBoard.Get(form.comboBoxPort.Text).Firmware);
                Assert.True(form.buttonUpdateFile.Enabled);
                File.Delete(path);
            });
        }

        [Fact]
        public void FileOfNoWholeBlocksIsInstalledWithItsLastBlockPadded()
        {
            Ui.Run(() =>
            {
                var form = Ui.Window("Котелок-4", UpdatePort());
                string path = Path.GetTempFileName();
                // 80 bytes is 2 whole 32-byte blocks plus 16 bytes. The board is expected to hold
                // the file followed by 16 zero bytes, 96 bytes in all.
                byte[] file = Image(3, 2).Take(80).ToArray();
                File.WriteAllBytes(path, file);
                form.UpdateFromFile(path);
                Assert.Equal("Прошивка обновлена успешно", Finish(form));
                Assert.Equal(file.Concat(new byte[16]), SimulatedBoard.Get(form.comboBoxPort.Text).Firmware);
                File.Delete(path);
            });
        }

        /// <summary>An anonymous FTP server on a free local port, serving a folder made here.</summary>
        sealed class FtpServer : IDisposable
        {
            readonly Process process;
            public readonly string Folder = Path.Combine(Path.GetTempPath(), "fw-" + Guid.NewGuid().ToString("N"));

            public FtpServer(string version, byte[] image, bool goodHash = true, string name = "Kotelok3", string extension = ".ipr")
            {
                // The server tree is firmware/<name>/ holding <name>_ver.txt,
                // <name>_app<extension> and <name>_app.md5.
                string family = Path.Combine(Folder, "firmware", name);
                Directory.CreateDirectory(family);
                File.WriteAllText(Path.Combine(family, name + "_ver.txt"), version);
                File.WriteAllBytes(Path.Combine(family, name + "_app" + extension), image);
                // With goodHash false the listed hash is of a single zero byte, so it will not
                // match the downloaded image.
                byte[] hash = MD5.Create().ComputeHash(goodHash ? image : new byte[1]);
                // An md5sum-style line: lowercase hex digest, two spaces, file name.
                File.WriteAllText(Path.Combine(family, name + "_app.md5"), BitConverter.ToString(hash).Replace("-", "").ToLower() + "  " + name + "_app" + extension + "\n");

                // Port 0 lets the system pick a free port, and the listener is stopped at once so
                // the server can bind it.
                var listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                int port = ((IPEndPoint)listener.LocalEndpoint).Port;
                listener.Stop();
                process = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p " + port + " -d " + Folder) { UseShellExecute = false, RedirectStandardError = true });
                // Standard error is read asynchronously and dropped, so the redirected pipe is
                // drained rather than left to fill.
                process.ErrorDataReceived += (s, e) => { };
                process.BeginErrorReadLine();
                // Polls for up to 10 s until a connection succeeds, so no test starts before the
                // server listens.
                Assert.True(Ui.WaitFor(() => { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch { return false; } }, 10000));
                Properties.Settings.Default["FirmwareServer"] = "127.0.0.1:" + port;
            }

            public void Dispose()
            {
                if (!process.HasExited)
                    process.Kill();
                // Waits for the process to end before the folder it serves is deleted.
                process.WaitForExit();
                Directory.Delete(Folder, true);
            }
        }

        [Fact]
        public void NewerFirmwareIsDownloadedAndInstalled()
        {
            Ui.Run(() =>
            {
                byte[] image = Image(100, 3);
                using (new FtpServer("1.0.1", image))
                {
                    var form = Ui.Window("Котелок-4", UpdatePort());
                    // Yes accepts the offered update, so it is downloaded and installed.
                    Ui.Answer = DialogResult.Yes;
                    form.UpdateFromWeb();
                    Assert.Equal("Прошивка обновлена успешно", Finish(form));
                    Assert.StartsWith("Найдено обновление с версии 1.0.0 до 1.0.1", Ui.Messages[0]);
                    // The download is kept under application data as
                    // <name>_FW.<version><extension>. It is deleted so later runs start without
                    // it.
                    string saved = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "IPRo", "fw", "Kotelok3_FW.1.0.1.ipr");
                    Assert.Equal(image, File.ReadAllBytes(saved));
                    File.Delete(saved);
                    Assert.Equal(image, SimulatedBoard.Get(form.comboBoxPort.Text).Firmware);
                }
            });
        }

        [Fact]
        public void FamilyNamedWithoutAnExtensionIsDownloadedAndOneNotOnTheServerHasNoUpdate()
        {
            Ui.Run(() =>
            {
                byte[] image = Image(4, 6);
                using (new FtpServer("1.0.1", image, name: "gate2", extension: ""))
                {
                    var form = Ui.Window("Шлагбаум");
                    var board = SimulatedBoard.Get(form.comboBoxPort.Text);
                    // With code 11 this window looks up the gate2 family, whose file has no
                    // extension.
                    board.TypeCode = 11;
                    // No declines the install, yet the download is still saved, and Finish returns
                    // the offer message.
                    Ui.Answer = DialogResult.No;
                    form.UpdateFromWeb();
                    Assert.StartsWith("Найдено обновление с версии 1.0.0 до 1.0.1", Finish(form));
                    string saved = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "IPRo", "fw", "gate2_FW.1.0.1");
                    Assert.Equal(image, File.ReadAllBytes(saved));
                    File.Delete(saved);

                    // With code 6 the family is absent from the server. That gives a message of
                    // its own, not the one for an equal version.
                    board.TypeCode = 6;
                    form.UpdateFromWeb();
                    Assert.Equal("Не найдено обновление для подключенного устройства", Finish(form));
                }
            });
        }

        [Fact]
        public void SameVersionOnTheServerIsNoUpdate()
        {
            Ui.Run(() =>
            {
                using (new FtpServer("1.0.0", Image(4, 4)))
                {
                    // No port is given, so a new simulated board reports 1.0.0, the same as the
                    // server.
                    var form = Ui.Window("Котелок-4");
                    form.UpdateFromWeb();
                    Assert.Equal("Отстутсвует обновление для подключенного устройства", Finish(form));
                }
            });
        }

        [Fact]
        public void DownloadWithAWrongHashFails()
        {
            Ui.Run(() =>
            {
                // The version is newer, but the hash check fails, so the update stops at the
                // download.
                using (new FtpServer("2.0.0", Image(4, 5), goodHash: false))
                {
                    var form = Ui.Window("Котелок-4");
                    form.UpdateFromWeb();
                    Assert.Equal("Не удалось скачать файл обновления", Finish(form));
                }
            });
        }
    }
}
