using EvmeVio.BL.Entities;

namespace EvmeVio.Entities.Cms
{
    /// <summary>
    /// Many-to-many link between fractures and fracture ailments.
    /// </summary>
    public class MCAeFractureToFractureAilment : MCEntity
    {
        /// <summary>
        /// Relation to the leitverletzungen
        /// </summary>
        public virtual string RelatedFracture { get; set; }

        /// <summary>
        /// Relation to the frakturarten
        /// </summary>
        public virtual string RelatedFractureAilment { get; set; }
    }
}
