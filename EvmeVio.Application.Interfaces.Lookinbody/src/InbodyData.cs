/*
 * Converts one body-composition measurement, held entirely as strings, into an
 * EvmeVioBodyCompositionType. ToEvmeVioBodyCompositionType is the entry point. It rejects a record
 * that has no weight string. It then fills each target field through GetDouble,
 * GetPercentageOfWeight or GetDateTime, or sets it straight to UnknownValue. No conversion step
 * throws on bad text: numbers fall back to UnknownValue and the timestamp falls back to the
 * current time. GetDouble reads the number format from each string, so decimal-comma and
 * decimal-point values can be mixed within one record. Besides the static DecimalCommaFormat, the
 * only state is the string properties, which are read afresh on every conversion.
 */
using System;
using System.Globalization;
using System.Linq;

using EvmeVio.Application.DataObjects;

namespace EvmeVio.Application.Interfaces.Lookinbody
{
    /// <summary>
    /// Holds one measurement record with every value as a raw string. Nothing is converted until
    /// ToEvmeVioBodyCompositionType runs.
    /// </summary>
    public class InbodyData
    {
        /// <summary>
        /// Marks a value that is missing, unparseable or zero. Callers cannot tell these three
        /// cases apart.
        /// </summary>
        private const double UnknownValue = -1;

        /// <summary>
        /// The format GetDouble uses for any string that contains a comma: comma as the decimal
        /// mark and point as the group mark. With NumberStyles.Any, "1.234,5" parses to 1234.5 and
        /// "72,5" to 72.5. It is static and shared by every instance, so it must not be modified.
        /// </summary>
        private static readonly NumberFormatInfo DecimalCommaFormat = new NumberFormatInfo
        {
            NumberDecimalSeparator = ",",
            NumberGroupSeparator = ".",
            CurrencyDecimalSeparator = ",",
            CurrencyGroupSeparator = "."
        };

