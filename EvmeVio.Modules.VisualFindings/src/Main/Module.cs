/*
 * An optional module that hosts the visual-findings UI, offers a body-view print service on the
 * broker and reacts to ailment changes. RegisterToWatchers publishes the service under the module
 * ID plus ".bodyview". That service loads a customer's module datasets and hands them to the UI to
 * fill BodyViewData. It also subscribes to "ailment" changes from Vorerkrankungen. When a
 * "skoliose" ailment is added while the module is in use, a dialog opens pre-filled from the
 * ailment. On OK, a Scoliosis.ModuleData is saved to the temporary store for the current customer.
 */
using System.Collections.Generic;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Modules;
using System.Windows.Forms;
using System;
using System.Xml;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.BodyView;
using EvmeVio.Modules.RequiredModules;
using EvmeVio.Modules.RequiredModules.Vorerkrankungen;
using EvmeVio.Modules.VisualFindings.Scoliosis;

namespace EvmeVio.Modules.VisualFindings.Main
{
    public class Module : AbstractModule
    {
        /// <summary>
        /// Side of the spinal curvature; the scoliosis finding stores it as an int (0: none).
        /// </summary>
        public enum ScoliosisType
        {
            NoScoliosis = 0,
            Left = 1,
            Right = 2
        }

        /// <summary>
        /// Created once in the constructor; CreateUserInterface and the print service both use this
        /// same instance.
        /// </summary>
        private readonly ModuleUI _ui;

        /// <summary>
        /// Constructor for dynamic instantiation
        /// </summary>
		public Module()
		{
            _ui = new ModuleUI(this);
		}

        public override long ActivationCode
        {
            get { return 8480; }
        }

        public override bool Required
        {
            get { return false; }
        }

        protected override List<ModuleDependency> CreateDependencies()
        {
            // The module declares no dependencies.
            return null;
        }

		protected override void RegisterWatchers(IModuleBroker broker)
		{
        }

        public override void RegisterToWatchers(IModuleBroker broker)
        {
            broker.AddModuleService(ID + ".bodyview", new SetBodyViewPrintDataService(SetBodyViewPrintData));
            broker.RegisterToDataWatcher("Vorerkrankungen", "ailment", AilmentChanged);
        }

        /// <summary>
        /// Fetches all of this customer's stored datasets and returns whatever the UI reports after
        /// filling data.
        /// </summary>
        private bool SetBodyViewPrintData(string customerId, BodyViewData data)
        {
            List<ModuleDataSet> datasets = this.Controller.GetModuleData(customerId);
            return _ui.SetBodyViewPrintData(datasets, data);
        }

		/// <summary>
        /// Method can be used to load additional configuration data
        /// </summary>
        /// <param name="config">Configuration data of the module</param>
		protected override void Configure(XmlNode config)
		{
		}

        protected override IModuleUI CreateUserInterface()
        {
            return _ui;
        }

        private void AilmentChanged(object sender, DataChangeEventArgs eargs)
        {
            // Changes are ignored while the module is not in use.
            if (InUse)
            {
                AilmentEventArgs eAilment = eargs as AilmentEventArgs;
                // Only Add actions trigger the dialog, and only for an ailment whose name is
                // "skoliose" in any letter case.
                if (eAilment != null && eAilment.RequiredAction == AilmentEventArgs.Action.Add && eAilment.AilmentDo.AilmentName.ToLower()=="skoliose")
                {
                    ScoliosisLeftRight vf = new ScoliosisLeftRight();
                    // The ailment's Parameter6, converted by Tools.WirbelIDToString with false,
                    // becomes the dialog's preset maximum.
                    vf.Maximum = Tools.WirbelIDToString(eAilment.AilmentDo.Parameter6, false);

                    // Nothing is stored unless the dialog returns OK.
                    if (EvmeVioUI.Instance.ShowDialog(vf, "Skoliose", 400, 300, true, true) == DialogResult.OK)
                    {
                        Scoliosis.ModuleData data = new Scoliosis.ModuleData();
                        data.Maximum = vf.Maximum;
                        // The side chosen in the dialog is kept as SelectedIndex.
                        data.SelectedIndex = vf.ScoliosisType;
                        // Links the stored finding back to the ailment that triggered it.
                        data.scoliosisAilmentId = eAilment.AilmentDo.ToAilmentID();
                        // Saved through SetTempStore under the broker's current customer.
                        DataController.SetTempStore(ModuleBroker.Instance.CurrentCustomer, data);
                    }
                }
            }
        }
    }
}
