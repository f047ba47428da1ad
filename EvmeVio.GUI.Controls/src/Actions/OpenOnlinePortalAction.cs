/*
 * Opens the online portal address in the external browser, then shows an info page control in the
 * main area and finishes at once. The control is static, created on the first run and reused by
 * every later instance.
 */
using System;

using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.GUI.Controls.MainFrame;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.Actions
{
    public class OpenOnlinePortalAction : BaseAction
    {
        private static ActionForm _control;
        protected override void OnAbort()
        {
        }

        protected override Object OnExecute(params Object[] parameter)
        {
            ApplicationHelperTools.ExternalBrowserNavigate(SystemStrings.EvmeVioOnlinePortalUri);
            if (_control == null)
                _control = new ExternalBrowserInfo("Help_Portal.htm");

            EvmeVioUI.Instance.SetActionControl(_control);
            // Finishes synchronously, as nothing waits for user input.
            OnActionFinished(new ActionEventArgs());
            return null;
        }
        
        public override string Id
        {
            get { return "OpenOnlinePortal"; }
        }

        public override IAction CreateInstance()
        {
            return new OpenOnlinePortalAction();
        }

    }
}
