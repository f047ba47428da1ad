/*
 * Runs the EasyTorque evaluation module: it reads its configuration, records incoming torque
 * measurements to a CSV export and the UI, and offers services that other modules reach through
 * the broker. Configure must run first, because nearly every member reads Config. Stored data for
 * a customer become an EasyTorqueData in DoGetModuleData, which GetBodyViewLayer hands to BodyView
 * to colour a print body view. The recheck service instead asks statistics providers for first and
 * last check values, caching the customer and check list in fields across the reports of one call.
 */
using System;
using System.Collections.Generic;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Broker;
using EvmeVio.Modules.EasyTorque.InterfaceModule;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Statistics;
using EvmeVio.Application;
using EvmeVio.Modules.MuscleChecks;
using EvmeVio.GUI.Controls.BodyView;
using System.Xml;
using System.Drawing;
using EvmeVio.Application.Interfaces.EasyTorque;

namespace EvmeVio.Modules.EasyTorque.Auswertung
{
    public class Module : AbstractStatisticsModule
    {
        #region Fields

        /// <summary>
        /// Created in the constructor and configured in Configure; CreateUserInterface hands out
        /// this same instance.
        /// </summary>
        readonly ModuleUI _ui;
        /// <summary>
        /// Cache for DoGetModuleRecheckData; _checkUps holds the customer's checks, most recent
        /// first.
        /// </summary>
        Customer _currentCustomer;
        Check[] _checkUps;

        #endregion

        #region Ctor

