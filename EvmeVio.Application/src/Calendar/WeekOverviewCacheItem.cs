/*
 * Maps one row of the WeekOverviewCache table: XML text stored per date, together with a parameter
 * string of up to 80 characters.
 */
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Application.Calendar
{
    [DataTable("WeekOverviewCache")]
    public class WeekOverviewCacheItem : AbstractDataObject
    {
        [DataField("Date", false, DataFieldTypes.Date)]
        public System.DateTime Date;

        [DataField("Parameter", false, DataFieldTypes.VarChar, 80)]
        public string Parameter;

        [DataField("Xml", false, DataFieldTypes.Text)]
        public string Xml;
    }
}
