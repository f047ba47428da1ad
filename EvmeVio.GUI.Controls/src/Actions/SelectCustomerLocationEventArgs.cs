/*
 * Immutable result of the customer location selection: the form outcome and the chosen
 * CRMLocation, both set once in the constructor. SelectCustomerLocationAction passes a null
 * location when aborted.
 */
using EvmeVio.Application.Actions;
using EvmeVio.Application.CustomerRelationManagement;

namespace EvmeVio.GUI.Controls.Actions
{
    public class SelectCustomerLocationEventArgs : ActionEventArgs
    {
        private readonly ActionFormResult _result;
        private readonly CRMLocation _location;

        public SelectCustomerLocationEventArgs(ActionFormResult result, CRMLocation location)
        {
            _result = result;
            _location = location;
        }

        public CRMLocation Location
        {
            get { return _location; }
        }

        public ActionFormResult Result
        {
            get { return _result; }
        }
    }
}
