/*
 * Computes step-test fitness figures and turns them into training recommendations and pulse bands,
 * and also provides a cubic spline through integer points. CalcPWC finds where the pulse first
 * reaches the target pulse and interpolates the power and time there; with the customer's body
 * weight it also gives a per-kilogram value. CalcPWCScaleValue maps a per-kilogram value to a
 * grade from 0 to 4 (or -1) with threshold tables, or takes the grade from the external PWCi
 * evaluator when a target pulse is given. GetEmpfehlung turns that grade into localized texts and
 * a pulse intensity. The external result is kept in static fields shared by every caller and is
 * only requested again when its inputs change.
 */
using System;
using System.Collections.Generic;
using EvmeVio.Modules.Endurance.Stufentest;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Interfaces.PWCi;
using EvmeVio.Modules.RequiredModules.Koerperdaten;
using EvmeVio.Modules.RequiredModules.Ruhepuls;
using EvmeVio.Application.Globalization;
using System.Drawing;
using Broker = EvmeVio.Application.Broker;
using DataObjects = EvmeVio.Application.DataObjects;


namespace EvmeVio.Modules.Endurance.Auswertung
{
    /// <summary>
    /// All state is static, so every caller shares _lastCustomer, _pWCData, _datachanged and
    /// LastPWCEvaluation. Calls to CalcPWCScaleValue or the second GetEmpfehlung overload with a
    /// target pulse can replace LastPWCEvaluation, which CreatePulsgrenzenFromExternalEvaluation
    /// callers may read afterwards.
    /// </summary>
    public static class PWCCalculator
    {
        /// <summary>
        /// Customer whose gender and age were last copied into _pWCData. GetExternalPWCEvaluation
        /// compares it by reference to detect a change of customer.
        /// </summary>
        private static DataObjects.Customer _lastCustomer = null;

        /// <summary>
        /// Builds a recommendation from a grade alone. The grade picks resource keys with a
        /// matching suffix (grade 0 uses "typ01", "dauer01", "periode01"). Intensity is a base
        /// minus age: 160 for grades 0 and 1, 170 for 2, 180 for 3, 185 for 4 and anything else,
        /// plus 5 when gender is 1. Example: grade 2, age 40, gender 1 gives 170 - 40 + 5 = 135.
        /// </summary>
        public static PWCCalculator.PWCEmpfehlung GetEmpfehlung(int value,
            int gender, int age)
        {

            // Field initializers leave empty strings and intensity -1. Every case below overwrites
            // all four fields.
            PWCEmpfehlung empfehlung = new PWCEmpfehlung();
            switch (value)
            {
                case 0:
                    empfehlung.ProgrammTyp = GlobalizationManager.Instance.
                        GetUIString(typeof(PWCCalculator), "typ01");
                    empfehlung.Intensität = 160 - age;
                    if (gender == 1)
                        empfehlung.Intensität += 5;

                    empfehlung.Dauer = GlobalizationManager.Instance.
                        GetUIString(typeof(PWCCalculator), "dauer01");

                    empfehlung.Haeufigkeit = GlobalizationManager.Instance.
                        GetUIString(typeof(PWCCalculator), "periode01");
                    break;

                case 1:
                    empfehlung.ProgrammTyp = GlobalizationManager.Instance.
                        GetUIString(typeof(PWCCalculator), "typ02");
                    empfehlung.Intensität = 160 - age;
                    if (gender == 1)
                        empfehlung.Intensität += 5;

                    empfehlung.Dauer = GlobalizationManager.Instance.
                        GetUIString(typeof(PWCCalculator), "dauer02");
                    empfehlung.Haeufigkeit = GlobalizationManager.Instance.
                        GetUIString(typeof(PWCCalculator), "periode02");
                    break;

                case 2:
                    empfehlung.ProgrammTyp = GlobalizationManager.Instance.
                        GetUIString(typeof(PWCCalculator), "typ03");
                    empfehlung.Intensität = 170 - age;
                    if (gender == 1)
                        empfehlung.Intensität += 5;

                    empfehlung.Dauer = GlobalizationManager.Instance.
                        GetUIString(typeof(PWCCalculator), "dauer03");

                    empfehlung.Haeufigkeit = GlobalizationManager.Instance.
                        GetUIString(typeof(PWCCalculator), "periode03");
                    break;

                case 3:
                    empfehlung.ProgrammTyp = GlobalizationManager.Instance.
                        GetUIString(typeof(PWCCalculator), "typ04");
                    empfehlung.Intensität = 180 - age;
                    if (gender == 1)
                        empfehlung.Intensität += 5;

                    empfehlung.Dauer = GlobalizationManager.Instance.
                        GetUIString(typeof(PWCCalculator), "dauer04");

                    empfehlung.Haeufigkeit = GlobalizationManager.Instance.
                        GetUIString(typeof(PWCCalculator), "periode04");
                    break;

                case 4:
                    empfehlung.ProgrammTyp = GlobalizationManager.Instance.
                        GetUIString(typeof(PWCCalculator), "typ05");
                    empfehlung.Intensität = 185 - age;
                    if (gender == 1)
                        empfehlung.Intensität += 5;

                    empfehlung.Dauer = GlobalizationManager.Instance.
                        GetUIString(typeof(PWCCalculator), "dauer05");
                    empfehlung.Haeufigkeit = GlobalizationManager.Instance.
                        GetUIString(typeof(PWCCalculator), "periode05");
                    break;

                // Any grade outside 0 to 4, including the -1 that CalcPWCScaleValue can return,
                // gets the same texts and base as grade 4.
                default:
                    empfehlung.ProgrammTyp = GlobalizationManager.Instance.
                        GetUIString(typeof(PWCCalculator), "typ05");
                    empfehlung.Intensität = 185 - age;
                    if (gender == 1)
                        empfehlung.Intensität += 5;

                    empfehlung.Dauer = GlobalizationManager.Instance.
                        GetUIString(typeof(PWCCalculator), "dauer05");

                    empfehlung.Haeufigkeit = GlobalizationManager.Instance.
                        GetUIString(typeof(PWCCalculator), "periode05");
                    break;
            }

            return empfehlung;
        }

