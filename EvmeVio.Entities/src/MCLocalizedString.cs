/*
 * Stores one Caption text under a Group and a Language, and nothing here enforces uniqueness of
 * that pair.
 */
using System.Net.Mail;
using System.Web;
using EvmeVio.BL.Entities;

namespace EvmeVio.Entities
{
    public class MCLocalizedString : MCEntity
    {
        public virtual string Caption { get; set; }
        public virtual string Group { get; set; }
        public virtual string Language { get; set; }
    }
}