        public Module()
        {
            _ui = new ModuleUI(this);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Null until Configure runs; SingleSided, the GetAlpha methods and the services all
        /// dereference it.
        /// </summary>
        internal ETConfiguration Config { get; private set; }

        #endregion

        #region Overrides

        public override long ActivationCode
        {
            get
            {
                return 8482;
            }
        }

        public override bool Required
        {
            get
            {
                return false;
            }
        }

        internal bool SingleSided
        {
            get
            {
                return Config.Input.SingleSided;
            }
        }

        /// <summary>
        /// Requires the EasyTorqueInterface module, the source of the data sets watched in
        /// RegisterToWatchers.
        /// </summary>
        protected override List<ModuleDependency> CreateDependencies()
        {
            return new List<ModuleDependency>() { new ModuleDependency("EasyTorqueInterface", 1.0) };
        }

        /// <summary>
        /// Each service is published under this module's ID plus a suffix, so callers look them up
        /// as ID.bodyview, ID.data, ID.recheckdata and ID.printdefinition.
        /// </summary>
        protected override void RegisterWatchers(Application.Broker.IModuleBroker broker)
        {
            broker.AddModuleService(ID + ".bodyview", new SetBodyViewPrintDataService(GetBodyViewLayer));
            broker.AddModuleService(ID + ".data", new GetModuleData(DoGetModuleData));
            broker.AddModuleService(ID + ".recheckdata", new GetModuleReCheckData(DoGetModuleRecheckData));
            broker.AddModuleService(ID + ".printdefinition", new GetPrintDefinition(DoGetPrintDefintion));
        }

        /// <summary>
        /// Collects first and last check values for both sides from every statistics report
        /// configured for this module. A report whose Id contains right in any letter case fills
        /// the Right fields, and any other report fills the Left fields; a later report for the
        /// same side overwrites an earlier one. A converted value that is not a double leaves its
        /// field null. An unknown customer skips the report and is looked up again for the next
        /// one.
        /// </summary>
        private EasyCheckRecheckData DoGetModuleRecheckData(string customerId)
        {
            EasyCheckRecheckData data = new EasyCheckRecheckData();
            _checkUps = null;

            using (DatabaseSession session = new DatabaseSession())
            {
                foreach (ModuleDescriptionStatisticsConfig report in Statistics)
                {
                    var provider = EvmeVio.Application.EvmeVioApplication.Instance.Statistics.GetProvider(report.Id);

                    if (provider != null)
                    {
                        // The customer and the sorted checks are cached across the reports of one
                        // call, and are reloaded at the start of each call.
                        if (_currentCustomer?.Internal?.InternalId != customerId ||
                            _checkUps == null)
                        {

                            _currentCustomer = Application.DataObjects.Customer.GetCustomerById(customerId);
                            if (_currentCustomer == null)
                                continue;

                            _checkUps = Application.DataObjects.Check.GetChecksForCustomer(_currentCustomer);
                            // Sorts descending by CheckDate (c2 compared with c1), so the first
                            // element is the most recent check.
                            Array.Sort(_checkUps, delegate(Check c1, Check c2) { return c2.CheckDate.CompareTo(c1.CheckDate); });
                        }

                        IReportParameter iLastCheckParameter = provider.GetLastCheckParameter(session.SessionId, _currentCustomer, _checkUps);
                        IReportParameter iFirstCheckParameter = provider.GetFirstCheckParameter(session.SessionId, _currentCustomer, _checkUps);
                        if (report != null && report.Id?.ToLower().Contains("right") == true)
                        {
                            if (iFirstCheckParameter != null)
                                data.FirstCheckRight = Convert.ChangeType(iFirstCheckParameter.Parameter, iFirstCheckParameter.ParameterType) as double?;

                            if (iLastCheckParameter != null)
                                data.LastCheckRight = Convert.ChangeType(iLastCheckParameter.Parameter, iLastCheckParameter.ParameterType) as double?;
                        }
                        else
                        {
                            if (iFirstCheckParameter != null)
                                data.FirstCheckLeft = Convert.ChangeType(iFirstCheckParameter.Parameter, iFirstCheckParameter.ParameterType) as double?;

                            if (iLastCheckParameter != null)
                                data.LastCheckLeft = Convert.ChangeType(iLastCheckParameter.Parameter, iLastCheckParameter.ParameterType) as double?;
                        }
                    }
                }
            }
            return data;
        }

        public override void RegisterToWatchers(IModuleBroker broker)
        {
            broker.RegisterToDataWatcher("EasyTorqueInterface", "EasyTorqueDataSet", OnEasyTorqueDataChange);
            broker.RegisterToDataWatcher("EasyTorque", "EasyTorqueConnectionState", OnEasyTorqueConnectionStateChanged);
        }

        /// <summary>
        /// The cast expects this watcher to deliver EasyTorqueConnectionStateChangedEventArgs; any
        /// other args type throws InvalidCastException.
        /// </summary>
        void OnEasyTorqueConnectionStateChanged(object sender, DataChangeEventArgs args)
        {
            _ui.SetConnectionState(((EasyTorqueConnectionStateChangedEventArgs)args).State);
        }


		/// <summary>
		/// Just selects the configuration to be printed.
		/// </summary>
		private MCPrintConfiguration DoGetPrintDefintion()
		{
			return Config.Print;
		}

		/// <summary>
		/// This method provides all the data that has been recorded for this module.
		/// </summary>
		/// <param name="customerId"></param>
		/// <returns></returns>
		private IMCPrintDataProvider DoGetModuleData(string customerId)
		{
			// Uses only the first entry of the first data set; a missing level at any step returns
			// null, as does a module whose InUse is not true.
			if (InUse == true)
			{
				List<ModuleDataSet> data = Controller.GetModuleData(customerId);
				if (data == null)
					return null;
				if (data.Count == 0)
					return null;

				ModuleDataSet set = data[0];
				if (set.DataSet == null)
					return null;
				if (set.DataSet.Count == 0)
					return null;

				BaseModuleData sourceData = set.DataSet[0] as BaseModuleData;
				if (sourceData == null)
					return null;

				MeasurementData m1 = null, m2 = null;

				// A side whose ProzentL or ProzentR is -1 has no measurement and gets no
				// MeasurementData. The first value is the norm divided by 9.81 and rounded to two
				// places, e.g. 98.1 gives 10.0. The left title gets the suffix links unless single
				// measure is set, and single measure also drops the right side.
				string title = Config.Input.MeasureDataTitle ?? string.Empty;
				if (sourceData.ProzentL != -1)
					m1 = new MeasurementData(title + (Config.Input.SingleSMeasure ? "" : "links"),
											 Math.Round(sourceData.NormL / 9.81, 2),
											 sourceData.NormL,
											 sourceData.MaximalKraftL,
											 sourceData.MaximalNewtonL,
											 sourceData.RelativKraftL,
											 sourceData.ProzentL);
				if (sourceData.ProzentR != -1 && !Config.Input.SingleSMeasure)
					m2 = new MeasurementData(title + "rechts",
											 Math.Round((sourceData.NormR / 9.81), 2),
											 sourceData.NormR,
											 sourceData.MaximalKraftR,
											 sourceData.MaximalNewtonR,
											 sourceData.RelativKraftR,
											 sourceData.ProzentR);

				// Built even when both measurements are null; the raw percentages travel with it
				// so GetBodyViewLayer can read scale values from it.
				return new EasyTorqueData(sourceData.ProzentL, sourceData.ProzentR, Config.Input.SingleSided, m1, m2);
			}
			return null;
		}


		#endregion

		#region OnTonusDataChange

        /// <summary>
        /// This is the data callback for the datewatcher
        /// </summary>
        private void OnEasyTorqueDataChange(object sender, DataChangeEventArgs e)
        {
            EasyTorqueDataChangedEventArgs args = e as EasyTorqueDataChangedEventArgs;
            if (args != null && args.MeasurementId == Config.Input.MeasureId)
            {
                // we just need to store the data in the CSV-File
                // and inform the ui that new values are ready to be
                // displayed
                EasyTorqueDataSet dataLeft = null;
                EasyTorqueDataSet dataRight = null;
                if (args.EasyTorqueData != null)
                {
                    // With only the left sensor configured (L) every measurement counts as left,
                    // whatever its side, so single-sensor setups still record data.
                    if (args.EasyTorqueData.MeasurementSide == TonusMeasurementSide.Left || args.EasyTorqueData.MeasurementSide == TonusMeasurementSide.Both|| Config.Input.EasyChecKSensor ==  EasyCheckSensorConfig.L)
                    {
                        dataLeft = args.EasyTorqueData;
                        TonusCSVWriter.Instance.AppendMeasurementToCSV(Application.Interfaces.EasyTorque.Config.Instance.ExportFile, dataLeft, ModuleBroker.Instance.CurrentCustomer, ModuleBroker.Instance.CurrentCheck, this.ID, args.MeasurementId, args.EasyTorqueData.MeasurementSide);
                    }
                }
                // A Both measurement becomes both dataLeft and dataRight and is appended to the
                // CSV once per side; a single-sided module never sets dataRight.
                if (!SingleSided)
                {
                    if (args.EasyTorqueData != null)
                    {
                        if (args.EasyTorqueData.MeasurementSide == TonusMeasurementSide.Right || args.EasyTorqueData.MeasurementSide == TonusMeasurementSide.Both)
                        {
                            dataRight = args.EasyTorqueData;
                            TonusCSVWriter.Instance.AppendMeasurementToCSV(Application.Interfaces.EasyTorque.Config.Instance.ExportFile, dataRight, ModuleBroker.Instance.CurrentCustomer, ModuleBroker.Instance.CurrentCheck, this.ID, args.MeasurementId, args.EasyTorqueData.MeasurementSide);
                        }
                    }
                }
                // Called for every matching event, even when no side was set, in which case both
                // arguments are null.
                _ui.SetReceivedData(dataLeft, dataRight);
            }
        }


        #endregion

        #region Configure

        /// <summary>
        /// Replaces Config and copies the input flags, sensor setting and test image to the UI
        /// once; later changes to Config do not reach the UI.
        /// </summary>
        protected override void Configure(System.Xml.XmlNode config)
        {
            Config = ETConfiguration.FromXml(config);
            _ui.SingleSided = Config.Input.SingleSided;
            _ui.SingleMeasure = Config.Input.SingleSMeasure;
            _ui.SensorConfig = Config.Input.EasyChecKSensor;
            _ui.TestImage = Config.Input.Image;
        }
        #endregion

        #region CreateUserInterface

        protected override IModuleUI CreateUserInterface()
        {
            return _ui;
        }
        #endregion

        #region GetAlpha

        internal int GetAlphaLayerIndex()
        {
            return Config.Input.Layer;
        }

        internal BodyViewData.OverlayType GetAlphaOverlayType()
        {
            return Config.Input.Type;
        }

        /// <summary>
        /// Chooses the map by the current customer's gender: 0 uses the male map and any other
        /// value the female map. An empty or null name returns null without a resource lookup,
        /// which makes BodyView skip that side. A current customer must be set on the broker.
        /// </summary>
        internal Image GetAlphaMapLeft()
        {
            int iGender = ModuleBroker.Instance.CurrentCustomer.Gender;
            string mapname = "";
            if (iGender == 0)
            {
                if (Config.Input.AlphaMapMaleLeft == null || Config.Input.AlphaMapMaleLeft == string.Empty)
                {
                    return null;
                }
                else
                {
                    mapname = Config.Input.AlphaMapMaleLeft;
                }
            }
            else
            {
                if (Config.Input.AlphaMapFemaleLeft == null || Config.Input.AlphaMapFemaleLeft == string.Empty)
                {
                    return null;
                }
                else
                {
                    mapname = Config.Input.AlphaMapFemaleLeft;
                }
            }
            return GetAlphaMap(mapname);
        }

        /// <summary>
        /// Mirrors GetAlphaMapLeft for the right-hand map names.
        /// </summary>
        internal Image GetAlphaMapRight()
        {
            int iGender = ModuleBroker.Instance.CurrentCustomer.Gender;
            string mapname = "";
            if (iGender == 0)
            {
                if (Config.Input.AlphaMapMaleRight == null || Config.Input.AlphaMapMaleRight == string.Empty)
                {
                    return null;
                }
                else
                {
                    mapname = Config.Input.AlphaMapMaleRight;
                }
            }
            else
            {
                if (Config.Input.AlphaMapFemaleRight == null || Config.Input.AlphaMapFemaleRight == string.Empty)
                {
                    return null;
                }
                else
                {
                    mapname = Config.Input.AlphaMapFemaleRight;
                }
            }
            return GetAlphaMap(mapname);
        }

        /// <summary>
        /// Looks the name up in the assembly's resources; ResourceManager.GetObject returns null
        /// for an unknown name, and a resource that is not an Image makes the cast throw.
        /// </summary>
        private Image GetAlphaMap(string mapName)
        {
            System.Resources.ResourceManager rm = Properties.Resources.ResourceManager;
            return (Image)rm.GetObject(mapName);
        }

        #endregion

        #region EventHandler

        /// <summary>
        /// Signature of the recheck data service registered in RegisterWatchers.
        /// </summary>
        public delegate EasyCheckRecheckData GetModuleReCheckData(string customerId);

        /// <summary>
        /// Fills the print body view for the customer and returns true when at least one side holds
        /// a value other than -1; without module data SetMusclePrintValues is not called and false
        /// is returned.
        /// </summary>
        private bool GetBodyViewLayer(string customerId, BodyViewData data)
        {
            bool output = false;
            EasyTorqueData calculated = DoGetModuleData(customerId) as EasyTorqueData;
            if (calculated != null)
            {
                Auswertung.BodyView.SetMusclePrintValues(this,
                                                         calculated.GetScaleValueLeft(),
                                                         calculated.GetScaleValueRight(),
                                                         data);
                if (calculated.Left != -1 || calculated.Right != -1)
                    output |= true;
            }
            return output;
        }

        #endregion
    }
}
