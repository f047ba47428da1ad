/*
 * Maps the check entity to the Checks table, with CheckId named as its domain id column and
 * several property names differing from their column names.
 */
using NHibernate;
using NHibernate.Type;

using EvmeVio.Entities;
using EvmeVio.ApplicationFramework.Database.NHibernate;
using EvmeVio.BL.Entities;
using EvmeVio.Entities.Evaluation;


namespace EvmeVio.Entities.Mappings.NHibernate.Evaluation
{
	public class MCCheckMapping : MCEntityMapping<MCCheck>
	{
		public MCCheckMapping()
		{
            this.Table("Checks");
			this.Map(m=>m.CheckDate).Column("CheckDate");
			this.Map(m=>m.CheckType).Column("CheckType");
			this.Map(m=>m.GroupId).Column("GroupId");
			// These three flags use IntBoolUserType, like the boolean columns in the other
			// mappings.
			this.Map(m=>m.IsEmpty).Column("IsEmpty").CustomType<IntBoolUserType>();
			this.Map(m=>m.IsFinished).Column("IsFinished").CustomType<IntBoolUserType>();
			this.Map(m=>m.IsGroupCheck).Column("IsGroupCheck").CustomType<IntBoolUserType>();
			this.Map(m=>m.Lock).Column("Lock");
			// Some column names here are lower camel case (moduleActivationString, templateID,
			// checkTitle). The Title property is stored in checkTitle.
			this.Map(m=>m.ModuleActivationString).Column("moduleActivationString").Length(4096);
			this.Map(m=>m.TemplateID).Column("templateID").Length(50);
			this.Map(m=>m.Title).Column("checkTitle").Length(255);
		}

		protected override string DomainIdColumnName
		{
			// CheckId is the domain id column; no property in this constructor maps it.
			get { return "CheckId"; }
		}
	}
}
