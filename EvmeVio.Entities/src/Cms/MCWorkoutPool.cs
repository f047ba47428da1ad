/*
 * Describes one workout pool: import, archive and deleted flags, a logo file reference, name and
 * description groups, two ETag strings, and an int PackageCode.
 */
using EvmeVio.BL.Entities;

namespace EvmeVio.Entities.Cms
{
    public class MCWorkoutPool : MCEntity
    {
        public virtual bool IsImported { get; set; }

        public virtual bool IsArchive { get; set; }

        public virtual string RelatedLogoFile { get; set; }

        public virtual string NameGroup { get; set; }

        public virtual string DescriptionGroup { get; set; }

        public virtual bool IsDeleted { get; set; }

        public virtual string ExternalETag { get; set; }

        public virtual string InternalETag { get; set; }

        public virtual int PackageCode { get; set; }
    }
}
