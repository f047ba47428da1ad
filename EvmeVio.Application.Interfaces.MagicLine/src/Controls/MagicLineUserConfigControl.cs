/*
 * Settings page for the MagicLine interface that turns the activation checkbox, customer code,
 * sync interval and nine studio sub-controls into a MagicLineConfiguration serialized as XML, and
 * back again. SetConfiguration fills the controls from XML after refreshing each studio control.
 * GetConfiguration rebuilds the configuration from the controls and also updates application
 * state: customer tag keywords and the registered customer administration system. The activation
 * checkbox has AutoCheck switched off, so its Click handler decides every toggle, and its
 * CheckedChanged handler enables or disables the dependent controls. The full-sync button builds a
 * configuration from the current control values, whether saved or not, and passes it to
 * MagicLineInterface.
 */
using EvmeVio.Application;
using EvmeVio.Application.Configuration;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Reminder;
using EvmeVio.GUI.Controls;
using EvmeVio.Localization;
using System;
using System.Linq;
using System.Windows.Forms;

namespace EvmeVio.Application.Interfaces.MagicLine.Controls
{
    public partial class MagicLineUserConfigControl : UserConfigurationControl
    {
        #region Constructor

        public MagicLineUserConfigControl()
        {
            InitializeComponent();

            // Init reads EvmeVioApplication.Instance resources, so it is skipped when no
            // application instance exists, for example when the control is created without a
            // running application.
            if (EvmeVioApplication.Instance != null)
            {
                Init();
            }
        }

        /// <summary>
        /// Replaces the fixed captions set in InitializeComponent with localized texts, so it must
        /// run after InitializeComponent.
        /// </summary>
        private void Init()
        {
            _cbActive.Text = Localization.Application.UserConfig_MagicLineIsActive;
            _cbAllowLocal.Text = Localization.Application.UserConfig_MagicLineAllowLocal;
            _groupData.Text = Localization.Application.UserConfig_MagicLineGroupHeadline;
            _iconCompleteSync.Text = Localization.Application.UserConfig_MagicLineSyncComplete;
            _labelIntervallDescription.Text = Localization.Application.UserConfig_MagicLineIntervallDescription;
            _labelIntervall.Text = Localization.Application.UserConfig_MagicLineIntervall;
            _labelKundenNr.Text = Localization.Application.UserConfig_MagicLineCustomerID;
        }

        private void MagicLineUserConfigControl_Load(object sender, EventArgs e)
        {
            // Shows the interface help page in the information pane when the control loads.
            _information.ShowUrl("interface_Magicline.htm");
        }

        #endregion Constructor

        #region Public Methods

        /// <summary>
        /// Not a pure getter: each call adds or removes the three MagicLine keywords in the
        /// "CustomerTags" auto-completion model, and registers or unregisters MagicLine as customer
        /// administration system, before returning the XML.
        /// </summary>
        public override string GetConfiguration()
        {
            MagicLineConfiguration config = this.CreateConfiguration();

            if (config.IsActive == true)
            {     
                AutoCompletionKeywordModel acModel = new AutoCompletionKeywordModel("CustomerTags"); 
                acModel.AddNew("MagicLine"); 
                acModel.AddNew("MagicLine-Mitglied"); 
                acModel.AddNew("MagicLine-Abonent");     
                // The second argument is the negation of AllowLocalChanges, so an unchecked "allow
                // local" box passes true.
                EvmeVioApplication.Instance.CRM.CustomerAdministrationSystem.SetCustomerAdministrationSystem("MagicLine", !config.AllowLocalChanges);
            }
            else
            {
                AutoCompletionKeywordModel acModel = new AutoCompletionKeywordModel("CustomerTags");
                acModel.DeleteKeyword("MagicLine");
                acModel.DeleteKeyword("MagicLine-Mitglied");
                acModel.DeleteKeyword("MagicLine-Abonent");     

                EvmeVioApplication.Instance.CRM.CustomerAdministrationSystem.RemoveCurrentSystem("MagicLine");
            }            

            return config.ToXml();
        }

        private MagicLineConfiguration CreateConfiguration()
        {
            int config_interval;

            // Empty or non-numeric text falls back to 60; for example "" or "90s" gives 60, while
            // "45" gives 45.
            if (!int.TryParse(_textIntervall.Text, out config_interval))
            {
                config_interval = 60;
            }

            // The Studios array always holds nine entries with Ids "1" to "9", matching the
            // control names _studio1 to _studio9, which SetConfiguration relies on when it maps
            // entries back to controls.
            MagicLineConfiguration config = new MagicLineConfiguration
            {
                CustomerCode = this._tbKundenNr.Text,
                IsActive = _cbActive.Checked,
                AllowLocalChanges = _cbAllowLocal.Checked,
                SyncIntervall = config_interval,
                Studios = new MagicLineStudioConfiguration[]
                {
                    new MagicLineStudioConfiguration
                    {
                        CRMLocationId = _studio1.LocationId,
                        CustomerProfileId =_studio1.ProfileId,
                        Id="1"
                    },
                    new MagicLineStudioConfiguration
                    {
                        CRMLocationId = _studio2.LocationId,
                        CustomerProfileId = _studio2.ProfileId,
                        Id="2"
                    },
                    new MagicLineStudioConfiguration
                    {
                        CRMLocationId = _studio3.LocationId,
                        CustomerProfileId = _studio3.ProfileId,
                        Id="3"
                    },
                    new MagicLineStudioConfiguration
                    {
                        CRMLocationId = _studio4.LocationId,
                        CustomerProfileId = _studio4.ProfileId,
                        Id="4"
                    },
                    new MagicLineStudioConfiguration
                    {
                        CRMLocationId = _studio5.LocationId,
                        CustomerProfileId = _studio5.ProfileId,
                        Id="5"
                    },
                     new MagicLineStudioConfiguration
                    {
                        CRMLocationId = _studio6.LocationId,
                        CustomerProfileId = _studio6.ProfileId,
                        Id="6"
                    },
                     new MagicLineStudioConfiguration
                    {
                        CRMLocationId = _studio7.LocationId,
                        CustomerProfileId = _studio7.ProfileId,
                        Id="7"
                    },
                     new MagicLineStudioConfiguration
                    {
                        CRMLocationId = _studio8.LocationId,
                        CustomerProfileId = _studio8.ProfileId,
                        Id="8"
                    },
                     new MagicLineStudioConfiguration
                    {
                        CRMLocationId = _studio9.LocationId,
                        CustomerProfileId = _studio9.ProfileId,
                        Id="9"
                    }              
                }
            };
            return config;
        }

