using System.Collections.Generic;
namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions {
    /// <summary>
    /// Properties von einem Object in Fragenpte wird über IPropertiesObject realisiert
    /// </summary>
    public interface IPropertiesObject {
        /// <summary>
        /// Returns the object's properties as ordered name/value pairs; keys may repeat.
        /// </summary>
        List<KeyValuePair<string, string>> ToKeyValueList();
    }
}
