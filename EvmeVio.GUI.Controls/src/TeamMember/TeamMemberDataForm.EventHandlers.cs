/*
 * Handles the events of a team-member edit form: saving the member, copying rights toggles into
 * the member, filling the location list, managing the calendar sync connection and the
 * external-calendar picker, and checking the calendar sort index. Most handlers return early while
 * _processGUIEvents or _isLoaded is false, so filling the controls from code does not count as a
 * user edit. User changes are reported through GUiDataChanged. Saving first updates the calendar
 * connection, then inserts or updates the member according to _actionType, and on a failed create
 * it tries to delete what was written.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Calendar.CalendarSync;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.Dongle;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.SyncServices.ApiConnector;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Controls.Common.PopupControls;
using EvmeVio.GUI.Controls.Configuration;
using Itenso.TimePeriod;
using EvmeVio.Application.Calendar.Services;
using System.IO;
using EvmeVio.GUI.Controls.TouchControls;
using static EvmeVio.Localization.Tools;

namespace EvmeVio.GUI.Controls.TeamMember
{
    public partial class TeamMemberDataForm : EvmeVio.GUI.Controls.Actions.ActionForm
    {
        #region SetContractMode
        /// <summary>
        /// Contractmode wird gesetzt
        /// </summary>
        private void SetContractMode()
        {
            // Enables all five contract inputs and resets them: pay, holiday and hours become
            // empty, and both validity dates become the current local date and time, so the period
            // starts out zero-length.
            _textPay.Enabled = _textHoliday.Enabled = _textHours.Enabled = _dateValidFrom.Enabled = _dateValidTo.Enabled = true;

            _textPay.Text = _textHoliday.Text = _textHours.Text = string.Empty;
            _dateValidFrom.Value = _dateValidTo.Value = DateTime.Now;
        }
        #endregion

        #region SaveTeamMember
        /// <summary>
        /// Saves the current team member
        /// </summary>
        private void SaveTeamMember()
        {
            // Runs before the try blocks, so the cached week overview is dropped even when saving
            // fails.
            EvmeVio.Application.Calendar.Services.WeekOverviewCacheService.ClearWeekOverviewCache();

            try
            {
                // Three nested levels: the inner one only logs calendar-connection errors so the
                // member is still saved, the middle one rolls back a failed create, and the outer
                // one reports the error to the user.
                try
                {
                    try
                    {
                        // The public flag is pushed from the checkbox here as well, because
                        // cbIsCalendarPublic_CheckedChanged does nothing while no connection
                        // exists.
                        if (_calendarConnection != null)
                        {
                            _calendarConnection.IsPublic = _checkBoxIsCalendarPublic.Checked;
                            _syncService.UpdateCalendarConnection(_currentTeamMember, _calendarConnection);
                        }
                    }
                    catch (Exception e)
                    {
                        Logger.Error("Error updating CalendarConnection for" + _currentTeamMember.DisplayName + "\r\n" + e);
                    }

                    // Action types other than Create and Edit fall through without any database
                    // write.
                    switch (_actionType)
                    {
                        case TeamMemberDataFormType.Create:
                            _currentTeamMember.InsertIntoDatabase();
                            break;
                        case TeamMemberDataFormType.Edit:
                            _currentTeamMember.UpdateDatabase();
                            break;
                    }
                }
                catch (Exception e1)
                {
                    // Only a failed create is rolled back: DeleteFromDatabase is tried, and an
                    // error from it is only logged so that the original exception is the one
                    // rethrown. A failed edit is left as it is.
                    if (_actionType == TeamMemberDataFormType.Create)
                    {
                        try
                        {
                            _currentTeamMember.DeleteFromDatabase();
                        }
                        catch (Exception e)
                        {
                            Logger.Error(e.Message, e);
                        }
                    }

                    // A bare throw keeps the original stack trace and passes the exception to the
                    // outer catch, which logs it and shows the error.
                    throw;
                }
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                EvmeVioUI.Instance.ShowError(
                    GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "teamMember.messages.errorWhileSaving"),
                    e.Message,
                    e,
                    true);
            }
        }
        #endregion

        #region RightsValueChanged
        /// <summary>
        /// Rights Value was changed
        /// </summary>
        private void RightsValueChanged(object sender, EventArgs e)
        {
            // Rights are copied into the member before GUiDataChanged runs, so the change
            // notification already sees the new values.
            this.UpdateCurrentRights();
            this.GUiDataChanged(sender, e);
        }


        /// <summary>
        /// Translates the values into rights of the current Team Member
        /// </summary>
        private void UpdateCurrentRights()
        {
            // Skips copying while the form is filling the toggles from the member, so loading does
            // not write values back.
            if (!_processGUIEvents)
                return;

            // Each toggle maps to one flag. Some names differ: _canEditProperties sets
            // CanEditSettings, _canEditCustomerCategories sets CanEditProfiles,
            // _canSeeCustomerDocuments sets CanSeeCustomerDocs and _canAutoUpdate sets CanUpdate.
            this._currentTeamMember.UserRights.CanEditCheckUps = this._canEditCheckUps.Value;
            this._currentTeamMember.UserRights.CanEditSettings = this._canEditProperties.Value;
            this._currentTeamMember.UserRights.CanEditTeam = this._canEditTeam.Value;
            this._currentTeamMember.UserRights.CanEditWorkouts = this._canEditWorkouts.Value;
            this._currentTeamMember.UserRights.CanOrganizeTeam = this._canOrganizeTeam.Value;
            this._currentTeamMember.UserRights.CanCreateCustomers = this._canCreateCustomers.Value;
            this._currentTeamMember.UserRights.CanEditCustomers = this._canEditCustomers.Value;
            this._currentTeamMember.UserRights.CanDeleteCustomers = this._canDeleteCustomers.Value;
            this._currentTeamMember.UserRights.CanEditProfiles = this._canEditCustomerCategories.Value;
            this._currentTeamMember.UserRights.CanEditLocations = this._canEditLocations.Value;
            this._currentTeamMember.UserRights.CanSeeCustomerDocs = this._canSeeCustomerDocuments.Value;
            this._currentTeamMember.UserRights.CanChangeLocation = this._canChangeLocation.Value;
            this._currentTeamMember.UserRights.CanEditInvoices = this._canEditInvoices.Value;
            this._currentTeamMember.UserRights.CanUpdate = this._canAutoUpdate.Value;
        }
        #endregion
        #region _comboBoxUserState_TextChanged
        private void _comboBoxUserState_TextChanged(object sender, EventArgs e)
        {
            if (!_processGUIEvents)
                return;

            this.GUiDataChanged(sender, e);
        }
        #endregion

        #region RefreshLocations

        /// <summary>
        /// Refreshes the Locations list and selection
        /// </summary>
        private void RefreshLocations()
        {
            // The "no selection" entry always sits at index 0, so the location at array position i
            // appears at combo index i + 1.
            _comboLocation.Items.Clear();
            _comboLocation.Items.Add(GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "location.noSelection"));

            var availableLocations = EvmeVioApplication.Instance.CRM.GetAvailableCustomerLocations();
            // Stays 0, meaning no selection, when there is no current location or none of the
            // listed ids matches it. Example: if the current location is at array position 2,
            // index becomes 3.
            int index = 0;
            for (int i = 0; i < availableLocations.Length; i++)
            {
                var crmLocation = availableLocations[i];
                _comboLocation.Items.Add(crmLocation);
                // Matching is by Id. If several entries share the current Id, the last one wins.
                if (EvmeVioApplication.Instance.CRM.CurrentLocation != null && crmLocation.Id == EvmeVioApplication.Instance.CRM.CurrentLocation.Id)
                {
                    index = i + 1;
                }
            }

            _comboLocation.SelectedIndex = index;
            // A count above 1 means at least one real location was added; with none, the label and
            // combo are hidden.
            _labelLocation.Visible = _comboLocation.Visible = _comboLocation.Items.Count > 1;
        }
        #endregion

        #region _comboLocation_SelectedIndexChanged
        /// <summary>
        /// Updates the TeamMember`s Location to the one selected
        /// </summary>
        private void _comboLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_processGUIEvents)
                return;

            this.GUiDataChanged(sender, e);
        }
        #endregion 
        #region CheckBoxCalendarSyncCheckedChanged
        private void CheckBoxCalendarSyncCheckedChanged(object sender, EventArgs e)
        {
            // Ignored until the form has loaded, so setting the checkbox during filling does not
            // create a calendar.
            if (!_isLoaded)
            {
                return;
            }

            // A missing API instance counts as disabled.
            var isSuuntoEnabled = EvmeVioApi.Instance?.Enabled ?? false;

            try
            {
                if (_checkBoxCalendarSync.Checked)
                {
                    // AddCalendar returns the new connection, or null, which is handled below. The
                    // GUI is refilled from _calendarConnection right after.
                    _calendarConnection = _syncService.AddCalendar(_currentTeamMember);
                    this.GUiDataChanged(sender, e);
                    FillCalendarConnectionGui();

                    // A newly created connection receives the current public flag at once.
                    if (_calendarConnection != null)
                    {
                        _calendarConnection.IsPublic = _checkBoxIsCalendarPublic.Checked;
                        _syncService.UpdateCalendarConnection(_currentTeamMember, _calendarConnection);
                    }
                    else if (isSuuntoEnabled)
                    {
                        // When no connection came back and the API is enabled, any stored
                        // connection for this member id is removed and the local reference stays
                        // null. Unchecking the box does not remove a connection in this handler;
                        // it only disables the controls below.
                        _syncService.RemoveCalendarConnection(_currentTeamMember.TeamMemberId);
                        _calendarConnection = null;
                    }
                }

                // One chained assignment enables or disables every CalDAV and calendar-colour
                // control according to the sync checkbox.
                _comboSyncDirection.Enabled = _labelCalDavLink.Enabled = _textCalDavLink.Enabled = _labelAppleCalDavLink.Enabled
                    = _textAppleCalDavLink.Enabled = _labelCalDavUser.Enabled = _textCalDavUser.Enabled = _labelCalDavPassword.Enabled =
                        _textCalDavPassword.Enabled = labelCalendarColor.Enabled = _smallColorConfigurationControl.Enabled = _checkBoxCalendarSync.Checked;

                this.GUiDataChanged(sender, e);
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and not rethrown, so the checkbox keeps its new
                // state.
                EvmeVioUI.Instance.ShowError(
                    EvmeVio.Localization.Common.Error_ChangingCalendar,
                    EvmeVio.Localization.Common.Error_SavingEditedData + "\r\n" + ex,
                    ex, //because we have already logged this exception before, ex.InnerException is not passed here (no duplicate logging)
                    true);
            }
        }
        #endregion
        #region CreateExternalId
        /// <summary>
        /// Builds a short random id from a random file name with its extension cut off at the last
        /// dot. Example: "abcdefgh.xyz" gives "abcdefgh".
        /// </summary>
        public static string CreateExternalId()
        {
            string name = Path.GetRandomFileName();
            return name.Substring(0, name.LastIndexOf(".", StringComparison.Ordinal));
        }
        #endregion

        #region cbIsCalendarPublic_CheckedChanged
        private void cbIsCalendarPublic_CheckedChanged(object sender, EventArgs e)
        {
            if (!_isLoaded)
            {
                return;
            }

            try
            {
                // Without a connection there is nothing to update here; SaveTeamMember applies the
                // flag later if a connection exists by then.
                if (_calendarConnection == null)
                {
                    return;
                }

                _calendarConnection.IsPublic = _checkBoxIsCalendarPublic.Checked;
                _syncService.UpdateCalendarConnection(_currentTeamMember, _calendarConnection);
            }
            catch (Exception ex)
            {
                // Passes ex.InnerException, which can be null, while the full exception text and
                // stack trace go into the message.
                EvmeVioUI.Instance.ShowError(
                    EvmeVio.Localization.Common.Error_SavingData,
                    EvmeVio.Localization.Common.Error_SavingEditedData + "\r\n" + ex + "\r\n" + ex.StackTrace,
                    ex.InnerException,
                    true);
            }
        }
        #endregion
        #region _textCalDav_Click
        private void _textCalDav_Click(object sender, EventArgs e)
        {
            // For a sender that is not an OskTextBox, the cast yields null and nothing is
            // selected.
            var textBox = sender as OskTextBox;
            textBox?.SelectAll();
        }

        #endregion
        #region _smallColorConfigurationControl_SelectedColorChanged
        private void _smallColorConfigurationControl_SelectedColorChanged(object sender, EventArgs e)
        {
            this.GUiDataChanged(sender, e);
        }
        #endregion

        private void headlineLabel1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A non-negative integer is stored and marks the form as changed. Negative or non-numeric
        /// input, such as "-3" or an empty box, turns the box red and stores int.MaxValue without
        /// raising a change.
        /// </summary>
        private void oskTextBoxCalendarSortIndex_TextChanged(object sender, EventArgs e)
        {
            if (int.TryParse(oskTextBoxCalendarSortIndex.Text, out int index))
            {
                if (index >= 0)
                {
                    _currentTeamMember.CalendarSortIndex = index;
                    oskTextBoxCalendarSortIndex.BackColor = EvmeVioStyle.Background;
                    this.GUiDataChanged(sender, e);
                }
                else
                {
                    oskTextBoxCalendarSortIndex.BackColor = EvmeVioStyle.Red;
                    _currentTeamMember.CalendarSortIndex = int.MaxValue;
                }
            }
            else
            {
                oskTextBoxCalendarSortIndex.BackColor = EvmeVioStyle.Red;
                _currentTeamMember.CalendarSortIndex = int.MaxValue;
            }
        }

        private void comboBoxICalApiId_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection the handler returns without touching ICalApiId.
            if (comboBoxICalApiId.SelectedItem == null)
                return;

            // The direct cast throws if an item other than a ComboBoxItem is selected.
            var comboBoxItem = (ComboBoxItem)comboBoxICalApiId.SelectedItem;
            // An item without a DataObject stands for "none": the member's id is cleared, and a
            // change is raised only if it was not already empty.
            if (comboBoxItem == null || comboBoxItem.DataObject == null)
            {
                if (_currentTeamMember != null && _currentTeamMember.ICalApiId != string.Empty)
                {
                    _currentTeamMember.ICalApiId = string.Empty;
                    GUiDataChanged(sender, e);
                }

                return;
            }

            // The member is changed and a change is raised only when the selected id differs from
            // the stored one.
            if (_currentTeamMember.ICalApiId != (string)comboBoxItem.DataObject)
            {
                _currentTeamMember.ICalApiId = (string)comboBoxItem.DataObject;
                GUiDataChanged(sender, e);
            }
        }

        private void oskTextBoxExternalCalendarId_KeyDown(object sender, KeyEventArgs e)
        {
            // Both a key press and a mouse release open the picker; the working flag stops a
            // second popup from opening while one is shown, and the name box stays disabled
            // meanwhile.
            if (!SelectExternalCalendarWorking)
            {
                oskTextBoxExternalCalendarName.Enabled = false;
                SelectExternalCalendar();
            }
        }

        private void oskTextBoxExternalCalendarId_MouseUp(object sender, MouseEventArgs e)
        {
            if (!SelectExternalCalendarWorking)
            {
                oskTextBoxExternalCalendarName.Enabled = false;
                SelectExternalCalendar();
            }
        }

        private void SelectExternalCalendar()
        {
            // Set before the popup is built. Both the LostFocus handler and CloseAction reset it,
            // so the picker can be opened again.
            SelectExternalCalendarWorking = true;

            // Seeded from the member only while empty, so a calendar chosen in an earlier opening
            // is remembered.
            if (_rememberedExternalCalendarId == Guid.Empty)
                _rememberedExternalCalendarId = _currentTeamMember.ExternalCalendarId;

            SelectExternalCalendarControl selectExternalCalendarControl = new SelectExternalCalendarControl(_rememberedExternalCalendarId, _currentTeamMember.ExternalCalendarId, ExternalCalendarType.TeamMemberCalendar);
            Popup popup = new Popup(selectExternalCalendarControl);
            popup.AutoClose = true;
            popup.Closed += new ToolStripDropDownClosedEventHandler(ExternalCalendarPopupCloseCondition);

            // Restores the name box and clears the flag when the picker loses focus without
            // running CloseAction.
            selectExternalCalendarControl.LostFocus += delegate (object source, EventArgs eargs)
            {
                oskTextBoxExternalCalendarName.Enabled = true;
                SelectExternalCalendarWorking = false;
            };

            // A chosen calendar's id, name and colour are copied into the member and the form, and
            // the built-in calendar sync checkbox is unchecked and disabled. With no selection,
            // all of these go back to Guid.Empty, an empty name and black, and the sync checkbox
            // is enabled again without being checked.
            selectExternalCalendarControl.CloseAction = () =>
            {
                var calendarDto = selectExternalCalendarControl.SelectedCalendar;
                if (calendarDto != null)
                {
                    _currentTeamMember.ExternalCalendarId = calendarDto.Id;
                    _rememberedExternalCalendarId = calendarDto.Id;
                    oskTextBoxExternalCalendarName.Text = calendarDto.Name;
                    ExternalCalendarId = calendarDto.Id;
                    // ColorTranslator.FromHtml reads "#RRGGBB" strings and known colour names, and
                    // throws on text it cannot parse.
                    _smallColorConfigurationControl.SelectedColor = ColorTranslator.FromHtml(calendarDto.Color);
                    _checkBoxCalendarSync.Enabled = false;
                    _checkBoxCalendarSync.Checked = false;
                }
                else
                {
                    _currentTeamMember.ExternalCalendarId = Guid.Empty;
                    _rememberedExternalCalendarId = Guid.Empty;
                    oskTextBoxExternalCalendarName.Text = "";
                    ExternalCalendarId = Guid.Empty;
                    _smallColorConfigurationControl.SelectedColor = Color.Black;
                    _checkBoxCalendarSync.Enabled = true;
                }

                // The popup is closed before the change is reported, and the flag and name box are
                // reset last.
                popup.Close();

                this.GUiDataChanged(selectExternalCalendarControl, new EventArgs());

                SelectExternalCalendarWorking = false;
                oskTextBoxExternalCalendarName.Enabled = true;
            };

            // The popup opens anchored to the external calendar name box.
            popup.Show(oskTextBoxExternalCalendarName);
        }

        private void ExternalCalendarPopupCloseCondition(object sender, ToolStripDropDownClosedEventArgs e)
        {
            //Do Nothing. This overwrites default-handling.
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose. The base class is
            // always called so that it can release its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
