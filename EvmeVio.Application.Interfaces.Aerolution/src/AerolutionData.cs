/*
 * Deserializes the "<id>.json" file that AerolutionResultBuilder reads into plain field objects.
 * AerolutionData holds device, patient, test and evaluation values, with a nested
 * AerolutionSupervisor and an AerolutionTestStepData list. AerolutionResultBuilder opens the file
 * and calls FromJSON, and AerolutionHelper later reads BasalMR, MrEvaluation and the first step's
 * heart rate. Every field ignores JSON nulls, so a null or missing key leaves the field at its
 * default: 0 or false for numbers and flags, null for strings, objects and lists.
 */
#region

using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

#endregion

namespace EvmeVio.Application.Interfaces.Aerolution
{
    /// <summary>
    /// The JsonProperty key decides which value lands in a field, so renaming a C# field leaves the
    /// mapping unchanged while editing a key string changes what is read.
    /// </summary>
    public class AerolutionData
    {
        #region Properties

        [JsonProperty("aeromanFirmwareVersion", NullValueHandling = NullValueHandling.Ignore)]
        public string AeromanFirmwareVersion;

        [JsonProperty("aeromanSerialNumber", NullValueHandling = NullValueHandling.Ignore)]
        public string AeromanSerialNumber;

        /// <summary>
        /// AeroscanFileVersion is read as a double, while the other version and serial values stay
        /// strings.
        /// </summary>
        [JsonProperty("aeroscanFileVersion", NullValueHandling = NullValueHandling.Ignore)]
        public double AeroscanFileVersion;

        [JsonProperty("aeroscanVersion", NullValueHandling = NullValueHandling.Ignore)]
        public string AeroscanVersion;

        [JsonProperty("deviceLoadUnit", NullValueHandling = NullValueHandling.Ignore)]
        public int DeviceLoadUnit;

        [JsonProperty("deviceType", NullValueHandling = NullValueHandling.Ignore)]
        public int DeviceType;

        /// <summary>
        /// The birthdate is kept as the raw JSON string; nothing here parses it.
        /// </summary>
        [JsonProperty("patientBirthdate", NullValueHandling = NullValueHandling.Ignore)]
        public string PatientBirthdate;

        [JsonProperty("patientFirstName", NullValueHandling = NullValueHandling.Ignore)]
        public string PatientFirstName;

        [JsonProperty("patientGender", NullValueHandling = NullValueHandling.Ignore)]
        public int PatientGender;

        [JsonProperty("patientHeight", NullValueHandling = NullValueHandling.Ignore)]
        public double PatientHeight;

        [JsonProperty("patientLastName", NullValueHandling = NullValueHandling.Ignore)]
        public string PatientLastName;

        [JsonProperty("patientWeight", NullValueHandling = NullValueHandling.Ignore)]
        public double PatientWeight;

        /// <summary>
        /// Filled from the key "testStepDuration".
        /// </summary>
        [JsonProperty("testStepDuration", NullValueHandling = NullValueHandling.Ignore)]
        public int SestStepDuration;

        /// <summary>
        /// Null when the JSON has no supervisor object.
        /// </summary>
        [JsonProperty("supervisor", NullValueHandling = NullValueHandling.Ignore)]
        public AerolutionSupervisor Supervisor;

        [JsonProperty("testComment", NullValueHandling = NullValueHandling.Ignore)]
        public string TestComment;

        [JsonProperty("testInitialLoad", NullValueHandling = NullValueHandling.Ignore)]
        public double TestInitialLoad;

        [JsonProperty("testLoadStep", NullValueHandling = NullValueHandling.Ignore)]
        public double TestLoadStep;

        [JsonProperty("testSpotDuration", NullValueHandling = NullValueHandling.Ignore)]
        public int TestSpotDuration;

        /// <summary>
        /// Read from the key "testStepsList" and null when absent; AerolutionHelper.GetRestPulse
        /// checks for null and empty before taking its first entry as the rest pulse.
        /// </summary>
        [JsonProperty("testStepsList", NullValueHandling = NullValueHandling.Ignore)]
        public List<AerolutionTestStepData> TestStepList;

        /// <summary>
        /// These fat-max, RQ1, threshold and metabolic-rate values are deserialized as given;
        /// nothing in this class computes them.
        /// </summary>
        [JsonProperty("loadFatMax", NullValueHandling = NullValueHandling.Ignore)]
        public double LoadFatMax;

        [JsonProperty("heartRateFatMax", NullValueHandling = NullValueHandling.Ignore)]
        public double HeartRateFatMax;

        [JsonProperty("fatFatMax", NullValueHandling = NullValueHandling.Ignore)]
        public double FatFatMax;

        [JsonProperty("loadRQ1", NullValueHandling = NullValueHandling.Ignore)]
        public double LoadRQ1;

        [JsonProperty("heartRateRQ1", NullValueHandling = NullValueHandling.Ignore)]
        public double HeartRateRQ1;

        /// <summary>
        /// An absent key also reads as false, so after reading, "not set" and "missing" look the
        /// same.
        /// </summary>
        [JsonProperty("tbRegSet", NullValueHandling = NullValueHandling.Ignore)]
        public bool TbRegSet;

        [JsonProperty("tbRegLoadMax", NullValueHandling = NullValueHandling.Ignore)]
        public double TbRegLoadMax;

        [JsonProperty("tbRegPulsMax", NullValueHandling = NullValueHandling.Ignore)]
        public double TbRegPulsMax;

