/*
 * Declares no fields of its own and maps the RemindersStatic table with only what
 * AbstractDataObject provides.
 */
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Application.DataObjects
{
    [DataTable("RemindersStatic")]
    public class StaticReminderDB : AbstractDataObject
    {
    }
}
