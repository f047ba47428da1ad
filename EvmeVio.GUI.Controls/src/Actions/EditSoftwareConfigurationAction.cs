/*
 * Binds the "softwareinterfaces" configuration category to a localized headline and to the action
 * id "EditSoftwareConfigurations". AbstractConfigurationAction receives all three, and
 * CreateInstance gives each run its own object.
 */
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.Actions
{
  public class EditSoftwareConfigurationAction : AbstractConfigurationAction
  {
    protected override string Category
    {
      get { return "softwareinterfaces"; }
    }

    protected override string HeadlineText
    {
      get { return Localization.Application.EditSoftwareInterfaceConfiguration_Headline; }
    }

    public override string Id
    {
      get { return "EditSoftwareConfigurations"; }
    }

    public override IAction CreateInstance()
    {
      return new EditSoftwareConfigurationAction();
    }
  }
}
