/*
 * Reads three XML tables from the program's directory into static fields and matches input values
 * against them. The result is either ergometer test settings or a rating with training pulses.
 * LoadTargetPulsAndLoadSchemeTables must run before GetPWCConfig, and LoadPWCEvaluationTable
 * before GetPWCEvaluation, because the lookups read the fields those loaders fill. Each lookup
 * scans rows in file order and uses the first row whose criteria fit, falling back to -1 values or
 * the WHO scheme. All reading goes through ObtainExternalData, which reports failures on the
 * console and requests an application exit.
 */
using System;
using System.IO;
using System.Xml;
using PWCi.XMLClasses;
using GenderType = PWCi.XMLClasses.Enums.GenderType;
using Trainlevels = PWCi.XMLClasses.Enums.Trainlevels;
using System.Xml.Serialization;
using System.Reflection;



namespace PWCi
{
    internal class IndividualEvaluation
    {

        /// <summary>
        /// Names the rating scale from 4 down to 0, with -1 matching the value GetPWCEvaluation
        /// returns when no row fits.
        /// </summary>
        private enum pwcEvaluationCode
        {
            VeryGood = 4,
            Good = 3,
            Average = 2,
            Bad = 1,
            VeryBad = 0,
            Undefined = -1
        }

        /// <summary>
        /// A row fits when Gender is equal and Age lies in MinAge..MaxAge inclusive. PowerPerKG
        /// must lie from MinPWC inclusive to MaxPWC exclusive, so two adjacent rows sharing a bound
        /// such as 2.5 never both match. The first fitting row supplies the Evaluation and the
        /// Faktor used by every pulse formula. A null pwcData or an unloaded table skips the loop
        /// entirely.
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

            // No row fits, so every value is -1, and the constructor derives fat-burner values of
            // -11 from it.
            return new XMLClasses.ExternalPWCEvaluationResult(-1,-1,-1,-1,-1,-1);
        }

        /// <summary>
        /// Like PulseBiking, but the upper value is lowered by 10 before scaling. With Age 40,
        /// NeutralHeartRate 60 and Faktor 0.6: 220 - 40 - 10 - 60 = 110, times 0.6 is 66, result
        /// 126.
        /// </summary>
        private static int PulseRecom(XMLClasses.ExternalPWCData pwcData, XMLClasses.TrainPulseRow trainpulseRow)
        {
            return (int)pwcData.NeutralHeartRate + (int)((220.0 - pwcData.Age - 10 - pwcData.NeutralHeartRate) * trainpulseRow.Faktor);
        }


        /// <summary>
        /// Lowered by 15 instead. The same input gives 105 * 0.6 = 63, result 123.
        /// </summary>
        private static int PulseUpperBody(ExternalPWCData pwcData, TrainPulseRow trainpulseRow)
        {
            return (int)pwcData.NeutralHeartRate + (int)((220.0 - pwcData.Age - 15 - pwcData.NeutralHeartRate) * trainpulseRow.Faktor);
        }

        /// <summary>
        /// Only three quarters of the age is subtracted. Age 40 gives 220 - 30 - 60 = 130, times
        /// 0.6 is 78, result 138, which is above the biking value for the same input.
        /// </summary>
        private static int PulseRunning(ExternalPWCData pwcData, TrainPulseRow trainpulseRow)
        {
            return (int)pwcData.NeutralHeartRate + (int)((220.0 - 0.75*pwcData.Age - pwcData.NeutralHeartRate) * trainpulseRow.Faktor);

        }

        /// <summary>
        /// Adds Faktor times the gap between 220 minus Age and NeutralHeartRate back onto
        /// NeutralHeartRate. Each part is cast to int separately, so a rate of 60.9 contributes 60
        /// while the gap still uses 60.9. Example: Age 40, rate 60, Faktor 0.6 gives 60 + 72 = 132.
        /// </summary>
        private static int PulseBiking(ExternalPWCData pwcData, TrainPulseRow trainpulseRow)
        {
            return (int) pwcData.NeutralHeartRate + (int)((220.0 - pwcData.Age - pwcData.NeutralHeartRate) * trainpulseRow.Faktor);
        }

