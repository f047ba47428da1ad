/*
 * Stores a TokenType string and a CurrentToken flag. Nothing here limits how many tokens of a type
 * are current.
 */
using System.Net.Mail;
using System.Web;
using System.ComponentModel.DataAnnotations;
using EvmeVio.BL.Entities;

namespace EvmeVio.Entities
{
    public class MCConcurrencyToken : MCEntity
    {
        public virtual string TokenType { get; set; }
        public virtual bool CurrentToken { get; set; }
    }
}
