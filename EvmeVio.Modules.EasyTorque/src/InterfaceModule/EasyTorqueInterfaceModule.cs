/*
 * Connects EasyTorque measurements to the module framework. The broker services registered here
 * either start a measurement on the device interface or build one from an entered maximum, and
 * each non-null data set returned goes to the dataset watcher. Incoming data sets, whether from
 * the subscribed data watcher or from the fill-data service, end in CreateResultEntry. That method
 * keeps one MeasurementRecord per measurement id in StoredMeasurements, with a type code of 900
 * plus a per-test code plus a side offset. Both measurement paths first need a body weight from
 * the Koerperdaten service and stop with a warning when none is set.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Interfaces.EasyTorque;
using EvmeVio.Application.Interfaces.EasyTorque.Configuration;
using EvmeVio.Application.Interfaces.EasyTorque.Measurement;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls;
using EvmeVio.Modules.EasyTorque.Properties;
using EvmeVio.Modules.RequiredModules.Koerperdaten;
using EvmeVio.Application;

namespace EvmeVio.Modules.EasyTorque.InterfaceModule {
    public class Module : AbstractModule {

        private readonly ModuleUI _ui;
        /// <summary>
        /// Set by the constructor, so it refers to the most recently constructed module.
        /// </summary>
        internal static Module Instance { get; private set; }
        /// <summary>
        /// Receives each non-null data set produced by CreateMeasurement and
        /// CreateMeasurementFromValue, and is registered with the broker under this module's ID as
        /// the EasyTorqueDataSet watcher.
        /// </summary>
        private readonly EasyTorqueDataSetWatcher _watcher;
        private static readonly ILog Logger = LogManager.GetLogger(typeof(Module));
        /// <summary>
        /// Holds one record per measurement id; the code here only adds or updates entries and
        /// never removes them.
        /// </summary>
        internal List<MeasurementRecord> StoredMeasurements { get; private set; } = new List<MeasurementRecord>();

        public Module() {
            // Instance is assigned before the UI is built, so it is already set while ModuleUI's
            // constructor runs.
            Instance = this;
            _watcher = new EasyTorqueDataSetWatcher();
            _ui = new ModuleUI(this);
        }

        void OnConnectionStateChanged(object sender, DataChangeEventArgs args) {
            // Events of any other type from this watcher are ignored.
            if(!(args is EasyTorqueConnectionStateChangedEventArgs state)) {
                return;
            }

            _ui.SetStatus(state.State, state.Text);
        }

        protected override List<ModuleDependency> CreateDependencies() {
            return null;
        }

        protected override void RegisterWatchers(IModuleBroker broker) {
            // Service keys are this module's ID plus a suffix, so an ID of X gives
            // X.createMeasurement; callers must use the same key.
            broker.AddModuleService(ID + ".createMeasurement", new CreateMeasurementHandler(CreateMeasurement));
            broker.AddModuleService(ID + ".createMeasurementData", new CreateMeasurementDataHandler(CreateMeasurementFromValue));
            broker.AddModuleDataWatcher(ID, "EasyTorqueDataSet", _watcher);

            broker.AddModuleService(ID + ".sendFillData", new ReceiveFillDataHandler(ReceiveFillData));
        }
        private void ReceiveFillData(string moduleId, string measurementId, string sideDescriptor, EasyTorqueDataSet data) {
            // The side descriptor is appended to the measurement id, so each side is stored under
            // its own key: id A with descriptor L becomes AL.
            CreateResultEntry(new EasyTorqueDataChangedEventArgs(moduleId, measurementId + sideDescriptor, data));
        }

        public override void RegisterToWatchers(IModuleBroker broker) {
            broker.RegisterToDataWatcher("EasyTorque", "EasyTorqueConnectionState", OnConnectionStateChanged);
            // Data sets published under EasyTorqueInterface end in CreateResultEntry, as data from
            // the sendFillData service does.
            broker.RegisterToDataWatcher("EasyTorqueInterface", "EasyTorqueDataSet", OnEasyTorqueDataChange);
        }

        void OnEasyTorqueDataChange(object sender, DataChangeEventArgs eventArgs) {
            if(eventArgs is EasyTorqueDataChangedEventArgs easyTorqueData) {
                CreateResultEntry(easyTorqueData);
            }
        }

        protected override void Configure(XmlNode config) {

        }

        protected override IModuleUI CreateUserInterface() {
            return _ui;
        }

        public override long ActivationCode => 8482;
        public override bool Required => false;
        internal double GetWeight() {
            var weight = 0.0;
            // Returns 0.0 when the Koerperdaten service is missing or is not of the expected type;
            // callers treat any value at or below zero as no weight.
            if(ModuleBroker.Instance.ServiceAvailable("Koerperdaten.persistent")) {
                KoerperdatenPersistentService service = ModuleBroker.Instance.GetModuleService("Koerperdaten.persistent") as KoerperdatenPersistentService;
                if (service != null) {
                    // The weight is looked up by the internal id of the broker's current customer.
                    weight = service.Invoke(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId).Weight;
                }
            }
            return weight;
        }
        public void CreateResultEntry(EasyTorqueDataChangedEventArgs args) {
            // Linear search by measurement id; when data is present, the first match is updated in
            // place, so repeated data for the same id replaces earlier values instead of adding a
            // record.
            foreach (var storedMeasurement in StoredMeasurements) {
                if (storedMeasurement.MeasurementID == args?.MeasurementId&&args?.EasyTorqueData!=null) {
                    FillMeasurementValues(args, storedMeasurement);
                    return;
                }
            }
            // No match was found, so a new record keyed by module and measurement id is filled and
            // appended.
            MeasurementRecord toStore = new MeasurementRecord(args.ModuleId, args.MeasurementId);
            FillMeasurementValues(args, toStore);
            StoredMeasurements.Add(toStore);
        }

        private void FillMeasurementValues(EasyTorqueDataChangedEventArgs args, MeasurementRecord measurement) {
            measurement.Maximalkraft = args.EasyTorqueData.MaximumNewton;
            measurement.ProzentVonReferenz = args.EasyTorqueData.Percent;
            measurement.Referenzwert = args.EasyTorqueData.Norm;
            measurement.RelativeIsometrischeKRaft = args.EasyTorqueData.Relativ;
            // The type code is looked up from the module id, not the measurement id, so the
            // 900-based test code applies only when the module id matches a switch case; otherwise
            // only the side offset remains.
            measurement.TypMessung = GetMeasurementType(args.ModuleId, args.EasyTorqueData.MeasurementSide);
            // The timestamp is reset on every update, so it reflects the latest data rather than
            // the first.
            measurement.MeasureDate = DateTime.Now;
            measurement.Title = args.MeasurementId;
            measurement.ModuleId = args.ModuleId;
        }

        public static int GetMeasurementType(EasyTorqueDataChangedEventArgs args) {
            // -1 marks a missing event; the lookup below uses the measurement id.
            if(args == null) {
                return -1;
            }
            return GetMeasurementType(args.MeasurementId, args.EasyTorqueData.MeasurementSide);
        }

        public static int GetMeasurementType(string id, TonusMeasurementSide side) {
            int type = 0;

            // Test codes come in pairs three apart (11/14, 21/24 and so on), leaving room for side
            // offsets. Example: EasyTorqueKnieFlexion with Both gives 900 + 11 + 1 = 912, and with
            // Left or Right 913.
            switch(id) {
                case "EasyTorqueKnieFlexion":
                    type = 900 + (11);
                    break;
                case "EasyTorqueKnieExtension":
                    type = 900 + (14);
                    break;
                case "EasyTorqueEllbogenFlexion":
                    type = 900 + (21);
                    break;
                case "EasyTorqueEllbogenExtension":
                    type = 900 + (24);
                    break;
                case "EasyTorqueRumpfFlexion":
                    type = 900 + (32);
                    break;
                case "EasyTorqueRumpfExtension":
                    type = 900 + (35);
                    break;
                case "EasyTorqueLateralFlexionLinks":
                    type = 900 + (42);
                    break;
                case "EasyTorqueLateralFlexionRechts":
                    type = 900 + (45);
                    break;
                case "EasyTorqueRumpfRotationLinks":
                    type = 900 + (52);
                    break;
                case "EasyTorqueRumpfRotationRechts":
                    type = 900 + (55);
                    break;
                case "EasyTorqueButterfly":
                    type = 900 + (61);
                    break;
                case "EasyTorqueButterflyReverse":
                    type = 900 + (64);
                    break;
                case "EasyTorqueAdduktoren":
                    type = 900 + (71);
                    break;
                case "EasyTorqueAbduktoren":
                    type = 900 + (74);
                    break;
                case "EasyTorqueHand":
                    type = 900 + (81);
                    break;
                default:
                    // Unknown ids yield only the side offset, 1 or 2.
                    type = 0;
                    break;
            }

            // An undefined side makes GetSideValue throw, so the caller gets an exception instead
            // of a code.
            return type + GetSideValue(side);
        }

        public static int GetSideValue( EasyTorqueDataChangedEventArgs args) {
            // Delegates to the side overload for the event's data set.
            if(args != null) {
                TonusMeasurementSide side = args.EasyTorqueData.MeasurementSide;
                return GetSideValue(args.EasyTorqueData.MeasurementSide);
            }
            throw new Exception("Undefined EasyTorque MeasurementSide " + args.EasyTorqueData.MeasurementSide.ToString() + "encountered in "+ args.MeasurementId);
        }

        /// <summary>
        /// The offsets are 0 for alternating, 1 for together and 2 for unilateral. They are added
        /// to the test code, so they must stay below 3 to avoid running into the next test's block.
        /// The interface's sides are Left, Right and Both: both sides together, or one side alone
        /// (it has no alternating measurement, so offset 0 is not given).
        /// </summary>
        public static int GetSideValue(TonusMeasurementSide side) {
            switch(side) {
                case TonusMeasurementSide.Both:
                    return 1;
                case TonusMeasurementSide.Left:
                case TonusMeasurementSide.Right:
                    return 2;
                default:
                    throw new Exception("Undefined EasyTorque MeasurementSide " + side.ToString() + "encountered");
            }
        }

        public void CreateMeasurementFromValue(string moduleId, string measurementId, string name, NormvalueMeasureType type, double max) {
            double weight = -1D;
            try {
                weight = GetWeight();
                // Same weight check as in CreateMeasurement: without a stored weight, no norm
                // values can be computed, so the call ends after the warning.
                if (weight <= 0.0) {
                    EvmeVioUI.Instance.ShowWarning("Kein Gewicht vorhanden!", "Das Gewicht wird zur Berechnung der Normwerte benötigt. Bitte legen Sie zuerst unter Körperdaten das Gewicht fest!", true);
                    return;
                }
                // A null interface ends the call silently, with no warning shown.
                IEasyTorque easyTorque = GetInterface();
                if (easyTorque == null) {
                    return;
                }
                // The entered maximum, the weight, the UI's workout status and the current
                // customer go to the interface, which returns the data sets to publish.
                var data = easyTorque.CreateMeasurementFromValue(moduleId, measurementId, type, max, weight, _ui.WorkoutStatus, ModuleBroker.Instance.CurrentCustomer);
                if (data != null) {
                    foreach (var set in data) {
                        if (set != null) {
                            // This forwards the caller's moduleId, as CreateMeasurement does.
                            // Results created from entered values are therefore attributed to the
                            // calling test module.
                            _watcher.OnNewEasyTorqueData(moduleId, measurementId, set);
                        }
                    }
                }
            }
            catch (Exception e) {
                // Errors are logged and not rethrown, so broker callers see no exception.
                Logger.Error(e);
            } 
        }
        public void CreateMeasurement(string moduleId, string measurementId, string name, Image testImage,bool singleSided, EasyCheckSensorConfig sensorSetting,PropertyConfiguration propertyPreset) {

            try {
                
                double weight = GetWeight();
                if(weight <= 0.0) {
                    EvmeVioUI.Instance.ShowWarning("Kein Gewicht vorhanden!", "Das Gewicht wird zur Berechnung der Normwerte benötigt. Bitte legen Sie zuerst unter Körperdaten das Gewicht fest!",true);
                    return;
                }
                IEasyTorque easyTorque = GetInterface();
                if(easyTorque == null) {
                    return;
                }
                // A missing resource gives a null image; a resource that is not an Image throws,
                // and the catch below logs it.
                var preset = (Image)Resources.ResourceManager.GetObject(propertyPreset.ImageId);
                // The device type from Config and the preset with its image go to the interface
                // together with the weight and workout status.
                var datasets = easyTorque.CreateMeasurement(moduleId, measurementId, name, testImage, singleSided, sensorSetting, weight, _ui.WorkoutStatus, ModuleBroker.Instance.CurrentCustomer, Config.Instance.DeviceType, propertyPreset,preset);
                if (datasets != null) {
                    foreach(var set in datasets) {
                        if (set != null) {
                            _watcher.OnNewEasyTorqueData(moduleId, measurementId, set);
                        }
                    }
                }
            }
            catch(Exception e) {
                // Errors are logged and not rethrown, as in CreateMeasurementFromValue.
                Logger.Error(e);
            }            
        }

        private static IEasyTorque GetInterface() {
            // nameof(EasyTorque) yields the string EasyTorque, the last segment of the namespace;
            // the as cast gives null when the result is not an IEasyTorque, and callers stop on
            // null.
            return EvmeVioApplication.Instance.Interfaces.TryGetInterface(nameof(EasyTorque)) as IEasyTorque;
        }
    }

    [DataTable("EasyTorqueInterface")]
    public class ModuleData : AbstractModuleData {

        /// <summary>
        /// Stored in the Auswertungstyp integer column; -1 until set.
        /// </summary>
        [DataField("Auswertungstyp", true, DataFieldTypes.Integer)]
        public int Trainingstatus = -1;

        protected override XmlNode AbstractContentAsXmlNode(IModule module, XmlDocument doc, Dictionary<string, Image> images) {
            string imageName = "easytorque.image." + DBId;
            // Exports an empty dataitem element; no field values or images are added to it.
            return doc.CreateElement("dataitem");
            
        }
    }
}
