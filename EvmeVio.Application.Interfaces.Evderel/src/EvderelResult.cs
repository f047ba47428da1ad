using System;
using System.Globalization;

namespace EvmeVio.Application.Interfaces.Evderel
{
    /// <summary>
    /// One measurement of the Evderel scale, read from the scale's result record with its fields
    /// separated by ";" (field positions: the *ResultFieldIndices enums). A value the record does
    /// not carry stays -1.
    /// </summary>
    public class EvderelResult
    {
        /// <summary>
        /// -1 means the record did not carry the value or the field did not parse. A field that
        /// really reads "-1" looks the same.
        /// </summary>
        public double Height = -1;
        public double Weight = -1;
        public double LeanBodyMass = -1;
        public double SoftLeanMass = -1;
        public double TotalBodyWater = -1;
        public double Protein = -1;
        public double Mineral = -1;
        public double BodyFatMass = -1;
        public double BMI = -1;
        public double BodyFatPercent = -1;
        public double VisceralFatLevel = -1;
        public double BasalMetabolicRate = -1;
        public double SimulatedAge = -1;

        /// <summary>
        /// The segment values are set only by the XBIA900 and XContact357 parsers. The standard
        /// parser leaves them at -1.
        /// </summary>
        public double LeftArmSLM = -1;
        public double LeftArmBFM = -1;
        public double RightArmSLM = -1;
        public double RightArmBFM = -1;
        public double TrunkSLM = -1;
        public double TrunkBFM = -1;
        public double LeftLegSLM = -1;
        public double LeftLegBFM = -1;
        public double RightLegSLM = -1;
        public double RightLegBFM = -1;

        /// <summary>
        /// Returns null when the record is empty, too short for this layout, or has no positive
        /// weight.
        /// </summary>
        public static EvderelResult XBIA900ResultStringToEvderelResult(string separatedData)
        {
            // Value does no bounds check, so the index passed here must be the highest one this
            // parser reads, the common fields included.
            var fields = Split(separatedData, (int)XBIA900ResultFieldIndices.RightLegBFM);
            if (fields == null) return null;
            var result = ReadCommon(fields);
            result.VisceralFatLevel = Value(fields, (int)XBIA900ResultFieldIndices.VisceralFatLevel);
            result.BasalMetabolicRate = Value(fields, (int)XBIA900ResultFieldIndices.BasalMetabolicRate);
            result.LeftArmSLM = Value(fields, (int)XBIA900ResultFieldIndices.LeftArmSLM);
            result.LeftArmBFM = Value(fields, (int)XBIA900ResultFieldIndices.LeftArmBFM);
            result.RightArmSLM = Value(fields, (int)XBIA900ResultFieldIndices.RightArmSLM);
            result.RightArmBFM = Value(fields, (int)XBIA900ResultFieldIndices.RightArmBFM);
            result.TrunkSLM = Value(fields, (int)XBIA900ResultFieldIndices.TrunkSLM);
            result.TrunkBFM = Value(fields, (int)XBIA900ResultFieldIndices.TrunkBFM);
            result.LeftLegSLM = Value(fields, (int)XBIA900ResultFieldIndices.LeftLegSLM);
            result.LeftLegBFM = Value(fields, (int)XBIA900ResultFieldIndices.LeftLegBFM);
            result.RightLegSLM = Value(fields, (int)XBIA900ResultFieldIndices.RightLegSLM);
            result.RightLegBFM = Value(fields, (int)XBIA900ResultFieldIndices.RightLegBFM);
            return result;
        }

