/*
 * Holds one location's display, contact and address data as strings. Color is the only member with
 * a default, a fixed color string, so a new instance starts with a non-null color while every
 * other string stays null until set. Mapping and PNumber are free strings with no format enforced.
 */
using EvmeVio.BL.Entities;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace EvmeVio.Entities.Evaluation
{
    public class MCCRMLocation : MCEntity
    {
        public virtual string City { get; set; }

        public virtual string Color { get; set; } = "#ffffffff";

        public virtual string DefaultProfile { get; set; }

        public virtual string Description { get; set; }

        public virtual string DisplayName { get; set; }

        public virtual string LocationId { get; set; }

        public virtual string Internet { get; set; }

        public virtual string PersonEmail { get; set; }

        public virtual string PersonName { get; set; }

        public virtual string PersonPhone { get; set; }

        public virtual string Street { get; set; }

        public virtual string Zip { get; set; }

        public virtual string Mapping { get; set; }

        public virtual string PNumber { get; set; }
    }
}
