/*
 * Opens the help desk control in a form and picks its start page from an optional text argument
 * shaped as page or page=value. It then finishes with success at once.
 */
using System;

using EvmeVio.Application.Actions;
using EvmeVio.GUI.Controls.Common;

namespace EvmeVio.GUI.Controls.Actions
{
    public class ShowHelpDeskAction : BaseAction
    {
        public override string Id
        {
            get { return "showHelpDesk"; }
        }

        public override IAction CreateInstance()
        {
            return new ShowHelpDeskAction();
        }

        protected override Object OnExecute(params Object[] parameter)
        {
            HelpDeskControl helpdesk = new HelpDeskControl { Dock = System.Windows.Forms.DockStyle.Fill };
            EvmeVioUI.Instance.ShowForm(helpdesk, "Kundencenter", 800, 650, false);

            if (parameter != null && parameter.Length >= 1)
            {
                // The text is lowercased and split at each '='; for "knowledgebase=faq" page is
                // "knowledgebase" and uri is "faq", and text after a second '=' is dropped.
                String[] p = parameter[0].ToString().ToLower().Split("=".ToCharArray());
                String page = p[0];
                String uri = null;
                if (p.Length > 1)
                    uri = p[1];

                // Page names other than ticket and knowledgebase leave the control as shown,
                // without Initialize being called.
                switch (page)
                {
                    case "ticket":
                        helpdesk.ShowTicket();
                        break;
                    case "knowledgebase":
                        if (uri != null)
                            helpdesk.ShowKnowledgebase(uri);
                        else
                            helpdesk.ShowKnowledgebase();
                        break;
                }
            }
            else
                helpdesk.Initialize();

            OnActionFinished(new ActionEventArgs(true));

            return null;
        }

        protected override void OnAbort()
        {
            OnActionFinished(new ActionEventArgs(false));
        }
    }
}