        /// <summary>
        /// When pwcTargetPulse is above -1, intensity comes from the external PWCi result, and
        /// gender and the grade-dependent base are not used. Otherwise the result matches the
        /// three-argument overload, except that unknown grades fall back to the grade-0 texts and
        /// base 160.
        /// </summary>
        public static PWCCalculator.PWCEmpfehlung GetEmpfehlung(int scaleValue,
            int gender, int age, double pwc, int PWCType, int pwcTargetPulse)
        {
            PWCEmpfehlung empfehlung = new PWCEmpfehlung();
            if (pwcTargetPulse > -1)
            {
                // This call may replace the shared LastPWCEvaluation, so the pulse bands derived
                // from it follow this call.
                LastPWCEvaluation = GetExternalPWCEvaluation(pwc);
                //when no value could be retrieved from PWCi
                if (LastPWCEvaluation == null
                    || (LastPWCEvaluation.TrainPulseFatBurnerFullBodyMovement < 0
                    && LastPWCEvaluation.TrainPulseFatBurnerRowingMachine < 0
                    && LastPWCEvaluation.TrainPulseRecom < 0))
                {
                    // The result counts as missing when it is null or when all three checked
                    // pulses are negative. The cache is then cleared, so later readers of
                    // LastPWCEvaluation see no external evaluation. TrainPulseFullBodyMovement
                    // itself is not checked, so it is taken as it is whenever any one of the three
                    // checked pulses is zero or above.
                    LastPWCEvaluation = null;
                    // Fallback intensity for every grade: no gender offset and no grade-dependent
                    // base. Example: age 50 gives 110.
                    empfehlung.Intensität = 160 - age;
                }
                else
                {
                    empfehlung.Intensität = LastPWCEvaluation.TrainPulseFullBodyMovement;
                }
                // Only the texts depend on the grade here, because intensity was already set
                // above. Unknown grades use the grade-0 texts.
                switch (scaleValue)
                {
                    case 0:
                        empfehlung.ProgrammTyp = GlobalizationManager.Instance.
                            GetUIString(typeof(PWCCalculator), "typ01");

                        empfehlung.Dauer = GlobalizationManager.Instance.
                            GetUIString(typeof(PWCCalculator), "dauer01");

                        empfehlung.Haeufigkeit = GlobalizationManager.Instance.
                            GetUIString(typeof(PWCCalculator), "periode01");
                        break;

                    case 1:
                        empfehlung.ProgrammTyp = GlobalizationManager.Instance.
                            GetUIString(typeof(PWCCalculator), "typ02");

                        empfehlung.Dauer = GlobalizationManager.Instance.
                            GetUIString(typeof(PWCCalculator), "dauer02");
                        empfehlung.Haeufigkeit = GlobalizationManager.Instance.
                            GetUIString(typeof(PWCCalculator), "periode02");
                        break;

                    case 2:
                        empfehlung.ProgrammTyp = GlobalizationManager.Instance.
                            GetUIString(typeof(PWCCalculator), "typ03");

                        empfehlung.Dauer = GlobalizationManager.Instance.
                            GetUIString(typeof(PWCCalculator), "dauer03");

                        empfehlung.Haeufigkeit = GlobalizationManager.Instance.
                            GetUIString(typeof(PWCCalculator), "periode03");
                        break;

                    case 3:
                        empfehlung.ProgrammTyp = GlobalizationManager.Instance.
                            GetUIString(typeof(PWCCalculator), "typ04");

                        empfehlung.Dauer = GlobalizationManager.Instance.
                            GetUIString(typeof(PWCCalculator), "dauer04");

                        empfehlung.Haeufigkeit = GlobalizationManager.Instance.
                            GetUIString(typeof(PWCCalculator), "periode04");
                        break;

                    case 4:
                        empfehlung.ProgrammTyp = GlobalizationManager.Instance.
                            GetUIString(typeof(PWCCalculator), "typ05");

                        empfehlung.Dauer = GlobalizationManager.Instance.
                            GetUIString(typeof(PWCCalculator), "dauer05");
                        empfehlung.Haeufigkeit = GlobalizationManager.Instance.
                            GetUIString(typeof(PWCCalculator), "periode05");
                        break;

                    default:
                        empfehlung.ProgrammTyp = GlobalizationManager.Instance.
                            GetUIString(typeof(PWCCalculator), "typ01");

                        empfehlung.Dauer = GlobalizationManager.Instance.
                            GetUIString(typeof(PWCCalculator), "dauer01");

                        empfehlung.Haeufigkeit = GlobalizationManager.Instance.
                            GetUIString(typeof(PWCCalculator), "periode01");
                        break;
                }
                // The early return keeps the age-based intensity table below from overwriting the
                // externally derived value.
                return empfehlung;
            }

            // Path without a target pulse: the same grade table as the three-argument overload, up
            // to the default case.
            switch (scaleValue)
            {
                case 0:
                    empfehlung.ProgrammTyp = GlobalizationManager.Instance.
                        GetUIString(typeof(PWCCalculator), "typ01");
                    empfehlung.Intensität = 160 - age;
                    if (gender == 1)
                        empfehlung.Intensität += 5;

                    empfehlung.Dauer = GlobalizationManager.Instance.
                        GetUIString(typeof(PWCCalculator), "dauer01");

                    empfehlung.Haeufigkeit = GlobalizationManager.Instance.
                        GetUIString(typeof(PWCCalculator), "periode01");
                    break;

                case 1:
                    empfehlung.ProgrammTyp = GlobalizationManager.Instance.
                        GetUIString(typeof(PWCCalculator), "typ02");
                    empfehlung.Intensität = 160 - age;
                    if (gender == 1)
                        empfehlung.Intensität += 5;

                    empfehlung.Dauer = GlobalizationManager.Instance.
                        GetUIString(typeof(PWCCalculator), "dauer02");
                    empfehlung.Haeufigkeit = GlobalizationManager.Instance.
                        GetUIString(typeof(PWCCalculator), "periode02");
                    break;

                case 2:
                    empfehlung.ProgrammTyp = GlobalizationManager.Instance.
                        GetUIString(typeof(PWCCalculator), "typ03");
                    empfehlung.Intensität = 170 - age;
                    if (gender == 1)
                        empfehlung.Intensität += 5;

                    empfehlung.Dauer = GlobalizationManager.Instance.
                        GetUIString(typeof(PWCCalculator), "dauer03");

                    empfehlung.Haeufigkeit = GlobalizationManager.Instance.
                        GetUIString(typeof(PWCCalculator), "periode03");
                    break;

                case 3:
                    empfehlung.ProgrammTyp = GlobalizationManager.Instance.
                        GetUIString(typeof(PWCCalculator), "typ04");
                    empfehlung.Intensität = 180 - age;
                    if (gender == 1)
                        empfehlung.Intensität += 5;

                    empfehlung.Dauer = GlobalizationManager.Instance.
                        GetUIString(typeof(PWCCalculator), "dauer04");

                    empfehlung.Haeufigkeit = GlobalizationManager.Instance.
                        GetUIString(typeof(PWCCalculator), "periode04");
                    break;

                case 4:
                    empfehlung.ProgrammTyp = GlobalizationManager.Instance.
                        GetUIString(typeof(PWCCalculator), "typ05");
                    empfehlung.Intensität = 185 - age;
                    if (gender == 1)
                        empfehlung.Intensität += 5;

                    empfehlung.Dauer = GlobalizationManager.Instance.
                        GetUIString(typeof(PWCCalculator), "dauer05");
                    empfehlung.Haeufigkeit = GlobalizationManager.Instance.
                        GetUIString(typeof(PWCCalculator), "periode05");
                    break;

                // Unlike the three-argument overload, unknown grades here get the grade-0 texts
                // and base 160. Example: grade -1, age 30, gender 0 gives 130.
                default:
                    empfehlung.ProgrammTyp = GlobalizationManager.Instance.
                        GetUIString(typeof(PWCCalculator), "typ01");
                    empfehlung.Intensität = 160 - age;
                    if (gender == 1)
                        empfehlung.Intensität += 5;

                    empfehlung.Dauer = GlobalizationManager.Instance.
                        GetUIString(typeof(PWCCalculator), "dauer01");

                    empfehlung.Haeufigkeit = GlobalizationManager.Instance.
                        GetUIString(typeof(PWCCalculator), "periode01");
                    break;
            }

            return empfehlung;
        }


