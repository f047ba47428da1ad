/*
 * Stores one configuration text under a ConfigId, both as plain strings.
 */
using EvmeVio.BL.Entities;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace EvmeVio.Entities.Common
{
    public class MCConfiguration : MCEntity
    {
        public virtual string ConfigId {get;set;}
        public virtual string Configuration {get;set;}
    }
}
