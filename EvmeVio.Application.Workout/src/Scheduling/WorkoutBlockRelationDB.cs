/*
 * Row shape for the WorkoutBlockRelation table, linking a workout id to a block id with integer
 * StartDay and Length columns.
 */
using System;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Application.Workout.Scheduling
{
    [DataTable("WorkoutBlockRelation")]
    public class WorkoutBlockRelationDB : Database.AbstractDataObject
    {
        [DataField("BlockId", false, DataFieldTypes.VarChar, 36)]
        public string BlockId;

        [DataField("Length", false, DataFieldTypes.Integer)]
        public int Length;

        [DataField("StartDay", false, DataFieldTypes.Integer)]
        public int StartDay;

        [DataField("WorkoutId", false, DataFieldTypes.VarChar, 36)]
        public string WorkoutId;
    }
}
