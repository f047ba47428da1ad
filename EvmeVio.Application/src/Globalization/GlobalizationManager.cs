/*
 * Holds one process-wide table of localized strings and answers lookups by dictionary name,
 * dictionary type and string id. Construction settles a culture (the current one, a configured
 * default or a forced language), derives a folder path and a resource-name prefix from it, and
 * loads System then UI dictionaries from both sources through DictionaryParser into one map keyed
 * 'Type_dictionary.group.id'. Callers either let Instance create the object lazily or call
 * CreateInstance first to force a language; whichever runs first wins. A lookup that misses
 * returns a 'TL:'-prefixed key instead of throwing.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using log4net;

namespace EvmeVio.Application.Globalization
{
    public sealed class GlobalizationManager
    {

        internal const string NAMESPACE = "http://www.evmevio.example/software/globalization/dictionary";
        private static GlobalizationManager _instance = null;
        private static readonly ILog _logger = log4net.LogManager.GetLogger(typeof(GlobalizationManager));  

        /// <summary>
        /// Static and shared: starts from the current culture's parent in lower case, e.g. 'de-DE'
        /// gives 'de', and every constructed instance that picks a culture overwrites it.
        /// </summary>
        private static string _languageCode = (CultureInfo.CurrentCulture.Parent != null) ? CultureInfo.CurrentCulture.Parent.Name.ToLower() : CultureInfo.CurrentCulture.Name.ToLower();
        private readonly string _forcedLanguage;

        private GlobalizationConfiguration _configuration;
        /// <summary>
        /// Replaced in Initialize when a default language is configured or a language is forced;
        /// otherwise the current culture is kept.
        /// </summary>
        private CultureInfo _culture = CultureInfo.CurrentCulture;
 
        /// <summary>
        /// Keys are the DictionaryType name, an underscore and the parser's dotted key, e.g.
        /// 'UI_MainForm.Buttons.Ok'.
        /// </summary>
        private Dictionary<string, string> _dictionary;

        private string _dictionaryPath = null;
        private string _ressourcePath = null;

        private GlobalizationManager()
        {
            Initialize();

            if (_logger.IsInfoEnabled)
            {
                _logger.Info("GlobalizationManager has been created");
            }
        }

        private GlobalizationManager(string languageCode)
        {
            this._forcedLanguage = languageCode;
            Initialize();

            if (_logger.IsInfoEnabled)
            {
                _logger.Info("GlobalizationManager has been created, forced language: " + languageCode);
            }
        }

        public static GlobalizationManager Instance
        {
            get
            {
                // Creates the default-language instance on first access; once it exists,
                // CreateInstance has no further effect.
                if (_instance == null)
                {
                    _instance = new GlobalizationManager();
                }
                return _instance;
            }
        }

        private Encoding CurrentEncoding
        {
            get
            {
                // Resolved from the configured name on every call; a name Encoding.GetEncoding
                // does not know makes it throw.
                return Encoding.GetEncoding(_configuration.Encoding);
            }
        }

        private string DictionaryPath
        {
            get
            {
                return _dictionaryPath;
            }
        }

        private string RessourcePath
        {
            get
            {
                return _ressourcePath;
            }
        }

        public static string LanguageCode
        {
            get { return _languageCode; }
        }

        public static void CreateInstance(Dictionary<string,string> parameter)
        {
            if (_instance == null)
            {
                // Only the 'language' entry is read, and the map itself must not be null; the call
                // does nothing if an instance already exists.
                if (parameter.ContainsKey("language") && parameter["language"] != null)
                    _instance = new GlobalizationManager(parameter["language"]);
                else                    
                    _instance = new GlobalizationManager();
            }
        }


        private void Initialize()
        {
            _dictionary = new Dictionary<string, string>();

            // A null result means either no such section or a section of another type; both fall
            // back to defaults.
            _configuration = ConfigurationManager.GetSection("globalization") as GlobalizationConfiguration;
            if (_configuration == null)
            {
                if (_logger.IsWarnEnabled)
                    _logger.Warn("No Globalization configuration found in app config. Using default configuration");

                _configuration = GlobalizationConfiguration.CreateDefaultConfiguration();
            }

            // A forced language beats the configured default; 'default' in any letter case keeps
            // the current culture.
            if ((_configuration.DefaultLanguage != null && _configuration.DefaultLanguage.ToLower() != "default") || _forcedLanguage != null)
            {
                if (_forcedLanguage != null)
                    _culture = new CultureInfo(_forcedLanguage);
                else
                    _culture = new CultureInfo(_configuration.DefaultLanguage);

                // The code is the parent culture, e.g. 'de-DE' gives 'de'. A neutral culture such
                // as 'de' has the invariant culture as parent, whose name is empty, so the
                // culture's own name is used instead.
                _languageCode = (_culture.Parent != null) ? _culture.Parent.ToString() : _culture.ToString();
				if (_languageCode == string.Empty)
				{
					_languageCode = _culture.ToString();
				}

                if (_logger.IsInfoEnabled)
                    _logger.Info("Language changed to " + _culture.Name);
            }

            // Both paths depend on _culture, so they are built only once the culture is settled.
            _dictionaryPath = CreateDictionaryLanguagePath();
            _ressourcePath = CreateRessourceLanguagePath();

           
            // Order matters: within each type, resource entries are added after file entries and
            // overwrite equal keys. A file that fails to parse throws out of the constructor,
            // while a failing resource is only logged.
            ReadDictionaryFiles(DictionaryType.System);
            ReadDictionaryRessources(DictionaryType.System);
            
            ReadDictionaryFiles(DictionaryType.UI);
            ReadDictionaryRessources(DictionaryType.UI);
        }
             
        public string GetString(System.Type type, string id)
        {
            // The type's full name is the dictionary name, so the XML dictionary must carry it,
            // e.g. type 'EvmeVio.Application.Foo' with id 'Title' looks up
            // 'System_EvmeVio.Application.Foo.Title'.
            return GetString(type.FullName, DictionaryType.System, id);
        }

        public string GetString(System.Type type, string id, params object[] parameter)
        {
            return ApplicationHelperTools.FillParams(GetString(type.FullName, DictionaryType.System, id), parameter);
        }

        public string GetUIString(System.Type type, string id, params object[] parameter)
        {
            return  ApplicationHelperTools.FillParams(GetString(type.FullName, DictionaryType.UI, id), parameter);
            
        }
        public string GetString(string dictionaryName, DictionaryType dictionaryType, string stringId)
        {
            string key = CreateKey(dictionaryName, dictionaryType, stringId);

            if (_dictionary.ContainsKey(key))
            {
                return _dictionary[key];

            }
            else
            {
                // A miss is logged and answered with the key itself behind 'TL:', so callers
                // always get a string back.
                _logger.Warn("TO LOCALIZE: " + key);
                return "TL:" +key;
            }
        }

        public string GetString(string dictionaryName, DictionaryType dictionaryType, string stringId, params object[] parameter)
        {
            return ApplicationHelperTools.FillParams(GetString(dictionaryName, dictionaryType, stringId), parameter);
         }

        public Image GetImage(string filename)
        {
			return null;
        }

        private string CreateKey(string dictionaryName, DictionaryType dictionaryType, string stringId)
        {
            // Must match the key built in AddDictionaryToGlobalDictionary, where the parser's key
            // already starts with the dictionary name and a dot.
            return dictionaryType.ToString() + "_" +  dictionaryName + "." + stringId;
        }

       

        private void ReadDictionaryRessources(DictionaryType dictionaryType)
        {
            // Resources are matched by name prefix, e.g. culture de-DE and type UI give
            // 'EvmeVio.Application.Globalization.de-de.ui', and every manifest resource whose name
            // starts with it is loaded.
            string path = _ressourcePath + "." + dictionaryType.ToString().ToLower();

            // Read Global Dictionary
            foreach (string resName in typeof(GlobalizationManager).Assembly.GetManifestResourceNames())
            {
                if (resName.StartsWith(path))
                {
                    try
                    {
                        Dictionary<string, string> dic = DictionaryParser.ReadDictionaryRessource(resName, CurrentEncoding);
                        AddDictionaryToGlobalDictionary(dictionaryType, dic);
                    }
                    catch (System.Exception e)
                    {
                        _logger.Error(e);
                    }
                }
            }
        }

         
                 
        private void ReadDictionaryFiles(DictionaryType type)
        {
            // Reads each '*.dic.xml' in the 'system' or 'ui' subfolder of the language folder; a
            // folder that does not exist only logs warnings.
            string path = DictionaryPath + Path.DirectorySeparatorChar + type.ToString().ToLower();
            if (Directory.Exists(path))
            {
                foreach (string file in Directory.GetFiles(path, "*.dic.xml"))
                {
                    Dictionary<string, string> dic = DictionaryParser.ReadDictionaryFile(file, CurrentEncoding);
                    AddDictionaryToGlobalDictionary(type, dic);
                }
            }
            else
            {
                if (_logger.IsWarnEnabled)
                {
                    _logger.Warn("Dictionary path not found: " + path);
                    _logger.Warn("No " + type.ToString() + " dictionary loaded");
                }
            }
        }
         

        private void AddDictionaryToGlobalDictionary(DictionaryType type, Dictionary<string, string> entries)
        {
            foreach (string id in entries.Keys)
            {
                // Unique Key for all dictionaries
                string key = type.ToString() + "_" + id;

                // Later dictionaries win: an existing key is overwritten with a warning, so
                // repeats across dictionaries never fail, unlike repeats within one dictionary.
                if (_dictionary.ContainsKey(key))
                {
                    if (_logger.IsWarnEnabled)
                    {
                        _logger.Warn("Dictionary entrie exists. Overwrite: " + _dictionary[key] + " => " + entries[id]);
                    }
                    _dictionary[key] = entries[id];
                }
                else
                {
                    _dictionary.Add(key, entries[id]);
                }
            }

        }
         

        private string CreateDictionaryLanguagePath()
        {
            string path = ApplicationHelperTools.ProcessPath(_configuration.DictionaryPath) + Path.DirectorySeparatorChar;

            // Tries the exact culture folder, e.g. 'globalization/de-de', then the parent
            // 'globalization/de'. If neither exists the exact path is still returned, and
            // ReadDictionaryFiles later warns that it is not there.
            if (Directory.Exists(path + _culture.Name.ToLower()))
            {
                path += _culture.Name.ToLower();
            }
            else if (_culture.Parent != null && _culture.Parent.Name != string.Empty && Directory.Exists(path + _culture.Parent.Name.ToLower()))
            {
                path += _culture.Parent.Name.ToLower();
                if (_logger.IsInfoEnabled)
                {
                    _logger.Info("No dictionary path found for " + _culture.Name.ToLower() + ". Using parent " + _culture.Parent.Name);
                }
            }
            else
            {
                path += _culture.Name.ToLower();
                _logger.Warn("No dictionary path found for " + _culture.Name);
            }
            return path;

        }


        private string CreateRessourceLanguagePath()
        {
            return typeof(GlobalizationManager).Namespace + "." + _culture.Name.ToLower();
        }
    }
}
