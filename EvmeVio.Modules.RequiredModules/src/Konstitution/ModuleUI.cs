/*
 * Shows three button-style radio buttons for normal, athletic and adipose constitution and turns
 * the checked one into a ConstitutionTypes value. Checking a button recolours it and reports the
 * new type through the module's watcher. Loading stored data sets the selection, and collecting
 * writes it back into the first ModuleData record. The button icons follow the current customer's
 * gender.
 */
using System.Linq;

using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application.Modules;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.Application.Globalization;
using EvmeVio.Modules.RequiredModules.Properties;
using EvmeVio.Application.Broker;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.BodyView;

namespace EvmeVio.Modules.RequiredModules.Konstitution
{
    public partial class ModuleUI : ModuleUIBase
    {
        private readonly Module _module;

        /// <summary>
        /// This constructor sets no module, so the texts and colours below are left as designed.
        /// </summary>
        public ModuleUI()
        {
            InitializeComponent();
            GenderizeButtons();
        }

        public ModuleUI(Module module)
        {
            InitializeComponent();
            this._module = module;
            // The initial colours mark the normal button as selected, matching the designer's
            // default check on it.
            GenderizeButtons();
            this._rbNormal.Text = GlobalizationManager.Instance.GetUIString(typeof(ModuleUI), "normal");
            this._rbAthletic.Text = GlobalizationManager.Instance.GetUIString(typeof(ModuleUI), "athletic");
            this._rbAdipositas.Text = GlobalizationManager.Instance.GetUIString(typeof(ModuleUI), "adipose");

            this._rbNormal.BackColor = GUITools.GetColor(EvmeVioColors.EvmeVioCI);
            this._rbNormal.ForeColor = Color.White;
            this._rbAthletic.BackColor = GUITools.GetColor(EvmeVioColors.EvmeVioCILightLight);
            this._rbAthletic.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
            this._rbAdipositas.BackColor = GUITools.GetColor(EvmeVioColors.EvmeVioCILightLight);
            this._rbAdipositas.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
        }

        /// <summary>
        /// Male customers get the M_ icons; any other gender, and the case where no broker or no
        /// current customer exists, gets the F_ icons.
        /// </summary>
        private void GenderizeButtons()
        {
            if (ModuleBroker.Instance != null && ModuleBroker.Instance.CurrentCustomer != null)
            {
                if (ModuleBroker.Instance.CurrentCustomer.Gender == (int)EvmeVio.Application.DataObjects.Customer.GenderType.Male)
                {
                    this._rbNormal.Image = Resources.M_Normal_Icon;
                    this._rbAthletic.Image = Resources.M_Athletic_Icon;
                    this._rbAdipositas.Image = Resources.M_Adipositas_Icon;
                }
                else
                {
                    this._rbNormal.Image = Resources.F_Normal_Icon;
                    this._rbAthletic.Image = Resources.F_Athletic_Icon;
                    this._rbAdipositas.Image = Resources.F_Adipositas_Icon;
                }
            }
            else
            {
                this._rbNormal.Image = Resources.F_Normal_Icon;
                this._rbAthletic.Image = Resources.F_Athletic_Icon;
                this._rbAdipositas.Image = Resources.F_Adipositas_Icon;
            }
        }

        /// <summary>
        /// Only data sets of ModuleData type are touched, and an empty one gets a fresh record.
        /// After this call each such set holds the current selection as an integer in its first
        /// entry.
        /// </summary>
        public override bool CollectData(List<ModuleDataSet> datasets)
        {
            foreach (ModuleDataSet dataset in datasets.Where(dataset => dataset.DataType == typeof(ModuleData)))
            {
                if (dataset.DataSet.Count == 0)
                {
                    dataset.DataSet.Add(new ModuleData());
                }
                ((ModuleData)dataset.DataSet[0]).ConstitutionType = (int)this.ConstitutionType;
            }
            return base.CollectData(datasets);
        }

