/*
 * Registers EasyTorque as a user-configurable interface: each CreateControl call builds a new
 * InterfaceConfiguration control, while DisplayName and Id both return the same fixed text.
 */
using EvmeVio.Application.Configuration;

namespace EvmeVio.Application.Interfaces.EasyTorque.Configuration
{
  public class InterfaceConfigurationManager : IUserConfigurable
  {

    public UserConfigurationControl CreateControl()
    {
      return new InterfaceConfiguration();
    }

    public string DisplayName
    {
      get { return "EasyTorque"; }
    }

    public void RefreshConfiguration(string config)
    {
    }

    public string Id
    {
      get { return "EasyTorque"; }
    }
    public bool PrefereLocalConfig
    {
      get { return true; }
    }
  }
}
