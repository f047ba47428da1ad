/*
 * Holds the EasyTorque module settings as an XML-serializable object and hands out one shared
 * instance. The first read of Instance asks the application's configuration store for the
 * "EasyTorque" user configuration and deserializes it, or builds a default object when the store
 * returns null. FromXml and ToXml convert between the object and XML text through one shared
 * serializer.
 */
using System.IO;
using System.Xml.Serialization;
using EvmeVio.Application;
using EvmeVio.Localization;

namespace EvmeVio.Application.Interfaces.EasyTorque {
    [XmlRoot("EasyTorqueConfig")]
    public class Config {
        /// <summary>
        /// One serializer for the Config type is built once and shared by FromXml and ToXml.
        /// </summary>
        private static XmlSerializer _xs = new XmlSerializer(typeof (Config));
        private static Config _instance;

        /// <summary>
        /// The XML element names differ from the field names: "Calibration" feeds sensor 1 and
        /// "Calibration2" feeds sensor 2, so renaming an element stops existing files from loading
        /// these values.
        /// </summary>
        [XmlElement("Calibration")] public short CalibrationSensor1;

        [XmlElement("Calibration2")] public short CalibrationSensor2;

        [XmlAttribute("IsActive")] public bool IsActive = false;


        /// <summary>
        /// XmlSerializer builds the object through the default constructor before reading elements,
        /// so these initializers stay in force for any element missing from the stored XML.
        /// </summary>
        [XmlElement("LastCalibration")] public string LastCalibrationSensor1 = EvmeVio.Localization.Application.UserConfig_EasyTorqueNotCalibrated;

        [XmlElement("LastCalibration2")] public string LastCalibrationSensor2 = EvmeVio.Localization.Application.UserConfig_EasyTorqueNotCalibrated;

        [XmlElement("useFastRendering")] public bool UseFastRendering = false;


        [XmlElement("deviceType")] public TonusDeviceTypeEnum DeviceType = TonusDeviceTypeEnum.EasyTorque;

        [XmlElement("AutoExportMeasurements")]
        public bool AutoExportMeasurements = false;

        /// <summary>
        /// The path starts with the "$COMMON_USER_PATH" token and is passed through ProcessPath
        /// once, when the object is constructed.
        /// </summary>
        [XmlElement("ExportFile")] public string ExportFile = ApplicationHelperTools.ProcessPath(Path.Combine("$COMMON_USER_PATH", "TonusExport.csv"));

        public static Config Instance {
            get {
                // The object is loaded once and cached; later reads return the cached object until
                // the setter replaces it.
                if (_instance == null) {
                    string content = EvmeVioApplication.Instance.Configuration.LoadUserConfiguration("EasyTorque", true);
                    if (content != null) {
                        _instance = FromXml(content);
                    }
                    else {
                        _instance = new Config() { DeviceType = TonusDeviceTypeEnum.EasyTorque };
                    }
                }
                return _instance;
            }
            set { _instance = value; }
        }

        public static Config FromXml(string xml) {
            // Malformed XML makes the serializer throw; the "as" cast yields null only when the
            // result is not a Config.
            return _xs.Deserialize(new StringReader(xml)) as Config;
        }

        public string ToXml() {
            using (StringWriter stringWriter = new StringWriter()) {
                // Serializes the cached shared object in _instance, whichever Config the method is
                // called on.
                _xs.Serialize(stringWriter, _instance);
                return stringWriter.ToString();
            }
        }
    }
}