        /// <summary>
        /// Returns a grade from 0 to 4, or -1. With a target pulse, a non-null external result
        /// supplies the grade directly, and a null result falls through to the tables. The tables
        /// pick a band by PWCType and a column by gender (0 versus any other value). The first
        /// threshold the value is below decides the grade. Example: PWCType 140, gender 0, pwc 2.1
        /// is not below 1.90 but is below 2.40, giving 2.
        /// </summary>
        public static int CalcPWCScaleValue(double pwc, int PWCType,
            int pwcTargetPulse, int gender) 
        {
            if (pwcTargetPulse > -1)
            {
                // Unlike the second GetEmpfehlung overload, a non-null result is used here even
                // when its pulse fields are negative, and the shared cache keeps it.
                LastPWCEvaluation = GetExternalPWCEvaluation(pwc);
                if (LastPWCEvaluation != null) return LastPWCEvaluation.Evaluation;
                //continue with default evaluation
            }
            // Only the last branch, where PWCType is below 80 and pwc is 0 or less, leaves this -1
            // unchanged. Every other branch returns a value itself.
            int pwcScaleValue = -1;

            if((PWCType >= 80) && (PWCType < 130))
            {
                // In the band from 80 up to 130, grade 3 is never returned: values at or above the
                // fifth threshold go straight to 4. The first three checks all yield 0, so for
                // males anything below 1.90 is 0. Example: pwc 2.5 gives 2 and 3.0 gives 4.
                if(gender == 0) //male
                {
                    if(pwc < 1.10) return 0;
                    if(pwc < 1.50) return 0;
                    if(pwc < 1.90) return 0;
                    if(pwc < 2.40) return 1;
                    if(pwc < 2.90) return 2;

                    return 4;
                }
                else
                {
                    // The female column uses lower limits. Example: pwc 1.8 is below 2.00 and
                    // gives 1.
                    if(pwc < 1.00) return 0;
                    if(pwc < 1.30) return 0;
                    if(pwc < 1.60) return 0;
                    if(pwc < 2.00) return 1;
                    if(pwc < 2.50) return 2;

                    return 4;
                }
            }
            else if((PWCType >= 130) && (PWCType < 150))
            {
                // In the band from 130 up to 150, the male limits are the same as in the lowest
                // band, but each step from 1.50 upward gives one grade higher, so 3 can occur.
                // Example: pwc 2.5 gives 4 and 2.0 gives 2.
                if(gender == 0) //male
                {
                    if(pwc < 1.10) return 0;
                    if(pwc < 1.50) return 0;
                    if(pwc < 1.90) return 1;
                    if(pwc < 2.40) return 2;
                    if(pwc < 2.90) return 3;

                    return 4;
                }
                else
                {
                    // Female limits here match the female column of the lowest band, shifted up by
                    // one grade above 1.30. Example: pwc 1.4 gives 1.
                    if(pwc < 1.00) return 0;
                    if(pwc < 1.30) return 0;
                    if(pwc < 1.60) return 1;
                    if(pwc < 2.00) return 2;
                    if(pwc < 2.50) return 3;

                    return 4;
                }
            }
            else if((PWCType >= 150) && (PWCType < 170))
            {
                // In the band from 150 up to 170, all male limits are higher. Example: pwc 2.9
                // gives 2, while the same value gives 3 in the previous band.
                if(gender == 0) //male
                {
                    if(pwc < 1.50) return 0;
                    if(pwc < 2.00) return 0;
                    if(pwc < 2.50) return 1;
                    if(pwc < 3.00) return 2;
                    if(pwc < 3.50) return 3;

                    return 4;
                }
                else
                {
                    // The limits are strict, so a value equal to a limit falls into the next
                    // grade. Example: pwc exactly 2.9 is not below 2.9, so it returns 4.
                    if(pwc < 1.20) return 0;
                    if(pwc < 1.60) return 0;
                    if(pwc < 2.00) return 1;
                    if(pwc < 2.40) return 2;
                    if(pwc < 2.90) return 3;

                    return 4;
                }
            }
            else if(PWCType >= 170)
            {
                // For PWCType 170 and above, the male limits rise again by 0.5 to 2.00 through
                // 4.00. Example: pwc 3.2 gives 2.
                if(gender == 0) //male
                {
                    if(pwc < 2.00) return 0;
                    if(pwc < 2.50) return 0;
                    if(pwc < 3.00) return 1;
                    if(pwc < 3.50) return 2;
                    if(pwc < 4.00) return 3;

                    return 4;
                }
                else
                {
                    // Female limits for the top band. Example: pwc 2.5 is below 2.9 and gives 2.
                    if(pwc < 1.6) return 0;
                    if(pwc < 2.0) return 0;
                    if(pwc < 2.4) return 1;
                    if(pwc < 2.9) return 2;
                    if(pwc < 3.4) return 3;

                    return 4;
                }
            }
            else
            {
                // A PWCType below 80, including the -1 that CalcPWC sets when PWC is hidden,
                // reuses the lowest band's limits, but only for a positive pwc.
                if (pwc > 0)
                {
                    if (gender == 0) //male
                    {
                        if (pwc < 1.10) return 0;
                        if (pwc < 1.50) return 0;
                        if (pwc < 1.90) return 0;
                        if (pwc < 2.40) return 1;
                        if (pwc < 2.90) return 2;

                        return 4;
                    }
                    else
                    {
                        if (pwc < 1.00) return 0;
                        if (pwc < 1.30) return 0;
                        if (pwc < 1.60) return 0;
                        if (pwc < 2.00) return 1;
                        if (pwc < 2.50) return 2;

                        return 4;
                    }
                }
            }

            // Reached only when PWCType is below 80 and pwc is 0 or less, so the caller receives
            // -1.
            return pwcScaleValue;
        }
        /// <summary>
        /// Class for storing a calculated empfehlung
        /// </summary>
        public class PWCEmpfehlung
        {

