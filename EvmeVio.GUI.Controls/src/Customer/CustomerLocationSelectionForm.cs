/*
 * Lets the user manage customer locations around an embedded CustomerLocationList: create, edit,
 * delete, and switch the current location. The list is filled on load, and each toolbar action
 * ends by refilling it. The selection-changed handler decides which buttons are active. Create and
 * edit both run the application's "CreateNewLocation" action and refill the list with the
 * resulting location when it completes with Ok, while Ok reports the form as finished through the
 * ActionForm base.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.Localization;
using EvmeVio.Application.Actions;

namespace EvmeVio.GUI.Controls.Customer
{
    using ActionFinishedEventHandler = EvmeVio.Application.Actions.ActionFinishedEventHandler;
    public partial class CustomerLocationSelectionForm : ActionForm
    {
        public CustomerLocationSelectionForm()
        {
            InitializeComponent();
            Globalize();
        }

        private void Globalize()
        {
            // Without a globalization manager the designer texts remain.
            if (GlobalizationManager.Instance != null)
            {
                _labelHeadline.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerLocationSelectionForm.labelHeadline");
                _buttonChangeToLocation.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerLocationSelectionForm.buttonChangeLocation");
                // This caption comes from a resource string rather than the globalization
                // dictionary.
                _buttonCreateLocation.Text = EvmeVio.Localization.Application.Locations_NewLocation;
                _buttonDeleteLocation.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerLocationSelectionForm.buttonDeleteLocation");
                _buttonEditLocation.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerLocationSelectionForm.buttonEditLocation");
                _buttonOk.Text = GlobalizationManager.Instance.GetString("controls", DictionaryType.UI, "customerLocationSelectionForm.buttonOK");
            }
        }

        private void ButtonOkClick(object sender, EventArgs e)
        {
            FinishSelectForm();
        }

        private void FinishSelectForm()
        {
            this.OnActionFinished(ActionFormResult.Ok);
        }

        private void ButtonCreateLocationClick(object sender, EventArgs e)
        {
            // If no action with this name is registered, the click does nothing.
            var action = EvmeVioApplication.Instance.Actions.GetAction("CreateNewLocation");

            if (action == null)
            {
                return;
            }

            action.ActionFinished += new ActionFinishedEventHandler(this.ActionActionFinished);
            action.Execute();
        }

        /// <summary>
        /// Handles completion of both the create and the edit runs, since both subscribe it. The
        /// cast requires the action to report CreateLocationEventArgs and throws otherwise. Only an
        /// Ok result with a location refills the list, selecting that location; any other result
        /// leaves the list as it is.
        /// </summary>
        void ActionActionFinished(IAction sender, ActionEventArgs args)
        {
            EvmeVioUI.Instance.SetActionControl(this);
            var createLocationArgs = (CreateLocationEventArgs)args;

            if (createLocationArgs.Result == ActionFormResult.Ok && createLocationArgs.Location != null)
            {
                this.locationList.UpdateData(createLocationArgs.Location);
            }
        }
  
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Filled with null, so no row starts selected and the selection buttons stay disabled
            // as set in the designer.
            locationList.UpdateData(null);

        }

        private void LocationListSelectedLocationChanged(object sender, EventArgs e)
        {
            // With current location Id 3, selecting Id 5 enables change, edit and delete,
            // selecting Id 3 disables all three, and clearing the selection disables them in every
            // case. With no current location, any selection enables them.
            this._buttonChangeToLocation.Enabled = this._buttonDeleteLocation.Enabled = this._buttonEditLocation.Enabled = (locationList.SelectedLocation != null);

            if (EvmeVioApplication.Instance.CRM.CurrentLocation == null)
            {
                return;
            }

            this._buttonChangeToLocation.Enabled = this._buttonDeleteLocation.Enabled = this._buttonEditLocation.Enabled = (locationList.SelectedLocation != null) && EvmeVioApplication.Instance.CRM.CurrentLocation.Id != locationList.SelectedLocation.Id;
        }

        private void ButtonEditLocationClick(object sender, EventArgs e)
        {
            var action = EvmeVioApplication.Instance.Actions.GetAction("CreateNewLocation");

            if (action == null)
            {
                return;
            }

            action.ActionFinished += new ActionFinishedEventHandler(this.ActionActionFinished);
            // Edit reuses the create action and passes the selected location as its argument.
            action.Execute(locationList.SelectedLocation);
        }

        private void ButtonDeleteLocationClick(object sender, EventArgs e)
        {
            // Nothing is deleted unless the user answers Yes.
            if (EvmeVioUI.Instance.ShowQuestion(this, "Möchten Sie diesen Standort wirklich löschen? Alle Kundenzuordnungen zu diesem Standort gehen dabei verloren.") != DialogResult.Yes)
            {
                return;
            }

            locationList.SelectedLocation.Delete();
            // Reloaded with null, so no row is selected afterwards.
            locationList.UpdateData(null);
        }

        private void ButtonChangeToLocationClick(object sender, EventArgs e)
        {
            var selectedLocation = locationList.SelectedLocation;
            EvmeVioApplication.Instance.CRM.CurrentLocation = selectedLocation;
            // The status info gets the location's text, or null when nothing was selected.
            EvmeVioUI.Instance.PerformStatusInfoChange(this, new StateInfoEventArgs(  StatusInfoType.Location, selectedLocation==null?null: selectedLocation.ToString()));
            // The argument is read before UpdateData clears the list, so the location that was
            // just made current is selected again.
            locationList.UpdateData(locationList.SelectedLocation);
        }

    }
}
