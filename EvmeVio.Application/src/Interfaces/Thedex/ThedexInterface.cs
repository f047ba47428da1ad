/*
 * Connects the application to a Thedex exchange folder. It caches the Thedex configuration loaded
 * from the user configuration, and it maintains a thedex.ini file with a THEDEX-Providers section
 * and a MEDO subfolder that serves as this application's inbox. It also decides which incoming
 * messages are accepted. The cached _config is filled on first access and replaced by
 * SaveConfiguration. The inbox and provider lookups go through CheckIniFileExists, which creates
 * missing files and folders and registers MEDO in the provider list.
 */
using System;
using System.IO;
using System.Linq;

using System.Text;

using EvmeVio.Application.Tools.IniFiles;


namespace EvmeVio.Application.Interfaces.Thedex
{
    public static class ThedexInterface
    {
        public const string SENDER_ID = "MEDO";
        public const string SENDER_VERIFY = "01B9";
        public const string SENDER_LANID = "EVMEVIO";
        private const string DESCRIPTION = "evmevio Software für professionelles Trainingsmanagement";
        private const string CONFIG_ID = "thedex";
        public const string THEDEX_INI_FILE = "thedex.ini";

        /// <summary>
        /// Becomes true once MEDO has been found in or added to the provider section, after which
        /// CheckIniFileExists skips the scan.
        /// </summary>
        private static bool _evmeVioIdExists;
        private static ThedexConfiguration _config;

        /// <summary>
        /// Loaded lazily on first access; if FromXml returns null, the load is repeated on the next
        /// access.
        /// </summary>
        internal static ThedexConfiguration Configuration
        {
            get
            {
                if (_config == null)
                {
                    _config = ThedexConfiguration.FromXml(EvmeVioApplication.Instance.Configuration.LoadUserConfiguration(CONFIG_ID, true));
                }
                return _config;
            }
        }

        public static Encoding ThedexEncoding
        {
            // Reads through Configuration, so the configuration is loaded on first file access.
            get { return Configuration.ThedexEncoding(); }
        }

        /// <summary>
        /// Thedex features require a Professional license; IsActive combines this check with the
        /// configuration flag.
        /// </summary>
        public static bool IsAvailable
        {
            get { return EvmeVioApplication.Instance.UserManager.GetCurrentLicense().VersionType == Dongle.VersionType.Professional; }
        }

        public static bool IsActive
        {
            get { return Configuration.IsActive && IsAvailable; }
        }

        public static bool IsThedexRootPath(string path)
        {
            return File.Exists(Path.Combine(path,THEDEX_INI_FILE));
        }

        private static void ReloadConfiguration()
        {
            _config = ThedexConfiguration.FromXml(EvmeVioApplication.Instance.Configuration.LoadUserConfiguration(CONFIG_ID, true));
        }

        /// <summary>
        /// Unlike Configuration, reads a fresh instance on every call and returns a default
        /// configuration instead of null.
        /// </summary>
        public static ThedexConfiguration GetUserConfiguration()
        {
            ThedexConfiguration ret =
                ThedexConfiguration.FromXml(EvmeVioApplication.Instance.Configuration.LoadUserConfiguration(CONFIG_ID, true));
            if (ret == null)
                ret = new ThedexConfiguration();
            return ret;
        }

        /// <summary>
        /// Returns the Clone() of the first provider whose id matches and, when a verification is
        /// given, whose verification also matches; returns null when none does. An empty
        /// verification matches on id alone.
        /// </summary>
        public static ThedexProviderConfiguration GetProviderConfig(string id, string verification = "")
        {
            return Configuration.Provider.Where(config => config.Id == id && (string.IsNullOrEmpty(verification) || config.Verification == verification)).Select(config => config.Clone() as ThedexProviderConfiguration).FirstOrDefault();
        }

        /// <summary>
        /// Activating registers Thedex as the customer administration system, passing the negation
        /// of AllowLocalChanges; deactivating removes it. The cached configuration is reloaded
        /// after saving, so later reads see the stored values.
        /// </summary>
        public static void SaveConfiguration(ThedexConfiguration config)
        {
            if (config.IsActive)
            {
                // register Thedex as current system
                EvmeVioApplication.Instance.CRM.CustomerAdministrationSystem.SetCustomerAdministrationSystem("Thedex",!config.AllowLocalChanges);
            }
            else
            {
                EvmeVioApplication.Instance.CRM.CustomerAdministrationSystem.RemoveCurrentSystem("Thedex");
            }

            EvmeVioApplication.Instance.Configuration.SaveUserConfiguration(CONFIG_ID, config.ToXml(), true);
            ReloadConfiguration();
        }

        

        #region thedex file access stuff

