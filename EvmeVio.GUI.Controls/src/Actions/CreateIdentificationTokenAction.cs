/*
 * Shows the check-in identification control for a customer through EvmeVioUI.ShowDialog, saves it
 * when the dialog returns OK, and closes the identification afterwards even if an exception
 * occurs. With no parameters the action finishes as failed. Otherwise it reports success whether
 * the dialog was confirmed or not.
 */
using EvmeVio.Application;
using EvmeVio.Application.Actions;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Controls.CheckIn;

namespace EvmeVio.GUI.Controls.Actions
{
    using Customer = EvmeVio.Application.DataObjects.Customer;
    /// <summary>
    /// action zür identifikation
    /// </summary>
    public class CreateIdentificationTokenAction : BaseAction
    {

        /// <summary>
        /// der standardisierte id-string
        /// </summary>
        public override string Id
        {
            get { return "CreateIdentificationToken"; }
        }

        /// <summary>
        /// erstellt eine neue instanz der CreateIdentificationTokenAction Klasse
        /// </summary>
        /// <returns>aktion</returns>
        public override IAction CreateInstance()
        {
            return new CreateIdentificationTokenAction();
        }

        /// <summary>
        /// startet die aktion
        /// </summary>
        protected override object OnExecute(params object[] parameter)
        {
            if (parameter.Length == 0)
            {
                OnActionFinished(new ActionEventArgs(false));
                return null;
            }
            

            // The first parameter must be a Customer or null, otherwise the cast throws before any
            // dialog is built.
            Customer customer = (Customer) parameter[0];
            CheckInIdentification idf = new CheckInIdentification();
            idf.Dock=System.Windows.Forms.DockStyle.Fill;
            idf.CurrentCustomer = customer;
            try
            {
                // Only DialogResult.OK leads to Save, and any other result skips straight to
                // closing the identification.
                if (
                    EvmeVioUI.Instance.ShowDialog(idf, "Identifikation", 800,
                                                    600,
                                                    true, true) == System.Windows.Forms.DialogResult.OK)
                {
                    idf.Save();

                }
            }
            finally
            {
                // This is in finally, so the identification is closed even when ShowDialog or Save
                // throws.
                idf.CloseIdentification();

            }
            // Like the early exit above, this path ends by calling OnActionFinished.
            OnActionFinished(new ActionEventArgs(true));
            return null;
        }

        /// <summary>
        /// Abort does nothing and raises no ActionFinished.
        /// </summary>
        protected override void OnAbort()
        {
            
        }
    }
}