            /// <summary>
            /// Localized program type, empty until one of the GetEmpfehlung overloads sets it.
            /// </summary>
            public string ProgrammTyp = "";
            /// <summary>
            /// Pulse value. -1 remains only if no GetEmpfehlung branch assigned it.
            /// </summary>
            public int Intensität = -1;
            public string Haeufigkeit = "";
            public string Dauer = "";

            /// <summary>
            /// Joins the localized "program" label and the program type, then a CRLF line break,
            /// then frequency, duration, the "withPuls" label, the intensity and the "rythm" label,
            /// separated by spaces or commas.
            /// </summary>
            public override string ToString()
            {
                return GlobalizationManager.Instance.
                    GetUIString(typeof(PWCCalculator), "program") + " "
                    + ProgrammTyp + "\r\n"
                    + Haeufigkeit + ", " + Dauer + " "
                    + GlobalizationManager.Instance.
                    GetUIString(typeof(PWCCalculator), "withPuls") + " "
                    + Intensität.ToString() + " "
                    + GlobalizationManager.Instance.
                    GetUIString(typeof(PWCCalculator), "rythm");
            }
        }

        /// <summary>
        /// Calculates PWC 
        /// </summary>
        /// <param name="stufentestData">stufentestData including entries at break points</param>
        /// <returns>Class which stores the PWCType(pulse used for pwc calculation),
        /// PWCPower (The power of the selected pwc pulse),
        /// PWCxPos (the position of pwc pulse in stufentest)</returns>
        public static PWCInfo CalcPWC(StufentestDataset stufentestData)
        {
            // The target pulse is the step test's PWCType unless the PWCi flag is set, in which
            // case PWCiTargetPulse replaces it. Both the crossing search and the returned PWCType
            // use this value.
            PWCInfo pwcInfo = new PWCInfo();
            pwcInfo.PWCType = stufentestData.PWCType;

            if (stufentestData.PWCi)
            {
                pwcInfo.PWCType = stufentestData.PWCiTargetPulse;

            }
            // With ShowPWC false, all three fields are set to -1 and PWCperKilogramm is not
            // touched.
            if (stufentestData.ShowPWC)
            {
                //Find the stufentest points between which pwc will be calculated

                int lastPulse = 8000;
                // These hold the previous non-null entry's power and time. Because lastPulse
                // starts at 8000, the crossing test fails on the first non-null entry unless the
                // target pulse exceeds 8000; that entry only seeds these values.
                double lastLast = 0.0;
                double lastXPos = 0;
                // These -1 values remain when no entry crosses the target pulse, for example when
                // the list is null or the pulse never reaches it. PWCperKilogramm is then not set.
                pwcInfo.PWCPower = -1.0;
                pwcInfo.PWCxPos = -1.0;

                if (stufentestData.Entries != null)
                foreach (EntryData e in stufentestData.Entries)
                {
                    // Null entries are skipped without updating the previous values, so the
                    // interpolation spans across them.
                    if (e is null) { continue; }
                    // A crossing needs the previous pulse below the target and the current pulse
                    // at or above it. Power is interpolated linearly in pulse. Example: previous
                    // 120 bpm at 100 W, current 140 bpm at 150 W, target 130: the fraction is 10 /
                    // 20 = 0.5, so power is 100 + 0.5 * 50 = 125.
                    if ((lastPulse < pwcInfo.PWCType) && (e.Puls >= pwcInfo.PWCType))
                    {
                        //interpolate between the pwc pulse and find the power of pwc and position
                        pwcInfo.PWCPower = lastLast + (float)(pwcInfo.PWCType - lastPulse) /
                            (double)(e.Puls - lastPulse) * (e.Power - lastLast);
                        // Time uses the same fraction. Example: times 120 and 240 with fraction
                        // 0.5 give position 180.
                        pwcInfo.PWCxPos = lastXPos + (float)(pwcInfo.PWCType - lastPulse) /
                            (double)(e.Puls - lastPulse) * (e.Time - lastXPos);

                        //calculate pwc multiplied by body weight
                        var bodyWeight = -1.0;
                        const string MODULE_ID = "Koerperdaten.persistent";
                        // Without the body data service, the loop ends with power and position
                        // already set but no per-kilogram value.
                        if (!Broker.ModuleBroker.Instance.ServiceAvailable(MODULE_ID)) { break; }
                        KoerperdatenPersistentService koerperdatenPersSrv =
                            Broker.ModuleBroker.Instance.GetModuleService(MODULE_ID)
                                as KoerperdatenPersistentService;
                        if (koerperdatenPersSrv != null)
                        {
                            // The service is a delegate keyed by the current customer's internal
                            // id. If the cast yields null, bodyWeight stays -1.
                            bodyWeight = koerperdatenPersSrv(Broker.ModuleBroker.Instance.
                                CurrentCustomer.Internal.InternalId).Weight;
                        }
                        if (bodyWeight > 0)
                        {
                            // Rounds to two decimals. Example: 125 W at 80 kg gives 12500 / 80 =
                            // 156.25, which Math.Round makes 156, so the result is 1.56.
                            pwcInfo.PWCperKilogramm = Math.Round(
                                pwcInfo.PWCPower * 100.0 / bodyWeight) / 100.0;
                        }
                        // Only the first crossing is used. Later entries are ignored even if the
                        // pulse drops and rises again.
                        break;
                    }
                    else
                    {
                        // No crossing yet, so this entry becomes the lower point for the next
                        // comparison.
                        lastPulse = e.Puls;
                        lastLast = e.Power;
                        lastXPos = e.Time;
                    }
                } // end of foreach
            }
            else //not showing PWC
            {
                // PWCType becomes -1 here, which sends CalcPWCScaleValue into its final branch
                // when it is called with this value.
                pwcInfo.PWCType = -1;
                pwcInfo.PWCPower = -1.0;
                pwcInfo.PWCxPos = -1.0;
            }
            return pwcInfo;
        }



