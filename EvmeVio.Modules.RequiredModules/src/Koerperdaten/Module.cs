/*
 * Connects the body-data module to the module broker. The constructor builds five data watchers
 * and hands each one to the shared UI object. RegisterWatchers then publishes those same watchers,
 * along with four lookup services and one licence-dependent service. RegisterToWatchers subscribes
 * to measurement events, which go on to the UI. The lookup services use the first non-empty
 * ModuleData set stored for the customer and fall back to -1 or an empty string.
 */
using System.Collections.Generic;
using System.Xml;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Dongle;
using EvmeVio.Application.Interfaces.TallaNex.HealthCareManager;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Printing;
using EvmeVio.GUI.Style;
using EvmeVio.Localization;
using EvmeVio.Application;
using EvmeVio.Modules.RequiredModules.Risikofaktoren;
using PrideVo.EvmeVio.Vorerkrankungen.Data;

namespace EvmeVio.Modules.RequiredModules.Koerperdaten
{
  public class Module : AbstractStatisticsModule
  {
    /// <summary>
    /// Static, so it holds whatever the last Configure call produced and is null before any call;
    /// it is read through the internal Configuration property.
    /// </summary>
    private static Configuration _config;
    private readonly ModuleUI _moduleUI;
    private readonly RiscFactorWatcher _riscWatcher;
    private readonly BodyComponentsWatcher _bodyComponentsWatcher;
    private readonly DataWatcher _watcher;
    private readonly TanitaDataWatcher _tanitaBodyCompositionWatcher;
    private readonly CommitBodyCompositionDataWatcher _evmeVioBodyCompositionWatcher;

    public Module()
    {
      _watcher = new DataWatcher();
      // The UI is given every watcher through properties, so the UI and the broker work on the
      // same watcher objects.
      _moduleUI = new ModuleUI(this) {Watcher = _watcher};
      _riscWatcher = new RiscFactorWatcher();
      _bodyComponentsWatcher = new BodyComponentsWatcher();
      _tanitaBodyCompositionWatcher = new TanitaDataWatcher();
      _evmeVioBodyCompositionWatcher = new CommitBodyCompositionDataWatcher();

      _moduleUI.BodyComponentsWatcher = _bodyComponentsWatcher;
      _moduleUI.TanitaDataWatcher = _tanitaBodyCompositionWatcher;
      _moduleUI.EvmeVioBodyCompositionWatcher = _evmeVioBodyCompositionWatcher;
      _moduleUI.RiscWatcher = _riscWatcher;
    }

    internal static Configuration Configuration
    {
      get { return _config; }
    }

    public override long ActivationCode
    {
      get { return 8482; }
    }

    public override bool Required
    {
      get { return false; }
    }

    protected override List<ModuleDependency> CreateDependencies()
    {
      return null;
    }

    protected override void RegisterWatchers(IModuleBroker broker)
    {
      // Each watcher is keyed by this module's ID plus a channel name; subscribers use that pair,
      // as RegisterToWatchers does with another module's watcher.
      broker.AddModuleDataWatcher(ID, "default", _watcher);
      broker.AddModuleDataWatcher(ID, "riscfactor", _riscWatcher);
      broker.AddModuleDataWatcher(ID, "bodyComposition", _bodyComponentsWatcher);
      broker.AddModuleDataWatcher(ID, "tanitaCompositionData", _tanitaBodyCompositionWatcher);
      broker.AddModuleDataWatcher(ID, "evmeVioBodyCompositionType", _evmeVioBodyCompositionWatcher);
      // The plain service reads values through the UI, while the persistent service uses
      // GetCurrentValues below, which reads only the customer's stored data.
      broker.AddModuleService(ID, new KoerperdatenService(_moduleUI.GetCurrentValues));
      broker.AddModuleService(ID + ".persistent", new KoerperdatenPersistentService(GetCurrentValues));
      // These keys are fixed strings rather than built from ID; both services return the stored
      // value as text.
      broker.AddModuleService("Koerperdaten.size", new CallXslServiceDelegate(GetSize));
      broker.AddModuleService("Koerperdaten.weight", new CallXslServiceDelegate(GetWeight));

      // The TallaNex height feedback is offered only when the current license is of the primary
      // version type.
      if (EvmeVioApplication.Instance.UserManager.GetCurrentLicense().VersionType == VersionType.Professional)
      {
        broker.AddModuleService("Koerperdaten.tallanexFeedback", new TallaNexHeightFeedbackDelegate(GetTallaNexFeedback));
      }
    }

