/*
 * Adds Contraindication, CourseContraindication and Localization to the inherited ailment fields,
 * all three as free strings.
 */
using EvmeVio.BL.Entities;

namespace EvmeVio.Entities.Cms
{
    public class MCAeOrthopedicDisease : MCAeBasicAilmentEntry
    {
        public virtual string Contraindication { get; set; }

        public virtual string CourseContraindication { get; set; }

        public virtual string Localization { get; set; }
    }
}
