/*
 * Plain containers for strength measurement results. EasyTorqueData groups one EasyTorqueDataSet
 * per exercise and side as public fields, each null until assigned. EasyTorqueDataSet holds one
 * result: norm value, peak in two units, weight-relative value, percent of norm, side, workout
 * status and the raw samples.
 */
using EvmeVio.Application.Broker;
using EvmeVio.Application;

namespace EvmeVio.Application.Interfaces.EasyTorque {
    public class EasyTorqueData  {
        public EasyTorqueDataSet Abduktoren;
        public EasyTorqueDataSet Adduktoren;
        public EasyTorqueDataSet ButterFly;
        public EasyTorqueDataSet ButterFlyReverse;
        public EasyTorqueDataSet EllbogenExtension;
        public EasyTorqueDataSet EllbogenExtensionLeft;
        public EasyTorqueDataSet EllbogenExtensionRight;
        public EasyTorqueDataSet EllbogenFlexion;
        public EasyTorqueDataSet EllbogenFlexionLeft;
        public EasyTorqueDataSet EllbogenFlexionRight;
        public EasyTorqueDataSet KnieExtension;
        public EasyTorqueDataSet KnieExtensionLeft;
        public EasyTorqueDataSet KnieExtensionRight;
        public EasyTorqueDataSet KnieFlexion;
        public EasyTorqueDataSet KnieFlexionLeft;
        public EasyTorqueDataSet KnieFlexionRight;
        public EasyTorqueDataSet LateralLinks;
        public EasyTorqueDataSet LateralRechts;
        public EasyTorqueDataSet RumpfExtension;
        public EasyTorqueDataSet RumpfFlexion;
    }

    public class EasyTorqueDataSet {
        /// <summary>
        /// This field is not a constructor parameter, so it stays false unless set afterwards.
        /// </summary>
        public bool DoubleSensorData = false;
        public double Maximum = -1;
        public double MaximumNewton = -1;
        /// <summary>
        /// The constructor stores the caller's array reference, so later changes to that array show
        /// up here.
        /// </summary>
        public double[] MeasurementData = new double[0];
        public TonusMeasurementSide MeasurementSide = TonusMeasurementSide.Undefined;
        public double Norm = -1;
        public double Percent = -1;
        public double Relativ = -1;
        public double Weight = -1;
        public TonusWorkoutStatus WorkoutStatus = TonusWorkoutStatus.Unknown;

        /// <summary>
        /// The parameter order differs from the field order: max comes before maxNewton and rel
        /// before percent, so swapped arguments compile without error.
        /// </summary>
        public EasyTorqueDataSet(double norm, double max, double maxNewton, double rel, double percent, TonusMeasurementSide side, double weight, TonusWorkoutStatus workoutStatus, double[] data) {
            Norm = norm;
            Maximum = max;
            Relativ = rel;
            Percent = percent;
            MeasurementData = data;
            MeasurementSide = side;
            MaximumNewton = maxNewton;
            Weight = weight;
            WorkoutStatus = workoutStatus;
        }
    }
}
