/*
 * Holds one article record as plain settable properties with no logic. Price, Factor, CoPayment
 * and TaxRate are doubles, so any arithmetic on them uses binary floating point. All other members
 * come from MCChangeLoggedEntity.
 */
using EvmeVio.BL.Entities;
using System.ComponentModel.DataAnnotations;

namespace EvmeVio.Entities.BackOffice
{
    public class MCArticle : MCChangeLoggedEntity
    {
        public virtual string ArticleNo { get; set; }
        public virtual string Category { get; set; }
        public virtual string Name { get; set; }
        public virtual string Description { get; set; }
        public virtual string Unit { get; set; }
        public virtual double Price { get; set; }
        public virtual double Factor { get; set; }
        public virtual double CoPayment { get; set; }
        public virtual double TaxRate { get; set; }
        public virtual string Collection { get; set; }
    }
}
