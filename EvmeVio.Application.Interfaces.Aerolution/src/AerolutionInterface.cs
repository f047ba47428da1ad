/*
 * Starts the external Aerolution program for a rest, easy or pro measurement and routes the
 * outcome back to a listener. Each measurement method builds a command line with
 * AerolutionParameterStringBuilder and passes it to CallAerolutionApplication, which records the
 * mode and listener, clears the cancel flag and starts the process. AerolutionCommandProcessor
 * later calls FinishMeasurement or CancelMeasurement, which reads the result files from the output
 * folder and hands the result, or null after a cancel, to that listener. StartUpService must run
 * first, because it sets the output path and trigger URL used in every command line.
 */
#region

using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Interfaces.Aerolution.Controls;
using EvmeVio.Application.Interfaces.Aerolution.Properties;
using EvmeVio.GUI.Controls;
using System.Windows.Forms;
using System.Xml;
using log4net;

#endregion

namespace EvmeVio.Application.Interfaces.Aerolution
{
    public class AerolutionInterface : BaseEvmeVioInterface, IAerolution
    {
        #region Private vars

        /// <summary>
        /// The properties below all read _userConfiguration and report false or null while it is
        /// still null.
        /// </summary>
        private AerolutionConfiguration _config;
        private AerolutionUserConfiguration _userConfiguration;
        private string _outputPath;
        private string _triggerUrl;
        /// <summary>
        /// _listener, _currentMode and _canceled describe one measurement. Each
        /// CallAerolutionApplication overwrites them, so starting a second run before the first
        /// ends sends both outcomes to the newer listener.
        /// </summary>
        private IAerolutionMeasureListener _listener;
        private bool _canceled;

        private AerolutionMode _currentMode;
        private static ILog Logger = LogManager.GetLogger(typeof(AerolutionInterface));

        #endregion

        #region ID

        /// <summary>
        /// Static and set from the instance Id in StartUpService, so the command processor finds
        /// whichever instance started last.
        /// </summary>
        internal static string ID { get; set; }

        #endregion

        #region Factory methods

        /// <summary>
        /// Creates the trigger URL.
        /// </summary>
        private static String CreateTriggerUrl()
        {
            return "http://127.0.0.1:" + EvmeVioApplication.Instance.HttpService.Port + "/aerolution";
        }

        /// <summary>
        /// Creates the temp path.
        /// </summary>
        private static string CreateTempPath()
        {
            // The temp folder under the common user path is created on demand; if creation fails,
            // the common user path itself becomes the output folder.
            var tempFolder = ApplicationHelperTools.ProcessPath(Path.Combine("$COMMON_USER_PATH", "temp"));

            if (!Directory.Exists(tempFolder))
            {
                try
                {
                    Directory.CreateDirectory(tempFolder);
                }
                catch (Exception)
                {
                    tempFolder = ApplicationHelperTools.ProcessPath("$COMMON_USER_PATH");
                }
            }
            return tempFolder;
        }

        #endregion

        public double GetAerolutionMeasurementDuration()
        {
            return 30;
        }

        /// <summary>
        /// All three measurement methods need StartUpService to have set _outputPath and
        /// _triggerUrl, because EscapeString calls Replace on them; customer.Internal must also be
        /// non-null.
        /// </summary>
        public void AerolutionRestMeasurement(IAerolutionMeasureListener listener, User user, Customer customer, double size, double weight)
        {
            CallAerolutionApplication(AerolutionMode.Rest, listener, AerolutionParameterStringBuilder.EscapeString(customer.Internal.InternalId), AerolutionExePath, AerolutionParameterStringBuilder.CreateAerolutionRestParameterString(user, customer, size, weight, _outputPath, _triggerUrl));
        }