        /// <summary>
        /// Every property is a raw string that a caller sets before conversion.
        /// ToEvmeVioBodyCompositionType reads only some of them. The rest, including Name, User_id,
        /// Birthday, Gender and every _Min/_Max pair, are not read anywhere in this class, so
        /// setting them has no effect on the converted result.
        /// </summary>
        public string Name { get; set; }
        public string User_id { get; set; }
        public string Ht { get; set; }
        public string Birthday { get; set; }
        public string Gender { get; set; }
        /// <summary>
        /// Age goes through GetDouble like any measured value, so a missing age, an unparseable age
        /// or "0" all become UnknownValue rather than 0.
        /// </summary>
        public string Age { get; set; }
        /// <summary>
        /// GetDateTime parses this value. It must be exactly 14 digits in
        /// year-month-day-hour-minute-second order, or the measurement is stamped with the import
        /// time instead.
        /// </summary>
        public string DateTimes { get; set; }
        /// <summary>
        /// Weight does two jobs. If it is null or empty, ToEvmeVioBodyCompositionType returns null.
        /// GetPercentageOfWeight also uses it as the denominator for the two water percentages.
        /// </summary>
        public string Wt { get; set; }
        public string Wt_Min { get; set; }
        public string Wt_Max { get; set; }
        /// <summary>
        /// TBW is copied only as an absolute mass (BodyWaterMass). Unlike ICW and ECW, no
        /// percentage of weight is derived from it.
        /// </summary>
        public string TBW { get; set; }
        public string TBW_Min { get; set; }
        public string TBW_Max { get; set; }
        /// <summary>
        /// ICW is read twice, once as IntracellularWaterMass and once through GetPercentageOfWeight
        /// as IntracellularWaterPercentage.
        /// </summary>
        public string ICW { get; set; }
        public string ICW_Min { get; set; }
        public string ICW_Max { get; set; }
        /// <summary>
        /// ECW is read twice, once as ExtracellularWaterMass and once through GetPercentageOfWeight
        /// as ExtracellularWaterPercentage.
        /// </summary>
        public string ECW { get; set; }
        public string ECW_Min { get; set; }
        public string ECW_Max { get; set; }
        public string Protein { get; set; }
        public string Protein_Min { get; set; }
        public string Protein_Max { get; set; }
        /// <summary>
        /// Mineral, not BMC, is the value that fills BoneMass in the converted result.
        /// </summary>
        public string Mineral { get; set; }
        public string Mineral_Min { get; set; }
        public string Mineral_Max { get; set; }
        public string BFM { get; set; }
        public string PBFM_Min { get; set; }
        public string PBFM_Max { get; set; }
        public string SLM { get; set; }
        public string SLM_Min { get; set; }
        public string SLM_Max { get; set; }
        /// <summary>
        /// FFM fills LeanBodyMass. SMM separately fills MuscleMass.
        /// </summary>
        public string FFM { get; set; }
        public string FFM_Min { get; set; }
        public string FFM_Max { get; set; }
        public string SMM { get; set; }
        public string SMM_Min { get; set; }
        public string SMM_Max { get; set; }
        public string BMI { get; set; }
        public string BMI_Min { get; set; }
        public string BMI_Max { get; set; }
        /// <summary>
        /// PBF is copied into BodyFatPercentage as given. The percentage is not recomputed from BFM
        /// and Wt.
        /// </summary>
        public string PBF { get; set; }
        public string PBF_Min { get; set; }
        public string PBF_Max { get; set; }
        /// <summary>
        /// The segment values LRA, LLA, LT, LRL and LLL fill the five segment lean-mass fields. The
        /// PIL values next to them are not read.
        /// </summary>
        public string LRA { get; set; }
        public string LRA_Min { get; set; }
        public string LRA_Max { get; set; }
        public string PILRA { get; set; }
        public string LLA { get; set; }
        public string LLA_Min { get; set; }
        public string LLA_Max { get; set; }
        public string PILLA { get; set; }
        public string LT { get; set; }
        public string LT_Min { get; set; }
        public string LT_Max { get; set; }
        public string PILT { get; set; }
        public string LRL { get; set; }
        public string LRL_Min { get; set; }
        public string LRL_Max { get; set; }
        public string PILRL { get; set; }
        public string LLL { get; set; }
        public string LLL_Min { get; set; }
        public string LLL_Max { get; set; }
        public string PILLL { get; set; }
        public string WWRA { get; set; }
        public string WWRA_Min { get; set; }
        public string WWRA_Max { get; set; }
        public string WWLA { get; set; }
        public string WWLA_Min { get; set; }
        public string WWLA_Max { get; set; }
        public string WWT { get; set; }
        public string WWT_Min { get; set; }
        public string WWT_Max { get; set; }
        public string WWRL { get; set; }
        public string WWRL_Min { get; set; }
        public string WWRL_Max { get; set; }
        public string WWLL { get; set; }
        public string WWLL_Min { get; set; }
        public string WWLL_Max { get; set; }
        public string ICWRA { get; set; }
        public string IICWRA_Min { get; set; }
        public string IICWRA_Max { get; set; }
        public string ICWLA { get; set; }
        public string IICWLA_Min { get; set; }
        public string IICWLA_Max { get; set; }
        public string ICWTR { get; set; }
        public string IICWTR_Min { get; set; }
        public string IICWTR_Max { get; set; }
        public string ICWRL { get; set; }
        public string IICWRL_Min { get; set; }
        public string IICWRL_Max { get; set; }
        public string ICWLL { get; set; }
        public string IICWLL_Min { get; set; }
        public string IICWLL_Max { get; set; }
        public string ECWRA { get; set; }
        public string IECWRA_Min { get; set; }
        public string IECWRA_Max { get; set; }
        public string ECWLA { get; set; }
        public string IECWLA_Min { get; set; }
        public string IECWLA_Max { get; set; }
        public string ECWTR { get; set; }
        public string IECWTR_Min { get; set; }
        public string IECWTR_Max { get; set; }
        public string ECWRL { get; set; }
        public string IECWRL_Min { get; set; }
        public string IECWRL_Max { get; set; }
        public string ECWLL { get; set; }
        public string IECWLL_Min { get; set; }
        public string IECWLL_Max { get; set; }
        public string WED { get; set; }
        public string WEDRA { get; set; }
        public string WEDLA { get; set; }
        public string WEDT { get; set; }
        public string WEDRL { get; set; }
        public string WEDLL { get; set; }
        /// <summary>
        /// The segment values FRA, FLA, FT, FRL and FLL fill the five absolute segment fat fields.
        /// The PF percentage values beside them are not read, and the target percentage fields are
        /// set to UnknownValue instead.
        /// </summary>
        public string FRA { get; set; }
        public string PFRA { get; set; }
        public string FLA { get; set; }
        public string PFLA { get; set; }
        public string FT { get; set; }
        public string PFT { get; set; }
        public string FRL { get; set; }
        public string PFRL { get; set; }
        public string FLL { get; set; }
        public string PFLL { get; set; }
        public string FS { get; set; }
        public string TW { get; set; }
        public string WC { get; set; }
        public string FC { get; set; }
        public string MC { get; set; }
        /// <summary>
        /// BMR fills DailyCaloryIntakekCal in the converted result.
        /// </summary>
        public string BMR { get; set; }
        public string WHR { get; set; }
        public string WHR_Min { get; set; }
        public string WHR_Max { get; set; }
        /// <summary>
        /// VFA_Level and VFA fill InbodyVisceralFatLevel and InbodyVisceralFatArea respectively.
        /// TanitaLevelVisceralFat is always UnknownValue.
        /// </summary>
        public string VFA_Level { get; set; }
        public string VFA { get; set; }
        public string OBESITY { get; set; }
        public string OD_Min { get; set; }
        public string OD_Max { get; set; }
        public string BCM { get; set; }
        public string BCM_Min { get; set; }
        public string BCM_Max { get; set; }
        public string BMC { get; set; }
        public string BMC_Min { get; set; }
        public string BMC_Max { get; set; }
        public string TBWFFM { get; set; }
        public string FFMI { get; set; }
        public string BFMI { get; set; }
        public string IRA1 { get; set; }
        public string ILA1 { get; set; }
        public string IT1 { get; set; }
        public string IRL1 { get; set; }
        public string ILL1 { get; set; }
        public string IRA5 { get; set; }
        public string ILA5 { get; set; }
        public string IT5 { get; set; }
        public string IRL5 { get; set; }
        public string ILL5 { get; set; }
        public string IRA20 { get; set; }
        public string ILA20 { get; set; }
        public string IT20 { get; set; }
        public string IRL20 { get; set; }
        public string ILL20 { get; set; }
        public string IRA50 { get; set; }
        public string ILA50 { get; set; }
        public string IT50 { get; set; }
        public string IRL50 { get; set; }
        public string ILL50 { get; set; }
        public string IRA100 { get; set; }
        public string ILA100 { get; set; }
        public string IT100 { get; set; }
        public string IRL100 { get; set; }
        public string ILL100 { get; set; }
        public string IRA250 { get; set; }
        public string ILA250 { get; set; }
        public string IT250 { get; set; }
        public string IRL250 { get; set; }
        public string ILL250 { get; set; }
        public string IRA500 { get; set; }
        public string ILA500 { get; set; }
        public string IT500 { get; set; }
        public string IRL500 { get; set; }
        public string ILL500 { get; set; }
        public string IRA1M { get; set; }
        public string ILA1M { get; set; }
        public string IT1M { get; set; }
        public string IRL1M { get; set; }
        public string ILL1M { get; set; }
        public string xra5 { get; set; }
        public string xla5 { get; set; }
        public string xtr5 { get; set; }
        public string xrl5 { get; set; }
        public string xll5 { get; set; }
        public string xra50 { get; set; }
        public string xla50 { get; set; }
        public string xtr50 { get; set; }
        public string xrl50 { get; set; }
        public string xll50 { get; set; }
        public string xra250 { get; set; }
        public string xla250 { get; set; }
        public string xtr250 { get; set; }
        public string xrl250 { get; set; }
        public string xll250 { get; set; }
        public string ANGLERA5 { get; set; }
        public string ANGLELA5 { get; set; }
        public string ANGLET5 { get; set; }
        public string ANGLERL5 { get; set; }
        public string ANGLELL5 { get; set; }
        public string ANGLERA50 { get; set; }
        public string ANGLELA50 { get; set; }
        public string ANGLET50 { get; set; }
        public string ANGLERL50 { get; set; }
        public string ANGLELL50 { get; set; }
        public string ANGLERA250 { get; set; }
        public string ANGLELA250 { get; set; }
        public string ANGLET250 { get; set; }
        public string ANGLERL250 { get; set; }
        public string ANGLELL250 { get; set; }
        public string WBPA50 { get; set; }
        public string NECK { get; set; }
        public string CHEST { get; set; }
        public string ABD { get; set; }
        public string HIP { get; set; }
        public string ACR { get; set; }
        public string ACL { get; set; }
        public string THIGHR { get; set; }
        public string THIGHL { get; set; }
        public string CCHEST { get; set; }
        public string CABD { get; set; }
        public string CACR { get; set; }
        public string CACL { get; set; }
        public string CTHIGHR { get; set; }
        public string CTHIGHL { get; set; }
        public string FCHEST { get; set; }
        public string FABD { get; set; }
        public string FACR { get; set; }
        public string FACL { get; set; }
        public string FTHIGHR { get; set; }
        public string FTHIGHL { get; set; }
        public string TOT_Score { get; set; }
        public string ODK { get; set; }
        public string SBP { get; set; }
        public string DBP { get; set; }
        public string HR { get; set; }
        public string EQUIP { get; set; }

