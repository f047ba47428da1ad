/*
 * Serves as the base for the ailment entry types, which inherit these shared text fields and the
 * AbdominalCompression flag. Synonyms, LockedModules and Picture are single strings, so any list
 * or reference they hold is encoded in that text.
 */
using System;
using EvmeVio.BL.Entities;

namespace EvmeVio.Entities.Cms
{
    public class MCAeBasicAilmentEntry : MCEntity
    {
        public virtual string Name { get; set; }

        public virtual string ICD10 { get; set; }

        public virtual string Synonyms { get; set; }


        public virtual string Remarks { get; set; }

        public virtual string DiseaseProcess { get; set; }

        public virtual string HelpInformation { get; set; }


        public virtual string LockedModules { get; set; }

        public virtual bool AbdominalCompression { get; set; }

        public virtual string Type { get; set; }

        public virtual string Picture { get; set; }
    }
}
