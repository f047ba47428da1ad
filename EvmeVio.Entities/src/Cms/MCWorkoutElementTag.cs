/*
 * Stores one tag text, which is its only member of its own.
 */
using EvmeVio.BL.Entities;

namespace EvmeVio.Entities.Cms
{
    public class MCWorkoutElementTag : MCEntity
    {
        public virtual string Text { get; set; }
    }
}