        public override void SetConfiguration(string xml)
        {
            // Refreshes all nine studio controls before any LocationId or ProfileId is assigned to
            // them further down.
            RefreshLocationsAndCategories();
            // Null or empty XML yields a default configuration, so a first-time setup still fills
            // every control.
            MagicLineConfiguration config = string.IsNullOrEmpty(xml) ?
                new MagicLineConfiguration() : MagicLineConfiguration.FromXml(xml);

            // Assigning Checked here raises CheckedChanged but not Click, so the dependent
            // controls follow the stored state without the conflict check.
            _cbActive.Checked = config.IsActive;
            _tbKundenNr.Text = config.CustomerCode;
            _cbAllowLocal.Checked = config.AllowLocalChanges;
            _textIntervall.Text = config.SyncIntervall.ToString();

            // With no Studios array, or for any studio missing from it, the studio controls keep
            // whatever values they already had.
            if (config.Studios != null)
            {
                for (int i = 0; i < config.Studios.Length; i++)
                {
                    // The control name is built from the entry's Id; for example Id "3" gives
                    // "_studio3". An Id with no matching control, such as "10", leaves
                    // studioControl null and the entry is skipped.
                    SubStudioConfig studioControl =  (SubStudioConfig)_panelConfigContent.GetChildControls().FirstOrDefault(control => control.Name == "_studio" + config.Studios[i].Id);

                    if(studioControl != null)
                    {
                        studioControl.LocationId = config.Studios[i].CRMLocationId;
                        studioControl.ProfileId = config.Studios[i].CustomerProfileId;
                    }
                }
            }
        }

        private void RefreshLocationsAndCategories()
        {
            this._studio1.RefreshLocationsAndCategories();
            this._studio2.RefreshLocationsAndCategories();
            this._studio3.RefreshLocationsAndCategories();
            this._studio4.RefreshLocationsAndCategories();
            this._studio5.RefreshLocationsAndCategories();
            this._studio6.RefreshLocationsAndCategories();
            this._studio7.RefreshLocationsAndCategories();
            this._studio8.RefreshLocationsAndCategories();
            this._studio9.RefreshLocationsAndCategories();
        }

        #endregion Public Methods

        #region Event Handlers

        /// <summary>
        /// Keeps the interface data group, the "allow local" box and the studio panel enabled only
        /// while the interface is active.
        /// </summary>
        private void _cbActive_CheckedChanged(object sender, EventArgs e)
        {
            _groupData.Enabled = _cbActive.Checked;
            _cbAllowLocal.Enabled = _cbActive.Checked;
            _panelConfigContent.Enabled = _cbActive.Checked;
        }

        /// <summary>
        /// With AutoCheck off, a click does not change Checked by itself; this handler sets it
        /// explicitly.
        /// </summary>
        private void _cbActive_Click(object sender, EventArgs e)
        {
            if (!_cbActive.Checked)
            {
                // Activation is refused while another administration system is available under an
                // id other than "MagicLine". The conflict dialog names that system, and the
                // checkbox stays unchecked whatever the user answers.
                if (EvmeVioApplication.Instance.CRM.CustomerAdministrationSystem.IsAdministrationSystemAvailable &&
                    EvmeVioApplication.Instance.CRM.CustomerAdministrationSystem.CurrentSystemId != "MagicLine")
                {
                    EvmeVioUI.Instance.ShowConfirm(this,
                        string.Format(Localization.Application.UserConfig_MagicLineImportSystemConflict,
                            EvmeVioApplication.Instance.CRM.CustomerAdministrationSystem.CurrentSystemId));
                }
                else
                {                    
                    _cbActive.Checked = true;
                }
            }
            else
            {
                // Deactivation takes effect at once without a prompt; keywords and the
                // administration system are only removed when GetConfiguration runs.
                _cbActive.Checked = false;
            }
        }

        #endregion Event Handlers

        private void _iconCompleteSync_Click(object sender, EventArgs e)
        {
            // Runs the full sync only when the user answers Yes, using a configuration built from
            // the current, possibly unsaved, control values.
            if (EvmeVioUI.Instance.ShowQuestion(this,
                Localization.Application.UserConfig_MagicLineConfirmInitialImport) == DialogResult.Yes)
            {
                MagicLineConfiguration config = this.CreateConfiguration();
                MagicLineInterface.Instance.RunFullSync(config);
            }
        }
    }
}
