/*
 * Holds the parameters of one workout element, linked back to it through RelatedWorkoutElement.
 * Here InternalNumber and Number are strings, unlike the int InternalNumber on MCWorkoutElement,
 * so matching the two needs a conversion. The indication links, Tags, and the name and description
 * groups are each stored as a single string.
 */
using EvmeVio.BL.Entities;

namespace EvmeVio.Entities.Cms
{
    public class MCWorkoutElementParams : MCEntity
    {

        public virtual bool Bilateral { get; set; }
        public virtual bool Bothsided { get; set; }
        public virtual string DescriptionGroup { get; set; }
        public virtual bool IsFinished { get; set; }
        public virtual string InternalNumber { get; set; }
        /// <summary>
        /// Level is an int with no range check.
        /// </summary>
        public virtual int Level { get; set; }
        public virtual string NameGroup { get; set; }
        public virtual string Number { get; set; }

        /// <summary>
        /// previously: Id_alt
        /// </summary>
        public virtual string DeprecatedId { get; set; }
        public virtual string RelatedPrimaryIndications { get; set; }
        public virtual bool IgnoreSecondaryFilter { get; set; }
        public virtual string RelatedSecondaryIndications { get; set; }
        public virtual string Category { get; set; }
        public virtual string VideoLink { get; set; }
        public virtual string DefaultTable { get; set; }
        public virtual string RelatedWorkoutElement { get; set; }
        public virtual string Tags { get; set; }
    }
}