    private KoerperdatenResult GetCurrentValues(string customerId)
    {
      // Sets are scanned in order and the first one holding ModuleData with at least one entry
      // wins; only entry 0 is read, and later entries and sets are ignored.
      List<ModuleDataSet> moduleData = Controller.GetModuleData(customerId);
      if (moduleData != null)
      {
        foreach (ModuleDataSet set in moduleData)
        {
          if (set.DataType == typeof(ModuleData) && set.DataSet != null && set.DataSet.Count > 0)
          {
            var data = (ModuleData)set.DataSet[0];
            return new KoerperdatenResult
            {
              Weight = data.Weight,
              Height = data.Size
            };
          }
        }
      }
      // -1 for both values marks that no data is stored and matches the field defaults of
      // ModuleData, so callers must treat negative values as missing.
      return new KoerperdatenResult
      {
        Weight = -1d,
        Height = -1d
      };
    }

    private double GetTallaNexFeedback(string customerId, string checkId)
    {
      List<ModuleDataSet> moduleData = Controller.GetModuleData(customerId);
      if (moduleData != null)
      {
        foreach (ModuleDataSet set in moduleData)
        {
          if (set.DataType == typeof(ModuleData) && set.DataSet != null && set.DataSet.Count > 0)
          {
            var data = (ModuleData)set.DataSet[0];
            // checkId is not used, so the height comes from the customer's stored data whatever
            // check is asked about.
            return data.Size;
          }
        }
      }

      return -1;
    }

    private string GetSize(string customerId, string checkId)
    {
      List<ModuleDataSet> moduleData = Controller.GetModuleData(customerId);
      if (moduleData != null)
      {
        foreach (ModuleDataSet set in moduleData)
        {
          if (set.DataType == typeof(ModuleData) && set.DataSet != null && set.DataSet.Count > 0)
          {
            var data = (ModuleData)set.DataSet[0];
            // No format provider is passed, so the current culture decides the text: 175.5 becomes
            // "175,5" under a comma-decimal culture. An unset field gives "-1", while no data at
            // all gives "".
            return data.Size.ToString();
          }
        }
      }

      return "";
    }
 
    private string GetWeight(string customerId, string checkId)
    {
      List<ModuleDataSet> moduleData = Controller.GetModuleData(customerId);
      if (moduleData != null)
      {
        foreach (ModuleDataSet set in moduleData)
        {
          if (set.DataType == typeof(ModuleData) && set.DataSet != null && set.DataSet.Count > 0)
          {
            var data = (ModuleData)set.DataSet[0];
            return data.Weight.ToString();
          }
        }
      }

      return "";
    }

    public override void RegisterToWatchers(IModuleBroker broker)
    {
      broker.RegisterToDataWatcher("interfaces", "tallanex", OnTallanexDataReceived);
    }

    /// <summary>
    /// A non-TallaNex event arrives here as null after the "as" cast and is passed on unchanged.
    /// </summary>
    private void OnTallanexDataReceived(object sender, DataChangeEventArgs args)
    {
      TallaNexMeasurementEventArgs tallanexArgs = args as TallaNexMeasurementEventArgs;
      _moduleUI.SetTallaNexData(tallanexArgs);
    }

    protected override void Configure(XmlNode config)
    {
      // The static _config is replaced on each call.
      _config = Configuration.FromXml(config);
    }

    protected override IModuleUI CreateUserInterface()
    {
      return _moduleUI;
    }
  }
}
