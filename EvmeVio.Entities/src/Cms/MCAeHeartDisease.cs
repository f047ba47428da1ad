/*
 * Adds a HealthEffects text to the fields inherited from MCAeBasicAilmentEntry.
 */
using EvmeVio.BL.Entities;

namespace EvmeVio.Entities.Cms
{
    public class MCAeHeartDisease : MCAeBasicAilmentEntry
    {
        public virtual string HealthEffects { get; set; }
    }
}
