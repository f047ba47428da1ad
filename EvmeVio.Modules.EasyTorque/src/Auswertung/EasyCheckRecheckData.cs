namespace EvmeVio.Modules.EasyTorque.Auswertung
{
    /// <summary>
    /// This class is only used to store the myostatic strength
    /// of the first and last check of the selected customer.
    /// </summary>
    public class EasyCheckRecheckData
    {
        /// <summary>
        /// Null means no value could be read for that side and check.
        /// </summary>
        public double? LastCheckLeft, LastCheckRight;
        public double? FirstCheckLeft, FirstCheckRight;
    }
}
