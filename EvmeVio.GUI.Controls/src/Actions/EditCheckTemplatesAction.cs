/*
 * Supplies the check-up configuration settings as overrides of AbstractConfigurationAction: the
 * category "checkup", the headline "Check-up" and the Id "EditCheckTemplates".
 */
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.GUI.Controls.Common;

namespace EvmeVio.GUI.Controls.Actions
{
    public class EditCheckTemplatesAction : AbstractConfigurationAction
    {
        #region Properties

        protected override string Category
        {
            get { return "checkup"; }
        }

        protected override string HeadlineText
        {
            get { return "Check-up"; }
        }

        public override string Id
        {
            get { return "EditCheckTemplates"; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns a new instance of the same type, with no state carried over from this one.
        /// </summary>
        public override IAction CreateInstance()
        {
            return new EditCheckTemplatesAction();
        }

        #endregion
    }
}