        public void AerolutionEasyMeasurement(IAerolutionMeasureListener listener, User user, Customer customer, double size, double weight, AerolutionDiscipline aerolutionDiscipline, AerolutionChallengeLevel aerolutionChallengeLevel)
        {
            CallAerolutionApplication(AerolutionMode.Easy, listener, AerolutionParameterStringBuilder.EscapeString(customer.Internal.InternalId),
                AerolutionExePath,
                AerolutionParameterStringBuilder.CreateAerolutionEasyParameterString(user, customer, size, weight, _outputPath, _triggerUrl, aerolutionDiscipline, aerolutionChallengeLevel));
        }

        public void AerolutionMeasurement(IAerolutionMeasureListener listener, User user, Customer customer, double size, double weight, AerolutionDiscipline discipline, double powerAtStartup, double powerIncrement, PowerUnit powerUnit, double duration, double measurementDuration)
        {
            CallAerolutionApplication(AerolutionMode.Pro, listener, AerolutionParameterStringBuilder.EscapeString(customer.Internal.InternalId),
                AerolutionExePath,
                AerolutionParameterStringBuilder.CreateAerolutionParameterString(user, customer, size, weight, _outputPath, _triggerUrl, discipline, powerAtStartup, powerIncrement, duration, measurementDuration));
        }

        #region BaseEvmeVioInterface

        protected override void ProcessInternalConfiguration(XmlNode xmlNode)
        {
            _config = AerolutionConfiguration.FromXml(xmlNode);
        }

        protected override void StartUpService()
        {
            ID = Id;
            _outputPath = CreateTempPath();
            _triggerUrl = CreateTriggerUrl();
        }

        protected override void ProcessUserConfiguration(string userConfig)
        {
            // Empty text or XML that fails to deserialize both fall back to a default
            // configuration whose IsActive is false, which leads to the disable branch below.
            if (String.IsNullOrEmpty(userConfig))
            {
                _userConfiguration = new AerolutionUserConfiguration();
                return;
            }

            try
            {
                _userConfiguration = AerolutionUserConfiguration.FromXml(userConfig);
            }
            catch (Exception)
            {
                _userConfiguration = new AerolutionUserConfiguration();
            }

            // When active, the questionnaire module is enabled unless the license product is "fw".
            // A null Modules falls through to the inactive branch, which logs it.
            if(_userConfiguration.IsActive && EvmeVioApplication.Instance.Modules != null)
            {
                if (EvmeVioApplication.Instance.UserManager.GetCurrentLicense().ProductIdentifier == "fw")
                {
                    EvmeVioApplication.Instance.Modules.DisableModule("AerolutionFragebogen");
                }
                else
                {
                    EvmeVioApplication.Instance.Modules
                        .EnableModule("AerolutionFragebogen");
                }
            }
            else
            {
                if (EvmeVioApplication.Instance.Modules != null)
                {
                    EvmeVioApplication.Instance.Modules
                        .DisableModule("AerolutionFragebogen");
                }
                else
                {
                    Logger.Error("EvmeVioApplication.Instance.Modules is null (AerolutionInterface:172)");
                }
            }
        }

        protected override void ShutDownService()
        {
        }

        protected override void CleanUp()
        { }

        #endregion

        #region AerolutionApplication

        public void CallAerolutionApplication(AerolutionMode mode, IAerolutionMeasureListener listener, string measurementId, string aerolutionApplicationPath, string aerolutionParamString)
        {
            // The state is stored before the process starts, so a callback that arrives quickly
            // already finds the listener and mode.
            _currentMode = mode;
            _listener = listener;
            _canceled = false;
            try
            {
                var psi = new ProcessStartInfo(aerolutionApplicationPath, aerolutionParamString)
                {
                    CreateNoWindow = true,
                    WorkingDirectory = Path.GetDirectoryName(aerolutionApplicationPath),
                };
                // The process is neither awaited nor tracked; the measurement ends only when
                // FinishMeasurement or CancelMeasurement is called.
                Process.Start(psi);
                Logger.Debug("Running Aerolution software:" + psi.FileName + " " + psi.Arguments);

                if(_listener != null)
                {
                    _listener.AerolutionMeasurementStarted();
                }
            }
            catch (Exception ex)
            {
                // Any start failure, such as a missing executable or a null path, is rethrown as
                // InterfaceAccessException carrying the full command line.
                throw new InterfaceAccessException(700501, aerolutionApplicationPath + " " + aerolutionParamString, ex);
            }
        }

