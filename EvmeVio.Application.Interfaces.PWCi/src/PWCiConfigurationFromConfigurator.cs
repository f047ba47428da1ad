/*
 * Describes a stufentest set-up that the external configurator writes as XML and the application
 * reads back after running it. FromXml deserializes the file through one shared serializer. On any
 * read or parse failure it logs through PWCiController and returns null. Fields keep their initial
 * values (mostly -1, empty or Free) when the XML lacks their element, so -1 marks an unset number.
 * EquipmentTypeToString turns an equipment kind into display text from the globalization
 * resources.
 */
using System;
using System.Xml.Serialization;
using EvmeVio.Application.Globalization;
using System.IO;
using log4net;

namespace EvmeVio.Application.Interfaces.PWCi
{
    [XmlRoot("stufentestConfigData")]
    public class PWCiConfigurationFromConfigurator
    {
        /// <summary>
        /// Building an XmlSerializer is costly, so one instance is made per type and reused by
        /// every FromXml call.
        /// </summary>
        private static XmlSerializer _serializer = new XmlSerializer(typeof(PWCiConfigurationFromConfigurator));

        public enum DiagramType
        {
            PulsePower = 0,
            PulseTime = 1,
            PulseSpeed = 2
        }
        public enum EquipmentType
        {
            Ergometer = 0,
            BicycleErgometer = 1,
            RowingMachineErgometer = 2,
            FieldTest = 3,
            DefinedByExternalSource = 4
        }
        public enum LoadSchemeType
        {
            Free = -1,
            DatasetDefined = 0,
            WHO = 1,
            HollmannVenrath = 2,
            BAL = 3
        }
        public enum PowerUnitType
        {
            Watt = 0,
            MetresPerSecond = 1,
            KilometresPerHour = 2
        }

        /// <summary>
        /// XmlSerializer writes and reads enums by member name, so the file holds text such as Watt
        /// or KilometresPerHour, not the numbers.
        /// </summary>
        [XmlElement("powerUnit")]
        public PowerUnitType PowerUnit;

        [XmlElement("equipment")]
        public EquipmentType Equipment;

        [XmlElement("diagram")]
        public DiagramType Diagram;

        [XmlElement("title")]
        public string Title = "";

        [XmlElement("pWCTargetPulse")]
        public int PWCTargetPulse = -1;

        [XmlElement("loadScheme")]
        public LoadSchemeType LoadScheme = LoadSchemeType.Free;

        [XmlElement("loadAtStartup")]
        public int LoadAtStartup = -1;

        [XmlElement("loadIncrease")]
        public int LoadIncrease = -1;

        [XmlElement("levelDurationMinutes")]
        public int LevelDurationMinutes = -1;

        [XmlElement("externalEquipmentName")]
        public string ExternalEquipmentName = "";

        /// <summary>
        /// Looks up each known kind under the EquipmentType type. The lookup key for
        /// BicycleErgometer is spelled BycicleErgometer, so resource entries must use that
        /// spelling.
        /// </summary>
        public string EquipmentTypeToString(EquipmentType equipment)
        {
            switch (equipment)
            {
                case EquipmentType.Ergometer:
                    return
                        GlobalizationManager.Instance.GetString(typeof (PWCiConfigurationFromConfigurator.EquipmentType),
                                                                "Ergometer");
                case EquipmentType.BicycleErgometer:
                    return
                        GlobalizationManager.Instance.GetString(typeof (PWCiConfigurationFromConfigurator.EquipmentType),
                                                                "BycicleErgometer");
                case EquipmentType.RowingMachineErgometer:
                    return
                        GlobalizationManager.Instance.GetString(typeof (PWCiConfigurationFromConfigurator.EquipmentType),
                                                                "RowingMachineErgometer");
                case EquipmentType.FieldTest:
                    return
                        GlobalizationManager.Instance.GetString(typeof (PWCiConfigurationFromConfigurator.EquipmentType),
                                                                "FieldTest");
                case EquipmentType.DefinedByExternalSource:
                    // An externally defined equipment shows the name from the file as is, without
                    // localization, and the result is empty when the file gave none.
                    return ExternalEquipmentName;
                // Reached only for numbers outside the enum, for example a cast 7.
                default:
                    return
                        GlobalizationManager.Instance.GetString(typeof (PWCiConfigurationFromConfigurator.EquipmentType),
                                                                "Undefined");
            }

        }

        public static PWCiConfigurationFromConfigurator FromXml(string externalPWCPreparationFile)
        {
            StreamReader streamReader = null;
            try
            {
                streamReader = new StreamReader(externalPWCPreparationFile);
                // An unknown enum name or malformed XML makes Deserialize throw, which lands in
                // the catch and ends in a null result.
                return (PWCiConfigurationFromConfigurator)_serializer.Deserialize(streamReader);
            }
            catch(Exception e)
            {
                PWCiController.LogError("PWCi: Error reading externalPWCPreparationFile " + externalPWCPreparationFile + "\r\n" +
                                        e + "\r\n" + e.InnerException);
            }
            finally
            {
                // The reader is still null when its constructor failed, for example for a missing
                // file.
                if(streamReader != null)
                {
                    streamReader.Close();
                    streamReader.Dispose();
                }
            }
            return null;
        }
    }
}