        /// <summary>
        /// Called once per conversion, only for DateOfMeasurement. Because of the fallback,
        /// converting the same bad record twice gives two different timestamps.
        /// </summary>
        DateTime GetDateTime(string fieldContent)
        {
            DateTime result;
            // Expects exactly 14 digits, year to second, with no separators. A null provider uses
            // the current culture.
            if (DateTime.TryParseExact(fieldContent, "yyyyMMddHHmmss", null, DateTimeStyles.None, out result))
                return result;

            // Any null or differently formatted timestamp silently becomes the import time, not
            // the measurement time.
            return DateTime.Now;
        }

        /// <summary>
        /// Never throws, and never returns 0. Null, empty, whitespace, unparseable text and zero
        /// all give UnknownValue. A string that really reads "-1" also returns -1, which callers
        /// cannot tell apart from a missing value. The provider is chosen before parsing, so a null
        /// string skips the Contains call and takes the invariant branch.
        /// </summary>
        public double GetDouble(string fieldContent)
        {
            double result;

            // The format depends on the text. Any comma switches to a decimal-comma format,
            // otherwise invariant culture is used. With invariant culture "72.5" gives 72.5. With
            // the decimal-comma format "72,5" gives 72.5 whatever the current culture is.
            // NumberStyles.Any also accepts signs,
            // currency symbols and thousands separators. Null fails TryParse and ends up as
            // UnknownValue.
            if (double.TryParse(fieldContent, System.Globalization.NumberStyles.Any,
                                fieldContent != null && fieldContent.Contains(',') ?
                                (IFormatProvider)DecimalCommaFormat : CultureInfo.InvariantCulture, out result))
            {
                // A parsed zero is treated as "not measured" and mapped to UnknownValue, so a real
                // value of 0 cannot be stored.
                if (result == 0)
                    return UnknownValue;
                else
                    return result;
            }

            // Reached when TryParse fails, for example on null, "", "n/a" or a string with two
            // decimal marks.
            return UnknownValue;
        }

