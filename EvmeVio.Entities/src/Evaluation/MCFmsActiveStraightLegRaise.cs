/*
 * Stores Points and a Note for one customer within one check, linked by string ids. Points is not
 * range-checked.
 */
using EvmeVio.BL.Entities;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace EvmeVio.Entities.Evaluation
{
    public class MCFmsActiveStraightLegRaise : MCEntity
    {
        public virtual string CheckId { get; set; }
        public virtual string CustomerId { get; set; }
        public virtual int Points { get; set; }
        public virtual string Note { get; set; }
    }
}
