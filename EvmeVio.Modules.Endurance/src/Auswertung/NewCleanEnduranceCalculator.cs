/*
 * Builds the result of a graded exercise test from a StufentestDataset. It first reads the current
 * customer's body weight from a module service. It then picks a target pulse and interpolates the
 * power at that pulse between the two stages around it, and divides that power by the weight.
 * Lactate threshold levels are derived from the template's analysis type and then looked up in the
 * stage entries. All methods are static and share no state; the weight must be known before the
 * PWC value, since the PWC value is divided by it.
 */
using EvmeVio.Modules.Endurance.Stufentest;

namespace EvmeVio.Modules.Endurance.Auswertung
{
    public static class NewCleanEnduranceCalculator
    {
        /// <summary>
        /// The template stores the analysis type as a number that is cast to this enum, so the
        /// declared order is the mapping: None is 0 and IASIANSKindermann is 8.
        /// </summary>
        public enum LaktateAnalysisTypes
        {
            None,                       // Heißt: keine Laktatauswertung
            Threshold2mmol,             // Heißt: statische Schwelle bei 2 mmol/l
            Threshold3mmol,             // Heißt: statische Schwelle bei 3 mmol/l
            Threshold4mmol,             // Heißt: statische Schwelle bei 4 mmol/l
            Threshold5mmol,             // Heißt: statische Schwelle bei 5 mmol/l
            FreiburgerModell,           // Heißt: Laktatschwellen nach Freiburger Modell
            IANSMader,                  // Heißt: IAN bei 4 mmol/l
            IASIANSDickhut,             // Heißt: IAN und AS nach Dickhut -> IAN=erstes Laktat+0.5, AS=erstes Laktat+0.5
            IASIANSKindermann           // Heißt: IAN und AS nach Kindermann -> IAN=4.0 mmol/l, AS=2.0 mmol/l 
        }

        /// <summary>
        /// GetPWC returns -1.0 when no interpolation is possible; otherwise it returns power
        /// divided by whatever GetWeight returned.
        /// </summary>
        public static EnduranceResult EvaluateEnduranceTest(StufentestDataset stufentestData)
        {
            var weight = GetWeight();
            var pwcPulse = GetPWCPulse(stufentestData);
            var pwc = GetPWC(stufentestData, weight, pwcPulse);
            var laktate = GetLaktateEvaluation(stufentestData);

            return new EnduranceResult
                   {
                       PWCResult = new PWCResult { Weight = weight, Pulse = pwcPulse, PWC = pwc },
                   };
        }

        /// <summary>
        /// Pulse is the target pulse from GetPWCPulse; PWC is power per unit of Weight, or -1.0
        /// when no stage pair brackets the target pulse.
        /// </summary>
        public class PWCResult
        {
            public double Weight;
            public double PWC;
            public double Pulse;
        }

        /// <summary>
        /// Holds a lower and an upper bound for each of five named zones.
        /// </summary>
        public class LaktateResult
        {
            public double RecomLower;
            public double RecomUpper;

            public double GA1Lower;
            public double GA1Upper;

            public double GA2Lower;
            public double GA2Upper;

            public double GA3Lower;
            public double GA3Upper;

            public double GA4Lower;
            public double GA4Upper;
        }

        public class EnduranceResult
        {
            public PWCResult PWCResult { get; set; }
        }

        #region PWC
        /// <summary>
        /// A positive PWCiTargetPulse takes precedence; zero or negative falls back to PWCType,
        /// which is then used directly as a pulse, e.g. PWCiTargetPulse 0 and PWCType 150 gives
        /// 150.
        /// </summary>
        public static int GetPWCPulse(StufentestDataset stufentestData)
        {
            var pwcThreshold = stufentestData.PWCiTargetPulse;

            if (pwcThreshold <= 0)
            {
                pwcThreshold = stufentestData.PWCType;
            }

            return pwcThreshold;
        }

