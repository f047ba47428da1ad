/*
 * Serves as the base for the list entry types, each holding DeutscherName and LateinischerName.
 */
using EvmeVio.BL.Entities;

namespace EvmeVio.Entities.Cms
{
    public class MCAeBasicListEntry : MCEntity
    {
        public virtual string DeutscherName { get; set; }

        public virtual string LateinischerName { get; set; }
    }
}
