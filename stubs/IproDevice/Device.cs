// Stand-in for the board library's Device: the configurator's connection to a controller board.
// It talks to the simulated board (SimulatedBoard.cs) that stands on its port name; no real port is opened.
using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace IproDevice
{
    public class Device
    {
        public enum ParameterGroup
        {
            Memory = 1,
            // Identification and system parameters (type, revision, version, clock, time zone, modes).
            System = 2, system = System, Device = System, DeviceGroup = System, IdentificationData = System,
            Info = System, Time = System, Clock = System, Monitoring = System, NM = System, PG_BOOT = System,
            GSM = 3, Gsm = GSM, gsm = GSM, ModemGsm = GSM,
            Common = 4, common = Common,
            Climat = 5,
            EthernetData = 6,
            General = 7,
            IP7Climat = 8,
            Main = 9,
            Operations = 10,
            PID = 11,
            PLAN = 12,
            PLAN_OT_MIN = 13,
            Pressure = 14,
            Real = 15,
            Rssi = 16,
            SD = 17,
            SETUP = 18,
            ScConnect = 19,
            Sensors = 20,
            UserExt = 21,
            Wifi = 22,
            Zones = 23,
            gl_log = 24,
            деЗоны = 25,
        }

        public enum ProtocolType { Request1 = 1, Generation3, IpRam3, v1v3, v10_1 }

        public enum DeviceType { BOARD_MAIN = 1, BOARD_BOOT }

        public enum TypeDevice { NONE = 0, kt_gas = 5 }

        const byte OP_GET = 0x02, OP_SET = 0x03;

        readonly BoardPort port;

        public Device(string portName)
        {
            port = new BoardPort(portName);
        }

        public BoardPort Port { get { return port; } }

        /// <summary>The transport that carries raw frames; here the device itself.</summary>
        public Device dev { get { return this; } }

        SimulatedBoard Simulated { get { return SimulatedBoard.Get(port.PortName); } }

        public ProtocolType ProtocolVersion { get { return Simulated.Protocol; } }
        public DeviceType Board { get { return Simulated.InBootloader ? DeviceType.BOARD_BOOT : DeviceType.BOARD_MAIN; } }
        public int OutWrCount { get { return Simulated.OutWrCount; } }
        public int OutRfCount { get { return Simulated.OutRfCount; } }

        public void Open()
        {
            port.Open();
        }

        public void Close()
        {
            port.Close();
        }

        /// <summary>The board's identity, or null when it does not answer.</summary>
        public object Connect()
        {
            if (!port.IsOpen)
                return null;
            return Simulated.Identity;
        }

        public byte[] SendReceive(byte[] request)
        {
            if (!port.IsOpen)
                throw new InvalidOperationException("The port is closed.");
            return Simulated.Handle(request);
        }

        static byte[] Frame(byte op, ParameterGroup group, int index1, int index2, int param, int count, byte[] data)
        {
            var f = new List<byte> { op, checked((byte)index1), checked((byte)index2), (byte)group, checked((byte)param) };
            if (count >= 0 || data != null)
                f.Add((byte)Math.Max(count, 0));
            if (data != null)
                f.AddRange(data);
            return f.ToArray();
        }

        static byte[] Payload(byte[] reply)
        {
            if (reply == null || reply.Length <= 6)
                return null;
            byte[] data = new byte[reply.Length - 6];
            Array.Copy(reply, 6, data, 0, data.Length);
            return data;
        }

        public byte[] GetParameter(ParameterGroup group, int index1, int index2, int param)
        {
            return Payload(SendReceive(Frame(OP_GET, group, index1, index2, param, -1, null)));
        }

        public byte[] GetParameter(ParameterGroup group, int index1, int index2, int param, byte[] data)
        {
            return Payload(SendReceive(Frame(OP_GET, group, index1, index2, param, 0, data ?? new byte[0])));
        }

        public byte[] GetParameter(ParameterGroup group, int index1, int index2, int param, int count, byte[] data)
        {
            return Payload(SendReceive(Frame(OP_GET, group, index1, index2, param, count, data ?? new byte[0])));
        }

        public bool SetParameter(ParameterGroup group, int index1, int index2, int param, byte[] data)
        {
            return SetParameter(group, index1, index2, param, 0, data);
        }

        public bool SetParameter(ParameterGroup group, int index1, int index2, int param, int count, byte[] data, int timeout = 1000)
        {
            byte[] reply = SendReceive(Frame(OP_SET, group, index1, index2, param, count, data ?? new byte[0]));
            return reply != null && reply.Length >= 6 && reply[5] == 0;
        }

        static readonly Dictionary<int, string> deviceNames = new Dictionary<int, string>
        {
            { 1, "ИПРо-2" }, { 2, "Протечка" }, { 3, "Котелок-3" }, { 4, "Котелок-4" }, { 5, "Шлагбаум-3" },
            { 7, "ИПРо-3" }, { 8, "ИПРо-7" }, { 11, "ИПРо-3A" }, { 12, "Котелок-4-Dalvidor" }, { 13, "Котелок-4М" },
            { 14, "ИПРо-3M" }, { 15, "Теплица" }, { 16, "Теплица Про" }, { 17, "Котелок-М" }, { 21, "Шлагбаум-М" },
            { 23, "Шлагбаум-4" }, { 24, "IXRETOR" },
        };

        public string GetDeviceName(ushort type)
        {
            string name;
            return deviceNames.TryGetValue(type, out name) ? name : "Неизвестное устройство (" + type + ")";
        }

        static readonly string[] presets = { "Другой", "МТС", "Билайн", "Мегафон", "Теле 2", "Йота" };

        public string GetPresetName(int preset)
        {
            return preset >= 0 && preset < presets.Length ? presets[preset] : "";
        }
    }
}
