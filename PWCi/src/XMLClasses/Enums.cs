/*
 * Enumerations used by the XML classes; Trainlevels.Undefined, -1, is the default when the data
 * gives no training level.
 */
namespace PWCi.XMLClasses
{
    public class Enums
    {
        public enum GenderType
        {
            Male = 0,
            Female = 1
        }

        public enum Trainlevels
        {
            Undefined = -1,
            Untrained = 0,
            SomeTraining = 1,
            MediumTraining = 2,
            WellTrained = 3,
            ExtremelyTrained = 4
        }

    }
}
