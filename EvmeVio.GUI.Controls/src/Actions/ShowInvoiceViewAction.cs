/*
 * Shows the invoice view as the current action control, building it once and reusing it on every
 * later run.
 */
using EvmeVio.Application.Actions;
using EvmeVio.Application.BackOffice;
using EvmeVio.GUI.Controls.BackOffice;

namespace EvmeVio.GUI.Controls.Actions
{
    public class ShowInvoiceViewAction : BaseAction
    {
        /// <summary>
        /// Static, so all instances share one view; it stays null until the first OnExecute.
        /// </summary>
        private static InvoiceView _view;

        public override string Id => "ShowInvoiceView";

        public override IAction CreateInstance()
        {
            return new ShowInvoiceViewAction();
        }

        protected override object OnExecute(params object[] parameter)
        {
            if (_view == null)
            {
                // The browser cache folder is cleared only when the view is first created, not on
                // later runs.
                BackofficeTools.ClearBrowserCacheFolder();
                _view = new InvoiceView();
            }

            EvmeVioUI.Instance.SetActionControl(_view);

            return null;
        }

        protected override void OnAbort()
        {
            OnActionFinished(new ActionEventArgs());
        }
    }
}
