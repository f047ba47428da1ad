/*
 * Maps one stored workout template to a row of the WorkoutTemplates table, keeping the template
 * content as XML text in the XMLData column next to its name, level, Trainingsziel and id.
 */
using System;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;

namespace EvmeVio.Application.Workout
{
    [DataTable("WorkoutTemplates")]
    public class WorkoutTemplateDB:AbstractDataObject
    {
        [DataField("Name",false,DataFieldTypes.VarChar,200)]
        public string Name;

        [DataField("Level",false,DataFieldTypes.Integer)]
        public int Trainingslevel=-1;

        [DataField("Trainingsziel",false,DataFieldTypes.VarChar,32)]
        public string Trainingsziel;

        [DataField("TemplateId",false,DataFieldTypes.VarChar,36)]
        public string TemplateId;

        [DataField ("XMLData",false,DataFieldTypes.Text)]
        public string XML;

        /// <summary>
        /// Implicit conversion for directly placing it in a Combobox.
        /// </summary>
        /// <returns>Returns the Name of the template.</returns>
        public override string ToString()
        {
            // Returns null when Name was never set.
            return Name;
        }
    }
}
