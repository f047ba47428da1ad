using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using EvmeVio.Application.Globalization;
using log4net;

namespace EvmeVio.Application
{
    /// <summary>
    /// Helpers the whole application shares: path placeholders, ids, date and text helpers, the
    /// dialogs the GUI registers (warnings, questions, confirmations), logging of database and
    /// REST calls and of critical errors, version information.
    /// </summary>
    public static class ApplicationHelperTools
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ApplicationHelperTools));

        /// <summary>
        /// Stands for "no date" in date fields, which cannot be null.
        /// </summary>
        public static readonly DateTime DateTimeMinValue = new DateTime(1900, 1, 1);

        public static readonly DateTime DateTimeMaxValue = new DateTime(9999, 12, 31);

        /// <summary>
        /// Separates the note from the public note when both are kept in one text.
        /// </summary>
        private const string PublicNotesSeparator = "\r\n---\r\n";

        #region Dialogs registered by the GUI

        public static Action<string, string, bool, bool> ShowWarningAction;
        public static Func<string, string, DialogResult> ShowQuestionFunc;
        public static Action<string> ShowConfirmAction;

        /// <summary>
        /// Shows the warning through the registered handler; without one it is only logged.
        /// </summary>
        public static void ShowWarning(string message, string description, bool allowEmail = false, bool allowSearchUpdate = false)
        {
            Logger.Warn(message + " " + description);
            ShowWarningAction?.Invoke(message, description, allowEmail, allowSearchUpdate);
        }

        public static void ShowConfirm(string message)
        {
            Logger.Info(message);
            ShowConfirmAction?.Invoke(message);
        }

        /// <summary>
        /// Asks through the registered handler; without one the answer is Yes, so work goes on
        /// as the default choice of the dialog would.
        /// </summary>
        public static DialogResult ShowQuestion(string headline, string description)
        {
            Logger.Info(headline + " " + description);
            return ShowQuestionFunc != null ? ShowQuestionFunc(headline, description) : DialogResult.Yes;
        }

        #endregion

        #region Paths

        public static string ApplicationPath
        {
            get
            {
                return Path.GetDirectoryName(typeof(ApplicationHelperTools).Assembly.Location);
            }
        }

        public static string GetApplicationPath()
        {
            return ApplicationPath;
        }

        private static string StartParameter(string key)
        {
            var app = EvmeVioApplication.Instance;
            if (app?.StartUpParameter != null && app.StartUpParameter.ContainsKey(key))
                return app.StartUpParameter[key];
            return null;
        }

        private static string FolderSuffix
        {
            get
            {
                string suffix = StartParameter("userFolderSuffix");
                return string.IsNullOrEmpty(suffix) ? string.Empty : "_" + suffix;
            }
        }

        /// <summary>
        /// The common data folder: the commonApplicationData entry of settings.ini's [data] section
        /// (where the settings wizard moves it), else the iniPath start parameter (where settings.ini
        /// lies), else "evmevio" under the common application data, with the user folder suffix.
        /// </summary>
        public static string CommonUserPath
        {
            get
            {
                return StartParameter("data.commonApplicationData") ?? StartParameter("iniPath") ??
                       Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "evmevio") + FolderSuffix;
            }
        }

        public static string UserPath
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "evmevio") + FolderSuffix;
            }
        }

        /// <summary>
        /// Replaces the path placeholders ($APPLICATION_PATH, $INTERNAL_CONFIG_PATH,
        /// $COMMON_USER_PATH, $COMMON_USER_CONFIG_PATH, $USER_PATH, $USER_CONFIG_PATH, $LANGUAGE).
        /// </summary>
        public static string ProcessPath(this string path)
        {
            if (path == null)
                return null;

            return path
                .Replace("$INTERNAL_CONFIG_PATH", Path.Combine(ApplicationPath, "configuration"))
                .Replace("$APPLICATION_PATH", ApplicationPath)
                .Replace("$COMMON_USER_CONFIG_PATH", Path.Combine(CommonUserPath, "configuration"))
                .Replace("$COMMON_USER_PATH", CommonUserPath)
                .Replace("$USER_CONFIG_PATH", Path.Combine(UserPath, "configuration"))
                .Replace("$USER_PATH", UserPath)
                .Replace("$LANGUAGE", GlobalizationManager.LanguageCode);
        }

        /// <summary>
        /// Turns a path under $APPLICATION_URL (the application folder) into a file URL.
        /// </summary>
        public static string ProcessURLPath(string path)
        {
            if (path == null)
                return null;

            string processed = ProcessPath(path.Replace("$APPLICATION_URL", ApplicationPath));
            if (processed.Contains("://"))
                return processed;
            return new Uri(Path.GetFullPath(processed)).AbsoluteUri;
        }

        public static string ProgramFiles()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
        }

        public static string ProgramFilesx86()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
        }

        public static bool IsRunningIn64BitMode
        {
            get { return Environment.Is64BitProcess; }
        }

        #endregion

        #region Ids, text and dates

        /// <summary>
        /// New id for data objects: a GUID string (36 characters).
        /// </summary>
        public static string CreateId()
        {
            return Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Fills {0}, {1}, ... with the parameters; text without parameters stays as it is.
        /// </summary>
        public static string FillParams(string text, params object[] parameter)
        {
            if (text == null || parameter == null || parameter.Length == 0)
                return text;
            try
            {
                return string.Format(text, parameter);
            }
            catch (FormatException)
            {
                return text;
            }
        }

        public static DateTime SetSecondsToZero(DateTime date)
        {
            return new DateTime(date.Year, date.Month, date.Day, date.Hour, date.Minute, 0, date.Kind);
        }

        /// <summary>
        /// A date before <see cref="DateTimeMinValue"/> is stored as that value.
        /// </summary>
        public static DateTime CheckDateTime(this DateTime date)
        {
            return date < DateTimeMinValue ? DateTimeMinValue : date;
        }

        public static DateTime? TryParseExact(string value, string format, IFormatProvider provider)
        {
            DateTime result;
            if (DateTime.TryParseExact(value, format, provider, DateTimeStyles.None, out result))
                return result;
            return null;
        }

        /// <summary>
        /// Reads an iCalendar UTC time ("yyyyMMddTHHmmssZ") as local time; null when it does
        /// not have that form.
        /// </summary>
        public static DateTime? ReadZuluDateTimeString(string value)
        {
            DateTime result;
            if (value != null && DateTime.TryParseExact(value.Trim(), new[] { "yyyyMMdd'T'HHmmss'Z'", "yyyy-MM-dd'T'HH:mm:ss'Z'", "yyyy-MM-dd'T'HH:mm:ss.FFFFFFF'Z'" },
                CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out result))
                return result.ToLocalTime();
            return null;
        }

        public static Guid? ConvertToNullableGuid(string value)
        {
            Guid guid;
            return Guid.TryParse(value, out guid) ? guid : (Guid?)null;
        }

        public static string GetEnumName<T>(T value)
        {
            return Enum.GetName(typeof(T), value);
        }

        public static bool IsValidEmail(this string email)
        {
            if (string.IsNullOrWhiteSpace(email))
                return false;
            return Regex.IsMatch(email.Trim(), @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }

        public static string TrimStringLength(string value, int length)
        {
            return value != null && value.Length > length ? value.Substring(0, length) : value;
        }

        public static string TruncateString(string value, int length)
        {
            return TrimStringLength(value, length);
        }

        public static string RemoveIllegalCharacters(string value, string replacement)
        {
            if (value == null)
                return null;
            foreach (char c in Path.GetInvalidFileNameChars())
                value = value.Replace(c.ToString(), replacement);
            return value;
        }

        /// <summary>
        /// Splits "Given Name Last" at the last blank: returns the given name(s), gives the last
        /// name through <paramref name="lastName"/>; a single word is the last name.
        /// </summary>
        public static string SplitNameString(string name, out string lastName)
        {
            name = (name ?? string.Empty).Trim();
            int index = name.LastIndexOf(' ');
            if (index < 0)
            {
                lastName = name;
                return string.Empty;
            }
            lastName = name.Substring(index + 1);
            return name.Substring(0, index).Trim();
        }

        public static string GetInitials(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
                return string.Empty;
            return string.Concat(name.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(p => char.ToUpper(p[0])));
        }

        /// <summary>
        /// First given name with the initial of the next part, e.g. "Anna M.".
        /// </summary>
        public static string GetShortenedFirstName(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
                return string.Empty;
            var parts = name.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            return parts.Length == 1 ? parts[0] : parts[0] + " " + parts[1][0] + ".";
        }

        /// <summary>
        /// Joins note and public note into one text; <see cref="SplitAppointmentNotes"/> is the
        /// reverse.
        /// </summary>
        public static string JoinAppointmentNotes(string note, string publicNotes)
        {
            if (string.IsNullOrEmpty(publicNotes))
                return note ?? string.Empty;
            return (note ?? string.Empty) + PublicNotesSeparator + publicNotes;
        }

        /// <summary>
        /// Returns { note, public note }.
        /// </summary>
        public static string[] SplitAppointmentNotes(string text)
        {
            text = text ?? string.Empty;
            int index = text.IndexOf(PublicNotesSeparator, StringComparison.Ordinal);
            if (index < 0)
                return new[] { text, string.Empty };
            return new[] { text.Substring(0, index), text.Substring(index + PublicNotesSeparator.Length) };
        }

        public static byte[] FileToByteArray(string file)
        {
            return File.ReadAllBytes(file);
        }

        /// <summary>
        /// The bytes as decimal numbers joined by the separator, e.g. "12:250:3".
        /// </summary>
        public static string ByteArrayToString(byte[] bytes, char separator)
        {
            return bytes == null ? null : string.Join(separator.ToString(), bytes);
        }

        /// <summary>
        /// True when the text is a byte list in the form written by ByteArrayToString.
        /// </summary>
        public static bool IsEncryptedbyteArray(string value, char separator)
        {
            if (string.IsNullOrEmpty(value))
                return false;
            byte b;
            return value.Split(separator).All(p => byte.TryParse(p, out b));
        }

        /// <summary>
        /// Key and initialisation vector of the configuration encoding, as the settings editor names them.
        /// </summary>
        private const string ConfigEncryptionKey = "CONFIG_ENCRYPTION_KEY_PLACEHOLDER";
        private const string ConfigEncryptionIV = "CONFIG_ENCRYPTION_IV_PLACEHOLDER";

        /// <summary>
        /// AES over the UTF-8 text; the key and vector strings are hashed to the AES sizes
        /// (SHA-256 for the key, MD5 for the vector).
        /// </summary>
        public static byte[] Encode(string value, string key, string iv)
        {
            using (var aes = CreateAes(key, iv))
            using (var encryptor = aes.CreateEncryptor())
            {
                byte[] data = Encoding.UTF8.GetBytes(value);
                return encryptor.TransformFinalBlock(data, 0, data.Length);
            }
        }

        private static string Decode(byte[] data, string key, string iv)
        {
            using (var aes = CreateAes(key, iv))
            using (var decryptor = aes.CreateDecryptor())
            {
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        private static System.Security.Cryptography.Aes CreateAes(string key, string iv)
        {
            var aes = System.Security.Cryptography.Aes.Create();
            aes.Key = System.Security.Cryptography.SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(key));
            aes.IV = System.Security.Cryptography.MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(iv));
            return aes;
        }

        /// <summary>
        /// Connection strings and tokens are kept unreadable in the configuration: encoded and
        /// written as a byte list separated by ':' (the form the settings editor writes).
        /// </summary>
        public static string EncodeConnectionString(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;
            return ByteArrayToString(Encode(value, ConfigEncryptionKey, ConfigEncryptionIV), ':');
        }

        /// <summary>
        /// Reverse of <see cref="EncodeConnectionString"/>; text not in that form gives null.
        /// </summary>
        public static string DecodeConnectionString(string value)
        {
            if (!IsEncryptedbyteArray(value, ':'))
                return null;
            try
            {
                return Decode(value.Split(':').Select(byte.Parse).ToArray(), ConfigEncryptionKey, ConfigEncryptionIV);
            }
            catch (Exception e)
            {
                Logger.Error("Cannot decode connection string", e);
                return null;
            }
        }

        /// <summary>
        /// The connection string of a connector configuration: the "connectionString" element
        /// or attribute, decoded when it is in the encoded form (a plain one, as in the shipped
        /// database.config, is taken as it is).
        /// </summary>
        public static string GetConnectionString(XmlNode configurationNode)
        {
            XmlNode node = configurationNode?.SelectSingleNode("connectionString") ?? configurationNode?.Attributes?["connectionString"];
            string value = node?.InnerText;
            return ProcessPath(IsEncryptedbyteArray(value, ':') ? DecodeConnectionString(value) : value);
        }

        #endregion

        #region Version

        public static Version GetVersion()
        {
            return (Assembly.GetEntryAssembly() ?? typeof(ApplicationHelperTools).Assembly).GetName().Version;
        }

        public static string GetStringVersion()
        {
            return "Version " + GetVersion();
        }

        public static string GetShortVersionString()
        {
            Version v = GetVersion();
            return v.Major + "." + v.Minor;
        }

        public static DateTime RetrieveLinkerTimestamp()
        {
            return File.GetLastWriteTime(typeof(ApplicationHelperTools).Assembly.Location);
        }

        #endregion

        #region Logging

        public static void SvensDebugs(string text)
        {
            Logger.Debug(text);
        }

        public static void RalnonorDebugs(string text)
        {
            Logger.Debug(text);
        }

        public static void FastLog(string source, string text)
        {
            LogManager.GetLogger(source).Info(text);
        }

        public static void ResourceTrack(string label)
        {
            Process process = Process.GetCurrentProcess();
            Logger.Debug(label + ": memory " + process.WorkingSet64 / 1024 + " KB, handles " + process.HandleCount);
        }

        public enum MemsizeOutputDimension
        {
            Byte,
            KiloByte,
            MegaByte
        }

        public static void MemoryTrack(string label, MemsizeOutputDimension dimension)
        {
            long bytes = GC.GetTotalMemory(false);
            double value = dimension == MemsizeOutputDimension.MegaByte ? bytes / 1048576.0 :
                dimension == MemsizeOutputDimension.KiloByte ? bytes / 1024.0 : bytes;
            Logger.Debug(label + ": " + value.ToString("0.0") + " " + dimension);
        }

        /// <summary>
        /// Name of the calling method <paramref name="depth"/> frames up, as "Type.Method".
        /// </summary>
        public static string GetCallingMethod(int depth)
        {
            MethodBase method = new StackTrace().GetFrame(depth + 1)?.GetMethod();
            return method == null ? string.Empty : method.DeclaringType?.Name + "." + method.Name;
        }

        public static void LogDatabaseCommand(string operation, string timing, string tableName, IDbCommand command, string caller = null)
        {
            var text = new StringBuilder();
            text.Append(operation).Append(" (").Append(timing).Append(") ").Append(tableName).Append(": ").Append(command?.CommandText);
            if (command != null)
                foreach (IDataParameter p in command.Parameters)
                    text.Append(" ").Append(p.ParameterName).Append("=").Append(p.Value);
            if (!string.IsNullOrEmpty(caller))
                text.Append(" <- ").Append(caller);
            LogManager.GetLogger("DatabaseTracking").Info(text.ToString());
        }

        private static readonly Queue<double> DatabaseTimings = new Queue<double>();

        public static void AddDatebaseTimingValue(double millis)
        {
            lock (DatabaseTimings)
            {
                DatabaseTimings.Enqueue(millis);
                while (DatabaseTimings.Count > 100)
                    DatabaseTimings.Dequeue();
            }
        }

        public static double AverageDatabaseTiming()
        {
            lock (DatabaseTimings)
            {
                return DatabaseTimings.Count == 0 ? 0 : DatabaseTimings.Average();
            }
        }

        /// <summary>
        /// Last error of a database connection test; null when the test passed.
        /// </summary>
        public static Exception DataBaseTestError { get; set; }

        public static void RestLogger(RestSharp.IRestRequest request, RestSharp.IRestResponse response)
        {
            if (EvmeVioApplication.Instance == null || !EvmeVioApplication.Instance.RESTLogging)
                return;
            LogManager.GetLogger("REST").Info(request?.Method + " " + response?.ResponseUri + " -> " + (int?)response?.StatusCode + " " + response?.Content);
        }

        /// <summary>
        /// Status, headers and error of a response without its content, for error logs.
        /// </summary>
        public static string StripResponseData(RestSharp.IRestResponse response)
        {
            if (response == null)
                return null;
            return (int)response.StatusCode + " " + response.StatusDescription + " " + response.ResponseUri + " " + response.ErrorMessage;
        }

        /// <summary>
        /// Writes the error with its data to the critical error log ("critical.log" in the common
        /// user path) and to the application log.
        /// </summary>
        public static void LogCriticalError(Exception error, string data, string source, string additionalInformation)
        {
            Logger.Error(source + ": " + data + " " + additionalInformation, error);
            try
            {
                string file = Path.Combine(CommonUserPath, "critical.log");
                Directory.CreateDirectory(CommonUserPath);
                File.AppendAllText(file, DateTime.Now.ToString("s") + " " + source + "\r\n" + error + "\r\n" + data + "\r\n" + additionalInformation + "\r\n\r\n");
            }
            catch (Exception e)
            {
                Logger.Error("Cannot write critical error log", e);
            }
        }

        #endregion

        #region System

        public static PingReply Ping(string host, out Exception error)
        {
            error = null;
            try
            {
                using (var ping = new System.Net.NetworkInformation.Ping())
                    return ping.Send(host, 3000);
            }
            catch (Exception e)
            {
                error = e;
                return null;
            }
        }

        public static void ExternalBrowserNavigate(string url)
        {
            try
            {
                Process.Start(url);
            }
            catch (Exception e)
            {
                Logger.Error("Cannot open " + url, e);
            }
        }

        #endregion
        /// <summary>
        /// The sender address of e-mails: the licence's address when the configuration says so,
        /// else the address entered there.
        /// </summary>
        public static string GetSenderEmail(Tools.Email.ServerConfiguration configuration)
        {
            if (configuration.UseSenderAddressFromLicense)
                return EvmeVioApplication.Instance.UserManager.GetCurrentLicense().Email;
            return configuration.SenderAddress;
        }

        /// <summary>
        /// The reply-to address of e-mails: the user's own address when there is one, else the
        /// sender address; never null.
        /// </summary>
        public static string GetReplyToEmail(this DataObjects.User user, Tools.Email.UserConfiguration configuration)
        {
            if (user != null && !string.IsNullOrEmpty(user.Email))
                return user.Email;
            return GetSenderEmail(configuration.ServerConfiguration) ?? "";
        }

        #region Start checks

        /// <summary>
        /// Logs other running instances of this program; two instances on one database get in
        /// each other's way.
        /// </summary>
        public static void CheckRunningProcesses()
        {
            try
            {
                var current = Process.GetCurrentProcess();
                var others = Process.GetProcessesByName(current.ProcessName).Where(p => p.Id != current.Id).ToArray();
                if (others.Length > 0)
                    Logger.Warn(others.Length + " other instance(s) of " + current.ProcessName + " running: " + string.Join(", ", others.Select(p => p.Id)));
            }
            catch (Exception e)
            {
                Logger.Error("Cannot check running processes", e);
            }
        }

        /// <summary>
        /// True when the viewer DLL of PDF Architect 2 (ax-pdf-viewer.dll) is installed in one of the
        /// program folders; it is the file the application offers to remove.
        /// </summary>
        public static bool CheckForPDFArchitect()
        {
            foreach (var programFiles in new[] { ProgramFiles(), ProgramFilesx86() })
            {
                if (string.IsNullOrEmpty(programFiles))
                    continue;
                if (File.Exists(Path.Combine(Path.Combine(programFiles, "PDF Architect 2"), "ax-pdf-viewer.dll")))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Hands the entries an earlier run left in the critical error log (see
        /// <see cref="LogCriticalError"/>) to the application log and starts the log anew.
        /// </summary>
        public static void CheckCriticalErrorLog()
        {
            try
            {
                string file = Path.Combine(CommonUserPath, "critical.log");
                if (!File.Exists(file))
                    return;
                string entries = File.ReadAllText(file);
                if (entries.Length > 0)
                    Logger.Error("Critical errors of an earlier run:\r\n" + entries);
                File.Delete(file);
            }
            catch (Exception e)
            {
                Logger.Error("Cannot check critical error log", e);
            }
        }

        /// <summary>
        /// Returns the first data folder (common user path, user path) the program cannot write to,
        /// or an empty string when all can be written.
        /// </summary>
        public static string CheckFolderPermissions()
        {
            foreach (var folder in new[] { CommonUserPath, UserPath })
            {
                try
                {
                    Directory.CreateDirectory(folder);
                    string probe = Path.Combine(folder, CreateId() + ".tmp");
                    File.WriteAllText(probe, string.Empty);
                    File.Delete(probe);
                }
                catch (Exception e)
                {
                    Logger.Error("No write permission on " + folder, e);
                    return folder;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Stores the version of this program as the database version ("DatabaseVersion" property),
        /// after a database check brought the tables up to it.
        /// </summary>
        public static void UpdateDatabaseVersionAttribute()
        {
            var datalayer = EvmeVioApplication.Instance.Datalayer;
            var version = GetVersion().ToString();
            var properties = datalayer.SelectDataObjects(typeof(Database.DatabaseProperties), "PropertyKey='DatabaseVersion'");
            if (properties != null && properties.Length > 0)
            {
                var property = (Database.DatabaseProperties)properties[0];
                property.Value = version;
                datalayer.UpdateDataObject(false, property);
            }
            else
            {
                datalayer.InsertDataObject(new Database.DatabaseProperties { Key = "DatabaseVersion", Value = version });
            }
        }

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int GetGuiResources(IntPtr hProcess, int uiFlags);

        private const int GR_USEROBJECTS = 1;

        /// <summary>
        /// Number of window-system (USER) objects this process holds; 0 where the system does not
        /// tell.
        /// </summary>
        public static int GetUserObjects()
        {
            try
            {
                return GetGuiResources(Process.GetCurrentProcess().Handle, GR_USEROBJECTS);
            }
            catch (Exception e)
            {
                Logger.Debug("Cannot read the number of user objects", e);
                return 0;
            }
        }

        /// <summary>
        /// Most window-system (USER) objects a process may hold: the USERProcessHandleQuota of the
        /// system, 10000 (the system's default) when it is not set.
        /// </summary>
        public static int GetMaximumUserObjects()
        {
            try
            {
                using (var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Windows"))
                {
                    var value = key?.GetValue("USERProcessHandleQuota");
                    if (value is int)
                        return (int)value;
                }
            }
            catch (Exception e)
            {
                Logger.Debug("Cannot read USERProcessHandleQuota", e);
            }
            return 10000;
        }

        /// <summary>
        /// Downloads <paramref name="url"/> into <paramref name="file"/>, replacing an existing file
        /// only once the download succeeded (it goes to file + ".tmp" first). False, and the old file
        /// kept, when the download fails.
        /// </summary>
        public static bool DownloadFileWithoutDelete(ref System.Net.WebClient client, string url, string file)
        {
            string tmp = file + ".tmp";
            try
            {
                client.DownloadFile(url, tmp);
            }
            catch (Exception e)
            {
                Logger.Error("Cannot download " + url, e);
                if (File.Exists(tmp))
                    File.Delete(tmp);
                return false;
            }

            File.Copy(tmp, file, true);
            File.Delete(tmp);
            return true;
        }

        #endregion

        #region Helpers of the GUI parts

        /// <summary>
        /// Bit width of the operating system (32 or 64).
        /// </summary>
        public static int GetBits
        {
            get { return Environment.Is64BitOperatingSystem ? 64 : 32; }
        }

        /// <summary>
        /// Works out the last date of a recurrence rule between two dates; the workout GUI sets it
        /// (the rule parser lives there).
        /// </summary>
        public static Func<string, DateTime, DateTime, DateTime> GetLastReccurenceAction;

        /// <summary>
        /// Last date of the recurrence <paramref name="rrule"/>; the end date while no
        /// <see cref="GetLastReccurenceAction"/> is set.
        /// </summary>
        public static DateTime GetLastReccurrence(string rrule, DateTime startDate, DateTime endDate)
        {
            return GetLastReccurenceAction != null ? GetLastReccurenceAction(rrule, startDate, endDate) : endDate;
        }

        /// <summary>
        /// The average time of the last database operations as a status: up to 10 ms very good,
        /// 25 ms good, 50 ms average, 100 ms slowed, 250 ms slow, above that bad.
        /// </summary>
        public static DatabaseStatus AverageDatabaseTimingStatus
        {
            get
            {
                double average = AverageDatabaseTiming();
                if (average <= 10)
                    return DatabaseStatus.VeryGood;
                if (average <= 25)
                    return DatabaseStatus.Good;
                if (average <= 50)
                    return DatabaseStatus.Average;
                if (average <= 100)
                    return DatabaseStatus.Slowed;
                if (average <= 250)
                    return DatabaseStatus.Slow;
                return DatabaseStatus.Bad;
            }
        }

        /// <summary>
        /// Tests the database by opening and closing a session. While that fails,
        /// <paramref name="askToWait"/> decides whether to wait (the status window shows meanwhile)
        /// and test again; false when the user gives up. The last failure is kept in
        /// <see cref="DataBaseTestError"/>.
        /// </summary>
        public static bool CheckAndWaitForDatabaseConnection(Func<bool> askToWait, IStatusForm statusForm)
        {
            while (true)
            {
                try
                {
                    var datalayer = EvmeVioApplication.Instance.Datalayer;
                    datalayer.CloseSession(datalayer.OpenSession());
                    DataBaseTestError = null;
                    return true;
                }
                catch (Exception e)
                {
                    DataBaseTestError = e;
                    Logger.Error("Database connection test failed", e);
                }

                if (askToWait == null || !askToWait())
                    return false;

                statusForm?.Show(null);
                System.Threading.Thread.Sleep(2000);
                statusForm?.Hide();
            }
        }

        /// <summary>
        /// True for no image or a disposed one.
        /// </summary>
        public static bool ImageIsNUllOrDisposed(System.Drawing.Image image)
        {
            if (image == null)
                return true;
            try
            {
                return image.Width <= 0;
            }
            catch (ArgumentException)
            {
                return true;
            }
        }

        /// <summary>
        /// The e-mail address a customer uses for the online services: the alternative address
        /// when one is set, else the contact address.
        /// </summary>
        public static string GetOnlineEmail(DataObjects.Customer customer)
        {
            if (customer == null)
                return null;
            return !string.IsNullOrEmpty(customer.OnlineServiceAlternativeEmail?.Trim())
                ? customer.OnlineServiceAlternativeEmail
                : customer.Contact.Email;
        }

        /// <summary>
        /// Keeps the team members of the current CRM location and those without a location; all
        /// of them while no location is current.
        /// </summary>
        public static List<Dongle.UserManagement.ITeamMember> FilterTeamMemberListByCurrentLocation(List<Dongle.UserManagement.ITeamMember> teamMembers)
        {
            var location = EvmeVioApplication.Instance?.CRM?.CurrentLocation;
            if (teamMembers == null || location == null)
                return teamMembers;
            return teamMembers.Where(t => string.IsNullOrEmpty(t.CRMLocationId) || t.CRMLocationId == location.Id).ToList();
        }

        private const string LanvaRioAttributeTypePrefix = "mc_";

        /// <summary>
        /// The lanvaRio form of an attribute type: the plain type with the "mc_" prefix.
        /// </summary>
        public static string LanvaRioAttributeTypeMapper(string attributeType)
        {
            if (string.IsNullOrEmpty(attributeType) || attributeType.StartsWith(LanvaRioAttributeTypePrefix))
                return attributeType;
            return LanvaRioAttributeTypePrefix + attributeType;
        }

        /// <summary>
        /// The plain form of a lanvaRio attribute type: without the "mc_" prefix.
        /// </summary>
        public static string LanvaRioAttributeTypeReverseMapper(string attributeType)
        {
            if (string.IsNullOrEmpty(attributeType) || !attributeType.StartsWith(LanvaRioAttributeTypePrefix))
                return attributeType;
            return attributeType.Substring(LanvaRioAttributeTypePrefix.Length);
        }

        /// <summary>
        /// State of a Windows service; a running service counts as active.
        /// </summary>
        public enum ServiceStatus
        {
            NotFound,
            Inactive,
            Active,
            Running = Active
        }

        /// <summary>
        /// State of the Windows service <paramref name="serviceName"/>; NotFound where it is not
        /// installed or the system has no service control.
        /// </summary>
        public static ServiceStatus CheckWindowsService(string serviceName)
        {
            try
            {
                using (var service = new System.ServiceProcess.ServiceController(serviceName))
                    return service.Status == System.ServiceProcess.ServiceControllerStatus.Running ? ServiceStatus.Running : ServiceStatus.Inactive;
            }
            catch (Exception e)
            {
                Logger.Debug("Service " + serviceName + " not found", e);
                return ServiceStatus.NotFound;
            }
        }

        #endregion
    }
}