        //pulsgrenzen from external (PWCi) pwc evaluation
        public static PWCiExternalEvaluationResult LastPWCEvaluation = null;
        #region External interface PWCi
        /// <summary>
        /// A single input record reused across calls. Each field is compared with the new value so
        /// that the external evaluator is called again only when something differs.
        /// </summary>
        private static PWCResultToBeEvaluated _pWCData = new PWCResultToBeEvaluated();
        /// <summary>
        /// Set to false at the start of every GetExternalPWCEvaluation call, then set to true by
        /// any input that differs from the stored one.
        /// </summary>
        private static bool _datachanged = true;
        /// <summary>
        /// Gets the PWC Evaluation from external service
        /// </summary>
        private static PWCiExternalEvaluationResult GetExternalPWCEvaluation(double pwc)
        {
            // Returns the cached result unless an input changed. A change of customer (compared by
            // reference) copies the converted gender and the age into the shared record before the
            // other inputs are checked.
            DataObjects.Customer cust = Broker.ModuleBroker.Instance.CurrentCustomer;
            _datachanged = false;
            if (cust != _lastCustomer)
            {
                _pWCData.Gender = Enums.EvmeVioGenderToPWCiGender((DataObjects.Customer.GenderType)cust.Gender);
                _pWCData.Age = cust.GetAge();
                _datachanged = true;
                _lastCustomer = cust;
            }
            // A resting pulse of -1 means none is available. The cached result is then returned as
            // it is, which may be null, without submitting anything.
            double neutralPulse = GetNeutralHeartRate();
            if (neutralPulse == -1)
            {
                return LastPWCEvaluation; // use old evalutation, sth went wrong
            }
            // Exact double comparisons: any difference in resting pulse, per-kilogram value or
            // weight triggers a new submission.
            if (_pWCData.NeutralHeartRate != neutralPulse)
            {
                _pWCData.NeutralHeartRate = neutralPulse;
                _datachanged = true;
            }
            if (_pWCData.PowerPerKG != pwc)
            {
                _pWCData.PowerPerKG = pwc;
                _datachanged = true;
            }
            // Weight is -1 when the body data service is missing; that -1 is stored and compared
            // like any other value.
            double size = GetWeightFromService();
            if (_pWCData.Weight != size)
            {
                _pWCData.Weight = GetWeightFromService();
                _datachanged = true;
            }
            // Only a changed input leads to a call to the external evaluator. Its result, possibly
            // null, replaces the shared cache.
            if (_datachanged)
                LastPWCEvaluation =
                    PWCiController.SubmitResultAndCallExternalPWCiEvaluator(_pWCData);
            return LastPWCEvaluation;
        }

