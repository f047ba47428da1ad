/*
 * Carries a TallaNex measurement to the module broker. The watcher's method hands the given
 * arguments unchanged to whoever subscribed to DataChanged. The arguments hold one numeric reading
 * per vital sign and a matching Submit flag for each, plus device details and an overall Submit
 * and EventFinished flag.
 */
using EvmeVio.Application.Broker;

namespace EvmeVio.Application.Interfaces.TallaNex.HealthCareManager
{
    public class TallaNexMeasurementWatcher : IModuleDataWatcher
    {
        public event DataChangedEventHandler DataChanged;

        /// <summary>
        /// Does nothing when no handler is attached, so raising a measurement before anyone
        /// subscribes loses it.
        /// </summary>
        public void OnTallaNexMeasurementChanged(TallaNexMeasurementEventArgs args)
        {
            if(DataChanged != null)
                DataChanged.Invoke(this, args);
        }
    }


    public class TallaNexMeasurementEventArgs : DataChangeEventArgs
    {
        /// <summary>
        /// Every reading and DeviceType start at -1, DeviceName starts empty and every flag starts
        /// false. A value the sender never sets therefore reads as -1; for example, a sender that
        /// sets only Weight = 72.5 leaves Pulse, Systolic and the rest at -1.
        /// </summary>
        public TallaNexMeasurementEventArgs()
        {
            DeviceName = "";
            DeviceType = -1;
            Weight = -1;
            Impedance = -1;
            Musclemass = -1;
            Bodywater = -1;
            Bodyfat = -1;
            Glucose = -1;
            Diastolic = -1;
            Systolic = -1;
            Pulse = -1;
            SubmitWeight = false;
            SubmitImpedance = false;
            SubmitMusclemass = false;
            SubmitBodywater = false;
            SubmitBodyfat = false;
            SubmitGlucose = false;
            SubmitDiastolic = false;
            SubmitSystolic = false;
            SubmitPulse = false;
            Submit = false;
            EventFinished = false;
        }

        public double Pulse
        {
            get;
            set;
        }

        public double Systolic
        {
            get;
            set;
        }

        public double Diastolic
        {
            get;
            set;
        }

        public double Glucose
        {
            get;
            set;
        }

        public double Bodyfat
        {
            get;
            set;
        }

        public double Bodywater
        { 
            get;
            set;
        }

        public double Musclemass
        {
            get;
            set;
        }

        public double Impedance
       {
            get;
            set; 
       }

        public double Weight
       {
            get;
            set; 
       }

        public int DeviceType
        {
            get;
            set;
        }

        public string DeviceName
        {
            get;
            set;
        }

        /// <summary>
        /// A flag of its own, apart from the per-value Submit flags below, and set independently of
        /// them.
        /// </summary>
        public bool Submit
        {
            get;
            set;
        }

        public bool SubmitPulse
        {
            get;
            set;
        }

        public bool SubmitSystolic
        {
            get;
            set;
        }

        public bool SubmitDiastolic
        {
            get;
            set;
        }

        public bool SubmitGlucose 
        { 
            get;
            set;
        }

        public bool SubmitBodyfat 
        { 
            get;
            set;
        }

        public bool SubmitBodywater 
        { 
            get;
            set;
        }

        public bool SubmitMusclemass 
        { 
            get;
            set;
        }

        public bool SubmitImpedance 
        { 
            get;
            set;
        }

        public bool SubmitWeight 
        { 
            get;
            set;
        }

        /// <summary>
        /// Starts false; the constructor does not tie it to any other property.
        /// </summary>
        public bool EventFinished
        {
            get;
            set;
        }
    }
}
