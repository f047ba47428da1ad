/*
 * Maps one row of the DayAttendance table: the schedule type a team member has on one date, with
 * every column declared non-nullable through DataField attributes.
 */
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using System;

namespace EvmeVio.Application.Calendar
{
    [DataTable("DayAttendance")]
    public class Anwesenheit : AbstractDataObject
    {
        [DataField("TeammemberId", false, DataFieldTypes.VarChar, 36)]
        public string TeammemberId;

        [DataField("Day", false, DataFieldTypes.Date)]
        public DateTime Tag;

        [DataField("DayScheduleTypeId", false, DataFieldTypes.VarChar, 36)]
        public string SchichtTypId;
    }
}
