/*
 * Describes one workout element: its pool as a string reference, an int InternalNumber, an
 * ExternalETag string, and flags saying which content parts exist and whether the element is
 * finished.
 */
using EvmeVio.BL.Entities;

namespace EvmeVio.Entities.Cms
{
    public class MCWorkoutElement : MCChangeLoggedEntity
    {
        public virtual string RelatedWorkoutPool { get; set; }

        public virtual int InternalNumber { get; set; }

        public virtual string ExternalETag { get; set; }

        public virtual bool HasDescription { get; set; }

        public virtual bool HasPanorama { get; set; }

        public virtual bool HasContraindications { get; set; }

        public virtual bool HasVideo { get; set; } 

        public virtual bool IsFinished { get; set; }
    }
}
