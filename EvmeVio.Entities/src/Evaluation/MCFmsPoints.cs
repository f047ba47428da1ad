/*
 * Stores FmsSumScore as a double for one customer and check. It is not computed here from the test
 * entities' Points.
 */
using EvmeVio.BL.Entities;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace EvmeVio.Entities.Evaluation
{
    public class MCFmsPoints : MCEntity
    {
        public virtual string CheckId { get; set; }
        public virtual string CustomerId { get; set; }
        public virtual double FmsSumScore { get; set; }
    }
}
