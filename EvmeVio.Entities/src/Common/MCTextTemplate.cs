/*
 * Stores one text under a Group and a Language. Default is a plain flag, and nothing here limits
 * it to one text per group.
 */
using System.Net.Mail;
using EvmeVio.BL.Entities;

namespace EvmeVio.Entities.Common
{
    public class MCTextTemplate : MCEntity
    {
        public virtual string Text { get; set; }

        public virtual string Group { get; set; }

        public virtual string Language { get; set; }

        public virtual bool Default { get; set; }
    }
}
