/*
 * Change-logged course record with a name, a description and a related location reference.
 */
using EvmeVio.BL.Dtos;

namespace EvmeVio.Dtos.CoursePlanner
{
    public class CourseMetaData : MCChangeLoggedDto
    {
        public string Name { get; set; }
        public string Description { get; set; }

        public string RelatedLocation { get; set; }
    }
}
