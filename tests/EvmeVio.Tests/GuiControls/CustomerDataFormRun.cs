// The customer data form as the create and edit customer actions make it, in a started program
// (ScreenStart) of an application domain of its own.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Customer;
using EvmeVio.Tests.DesktopCore;
using Customer = EvmeVio.Application.DataObjects.Customer;

namespace EvmeVio.Tests.GuiControls
{
    /// <summary>
    /// Serializable so the result is copied back out of the run's application domain, while the run
    /// itself is called across by reference.
    /// </summary>
    [Serializable]
    public class CustomerFormResult
    {
        public string CreateResult;
        public string EditResult;
        public int FoundByNewName;
        public string StoredEmail;
        public string StoredGivenName;
        public string RefusedResult;
        public bool NameMarked;
        public bool SavingStarted;
        public List<string> Messages = new List<string>();
        public List<string> Dialogs = new List<string>();
        public List<string> Errors = new List<string>();
    }

    public class CustomerDataFormRun : MarshalByRefObject
    {
        /// <summary>
        /// Presses OK and waits for ActionFinished. Returns its result text, or null if it never
        /// came.
        /// </summary>
        private static string Submit(CustomerDataForm form, List<string> errors)
        {
            string result = null;
            // The handler is attached before the click, so a finish raised during the click is not
            // missed.
            form.ActionFinished += (f, args) => result = args.Result.ToString();
            // The OK handler is private and is called by name.
            ScreenStart.Call(form, "_buttonOk_Click", form, EventArgs.Empty);
            // Until the form finishes, or its save worker is done and its completion has come back.
            var worker = ScreenStart.Field<System.ComponentModel.BackgroundWorker>(form, "_saveCustomerWorker");
            ScreenStart.Pump(() => result != null || !worker.IsBusy, 20, errors);
            // A second, shorter wait covers a finish that arrives after the worker has stopped.
            ScreenStart.Pump(() => result != null, 1, errors);
            return result;
        }

        /// <summary>
        /// Sets the text of the private field's control directly, in place of typing.
        /// </summary>
        private static void Type(CustomerDataForm form, string field, string text)
        {
            ScreenStart.Field<Control>(form, field).Text = text;
        }

        /// <summary>
        /// Creates a customer through the form as CreateNewCustomerAction makes it; with
        /// <paramref name="newName"/> then changes its name through the form as EditCustomerAction
        /// makes it. Looks the customer up by the name it has at the end.
        /// </summary>
        public CustomerFormResult CreateChangeFind(string dataFolder, string newName)
        {
            var result = new CustomerFormResult();
            var application = ScreenStart.Start(dataFolder);
            // Confirm messages go into the result instead of onto the screen. The hook is cleared
            // in finally, so later runs in the domain do not write into this result.
            ApplicationHelperTools.ShowConfirmAction = m => result.Messages.Add(m);
            // Dialogs are answered and recorded until disposed in finally.
            var dialogs = ScreenStart.AnswerDialogs(result.Dialogs);
            try
            {
                string id;
                using (var form = new CustomerDataForm())
                {
                    Type(form, "_textName", "Muster");
                    Type(form, "_textGivenName", "Erika");
                    // The spaces around the address are part of the input; StoredEmail shows what
                    // the form keeps of them.
                    Type(form, "_textEmail", " erika@example.org ");
                    result.CreateResult = Submit(form, result.Errors);
                    // Stays null when no customer came out of the create.
                    id = form.CurrentCustomer?.Internal.InternalId;
                }

                if (newName != null)
                {
                    // The edit form gets the customer as stored, with its image and tokens, as the
                    // edit action passes them.
                    var stored = Customer.GetCustomerById(id);
                    using (var form = new CustomerDataForm(stored, stored.GetImage(), stored.GetRelatedTokens()))
                    {
                        Type(form, "_textName", newName);
                        result.EditResult = Submit(form, result.Errors);
                    }
                }

                int session = application.Datalayer.OpenSession();
                try
                {
                    // Looked up by the given name and the family name at the end; without a rename
                    // it is still Muster.
                    var found = Customer.GetCustomerByName("Erika", newName ?? "Muster", session);
                    result.FoundByNewName = found.Count;
                    result.StoredEmail = found.FirstOrDefault()?.Contact.Email;
                    result.StoredGivenName = found.FirstOrDefault()?.GivenName;
                }
                finally
                {
                    application.Datalayer.CloseSession(session);
                }
                return result;
            }
            finally
            {
                // The dialog answers and confirm hook are undone before the application is
                // disposed.
                dialogs.Dispose();
                ApplicationHelperTools.ShowConfirmAction = null;
                application.Dispose();
            }
        }

        /// <summary>A new customer without a name, submitted: the form's check refuses it.</summary>
        public CustomerFormResult SubmitWithoutName(string dataFolder)
        {
            var result = new CustomerFormResult();
            var application = ScreenStart.Start(dataFolder);
            ApplicationHelperTools.ShowConfirmAction = m => result.Messages.Add(m);
            var dialogs = ScreenStart.AnswerDialogs(result.Dialogs);
            try
            {
                using (var form = new CustomerDataForm())
                {
                    Type(form, "_textGivenName", "Max");
                    string refused = null;
                    form.ActionFinished += (f, args) => refused = args.Result.ToString();
                    ScreenStart.Call(form, "_buttonOk_Click", form, EventArgs.Empty);
                    // No error list here; a refusal that never comes leaves RefusedResult null.
                    ScreenStart.Pump(() => refused != null, 3);
                    result.RefusedResult = refused;
                    // A CurrentCustomer on the form counts as a started save.
                    result.SavingStarted = form.CurrentCustomer != null;
                    // The name label taking the error text colour is how the form marks the
                    // missing name.
                    result.NameMarked = ScreenStart.Field<Control>(form, "_labelName").ForeColor == GUITools.GetColor(EvmeVioColors.ErrorText);
                }
                return result;
            }
            finally
            {
                dialogs.Dispose();
                ApplicationHelperTools.ShowConfirmAction = null;
                application.Dispose();
            }
        }
    }
}
