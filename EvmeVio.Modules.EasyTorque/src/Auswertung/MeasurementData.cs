/*
 * Immutable IIsometricValues record holding the values of one measurement. The constructor takes
 * norm, norm newton, maximum, maximum newton, relative and percent in that order.
 */
using System.Drawing;
using EvmeVio.Modules.MuscleChecks;

namespace EvmeVio.Modules.EasyTorque.Auswertung
{
    public class MeasurementData : IIsometricValues 
    {
        public MeasurementData(string name, double norm, double normNewton, double max, double maxNewton, double relative, double percent )
        {
            Name = name;
            Normvalue = norm;
            Maximum = max;
            Relative = relative;
            Percent = percent;
            MaximumNewton = maxNewton;
            NormValueNewton = normNewton;
        }
        public double Normvalue { get; } 
        public double Percent { get; } 
        public double Maximum { get;}
        public double NormValueNewton { get; }
        public double MaximumNewton { get; }
        public double Relative { get;  }
        /// <summary>
        /// Always null, so consumers get no diagram image from this type.
        /// </summary>
        public Image Diagram { get {return null;} }
        public string Name { get; }
        /// <summary>
        /// The constructor sets neither FirstCheck nor ReCheck, so both read 0.
        /// </summary>
        public double FirstCheck { get; }
        public double ReCheck { get; }
    }
}
