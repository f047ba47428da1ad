/*
 * Binds the "interfaces" configuration category to a localized headline and to the action id
 * "EditInterfaceConfigurations". AbstractConfigurationAction receives all three, and
 * CreateInstance gives each run its own object.
 */
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.Actions
{
  public class EditInterfaceConfigurationAction : AbstractConfigurationAction
  {
    protected override string Category
    {
      get { return "interfaces"; }
    }

    protected override string HeadlineText
    {
      get { return Localization.Application.EditInterfaceConfiguration_Headline; }
    }

    public override string Id
    {
      get { return "EditInterfaceConfigurations"; }
    }

    public override IAction CreateInstance()
    {
      return new EditInterfaceConfigurationAction();
    }
  }
}
