/*
 * Shows the check-in rights dialog for the customer passed as the first argument. When the user
 * confirms with OK, it saves that customer through a new database session without sync. A call
 * without arguments finishes the action with a false result.
 */
using System;
using System.Windows.Forms;

using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Controls.CheckIn;

namespace EvmeVio.GUI.Controls.Actions
{
    using Customer = EvmeVio.Application.DataObjects.Customer;

    public class SetDenyAccessStateAction : BaseAction
    {
        public override string Id
        {
            get { return "SetDenyAccessState"; }
        }

        public override IAction CreateInstance()
        {
            return new SetDenyAccessStateAction();
        }

        protected override Object OnExecute(params Object[] parameter)
        {
            if (parameter.Length == 0)
            {
                OnActionFinished(new ActionEventArgs(false));
                return null;
            }

            // Cast directly, so the first argument must be a Customer or the cast throws before
            // any dialog appears.
            Customer customer = (Customer)parameter[0];

            CheckInRights form = new CheckInRights
            {
                Dock = DockStyle.Fill,
                Customer = customer
            };

            try
            {
                if (EvmeVioUI.Instance.ShowDialog(form, "Identifikation", 800, 600, true, true) == DialogResult.OK)
                {
                    // The using block disposes the session right after the single update.
                    using (DatabaseSession ses = new DatabaseSession())
                    {
                        form.Customer.UpdateDbEntry(ses.SessionId, Customer.SyncDirective.NoSyncNeeded);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure while showing the dialog or saving is reported to the user, and the
                // method still returns null.
                EvmeVioUI.Instance.ShowError("Der Check-In Status konnte nicht gespeichert werden.", ex.Message, ex, true);
            }
            
            return null;

        }

        protected override void OnAbort()
        {
        }
    }
}
