namespace Multiconfig
{
    /// <summary>
    /// Датчик из каталога: тип подключения, класс, название, картинка (имя ресурса), описание и ID
    /// </summary>
    public class Sensor
    {
        /// <summary>
        /// Тип подключения. Порядок важен: проводные типы идут до WiredAll, аналоговые после
        /// WiredButAnalog; (int)Type у NC, NO и Level - номер типа в списке зоны
        /// </summary>
        public enum SensorType
        {
            NC,
            NO,
            Level,
            Smoke2wire,
            WiredButAnalog,
            Resistive,
            WiredAll,
            Wireless
        }

        /// <summary>
        /// Класс датчика; списки датчиков упорядочены по нему
        /// </summary>
        public enum SensorClass
        {
            Other,
            Door,
            Movement,
            Leakage,
            Button,
            Smoke,
            Fire,
            Gas,
            Complex,
            Vibration,
            Glass
        }

        public Sensor(SensorType type, SensorClass cls, string name, string resource, string description, int id)
        {
            Type = type;
            Class = cls;
            Name = name;
            Resource = resource;
            Description = description;
            Id = id;
        }

        /// <summary>
        /// Датчик с двумя параметрами измерения (например, порогом сопротивления); программа их
        /// не использует
        /// </summary>
        public Sensor(SensorType type, SensorClass cls, string name, string resource, string description, int param1, int param2, int id)
            : this(type, cls, name, resource, description, id)
        {
        }

        public SensorType Type { get; private set; }
        public SensorClass Class { get; private set; }
        public string Name { get; private set; }
        public string Resource { get; private set; }
        public string Description { get; private set; }
        public int Id { get; private set; }
    }
}
