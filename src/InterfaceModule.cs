/*
 * FormMain drives every settings module through this contract. It calls Clear, Defaults, Read,
 * Write, the XML pair and SetBoardRevision on all modules in list order. Output lists are gathered
 * with GetOutputs before SetOutputs hands one list to every module.
 */
using System.Collections.Generic;
using System.Xml;

namespace Multiconfig
{
    /// <summary>
    /// Модуль настроек устройства
    /// </summary>
    public interface InterfaceModule
    {
        string strWrite { get; }
        string strRead { get; }
        void Clear();
        void Defaults();
        void SetBoardRevision(string rev);
        bool Read(IproDevice.Device dev);
        bool Write(IproDevice.Device dev);
        void GetXml(XmlTextWriter writer);
        void SetXml(XmlNode sectionNode);
        List<ClassOutputs> GetOutputs();
        void SetOutputs(ClassOutputs[] outputs);
    }
}
