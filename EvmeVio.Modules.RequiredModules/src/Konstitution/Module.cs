/*
 * Ties the constitution selection into the module framework. The module owns one ModuleUI and one
 * ConstitutionDataWatcher and registers the watcher and two services with the broker. It answers
 * service calls either from the live UI selection or from the first stored ModuleData record of a
 * customer.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.GUI.Controls.BodyView;

namespace EvmeVio.Modules.RequiredModules.Konstitution
{
    public class Module : AbstractModule
    {
        private ModuleUI _ui;

        internal ConstitutionDataWatcher ConstitutionWatcher
        {
            get;
            private set;
        }

        /// <summary>
        /// The watcher is created before the UI, since the UI's radio-button handlers reach it
        /// through this module.
        /// </summary>
        public Module()
        {
            this.ConstitutionWatcher = new ConstitutionDataWatcher();
            this._ui = new ModuleUI(this);
        }
        #region AbstractModule-Implementation
        protected override List<ModuleDependency> CreateDependencies()
        {
            return null;
        }

        /// <summary>
        /// The method group GetConstitutionType is resolved by the service's delegate type to one
        /// of the overloads below.
        /// </summary>
        protected override void RegisterWatchers(IModuleBroker broker)
        {
            broker.AddModuleService(ID + ".bodyview", new SetBodyViewPrintDataService(GetConstitutionType));
        }

        public override void RegisterToWatchers(IModuleBroker broker)
        {
            // Other modules find the watcher under this module's ID and the "constitution" key,
            // and the current UI selection under the "ConstitutionType" service.
            broker.AddModuleDataWatcher(ID, "constitution", this.ConstitutionWatcher);
            broker.AddModuleService("ConstitutionType", new GetConstitutionTypeService(GetConstitutionType));
        }

        private ConstitutionTypes GetConstitutionType()
        {
            return this._ui.ConstitutionType;
        }

        protected override void Configure(XmlNode config)
        {
        }

        protected override IModuleUI CreateUserInterface()
        {
            return this._ui;
        }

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
        #endregion
        #region  Services

        /// <summary>
        /// Writes the stored constitution of a customer into the body view data; the result is
        /// false whatever the lookup finds.
        /// </summary>
        private bool GetConstitutionType(String customerId, BodyViewData data)
        {
            bool retVal = false;            
            int type = GetConstitutionType(customerId);
            data.SetConstitutionType(type);
            return retVal;
        }       
        #endregion
        #region Module Services

        /// <summary>
        /// Walks the stored data down to the first record of the first data set. Any missing or
        /// empty level, a record of another type, or a module that is not in use yields 0.
        /// </summary>
        private int GetConstitutionType(String customerId)
        {
            if (this.InUse)
            {
                List<ModuleDataSet> module = base.Controller.GetModuleData(customerId);
                if (module != null)
                {
                    if (module.Count > 0)
                    {
                        ModuleDataSet set = module[0];
                        if (set.DataSet != null)
                        {
                            if (set.DataSet.Count > 0)
                            {
                                ModuleData data = set.DataSet[0] as ModuleData;
                                if (data != null)
                                {
                                    return data.ConstitutionType;
                                }
                            }
                        }
                    }
                }
                return 0;
            }
            else
            {
                return 0;
            }
        }
        #endregion
    }
}
