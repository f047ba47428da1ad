/*
 * Asks the user to pick one customer location from an embedded CustomerLocationList and reports
 * the outcome through the ActionForm base. Ok stays disabled until a row is selected. Ok or a
 * double-click on a selected row finishes with Ok, Cancel finishes with Cancel, and the caller
 * then reads SelectedLocation.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Localization;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls.Actions;

namespace EvmeVio.GUI.Controls.Customer
{
    public partial class CustomerLocationSimpleSelectionForm : ActionForm
    {
        public CustomerLocationSimpleSelectionForm()
        {
            InitializeComponent();
            this.Init();
        }

        private void Init()
        {
            _labelHeadline.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerLocationSimpleSelectionForm.selectLocationHeadline");
            _buttonCancel.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerLocationSimpleSelectionForm.buttonCancel");
            _buttonOk.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerLocationSimpleSelectionForm.buttonOK");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The list is filled on load with no row preselected.
            this.locationList.UpdateData(null);
        }

        public EvmeVio.Application.CustomerRelationManagement.CRMLocation SelectedLocation
        {
            get
            {
                // Null when nothing is selected, as the list returns it.
                return this.locationList.SelectedLocation;
            }
        }

        private void ButtonOkClick(object sender, EventArgs e)
        {
            this.OnActionFinished(ActionFormResult.Ok);
        }

        private void ButtonCancelClick(object sender, EventArgs e)
        {
            this.OnActionFinished(ActionFormResult.Cancel);
        }

        private void LocationListSelectedLocationChanged(object sender, EventArgs e)
        {
            // Clearing the selection disables Ok again.
            this._buttonOk.Enabled = locationList.SelectedLocation != null;
        }

        private void LocationListLocationSelectionFinished(object sender, EventArgs e)
        {
            // A double-click on a selected row acts like pressing Ok.
            this.OnActionFinished(ActionFormResult.Ok);
        }

    }
}
