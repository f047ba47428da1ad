/*
 * Links one file to one workout element. MediaType is an int whose values are not defined here.
 */
using EvmeVio.BL.Entities;

namespace EvmeVio.Entities.Cms
{
    public class MCWorkoutMedia : MCEntity
    {
        public virtual string RelatedFile { get; set; }
        public virtual string RelatedWorkoutElement { get; set; }

        public virtual int MediaType { get; set; }
    }
}
