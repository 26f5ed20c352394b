/*
 * Holds one selectable output as an immutable value of kind, device number, channel and display
 * name. Two outputs are equal when kind, device and channel match, whatever their names.
 */
namespace Multiconfig
{
    /// <summary>
    /// Выход устройства: тип, номер устройства, канал и название
    /// </summary>
    public class ClassOutputs
    {
        public enum OutType
        {
            Wired,
            Wireless,
            Group
        }

        public ClassOutputs(int device, int channel, OutType type, string name)
        {
            Device = device;
            Channel = channel;
            Type = type;
            Name = name;
        }

        public OutType Type { get; private set; }
        public int Device { get; private set; }
        public int Channel { get; private set; }
        public string Name { get; private set; }

        public override bool Equals(object obj)
        {
            ClassOutputs other = obj as ClassOutputs;
            return other != null && other.Type == Type && other.Device == Device && other.Channel == Channel;
        }

        public override int GetHashCode()
        {
            // Puts kind, device and channel into separate bit ranges and leaves out the name, as
            // Equals does. For example, Wireless, device 3, channel 2 gives (1<<16)^(3<<8)^2 =
            // 66306.
            return ((int)Type << 16) ^ (Device << 8) ^ Channel;
        }
    }
}
