/*
 * Holds the sync service settings and converts them to and from XML through one shared
 * XmlSerializer. The static endpoint addresses are chosen once, when the type is first
 * initialized, from development or production hosts according to the application's DevApi flag.
 * The enabled flag is exposed two ways: Enabled also requires a non-empty sync token from
 * SyncTools, while EnabledStored maps the raw flag to the Enabled element so the saved choice is
 * serialized.
 */
using System;
using System.IO;
using System.Xml.Serialization;


namespace EvmeVio.Application.SyncServices
{
    [XmlRoot]
    public class MCSyncServiceConfiguration
    {
        [XmlIgnore] public const bool PreferLocalStorage = false;
        public const string ConfigId = "MCSyncService";
        
        [XmlElement]
        public static string InternalApiSyncUrl = EvmeVioApplication.Instance?.DevApi ?? false ? "https://apidev.trainingplatform.example/internal" : "https://api.trainingplatform.example/internal";
        public static string LanvaRioApiUrl = EvmeVioApplication.Instance?.DevApi ?? false ? "https://api-dev.coachingplatform.example" : "https://api.coachingplatform.example";
        public static string IdentificationAPIUrl = EvmeVioApplication.Instance?.DevApi ?? false ? "https://identification.appdev.trainingcorp.example" : "https://identification.app.trainingcorp.example";
        public static string WorkoutFeedbackBaseURL = EvmeVioApplication.Instance?.DevApi ?? false ? "https://wwwdev.trainingplatform.example" : "https://www.trainingplatform.example";
        
        [XmlElement]
        private bool _enabled;
        [XmlIgnore]
        public bool Enabled
        {
            // Returns false whenever SyncTools yields a null or empty token, even when the stored
            // flag is true.
            get { return _enabled && !string.IsNullOrEmpty(SyncTools.GetSyncToken()); }
            set { _enabled = value; }
        }

        [XmlElement("Enabled")]
        public bool EnabledStored
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        public static string CheckSyncURL(string url)
        {
            if (url.ToLower().StartsWith("http://") || url.ToLower().StartsWith("https://")) return url;
            else return "https://" + url;
        }

        [XmlElement]
        public bool KioskEnabled { get; set; }

        private static XmlSerializer _xmlSerializer = new XmlSerializer(typeof(MCSyncServiceConfiguration));

        //Members required for the Internal SyncAPI below.

        [XmlElement]
        public string SyncToken { get; set; } = "";

        [XmlElement]
        public string ApplicationId { get; set; } = "";

        public static MCSyncServiceConfiguration FromXml(string xml)
        {
            // Null or empty input yields a default instance: both flags false, and empty token and
            // id.
            if (string.IsNullOrEmpty(xml)) return new MCSyncServiceConfiguration();
            return _xmlSerializer.Deserialize(new StringReader(xml)) as MCSyncServiceConfiguration;
        }

        public string ToXml()
        {
            using (var sw = new StringWriter())
            {
                sw.NewLine = Environment.NewLine;
                _xmlSerializer.Serialize(sw, this);
                return sw.ToString();
            }
        }

    }
}
