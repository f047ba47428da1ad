/*
 * Holds one group's name, description, location and GroupId as strings. Lock is a bool here,
 * unlike the int Lock on MCCheck.
 */
using EvmeVio.BL.Entities;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace EvmeVio.Entities.Evaluation
{
    public class MCGroup : MCEntity
    {
        public virtual string Description {get;set;}
        public virtual string GroupId {get;set;}
        public virtual string CRMLocationId {get;set;}
        public virtual bool Lock {get;set;}
        public virtual string Name {get;set;}
    }
}
