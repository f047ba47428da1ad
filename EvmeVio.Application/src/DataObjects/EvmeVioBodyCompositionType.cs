/*
 * Plain container for one body composition measurement, holding whole-body values plus values for
 * each limb and for the trunk. Every number starts at a marker meaning not given: -1 for masses,
 * percentages, levels, age and BMI, and -1000 for the phase angles. Readers must compare against
 * the matching marker; a zero is a real value.
 */
using System;

namespace EvmeVio.Application.DataObjects
{
	public class EvmeVioBodyCompositionType
	{
		/// <summary>
		/// Has no marker; an unset date stays DateTime.MinValue.
		/// </summary>
		public DateTime DateOfMeasurement { get; set; }
		/// <summary>
		/// Important / used for calculation of BMI. Given in cm. -1 means it is not given
		/// </summary>
		public double SizeInCm = -1;
		/// <summary>
		/// Important / used for calculation of BMI. Given in kg. -1 means it is not given
		/// </summary>
		public double Weight = -1;
		/// <summary>
		/// Like SizeInCm and Weight, -1 means not given.
		/// </summary>
		public double BodyFatPercentage = -1; 
		public double BodyFatAbsolute = -1;
		public double LeanBodyMass = -1;
		public double ProteineMass = -1;
		public double BodyWaterMass = -1;
		public double Age = -1;
		/// <summary>
		/// Stored as given; nothing in this class computes it from size and weight.
		/// </summary>
		public double BMI = -1;
		public double RightLegFatPercentage = -1;
		public double RightLegFatAbsolute = -1;
		public double RightLegLeanMass = -1;
		public double RightLegMuscleMass = -1;
		public double LeftLegFatPercentage = -1;
		public double LeftLegFatAbsolute = -1;
		public double LeftLegLeanMass = -1;
		public double LeftLegMuscleMass = -1;
		public double RightArmFatPercentage = -1;
		public double RightArmFatAbsolute = -1;
		public double RightArmLeanMass = -1;
		public double RightArmMuscleMass = -1;
		public double LeftArmFatPercentage = -1;
		public double LeftArmFatAbsolute = -1;
		public double LeftArmLeanMass = -1;
		public double LeftArmMuscleMass = -1;
		public double TanitaLevelVisceralFat = -1;
		public double InbodyVisceralFatArea = -1;
		public double InbodyVisceralFatLevel = -1;
		public double TrunkFatPercentage = -1;
		public double TrunkFatMass = -1;
		public double TrunkLeanMass = -1;
		public double TrunkMuscleMass = -1;
		
		public double BoneMass = -1; 
		public double MuscleMass = -1;
		public double ExtracellularWaterMass = -1;
		public double ExtracellularWaterPercentage = -1;
		public double IntracellularWaterMass = -1;
		public double IntracellularWaterPercentage = -1;
		public double MetabolicAge = -1;
		/// <summary>
		/// Phase angles use -1000 as their not-given marker, so a check for -1 would wrongly treat
		/// an unset angle as present.
		/// </summary>
		public double PhaseAngle5khzLA = -1000;
		public double PhaseAngle5khzRA = -1000;
		public double PhaseAngle5khzLL = -1000;
		public double PhaseAngle5khzRL = -1000;
		public double PhaseAngle5khzTR = -1000;
		public double PhaseAngle5khzLLLA = -1000;
		public double PhaseAngle5khzRLLL = -1000;
		public double PhaseAngle50khzLA = -1000;
		public double PhaseAngle50khzRA = -1000;
		public double PhaseAngle50khzLL = -1000;
		public double PhaseAngle50khzRL = -1000;
		public double PhaseAngle50khzTR = -1000;
		public double PhaseAngle50khzLLLA = -1000;		
		public double PhaseAngle50khzRLLL = -1000;		
		public double PhaseAngle50khzRLRA = -1000;		
		public double PhaseAngle250khzLA = -1000;
		public double PhaseAngle250khzRA = -1000;
		public double PhaseAngle250khzLL = -1000;
		public double PhaseAngle250khzRL = -1000;
		public double PhaseAngle250khzTR = -1000;
		public double PhaseAngle250khzLLLA = -1000;
		public double PhaseAngle250khzRLLL = -1000;
		
		/// <summary>
		/// Uses the same -1 marker as the body values.
		/// </summary>
		public double DailyCaloryIntakekCal = -1;
	}
}
