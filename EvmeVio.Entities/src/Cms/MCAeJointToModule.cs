using EvmeVio.BL.Entities;

namespace EvmeVio.Entities.Cms
{
    /// <summary>
    /// Many-to-many link between joints and modules.
    /// </summary>
    public class MCAeJointToModule : MCEntity
    {
        /// <summary>
        /// configures a relation to the übungen_/_gelenk
        /// </summary>
        public virtual string RelatedJoint { get; set; }

        /// <summary>
        /// configures a relation to the übungen
        /// </summary>
        public virtual string RelatedModule { get; set; }
    }
}