        /// <summary>
        /// creates directory and thedex.ini beneath a given path
        /// in this directory, a sub.directory MEDO will be created (that's our application identification)
        /// </summary>
        public static bool CreateThedexRootPath(string path)
        {
            try
            {
                // Accepts either a folder or the full ini path; for a folder, thedex.ini is
                // appended.
                if (!path.EndsWith(THEDEX_INI_FILE))
                    path = Path.Combine(path, THEDEX_INI_FILE);
                var file = new FileInfo(path);
                if (!Directory.Exists(file.DirectoryName))
                    Directory.CreateDirectory(file.DirectoryName);
                // The MEDO folder beside the ini file is the path GetEvmeVioInbox returns.
                Directory.CreateDirectory(Path.Combine(file.DirectoryName, SENDER_ID));
                
                // Overwrites any existing ini with a provider section holding only the MEDO entry,
                // written in the configured encoding.
                using (var writer = new StreamWriter(path, false, ThedexEncoding))
                {
                    writer.WriteLine(@"[THEDEX-Providers]");
                    writer.WriteLine(@"MEDO="+DESCRIPTION);
                    writer.Close();
                }
            }
            catch (Exception e)
            {
                // On failure, Thedex is switched off in the cached configuration and the error is
                // wrapped with code 700300 and the previously configured ini path.
                Configuration.IsActive = false;
                throw new InterfaceAccessException(700300, e, Configuration.ThedexIniFile);
            }
            // The new ini path is recorded only in the cached configuration; it is not written to
            // the user configuration here.
            Configuration.ThedexIniFile = path;
            return true;
        }

        /// <summary>
        /// Ensures the ini file and the MEDO folder exist, then returns a parser over the ini whose
        /// list entries are read here as section, key and value.
        /// </summary>
        private static IniFileParser CheckIniFileExists()
        {
            if (!File.Exists(Configuration.ThedexIniFile))
                CreateThedexRootPath(Configuration.ThedexIniFile);

            // if missing, create directory MEDO for for inbox/outbox folder
            string inbox = Path.Combine(new FileInfo(Configuration.ThedexIniFile).DirectoryName,SENDER_ID);
            if (!Directory.Exists(inbox))
                Directory.CreateDirectory(inbox);

            var parser = new IniFileParser(Configuration.ThedexIniFile,true, ThedexEncoding);

            // if not registered in thedex.ini file, do it now!
            if (!_evmeVioIdExists)
            {
                var list = parser.GetList();
                foreach (string[] s in list)
                {
                    if (s[0] == "THEDEX-Providers" && s[1] == SENDER_ID)
                        _evmeVioIdExists = true;
                }
                if (!_evmeVioIdExists)
                {
                    // Appends MEDO to the provider section, writes the file and rereads it, so the
                    // returned parser already holds the new entry.
                    list.Add(new []{"THEDEX-Providers",SENDER_ID,DESCRIPTION});
                    parser.WriteChangedIniFile(list, ThedexEncoding);
                    parser.ReReadIniFile(null);
                    _evmeVioIdExists = true;
                }
            }
            return parser;
        }

        public static string GetEvmeVioInbox()
        {
            CheckIniFileExists();
            return new FileInfo(Configuration.ThedexIniFile).DirectoryName + Path.DirectorySeparatorChar.ToString() + SENDER_ID;
        }

        public class ThedexProvider
        {
            private readonly string _description;
            private readonly string _id;
            private string _verification;

            internal ThedexProvider(string id, string description)
            {
                _id = id;
                _description = description;
            }

            public string Id
            {
                get { return _id; }
            }

            public string Description
            {
                get { return _description; }
            }

            public string Verification
            {
                get { return _verification;}
            }
        }

        /// <summary>
        /// Lists every entry of the provider section, MEDO included, with the key as Id and the
        /// value as Description.
        /// </summary>
        public static ThedexProvider[] GetAvailableProvider()
        {
            return (from provider in CheckIniFileExists().GetList() 
                    where provider[0] == "THEDEX-Providers" 
                    select new ThedexProvider(provider[1], provider[2])).ToArray();
        }

        /// <summary>
        /// Accepts a message only while Thedex is active and a configured provider has the sender's
        /// id, a matching or empty verification, and Receive set. The first provider passing id and
        /// verification decides the answer. An id match with a wrong verification is skipped and
        /// the search goes on, so two entries for one id with different verifications are checked
        /// one after another.
        /// </summary>
        public static bool MessageMayBeProcessed(ThedexMessage message)
        {
            if (!Configuration.IsActive)
                return false;

            foreach (var config in Configuration.Provider)
            {
                if (config.Id == message.SenderIdentification)
                {
                    // is verification required? if so, check for correctness
                    if (string.IsNullOrEmpty(config.Verification) || message.SenderVerification == config.Verification)
                    {
                        if (config.Receive)
                            return true;
                        return false;
                    }
                }
            }
            return false;
        }
        #endregion
    }
}
