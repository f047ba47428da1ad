/*
 * Binds the "common" configuration category to a localized headline and to the action id
 * "EditCommonConfigurations" for AbstractConfigurationAction. CreateInstance gives each run its
 * own object.
 */
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.Actions
{
  public class EditCommonConfigurationAction : AbstractConfigurationAction
  {
    protected override string Category
    {
      get { return "common"; }
    }

    protected override string HeadlineText
    {
      get { return Localization.Application.CommonConfigHeadline; }
    }

    public override string Id
    {
      get { return "EditCommonConfigurations"; }
    }

    public override IAction CreateInstance()
    {
      return new EditCommonConfigurationAction();
    }
  }
}
