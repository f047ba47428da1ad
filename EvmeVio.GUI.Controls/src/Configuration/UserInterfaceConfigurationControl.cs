/*
 * Lists the color schemes found as *.colors.xml files in the internal styles folder and stores the
 * chosen one as XML. The constructor fills the combo box, one entry per file, when an application
 * instance exists. SetConfiguration deserializes the stored XML and selects the entry with the
 * matching id; GetConfiguration turns the current selection back into XML, moving to the UI thread
 * first when called from another thread.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using EvmeVio.Application;
using EvmeVio.Application.Extensions;

namespace EvmeVio.GUI.Controls.Configuration
{
    [XmlRoot("userInterfaceProperties")]
    public class UserInterfaceConfiguration
    {
        /// <summary>
        /// One shared serializer, since building an XmlSerializer for a type is costly.
        /// </summary>
        private static readonly XmlSerializer _serializer = new XmlSerializer(typeof(UserInterfaceConfiguration));
        
        [XmlElement("colorThemeId")]
        public string ColorThemeId
        {
            get { return "ci"; }
            set {  }
        }

        public static UserInterfaceConfiguration FromXml(string xml)
        {
            // Null yields null, which SetConfiguration replaces with a default instance; an empty
            // or malformed string makes Deserialize throw.
            if (xml == null)
                return null;

            using (var reader = new StringReader(xml))
            {
                return (UserInterfaceConfiguration)_serializer.Deserialize(reader);
            }
        }

        /// <summary>
        /// The stream is read but not closed; the caller keeps ownership of it.
        /// </summary>
        public static UserInterfaceConfiguration FromXml(Stream stream)
        {
            return (UserInterfaceConfiguration)_serializer.Deserialize(stream);
        }

        public string ToXml()
        {
            using (var stringWriter = new StringWriter())
            {
                _serializer.Serialize(stringWriter, this);
                // StringWriter reports UTF-16, so the XML declaration names that encoding.
                return stringWriter.ToString();
            }
        }
    }

    ///<summary>
    /// Configuration control for the user interface
    ///</summary>
    public partial class UserInterfaceConfigurationControl : Application.Configuration.UserConfigurationControl
    {
        private delegate string GetConfigurationDelegate();

        public UserInterfaceConfigurationControl()
        {
            InitializeComponent();

            if (EvmeVioApplication.Instance != null)
            {
                Initialize();
            }
        }

        private void Initialize()
        {
            BackColor = _groupServer.BackColor = GUITools.GetColor(EvmeVioColors.Background);
            _groupServer.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
            _labelWarning.ForeColor = GUITools.GetColor(EvmeVioColors.LightText);
            _cbColors.Items.Clear();

            // If the folder is missing, the early return also skips the localized headline and
            // warning texts at the end of this method.
            string path = Path.Combine(ApplicationHelperTools.ProcessPath("$INTERNAL_CONFIG_PATH"), "styles");
            if (!Directory.Exists(path))
            {
                return;
            }

            foreach (string file in Directory.GetFiles(path, "*.colors.xml"))
            {
                using (var fileStream = new FileStream(file, FileMode.Open, FileAccess.Read))
                {
                    // A null resolver keeps the reader from loading external resources the file
                    // refers to.
                    var read = new XmlTextReader(fileStream);
                    read.XmlResolver = null;
                    while (read.Read())
                    {
                        // Each file adds at most one entry: the first node named colors supplies
                        // id and displayName, then the loop stops; a file without such a node adds
                        // nothing.
                        if (read.Name != "colors")
                        {
                            continue;
                        }

                        var properties = new ColorTemplateProperties
                                         {
                                             Id = read.GetAttribute("id"),
                                             DisplayName = read.GetAttribute("displayName")
                                         };

                        _cbColors.Items.Add(properties);
                        break;
                    }
                }
            }

            _groupServer.Text = Localization.Application.UserConfig_InterfaceColorScheme;
            _labelWarning.Text = Localization.Application.UserConfig_ColorSchemeWarning;
        }

        ///<summary>
        /// Setting user interface configuration to <see cref="UserConfigurationControl"/>
        ///</summary>
        ///<param name="xml"></param>
        public override void SetConfiguration(string xml)
        {
            UserInterfaceConfiguration config = UserInterfaceConfiguration.FromXml(xml) ?? new UserInterfaceConfiguration();

            for (int i = 0; i < _cbColors.Items.Count; i++)
            {
                // The first entry whose Id equals the stored id is selected; with no match the
                // current selection stays.
                if (((ColorTemplateProperties) _cbColors.Items[i]).Id == config.ColorThemeId)
                {
                    _cbColors.SelectedIndex = i;
                    break;
                }
            }
        }

        ///<summary>
        /// Getting user interface configuration from <see cref="UserConfigurationControl"/>
        ///</summary>
        ///<returns></returns>
        public override string GetConfiguration()
        {
            if (InvokeRequired)
            {
                string result = string.Empty;
                // The method reruns itself through the InvokeSafe extension and returns what that
                // run writes into result, or the empty string if it writes nothing.
                this.InvokeSafe(() => result = GetConfiguration());
                return result;
            }

            var configuration = new UserInterfaceConfiguration();
            // With nothing selected the index is -1 and the default instance is serialized.
            if (_cbColors.SelectedIndex >= 0)
                configuration.ColorThemeId = (((ColorTemplateProperties)_cbColors.Items[_cbColors.SelectedIndex]).Id);
            return configuration.ToXml();
        }
    }

    public class ColorTemplateProperties
    {
        public string Id;
        public string DisplayName;

        public override string ToString()
        {
            // The combo box shows each entry by this text.
            return DisplayName;
        }
    }
}
