/*
 * Adds Localization and AssignmentType text to the fields inherited from MCAeBasicAilmentEntry.
 */
using EvmeVio.BL.Entities;

namespace EvmeVio.Entities.Cms
{
    public class MCAeOpDisease : MCAeBasicAilmentEntry
    {
        public virtual string Localization { get; set; }

        public virtual string AssignmentType { get; set; }
    }
}