        /// <summary>
        /// Finds the first stage from index 1 onward whose pulse reaches the threshold and
        /// interpolates linearly from the stage before it. Example: the previous stage has pulse
        /// 140 and power 150, the next has pulse 160 and power 200, and the threshold is 150. That
        /// gives 150 + 50 * 10 / 20 = 175, which is 2.5 for a weight of 70.
        /// </summary>
        private static double GetPWC(StufentestDataset stufentestData, double weight, int pwcThreshold)
        {
            var minPulse    = int.MaxValue;
            var maxPulse    = int.MinValue;
            var oldIndex    = -1;
            var newIndex    = -1;

            for (var i = 0; i < stufentestData.Entries.Length; i++)
            {
                if (stufentestData.Entries[i].Puls > maxPulse)
                {
                    maxPulse = stufentestData.Entries[i].Puls;
                }

                if (stufentestData.Entries[i].Puls < minPulse)
                {
                    minPulse = stufentestData.Entries[i].Puls;
                }

                // Index 0 is never taken as the upper stage because it has no predecessor to
                // interpolate from; the newIndex check keeps the first match.
                if (newIndex == -1 && i > 0 && stufentestData.Entries[i].Puls >= pwcThreshold)
                {
                    newIndex = i;
                    oldIndex = i - 1;
                }
            }

            // This covers no stage reaching the threshold and fewer than two entries. The -1.0 is
            // returned before any division by weight.
            if (newIndex == -1 || oldIndex == -1)
            {
                return -1.0;
            }

            var oldEntry    = stufentestData.Entries[oldIndex];
            var newEntry    = stufentestData.Entries[newIndex];
            var powerDiff   = newEntry.Power - oldEntry.Power;
            var pulsDiff    = newEntry.Puls - oldEntry.Puls;
            // Two bracketing stages with equal pulse would divide by zero in the interpolation
            // below.
            if (pulsDiff == 0)
            {
                return -1.0;
            }
            var pulsDiff2   = pwcThreshold - oldEntry.Puls;
            var power       = oldEntry.Power + (powerDiff * pulsDiff2 / pulsDiff);

            return power / weight;
        }

        /// <summary>
        /// Asks the module broker for the persistent body data service and reads the weight stored
        /// for the current customer's internal id. It returns -1.0 if the service is not registered
        /// or is not of the expected type.
        /// </summary>
        private static double GetWeight()
        {
            var serviceName = "Koerperdaten.persistent";

            if (EvmeVio.Application.Broker.ModuleBroker.Instance.ServiceAvailable(serviceName))
            {
                var service = EvmeVio.Application.Broker.ModuleBroker.Instance.GetModuleService(serviceName) as EvmeVio.Modules.RequiredModules.Koerperdaten.KoerperdatenPersistentService;

                if (service != null)
                {
                    var dataset = service.Invoke(EvmeVio.Application.Broker.ModuleBroker.Instance.CurrentCustomer.Internal.InternalId);
                    return dataset.Weight;
                }
            }

            return -1.0;
        }

        #endregion

        #region Laktate
        /// <summary>
        /// Runs only when lactate is shown and there are at least two stages. A threshold level of
        /// zero or below means it does not apply, so no pulse or power lookup is made for it.
        /// </summary>
        private static LaktateResult GetLaktateEvaluation(StufentestDataset stufentestData)
        {
            if (!stufentestData.ShowLaktat || stufentestData.Entries.Length < 2)
            {
                // Kein Laktat für diese Untersuchung gemessen, also wird hier nichts berechnet
                return null;
            }

            var analysisType = (LaktateAnalysisTypes)stufentestData.Template.AnalysisType;
            double iASLaktate;
            double iANSLaktate;
            GetLaktateThresholds(stufentestData, analysisType, out iASLaktate, out iANSLaktate);
            if (iASLaktate > 0.0)
            {
                int iASPuls;
                double iASPower;
                GetPulseAndPowerAtLaktateThreshold(stufentestData, iASLaktate, out iASPuls, out iASPower);
            }

            if (iANSLaktate > 0.0)
            {
                int iANSPuls;
                double iANSPower;
                GetPulseAndPowerAtLaktateThreshold(stufentestData, iANSLaktate, out iANSPuls, out iANSPower);
            }

            return null;
        }

