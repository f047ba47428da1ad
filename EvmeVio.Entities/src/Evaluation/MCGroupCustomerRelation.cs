/*
 * Links one group to one customer through two string ids, and nothing here prevents duplicate
 * links.
 */
using EvmeVio.BL.Entities;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace EvmeVio.Entities.Evaluation
{
    public class MCGroupCustomerRelation : MCEntity
    {
        public virtual string GroupId { get; set; }
        public virtual string CustomerId { get; set; }
    }
}
