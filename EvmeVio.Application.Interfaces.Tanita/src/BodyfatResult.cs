/*
 * Holds the outcome of one scale reading: body composition values, error flags and the raw string
 * it was parsed from. A protocol's parser fills the object, and it then reaches listeners through
 * the receive event. A value of -1 marks a quantity the scale did not supply. The water and
 * phase-angle values start at -1 through their initializers, while the other numbers start at 0
 * unless the parser sets them.
 */
using System;

namespace EvmeVio.Application.Interfaces.Tanita
{
    /// <summary>
    /// Plain data holder with public setters, so any field can be changed after parsing; only
    /// ResultString is closed to outside writers.
    /// </summary>
    public class BodyfatResult
    {
        /// <summary>
        /// The water and phase-angle values start at -1, so they still read as not measured when a
        /// parser never assigns them.
        /// </summary>
        public double ExtracellularWaterMass { get; set; } = -1;

        public double ExtracellularWaterPercentage { get; set; } = -1;

        public double IntracellularWaterMass { get; set; } = -1;

        public double IntracellularWaterPercentage { get; set; } = -1;

        public double PhaseAngle50kHz_LL_LA { get; set; } = -1;

        public double PhaseAngle50kHz_RightLeg { get; set; } = -1;

        public double PhaseAngle50kHz_LeftLeg { get; set; } = -1;

        public double PhaseAngle50kHz_RightArm { get; set; } = -1;

        public double PhaseAngle50kHz_LeftArm { get; set; } = -1;

        public double PhaseAngle50kHz_RL_LL { get; set; } = -1;

        public double PhaseAngle50kHz_RL_RA { get; set; } = -1;

        /// <summary>
        /// Keeps the raw scale string; the parameterless constructor leaves ResultString null.
        /// </summary>
        public BodyfatResult(string resultString)
        {
            ResultString = resultString;
        }

        public BodyfatResult()
        {
            
        }

        public DateTime DateOfMeasurement { get; set; }
        public int Mode { get; set; }
        public TanitaController.TanitaGender Gender { get; set; }
        public int SizeInCm { get; set; }
        public double Weight { get; set; }
        public double BodyFatPercentage { get; set; }
        public double BodyFatAbsolute { get; set; }
        public double LeanBodyMass { get; set; }
        public double ProteineMass { get; set; }
        public double BodyWaterMass { get; set; }
        public int Age { get; set; }
        public double BMI { get; set; }
        public int BasalMetabolicRateKCal { get; set; }
        public int FullBodyImpedance { get; set; }
        public int ImpedanceRightLeg { get; set; }
        public int ImpedanceLeftLeg { get; set; }
        public int ImpedanceRightArm { get; set; }
        public int ImpedanceLeftArm { get; set; }
        public double RightLegFatPercentage { get; set; }
        public double RightLegFatAbsolute { get; set; }
        public double RightLegLeanMass { get; set; }
        public double RightLegMuscleMass { get; set; }
        public double LeftLegFatPercentage { get; set; }
        public double LeftLegFatAbsolute { get; set; }
        public double LeftLegLeanMass { get; set; }
        public double LeftLegMuscleMass { get; set; }
        public double RightArmFatPercentage { get; set; }
        public double RightArmFatAbsolute { get; set; }
        public double RightArmLeanMass { get; set; }
        public double RightArmMuscleMass { get; set; }
        public double LeftArmFatPercentage { get; set; }
        public double LeftArmFatAbsolute { get; set; }
        public double LeftArmLeanMass { get; set; }
        public double LeftArmMuscleMass { get; set; }
        public int LevelVisceralFat { get; set; }
        public bool ContainsStatusMessage { get; set; }
        public bool ErrorOccured { get; set; }
        public string ErrorString { get; set; }
        public double TrunkFatPercentage { get; set; }
        public double TrunkFatMass { get; set; }
        public double TrunkFatFreeMass { get; set; }
        public double TrunkMuscleMass { get; set; }
        public double BoneMass { get; set; }
        public double MuscleMass { get; set; }
        /// <summary>
        /// Settable only inside this class or a subclass, so after construction it always holds the
        /// string passed to the constructor.
        /// </summary>
        public string ResultString { get; protected set; }
        public TanitaBodytype TanitaBodyType { get; set; }
        public double MetabolicAge { get; set; }
        public double DailyCaloryIntakekCal { get; set; }
        public string UserName { get; set; }



        /// <summary>
        /// Builds a short label, e.g. an empty UserName, weight 72.5 and size 180 give
        /// "&lt;date&gt;, &lt;time&gt;, 72.5 kg, 180 cm"; a name is followed by a comma with no
        /// space, and dates and numbers use the current culture.
        /// </summary>
        public override string ToString()
        {
            return UserName + (string.IsNullOrEmpty(UserName) ? "" : ",")
                + DateOfMeasurement.ToShortDateString() + ", " + DateOfMeasurement.ToShortTimeString()
                + ", " + Weight + " kg, " + SizeInCm + " cm";
        }
    }
}
