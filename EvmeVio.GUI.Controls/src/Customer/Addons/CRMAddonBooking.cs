/*
 * Lets the user book add-on units for one customer. The type combo lists the prototypes from
 * CRMAddonFactory, and choosing a type fills the unit combo. The button books the entered count
 * after a yes/no question and raises BookingFinished. The button stays disabled until a non-null
 * Customer is set. Setting SelectedAddonType refills the list, preselects that type and locks the
 * type combo; OnLoad fills it again. Both paths do nothing while EvmeVioApplication.Instance is
 * null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using log4net;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.DataObjects;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.Customer.Addons
{
    public partial class CRMAddonBooking : UserControl
    {
        #region Members

        /// <summary>
        /// Customer the booking is made for; assigned only through the Customer property.
        /// </summary>
        private Application.DataObjects.Customer _customer;
        /// <summary>
        /// Add-on type id chosen by a host. Null means the first listed type is preselected and the
        /// type combo stays editable.
        /// </summary>
        private string _selectedAddonType;

        #endregion

        #region Events

        /// <summary>
        /// Raised only after CreateAndBook ran following a Yes answer; CRMCheckInBooking closes its
        /// dialog with OK on it.
        /// </summary>
        public event EventHandler BookingFinished;

        #endregion

        #region Construction
        public CRMAddonBooking()
        {
            this.InitializeComponent();

            // A booking needs a customer, so the Customer setter enables the button once a
            // non-null value arrives.
            this._buttonGo.Enabled = false;

            Init();
        }

        private void Init()
        {
            if (DesignMode)
            {
                return;
            }

            this._buttonGo.Text = Localization.Application.BookAddon_BookButton;
        }

        #endregion

        #region Public Methods

        public Application.DataObjects.Customer Customer
        {
            get { return this._customer; }
            set
            {
                try
                {
                    if (DesignMode)
                    {
                        return;
                    }

                    // Without a running application the value is dropped, and the field and button
                    // keep their previous state.
                    if (Application.EvmeVioApplication.Instance == null) return;

                    this._customer = value;

                    this._buttonGo.Enabled = this._customer != null;
                }
                catch (Exception ex)
                {
                    LogManager.GetLogger(GetType()).Error(ex.Message, ex);
                }
            }
        }

        #endregion

        #region Overrides

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            try
            {
                if (this.DesignMode || Application.EvmeVioApplication.Instance == null)
                {
                    return;
                }

                this.FillComboData();
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(GetType()).Error(ex.Message, ex);
            }
        }

        private void FillComboData()
        {
            // Cleared first because this runs from OnLoad and from each SelectedAddonType
            // assignment; without it the prototypes would be listed repeatedly.
            this._comboTypes.Items.Clear();

            CRMAddonPrototype[] addonTypes = CRMAddonFactory.GetAvailableAddonTypes();

            this._comboTypes.Items.AddRange((from i in addonTypes select (object)i).ToArray());
            this._comboTypes.Enabled = true;

            if (this._comboTypes.Items.Count <= 0) 
                return;
            
            if (this._selectedAddonType == null)
            {
                // Selecting index 0 raises SelectedIndexChanged, which fills the unit combo for
                // that type.
                this._comboTypes.SelectedIndex = 0;
            }
            else
            {
                // If no prototype has the requested id, FirstOrDefault yields null and no type is
                // selected, yet the combo is still locked.
                this._comboTypes.SelectedItem = addonTypes.FirstOrDefault(a => a.AddonTypeId == this._selectedAddonType);
                this._comboTypes.Enabled = false;
            }
        }

        #endregion

        #region Event Handling

        private void _comboTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Emptied first so the unit list only ever holds the current type's units, and stays
            // empty when the selection is not a prototype.
            this._comboUnits.Items.Clear();

            CRMAddonPrototype selectedAddonType = this._comboTypes.SelectedItem as CRMAddonPrototype;
            
            if (selectedAddonType == null) 
                return;

            this._comboUnits.Items.AddRange((from unit in selectedAddonType.Units select (object) unit).ToArray());
        }

        private void _buttonGo_Click(object sender, EventArgs e)
        {
            UInt32 units;

            // The unit combo is not a drop-down list, so its text can be typed freely. Only
            // non-negative whole numbers parse: "10" passes, "-2" or "ten" does not.
            if (!UInt32.TryParse(this._comboUnits.Text, out units))
            {
                EvmeVioUI.Instance.ShowConfirm(this, EvmeVio.Localization.Application.CRM_BookTrainingUnitsQuestion);
                return;
            }

            CRMAddonPrototype addonPrototype = this._comboTypes.SelectedItem as CRMAddonPrototype;
            // The prototype itself is the fourth format argument, so its string form appears in
            // the question.
            string confirmMessage = String.Format(Localization.Application.BookAddon_BookQuestion, this.Customer.GivenName, this.Customer.Name,
                   this._comboUnits.Text, addonPrototype);

            if (EvmeVioUI.Instance.ShowQuestion(this,
                    confirmMessage) ==
                DialogResult.Yes)
            {
                // The booking time is taken at the moment of confirmation.
                CRMAddonFactory.CreateAndBook(addonPrototype, (int)units, this.Customer, DateTime.Now);

                if (this.BookingFinished != null)
                {
                    this.BookingFinished(this, EventArgs.Empty);
                }
            }
        }

        #endregion

        #region Public Properties

        public string SelectedAddonType
        {
            get { return this._selectedAddonType; }
            set
            {
                if (Application.EvmeVioApplication.Instance == null) return;
                
                this._selectedAddonType = value;
                FillComboData();
            }
        }

        /// <summary>
        /// Edit mode is nothing more than the control's Enabled state, which also covers its child
        /// controls.
        /// </summary>
        public bool InEditMode
        {
            get { return this.Enabled; }
            set { this.Enabled = value; }
        }

        #endregion
    }
}
