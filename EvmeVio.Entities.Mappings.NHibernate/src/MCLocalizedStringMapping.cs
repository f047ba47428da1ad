/*
 * Maps the localized string entity: a caption of up to 4000 characters, plus group and language,
 * each with its own index, with DomainId as the domain id column.
 */
using System;

using System.Linq;

using NHibernate;
using NHibernate.Type;

using EvmeVio.Entities;
using EvmeVio.ApplicationFramework.Database.NHibernate;
using EvmeVio.BL.Entities;

namespace EvmeVio.Entities.Mappings.NHibernate
{
	public class MCLocalizedStringMapping : MCEntityMapping<MCLocalizedString>
	{
		public MCLocalizedStringMapping()
		{
			this.Map(m=>m.Caption).Length(4000);
			// The Group property is stored in a column named GroupId.
			this.Map(m=>m.Group).Column("GroupId").Index("MCLocalizedString_GroupId");
			this.Map(m=>m.Language).Index("MCLocalizedString_Language");
		}

		protected override string DomainIdColumnName
		{
			get { return "DomainId"; }
		}
	}
}
