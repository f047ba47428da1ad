/*
 * Bgf evaluation output grouped into Krankenkassen, Taetigkeiten and Standorte. Each group holds a
 * total, a count of entries with a value, label and value arrays, and per-profile int-array
 * breakdowns. Taetigkeiten and locations also carry an Altersstruktur dictionary. Every member
 * starts non-null and empty.
 */
using System.Collections.Generic;

namespace EvmeVio.Dtos.Evaluation
{
    public class BgfEvaluationResponse
    {
        public ProfileKrankenkasseResult Krankenkassen { get; set; } = new ProfileKrankenkasseResult();

        public TaetigkeitenResult Taetigkeiten { get; set; } = new TaetigkeitenResult();

        public LocationsResult Standorte { get; set; } = new LocationsResult();
    }

    public class ProfileKrankenkasseResult
    {
        public int GesamtCount { get; set; }
        public int HasKrankenkasseCount { get; set; }

        /// <summary>
        /// The label and value arrays are separate and no equal length is enforced, so index
        /// pairing is up to the producer.
        /// </summary>
        public string[] Krankenkassen { get; set; } = new string[] { };
        public int[] KrankenkassenValues { get; set; } = new int[] { };

        public Dictionary<string, int[]> Profiles { get; set; } = new Dictionary<string, int[]>();
    }

    public class TaetigkeitenResult
    {
        public int GesamtCount { get; set; }
        public int HasTaetigkeitenCount { get; set; }

        public string[] Taetigkeiten { get; set; } = new string[] { };
        public int[] TaetigkeitenValues { get; set; } = new int[] { };

        public Dictionary<string, int[]> Profiles { get; set; } = new Dictionary<string, int[]>();
        /// <summary>
        /// Maps a key to an int array whose length and order are decided by the producer, not here.
        /// </summary>
        public Dictionary<string, int[]> Altersstruktur { get; set; } = new Dictionary<string, int[]>();
    }

    public class LocationsResult
    {
        public int GesamtCount { get; set; }
        public int HasLocationCount { get; set; }

        public string[] Locations { get; set; } = new string[] { };
        public int[] LocationValues { get; set; } = new int[] { };

        public Dictionary<string, int[]> Profiles { get; set; } = new Dictionary<string, int[]>();
        public Dictionary<string, int[]> Altersstruktur { get; set; } = new Dictionary<string, int[]>();
    }
}
