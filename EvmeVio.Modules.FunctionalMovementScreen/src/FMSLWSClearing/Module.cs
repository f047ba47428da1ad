/*
 * Connects one FMS test to the module host: it reads its configuration, declares the modules it
 * needs, and publishes its stored results through broker services for the body view, printing and
 * data lookup. The constructor wires a single ModuleUI to this module and to a shared
 * DataChangedWatcher. That same UI instance is later handed out as the user interface, and the
 * watcher is registered with the broker. Configure must run before any service is called, because
 * the lookups read Config. Every lookup reads only the first entry of the first data set stored
 * for a customer.
 */
using System.Xml;

using System.Collections.Generic;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls.BodyView;
using EvmeVio.Modules.MuscleChecks;

namespace EvmeVio.Modules.FunctionalMovementScreen.FMSLWSClearing
{
    public class Module : FMSModule
    {
        private readonly ModuleUI _moduleUI ;
        /// <summary>
        /// The UI and the broker share this instance; RegisterWatchers subscribes it to this
        /// module's "datachanged" event.
        /// </summary>
        private readonly DataChangedWatcher _dataChangeWatcher = new DataChangedWatcher() ;
        
        public Module()
        {
            _moduleUI = new ModuleUI ()
                {
                    Module = this,
                    DataChangedWatcher = _dataChangeWatcher,
                };
        }

        #region Overrides of AbstractModule

        public override long ActivationCode
        {
            // Matches the value returned by ModuleData.GetActivationCode in this namespace.
            get { return 0x2120 ; }
        }

        public override bool Required
        {
            get { return false ; }
        }

        public override void RegisterToWatchers(IModuleBroker broker)
        {
            base.RegisterToWatchers(broker);
        }

        protected override void Configure(XmlNode config)
        {
            Config = FMSConfiguration.FromXml(config) ;
            // The UI receives the same parsed configuration object that the data services read
            // later.
            _moduleUI.Configure(Config);
        }

        protected override List<ModuleDependency> CreateDependencies()
        {
            var dependencies = new List<ModuleDependency> ();

            dependencies.Add(new ModuleDependency("FMSBodyViewHandler", 2)) ;
            // Satisfied when any one of these seven test modules is present, in addition to the
            // body view handler required above.
            dependencies.Add(new CombinedModuleDependency(CombinedModuleDependency.CombineTypes.OR, new ModuleDependency ("FMSTrunkStabilityPushUp" , 2) ,
                                                                                                          new ModuleDependency ("FMSActiveStraightLegRaise" , 2) ,
                                                                                                          new ModuleDependency ("FMSDeepSquat" , 2) ,
                                                                                                          new ModuleDependency ("FMSHurdleStep" , 2) ,
                                                                                                          new ModuleDependency ("FMSInLineLunge" , 2) ,
                                                                                                          new ModuleDependency ("FMSRotationalStability" , 2) ,
                                                                                                          new ModuleDependency ("FMSShoulderMobility" , 2)));

            return dependencies ;
        }

        protected override IModuleUI CreateUserInterface()
        {
            // Returns the instance built in the constructor rather than a new one, so the UI keeps
            // the watcher that RegisterWatchers subscribes.
            _moduleUI.Module = this ;
            return _moduleUI ;
        }

        protected override void RegisterWatchers(IModuleBroker broker)
        {
            // Each service key is this module's ID plus a suffix, so each test's services can be
            // looked up separately.
            broker.AddModuleService(ID + ".bodyview" , new GetFMSBodyViewData(GetBodyViewLayer)) ;
            broker.AddModuleService(ID + ".printdefinition" , new GetFMSPrintData(GetPrintDefintion)) ;

            broker.AddModuleService(ID + ".data", new GetModuleData(DoGetModuleData));
            broker.AddModuleDataWatcher(ID, "datachanged", _dataChangeWatcher);
        }

        /// <summary>
        /// Returns null when the module is not in use or when any step of the lookup finds nothing.
        /// Otherwise it wraps the stored total, left and right points together with the configured
        /// single-sided flag.
        /// </summary>
        private FMSData DoGetModuleData(string customerId)
        {
            if (!InUse)
            {
                return null;
            }

            var dataSets = Controller.GetModuleData(customerId);
            if (dataSets == null)
            {
                return null;
            }
            
            if (dataSets.Count == 0)
            {
                return null;
            }

            // Only the first data set and its first entry are read; any later ones are ignored.
            var dataSet = dataSets[0];
            if (dataSet.DataSet == null)
            {
                return null;
            }
            
            if (dataSet.DataSet.Count == 0)
            {
                return null;
            }

            // The as-cast gives null for an entry of another type, which is treated the same as
            // missing data.
            var data = dataSet.DataSet[0] as FMSModuleData;
            if (data == null)
            {
                return null;
            }
            
            return new FMSData(data.Points, data.PointsLeft, data.PointsRight, Config.Input.SingleSided);
        }

        /// <summary>
        /// Returns null when the module is not in use or no data is stored; otherwise it combines
        /// this module's display name and configured description with the stored points and note.
        /// </summary>
        private FMSPrintResult GetPrintDefintion(string customerId)
        {
            if (!InUse)
            {
                return null;
            }

            var data = GetModuleData(customerId);
            if (data == null)
            {
                return null;
            }

            return new FMSPrintResult (ID , Info.DisplayName , Config.Description , data.Points , data.PointsLeft , data.PointsRight , data.Note);
        }

        /// <summary>
        /// Unlike the other two services, this one does not check InUse.
        /// </summary>
        private bool GetBodyViewLayer(string customerId , BodyViewData data)
        {
            var moduleData = GetModuleData(customerId);
            if (moduleData != null)
            {
                var otherValue = GetWorstValueFromObservedModules();
                
                // A value of -1 means no observed module has a score; otherwise the lower score
                // wins. For example, observed 2 and own 1 gives 1, and observed -1 and own 3 gives
                // 3.
                if ( otherValue == -1 || moduleData.Points < otherValue )
                {
                    otherValue = moduleData.Points ;
                }
            
                // Print points are set even when this module's own score is negative; in that case
                // the method still returns false.
                Summary.BodyView.SetPrintPoints(this, otherValue, data);

                if (moduleData.Points >= 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Performs the same lookup as DoGetModuleData without the InUse check and returns the raw
        /// stored record.
        /// </summary>
        private FMSModuleData GetModuleData(string customerId)
        {
            var mylist = Controller.GetModuleData(customerId);
            if ( mylist == null || mylist.Count == 0 )
            {
                return null;
            }
            var mds = mylist[0];
            if (mds.DataSet == null || mds.DataSet.Count == 0)
            {
                return null;
            }
            var data = mds.DataSet[0] as FMSModuleData ;
            if ( data == null )
            {
                return null ;
            }

            return data ;
        }

        #endregion
    }
}
