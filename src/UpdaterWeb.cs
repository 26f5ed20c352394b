/*
 * Checks a connected device for newer firmware on an FTP server and saves it locally. LoadFw reads
 * the device's type, board and version parameters and maps the type to a firmware name.
 * GetFwVersion then fetches that name's version text. When it differs, GetFile downloads the image
 * and its MD5 file and returns the image only if the hashes match. Download failures come back as
 * null, and LoadFw reports each outcome through its msg out parameter.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Net;
using System.IO;
using IproDevice;

namespace Multiconfig
{
    public static class UpdaterWeb
    {
        private const string baseURL = "https://updates.example/fw/";
        


        /// <summary>
        /// Returns the MD5 digest as 32 uppercase hex digits with BitConverter's dashes removed, so
        /// bytes 0xAB,0x01 become "AB01".
        /// </summary>
        private static string GetHash(byte[] input)
        {
            MD5 md5Hasher = MD5.Create();
            byte[] data = md5Hasher.ComputeHash(input);
            return BitConverter.ToString(data).Replace("-", "").ToUpper();
        }

        private static byte[] GetBinaryFile(string URL)
        {
            long speed = 0;
            byte[] buffer = null;
            try
            {
                // Open a connection
                WebRequest request = WebRequest.Create(URL);
                request.Timeout = 2000;

                // request the file
                WebResponse response = request.GetResponse();

                // get total length of file
                buffer = new byte[response.ContentLength];

                // retrieve file as stream
                BinaryReader reader = new BinaryReader(response.GetResponseStream());

                int bytes_read = 0;
                int total_bytes_read = 0;
                bool readDone = false;

                while (readDone != true)
                {
                    // Each read asks only for the bytes still missing, written at the running
                    // offset. The loop ends once the total equals the advertised length.
                    bytes_read = reader.Read(buffer, total_bytes_read, Convert.ToInt32(response.ContentLength) - total_bytes_read);
                    total_bytes_read = total_bytes_read + bytes_read;
                    
                    if (total_bytes_read == response.ContentLength)
                    { 
                        // Mark flag to end while loop
                        readDone = true; 
                    }
                }

                speed = Convert.ToInt64(response.ContentLength);
            }
            catch
            {
                return null;
            }
            return buffer;
        }

        private static byte[] DownloadFileFTP(string name)
        {
            string server = Properties.Settings.Default.FirmwareServer;
            string path = "/firmware/" + name;
            string address = "ftp://" + server + path;

            using (WebClient wc = new WebClient())
            {
                wc.Credentials = new NetworkCredential("anonymous", "");
                // A file that cannot be had gives null, which the callers check for.
                try
                {
                    return wc.DownloadData(address);
                }
                catch (WebException)
                {
                    return null;
                }
            }
        }

        public static string GetFwVersion(Device dev, string type)
        {
            const string verTextUrlFileExtension = "_ver.txt";

            // Only the part before the first dot is used. For "Kotelok3.ipr" the request is
            // "Kotelok3/Kotelok3_ver.txt".
            var appTypeString = type.Split('.')[0];

            byte[] verFile;
            if ((verFile = DownloadFileFTP(appTypeString + "/" + appTypeString + verTextUrlFileExtension)) == null)
                return null;

            // The bytes are decoded as UTF-8 and returned untrimmed, and LoadFw compares this
            // string directly.
            return Encoding.UTF8.GetString(verFile);
        }

        public static byte[] GetFile(string filename)
        {
            var appTypeString = filename.Split('.')[0];

            const string appUrlFileExtension = "_app";
            const string hashUrlFileExtension = "_app.md5";

            byte[] file;
            byte[] hash;

            // For "Kotelok3.ipr" this fetches "Kotelok3/Kotelok3_app.ipr" and then
            // "Kotelok3/Kotelok3_app.md5". A name without an extension, such as "gate2", fetches
            // "gate2/gate2_app".
            if ((file = DownloadFileFTP(appTypeString +"/"+ appTypeString + appUrlFileExtension + Path.GetExtension(filename))) == null)
                return null;

            if ((hash = DownloadFileFTP(appTypeString + "/" + appTypeString + hashUrlFileExtension)) == null)
                return null;

            // The hash file is read as a hex digest followed by a space. The text from the first
            // space on is removed and the rest uppercased to match GetHash's form.
            var hashString = Encoding.UTF8.GetString(hash);
            hashString = hashString.ToUpper();
            var index = hashString.IndexOf(' ');
            hashString = hashString.Remove(index);

            if (hashString == GetHash(file))
                return file;


            return null;
        }




        /// <summary>
        /// Returns true only when a newer image was downloaded, verified and written, with filename
        /// holding its path. Every other outcome returns false with msg set, or empty if nothing
        /// could be identified.
        /// </summary>
        public static bool LoadFw(Device dev, out string msg, out string filename)
        {
            byte[] val;

            string fw = "";
            string boardver = "";
            string version = "";
            msg = "";
            filename = "";
            
            
            try
            {
                
                // The finally block closes the device whatever happens and ignores errors from
                // closing. An exception while reading keeps whatever was gathered before it and
                // sets the read-failure message.
                dev.Open();
                if (dev.Connect() != null)
                {
                    if ((val = dev.GetParameter(Device.ParameterGroup.DeviceGroup, 0, 0, 2)) != null)
                    {
                        // The first two bytes become an unsigned 16-bit type code that the chain
                        // maps to a firmware name. Codes 1 to 5 share one file, and any other code
                        // leaves fw empty.
                        int type = BitConverter.ToUInt16(val, 0);
                        fw = type == 11 ? "gate2" : type == 10 ? "leakage1" : type == 9 ? "ipro1" : type == 8 ? "kotelok2" : type == 7 ? "kotelok1" : type == 6 ? "Ipro7.ipr" : type == 5 ? "Kotelok3.ipr" : type == 4 ? "Kotelok3.ipr" : type == 3 ? "Kotelok3.ipr" : type == 2 ? "Kotelok3.ipr" : type == 1 ? "Kotelok3.ipr" : "";
                    }
                    if ((val = dev.GetParameter(Device.ParameterGroup.DeviceGroup, 0, 0, 3)) != null)
                    {
                        string boardName = Encoding.GetEncoding(1251).GetString(val);
                        // Parameters 3 and 4 are decoded with code page 1251 and cut at the first
                        // NUL, treating each field as a zero-terminated string.
                        boardver = boardName.Substring(0, boardName.IndexOf('\0'));
                    }
                    if ((val = dev.GetParameter(Device.ParameterGroup.DeviceGroup, 0, 0, 4)) != null)
                    {
                        string appVersion = Encoding.GetEncoding(1251).GetString(val);
                        version = appVersion.Substring(0, appVersion.IndexOf('\0'));
                        if (fw == "ipro6")
                            fw += version[0] == 'A' ? "a" : "b";
                    }
                }
                
            }
            catch
            {           
                msg = "Не удалось считать информацию с устройства";
            }
            finally
            {
                try
                {
                    dev.Close();
                }
                catch { }
            }

            if (fw == "")
                return false;

            var serverVersion = GetFwVersion(dev, fw);

            string newVersion = "";

            // A server answer shorter than three characters counts as no update. Any other
            // exact-string difference counts as one: device "1.2" against server "1.3" reports an
            // update from 1.2 to 1.3.
            if (serverVersion != null && serverVersion.Length >= 3)
            {
                if (version == serverVersion)
                    msg = "Отстутсвует обновление для подключенного устройства";
                else
                {
                    msg = "Найдено обновление с версии " + version + " до " + serverVersion + "\r\n";
                    newVersion = serverVersion;
                }
            }
            else
                msg = "Не найдено обновление для подключенного устройства";

        
            if (newVersion != "")
            {
                // GetFile receives the full name, so the image is fetched with the same extension
                // it is saved under.
                byte[] file = GetFile(fw);
                if (file != null)
                {
                    string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\IPRo\\fw";
                    if (!Directory.Exists(path))
                        Directory.CreateDirectory(path);
                    // For fw "Kotelok3.ipr" and version "1.3" this gives
                    // <AppData>\IPRo\fw\Kotelok3_FW.1.3.ipr. FileMode.Create overwrites any
                    // existing file of that name.
                    filename = path + "\\" + fw.Split('.')[0] + "_FW." + newVersion + Path.GetExtension(fw);
                    using (FileStream stream = new FileStream(filename, FileMode.Create, FileAccess.Write))
                    {
                        stream.Write(file, 0, file.Length);
                        stream.Flush();
                    }
                    return true;
                }
                else
                    msg="Не удалось скачать файл обновления";
            }
            return false;
        }
    }
}
