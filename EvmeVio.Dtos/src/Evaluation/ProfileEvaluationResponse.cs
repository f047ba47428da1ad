/*
 * Activation evaluation output: overall profile counts, a male and female split, an age
 * distribution and Aktivierungsweg counts, each with a per-profile dictionary of int arrays. Every
 * nested result, array and dictionary starts non-null but empty.
 */
using System.Collections.Generic;

namespace EvmeVio.Dtos.Evaluation
{
    public class ActivationEvaluationResponse
    {
        public ProfileResult ProfileResult { get; set; } = new ProfileResult();
        public ProfileGenderResult GenderResult { get; set; } = new ProfileGenderResult();
        public ProfileAgeResult AgeResult { get; set; } = new ProfileAgeResult();
        public ProfileAktivierungswegResult Aktivierungsweg { get; set; } = new ProfileAktivierungswegResult();
    }

    public class ProfileResult
    {
        public int CountAllProfiles { get; set; }

        public int CountNotCreatedProfile { get; set; }

        public Dictionary<string, int> Profiles { get; set; } = new Dictionary<string, int>();
    }

    public class ProfileGenderResult
    {
        public int Male { get; set; }
        public int Female { get; set; }

        public Dictionary<string, int[]> Profiles { get; set; } = new Dictionary<string, int[]>();
    }

    public class ProfileAgeResult
    {
        /// <summary>
        /// A public field, unlike its sibling properties. It starts as a zero-length array, so a
        /// producer replaces it rather than filling slots.
        /// </summary>
        public int[] Ages = new int[] { };

        public Dictionary<string, int[]> Profiles { get; set; } = new Dictionary<string, int[]>();
    }

    public class ProfileAktivierungswegResult
    {
        public int GesamtCount { get; set; }
        public int HasAktivierungswegCount { get; set; }

        /// <summary>
        /// Nothing here keeps Aktivierungswege and AktivierungswegeValues the same length; any
        /// pairing by index is left to the producer.
        /// </summary>
        public string[] Aktivierungswege { get; set; } = new string[] { };
        public int[] AktivierungswegeValues { get; set; } = new int[] { };

        public Dictionary<string, int[]> Profiles { get; set; } = new Dictionary<string, int[]>();
    }
}
