/*
 * Binds the "modules" configuration category to a fixed, non-localized headline and to the action
 * id "EditModuleConfigurations". AbstractConfigurationAction receives all three, and each run gets
 * a fresh instance.
 */
using EvmeVio.Application;
using EvmeVio.Application.Actions;

namespace EvmeVio.GUI.Controls.Actions
{
  public class EditModuleConfigurationsAction : AbstractConfigurationAction
  {
    protected override string Category
    {
      get { return "modules"; }
    }

    protected override string HeadlineText
    {
      get { return "Moduleinstellungen bearbeiten"; }
    }

    public override string Id
    {
      get { return "EditModuleConfigurations"; }
    }

    public override IAction CreateInstance()
    {
      return new EditModuleConfigurationsAction();
    }
  }
}
