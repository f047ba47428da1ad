/*
 * Connects an anamnesis module to the user configuration system. It hands out the single
 * configuration control created along with it, and applies a configuration XML string by parsing
 * it into a TemplateConfiguration and passing that to the module's RefreshConfig. Display name and
 * id come from the module.
 */
using EvmeVio.Application.Configuration;
using EvmeVio.Modules.Anamnesis.CommonAnamnesis.ConfigurationUI;

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis
{
  public class TemplateConfigurationManager : IUserConfigurable
  {
    private readonly ConfigurationControl _control;
    private readonly Module _module;

    public TemplateConfigurationManager(Module module)
    {
      _module = module;

      _control = new ConfigurationControl(module);
    }

    public UserConfigurationControl CreateControl()
    {
      return _control;
    }

    public void RefreshConfiguration(string config)
    {
      var newCononfig = TemplateConfiguration.FromXml(config);
      _module.RefreshConfig(newCononfig);
    }

    public string DisplayName
    {
      get { return _module.Info.DisplayName; }
    }

    public string Id
    {
      get { return _module.ID; }
    }

    public bool PrefereLocalConfig
    {
      get { return false; }
    }
  }
}
