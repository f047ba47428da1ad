/*
 * Statistics module that keeps one ModuleUI, built in the constructor, and a configuration read
 * from XML in Configure. It declares no dependencies, registers no watchers and hands out the same
 * UI instance each time it is asked.
 */
using System.Collections.Generic;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Modules;
using EvmeVio.Application;
using EvmeVio.Application.Statistics;

namespace EvmeVio.Modules.OptionalModules.KleinesBlutbild {
  public class Module : AbstractStatisticsModule {
    private ModuleUI _ui;
    private BlutbildConfiguration _configuration;

    /// <summary>
    /// Null until Configure has run, which is after the constructor has already created _ui.
    /// </summary>
    internal BlutbildConfiguration Config {
      get { return _configuration; }
    }

    public Module() {
      _ui = new ModuleUI(this);
    }

    protected override List<ModuleDependency> CreateDependencies() {
      return null;
    }

    protected override void RegisterWatchers(IModuleBroker broker) {

    }
    
    public override void RegisterToWatchers(IModuleBroker broker) {

    }

    protected override void Configure(System.Xml.XmlNode config) {
      _configuration = BlutbildConfiguration.FromXml(config);
    }

    protected override IModuleUI CreateUserInterface() {
      return _ui;
    }

    public override long ActivationCode {
      get { return 8480L; }
    }

    public override bool Required {
      get { return false; }
    }

    protected ElementUI GetGUIElement(string id) {
      return _ui.GetGUIElement(id);
    }

  }
}
