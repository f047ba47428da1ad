/*
 * Connects the EasyTorque/EasyCheck measuring device to the host application. The constructor
 * creates the Measure device object, subscribes to its status changes and copies the configured
 * device type. StartUp registers the database type, shows a "not present" status and starts the
 * device; Stop disposes it. Status events flow through MeasureStatusChange to the broker watcher
 * and, when the state changes, to the UI status bar. CreateMeasurement runs the measurement
 * dialog, stores its properties per customer and exercise, and turns the samples into result sets.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Interfaces.EasyTorque.Configuration;
using EvmeVio.Application.Interfaces.EasyTorque.Measurement;
using EvmeVio.Application.Interfaces.EasyTorque.Properties;
using EvmeVio.GUI.Controls;
using System.Windows.Forms;

namespace EvmeVio.Application.Interfaces.EasyTorque {
    public class EasyTorqueInterface : IEvmeVioInterface, IDisposable, IEasyTorque {
        public const string ID = "EasyTorque";
        private readonly EasyTorqueConnectionStateWatcher _connectionStateWatcher;
        private Measure.Status _currentState;
        /// <summary>
        /// Stays false until a status is first shown through MeasureStatusChange; after that, a
        /// change to Offline is no longer shown.
        /// </summary>
        private bool _firstStateSet;

        public EasyTorqueInterface() {
            _connectionStateWatcher = new EasyTorqueConnectionStateWatcher();
            Measure = new Measure();
            Measure.StatusChange += MeasureStatusChange;
            // Reading Config.Instance here loads the stored configuration on first use.
            Measure.DeviceType = Config.Instance.DeviceType;
        }

        internal Measure Measure { get; }

        public static short CalibrationDiff1 {
            get { return Config.Instance.CalibrationSensor1; }
        }

        public static short CalibrationDiff2 {
            get { return Config.Instance.CalibrationSensor2; }
        }

        /// <summary>
        /// The watcher hears every event, including repeats. The UI hears only real changes, and a
        /// first status equal to the field's default value is never shown. Example: Offline, then
        /// Online, then Offline shows Offline and then Online, and the icon stays at Online.
        /// </summary>
        private void MeasureStatusChange(object sender, EventArgs e) {
            _connectionStateWatcher.OnConnectionStateChanged(Measure.CurrentStatus, Measure.StatusText);
            if (_currentState == Measure.CurrentStatus)
                return;
            _currentState = Measure.CurrentStatus;
            if (Measure.CurrentStatus == Measure.Status.Offline && _firstStateSet)
                return;
            _firstStateSet = true;
            PerformStatusInfoChange(Measure.CurrentStatus);
        }

        private void PerformStatusInfoChange(Measure.Status status) {
            string statusText = "";
            Image statusImage = null;

            // A status outside these four cases still posts an update, with empty text and no
            // image.
            switch (status) {
                case Measure.Status.Offline:
                    statusText = "EasyTorque ist offline.";
                    statusImage = Resources.tonus_offline;
                    break;
                case Measure.Status.Online:
                    statusText = "EasyTorque ist verfügbar.";
                    statusImage = Resources.tonus_online;
                    break;
                case Measure.Status.NoPower:
                    statusText = "Überprüfen Sie die Stromversorgung des EasyTorque Geräts.";
                    statusImage = Resources.tonus_power;
                    break;
                case Measure.Status.NoState:
                    statusText = "EasyTorque ist nicht vorhanden.";
                    statusImage = Resources.tonus_offline;
                    break;
            }


            EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(StatusInfoType.IconText, statusText, ID, statusImage));
        }

        internal static Config GetConfig {
            get { return Config.Instance; }
        }

        private void SaveProperties(MeasurementPropertiesDbObject properties) {
            // A DBId of -1 marks an object built by LoadProperties that is not yet in the
            // database, so it is inserted; any other id is updated.
            if (properties.DBId == -1) {
                EvmeVioApplication.Instance.Datalayer.InsertDataObject(properties);
            }
            else {
                EvmeVioApplication.Instance.Datalayer.UpdateDataObject(false, properties);
            }
        }

        private static string EscapeSqlLiteral(string value) {
            // Doubling single quotes lets the value sit inside a quoted SQL literal; null passes
            // through unchanged.
            return value == null ? null : value.Replace("'", "''");
        }

        private MeasurementPropertiesDbObject LoadProperties(string id, string customer) {
            AbstractDataObject[] objects = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(typeof(MeasurementPropertiesDbObject), string.Format("CustomerId='{0}' AND MeasureId='{1}'", EscapeSqlLiteral(customer), EscapeSqlLiteral(id)), null);
            // Only the first match is used. With no match, a new object with empty pad and grip
            // fields, ShowProperties true and DBId -1 is returned.
            if (objects != null && objects.Length > 0) {
                return (MeasurementPropertiesDbObject)objects[0];
            }
            return new MeasurementPropertiesDbObject() { DBId = -1, ShowProperties = true, Brustpolster = string.Empty, Fusspolster = string.Empty, Oberschenkelpolster = string.Empty, CustomerId = customer, Griff = string.Empty, MeasureId = id, Messhebel = string.Empty, Rueckenpolster = string.Empty, Seitenpolster = string.Empty };
        }

        #region IEasyTorque members

        public Measure.Status CurrentState {
            get { return Measure.CurrentStatus; }
        }

        public void PrepareCalibration() {
            Measure.PrepareCalibration();
        }

        public void StartMeasuring() {
            Measure.StartMeasuring();
        }

        public CalibrationData EndCalibration() {
            return Measure.EndCalibration();
        }

        public EasyTorqueDataSet[] CreateMeasurementFromValue(string moduleId, string measurementId, NormvalueMeasureType type, double max, double weight, TonusWorkoutStatus workoutstatus, Customer customer) {
            NormvalueGender gender = NormvalueGender.Male;
            // Gender 1 selects female; any other value selects male.
            if (customer.Gender == 1)
                gender = NormvalueGender.Female;

            double norm = Measure.GetNormValue(measurementId, gender, type, weight, customer.GetAge(), workoutstatus);
            // Example: max 50, weight 80, norm 700 gives newton 490.5, relative about 6.13 and
            // percent about 70.07. A weight or norm of zero does not throw, because double
            // division returns infinity or NaN.
            double newton = max * 9.81;
            double relative = newton / weight;
            double percent = (newton * 100) / norm;
            var side = TonusMeasurementSide.Both;

            if (type == NormvalueMeasureType.Left)
                side = TonusMeasurementSide.Left;
            else if (type == NormvalueMeasureType.Right)
                side = TonusMeasurementSide.Right;

            // A typed-in value has no samples, so the data array is empty.
            EasyTorqueDataSet measurement = new EasyTorqueDataSet(norm, max, newton, relative, percent, side, weight, workoutstatus, new double[0]);

            return new[] { measurement };
        }

        /// <summary>
        /// Returns null when the dialog is not confirmed with OK, when it produced no data, or when
        /// the EasyCheck data cannot be split.
        /// </summary>
        public EasyTorqueDataSet[] CreateMeasurement(string moduleId, string measurementId, string name, Image testImage, bool singleSided, EasyCheckSensorConfig sensorSetting, double weight, TonusWorkoutStatus workoutStatus, Customer customer, TonusDeviceTypeEnum deviceType, PropertyConfiguration propertypreset, Image propertyImage) {
            var mc = new MeasurementControl(Measure, measurementId, name, testImage, customer, weight, singleSided, sensorSetting, workoutStatus);

            var properties = LoadProperties(measurementId, customer.Internal.InternalId);
            mc.SetProperties(properties, propertypreset, propertyImage, Config.Instance.DeviceType);

            if (EvmeVioUI.Instance.ShowDialog(mc, "Messung", 950, 640, true, true) == DialogResult.OK) {
                properties = mc.GetProperties();
                // Properties are saved on OK before the data is checked, so they persist even when
                // null is returned.
                SaveProperties(properties);

                var data = mc.MeasurementData;
                if (data == null)
                    return null;


                var side = mc.MeasurementSide;
                var norm = mc.Norm;

                if (deviceType == TonusDeviceTypeEnum.EasyCheck) {
                    // EasyCheck samples arrive interleaved and are split into left and right.
                    double[][] all = SplitData(data);
                    if (all == null)
                        return null;

                    // Each side gets its own copy because the ref parameter may halve the norm.
                    var normLeft = norm;
                    var normRight = norm;

                    // Passing Left or Right means the halving in CreateDatasetFromMeasurementData
                    // never applies to these two sets. Both sets are built before the sensor
                    // setting chooses which to return.
                    var sensorLeft = CreateDatasetFromMeasurementData(singleSided, weight, workoutStatus, all[0], TonusMeasurementSide.Left, sensorSetting, ref normLeft);
                    var sensorRight = CreateDatasetFromMeasurementData(singleSided, weight, workoutStatus, all[1], TonusMeasurementSide.Right, sensorSetting, ref normRight);

                    switch (sensorSetting) {
                        case EasyCheckSensorConfig.LR:
                            return new[] { sensorLeft, sensorRight };
                        case EasyCheckSensorConfig.L:
                            return new[] { sensorLeft };
                        case EasyCheckSensorConfig.R:
                            return new[] { sensorRight };
                        default:
                            return new[] { sensorLeft, sensorRight };
                    }
                }
                else {
                    var sensor = CreateDatasetFromMeasurementData(singleSided, weight, workoutStatus, data, side, sensorSetting, ref norm);
                    return new[] { sensor };
                }
            }

            return null;
        }

        /// <summary>
        /// Even indices go to the first array and odd ones to the second. Example: [1,2,3,4,5]
        /// gives [1,3,5] and [2,4], and a single sample leaves the second array empty. Null or
        /// empty input returns null.
        /// </summary>
        public double[][] SplitData(double[] data) {
            if (data == null || data.Length == 0)
                return null;

            var all = new[] { new List<double>(), new List<double>() };
            for (int i = 0; i < data.Length; i++) {
                all[i % 2].Add(data[i]);
            }
            return new[] { all[0].ToArray(), all[1].ToArray() };
        }

        private static EasyTorqueDataSet CreateDatasetFromMeasurementData(bool singleSided, double weight, TonusWorkoutStatus workoutStatus, double[] data, TonusMeasurementSide side, EasyCheckSensorConfig sensorConfig, ref double norm) {
            double newton = GetNewtonValueFromMeasurement(data);

            // Halves both the peak and the norm, and the halved norm reaches the caller through
            // ref. Example: newton 600 and norm 800 become 300 and 400, so percent stays 75. With
            // weight 75, max is about 30.58 and relative is 4.
            if (!singleSided && side == TonusMeasurementSide.Both && sensorConfig != EasyCheckSensorConfig.LR) {
                newton = newton * 0.5;
                norm = norm * 0.5;
            }

            // Dividing by 9.81 undoes the factor used in CreateMeasurementFromValue, so Maximum
            // has the same unit on both paths.
            double max = newton / 9.81;
            double relative = newton / weight;
            double percent = (newton * 100) / norm;

            var measurement = new EasyTorqueDataSet(norm, max, newton, relative, percent, side, weight, workoutStatus, data);

            return measurement;
        }

        /// <summary>
        /// Returns the largest sample. An empty array, or one whose samples are all below -1,
        /// returns -1.
        /// </summary>
        private static double GetNewtonValueFromMeasurement(double[] data) {
            double maxValue = -1;
            for (int i = 0; i < data.Length; i++) {
                maxValue = Math.Max(data[i], maxValue);
            }
            return maxValue;
        }

        #endregion

        #region IEvmeVioInterface members

        public string Id {
            get { return ID; }
        }

        public void StartUp() {
            // The check keeps a second StartUp from registering the type again.
            if (!EvmeVioApplication.Instance.Datalayer.IsRegistered(typeof(MeasurementPropertiesDbObject)))
                EvmeVioApplication.Instance.Datalayer.RegisterDataObjectType(typeof(MeasurementPropertiesDbObject));

            // This direct call sets neither _currentState nor _firstStateSet, so the first device
            // event is still handled as the first status.
            PerformStatusInfoChange(Measure.Status.NoState);
            Measure.StartUp();
        }

        public void Stop() {
            // Stop is where the device is released; Dispose on this class does nothing.
            Measure.Dispose();
        }

        public bool IsActive {
            get { return Config.Instance.IsActive; }
        }

        public void RegisterWatchers(IModuleBroker broker) {
            broker.AddModuleDataWatcher(ID, "EasyTorqueConnectionState", _connectionStateWatcher);
        }

        public void RegisterToWatchers(IModuleBroker broker) { }

        public void Configure(InterfaceInformation interfaceInformation, bool useLocalConfig, XmlNode xmlNode) { }

        public void RefreshConfiguration(string config) {
        }

        public event InterfaceDataReceivedEventHandler DataReceived;

        public void Dispose() {
        }
        #endregion
    }
}