        [JsonProperty("tb1LoadMax", NullValueHandling = NullValueHandling.Ignore)]
        public double Tb1LoadMax;

        [JsonProperty("tb1PulsMax", NullValueHandling = NullValueHandling.Ignore)]
        public double Tb1PulsMax;

        [JsonProperty("tb2LoadMax", NullValueHandling = NullValueHandling.Ignore)]
        public double Tb2LoadMax;

        [JsonProperty("tb2PulsMax", NullValueHandling = NullValueHandling.Ignore)]
        public double Tb2PulsMax;

        [JsonProperty("tb3LoadMax", NullValueHandling = NullValueHandling.Ignore)]
        public double Tb3LoadMax;

        /// <summary>
        /// Filled from the key "t3PulsMax".
        /// </summary>
        [JsonProperty("t3PulsMax", NullValueHandling = NullValueHandling.Ignore)]
        public double Tb3PulsMax;

        /// <summary>
        /// BasalMR is what AerolutionHelper.CalculateBaseMetabolicRate returns as the basal
        /// metabolic rate.
        /// </summary>
        [JsonProperty("restMR", NullValueHandling = NullValueHandling.Ignore)]
        public double RestMR;

        [JsonProperty("basalMR", NullValueHandling = NullValueHandling.Ignore)]
        public double BasalMR;

        [JsonProperty("normalMR", NullValueHandling = NullValueHandling.Ignore)]
        public double NormalMR;

        /// <summary>
        /// Filled from the JSON key "int"; AerolutionHelper adds 1 to it, so 0 here becomes
        /// evaluation 1.
        /// </summary>
        [JsonProperty("int", NullValueHandling = NullValueHandling.Ignore)]
        public int MrEvaluation;

        #endregion

        #region FromJSON

        /// <summary>
        /// Reads the whole stream with a default JsonSerializer. Disposing the JsonTextReader also
        /// closes the StreamReader and the passed stream, so the caller cannot read it afterwards.
        /// Malformed JSON raises a Json.NET exception, which GetMeasurementResult catches.
        /// </summary>
        public static AerolutionData FromJSON(Stream jsonfile)
        {
            var serializer = new JsonSerializer();

            using (var jsonReader = new JsonTextReader(new StreamReader(jsonfile)))
            {
                return serializer.Deserialize<AerolutionData>(jsonReader);
            }
        }

        #endregion
    }

    /// <summary>
    /// Nested under "supervisor"; each name stays null when its key is missing.
    /// </summary>
    public class AerolutionSupervisor
    {
        [JsonProperty("supervisorFirstName", NullValueHandling = NullValueHandling.Ignore)]
        public string SupervisorFirstName;

        [JsonProperty("supervisorLastName", NullValueHandling = NullValueHandling.Ignore)]
        public string SupervisorLastName;
    }

    /// <summary>
    /// One entry of "testStepsList". A missing value reads as 0, so a first step without a heart
    /// rate gives a rest pulse of 0, not the -1 that GetRestPulse returns when there is no data.
    /// </summary>
    public class AerolutionTestStepData
    {
        [JsonProperty("stepBreathRate", NullValueHandling = NullValueHandling.Ignore)]
        public double StepBreathRate;

        [JsonProperty("stepCarbPercent", NullValueHandling = NullValueHandling.Ignore)]
        public double StepCarbPercent;

        [JsonProperty("stepCarbs", NullValueHandling = NullValueHandling.Ignore)]
        public double StepCarbs;

        [JsonProperty("stepDuration", NullValueHandling = NullValueHandling.Ignore)]
        public double StepDuration;

        [JsonProperty("stepEnergy", NullValueHandling = NullValueHandling.Ignore)]
        public double StepEnergy;

        [JsonProperty("stepFat", NullValueHandling = NullValueHandling.Ignore)]
        public double StepFat;

        [JsonProperty("stepFatPercent", NullValueHandling = NullValueHandling.Ignore)]
        public double StepFatPercent;

        [JsonProperty("stepHeartRate", NullValueHandling = NullValueHandling.Ignore)]
        public double StepHeartRate;

        [JsonProperty("stepLoad", NullValueHandling = NullValueHandling.Ignore)]
        public double StepLoad;

        [JsonProperty("stepMET", NullValueHandling = NullValueHandling.Ignore)]
        public double StepMET;

        [JsonProperty("stepNumber", NullValueHandling = NullValueHandling.Ignore)]
        public int StepNumber;

        [JsonProperty("stepO2Pulse", NullValueHandling = NullValueHandling.Ignore)]
        public double StepO2Pulse;

        [JsonProperty("stepRQ", NullValueHandling = NullValueHandling.Ignore)]
        public double StepRQ;

        [JsonProperty("stepReqO2", NullValueHandling = NullValueHandling.Ignore)]
        public double StepReqO2;

        [JsonProperty("stepVCO2", NullValueHandling = NullValueHandling.Ignore)]
        public double StepVCO2;

        [JsonProperty("stepVCO2Rel", NullValueHandling = NullValueHandling.Ignore)]
        public double StepVCO2Rel;

        [JsonProperty("stepVE", NullValueHandling = NullValueHandling.Ignore)]
        public double StepVE;

        [JsonProperty("stepVO2", NullValueHandling = NullValueHandling.Ignore)]
        public double StepVO2;

        [JsonProperty("stepVO2Rel", NullValueHandling = NullValueHandling.Ignore)]
        public double StepVO2Rel;
    }
}
