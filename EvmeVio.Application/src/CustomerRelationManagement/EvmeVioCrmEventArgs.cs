/*
 * Event data naming the customer an event concerns; Customer is set only through the constructor.
 */
using System;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Application.CustomerRelationManagement
{
    public class EvmeVioCrmEventArgs : EventArgs
    {

        public EvmeVioCrmEventArgs(Customer customer)
        {
            Customer = customer;
        }

        public Customer Customer { get; private set; }
    }
}
