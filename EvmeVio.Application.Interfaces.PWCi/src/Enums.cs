
/*
 * Holds the enums exchanged with the external PWCi tools and the two gender mappings between them
 * and the application's customer gender type. Each mapping checks only for Male and sends every
 * other value to Female.
 */
namespace EvmeVio.Application.Interfaces.PWCi
{
    public class Enums
    {

        public enum GenderType
        {
            Male = 0,
            Female
        }

        /// <summary>
        /// Each handicap's number matches the digits in its name, so Handicap7 is 7. Anwaerter sits
        /// above them at 16, and Undefined marks a missing value.
        /// </summary>
        public enum FFHandicap
        {
            Undefined = -1,
            Anwaerter = 16,
            Handicap15 = 15,
            Handicap14 = 14,
            Handicap13 = 13,
            Handicap12 = 12,
            Handicap11 = 11,
            Handicap10 = 10,
            Handicap9 = 9,
            Handicap8 = 8,
            Handicap7 = 7,
            Handicap6 = 6,
            Handicap5 = 5,
            Handicap4 = 4,
            Handicap3 = 3,
            Handicap2 = 2,
            Handicap1 = 1
        }
        /// <summary>
        /// Any value other than Male comes back as Female, including an undefined cast integer such
        /// as 5.
        /// </summary>
        public static EvmeVio.Application.DataObjects.Customer.GenderType PWCiGenderToEvmeVioGender(Enums.GenderType value)
        {
            switch (value)
            {
                case Enums.GenderType.Male:
                    return EvmeVio.Application.DataObjects.Customer.GenderType.Male;
                default:
                    return EvmeVio.Application.DataObjects.Customer.GenderType.Female;
            }
        }
        public static Enums.GenderType EvmeVioGenderToPWCiGender(EvmeVio.Application.DataObjects.Customer.GenderType value)
        {
            switch (value)
            {
                case EvmeVio.Application.DataObjects.Customer.GenderType.Male:
                    return Enums.GenderType.Male;
                default:
                    return Enums.GenderType.Female;
            }
        }

        /// <summary>
        /// Same names and numbers as PWCiConfiguratorParameterSet.Trainlevels but a separate type;
        /// the parameter set serializes its own nested enum.
        /// </summary>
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
