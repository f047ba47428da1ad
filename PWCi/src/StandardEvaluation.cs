/*
 * Follows the same table lookups as IndividualEvaluation but keeps its own static copies of the
 * three tables, so tables loaded through one class are not visible to the other. GetPWCConfig
 * describes an ergometer with another display name. GetLoadScheme lets the first row that fits
 * gender and age choose between WHO and a second scheme by weight. GetTargetPulse also returns -1
 * when its table or row list is missing. The Load methods must run before the lookups that read
 * their fields.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using PWCi.XMLClasses;
using GenderType = PWCi.XMLClasses.Enums.GenderType;
using Trainlevels = PWCi.XMLClasses.Enums.Trainlevels;
using Application = System.Windows.Forms.Application;

namespace PWCi
{
    internal class StandardEvaluation
    {
        /// <summary>
        /// Rating scale from 4 to 0, plus -1, the same number as GetPWCEvaluation's fallback.
        /// </summary>
        private enum PWCEvaluationCode
        {
            VeryGood = 4,
            Good = 3,
            Average = 2,
            Bad = 1,
            VeryBad = 0,
            Undefined = -1
        }

        /// <summary>
        /// Age is inclusive at both ends and PowerPerKG is half-open, so with rows split at 2.0 a
        /// value of exactly 2.0 belongs to the row whose MinPWC is 2.0. The first fitting row gives
        /// Evaluation and Faktor.
        /// </summary>
        internal static XMLClasses.ExternalPWCEvaluationResult GetPWCEvaluation(XMLClasses.ExternalPWCData pwcData)
        {
            if (pwcData!=null && _pwcEvaluationTable!=null)
            foreach (XMLClasses.TrainPulseRow z in _pwcEvaluationTable.TrainPulseRows)
            {
                if (z.Gender==pwcData.Gender &&
                    z.MinAge <= pwcData.Age && z.MaxAge >= pwcData.Age 
                    && z.MinPWC <= pwcData.PowerPerKG && z.MaxPWC >pwcData.PowerPerKG)
                {
                    return new XMLClasses.ExternalPWCEvaluationResult(z.Evaluation, 
                        PulseBiking(pwcData, z), PulseBiking(pwcData, z), PulseRunning(pwcData, z), PulseRecom(pwcData, z), PulseUpperBody(pwcData, z));
                }
            }

            // Reached on null input, an unloaded table or no fitting row.
            return new XMLClasses.ExternalPWCEvaluationResult(-1,-1,-1,-1,-1,-1);
        }

        /// <summary>
        /// Example: Age 30, NeutralHeartRate 70, Faktor 0.5 gives 220 - 30 - 10 - 70 = 110, half is
        /// 55, result 125.
        /// </summary>
        private static int PulseRecom(XMLClasses.ExternalPWCData pwcData, XMLClasses.TrainPulseRow trainpulseRow)
        {
            return (int)pwcData.NeutralHeartRate + (int)((220.0 - pwcData.Age - 10 - pwcData.NeutralHeartRate) * trainpulseRow.Faktor);
        }


        /// <summary>
        /// The same input with 15 subtracted gives 105 * 0.5 = 52.5, truncated to 52, result 122.
        /// </summary>
        private static int PulseUpperBody(ExternalPWCData pwcData, TrainPulseRow trainpulseRow)
        {
            return (int)pwcData.NeutralHeartRate + (int)((220.0 - pwcData.Age - 15 - pwcData.NeutralHeartRate) * trainpulseRow.Faktor);
        }

        /// <summary>
        /// Subtracts 0.75 of the age: Age 30 gives 220 - 22.5 - 70 = 127.5, times 0.5 is 63.75,
        /// truncated to 63, result 133.
        /// </summary>
        private static int PulseRunning(ExternalPWCData pwcData, TrainPulseRow trainpulseRow)
        {
            return (int)pwcData.NeutralHeartRate + (int)((220.0 - 0.75*pwcData.Age - pwcData.NeutralHeartRate) * trainpulseRow.Faktor);

        }

        /// <summary>
        /// NeutralHeartRate plus Faktor times the gap up to 220 minus Age, each part cast to int
        /// with truncation toward zero. Age 30, rate 70 and Faktor 0.5 give 70 + 60 = 130.
        /// </summary>
        private static int PulseBiking(ExternalPWCData pwcData, TrainPulseRow trainpulseRow)
        {
            return (int) pwcData.NeutralHeartRate + (int)((220.0 - pwcData.Age - pwcData.NeutralHeartRate) * trainpulseRow.Faktor);
        }

        /// <summary>
        /// Returns -1 for a missing table, a missing row list, no fitting row, or a level without a
        /// column. Bounds are inclusive, and the first fitting row decides even when its level
        /// leads to -1.
        /// </summary>
        private static int GetTargetPulse(GenderType gender, int age, double neutralHeartRate, Trainlevels trainlevel)
        {
            if (_targetPulseTable==null || _targetPulseTable.TargetPulseRows==null)
            {
                return -1;
            }

            foreach (var targetPulseRow in _targetPulseTable.TargetPulseRows)
            {
                if (targetPulseRow.Gender == gender
                    && targetPulseRow.MaxAge >= age && targetPulseRow.MinAge <= age
                    && targetPulseRow.NeutralHeartRateMax >= neutralHeartRate && targetPulseRow.NeutralHeartRateMin <= neutralHeartRate)
                {
                    switch (trainlevel)
                    {
                        case Trainlevels.ExtremelyTrained:
                            return targetPulseRow.TargetPulseVeryGoodTraining;
                        case Trainlevels.WellTrained:
                            return targetPulseRow.TargetPulseGoodTraning;
                        case Trainlevels.MediumTraining:
                            return targetPulseRow.TargetPulseModerateTraining;
                        case Trainlevels.SomeTraining:
                            return targetPulseRow.TargetPulseSomeTraining;
                        case Trainlevels.Untrained:
                            return targetPulseRow.TargetPulseNoTraining;
                        default:
                            return -1;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Only the first row fitting gender and age is consulted. A weight below its limit for the
        /// level gives WHO, and a weight at or above the limit gives the second scheme: a limit of
        /// 90 with a weight of 90 gives the second. The row's own LoadScheme is not read. With no
        /// fitting row the result is WHO.
        /// </summary>
        private static ExternalStufentestParameterSet.LoadSchemeType GetLoadScheme(GenderType gender, int age, Trainlevels trainlevels, double weight)
        {
            foreach (LoadSchemeRow loadSchemeRow in _loadSchemeTable.LoadSchemeDefinitions)
            {
                if (loadSchemeRow.Gender == gender
                    && loadSchemeRow.MaxAge >= age && loadSchemeRow.MinAge <= age)
                {
                    // 500 stays the limit for levels outside the switch, such as Undefined.
                    double maxWeight = 500; 
                    switch (trainlevels)
                    {
                        case Trainlevels.ExtremelyTrained:
                            maxWeight = loadSchemeRow.MaxWeightVeryWellTrained;
                            break;
                        case Trainlevels.WellTrained:
                            maxWeight = loadSchemeRow.MaxWeightWellTrained;
                            break;
                        case Trainlevels.MediumTraining:
                            maxWeight = loadSchemeRow.MaxWeightModeratelyTrained;
                            break;
                        case Trainlevels.SomeTraining:
                            maxWeight = loadSchemeRow.MaxWeightSomewhatTrained;
                            break;
                        case Trainlevels.Untrained:
                            maxWeight = loadSchemeRow.MaxWeightUntrained;
                            break;
                        default:
                            maxWeight= 500;
                            break;
                    }

                    if (weight < maxWeight)
                    {
                        return ExternalStufentestParameterSet.LoadSchemeType.WHO;
                    }
                    else
                    {
                        return ExternalStufentestParameterSet.LoadSchemeType.HollmannVenrath;
                    }
                }
            }

            return ExternalStufentestParameterSet.LoadSchemeType.WHO;
        }

        /// <summary>
        /// Same stage settings as IndividualEvaluation (4 minutes, start 50, step 25, watts) but
        /// with the Ergometer equipment type and a different display name.
        /// </summary>
        internal static object GetPWCConfig(XMLClasses.PWCiConfiguratorParameterSet prepData)
        {
            var ergometerConfigValues = new ExternalStufentestParameterSet()
            {
                Diagram = ExternalStufentestParameterSet.DiagramType.PulsePower,
                Equipment = ExternalStufentestParameterSet.EquipmentType.Ergometer,
                ExternalEquipmentName = "Laufband",
                LevelDurationMinutes = 4,
                LoadAtStartup = 50,
                LoadIncrease = 25,
                LoadScheme = GetLoadScheme(prepData.Gender, prepData.Age, prepData.Trainlevel, prepData.Weight),
                PowerUnit = ExternalStufentestParameterSet.PowerUnitType.Watt,
                PWCTargetPulse = GetTargetPulse(prepData.Gender, prepData.Age, prepData.NeutralHeartRate, prepData.Trainlevel),
            };
            return ergometerConfigValues;
        }

        /// <summary>
        /// Both loads run even if the first fails; each failure prints the file path.
        /// </summary>
        internal static void LoadTargetPulsAndLoadSchemeTables()
        {
            _targetPulseTable = (TargetPulseSelection)ObtainExternalData(TargetPulseSerializer, TargetPulseTableFile);
            if (_targetPulseTable == null)
            {
                Console.WriteLine("The target pulse table could not be loaded. (" + TargetPulseTableFile + ")");
                Application.Exit();
            }

            _loadSchemeTable = (LoadSchemeSelection)ObtainExternalData(LoadSchemeSerializer, LoadSchemeTableFile);
            if (_loadSchemeTable == null)
            {
                Console.WriteLine("The load scheme table could not be loaded. (" + LoadSchemeTableFile + ")");
                Application.Exit();
            }
        }

        /// <summary>
        /// On deserialization failure the field is null and GetPWCEvaluation returns -1 values.
        /// </summary>
        internal static void LoadPWCEvaluationTable()
        {
            _pwcEvaluationTable = (TrainPulseScheme)ObtainExternalData(TrainPulseSerializer, EvaluationTableFile);
            if (_pwcEvaluationTable == null)
            {
                Console.WriteLine("The target pulse table could not be loaded. (" + EvaluationTableFile + ")");
                Application.Exit();
            }
        }

        /// <summary>
        /// Tables are looked up beside the entry executable, independent of the working directory.
        /// </summary>
        public static string GetApplicationsPath()
        {
            FileInfo fi = new FileInfo(Assembly.GetEntryAssembly().Location);
            return fi.DirectoryName; 
        }

        /// <summary>
        /// File-open errors reach the caller. Deserialization errors, including those from a
        /// document with a DTD, which the settings prohibit, are printed with the exception and
        /// give null.
        /// </summary>
        internal static object ObtainExternalData(XmlSerializer serializer, string filename)
        {
            using (StreamReader r = new StreamReader(filename))
            using (XmlReader xmlReader = XmlReader.Create(r, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
            {
                object result = null;
                try
                {
                    result = serializer.Deserialize(xmlReader);
                }
                catch (Exception exc)
                {
                    Console.WriteLine("Error reading XML-file "+ filename + " ." + exc);
                    Application.Exit();
                }

                if (result != null)
                {
                    return result;
                }
                return null;
            }
        }

        /// <summary>
        /// Created once per table type and reused for every load.
        /// </summary>
        private static readonly XmlSerializer TargetPulseSerializer = new XmlSerializer(typeof(TargetPulseSelection));
        private static readonly XmlSerializer LoadSchemeSerializer = new XmlSerializer(typeof(LoadSchemeSelection));
        private static readonly XmlSerializer TrainPulseSerializer = new XmlSerializer(typeof(XMLClasses.TrainPulseScheme));

        /// <summary>
        /// Built from GetApplicationsPath during static initialization.
        /// </summary>
        private static readonly string TargetPulseTableFile = GetApplicationsPath() + Path.DirectorySeparatorChar + "TargetPulse.xml";
        private static readonly string LoadSchemeTableFile = GetApplicationsPath() + Path.DirectorySeparatorChar + "LoadScheme.xml";
        private static readonly string EvaluationTableFile = GetApplicationsPath() + Path.DirectorySeparatorChar + "PWCEvaluation.xml";

        /// <summary>
        /// Each stays null until its Load method succeeds.
        /// </summary>
        private static LoadSchemeSelection _loadSchemeTable=null;
        private static TargetPulseSelection _targetPulseTable=null;
        private static TrainPulseScheme _pwcEvaluationTable=null;
    }
}
