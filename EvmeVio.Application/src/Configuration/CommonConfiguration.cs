/*
 * Holds the settings deserialized from the common section by XmlSerializer, with each public field
 * mapped to the XML element named in its attribute. A scalar or nested-object field whose element
 * is absent keeps its initializer value. The nested web server, update, news, dongle, printing,
 * user configuration and tutorial settings are created up front, so they exist even when their
 * elements are missing. EvmeVioConfiguration later writes over GlobalRole and parts of
 * PrintingConfig and UserConfigurationConfig in place, from the user settings file.
 */
using System.Drawing;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;
using EvmeVio.Application.AutoUpdate;
using EvmeVio.Application.Dongle;
using EvmeVio.Application.Messaging;
using EvmeVio.Application.Printing;
using EvmeVio.Application.Tools.WebServer;

namespace EvmeVio.Application.Configuration
{
	[XmlRoot("common")]
	public class CommonConfiguration
	{
		[XmlElement("debug")]
		public bool Debug = false;

		[XmlElement("allowVTCScreen")]
		public bool AllowVtcScreen = false;

		[XmlElement("backoffice")]
		public string BackOfficePath;

		[XmlElement("showGenderIcon")]
		public bool ShowGenderIcon = true;

		/// <summary>
		/// Whenever a user settings file was loaded, this is overwritten with that file's
		/// globalRole, so neither this default nor the section's value then has any effect.
		/// </summary>
		[XmlElement("globalRole")]
		public GlobalRole GlobalRole = GlobalRole.Slave;

		[XmlElement("minSize")]
		public Size MinSize = new Size(1024, 768);

		[XmlElement("ping")]
		public bool Ping = true;

		/// <summary>
		/// The $-prefixed tokens are kept exactly as written; nothing in this class resolves them.
		/// </summary>
		[XmlElement("manual")]
		public string Manual = "$APPLICATION_PATH\\manual\\$LANGUAGE\\index.html";

		[XmlElement("tempPath")]
		public string TempPath = "$COMMON_USER_PATH\\temp";

		[XmlElement("thumbnailSize")]
		public int ThumbnailSize = 50;

		[XmlElement("showOnlyLocalTeammembers")]
		public bool ShowOnlyLocalTeammembers = false;

		[XmlElement("startInFullScreen")]
		public bool StartInFullscreen = false;

		[XmlElement("startUpHelp")]
		public string StartUpHelp = "$APPLICATION_PATH\\manual\\startupConfig.xml";

		[XmlElement("enableSecureLicense")]
		public bool EnableSecureLicense = true;

		[XmlElement("webserver")]
		public WebServerConfiguration WebServerConfig = new WebServerConfiguration();

		[XmlElement("autoFinishCheckUpAfterDays")]
		public int AutoFinishCheckUpAfterDays = 30;

		[XmlElement("moduleConfigurationCategory")]
		public string ModuleConfigurationCategory = "checkup";

		[XmlElement("teamviewer")]
		public string Teamviewer = "$APPLICATION_PATH\\thirdparty\\TeamViewerQS_de.exe";

		[XmlElement("updates")]
		public UpdateConfiguration UpdateConfig = new UpdateConfiguration();

		[XmlElement("news")]
		public NewsReaderConfiguration NewsReaderConfig = new NewsReaderConfiguration();

		[XmlElement("dongle")]
		public DongleConfiguration DongleConfig = new DongleConfiguration();

		/// <summary>
		/// Its DesitnationPath, Destination and ImageQuality are replaced from the user settings'
		/// printSettings when that block is present.
		/// </summary>
		[XmlElement("printing")]
		public PrintingConfiguration PrintingConfig = new PrintingConfiguration();

		[XmlElement("userConfig")]
		public UserConfigurationConfig UserConfigurationConfig = new UserConfigurationConfig();

		[XmlElement("tutorialConfig")]
		public TutorialConfiguration TutorialConfig = new TutorialConfiguration();

		[XmlElement("bodyViewLayerCount")]
		public BodyViewLayerCountConfiguration[] BodyViewLayerCount = new BodyViewLayerCountConfiguration[] { };
	}
}
