/*
 * Keeps a process-wide list of CRM program schemes, loaded from the user configuration
 * "CRMProgram", and lets callers look up a scheme by its ID. The Instance getter builds a
 * placeholder and calls FromXml on it. FromXml assigns the deserialized object to Instance,
 * replacing the placeholder. Empty XML leaves the placeholder with an empty list, and a parse
 * failure installs a new object with an empty list and logs the error. GetCRMProgram falls back to
 * one shared scheme built with "empty" when no application exists or no ID matches.
 */
using System.Xml.Serialization;
using EvmeVio.Application.CustomerRelationManagement;
using System.IO;
using System.Collections.Generic;


namespace EvmeVio.Application.Configuration
{
    public class CRMProgramConfiguration
    {
        private static CRMProgramConfiguration _instance;

        public const int StackLimiter = 100;

        private CRMProgramConfiguration()
        {
        }

        public static CRMProgramConfiguration Instance
        {
            get
            {
                if (_instance == null)
                {
                    if (EvmeVioApplication.Instance != null)
                    {
                        _instance = new CRMProgramConfiguration();
                        var xml = EvmeVioApplication.Instance.Configuration.LoadUserConfiguration("CRMProgram");
                        // Instance already returns _instance here, so FromXml runs on the
                        // placeholder and its assignment to Instance swaps in the loaded object.
                        Instance.FromXml(xml);
                    }
                    else
                    {
                        // Without an application instance nothing can be loaded; null is returned
                        // and nothing is cached, so a later access tries again.
                        return null;
                    }
                }
                return _instance;
            }
            set { _instance = value; }
        }

        /// <summary>
        ///     CRMPrograms Property
        /// </summary>
        public List<CRMProgramScheme> CRMPrograms { get; set; }

        /// <summary>
        /// One object is handed to every caller that misses, so a change made to it is seen by all
        /// later misses.
        /// </summary>
        private static CRMProgramScheme _emptyProgram = new CRMProgramScheme("empty");

        private static XmlSerializer _serializer = new XmlSerializer(typeof(CRMProgramConfiguration));

        public static CRMProgramScheme GetCRMProgram(string CRMProgramID)
        {
            if (Instance == null)
            {
                return _emptyProgram;
            }
            // String equality here is ordinal and case-sensitive; with duplicate IDs, the first
            // scheme in list order wins.
            var crm = Instance.CRMPrograms.Find(c => c.ID == CRMProgramID);
            if (crm == null)
            {
                return _emptyProgram;
            }
            else {
                return crm;
            }
        }

        public string GetXml()
        {
            using (var stringWriter = new StringWriter())
            {
                stringWriter.NewLine = System.Environment.NewLine;
                // Serializes the shared Instance, which is not necessarily the object GetXml was
                // called on.
                _serializer.Serialize(stringWriter, Instance);

                return stringWriter.ToString();
            }
        }


        public void FromXml(string xml)
        {
            if (string.IsNullOrEmpty(xml))
            {
                CRMPrograms = new List<CRMProgramScheme>();
                return;
            }

            try
            {
                using (var stringReader = new StringReader(xml))
                {
                Instance = _serializer.Deserialize(stringReader) as CRMProgramConfiguration;
                }
            }
            catch (System.Exception ex)
            {
                Instance = new CRMProgramConfiguration();
                Instance.CRMPrograms = new List<CRMProgramScheme>();
                log4net.LogManager.GetLogger(typeof (CRMProgramConfiguration)).Error("Error parsing CRMProgramConfiguration\r\n" + ex.ToString());
            }
        }
    }
}