        /// <summary>
        /// Age and NeutralHeartRate bounds are both inclusive. The first fitting row decides:
        /// Undefined or any level without a column returns -1 at once, without trying later rows.
        /// The method reads _targetPulseTable directly, so the table must already be loaded.
        /// </summary>
        private static int GetTargetPulse(GenderType gender, int age, double neutralHeartRate, Trainlevels trainlevel)
        {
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
        /// A row whose gender and age fit but whose weight limit is not met does not end the
        /// search; later rows are still tried. Example: weight 95 against a MaxWeightUntrained of
        /// 90 skips that row, while weight 80 returns its LoadScheme. With no table or no
        /// qualifying row the result is WHO.
        /// </summary>
        private static ExternalStufentestParameterSet.LoadSchemeType GetLoadScheme(GenderType gender, int age, Trainlevels trainlevels, double weight)
        {
            if (_loadSchemeTable == null)
            {
                return ExternalStufentestParameterSet.LoadSchemeType.WHO;
            }

            foreach (LoadSchemeRow loadSchemeRow in _loadSchemeTable.LoadSchemeDefinitions)
            {
                if (loadSchemeRow.Gender == gender
                    && loadSchemeRow.MaxAge >= age && loadSchemeRow.MinAge <= age)
                {
                    // 500 stays the limit for levels the switch does not list, such as Undefined.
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

                    // Strictly below: a weight equal to the limit does not qualify.
                    if (weight < maxWeight)
                    {
                        return loadSchemeRow.LoadScheme;
                    }
                }
            }

            return ExternalStufentestParameterSet.LoadSchemeType.WHO;
        }

        /// <summary>
        /// Fixed stage settings of 4 minutes, starting at 50 and rising by 25 in watts; only
        /// LoadScheme and PWCTargetPulse depend on prepData. The caller casts the returned object
        /// to ExternalStufentestParameterSet before serializing it.
        /// </summary>
        internal static object GetPWCConfig(XMLClasses.PWCiConfiguratorParameterSet prepData)
        {
            var ergometerConfigValues = new ExternalStufentestParameterSet()
            {
                Diagram = ExternalStufentestParameterSet.DiagramType.PulsePower,
                Equipment = ExternalStufentestParameterSet.EquipmentType.BicycleErgometer,
                ExternalEquipmentName = "Fahrrad-Ergometer",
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
        /// The second load is attempted even if the first failed, and each failure prints the file
        /// path.
        /// </summary>
        internal static void LoadTargetPulsAndLoadSchemeTables()
        {
            _targetPulseTable = (TargetPulseSelection)ObtainExternalData(TargetPulseSerializer, TargetPulseTableFile);
            if (_targetPulseTable == null)
            {
                Console.WriteLine("The target pulse table could not be loaded. (" + TargetPulseTableFile + ")");
                System.Windows.Forms.Application.Exit();
            }

            _loadSchemeTable = (LoadSchemeSelection)ObtainExternalData(LoadSchemeSerializer, LoadSchemeTableFile);
            if (_loadSchemeTable == null)
            {
                Console.WriteLine("The load scheme table could not be loaded. (" + LoadSchemeTableFile + ")");
                System.Windows.Forms.Application.Exit();
            }
        }

        /// <summary>
        /// If deserialization fails the field becomes null, and GetPWCEvaluation then yields the
        /// all -1 result.
        /// </summary>
        internal static void LoadPWCEvaluationTable()
        {
            _pwcEvaluationTable = (XMLClasses.TrainPulseScheme)ObtainExternalData(TrainPulseSerializer, EvaluationTableFile);
            if (_pwcEvaluationTable == null)
            {
                Console.WriteLine("The target pulse table could not be loaded. (" + EvaluationTableFile + ")");
                System.Windows.Forms.Application.Exit();
            }
        }

        /// <summary>
        /// The file is opened outside the try, so a missing file throws to the caller. Only
        /// deserialization errors are caught, printed and turned into null. The reader prohibits
        /// DTDs and resolves nothing external, so a document carrying a DTD also ends as null.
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
                    Console.WriteLine("Error reading XML-file " + filename + " .");
                    Console.WriteLine(exc.ToString());
                    System.Windows.Forms.Application.Exit();
                }

                if (result != null)
                {
                    return result;
                }
                return null;
            }
        }

        /// <summary>
        /// Entry assembly directory plus file name, computed once on the class's first use.
        /// </summary>
        private static readonly string TargetPulseTableFile = GetApplicationsPath() + Path.DirectorySeparatorChar + "TargetPulse.xml";
        private static readonly string LoadSchemeTableFile = GetApplicationsPath() + Path.DirectorySeparatorChar + "LoadScheme.xml";
        private static readonly string EvaluationTableFile = GetApplicationsPath() + Path.DirectorySeparatorChar + "PWCEvaluation.xml";

        private static readonly XmlSerializer TargetPulseSerializer = new XmlSerializer(typeof(TargetPulseSelection));
        private static readonly XmlSerializer LoadSchemeSerializer = new XmlSerializer(typeof(LoadSchemeSelection));
        private static readonly XmlSerializer TrainPulseSerializer = new XmlSerializer(typeof(XMLClasses.TrainPulseScheme));

        /// <summary>
        /// Shared by all lookups; each stays null until its loader succeeds.
        /// </summary>
        private static LoadSchemeSelection _loadSchemeTable=null;
        private static TargetPulseSelection _targetPulseTable=null;
        private static TrainPulseScheme _pwcEvaluationTable=null;

        /// <summary>
        /// Uses the directory of the started executable, not the working directory, so the tables
        /// must sit beside it.
        /// </summary>
        public static string GetApplicationsPath()
        {
            FileInfo fi = new FileInfo(Assembly.GetEntryAssembly().Location);
            return fi.DirectoryName; 
        }
    }
}
