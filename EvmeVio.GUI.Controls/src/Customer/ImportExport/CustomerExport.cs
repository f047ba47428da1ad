/*
 * Provides static actions on a chosen set of customers: file export through the generic Export
 * base, group statistics and workout sending through named application actions, a stored new
 * group, a back-office customer evaluation page and a group invitation dialog. Methods that look
 * up an action by name return silently when none is registered under that name. Workout sending
 * reports back through Action_ActionFinished, which turns the action result into either a
 * confirmation or a per-customer failure dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.BackOffice;
using EvmeVio.GUI.Controls.Customer.OnlineServices;
using EvmeVio.GUI.Style;
using EvmeVio.Localization;
using System.Linq;

namespace EvmeVio.GUI.Controls.Customer.ImportExport
{
    using Group = EvmeVio.Application.DataObjects.Group;
    public class CustomerExport : Export<Application.DataObjects.Customer>
    {
        public static void SaveCustomerExport(IEnumerable<Application.DataObjects.Customer> customers)
        {
            new CustomerExport().DoExport(customers);
        }

        public static void CreateCheckUpStatistics(IEnumerable<Application.DataObjects.Customer> customerEnum, Control parentControl)
        {
            // The temporary group only gathers the customers for the statistics action; unlike
            // CreateGroup, no database session or id is involved here.
            var checkupGroup = new Group() { IsTemporary = true };
            foreach (Application.DataObjects.Customer customer in customerEnum)
            {
                checkupGroup.AddCustomer(customer, false);
            }

            IAction action = EvmeVioApplication.Instance.Actions.GetAction("CreateGroupStatistics");
            if (action != null)
            {
                action.Execute(checkupGroup, parentControl);
            }
        }

        /// <summary>
        /// Builds and stores a new group holding the given customers; when any database step
        /// throws, it shows an error and returns null, so callers must check the result for null.
        /// </summary>
        internal static Group CreateGroup(IEnumerable<Application.DataObjects.Customer> customerEnum, Control sender)
        {
            var group = new Group();
            group.Name = "Neue Gruppe";
            group.Internal.InternalId = ApplicationHelperTools.CreateId();

            if (EvmeVioApplication.Instance.CRM.CurrentLocation != null)
            {
                group.CRMLocationId = EvmeVioApplication.Instance.CRM.CurrentLocation.Id;
            }

            try
            {
                // The group's database entry is created first, then each customer is added under
                // the same session id.
                using (var session = new Application.Database.DatabaseSession())
                {
                    group.CreateDbEntry(session.SessionId);

                    foreach (Application.DataObjects.Customer customer in customerEnum)
                    {
                        group.AddCustomer(session.SessionId, customer, true);
                    }
                }
            }
            catch (Exception ex)
            {
                EvmeVioUI.Instance.ShowError("Die Gruppe konnte nicht erstellt werden", ex.Message, ex, true);
                return null;
            }

            return group;
        }

        public static void OpenStatistics(string searchSearchText, Control sender)
        {
            // The search text is URL-encoded so characters such as spaces or & stay inside the
            // query value; for example "a&b c" becomes "a%26b+c".
            InvoiceService.StartBackOffice(
                "/evaluation/customers?query=" + System.Web.HttpUtility.UrlEncode(searchSearchText),
                sender.FindForm(),
                null
            );
        }

        internal static void StartSendGroupWorkoutAction(IEnumerable<Application.DataObjects.Customer> customers)
        {
            IAction sendGroupWorkoutAction = EvmeVioApplication.Instance.Actions.GetAction("SendGroupWorkout");
            if (sendGroupWorkoutAction == null) return;
            // Subscribing before Execute means this handler still runs if the action raises its
            // finished event before Execute returns.
            sendGroupWorkoutAction.ActionFinished += Action_ActionFinished;
            sendGroupWorkoutAction.Execute(customers);
        }

        private static void Action_ActionFinished(IAction sender, ActionEventArgs args)
        {
            string Errormessage = null;
            // A string result is taken as the error text for the failure message; any other result
            // leaves it null, which String.Format writes as empty.
            if (args.Result is string)
                Errormessage = (string)args.Result;

            // A result that is not a list of customer/reason pairs becomes an empty list, so a
            // successful run with such a result shows the plain success confirmation.
            List<KeyValuePair<Application.DataObjects.Customer, string>> failedUploads = args.Result as List<KeyValuePair<Application.DataObjects.Customer, string>> ??
                                          new List<KeyValuePair<Application.DataObjects.Customer, string>>();
            if (args.Success)
            {
                if (failedUploads.Count <= 0)
                {
                    ApplicationHelperTools.ShowConfirm(Localization.Application.LanvaRio3_GroupUpload_Success);
                }
                else
                {
                    var view = new ActionResultView();
                    view.Results = failedUploads;
                    view.Headline = Localization.Application.CustomerExport_GroupWorkoutResultHeadline;
                    view.AdditionalResultInfo = Localization.Application.CustomerExport_GroupWorkoutResultInfo;
                    EvmeVioUI.Instance.ShowDialog(view, Localization.Application.CustomerExport_GroupWorkoutResultHeadline, 750, 480, true, true);
                }
            }
            else
            {
                ApplicationHelperTools.ShowConfirm(String.Format(Localization.Application.LanvaRio3_GroupUpload_Failed, Errormessage));
            }
        }

        /// <summary>
        /// Joins the entries as "key (reason)" separated by commas, using each customer's string
        /// form; for example, two failures give "A (timeout), B (offline)", and an empty list
        /// returns null.
        /// </summary>
        private static string GetFailureString(List<KeyValuePair<Application.DataObjects.Customer, string>> failList)
        {
            string returnString = null;
            foreach (var kvp in failList)
            {
                if (returnString == null)
                {
                    returnString = kvp.Key + " (" + kvp.Value + ")";
                }
                else
                {
                    returnString += ", " + kvp.Key + " (" + kvp.Value + ")";
                }
            }
            return returnString;
        }

        internal static void GroupInvitation(IEnumerable<Application.DataObjects.Customer> customers)
        {
            var myGroupInvitation = new GroupInvitationPopup(customers) { Dock = DockStyle.Fill };
            // The dialog is sized from the popup plus a margin: a 600 by 400 popup yields a 620 by
            // 450 dialog.
            EvmeVioUI.Instance.ShowDialogWithoutToolBar(myGroupInvitation, "", myGroupInvitation.Width + 20, myGroupInvitation.Height + 50, null);
        }
    }
}
