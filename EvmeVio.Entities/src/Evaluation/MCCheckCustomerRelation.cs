/*
 * Links one check to one customer through string ids, and stores CheckDate and CheckCreated as two
 * separate dates on the link.
 */
using EvmeVio.BL.Entities;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace EvmeVio.Entities.Evaluation
{
    public class MCCheckCustomerRelation : MCEntity
    {
        public virtual DateTime CheckDate {get;set;}
        public virtual DateTime CheckCreated {get;set;}
        public virtual string CheckId {get;set;}
        public virtual string CustomerId {get;set;}
    }
}
