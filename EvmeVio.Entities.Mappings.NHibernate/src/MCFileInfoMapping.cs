/*
 * Maps the file info entity's bucket name, file name and MIME type to columns named after those
 * properties, with DomainId as the domain id column.
 */
using NHibernate;
using NHibernate.Type;

using EvmeVio.Entities;
using EvmeVio.ApplicationFramework.Database.NHibernate;
using EvmeVio.BL.Entities;

namespace EvmeVio.Entities.Mappings.NHibernate
{
	public class MCFileInfoMapping : MCEntityMapping<MCFileInfo>
	{
		public MCFileInfoMapping()
		{
			this.Map(m=>m.BucketName);
			this.Map(m=>m.FileName);
			this.Map(m=>m.MimeType);
		}

		protected override string DomainIdColumnName
		{
			get { return "DomainId"; }
		}
	}
}
