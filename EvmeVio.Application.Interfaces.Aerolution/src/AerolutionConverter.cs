namespace EvmeVio.Application.Interfaces.Aerolution
{
    /// <summary>
    ///     Helper class that converts data of aerolution format to evmevio format and vice versa.
    /// </summary>
    public class AerolutionConverter
    {
        #region EvmeVioToAerolutionPowerUnit

        /// <summary>
        ///     Converts evmevio power unit to aerolution power unit.
        /// </summary>
        /// <param name="evmevioPowerUnit">evmevio power unit</param>
        /// <returns>matching aerolution power unit</returns>
        public static PowerUnit EvmeVioToAerolutionPowerUnit(int evmevioPowerUnit)
        {
            // Maps evmevio power-unit codes 0, 1, 2; any other code falls back to Watt.
            switch (evmevioPowerUnit)
            {
                case 0:
                    return PowerUnit.Watt;
                case 1:
                    return PowerUnit.MetresPerSec;
                case 2:
                    return PowerUnit.Kmh;
                default:
                    return PowerUnit.Watt;
            }
        }

        #endregion

        #region EvmeVioToAerolutionErgometerType

        /// <summary>
        ///     Converts evmevio device type to aerolution discipline.
        /// </summary>
        /// <param name="evmeVioDeviceType">medcheck device type</param>
        /// <returns>matching aerolution discipline</returns>
        public static AerolutionDiscipline EvmeVioToAerolutionErgometerType(int evmeVioDeviceType)
        {
            // Codes 3 and 5 both map to AnderesGerät, and so does any unknown code.
            switch (evmeVioDeviceType)
            {
                case 0:
                    return AerolutionDiscipline.Laufband;
                case 1:
                    return AerolutionDiscipline.Rad;
                case 2:
                    return AerolutionDiscipline.Rudern;
                case 3:
                    return AerolutionDiscipline.AnderesGerät;
                case 4:
                    return AerolutionDiscipline.Crosstrainer;
                case 5:
                    return AerolutionDiscipline.AnderesGerät;
                case 6:
                    return AerolutionDiscipline.Ruhemessung;
                default:
                    return AerolutionDiscipline.AnderesGerät;
            }
        }

        #endregion

        #region AerolutionToEvmeVioErgometerType

        /// <summary>
        ///     Converts aerolution discipline to evmevio device type.
        /// </summary>
        /// <param name="aerolutionDiscipline">aeroltuion discipline</param>
        /// <returns>matching evmeVio device type</returns>
        public static int AerolutionToEvmeVioErgometerType(
            AerolutionDiscipline aerolutionDiscipline)
        {
            // Not an exact inverse: AnderesGerät always goes back to 5, so a device type of 3
            // turns into 5 after a round trip.
            switch (aerolutionDiscipline)
            {
                case AerolutionDiscipline.Laufband:
                    return 0;
                case AerolutionDiscipline.Rad:
                    return 1;
                case AerolutionDiscipline.Rudern:
                    return 2;
                case AerolutionDiscipline.AnderesGerät:
                    return 5;
                case AerolutionDiscipline.Crosstrainer:
                    return 4;
                case AerolutionDiscipline.Ruhemessung:
                    return 6;
                // Enum values without a case are also treated as another device (5).
                default:
                    return 5;
            }
        }

        #endregion
    }
}
