/*
 * Carries the outcome of a customer check import to the action's finish listeners: a success flag
 * and the reloaded customer. The customer is null on the failure path, where
 * ImportEvmeVioDataAction passes no customer.
 */
using System;

using EvmeVio.Application.Actions;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.GUI.Controls.Actions
{
    using Customer = EvmeVio.Application.DataObjects.Customer;

    public class CustomerEvmeVioImportActionEventArgs : ActionEventArgs
    {
        private readonly Customer _customer;
        private readonly Boolean _success;

        public CustomerEvmeVioImportActionEventArgs(Boolean success, Customer customer)
        {
            _success = success;
            _customer = customer;
        }

        public Boolean Success
        {
            get { return _success; }
        }

        public Customer Customer
        {
            get { return _customer; }
        }
    }
}
