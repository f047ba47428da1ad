/*
 * Broker event payload with a basal metabolic rate value, the name of its sender and an integer
 * evaluation, all set once in the constructor and read-only afterwards.
 */
using EvmeVio.Application.Broker;

namespace EvmeVio.Modules.RequiredModules.Grundumsatz
{
    public class GrundumsatzData : DataChangeEventArgs
    {
        public GrundumsatzData(string sender, double value, int evaluation)
        {
            this.Sender = sender;
            this.Value = value;
            this.Evalutation = evaluation;
        }


        public string Sender { get; private set; }
        public double Value { get; private set; }
        public int Evalutation { get; private set; }
    }
}
