/*
 * Carries the outcome of the single-customer check setup to ActionFinished listeners: the dialog
 * result, the new check, the customer's previous check, the customers and the module template. All
 * values are fixed in the constructor and exposed only through getters.
 */
using EvmeVio.Application.Actions;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Modules;

namespace EvmeVio.GUI.Controls.Actions
{
    using Customer = EvmeVio.Application.DataObjects.Customer;
    public class CreateCheckDataEventArgs : ActionEventArgs
    {
        private readonly Application.DataObjects.Check _check;

        private readonly Customer[] _customers;

        private readonly Application.DataObjects.Check _lastCheck;

        private readonly ActionFormResult _result;

        private readonly ModuleActivationTemplate _template;

        /// <summary>
        /// Nothing is validated here. CreateCheckDataAction passes null for every object on cancel,
        /// so readers must check Result before using the other values.
        /// </summary>
        public CreateCheckDataEventArgs(ActionFormResult result, Application.DataObjects.Check check, Application.DataObjects.Check lastCheck, Customer[] customers, ModuleActivationTemplate template)
        {
            _result = result;
            _check = check;
            // When an unfinished check is continued, the same object arrives as both check and
            // lastCheck.
            _lastCheck = lastCheck;
            _customers = customers;
            _template = template;
        }

        /// <summary>
        /// der aktuelle check
        /// </summary>
        public Application.DataObjects.Check Check
        {
            get { return _check; }
        }

        /// <summary>
        /// der letzte check des kunden
        /// </summary>
        public Application.DataObjects.Check LastCheck
        {
            get { return _lastCheck; }
        }

        /// <summary>
        /// die zum check gehörenden kunden
        /// </summary>
        public Customer[] Customers
        {
            // The stored array reference is returned as passed to the constructor.
            get { return _customers; }
        }


        /// <summary>
        /// das moduletemplate des durchgeführten checks
        /// </summary>
        public ModuleActivationTemplate Template
        {
            get { return _template; }
        }

        /// <summary>
        /// ergebnis des dialogs
        /// </summary>
        public ActionFormResult Result
        {
            get { return _result; }
        }
    }
}
