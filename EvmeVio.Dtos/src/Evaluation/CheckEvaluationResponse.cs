/*
 * Result of a check evaluation: first-check counts with customer lists, plus Fms score figures per
 * age band and per Taetigkeit, and per-year counts split by month. All fields start initialized,
 * so producers can add to them directly. CreateAverages expects each FmsDetails score property to
 * hold a total over Count entries.
 */
using System;
using System.Collections.Generic;

namespace EvmeVio.Dtos.Evaluation
{
    public class CheckEvaluationResponse
    {
        public FirstCheckResult FirstCheck = new FirstCheckResult();
        public FmsResult Fms = new FmsResult();
    }

    public class FirstCheckResult
    {
        public int GesamtCount { get; set; }
        public int CheckCount { get; set; }
        public int CheckStarted { get; set; }
        public int CheckFinished { get; set; }

        public List<string> CustomersWithoutCheck = new List<string>();
        public List<string> CustomersWithOpenCheck = new List<string>();
        public List<YearCountData> Years = new List<YearCountData>();
    }

    public class FmsResult
    {
        public int Count { get; set; }

        public List<YearCountData> Years = new List<YearCountData>();
        /// <summary>
        /// Seven age bands with preset titles at indexes 0 to 6. The array is created per instance,
        /// so separate results never share counters.
        /// </summary>
        public FmsDetails[] Altersstruktur = new FmsDetails[] {
            new FmsDetails() { Title = "bis 19" },
            new FmsDetails() { Title = "20 - 29" },
            new FmsDetails() { Title = "30 - 39" },
            new FmsDetails() { Title = "40 - 49" },
            new FmsDetails() { Title = "50 - 59" },
            new FmsDetails() { Title = "60 - 69" },
            new FmsDetails() { Title = "über 70" },
        };

        public List<FmsDetails> Taetigkeiten = new List<FmsDetails>();
    }

    public class FmsDetails
    {
        public string Title { get; set; }
        public int Count { get; set; }
        public int GefaehrdungCount { get; set; }
        public double Alr { get; set; }
        public double HurdleStep { get; set; }
        public double DeepSquat { get; set; }
        public double InLineLunge { get; set; }
        public double RotaionalStability { get; set; }
        public double ShoulderMobility { get; set; }
        public double TrunkStabilityPushUp { get; set; }

        public void CreateAverages()
        {
            // When Count is zero the totals are left unchanged. Otherwise the double division
            // would give NaN or infinity.
            if (Count == 0) return;
            // Each total is divided by Count and rounded to two decimals. For example, HurdleStep
            // 7 with Count 3 becomes 2.33. A second call would divide again, so call it once,
            // after accumulation.
            HurdleStep = Math.Round(HurdleStep / Count, 2);
            Alr = Math.Round(Alr / Count, 2);
            DeepSquat = Math.Round(DeepSquat / Count, 2);
            InLineLunge = Math.Round(InLineLunge / Count, 2);
            RotaionalStability = Math.Round(RotaionalStability / Count, 2);
            ShoulderMobility = Math.Round(ShoulderMobility / Count, 2);
            TrunkStabilityPushUp = Math.Round(TrunkStabilityPushUp / Count, 2);
        }
    }

    public class YearCountData
    {
        public int Year { get; set; }
        public int Count { get; set; }

        /// <summary>
        /// Twelve slots per instance, one per month.
        /// </summary>
        public int[] MonthsCount { get; set; } = new int[12];
    }
}