        /// <summary>
        /// The loop does not stop at the first match, so oldIndex ends at the last entry whose
        /// lactate reaches the threshold, and newIndex is the entry before it. Example: for
        /// lactates 1.2, 1.8, 2.5 and 3.9 with a threshold of 2.0, oldIndex is 3 and newIndex is 2.
        /// </summary>
        private static void GetPulseAndPowerAtLaktateThreshold(StufentestDataset stufentestData, double laktateThreshold, out int pulse, out double power)
        {
            var oldIndex = -1;
            var newIndex = -1;

            for (var i = 0; i < stufentestData.Entries.Length; i++)
            {
                if (laktateThreshold > 0.0 && stufentestData.Entries[i].Laktat >= laktateThreshold)
                {
                    oldIndex = i;
                    newIndex = i - 1;
                }
            }

            // If only entry 0 reaches the threshold, newIndex is -1 and there is no preceding
            // stage, so both outputs become -1.
            if (oldIndex == -1 || newIndex < 0)
            {
                pulse = -1;
                power = -1.0;
                return;
            }

            var pulseNew = stufentestData.Entries[oldIndex].Puls;
            var pulseOld = stufentestData.Entries[newIndex].Puls;

            var powerNew = stufentestData.Entries[oldIndex].Power;
            var powerOld = stufentestData.Entries[newIndex].Power;

            pulse = -1;
            power = -1.0;
        }

        /// <summary>
        /// Yields the AS and IAN lactate levels in mmol/l, with -1.0 meaning the level is not used.
        /// The guard repeats the caller's checks and also handles a null dataset.
        /// </summary>
        private static void GetLaktateThresholds(StufentestDataset stufentestData, LaktateAnalysisTypes laktateThresholdType, out double iASLaktate, out double iANSLaktate)
        {
            if (stufentestData == null || !stufentestData.ShowLaktat || stufentestData.Entries.Length < 2)
            {
                iASLaktate = -1.0;
                iANSLaktate = -1.0;
                return;
            }

            switch (laktateThresholdType)
            {
                case LaktateAnalysisTypes.None:
                {
                    iASLaktate = -1.0;
                    iANSLaktate = -1.0;
                    return;
                }
                // The fixed-level types set only the IAN level and leave AS unused.
                case LaktateAnalysisTypes.Threshold2mmol:
                {
                    iASLaktate = -1.0;
                    iANSLaktate = 2.0;
                    return;
                }
                case LaktateAnalysisTypes.Threshold3mmol:
                {
                    iASLaktate = -1.0;
                    iANSLaktate = 3.0;
                    return;
                }
                case LaktateAnalysisTypes.Threshold4mmol:
                {
                    iASLaktate = -1.0;
                    iANSLaktate = 4.0;
                    return;
                }
                case LaktateAnalysisTypes.Threshold5mmol:
                {
                    iASLaktate = -1.0;
                    iANSLaktate = 5.0;
                    return;
                }
                case LaktateAnalysisTypes.FreiburgerModell:
                {
                    iANSLaktate = stufentestData.Entries[0].Laktat;
                    if (stufentestData.Entries.Length > 1)
                    {
                        iANSLaktate += stufentestData.Entries[1].Laktat;
                        iANSLaktate = (iANSLaktate / 2.0) + 2.0;
                    }
                    else
                    {
                        iANSLaktate += 2.0;
                    }
                    iASLaktate = -1.0;
                    iANSLaktate = -1.0;
                    return;
                }
                case LaktateAnalysisTypes.IANSMader:
                {
                    iASLaktate = -1.0;
                    iANSLaktate = 4.0;
                    return;
                }
                // Both levels come from the first stage's lactate plus 0.5, e.g. a first value of
                // 1.1 gives 1.6 for AS and IAN.
                case LaktateAnalysisTypes.IASIANSDickhut:
                {
                    iASLaktate = stufentestData.Entries[0].Laktat + 0.5;
                    iANSLaktate = stufentestData.Entries[0].Laktat + 0.5;
                    return;
                }
                // Fixed levels of 2.0 for AS and 4.0 for IAN, independent of the measured values.
                case LaktateAnalysisTypes.IASIANSKindermann:
                {
                    iASLaktate = 2.0;
                    iANSLaktate = 4.0;
                    return;
                }
                // Template numbers outside the declared enum range land here and disable both
                // levels.
                default:
                {
                    iASLaktate = -1.0;
                    iANSLaktate = -1.0;
                    return;
                }
            }
        }

        #endregion
    }
}
