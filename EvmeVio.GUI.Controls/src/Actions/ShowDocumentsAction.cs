/*
 * Opens the document view in a modal dialog of 1024 by 768 for the customer given as the first
 * argument. An optional second argument names a document to select, and the type SelectDocument
 * returns is passed to DisableTabs. With no arguments nothing is shown.
 */
using System;

using EvmeVio.Application.Actions;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Controls.Customer;

namespace EvmeVio.GUI.Controls.Actions
{
    using Customer = EvmeVio.Application.DataObjects.Customer;

    public class ShowDocumentsAction : BaseAction
    {
        public override string Id
        {
            get { return "ShowDocuments"; }
        }

        public override IAction CreateInstance()
        {
            return new ShowDocumentsAction();
        }

        protected override Object OnExecute(params Object[] parameter)
        {
            if (parameter.Length == 0)
                return null;

            String openTab = null;
            Customer customer = (Customer)parameter[0];

            // Any object works as the second argument, since only its ToString text is used.
            if(parameter.Length > 1)
                openTab = parameter[1].ToString();

            CustomerDocumentView ui = new CustomerDocumentView {DialogMode = true, Customer = customer, IsAllowed = true};
            if(openTab != null)
            {
                var openType = ui.SelectDocument(openTab, false);
                ui.DisableTabs(openType);
            }

            EvmeVioUI.Instance.ShowDialog(ui, "Dokumente für " + customer.GivenName + " " + customer.Name, 1024, 768, false, true);
            return null;
        }

        protected override void OnAbort()
        {
        }
    }
}
