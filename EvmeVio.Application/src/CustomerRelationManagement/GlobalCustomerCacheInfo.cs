/*
 * Marker row for a customer whose image changed; CustomerImageCache writes it in Invalidate and
 * polls for it in TimerTick.
 */
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Application.CustomerRelationManagement
{
	[DataTable("GlobalCustomerCacheData")]
	public class GlobalCustomerCacheInfo : AbstractDataObject
	{
		[DataField("CustomerId", true, DataFieldTypes.VarChar, 50)]
		[DataFieldIndex(true)]
		public string CustomerId;
	}
}
