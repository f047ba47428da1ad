/*
 * Holds a course's name and description and ties the course to a location through the
 * RelatedLocation string.
 */
using EvmeVio.BL.Entities;
using System.ComponentModel.DataAnnotations;

namespace EvmeVio.Entities.CoursePlanner
{
    public class MCCourseMetaData : MCChangeLoggedEntity
    {
        public virtual string Name { get; set; }
        public virtual string Description { get; set; }
        public virtual string RelatedLocation { get; set; }
    }
}