        public AerolutionChallengeLevel QueryChallengeLevel(Control parent)
        {
            return AerolutionUI.QueryChallengeLevel(parent);
        }

        public AerolutionDiscipline QueryDiscipline(Control parent)
        {
            return AerolutionUI.QueryDiscipline(parent);
        }

        /// <summary>
        /// Gets Aerolution image from resources or a placeholder image if no image exists for given id.
        /// </summary>
        public static Image GetAerolutionImage(string resourceId)
        {
            // Falls back to the placeholder when the resource is missing or is not an Image.
            return Resources.ResourceManager.GetObject(resourceId) as Image ?? EvmeVioImages.NoImage;
        }

        #endregion

        /// <summary>
        /// _canceled stays set until the next CallAerolutionApplication, so repeated calls after a
        /// cancel keep sending null. With no listener, the else branch still reads the files and
        /// the result is discarded.
        /// </summary>
        public void FinishMeasurement(string id)
        {
            if (_canceled && _listener != null)
            {
                // DE Die Messung wurde vom Anwender während der laufenden Aerolutionmessung im EvmeVio Hauptprogramm abgebrochen.
                // Wir geben ein NULL ab - dafür ist der Listener zuständig.
                // EN The measurement has been canceled by the user while a Aerolution measurement is currently running.
                // We publish a NULL to the listener
                _listener.AerolutionMeasurementFinished(null);
            }
            else
            {
                // Returns null for an id outside the output folder, a missing JSON file or
                // unreadable data, so listeners receive null in those cases as well.
                AerolutionResult result = AerolutionResultBuilder.GetMeasurementResult(id, _outputPath, _currentMode);
                if (_listener != null)
                {
                    _listener.AerolutionMeasurementFinished(result);
                }
            }
        }

        public void CancelMeasurement(string id, string text)
        {
            // The flag is set first so that the FinishMeasurement call below takes the null
            // branch.
            _canceled = true;
            if (text != null)
            {
                // The code becomes a resource key, e.g. "500" looks up "returnCodes.500", and the
                // dialog is shown before the listener is told.
                EvmeVioUI.Instance.ShowConfirm(Globalization.GlobalizationManager.Instance.GetString(typeof(AerolutionInterface),
                    "returnCodes." + text));
            }

            FinishMeasurement(id);
        }

        public bool AerolutionIsActive
        {
            get { return (_userConfiguration != null && _userConfiguration.IsActive); }
        }

        #region Implementation of AerolutionInterface interface

        public string AerolutionExePath
        {
            get { return (_userConfiguration != null) ? _userConfiguration.AerolutionExePath : null; }
        }

        public bool ProModeEnabled
        {
            get { return (_userConfiguration != null && _userConfiguration.UseProMode); }
        }

        public bool ProcessDocuments
        {
            get { return (_userConfiguration != null && _userConfiguration.ProcessDocuments); }
        }

        public bool ProcessMetabolicRate
        {
            get { return (_userConfiguration != null && _userConfiguration.SendBaseMetabolicRate); }
        }

        public bool ProcessRestPulse
        {
            get { return (_userConfiguration != null && _userConfiguration.SendHeartRate); }
        }

        /// <summary>
        /// Active only when the base interface is active and the user configuration has IsActive
        /// set.
        /// </summary>
        public override bool IsActive
        {
            get { return base.IsActive && AerolutionIsActive; }
        }

        #endregion
    }
}
