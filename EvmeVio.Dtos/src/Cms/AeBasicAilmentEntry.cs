/*
 * Abstract MCDto base for ailment entries. It carries a name, an ICD10 code, several free-text
 * fields, locked modules and type as strings, a picture reference and an abdominal-compression
 * flag, and has no logic of its own.
 */
namespace EvmeVio.Dtos.Cms
{
    public abstract class AeBasicAilmentEntry : EvmeVio.BL.Dtos.MCDto
    {
        public string Name { get; set; }
        public string ICD10 { get; set; }
        public string Synonyms { get; set; }
        public string Remarks { get; set; }
        public string DiseaseProcess { get; set; }
        public string HelpInformation { get; set; }
        public string LockedModules { get; set; }
        public string Type { get; set; }
        public string Picture { get; set; }
        public bool AbdominalCompression { get; set; }
    }
}
