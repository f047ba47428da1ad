/*
 * Configuration action for the "BackOffice" category. It supplies only its id, a factory for new
 * instances, the category key and the localized headline. AbstractConfigurationAction does the
 * lookup and shows the control.
 */
using EvmeVio.Application.Actions;
using EvmeVio.Localization;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.Application.Configuration;

namespace EvmeVio.GUI.Controls.BackOffice
{
    public class EditBackofficeConfigAction : AbstractConfigurationAction
    {
        public override string Id
        {
            get { return "EditBackofficeConfig"; }
        }
        
        public override IAction CreateInstance()
        {
            return new EditBackofficeConfigAction();
        }

        protected override string Category
        {
            get { return "BackOffice"; }
        }

        protected override string HeadlineText
        {
            get { return EvmeVio.Localization.Application.Config_BackOfficeHeadline; }
        }
    }
}