        /// <summary>
        /// Calcs the neutral heart rate
        /// </summary>
        /// <returns>NHR or -1 when NHR not set or not available</returns>
        private static double GetNeutralHeartRate()
        {
            // Returns -1 when the broker, the resting pulse service or the current customer is
            // missing. Otherwise the delegate's result for the customer's internal id is passed on
            // unchanged.
            if (Broker.ModuleBroker.Instance != null && Broker.ModuleBroker.Instance.ServiceAvailable("Ruhepuls.default"))
            {
                GetRuhepulsDelegate grd = Broker.ModuleBroker.Instance.GetModuleService("Ruhepuls.default") as GetRuhepulsDelegate;
                if (Broker.ModuleBroker.Instance.CurrentCustomer == null) return -1.0;
                return grd(Broker.ModuleBroker.Instance.CurrentCustomer.Internal.InternalId);
            }
            return -1.0;
        }

        /// <summary>
        /// Gets the size from persistent Interface
        /// </summary>
        private static double GetSizeFromService()
        {
            // Returns the current customer's Height from the body data delegate, or -1 when the
            // service is missing or not of the expected delegate type.
            double size = -1;
            if (Broker.ModuleBroker.Instance.ServiceAvailable("Koerperdaten.persistent"))
            {
                KoerperdatenPersistentService persserv =
                    Broker.ModuleBroker.Instance.GetModuleService("Koerperdaten.persistent")
                        as KoerperdatenPersistentService;
                if (persserv != null)
                    size = persserv(Broker.ModuleBroker.Instance.CurrentCustomer.Internal.
                        InternalId).Height;
            }
            return size;
        }

        /// <summary>
        /// Gets the weight from persistent Interface
        /// </summary>
        private static double GetWeightFromService()
        {
            // Same lookup as GetSizeFromService but reads Weight. It gives -1 under the same
            // conditions.
            double weight = -1;
            if (Broker.ModuleBroker.Instance.ServiceAvailable("Koerperdaten.persistent"))
            {
                KoerperdatenPersistentService persserv =
                    Broker.ModuleBroker.Instance.GetModuleService("Koerperdaten.persistent")
                        as KoerperdatenPersistentService;
                if (persserv != null)
                    weight = persserv(Broker.ModuleBroker.Instance.CurrentCustomer.Internal.
                        InternalId).Weight;
            }
            return weight;
        }

