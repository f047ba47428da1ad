/*
 * Reads the GUI module order from XML, where each Module element has id, newPage and order
 * attributes, and then indexes the entries by id. GetNewPageFlag reads that index, so instances
 * need to come from FromXml. GetModulesInOrder follows the array sequence, not the order
 * attribute.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace EvmeVio.Application.Modules
{
    [XmlRoot("GuiOrder")]
    public class GuiOrder:IDisposable
    {
        [XmlElement("Module")]
        public ModuleConfig[] ModuleOrder;

        private Dictionary<String, ModuleConfig> _moduleInfos;

        public void Dispose()
        {
            if (_moduleInfos != null)
            {
                _moduleInfos.Clear();
                _moduleInfos = null;
            }
        }

        public static GuiOrder FromXml(Stream stream)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(GuiOrder));
            // DTDs are prohibited and no resolver is set, so the reader will not load external
            // entities.
            XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            GuiOrder conf;
            using (XmlReader reader = XmlReader.Create(stream, settings))
                conf = serializer.Deserialize(reader) as GuiOrder;
            conf.Initialize();
            return conf;
        }

        private void Initialize()
        {
            if (ModuleOrder != null)
            {
                _moduleInfos = new Dictionary<String, ModuleConfig>();
                // Dictionary.Add throws on a duplicate id, and on a null id, so such a document
                // makes FromXml throw.
                foreach (ModuleConfig config in ModuleOrder)    
                    _moduleInfos.Add(config.Id, config);
            }
        }

        public Boolean GetNewPageFlag(String id)
        {
            // An unknown id, or an instance whose index was never built, gives false.
            return _moduleInfos != null && _moduleInfos.ContainsKey(id) && _moduleInfos[id].NewPage;
        }

        public String[] GetModulesInOrder(Dictionary<String,ModuleConfig> dic)
        {
            // Keeps only the ids that are keys in dic, in ModuleOrder's sequence. For example,
            // ModuleOrder [a, b, c] with dic keys {c, a} gives [a, c]. Keys of dic that are not
            // listed are dropped.
            List<String> list = new List<String>();
            if (this.ModuleOrder != null)
            {
                foreach (ModuleConfig info in this.ModuleOrder)
                {
                    if (dic.ContainsKey(info.Id))
                        list.Add(info.Id);
                }
            }

            return list.ToArray();
        }
    }
}
