/*
 * Hosts six tabbed sub-editors (shoulder, hip, legs, feet, back, scoliosis) in one control and
 * acts as their dispatcher. Each lifecycle call receives a list of datasets and routes every
 * non-null dataset to the sub-editor whose ModuleData type equals the dataset's DataType.
 * Unmatched datasets are left to the base class. Reset, PrepareData, CollectData and FillData
 * finish by calling the base implementation and return its result. The children's return values
 * are discarded, except in SetBodyViewPrintData. Focus events from all six children are forwarded
 * as this control's own GotFocus.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls.BodyView;
using EvmeVio.Modules.VisualFindings.Back;
using EvmeVio.Modules.VisualFindings.Shoulder;
using EvmeVio.Modules.VisualFindings.Hip;
using EvmeVio.Modules.VisualFindings.Legs;
using EvmeVio.Modules.VisualFindings.Feet;
using EvmeVio.Modules.VisualFindings.Scoliosis;

namespace EvmeVio.Modules.VisualFindings.Main
{
    public partial class ModuleUI : ModuleUIBase
    {
        /// <summary>
        /// Module given to the constructor; of the children, only _scoliosis is handed it.
        /// </summary>
        private Module _module;

        public ModuleUI(Module module)
        {
            // Must run first: it creates the tab pages and child editors, so the next lines would
            // dereference null fields without it.
            InitializeComponent();
            _module = module;
            _scoliosis.Module = module;
            // Overwrites the designer's tab captions with localized strings, so it has to follow
            // InitializeComponent.
            this.Initialize();
        }

        private void Initialize()
        {
            // Each caption is looked up by this control's runtime type plus a lower-case key; the
            // key-to-tab pairing must stay matched or captions swap.
            _tabFeet.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "tabfeet");
            _tabHip.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "tabhip");
            _tabLeg.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "tableg");
            _tabSchoulder.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "tabshoulder");
            _tabScoliosis.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "tabscoliosis");
            _tabBack.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "tabback");
        }

        /// <summary>
        /// Clears every child editor and returns to the first tab before letting the base class
        /// reset; the ordering means base logic sees an already cleared UI.
        /// </summary>
        public override bool Reset(string id, EvmeVio.Application.Modules.ModuleInfo info)
        {
            _back.Reset();            
            _feet.Reset();
            _hip.Reset();
            _legs.Reset();
            _scoliosis.Reset();
            _shoulder.Reset();

            // Page 0 is the shoulder tab, the first page added to the tab control.
            _tabContainer.SelectedIndex = 0;            

            return base.Reset(id, info);
        }

        /// <summary>
        /// A null list skips dispatch but still reaches the base call; null entries are skipped.
        /// Each dataset is tested against all six types. If two datasets share a type, the same
        /// child receives both in list order, and the later one is applied last.
        /// </summary>
        public override bool PrepareData(List<ModuleDataSet> datasets)
        {
            if (datasets != null)
            {
                foreach(ModuleDataSet d in datasets)
                {
                    if (d != null)
                    {
                        if (d.DataType == typeof(EvmeVio.Modules.VisualFindings.Back.ModuleData))
                        {
                            _back.PrepareData(d);
                        }

                        if (d.DataType == typeof(EvmeVio.Modules.VisualFindings.Feet.ModuleData))
                        {
                            _feet.PrepareData(d);
                        }

                        if (d.DataType == typeof(EvmeVio.Modules.VisualFindings.Hip.ModuleData))
                        {
                            _hip.PrepareData(d);
                        }

                        if (d.DataType == typeof(EvmeVio.Modules.VisualFindings.Legs.ModuleData))
                        {
                            _legs.PrepareData(d);
                        }

                        if (d.DataType == typeof(EvmeVio.Modules.VisualFindings.Scoliosis.ModuleData))
                        {
                            _scoliosis.PrepareData(d);
                        }

                        if (d.DataType == typeof(EvmeVio.Modules.VisualFindings.Shoulder.ModuleData))
                        {
                            _shoulder.PrepareData(d);
                        }            
                    }
                }
            }

            return base.PrepareData(datasets);
        }

        /// <summary>
        /// Unlike the other dispatchers this is not an override and never calls the base class. It
        /// returns true if at least one matched child reported true. It returns false for a null or
        /// empty list, or when no dataset type matches. Example: [Hip data, Feet data] where hip
        /// returns false and feet returns true gives false | true = true.
        /// </summary>
        public bool SetBodyViewPrintData(List<ModuleDataSet> datasets, BodyViewData data)
        {
            bool retVal = false;

            if (datasets != null)
            {
                foreach (ModuleDataSet d in datasets)
                {
                    if (d != null)
                    {
                        if (d.DataType == typeof(EvmeVio.Modules.VisualFindings.Back.ModuleData))
                        {
                            // The non-short-circuit |= still calls every later matching child
                            // after retVal is already true, so each one gets to write into data.
                            retVal |= _back.SetBodyViewPrintData(d, data);
                        }

                        if (d.DataType == typeof(EvmeVio.Modules.VisualFindings.Feet.ModuleData))
                        {
                            retVal |= _feet.SetBodyViewPrintData(d, data);
                        }

                        if (d.DataType == typeof(EvmeVio.Modules.VisualFindings.Hip.ModuleData))
                        {
                            retVal |= _hip.SetBodyViewPrintData(d, data);
                        }

                        if (d.DataType == typeof(EvmeVio.Modules.VisualFindings.Legs.ModuleData))
                        {
                            retVal |= _legs.SetBodyViewPrintData(d, data);
                        }

                        if (d.DataType == typeof(EvmeVio.Modules.VisualFindings.Scoliosis.ModuleData))
                        {
                            retVal |= _scoliosis.SetBodyViewPrintData(d, data);
                        }

                        if (d.DataType == typeof(EvmeVio.Modules.VisualFindings.Shoulder.ModuleData))
                        {
                            retVal |= _shoulder.SetBodyViewPrintData(d, data);
                        }
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Same type-based routing as PrepareData, but each match goes to the child's CollectData;
        /// the child results are ignored and only the base result is returned.
        /// </summary>
        public override bool CollectData(List<ModuleDataSet> datasets)
        {
            if (datasets != null)
            {
                foreach (ModuleDataSet d in datasets)
                {
                    if (d != null)
                    {
                        if (d.DataType == typeof(EvmeVio.Modules.VisualFindings.Back.ModuleData))
                        {
                            _back.CollectData(d);
                        }

                        if (d.DataType == typeof(EvmeVio.Modules.VisualFindings.Feet.ModuleData))
                        {
                            _feet.CollectData(d);
                        }

                        if (d.DataType == typeof(EvmeVio.Modules.VisualFindings.Hip.ModuleData))
                        {
                            _hip.CollectData(d);
                        }

                        if (d.DataType == typeof(EvmeVio.Modules.VisualFindings.Legs.ModuleData))
                        {
                            _legs.CollectData(d);
                        }

                        if (d.DataType == typeof(EvmeVio.Modules.VisualFindings.Scoliosis.ModuleData))
                        {
                            _scoliosis.CollectData(d);
                        }

                        if (d.DataType == typeof(EvmeVio.Modules.VisualFindings.Shoulder.ModuleData))
                        {
                            _shoulder.CollectData(d);
                        }
                    }
                }
            }

            return base.CollectData(datasets);
        }

        /// <summary>
        /// Same routing again, calling each child's FillData; a null list or unmatched types fall
        /// straight through to the base call.
        /// </summary>
        public override bool FillData(List<ModuleDataSet> datasets)
        {
            if(datasets != null)
            {
                foreach (ModuleDataSet d in datasets)
                {
                    if (d != null)
                    {
                        if (d.DataType == typeof(EvmeVio.Modules.VisualFindings.Back.ModuleData))
                        {
                            _back.FillData(d);
                        }

                        if (d.DataType == typeof(EvmeVio.Modules.VisualFindings.Feet.ModuleData))
                        {
                            _feet.FillData(d);
                        }

                        if (d.DataType == typeof(EvmeVio.Modules.VisualFindings.Hip.ModuleData))
                        {
                            _hip.FillData(d);
                        }

                        if (d.DataType == typeof(EvmeVio.Modules.VisualFindings.Legs.ModuleData))
                        {
                            _legs.FillData(d);
                        }

                        if (d.DataType == typeof(EvmeVio.Modules.VisualFindings.Scoliosis.ModuleData))
                        {
                            _scoliosis.FillData(d);
                        }

                        if (d.DataType == typeof(EvmeVio.Modules.VisualFindings.Shoulder.ModuleData))
                        {
                            _shoulder.FillData(d);
                        }            
                    }
                }
            }            

            return base.FillData(datasets);
        }

        /// <summary>
        /// The designer wires this handler to the FocusGot event of all six children, not only
        /// _back, so focus entering any tab raises GotFocus on this control.
        /// </summary>
        private void _back_FocusGot(object sender, EventArgs e)
        {
            this.OnGotFocus(e);
        }

        private void _hip_Load(object sender, EventArgs e)
        {

        }        
    }
}