        /// <summary>
        /// Returns null for a null result. Otherwise each band is the external pulse plus or minus
        /// 5: the recommendation band from TrainPulseRecom fills both pairs, GA2 pair 2 and pair 1
        /// come from the full-body and bicycle pulses, and GA1 pairs come from the fat-burner
        /// full-body and fat-burner bicycle pulses. Example: TrainPulseRecom 130 gives 125 to 135.
        /// </summary>
        public static Pulsgrenzen.PulsgrenzenSet CreatePulsgrenzenFromExternalEvaluation(
            PWCiExternalEvaluationResult lastPWCEvaluation)
        {
            Pulsgrenzen.PulsgrenzenSet p = new Pulsgrenzen.PulsgrenzenSet();
            if (lastPWCEvaluation == null) return null;
            p.SelectedSourceType = Pulsgrenzen.ModuleUI.StufentestSourceType.ExterneAuswertung;
            p.RecomLowerPuls = lastPWCEvaluation.TrainPulseRecom - 5;
            p.RecomUpperPuls = lastPWCEvaluation.TrainPulseRecom + 5;
            p.RecomLowerPuls2 = lastPWCEvaluation.TrainPulseRecom - 5;
            p.RecomUpperPuls2 = lastPWCEvaluation.TrainPulseRecom + 5;
            p.RecomName = GlobalizationManager.Instance.
                GetUIString(typeof(PWCCalculator), "ExternalRecomName");
            p.GA2LowerPuls2 = lastPWCEvaluation.TrainPulseFullBodyMovement - 5;
            p.GA2UpperPuls2 = lastPWCEvaluation.TrainPulseFullBodyMovement + 5;
            p.GA2LowerPuls1 = lastPWCEvaluation.TrainPulseBicycle - 5;
            p.GA2UpperPuls1 = lastPWCEvaluation.TrainPulseBicycle + 5;
            p.GA2Name = GlobalizationManager.Instance.
                GetUIString(typeof(PWCCalculator), "ExternalTrainPulsName");
            p.GA1LowerPuls2 = lastPWCEvaluation.TrainPulseFatBurnerFullBodyMovement - 5;
            p.GA1UpperPuls2 = lastPWCEvaluation.TrainPulseFatBurnerFullBodyMovement + 5;
            p.GA1LowerPuls1 = lastPWCEvaluation.TrainPulseFatBurnerBicycle - 5;
            p.GA1UpperPuls1 = lastPWCEvaluation.TrainPulseFatBurnerBicycle + 5;
            p.GA1Name = GlobalizationManager.Instance.
                GetUIString(typeof(PWCCalculator), "ExternalFatBurnerPulsName");
            p.SourceType = Pulsgrenzen.ModuleUI.StufentestSourceType.ExterneAuswertung;
            return p;
        }
        #endregion
    }


    /// <summary>
    /// A cubic spline through integer points. Node X values must rise strictly, because their
    /// differences are divisors and the interval search expects ascending order. The constructor
    /// computes the coefficients at once, so changes to Nodes need a new CalcSpline call before
    /// evaluating.
    /// </summary>
    public class Spline
    {
        /// <summary>
        /// The list is used by reference, not copied. X values give the interval widths and Y
        /// values the heights the curve passes through.
        /// </summary>
        public List<Point> Nodes;
        /// <summary>
        /// Second derivative of the curve at each node. Interior entries come from the tridiagonal
        /// solve; with three or more nodes, the first and last stay zero, which gives a natural
        /// spline.
        /// </summary>
        private float[] _a;
        /// <summary>
        /// Width of the interval ending at node i. Index 0 is never set and stays 0.
        /// </summary>
        private float[] _h;

        /// <summary>
        /// Stores the list and computes the coefficients immediately. A null list throws from
        /// CalcSpline.
        /// </summary>
        public Spline(List<Point> nodes)
        {
            Nodes = nodes;
            CalcSpline();
        }

        /// <summary>
        /// Thomas algorithm for the tridiagonal system on indices 1 to n. Forward elimination
        /// overwrites sub and diag in place and updates _a, which holds the right-hand side. Back
        /// substitution then leaves the solution in _a. The arrays passed in are changed by this
        /// call.
        /// </summary>
        private void solver(float[] sub, float[] diag, float[] sup, int n)
        {
            // subF[i] <=> a[i]
            // diagT[i] <=> b[i]
            // supF[i] <=> c[i]

            // a = sub; b = diag; c = sup
            for (int i = 2; i <= n; i++)
            {
                sub[i] = sub[i] / diag[i - 1];
                diag[i] = diag[i] - sub[i] * sup[i - 1];
                _a[i] = _a[i] - sub[i] * _a[i - 1];
            }
            _a[n] = _a[n] / diag[n];
            for (int i = n - 1; i >= 1; i--)
                _a[i] = (_a[i] - sup[i] * _a[i + 1]) / diag[i];
        }

