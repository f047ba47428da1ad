/*
 * Declares the customer gender choice given to a protocol's parameter-set factory, and the event
 * arguments that carry one parsed BodyfatResult to listeners.
 */
using System;

namespace EvmeVio.Application.Interfaces.Tanita
{
    public class EvmeVioCustomer
    {
        public enum GenderType
        {
            Male,
            Female,
        }
    }

    public class TanitaReceiveBodyfatEventArgs : EventArgs
    {
        internal TanitaReceiveBodyfatEventArgs(BodyfatResult result)
        {
            Result = result;
        }

        public BodyfatResult Result { get; private set; }
    }
}