        /// <summary>
        /// Only this layout fills SimulatedAge.
        /// </summary>
        public static EvderelResult XContact357ResultStringToEvderelResult(string separatedData)
        {
            // AgeSimulated serves as the last field. No index read below, common ones included,
            // may be higher.
            var fields = Split(separatedData, (int)XContact357ResultFieldIndices.AgeSimulated);
            if (fields == null) return null;
            var result = ReadCommon(fields);
            result.VisceralFatLevel = Value(fields, (int)XContact357ResultFieldIndices.VisceralFatLevel);
            result.BasalMetabolicRate = Value(fields, (int)XContact357ResultFieldIndices.BasalMetabolicRate);
            result.SimulatedAge = Value(fields, (int)XContact357ResultFieldIndices.AgeSimulated);
            result.LeftArmSLM = Value(fields, (int)XContact357ResultFieldIndices.LeftArmSLM);
            result.LeftArmBFM = Value(fields, (int)XContact357ResultFieldIndices.LeftArmBFM);
            result.RightArmSLM = Value(fields, (int)XContact357ResultFieldIndices.RightArmSLM);
            result.RightArmBFM = Value(fields, (int)XContact357ResultFieldIndices.RightArmBFM);
            result.TrunkSLM = Value(fields, (int)XContact357ResultFieldIndices.TrunkSLM);
            result.TrunkBFM = Value(fields, (int)XContact357ResultFieldIndices.TrunkBFM);
            result.LeftLegSLM = Value(fields, (int)XContact357ResultFieldIndices.LeftLegSLM);
            result.LeftLegBFM = Value(fields, (int)XContact357ResultFieldIndices.LeftLegBFM);
            result.RightLegSLM = Value(fields, (int)XContact357ResultFieldIndices.RightLegSLM);
            result.RightLegBFM = Value(fields, (int)XContact357ResultFieldIndices.RightLegBFM);
            return result;
        }

        /// <summary>
        /// The other models: only the fields the three layouts share.
        /// </summary>
        public static EvderelResult EvderelStandardResultStringToEvderelResult(string separatedData)
        {
            // BodyFatMass2 is never read, but the record must still reach that position to count
            // as this layout.
            var fields = Split(separatedData, (int)GuessedOtherScaleFieldIndices.BodyFatMass2);
            return fields == null ? null : ReadCommon(fields);
        }

        /// <summary>
        /// The fields of the record, or null when it is too short to hold the layout's last field
        /// or carries no weight.
        /// </summary>
        private static string[] Split(string separatedData, int lastIndex)
        {
            if (string.IsNullOrEmpty(separatedData)) return null;
            var fields = separatedData.Split(';');
            // string.Split keeps empty fields, so "a;;b" gives 3 fields. A layout needs at least
            // lastIndex + 1 of them.
            if (fields.Length <= lastIndex) return null;
            // An unparsable weight reads as -1, so it is rejected like a zero or negative weight.
            return Value(fields, (int)GuessedOtherScaleFieldIndices.Weight) > 0 ? fields : null;
        }

        /// <summary>
        /// Only the positions that all layouts share are read here.
        /// </summary>
        private static EvderelResult ReadCommon(string[] fields)
        {
            return new EvderelResult
            {
                Height = Value(fields, (int)GuessedOtherScaleFieldIndices.Height),
                Weight = Value(fields, (int)GuessedOtherScaleFieldIndices.Weight),
                LeanBodyMass = Value(fields, (int)GuessedOtherScaleFieldIndices.LeanBodyMass),
                SoftLeanMass = Value(fields, (int)GuessedOtherScaleFieldIndices.SoftLeanMeass),
                TotalBodyWater = Value(fields, (int)GuessedOtherScaleFieldIndices.TotalBodyWater),
                Protein = Value(fields, (int)GuessedOtherScaleFieldIndices.Protein),
                Mineral = Value(fields, (int)GuessedOtherScaleFieldIndices.Mineral),
                BodyFatMass = Value(fields, (int)GuessedOtherScaleFieldIndices.BodyFatMass),
                BMI = Value(fields, (int)GuessedOtherScaleFieldIndices.BMI),
                BodyFatPercent = Value(fields, (int)GuessedOtherScaleFieldIndices.BodyFatPercentage)
            };
        }

        private static double Value(string[] fields, int index)
        {
            double value;
            // Parsed with the invariant culture and Float style, so " 72.5 " gives 72.5 and
            // "7.25e1" gives 72.5. "72,5" and "" give -1.
            return double.TryParse(fields[index].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : -1;
        }
    }
}
