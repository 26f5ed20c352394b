// Stand-in for a controller board: a simulated board in memory, one per port name, shared by every
// Device on that name while the program runs. It keeps what is written and gives it back, and it
// answers the bootloader frames of the firmware updater.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace IproDevice
{
    public class SimulatedBoard
    {
        static readonly Dictionary<string, SimulatedBoard> boards = new Dictionary<string, SimulatedBoard>();

        /// <summary>The board on a port name, made at the first call for that name.</summary>
        public static SimulatedBoard Get(string portName)
        {
            lock (boards)
            {
                SimulatedBoard board;
                if (!boards.TryGetValue(portName ?? "", out board))
                    boards[portName ?? ""] = board = new SimulatedBoard();
                return board;
            }
        }

        const byte OP_GET = 0x02, OP_SET = 0x03;
        const int SYSTEM = (int)Device.ParameterGroup.System;

        readonly Dictionary<string, byte[]> store = new Dictionary<string, byte[]>();
        readonly List<BoardPort> ports = new List<BoardPort>();

        SimulatedBoard()
        {
            TypeCode = 4;
            store[Key(SYSTEM, 0, 0, 3)] = Encoding.ASCII.GetBytes("B.1\0");
            store[Key(SYSTEM, 0, 0, 4)] = Encoding.ASCII.GetBytes("1.0.0\0");
            Protocol = Device.ProtocolType.v1v3;
            OutWrCount = 4;
            OutRfCount = 4;
        }

        public Device.ProtocolType Protocol { get; set; }
        public int OutWrCount { get; set; }
        public int OutRfCount { get; set; }
        public bool InBootloader { get; private set; }
        /// <summary>The program image that the board runs (what the bootloader last wrote).</summary>
        public byte[] Firmware { get; private set; }
        /// <summary>The console mode (System parameter 10).</summary>
        public byte Mode { get; private set; } = 1;

        public ushort TypeCode
        {
            get { return BitConverter.ToUInt16(store[Key(SYSTEM, 0, 0, 2)], 0); }
            set { store[Key(SYSTEM, 0, 0, 2)] = BitConverter.GetBytes(value); }
        }

        public object Identity
        {
            get { lock (store) return TypeCode + " " + Text(Key(SYSTEM, 0, 0, 3)); }
        }

        string Text(string key)
        {
            string s = Encoding.GetEncoding(1251).GetString(store[key]);
            return s.IndexOf('\0') >= 0 ? s.Substring(0, s.IndexOf('\0')) : s;
        }

        static string Key(int group, int index1, int index2, int param)
        {
            return group + "." + index1 + "." + index2 + "." + param;
        }

        // Event logs by group: the parameters of the record count, of a record by its index and of
        // erasing the log.
        static readonly Dictionary<int, int[]> logParameters = new Dictionary<int, int[]>
        {
            { (int)Device.ParameterGroup.SD, new[] { 0, 1, 2 } },
            { (int)Device.ParameterGroup.gl_log, new[] { 3, 4, 5 } },
        };
        readonly Dictionary<int, List<byte[]>> logs = new Dictionary<int, List<byte[]>>();

        List<byte[]> Log(int group)
        {
            List<byte[]> log;
            if (!logs.TryGetValue(group, out log))
                logs[group] = log = new List<byte[]>();
            return log;
        }

        /// <summary>An event that happens on the board: its record is added to the log of that group.</summary>
        public void LogEvent(Device.ParameterGroup log, byte[] record)
        {
            lock (store)
                Log((int)log).Add(record);
        }

        // Learning RF codes: started by a write of Operations or Real parameter 0; a code received
        // meanwhile is reported once at Operations parameter 1 (its type, then its bytes).
        const int OPERATIONS = (int)Device.ParameterGroup.Operations, REAL = (int)Device.ParameterGroup.Real;
        bool learning;
        byte[] receivedCode;

        /// <summary>A remote's or a sensor's button pressed: the board takes its code while learning.</summary>
        public bool PressButton(byte type, byte[] code)
        {
            lock (store)
            {
                if (!learning)
                    return false;
                learning = false;
                receivedCode = new[] { type }.Concat(code).ToArray();
                return true;
            }
        }

        // Parameters that the board refuses to set, as older firmware does.
        readonly HashSet<string> refused = new HashSet<string>();

        /// <summary>From now on the board refuses writes of this parameter (at any index).</summary>
        public void Refuse(Device.ParameterGroup group, int param)
        {
            lock (store)
                refused.Add((int)group + "." + param);
        }

        internal void Attach(BoardPort port) { lock (ports) ports.Add(port); }
        internal void Detach(BoardPort port) { lock (ports) ports.Remove(port); }

        /// <summary>What was written to a parameter (null when never written).</summary>
        public byte[] Peek(Device.ParameterGroup group, int index1, int index2, int param)
        {
            lock (store)
            {
                byte[] v;
                return store.TryGetValue(Key((int)group, index1, index2, param), out v) ? v : null;
            }
        }

        internal byte[] Handle(byte[] frame)
        {
            if (frame.Length >= 2 && frame[0] == 0x80)
                return InBootloader ? Bootloader(frame) : null;
            if (InBootloader || frame.Length < 5)
                return null;
            byte[] reply;
            lock (store)
                reply = Parameter(frame);
            if (Mode == 0 || Mode == 7 || Mode == 8)
                Console((frame[0] == OP_SET ? "SET " : "GET ") + frame[3] + "." + frame[1] + "." + frame[2] + "." + frame[4] +
                    (reply == null ? " -> нет данных" : " -> " + (reply.Length - 6) + " байт") + "\r\n");
            return reply;
        }

        void Console(string line)
        {
            byte[] bytes = Encoding.GetEncoding(1251).GetBytes(line);
            BoardPort[] open;
            lock (ports) open = ports.ToArray();
            foreach (var port in open)
                port.Receive(bytes);
        }

        byte[] Parameter(byte[] frame)
        {
            byte op = frame[0];
            int index1 = frame[1], index2 = frame[2], group = frame[3], param = frame[4];
            bool counted = frame.Length > 5;
            int count = counted ? frame[5] : 0;
            byte[] data = counted ? frame.Skip(6).ToArray() : new byte[0];
            string key = Key(group, index1, index2, param);
            byte[] value;

            int[] logParameter;
            if (index1 == 0 && index2 == 0 && logParameters.TryGetValue(group, out logParameter))
            {
                List<byte[]> log = Log(group);
                if (op == OP_GET && !counted && param == logParameter[0])
                    return Reply(frame, BitConverter.GetBytes(log.Count));
                if (op == OP_GET && counted && param == logParameter[1] && data.Length >= 4)
                {
                    int index = BitConverter.ToInt32(data, 0);
                    return index >= 0 && index < log.Count ? Reply(frame, log[index]) : null;
                }
                if (op == OP_SET && param == logParameter[2])
                {
                    log.Clear();
                    return Reply(frame, new byte[0]);
                }
            }

            if (op == OP_GET && group == OPERATIONS && index1 == 0 && index2 == 0 && param == 1 && !counted)
            {
                byte[] code = receivedCode;
                receivedCode = null;
                return code == null ? null : Reply(frame, code);
            }
            if (op == OP_SET && refused.Contains(group + "." + param))
                return Reply(frame, new byte[0], 1);
            if (op == OP_SET && (group == OPERATIONS || group == REAL) && index1 == 0 && index2 == 0 && param == 0)
            {
                learning = data.Length > 0 && data[0] != 0;
                receivedCode = null;
            }

            if (op == OP_GET)
            {
                if (counted && count > 1)
                    key += "#" + (data.Length > 0 ? data[0] : index1);
                else if (counted)
                    key += "#" + BitConverter.ToString(data);
                if (!store.TryGetValue(key, out value))
                    return null;
                return Reply(frame, value);
            }
            if (op != OP_SET)
                return null;

            if (count > 1 && data.Length == 2 * count + 1)
                store[key + "#" + data[0]] = data;
            else if (count > 1 && data.Length == 2 * count)
                store[key + "#" + index1] = new[] { (byte)index1 }.Concat(data).ToArray();
            else if (group == SYSTEM && param == 2)
                TypeCode = data.Length >= 2 ? BitConverter.ToUInt16(data, 0) : data[0];
            else if (group == SYSTEM && param == 9)
                InBootloader = data[0] == 1;
            else
            {
                if (group == SYSTEM && param == 10)
                    Mode = data[0];
                store[key] = data;
            }
            return Reply(frame, new byte[0]);
        }

        static byte[] Reply(byte[] frame, byte[] value, byte status = 0)
        {
            return new byte[] { (byte)(frame[0] | 0x80), frame[1], frame[2], frame[3], frame[4], status }.Concat(value).ToArray();
        }

        #region bootloader
        const byte TO_HOST = 0xC0;
        static readonly byte[] identifier = Encoding.ASCII.GetBytes("SIMBOARD0001");
        bool authorised;
        byte[] image = new byte[0];
        int eraseProgress = -1;

        byte[] Bootloader(byte[] frame)
        {
            byte cmd = frame[1];
            switch (cmd)
            {
                case 1: // information
                    return new byte[] { TO_HOST, cmd }.Concat(Encoding.ASCII.GetBytes("BL 1.0 B.1")).ToArray();
                case 2: // identifier
                    return new byte[] { TO_HOST, cmd }.Concat(identifier).ToArray();
                case 3: // authorisation by the MD5 of the identifier
                    using (var md5 = MD5.Create())
                        authorised = frame.Skip(2).SequenceEqual(md5.ComputeHash(identifier));
                    return new byte[] { TO_HOST, cmd, (byte)(authorised ? 0 : 1) };
                case 4: // erase
                    if (!authorised)
                        return new byte[] { TO_HOST, cmd, 1 };
                    image = new byte[0];
                    eraseProgress = 0;
                    return new byte[] { TO_HOST, cmd, 0 };
                case 9: // status of the command in frame[2]: 0 done, 1 busy, then the progress
                    if (frame[2] == 4 && eraseProgress < 100)
                    {
                        eraseProgress += 50;
                        return new byte[] { TO_HOST, cmd, (byte)(eraseProgress < 100 ? 1 : 0), (byte)eraseProgress };
                    }
                    return new byte[] { TO_HOST, cmd, 0, 100 };
                case 5: // write a 32-byte block
                {
                    int addr = BitConverter.ToInt32(frame, 2);
                    byte status = (byte)(authorised && eraseProgress >= 100 && frame.Length == 38 ? 0 : 1);
                    if (status == 0)
                    {
                        if (image.Length < addr + 32)
                            Array.Resize(ref image, addr + 32);
                        Array.Copy(frame, 6, image, addr, 32);
                    }
                    return frame.Take(6).Concat(new[] { status }).Select((b, i) => i == 0 ? TO_HOST : b).ToArray();
                }
                case 6: // read a 32-byte block back
                {
                    int addr = BitConverter.ToInt32(frame, 2);
                    byte[] block = new byte[32];
                    if (addr + 32 <= image.Length)
                        Array.Copy(image, addr, block, 0, 32);
                    return new byte[] { TO_HOST, cmd }.Concat(frame.Skip(2).Take(4)).Concat(new byte[] { 0 }).Concat(block).ToArray();
                }
                case 7: // run the program
                    Firmware = image;
                    InBootloader = false;
                    authorised = false;
                    eraseProgress = -1;
                    return new byte[] { TO_HOST, cmd, 0 };
                default:
                    return null;
            }
        }
        #endregion
    }
}
