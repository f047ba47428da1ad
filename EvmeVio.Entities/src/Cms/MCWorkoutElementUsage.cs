/*
 * Holds usage counts for one element within one pool. ElementUsagePercent is stored, not computed,
 * so it matches the counts only if the code that writes it keeps them in step.
 */
using System.ComponentModel.DataAnnotations;
using EvmeVio.BL.Entities;

namespace EvmeVio.Entities.Cms
{
    public class MCWorkoutElementUsage : MCEntity
    {
        public virtual int TrainingsCount { get; set; }

        public virtual int ElementUsageCount { get; set; }

        public virtual double ElementUsagePercent { get; set; }

        public virtual string RelatedWorkoutElement { get; set; }

        public virtual string RelatedWorkoutPool { get; set; }
    }
}