        public override bool FillData(List<ModuleDataSet> datasets)
        {
            // The icons are refreshed here so they match the customer current at load time.
            GenderizeButtons();
            foreach (ModuleDataSet dataset in datasets)
            {
                if (dataset.DataType == typeof(ModuleData))
                {
                    // A data set without records falls back to Normal. Otherwise the first
                    // record's integer is cast to ConstitutionTypes, and an integer that matches
                    // none of the three cases leaves the previous button checked.
                    if (dataset.DataSet.Count == 0)
                    {
                        this.ConstitutionType = ConstitutionTypes.Normal;
                    }
                    else
                    {
                        this.ConstitutionType = (ConstitutionTypes)((ModuleData)dataset.DataSet[0]).ConstitutionType;
                    }
                }
            }
            return base.FillData(datasets);
        }

        #region EventHandler

        /// <summary>
        /// Radio buttons in the same container uncheck one another, so each selection change fires
        /// this for the old and the new button. Only the newly checked one reports to the watcher;
        /// the other is reset to the light colours.
        /// </summary>
        private void RbNormalCheckedChanged(object sender, System.EventArgs e)
        {
            if (this._rbNormal.Checked)
            {
                this._rbNormal.BackColor = GUITools.GetColor(EvmeVioColors.EvmeVioCI);
                this._rbNormal.ForeColor = Color.White;
                this._module.ConstitutionWatcher.OnConstitutionChanged(ConstitutionTypes.Normal);
            }
            else
            {
                this._rbNormal.BackColor = GUITools.GetColor(EvmeVioColors.EvmeVioCILightLight);
                this._rbNormal.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
            }
        }

        private void RbAthleticCheckedChanged(object sender, System.EventArgs e)
        {
            if (this._rbAthletic.Checked)
            {
                this._module.ConstitutionWatcher.OnConstitutionChanged(ConstitutionTypes.Athlet);
                this._rbAthletic.BackColor = GUITools.GetColor(EvmeVioColors.EvmeVioCI);
                this._rbAthletic.ForeColor = Color.White;
            }
            else
            {
                this._rbAthletic.BackColor = GUITools.GetColor(EvmeVioColors.EvmeVioCILightLight);
                this._rbAthletic.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
            }
        }

        private void RbAdipositasCheckedChanged(object sender, System.EventArgs e)
        {
            if (this._rbAdipositas.Checked)
            {
                this._module.ConstitutionWatcher.OnConstitutionChanged(ConstitutionTypes.Adipose);
                this._rbAdipositas.BackColor = GUITools.GetColor(EvmeVioColors.EvmeVioCI);
                this._rbAdipositas.ForeColor = Color.White;
            }
            else
            {
                this._rbAdipositas.BackColor = GUITools.GetColor(EvmeVioColors.EvmeVioCILightLight);
                this._rbAdipositas.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
            }        
        }
        #endregion

        #region Properties

        public ConstitutionTypes ConstitutionType
        {
            // With the three buttons checked exclusively, the result follows the checked one. When
            // neither normal nor athletic is checked, Adipose is returned even if no button is
            // checked.
            get
            {
                if (this._rbNormal.Checked)
                {
                    return ConstitutionTypes.Normal;
                }
                else if (this._rbAthletic.Checked)
                {
                    return ConstitutionTypes.Athlet;
                }
                else
                {
                    return ConstitutionTypes.Adipose;
                }
            }
            // Setting Checked to the value a button already has raises no CheckedChanged, so the
            // watcher is not called in that case, while the direct call to the body view below
            // still updates it. A real change reaches the body view twice, once through the
            // watcher and once here.
            private set
            {
                switch (value)
                {
                    case ConstitutionTypes.Normal:
                        this._rbNormal.Checked = true;
                        break;
                    case ConstitutionTypes.Athlet:
                        this._rbAthletic.Checked = true;
                        break;
                    case ConstitutionTypes.Adipose:
                        this._rbAdipositas.Checked = true;
                        break;
                }

                if (BodyViewController.Instance != null)
                {
                    BodyViewController.Instance.SetConstitution((int)value);
                }
            }
        }
        #endregion
    }
}