        /// <summary>
        /// Public part from splineMath code for y value (x is uniq)
        /// </summary>
        public void CalcSpline()
        {
            // Fewer than two nodes return without allocating _h and _a. SplineCurve then takes no
            // loop pass: the float overload returns Nodes[0] and the precision overload returns
            // default points.
            if (Nodes is null) { throw new NullReferenceException(); }

            if (Nodes.Count < 2) { return; }
            if (Nodes.Count > 1) SplineInterpolation();
        }

        /// <summary>
        /// Calculates a Spline Point
        /// </summary>
        /// <param name="x">x position</param>
        /// <returns>The Point Calculated with the splines</returns>
        public Point SplineCurve(float x)
        {
            // Uses the first interval whose ends enclose x, both ends inclusive, so an x equal to
            // an inner node uses the interval on its left. x outside all intervals returns
            // Nodes[0]. Example: nodes (0,0), (10,10), (20,0) give _a[1] = -0.3; x = 5 yields Y
            // 6.875, which truncates to (5,6).
            if (Nodes is null) { throw new NullReferenceException(); }
            if (Nodes.Count < 1) { throw new Exception("Trying to access an empty spline curve."); }
            for (int i = 1; i < Nodes.Count; i++)
            {
                if (Nodes[i].X >= x && Nodes[i - 1].X <= x)
                {
                    // Since _h[i] equals the interval width, a is the distance of x from the left
                    // node and b its distance to the right node. The expression is the standard
                    // cubic spline form, divided by the width.
                    float a = _h[i] * (x - Nodes[i-1].X) / (Nodes[i].X - Nodes[i-1].X);
                    float b = _h[i] - a;
                    return new Point(
                        (int)(Nodes[i-1].X + a), 
                        (int)(((-_a[i-1] / 6f * (b + _h[i]) * a + Nodes[i-1].Y) * b
                                + (-_a[i] / 6f * (a + _h[i]) * b + Nodes[i].Y) * a) / _h[i])
                        );
                }
            }
            return Nodes[0];
        }

        /// <summary>
        /// Samples precision points per interval, from just past the left node up to and including
        /// the right node, so the first node is not in the result. The array has precision *
        /// Nodes.Count slots, but only (Count - 1) * precision are filled; the last precision slots
        /// remain default (0,0) points. Example: 3 nodes, precision 4 gives 12 slots, with 0 to 7
        /// filled.
        /// </summary>
        public Point[] SplineCurve(int precision)
        {
            if (Nodes is null) { throw new NullReferenceException(); }
            if (Nodes.Count < 1) { throw new Exception("Trying to access an empty spline curve."); }
            // Values below 1 are raised to 1 and a warning is logged through log4net.
            if (precision < 1)
            {
                precision = 1;
                log4net.LogManager.GetLogger("Spline").Warn(
                    "The spline was requested with precision " + precision + " => assuming 1.");
            }
            // The slot for interval i and step j is (i - 1) * precision + j - 1, so the intervals
            // lie one after another in order.
            Point[] points = new Point[precision * Nodes.Count];
            for (int i = 1; i < Nodes.Count; i++)
            {
                for (int j = 1; j <= precision; j++)
                {
                    // Evenly spaced offsets within the interval. Example: width 10, precision 4
                    // gives a = 2.5, 5, 7.5, 10, with X truncated to int.
                    float a = _h[i] * j / precision;
                    float b = _h[i] - a;
                    points[(i - 1) * precision + j - 1] = new Point(
                        (int)(Nodes[i - 1].X + a), 
                        (int)(((-_a[i - 1] / 6f * (b + _h[i]) * a + Nodes[i - 1].Y) * b 
                                + (-_a[i] / 6f * (a + _h[i]) * b + Nodes[i].Y) * a) / _h[i])
                        );
                }
            }
            return points;
        }

        /// <summary>
        /// Cubic spline interpolation of the nodes
        /// </summary>
        private void SplineInterpolation()
        {
            // Widths from consecutive nodes. Equal X values give a zero width, which later becomes
            // a divisor.
            _h = new float[Nodes.Count];
            for (int i = 1; i <= Nodes.Count - 1; i++)
            {
                _h[i] = Nodes[i].X - Nodes[i - 1].X;
            }

            var subF = new float[Nodes.Count - 1];
            var diagT = new float[Nodes.Count - 1];
            var supF = new float[Nodes.Count - 1];
            _a = new float[Nodes.Count];

            // One equation per interior node: the diagonal holds (h_i + h_{i+1}) / 3 and the
            // neighbours h / 6. The right-hand side is the slope of the next interval minus the
            // slope of the previous one. Y differences are ints but are divided by float widths,
            // so no integer division occurs.
            for (int i = 1; i <= Nodes.Count - 2; i++)
            {
                diagT[i] = (_h[i] + _h[i + 1]) / 3f;	// Updaten der drei Vektoren
                supF[i] = _h[i + 1] / 6f;
                subF[i] = _h[i] / 6f;
                _a[i] = (Nodes[i + 1].Y - Nodes[i].Y) / _h[i + 1] - (Nodes[i].Y - Nodes[i - 1].Y) / _h[i]; //kubische Splines berechnen
            }
	        // Solves for the interior second derivatives 1 to Count - 2. Index 0 of the three
	        // helper arrays is never used.
	        solver(subF, diagT, supF, Nodes.Count - 2);
        }
    }
}
