using System.Collections.Generic;
using System.Linq;
using EvmeVio.Application.Actions;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Modules;

namespace EvmeVio.GUI.Controls.Actions
{
    using Group = EvmeVio.Application.DataObjects.Group;
    using Customer = EvmeVio.Application.DataObjects.Customer;
    /// <summary>
    /// Eventargumente der CheckGroupAction
    /// </summary>
    public class CreateGroupCheckDataEventArgs : ActionEventArgs
    {
        /// <summary>
        /// Ergebnis der GroupInfoForm
        /// </summary>
        private readonly ActionFormResult _result;
        /// <summary>
        /// Liste der Checkups der Gruppe
        /// </summary>
        private Dictionary<Customer,Application.DataObjects.Check> _currentChecks;

        /// <summary>
        /// Liste der letzten Checkups der Gruppe
        /// </summary>
        private Dictionary<Customer, Application.DataObjects.Check> _lastChecks;

        /// <summary>
        /// ausgewählte Gruppe
        /// </summary>
        private readonly Group _group;

        /// <summary>
        /// das Moduletemplate des durchgeführten Checks
        /// </summary>
        private readonly ModuleActivationTemplate _template;

        /// <summary>
        /// Erstellung der Eventargumente
        /// </summary>
        public CreateGroupCheckDataEventArgs(ActionFormResult result, Dictionary<Customer, Application.DataObjects.Check> checks, Dictionary<Customer, Application.DataObjects.Check> lastChecks, Group group, ModuleActivationTemplate template)
        {
            _result = result;
            _currentChecks = checks;
            _lastChecks = lastChecks;
            _group = group;
            _template = template;
        }

        /// <summary>
        /// Liste der erstellten Checks
        /// </summary>
        public Dictionary<Customer, Application.DataObjects.Check> CurrentChecks
        {
            get { return _currentChecks; }
        }

        /// <summary>
        /// Liste der letzen Checks
        /// </summary>
        public Dictionary<Customer, Application.DataObjects.Check> LastChecks
        {
            get { return _lastChecks; }
        }

        /// <summary>
        /// Die aktuellen Kunden der Gruppe
        /// </summary>
        public Customer[] Customers
        {
            // Throws on a cancelled result, because the current checks are null. The order follows
            // the dictionary's key enumeration.
            get { return new List<Customer>(_currentChecks.Keys).ToArray(); }
        }

        /// <summary>
        /// Die Gruppe
        /// </summary>
        public Group Group
        {
            get { return _group; }
        }

        /// <summary>
        /// das moduletemplate des durchgeführten Checks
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
