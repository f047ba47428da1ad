/*
 * Service behind the ClueMedical integration: it reads an internal and a user configuration, shows
 * the active flag as a status icon, and offers measurement import to other modules through the
 * broker. To take a measurement, the user picks a source file and the configured export command
 * runs, writing an XML file and a PNG image into the temp directory. Both files are read back, the
 * configured text is added to each rated value, and the temp files are deleted.
 * ProcessInternalConfiguration must have run before GetMeasurement or GetResultDescription, since
 * both read its configuration.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using log4net;
using EvmeVio.Application.Broker;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Interfaces.ClueMedical.Properties;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Application.Interfaces.ClueMedical
{
  public delegate IClueMedical GetClueMedicalInterfaceDelegate();

  public class ClueMedicalInterface :
    BaseEvmeVioInterface,
    IClueMedical
  {
    private delegate string GetSourceFileDelegate(Control caller);

    private static readonly ILog Logger = LogManager.GetLogger(typeof(ClueMedicalInterface));

    /// <summary>
    /// Holds the last constructed instance; InterfaceId reads its Id, so that property needs an
    /// instance to exist.
    /// </summary>
    private static ClueMedicalInterface _instance;

    private ClueMedicalInternalConfig _config;

    private ClueMedicalUserConfiguration _userConfig;

    public ClueMedicalInterface()
    {
      _instance = this;
    }

    internal ClueMedicalInternalConfig Configuration
    {
      get { return _config; }
    }

    internal static string InterfaceId
    {
      get { return _instance.Id; }
    }

    public override bool IsActive
    {
      get
      {
        // Stays false until a user configuration has been loaded.
        return _userConfig != null && _userConfig.IsActive;
      }
    }

    public ClueMedicalMeasurementData GetMeasurement(Control caller, Customer customer, bool athlet)
    {
      string sourceFile = GetSourceFile(caller);
      if (sourceFile == null)
      {
        return null;
      }

      string datapath = ApplicationHelperTools.ProcessPath(_config.TempPath);
      if (!Directory.Exists(datapath))
      {
        Directory.CreateDirectory(datapath);
      }

      FileInfo sourceFileInfo = new FileInfo(sourceFile);

      // Temp names append to the full source file name: scan.pdf gives scan.pdf.xml and
      // scan.pdf.png under TempPath.
      string xmlFile = ApplicationHelperTools.ProcessPath(
                         Path.Combine(_config.TempPath, string.Format("{0}.xml", sourceFileInfo.Name)));

      string imageFile = ApplicationHelperTools.ProcessPath(
                           Path.Combine(_config.TempPath, string.Format("{0}.png", sourceFileInfo.Name)));

      bool result = CreateTempFiles(sourceFile, xmlFile, imageFile, customer, athlet);

      if (!result)
      {
        return null;
      }

      // Reached once the command has started and exited; if it wrote no output, FromFiles throws.
      ClueMedicalMeasurementData data = ClueMedicalMeasurementData.FromFiles(xmlFile, imageFile);

      ProcessData(data);

      RemoveTempFile(xmlFile, imageFile);

      return data;
    }

    public ClueMedicalResult GetResultDescription(ClueMedicalTypes cluemedicalType, int result)
    {
      // The first entry matching both type and rating wins; the result is null when none matches,
      // for instance for a rating of -1 unless such an entry is configured.
      return _config.ResultConfigs.FirstOrDefault(resultDescr => resultDescr.Result == result && resultDescr.ClueMedicalType == cluemedicalType);
    }

    protected override void ProcessInternalConfiguration(XmlNode xmlNode)
    {
      _config = ClueMedicalInternalConfig.FromXmlNode(xmlNode);
    }

    public override void RegisterWatchers(IModuleBroker broker)
    {
      base.RegisterWatchers(broker);

      // Other modules fetch this object under the service name "ClueMedical" through the delegate,
      // which returns this instance.
      broker.AddModuleService("ClueMedical", (GetClueMedicalInterfaceDelegate)GetClueMedicalInterface);
    }

    private IClueMedical GetClueMedicalInterface()
    {
      return this;
    }

    protected override void StartUpService()
    {
      SetStatusIcon();
    }

    protected override void ProcessUserConfiguration(string userConfig)
    {
      _userConfig = ClueMedicalUserConfiguration.FromString(userConfig);

      SetStatusIcon();
    }

    private void SetStatusIcon()
    {
      // A missing user configuration counts as inactive and shows the offline icon.
      if (_userConfig == null || !_userConfig.IsActive)
      {
        EvmeVioUI.Instance.PerformStatusInfoChange(this,
          new StateInfoEventArgs(StatusInfoType.IconText,
                                 GlobalizationManager.Instance.GetString(typeof(ClueMedicalInterface), "cluemedOffline"),
                                 Id,
                                 Resources.cluemed_offline));
      } else
      {
        EvmeVioUI.Instance.PerformStatusInfoChange(this,
          new StateInfoEventArgs(StatusInfoType.IconText,
                                 GlobalizationManager.Instance.GetString(typeof(ClueMedicalInterface), "cluemedOnline"),
                                 Id,
                                 Resources.cluemed_online));
      }
    }

    protected override void ShutDownService()
    {
    }

    protected override void CleanUp()
    {
    }

    /// <summary>
    /// Copies configured texts onto five of the six rated values; the entry's element text goes to
    /// Warning and its valueText attribute goes to Description. Herzfrequenz is not looked up, and
    /// unmatched ratings keep their empty strings.
    /// </summary>
    private void ProcessData(ClueMedicalMeasurementData data)
    {
      var result = GetResultDescription(ClueMedicalTypes.HRVCV, data.HRV_CV.Result);
      if (result != null)
      {
        data.HRV_CV.Warning = result.Description;
        data.HRV_CV.Description = result.ResultText;
      }

      result = GetResultDescription(ClueMedicalTypes.Stress, data.Stress.Result);
      if (result != null)
      {
        data.Stress.Warning = result.Description;
        data.Stress.Description = result.ResultText;
      }

      result = GetResultDescription(ClueMedicalTypes.VHF, data.VHF.Result);
      if (result != null)
      {
        data.VHF.Warning = result.Description;
        data.VHF.Description = result.ResultText;
      }

      result = GetResultDescription(ClueMedicalTypes.Gesamturteil, data.Gesamturteil.Result);
      if (result != null)
      {
        data.Gesamturteil.Warning = result.Description;
        data.Gesamturteil.Description = result.ResultText;
      }

      result = GetResultDescription(ClueMedicalTypes.Balance, data.Balance.Result);
      if (result != null)
      {
        data.Balance.Warning = result.Description;
        data.Balance.Description = result.ResultText;
      }
    }

    private static void RemoveTempFile(string xmlFile, string imageFile)
    {
      File.Delete(xmlFile);
      File.Delete(imageFile);
    }

    private bool CreateTempFiles(string sourceFile, string xmlFile, string imageFile, Customer customer, bool athlet)
    {
      try
      {
        StringBuilder sbCmd = new StringBuilder(_config.ExportCommand);

        // Example: given name A and name B\ become A B; double quotes are removed and trailing
        // backslashes are trimmed before substitution.
        sbCmd.Replace("[NAME]", string.Format("{0} {1}", customer.GivenName, customer.Name).Replace("\"", string.Empty).TrimEnd('\\'));
        // Gender 0 maps to male and every other value to female.
        sbCmd.Replace("[GENDER]", customer.Gender == 0 ? "male" : "female");
        sbCmd.Replace("[ATHLET]", athlet ? "yes" : "no");
        sbCmd.Replace("[PDF]", sourceFile);
        sbCmd.Replace("[XML]", xmlFile);
        sbCmd.Replace("[PNG]", imageFile);
        // Without a user configuration or a signature path, the placeholder becomes empty.
        sbCmd.Replace("[SIGNATURE]", _userConfig != null ? _userConfig.SignaturePath ?? string.Empty : string.Empty);

        var command = sbCmd.ToString();
        Logger.Debug("Running command: " + command);
        // The program is everything before the first space and the arguments everything after it:
        // "tool a b" runs tool with "a b".
        var parts = command.Split(" ".ToCharArray());

        log4net.LogManager.GetLogger(typeof(ClueMedicalInterface)).Info(parts[0] + " " + command);
        Process process =
          Process.Start(new ProcessStartInfo()
          {
            WorkingDirectory = ApplicationHelperTools.ProcessPath(_config.WorkingDirectory),
            FileName = parts[0],
            Arguments = command.Substring(parts[0].Length + 1),
            UseShellExecute = false,
            CreateNoWindow = true
          });

        // Blocks the calling thread until the export finishes, so the temp files are complete
        // before they are read.
        process.WaitForExit();
      }
      catch (Win32Exception ex)
      {
        // A Win32Exception, raised when the program cannot be started, shows the warning under the
        // noJava keys; any other failure shows its own message. Both paths log the error and
        // return false.
        EvmeVioUI.Instance.ShowWarning(GlobalizationManager.Instance.GetString(typeof(ClueMedicalInterface), "noJava"), GlobalizationManager.Instance.GetString(typeof(ClueMedicalInterface), "noJavaDescription"), true);
        ClueMedicalInterface.Logger.Error(ex);
        return false;
      } catch (Exception ex)
      {
        EvmeVioUI.Instance.ShowWarning(GlobalizationManager.Instance.GetString(typeof(ClueMedicalInterface), "unknownError"), ex.Message, true);
        ClueMedicalInterface.Logger.Error(ex);
        return false;
      }

      return true;
    }

    private static string GetSourceFile(Control caller)
    {
      // The dialog must be shown on the control's thread, so calls from another thread are
      // marshalled through Invoke, which returns the result.
      if (caller.InvokeRequired)
      {
        return (string)caller.Invoke(new GetSourceFileDelegate(GetSourceFile), new object[] { caller});
      }

      OpenFileDialog dialog = new OpenFileDialog();

      if (dialog.ShowDialog(caller) != DialogResult.OK)
      {
        // Cancelling returns null, which makes GetMeasurement return null before it touches any
        // files.
        return null;
      }

      return dialog.FileName;
    }

  }
}
