using System.IO;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.Schema;

using EvmeVio.Localization;


using EvmeVio.Application.Interfaces;
using EvmeVio.Application.DocumentManagement;
using System.IO;
using System.Reflection;

namespace EvmeVio.Application.Interfaces.TordaTra
{
    /// <summary>
    /// Registered as attachment source "TORDATRA" at startup; serves embedded documents only while
    /// the user setting is active.
    /// </summary>
    public class Interface : BaseEvmeVioInterface, ITordaTra, IAttachmentSource
    {
        private UserConfiguration _configuration;

        /// <summary>
        /// Returns null both before any user configuration has been processed and while the setting
        /// is inactive.
        /// </summary>
        public Stream GetDocumentAsStream(string id)
        {
            if (_configuration != null)
            {
                if (!_configuration.IsActive)
                {
                    return null;
                } 
                // Resource name is scoped by this type's namespace, so id "a.pdf" resolves to
                // "EvmeVio.Application.Interfaces.TordaTra.Documents.a.pdf".
                return this.GetType().Assembly.GetManifestResourceStream(this.GetType(), "Documents."+id);
            }
             
            return null;
        }
 
        protected override void ProcessInternalConfiguration(System.Xml.XmlNode xmlNode)
        {
         
        }

        protected override void StartUpService()
        {
            DocumentManager.AddAttachmentSource("TORDATRA", this);
        }

        protected override void ProcessUserConfiguration(string userConfig)
        {
            // Empty config means inactive; unparsable XML makes FromXml return null, which also
            // disables documents.
            _configuration = string.IsNullOrEmpty(userConfig) ? new UserConfiguration() : UserConfiguration.FromXml(userConfig);
        }

        protected override void ShutDownService()
        {
        }

        protected override void CleanUp()
        {

        }
    }
}
