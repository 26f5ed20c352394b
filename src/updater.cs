/*
 * Updates a device's firmware from a file through a fixed sequence of request/reply commands,
 * reporting each step's text and percentage to Globals.form, and separately offers AES-256-CBC
 * decryption of a buffer with the class's constant key and IV. Update first makes sure the device
 * is in boot mode, rebooting it and waiting for its port to vanish and return if needed. It then
 * reads board information, authenticates with an MD5 of the serial-number reply, erases, writes
 * the file in 32-byte blocks and reads every block back to compare. If the device answers
 * CMD_INFO_NEW, a second stage sets the clock, erases the main area, copies and checks it before
 * CMD_RUN starts the new program. All steps share one result flag: after the first failure each
 * later step is skipped, exceptions are caught into the flag, and the finally block closes the
 * device whatever happens.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using IproDevice;
using System.IO.Ports;

namespace Multiconfig
{
    /// <summary>
    /// Every member is static and Update keeps all of its progress in locals, so nothing carries
    /// over between calls.
    /// </summary>
    public static class Updater
    {
        /// <summary>
        /// Every request frame starts with ADDR_TO_DEVICE; a reply is accepted only when byte 0 is
        /// ADDR_TO_HOST and byte 1 echoes the command byte that was sent.
        /// </summary>
        const byte ADDR_TO_HOST = 0xC0;
        const byte ADDR_TO_DEVICE = 0x80;

        /// <summary>
        /// Each value is cast to a byte and sent as byte 1 of a request, and CMD_STATUS requests
        /// carry the command being polled as byte 2, so these numbers must match what the device
        /// expects.
        /// </summary>
        enum Command : int
        {
            CMD_INFO = 1,
            CMD_ID = 2,
            CMD_AUTH = 3,
            CMD_ERASE = 4,
            CMD_WRITE = 5,
            CMD_READ = 6,
            CMD_RUN = 7,

            CMD_STATUS = 9,
            CMD_INFO_NEW = 10,
            CMD_APPS = 11,
            CMD_TIME = 12,
            CMD_COPY = 13,
            CMD_ERASE_MAIN = 14,
            CMD_CHECK_MAIN = 15,
        }

        const string AES_KEY = "REPLACE_WITH_32_BYTE_AES_KEY____";
        const string AES_IV = "REPLACE_16B_IV__";
        /// <summary>
        /// Decrypts with the ASCII bytes of AES_KEY and AES_IV as key and IV; the parameter named
        /// plain holds the encrypted input.
        /// </summary>
        public static byte[] decrypt(byte[] plain)
        {
            return decryptStream(plain, Encoding.ASCII.GetBytes(AES_KEY), Encoding.ASCII.GetBytes(AES_IV));
        }

        /// <summary>
        /// With CBC mode and PaddingMode.None nothing is stripped, so for whole 16-byte blocks the
        /// output is exactly as long as the input and any padding the sender added stays in it.
        /// </summary>
        static byte[] decryptStream(byte[] plain, byte[] Key, byte[] IV)
        {
            byte[] result;
            using (Rijndael aes = Rijndael.Create())
            {
                // Set the key size, in bits (128, 192, 256)
                aes.KeySize = 256;

                // Assigning the Key sets the key size from its length, overriding the KeySize line
                // above; a key or IV of a length AES does not accept makes the setter throw.
                aes.Key = Key;
                aes.IV = IV;
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.None;

                // Create decryption object with keys
                ICryptoTransform decryptor = aes.CreateDecryptor(aes.Key, aes.IV);


                // Create the streams used for decryption.
                using (MemoryStream sourceStream = new MemoryStream())
                {
                    // In write mode the CryptoStream decrypts whatever is written to it and pushes
                    // the result into sourceStream.
                    using (CryptoStream csDecrypt = new CryptoStream(sourceStream, decryptor, CryptoStreamMode.Write))
                    {
                        using (BinaryWriter sourceWriter = new BinaryWriter(csDecrypt))
                        {
                            sourceWriter.Write(plain, 0, plain.Length);
                        }
                        // Read only after the BinaryWriter is disposed: disposing it closes the
                        // CryptoStream, which flushes the final block into sourceStream, and
                        // ToArray still works on a closed MemoryStream.
                        result = sourceStream.ToArray();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns true only when every step, including closing the device, succeeds; any
        /// exception, the firmware-mismatch one included, is caught and turned into false, so
        /// callers see failures only through the return value and the status text.
        /// </summary>
        public static bool Update(Device dev, string filename)
        {
            // Cap on the bytes written when restore_flash is set; a 300000-byte file, for example,
            // is cut to its first 225280 bytes.
            const int MaxApplicationLen = 225280;

            int i;
            bool result = true;
            // Percentage shown on the form, shared by all steps and reset to 0 between them.
            int prog = 0;
            byte[] resp;
            byte[] cmd;
            // Stays null until the file is read, which happens only if the boot-mode and
            // authentication steps succeeded.
            byte[] information = null;
            // Set when the device answers CMD_INFO_NEW; it alone decides whether the time,
            // main-erase, copy and check steps run.
            bool check_main_failed = false;
            // Defaults to true and is recomputed from byte 5 of the CMD_INFO reply; it decides
            // whether the file is truncated to MaxApplicationLen.
            bool restore_flash = true;

            try
            {
                dev.Open();

                #region ask_device_information
                try
                {
                    prog = 0;
                    Globals.form.UpdateStatus("Проверка режима устройства", prog);

                    // A null from Connect fails the update; otherwise Board tells whether the
                    // device is already in boot mode, in which case the reboot is skipped.
                    if(dev.Connect() == null)
                    {
                        result = false;
                    }
                    else if (dev.Board != Device.DeviceType.BOARD_BOOT)
                    {
                        Globals.form.UpdateStatus("Перезагрузка устройства", prog);
                        // Asks the device to restart into boot mode through this parameter write;
                        // a false return fails the update, but the wait for the port below still
                        // runs.
                        if (dev.SetParameter(Device.ParameterGroup.PG_BOOT, 0, 0, 9, 1, new byte[] { 1 }))
                        {
                            // Closed before waiting so the port can be reopened once it comes
                            // back; the loop then waits up to 10 × 500 ms for its name to drop out
                            // of SerialPort.GetPortNames.
                            dev.Close();
                            for (i = 0; i < 10; ++i)
                            {
                                prog += 5;
                                Globals.form.UpdateStatus("Ожидание устройства", prog);
                                System.Threading.Thread.Sleep(500);
                                if (Array.IndexOf(SerialPort.GetPortNames(), dev.Port.PortName) < 0)
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            result = false;
                        }

                        // Waits up to 10 × 1000 ms for the port name to reappear and reopens it;
                        // progress climbs 5 per pass in both loops, so 4 passes above and 3 here
                        // show 35%.
                        for (i = 0; i < 10; ++i)
                        {
                            prog += 5;
                            Globals.form.UpdateStatus("Ожидание устройства", prog);
                            System.Threading.Thread.Sleep(1000);
                            if (Array.IndexOf(SerialPort.GetPortNames(), dev.Port.PortName) >= 0)
                            {
                                dev.Open();
                                break;
                            }
                        }
                        // If the port never reappeared, this throw lands in the catch below and
                        // the update fails.
                        if (!dev.Port.IsOpen)
                            throw new Exception("Не удалось перезагрузить устройство");
                    }
                }
                catch
                {
                    // Any exception during the mode check or reboot fails the update here, without
                    // reaching the outer catch.
                    result = false;
                }

                if (result)
                {
                    prog = 0;
                    Globals.form.UpdateStatus("Запрос информации о плате");
                    // The reply is shown as ASCII text from byte 2 on, and its byte 5 sets
                    // restore_flash: a value of 0x42 gives true, 0x43 or more gives false.
                    resp = dev.dev.SendReceive(new byte[] { ADDR_TO_DEVICE, (byte)Command.CMD_INFO });
                    if (resp == null || resp[0] != ADDR_TO_HOST || resp[1] != (byte)Command.CMD_INFO)
                    {
                        result = false;
                    }
                    else
                    {
                        restore_flash = resp[5] < 0x43;
                        Globals.form.UpdateStatus(Encoding.ASCII.GetString(resp, 2, resp.Length - 2));
                    }
                }

                if (result)
                {
                    Globals.form.UpdateStatus("Запрос серийного номера");
                    resp = dev.dev.SendReceive(new byte[] { ADDR_TO_DEVICE, (byte)Command.CMD_ID });
                    // The serial-number reply must be exactly 14 bytes: the two header bytes plus
                    // the 12 bytes that are hashed.
                    if (resp == null || resp.Length != 14 || resp[0] != ADDR_TO_HOST ||
                        resp[1] != (byte)Command.CMD_ID)
                    {
                        result = false;
                    }
                    else
                    {
                        // The authentication answer is the 16-byte MD5 of reply bytes 2 to 13,
                        // sent after the two header bytes as an 18-byte CMD_AUTH frame; the device
                        // must reply with status byte 0.
                        var md5 = MD5.Create();
                        byte[] hash = md5.ComputeHash(resp, 2, 12);

                        cmd = new byte[hash.Length + 2];
                        cmd[0] = ADDR_TO_DEVICE;
                        cmd[1] = (byte)Command.CMD_AUTH;
                        Array.Copy(hash, 0, cmd, 2, hash.Length);

                        resp = dev.dev.SendReceive(cmd);
                        if (resp == null || resp.Length != 3 || resp[0] != ADDR_TO_HOST ||
                            resp[1] != (byte)Command.CMD_AUTH || resp[2] != 0)
                        {
                            Globals.form.UpdateStatus("Ошибка авторизации");
                            result = false;
                        }
                    }
                }
                #endregion

                if (result)
                {
                    // Reads the whole file into memory with a single Read call sized to the file
                    // length.
                    var fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
                    byte[] fcontent = new byte[fs.Length];
                    fs.Read(fcontent, 0, fcontent.Length);
                    fs.Close();

                    if (restore_flash)
                    {
                        // limit buffer to the maximum application length
                        int len = MaxApplicationLen;
                        // Keeps the shorter of the file and MaxApplicationLen; a 100000-byte file
                        // is copied whole.
                        information = new byte[fcontent.Length > len? len : fcontent.Length];
                        Array.Copy(fcontent, information, information.Length);
                    }
                    else
                    {
                        // Without restore_flash the whole file is sent, whatever its size.
                        information = new byte[fcontent.Length];
                        Array.Copy(fcontent, information, fcontent.Length);
                    }
                }

                prog = 0;
                Globals.form.UpdateProgress(prog);

                #region erase
                if (result)
                {
                    Globals.form.UpdateStatus("Очистка прошивки", prog);
                    // CMD_ERASE only has to be accepted with status 0; the erase's progress is
                    // then followed by polling CMD_STATUS with CMD_ERASE as its argument.
                    resp = dev.dev.SendReceive(new byte[] { ADDR_TO_DEVICE, (byte)Command.CMD_ERASE });
                    if (resp == null || resp.Length != 3 || resp[0] != ADDR_TO_HOST ||
                        resp[1] != (byte)Command.CMD_ERASE || resp[2] != 0)
                    {
                        result = false;
                    }
                    else
                    {
                        // tries counts only missing replies, 100 of them with 100 ms between;
                        // replies that report progress don't use it up, so polling goes on while
                        // the device keeps answering. Status 3 or 4 or a malformed reply fails the
                        // step, and byte 3 is shown as the percentage.
                        int tries = 100;
                        do
                        {
                            resp = dev.dev.SendReceive(new byte[] { ADDR_TO_DEVICE, (byte)Command.CMD_STATUS, (byte)Command.CMD_ERASE });
                            if (resp == null && tries > 0)
                            {
                                --tries;
                                System.Threading.Thread.Sleep(100);
                                continue;
                            }
                            if (resp == null || resp.Length != 4 || resp[0] != ADDR_TO_HOST ||
                                resp[1] != (byte)Command.CMD_STATUS || resp[2] == 3 || resp[2] == 4)
                            {
                                result = false;
                                break;
                            }
                            else
                            {
                                prog = resp[3];
                                Globals.form.UpdateProgress(prog);
                                Globals.form.UpdateStatus("Очистка " + prog.ToString() + "%", prog);
                            }
                        } while ((tries > 0 && resp == null) || resp[2] != 0);
                    }
                }
                #endregion

                prog = 0;
                Globals.form.UpdateProgress(prog);

                #region write
                // Each block frame is 38 bytes: header, 4-byte little-endian offset, then 32 data
                // bytes; i = 0x12345, for example, gives offset bytes 45 23 01 00.
                for (i = 0; i < information.Length && result == true; i += 32)
                {
                    cmd = new byte[32 + 6];
                    cmd[0] = ADDR_TO_DEVICE;
                    cmd[1] = (byte)Command.CMD_WRITE;
                    cmd[2] = (byte)i;
                    cmd[3] = (byte)(i >> 8);
                    cmd[4] = (byte)(i >> 16);
                    cmd[5] = (byte)(i >> 24);
                    // The last block of a file that is not whole blocks is padded with zeros.
                    Array.Copy(information, i, cmd, 6, Math.Min(32, information.Length - i));

                    // Percentage of bytes already sent: for a 1000-byte image, i = 320 gives 32.
                    prog = i * 100 / information.Length;
                    Globals.form.UpdateProgress(prog);

                    Globals.form.UpdateStatus("Программирование " + prog.ToString() + "%", prog);

                    resp = dev.dev.SendReceive(cmd);
                    // The write reply is 7 bytes with the result in byte 6: 0 means accepted and
                    // is followed by status polling, 5 means the device rejects this image, and
                    // anything else fails the update.
                    if (resp != null && resp.Length == 7 && resp[0] == ADDR_TO_HOST &&
                        resp[1] == (byte)Command.CMD_WRITE)
                    {
                        if (resp[6] == 0)
                        {
                            // Up to 10 missing replies are retried back to back without a sleep;
                            // status handling matches the erase poll, but no progress is shown
                            // here.
                            int tries = 10;
                            do
                            {
                                resp = dev.dev.SendReceive(new byte[] { ADDR_TO_DEVICE, (byte)Command.CMD_STATUS, (byte)Command.CMD_WRITE });
                                if (resp == null && tries > 0)
                                {
                                    --tries;
                                    continue;
                                }
                                if (resp == null || resp.Length != 4 || resp[0] != ADDR_TO_HOST ||
                                    resp[1] != (byte)Command.CMD_STATUS || resp[2] == 3 || resp[2] == 4)
                                {
                                    result = false;
                                    break;

                                }
                            } while ((tries > 0 && resp == null) || resp[2] != 0);
                        }
                        else if (resp[6] == 5)
                        {
                            Globals.form.UpdateProgress(0);
                            Globals.form.UpdateStatus("Файл прошивки не подходит для вашего устройства");
                            // Thrown after the message so the outer catch turns it into false with
                            // this text left on screen.
                            throw new Exception("Файл прошивки не подходит для вашего устройства");
                        }
                        else
                            result = false;
                    }
                    else
                        result = false;
                }
                #endregion

                #region verify
                // Reads each 32-byte block back with a 6-byte CMD_READ frame using the same offset
                // encoding as the write.
                for (i = 0; i < information.Length && result == true; i += 32)
                {
                    cmd = new byte[6];
                    cmd[0] = ADDR_TO_DEVICE;
                    cmd[1] = (byte)Command.CMD_READ;
                    cmd[2] = (byte)i;
                    cmd[3] = (byte)(i >> 8);
                    cmd[4] = (byte)(i >> 16);
                    cmd[5] = (byte)(i >> 24);

                    prog = i * 100 / information.Length;
                    Globals.form.UpdateProgress(prog);

                    Globals.form.UpdateStatus("Проверка " + prog.ToString() + "%", prog);

                    resp = dev.dev.SendReceive(cmd);
                    // A good read reply is 39 bytes with status 0 in byte 6 and the data from byte
                    // 7; bytes 2 to 5 are not checked.
                    if (resp != null && resp.Length == 32 + 7 && resp[0] == ADDR_TO_HOST &&
                        resp[1] == (byte)Command.CMD_READ && resp[6] == 0)
                    {
                        // Compares against the file block zero-filled to 32 bytes, as it was
                        // written; for a 100-byte image the block at 96 compares 4 file bytes and
                        // 28 zeros.
                        byte[] mini_buf = new byte[32];
                        Array.Copy(information, i, mini_buf, 0, Math.Min(mini_buf.Length, information.Length - i));
                        for (int j = 0; j < mini_buf.Length; ++j)
                        {
                            if (resp[7 + j] != mini_buf[j])
                            {
                                // On the first mismatch the status shows the block offset in
                                // decimal and verification stops.
                                Globals.form.UpdateStatus(i.ToString());
                                result = false;
                                break;
                            }
                        }
                    }
                    else
                        result = false;
                }
                #endregion

                #region check_info_new
                if (result)
                {
                    // Any reply with a matching header counts, whatever its length or content; no
                    // reply or another header leaves check_main_failed false and goes straight on
                    // to CMD_RUN.
                    resp = dev.dev.SendReceive(new byte[] { ADDR_TO_DEVICE, (byte)Command.CMD_INFO_NEW });
                    if (resp != null && resp[0] == ADDR_TO_HOST &&
                        resp[1] == (byte)Command.CMD_INFO_NEW)
                    {
                        check_main_failed = true;
                    }
                }
                #endregion

                // Second stage, run only when the device answered CMD_INFO_NEW; each step inside
                // still checks result, so a failure skips the steps after it.
                if (check_main_failed)
                {
                    if (result)
                    {
                        #region set_time
                        // Unix time in seconds, cut to 32 bits and sent little-endian; 0x65A1B2C3,
                        // for example, goes out as C3 B2 A1 65.
                        var unix = (UInt32)DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
                        byte[] tcmd = new byte[2 + 4];
                        tcmd[0] = ADDR_TO_DEVICE;
                        tcmd[1] = (byte)Command.CMD_TIME;
                        tcmd[2] = (byte)unix;
                        tcmd[3] = (byte)(unix >> 8);
                        tcmd[4] = (byte)(unix >> 16);
                        tcmd[5] = (byte)(unix >> 24);

                        resp = dev.dev.SendReceive(tcmd);
                        Globals.form.UpdateStatus("Установка времени");
                        if (resp != null && resp.Length == 3 && resp[0] == ADDR_TO_HOST &&
                            resp[1] == (byte)Command.CMD_TIME && resp[2] == 0)
                        {
                            // Polled like the write step: up to 10 retries for missing replies, no
                            // sleep and no progress display.
                            int tries = 10;
                            do
                            {
                                resp = dev.dev.SendReceive(new byte[] { ADDR_TO_DEVICE, (byte)Command.CMD_STATUS, (byte)Command.CMD_TIME });
                                if (resp == null && tries > 0)
                                {
                                    --tries;
                                    continue;
                                }
                                if (resp == null || resp.Length != 4 || resp[0] != ADDR_TO_HOST ||
                                    resp[1] != (byte)Command.CMD_STATUS || resp[2] == 3 || resp[2] == 4)
                                {
                                    result = false;
                                    break;

                                }
                            } while ((tries > 0 && resp == null) || resp[2] != 0);
                        }
                        else
                        {
                            result = false;
                        }
                        #endregion
                    }

                    prog = 0;
                    Globals.form.UpdateProgress(prog);

                    #region erase_bak
                    if (result)
                    {
                        Globals.form.UpdateStatus("Очистка прошивки", prog);
                        // Same accept-then-poll pattern as the first erase, with CMD_ERASE_MAIN as
                        // both the command and the polled code.
                        resp = dev.dev.SendReceive(new byte[] { ADDR_TO_DEVICE, (byte)Command.CMD_ERASE_MAIN });
                        if (resp == null || resp.Length != 3 || resp[0] != ADDR_TO_HOST ||
                            resp[1] != (byte)Command.CMD_ERASE_MAIN || resp[2] != 0)
                        {
                            result = false;
                        }
                        else
                        {
                            int tries = 100;
                            do
                            {
                                resp = dev.dev.SendReceive(new byte[] { ADDR_TO_DEVICE, (byte)Command.CMD_STATUS, (byte)Command.CMD_ERASE_MAIN });
                                if (resp == null && tries > 0)
                                {
                                    --tries;
                                    System.Threading.Thread.Sleep(100);
                                    continue;
                                }
                                if (resp == null || resp.Length != 4 || resp[0] != ADDR_TO_HOST ||
                                    resp[1] != (byte)Command.CMD_STATUS || resp[2] == 3 || resp[2] == 4)
                                {
                                    result = false;
                                    break;

                                }
                                else
                                {
                                    prog = resp[3];
                                    Globals.form.UpdateProgress(prog);
                                    Globals.form.UpdateStatus("Очистка " + prog.ToString() + "%", prog);
                                }
                            } while ((tries > 0 && resp == null) || resp[2] != 0);
                        }
                    }
                    #endregion

                    prog = 0;
                    Globals.form.UpdateProgress(prog);

                    #region copy
                    if (result)
                    {
                        Globals.form.UpdateStatus("Копирование", prog);
                        // CMD_COPY follows the same pattern; its percentage comes from byte 3 of
                        // each status reply.
                        resp = dev.dev.SendReceive(new byte[] { ADDR_TO_DEVICE, (byte)Command.CMD_COPY });
                        if (resp == null || resp.Length != 3 || resp[0] != ADDR_TO_HOST ||
                            resp[1] != (byte)Command.CMD_COPY || resp[2] != 0)
                        {
                            result = false;
                        }
                        else
                        {
                            int tries = 100;
                            do
                            {
                                resp = dev.dev.SendReceive(new byte[] { ADDR_TO_DEVICE, (byte)Command.CMD_STATUS, (byte)Command.CMD_COPY });
                                if (resp == null && tries > 0)
                                {
                                    --tries;
                                    System.Threading.Thread.Sleep(100);
                                    continue;
                                }
                                if (resp == null || resp.Length != 4 || resp[0] != ADDR_TO_HOST ||
                                    resp[1] != (byte)Command.CMD_STATUS || resp[2] == 3 || resp[2] == 4)
                                {
                                    result = false;
                                    break;

                                }
                                else
                                {
                                    prog = resp[3];
                                    Globals.form.UpdateProgress(prog);
                                    Globals.form.UpdateStatus("Копирование " + prog.ToString() + "%", prog);
                                }
                            } while ((tries > 0 && resp == null) || resp[2] != 0);
                        }
                    }
                    #endregion

                    prog = 0;
                    Globals.form.UpdateProgress(prog);

                    #region check
                    if (result)
                    {
                        Globals.form.UpdateStatus("Проверка", prog);
                        // CMD_CHECK_MAIN is the last second-stage step; a failed check leaves
                        // result false so CMD_RUN is not sent.
                        resp = dev.dev.SendReceive(new byte[] { ADDR_TO_DEVICE, (byte)Command.CMD_CHECK_MAIN });
                        if (resp == null || resp.Length != 3 || resp[0] != ADDR_TO_HOST ||
                            resp[1] != (byte)Command.CMD_CHECK_MAIN || resp[2] != 0)
                        {
                            result = false;
                        }
                        else
                        {
                            int tries = 100;
                            do
                            {
                                resp = dev.dev.SendReceive(new byte[] { ADDR_TO_DEVICE, (byte)Command.CMD_STATUS, (byte)Command.CMD_CHECK_MAIN });
                                if (resp == null && tries > 0)
                                {
                                    --tries;
                                    System.Threading.Thread.Sleep(100);
                                    continue;
                                }
                                if (resp == null || resp.Length != 4 || resp[0] != ADDR_TO_HOST ||
                                    resp[1] != (byte)Command.CMD_STATUS || resp[2] == 3 || resp[2] == 4)
                                {
                                    result = false;
                                    break;

                                }
                                else
                                {
                                    prog = resp[3];
                                    Globals.form.UpdateProgress(prog);
                                    Globals.form.UpdateStatus("Проверка " + prog.ToString() + "%", prog);
                                }
                            } while ((tries > 0 && resp == null) || resp[2] != 0);
                        }
                    }
                    #endregion
                }

                // Progress is reset whether or not the update has succeeded so far.
                Globals.form.UpdateProgress(0);
                #region run
                if (result)
                {
                    Globals.form.UpdateStatus("Запуск обновленной программы");
                    // Sent only after every earlier step succeeded; the 3-byte reply must carry
                    // status 0.
                    resp = dev.dev.SendReceive(new byte[] { ADDR_TO_DEVICE, (byte)Command.CMD_RUN });
                    if (resp == null || resp.Length != 3 || resp[0] != ADDR_TO_HOST ||
                        resp[1] != (byte)Command.CMD_RUN || resp[2] != 0)
                    {
                        result = false;
                    }
                }
                #endregion
            }
            catch
            {
                // Catches exceptions from opening the device, reading the file and the
                // firmware-mismatch throw, and reports them only as false.
                result = false;
            }
            finally
            {
                try
                {
                    // Close runs on every path; if it throws, the update counts as failed even
                    // when all steps succeeded.
                    dev.Close();
                }
                catch
                {
                    result = false;
                }
            }

            return result;
        }
    }
}