        /// <summary>
        /// Returns a field as a percentage of body weight, with both values parsed separately by
        /// GetDouble, so "14,0" for the part and "70.0" for the weight still combine: 14 / 70 * 100
        /// = 20. Wt is re-read on each call.
        /// </summary>
        private double GetPercentageOfWeight(string fieldContent)
        {
            double part = GetDouble(fieldContent);
            double weight = GetDouble(Wt);
            // Without this guard an unknown part would give a plausible-looking result, e.g. -1 /
            // 70 * 100 ≈ -1.43. Since GetDouble never returns 0, the division below cannot be by
            // zero.
            if (part == UnknownValue || weight == UnknownValue)
                return UnknownValue;
            // A part larger than the weight gives more than 100. No clamping is done.
            return part / weight * 100;
        }

        /// <summary>
        /// Turns null into string.Empty so callers can use the result without a null check.
        /// </summary>
        string GetString(string fieldContent)
        {
            // Null becomes an empty string; any other value, including whitespace, is returned
            // unchanged.
            if (fieldContent == null)
            {
                return string.Empty;
            }
            else
            {
                return fieldContent;
            }
        }

        /// <summary>
        /// Builds a new result object on every call, reading the current property strings each
        /// time, so changes made between calls are reflected. Wt is parsed three times per call:
        /// once for Weight and once inside each water percentage. Fields marked UnknownValue are
        /// set directly and do not depend on any property.
        /// </summary>
        public EvmeVioBodyCompositionType ToEvmeVioBodyCompositionType()
        {
            // A record without a weight string yields null, so callers must skip it. A weight that
            // is present but unparseable still produces an entry with Weight -1.
            if (string.IsNullOrEmpty(Wt))
                return null;

            // Every numeric target gets either a parsed value or UnknownValue, never 0. The
            // segment percentage and muscle fields are always UnknownValue, and so are the
            // metabolic age and the Tanita visceral level.
            return new EvmeVioBodyCompositionType
            {
                BMI = GetDouble(BMI),                                   // aus Messung
                BodyFatAbsolute = GetDouble(BFM),                       // aus Messung
                BodyFatPercentage = GetDouble(PBF),                     // aus Messung
                BodyWaterMass = GetDouble(TBW),                         // aus Messung
                BoneMass = GetDouble(Mineral),                          // aus Messung
                DailyCaloryIntakekCal = GetDouble(BMR),                 // aus Messung
                DateOfMeasurement = GetDateTime(DateTimes),             // from InbodyData
                ExtracellularWaterMass = GetDouble(ECW),                // aus Messung
                ExtracellularWaterPercentage = GetPercentageOfWeight(ECW), // calculated
                InbodyVisceralFatArea = this.GetDouble(VFA),
                InbodyVisceralFatLevel = this.GetDouble(VFA_Level),
                IntracellularWaterMass = GetDouble(ICW),                // aus Messung
                IntracellularWaterPercentage = GetPercentageOfWeight(ICW),   // calculated
                LeanBodyMass = GetDouble(FFM),
                LeftArmFatAbsolute = GetDouble(FLA),                    // aus Messung
                LeftArmFatPercentage = UnknownValue,                    // not available (only in more precise segment mode)
                LeftArmLeanMass = GetDouble(LLA),
                LeftArmMuscleMass = UnknownValue,                       // not available (only in more precise segment mode)
                LeftLegFatAbsolute = GetDouble(FLL),                    // aus Messung
                LeftLegFatPercentage = UnknownValue,                    // not available (only in more precise segment mode)
                LeftLegLeanMass = GetDouble(LLL),
                LeftLegMuscleMass = UnknownValue,                       // not available (only in more precise segment mode)
                RightArmFatAbsolute = GetDouble(FRA),                   // aus Messung
                RightArmFatPercentage = UnknownValue,                   // not available (only in more precise segment mode)
                RightArmLeanMass = GetDouble(LRA),
                RightArmMuscleMass = UnknownValue,                      // not available (only in more precise segment mode)
                RightLegFatAbsolute = GetDouble(FRL),                   // aus Messung
                RightLegFatPercentage = UnknownValue,                   // not available (only in more precise segment mode)
                RightLegLeanMass = GetDouble(LRL),
                RightLegMuscleMass = UnknownValue,                      // not available (only in more precise segment mode)
                TrunkFatMass = GetDouble(FT),                           // aus Messung
                TrunkFatPercentage = UnknownValue,                      // not available (only in more precise segment mode)
                TrunkLeanMass = GetDouble(LT),
                TrunkMuscleMass = UnknownValue,                         // not available (only in more precise segment mode)
                MetabolicAge = UnknownValue,
                MuscleMass = GetDouble(SMM),
                ProteineMass = GetDouble(Protein),
                SizeInCm = GetDouble(Ht),
                TanitaLevelVisceralFat = UnknownValue,
                Weight = GetDouble(Wt),
                Age = GetDouble(Age)
            };
        }
    }
}
