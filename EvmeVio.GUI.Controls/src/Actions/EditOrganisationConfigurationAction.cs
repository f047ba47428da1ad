/*
 * Binds the "organisation" configuration category to a localized headline and to the action id
 * "EditOrganisationConfigurationAction". AbstractConfigurationAction receives all three, and
 * CreateInstance gives each run its own object.
 */
using EvmeVio.Application.Actions;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.Actions
{
  public class EditOrganisationConfigurationAction : AbstractConfigurationAction
  {
    public override string Id
    {
      get { return "EditOrganisationConfigurationAction"; }
    }      

    protected override string Category
    {      
      get { return "organisation"; }
    }

    protected override string HeadlineText
    {
      get { return Localization.Application.CalendarConfiguration_GroupBoxGeneral; }
    }

    public override IAction CreateInstance()
    {
      return new EditOrganisationConfigurationAction();
    }
  }
}
