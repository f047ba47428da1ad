/*
 * Holds a location's contact and address details as separate strings with no defaults, so each one
 * is null until it is set. Taetigkeiten and Positionen are single strings, so any list they hold
 * is encoded in the text. Unlike MCCRMLocation, this class gives Color no default.
 */
using EvmeVio.BL.Entities;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace EvmeVio.Entities.Common
{
    public class MCLocation : MCEntity
    {
        public virtual string City { get; set; }

        public virtual string Color { get; set; }

        public virtual string DefaultProfile { get; set; }

        public virtual string Descritpion { get; set; }

        public virtual string DisplayName { get; set; }

        public virtual string Internet { get; set; }

        public virtual string Email { get; set; }
        
        public virtual string ContactPersonName { get; set; }

        public virtual string ContactPersonPhone { get; set; }

        public virtual string Street { get; set; }

        public virtual string Zip { get; set; }
        
        public virtual string Taetigkeiten { get; set; }

        public virtual string Positionen { get; set; }

    }
}
