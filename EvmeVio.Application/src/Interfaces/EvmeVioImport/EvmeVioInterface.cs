/*
 * Static entry point for importing customers from one file. Every call rereads the stored
 * settings, so a changed file path or active flag takes effect at once. Reading is delegated to
 * ImportFile, which also keeps the last loaded XML document, while ImportTools keeps the last
 * decoded photo. Both stay held until FreeRessources releases them.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.DataObjects;
using System.Drawing;

namespace EvmeVio.Application.Interfaces.EvmeVioImport
{
    public static class EvmeVioInterface       
    {
        public const string ID = "OldEvmeVioImport";

        public static bool IsActive
        {
            get
            {

                Configuration.Config config = GetConfig();

                // A missing import file turns the interface off even when the stored flag is true.
                if (!File.Exists(config.FileName))
                {
                    return false;
                }

                return config.IsActive;
            }
        }

        private static Configuration.Config GetConfig()
        {
           
            
            string xmlConfig =
                EvmeVioApplication.Instance.Configuration.LoadUserConfiguration(ID);

            Configuration.Config config = null;
            if (xmlConfig != null)
            {
                config = Configuration.Config.FromXml(xmlConfig);
            }

            // With no stored settings this falls back to a default Config, which has IsActive
            // false and the default file path.
            if (config == null)
            {
                config = new Configuration.Config();
            }

            return config;
        }

        public static CustomerInfo[] GetImportCustomers()
        {
            _currentFileName = GetConfig().FileName;
            
            return ImportFile.GetCustomersFromFile(_currentFileName);
        }

        public static Customer GetCustomer(CustomerInfo info)
        {
            _currentFileName = GetConfig().FileName;
            return ImportFile.GetCustomerFromFile(_currentFileName, info);          
        }
        
        public static Image GetImageAfterImport()
        {
            return ImportTools.GetLastImportedImage();
        }

        public static XmlDocument GetLoadedDocumentAfterImport()
        {
            return ImportFile.LastLoadedDocument;
        }

        private static string _currentFileName;

        public static void FreeRessources()
        {
            // ImportTools disposes the same Image object that GetImageAfterImport handed out, so
            // callers must stop using that image after this call.
            ImportFile.FreeRessources();
            ImportTools.FreeRessources();
        }
    }
}
