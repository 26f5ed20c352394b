using System.Xml;

namespace Multiconfig
{
    /// <summary>
    /// Запись и чтение параметров в файле настроек:
    /// &lt;section name="..."&gt; &lt;param name="..." value="..."/&gt; &lt;/section&gt;
    /// </summary>
    public static class xml
    {
        public static void WriteParam(XmlTextWriter writer, string element, string name, string value)
        {
            writer.WriteStartElement(element);
            writer.WriteAttributeString("name", name);
            writer.WriteAttributeString("value", value);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Значение параметра; null, если параметра в секции нет
        /// </summary>
        public static string ReadParam(XmlNode node, string name)
        {
            XmlNode param = node.SelectSingleNode("param[@name=\"" + name + "\"]");
            return param == null || param.Attributes["value"] == null ? null : param.Attributes["value"].Value;
        }

        /// <summary>
        /// Вложенная секция; null, если её нет
        /// </summary>
        public static XmlNode GetNode(XmlNode node, string name)
        {
            return node.SelectSingleNode("section[@name=\"" + name + "\"]");
        }
    }
}
