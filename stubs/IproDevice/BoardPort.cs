// Stand-in for the serial port of the board library: Mono cannot open a pseudo-terminal as a
// serial port, so nothing is opened; the simulated board writes its console lines into it.
using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace IproDevice
{
    public class BoardPort
    {
        readonly Queue<byte> received = new Queue<byte>();

        public BoardPort(string portName)
        {
            PortName = portName;
        }

        public string PortName { get; private set; }

        public bool IsOpen { get; private set; }

        public event SerialDataReceivedEventHandler DataReceived;

        public int BytesToRead
        {
            get { lock (received) return received.Count; }
        }

        public void Open()
        {
            if (string.IsNullOrEmpty(PortName))
                throw new ArgumentException("Не указано имя порта");
            if (!IsOpen)
            {
                IsOpen = true;
                SimulatedBoard.Get(PortName).Attach(this);
            }
        }

        public void Close()
        {
            if (IsOpen)
            {
                IsOpen = false;
                SimulatedBoard.Get(PortName).Detach(this);
                lock (received) received.Clear();
            }
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            int n = 0;
            lock (received)
                while (n < count && received.Count > 0)
                    buffer[offset + n++] = received.Dequeue();
            return n;
        }

        /// <summary>Bytes that the board sends to the PC.</summary>
        internal void Receive(byte[] data)
        {
            lock (received)
                foreach (byte b in data)
                    received.Enqueue(b);
            var handler = DataReceived;
            if (handler != null)
                handler(this, null);
        }
    }
}
