using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace PrideVo.EvmeVio.Vorerkrankungen.Data.Modules
{
    /// <summary>
    /// verwaltet die module IDs, damit die relationslisten gepflegt werden können
    /// beim release, wenn in der modules.xml eine ältere modul id durch eine neue ersetzt wird.
    /// </summary>
    [XmlRoot("modules")]
    public class ModuleList
    {
        #region props
        [XmlElement("module")]
        public ModuleIds[] Modules;
        #endregion
        #region public
        /// <summary>
        /// Create
        /// </summary>
        /// <returns></returns>
        public static ModuleList Create()
        {
            // Reads modules.xml embedded in the assembly next to the ModuleList type's namespace;
            // on every call the file is parsed again.
            using (System.IO.Stream db = typeof(ModuleList).Assembly.GetManifestResourceStream(
                typeof(ModuleList),
                "modules.xml"))
            {

                XmlSerializer xser = new XmlSerializer(typeof(ModuleList));
                // Returns null if the root element holds something other than a ModuleList.
                return xser.Deserialize(db) as ModuleList;

            }
        }



        /// <summary>
        /// gibt die zur id passende modul id zurück
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public String GetModuleId(string id)
        {

            // The first module whose current or old id matches wins, so the order in modules.xml
            // matters when ids repeat.
            for (int i = 0; i < this.Modules.Length; i++)
            {
                if (this.Modules[i].Id == id || this.Modules[i].OldId == id)
                {
                    return this.Modules[i].Id;
                }

            }
            // An unknown id comes back unchanged, so ids for modules not in the list are kept.
            return id;

        }
        #endregion

    }

    /// <summary>
    /// One module: its current id and the id it replaced, used to map stored relations to the new
    /// id.
    /// </summary>
    public class ModuleIds
    {
        [XmlAttribute("id")]
        public string Id;
        [XmlAttribute("oldId")]
        public string OldId;
    }
}
