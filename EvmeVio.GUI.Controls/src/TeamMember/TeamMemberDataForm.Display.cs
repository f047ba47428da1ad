/*
 * Loads one team member into this edit form and writes the user's edits back to the same object.
 * FillGui fills every control from _currentTeamMember while _processGUIEvents is false and layout
 * is suspended, so the change handlers that fire during filling do not copy half-filled controls
 * back. GUiDataChanged is the shared change handler: it copies controls into the member, checks
 * required fields, refreshes the warning icons and enables OK through _currentUserIsValid. User
 * rights are first copied from the member and then locked or forced by ConfigureUserRights, based
 * on user state and the internal flag. The calendar part covers the iCal API account combo, the
 * CalDAV connection links and the visibility radio buttons; OK saves and refreshes the calendar
 * manager, and Cancel asks for confirmation first.
 */
using System;
using System.Drawing;
using System.Globalization;
using DDay.iCal;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.CalendarSync;
using EvmeVio.Application.Calendar.iCal;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.Application.Extensions;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.Localization;
using static EvmeVio.Localization.Tools;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Controls.TouchControls;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.TeamMember
{
    public partial class TeamMemberDataForm : ActionForm
    {
        /// <summary>
        /// Copies every field of _currentTeamMember into the controls. The order matters: the user
        /// state combo gets its optional third item before a state is selected, the contract type
        /// is set before SetRelationshipMode, and the pay, hours and holiday texts are written
        /// after it, so they show the stored values even in the modes that clear and disable those
        /// boxes.
        /// </summary>
        private void FillGui()
        {
            if (_currentTeamMember == null)
            {
                // Index 2 of the address combo is treated throughout as the unset choice. It is
                // shown in the error colour and GUiDataChanged never writes it back to the member.
                _comboAdress.SelectedIndex = 2;
                _comboAdress.ForeColor = GUITools.GetColor(EvmeVioColors.ErrorText);
                return;
            }

            // While this is false, GUiDataChanged skips copying controls into the member and skips
            // the number checks. Setting the controls below therefore cannot overwrite member
            // fields that have not been filled yet. It is set back to true after ResumeLayout.
            _processGUIEvents = false;

            // Paired with the ResumeLayout call near the end of this method.
            SuspendLayout();

            // A third user state entry is added only for internal members, and only once, because
            // the item count is checked first. SetUserStateComboBox relies on the count to decide
            // whether Administrator maps to index 2 or to index 1.
            if (_currentTeamMember.IsInternal
                && _comboBoxUserState.Items.Count == 2)
            {
                _comboBoxUserState.Items.Add(_userStateStringAD);
            }
            SetUserStateComboBox(_currentTeamMember.UserState);

            // A stored address of -1 or 2 counts as unset. Example: Adress 0 selects the first
            // entry in normal colour, while Adress -1 selects entry 2, uses the error colour and
            // shows the warning icon.
            if (_currentTeamMember.Adress > -1
                && _currentTeamMember.Adress != 2)
            {
                _comboAdress.SelectedIndex = _currentTeamMember.Adress;
                _pictureBoxAdressWarn.Visible = false;
                _comboAdress.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
            }
            else
            {
                _comboAdress.SelectedIndex = 2;
                _comboAdress.ForeColor = GUITools.GetColor(EvmeVioColors.ErrorText);
                _pictureBoxAdressWarn.Visible = true;
            }

            // For internal members the password box shows a fixed mask instead of the stored
            // password, and GUiDataChanged never writes that mask back. The given name is
            // read-only only when it already has a value, so an empty given name can still be
            // entered.
            if (_currentTeamMember.IsInternal)
            {
                _comboBoxUserState.Enabled =
                    _textPassword.Enabled =
                    _checkBoxActive.Enabled = false;
                _textPassword.Text = "*****";
                _textName.ReadOnly =
                    _checkBoxActive.Checked =
                    true;
                _textGivenName.ReadOnly =
                    !string.IsNullOrEmpty(_currentTeamMember.GivenName);
            }
            else
            {
                // For external members the user state can be changed only when _openLicence is
                // set. ManagePictureBoxUserStateWarn shows its icon in exactly the cases where
                // this combo is locked.
                _comboBoxUserState.Enabled = _openLicence;

                _textPassword.Enabled = true;
                _checkBoxActive.Enabled = true;
                _textPassword.Text = _currentTeamMember.Password;
                _textName.ReadOnly = false;
                _textGivenName.ReadOnly = false;
            }
            _textBoxTitle.Text = _currentTeamMember.Title;

            _textCellular.Text = _currentTeamMember.Mobile;
            _textCity.Text = _currentTeamMember.City;
            _textEmail.Text = _currentTeamMember.Email;
            _textGivenName.Text = _currentTeamMember.GivenName;
            _textName.Text = _currentTeamMember.Name;
            _textPhone.Text = _currentTeamMember.Phone;
            _textStreet.Text = _currentTeamMember.Street;
            _textZip.Text = _currentTeamMember.Zip;
            // Other may be null and is shown as an empty box.
            _textOther.Text = _currentTeamMember.Other ?? String.Empty;
            oskTextBoxCalendarSortIndex.Text = _currentTeamMember.CalendarSortIndex.ToString();

            // The Relationship enum value is used directly as the combo index, and GUiDataChanged
            // casts the index back the same way. The combo items must therefore stay in enum
            // order.
            _contractType.SelectedIndex = (int)_currentTeamMember.Relationship;
            SetRelationshipMode();

            _checkBoxActive.Checked = _currentTeamMember.IsActive;

            SetVisibility(_currentTeamMember.ShowInCalendar);

            // Zero or negative values show an empty box, and ManagePictureBoxPaymentWarn turns an
            // empty box back into 0. Example: 12.5 is shown as "12,5" under a culture that uses a
            // comma, and TryParse reads it back under that same culture.
            _textPay.Text = _currentTeamMember.Payment > 0
                ? _currentTeamMember.Payment.ToString(CultureInfo.CurrentCulture)
                : string.Empty;

            _textHours.Text = _currentTeamMember.HoursPerWeek > 0
                ? _currentTeamMember.HoursPerWeek.ToString(CultureInfo.CurrentCulture)
                : string.Empty;

            _textHoliday.Text = _currentTeamMember.Holidays > 0
                ? _currentTeamMember.Holidays.ToString(CultureInfo.CurrentCulture)
                : string.Empty;

            // SetDateTimePicker falls back to the current time if the picker rejects the stored
            // date.
            SetDateTimePicker(_dateValidFrom, _currentTeamMember.ValidFrom);
            SetDateTimePicker(_dateValidTo, _currentTeamMember.ValidTo);

            // The address selection is applied again after the other fields, using the same rule
            // as above.
            if (_currentTeamMember.Adress > -1
                && _currentTeamMember.Adress != 2)
            {
                _comboAdress.SelectedIndex = _currentTeamMember.Adress;
                _comboAdress.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                _pictureBoxAdressWarn.Visible = false;
            }
            else
            {
                _comboAdress.SelectedIndex = 2;
                _comboAdress.ForeColor = GUITools.GetColor(EvmeVioColors.ErrorText);
                _pictureBoxAdressWarn.Visible = true;
            }

            // Stored rights are copied first so that ConfigureUserRights can then override only
            // the boxes it locks.
            SetUserRights();
            ConfigureUserRights();

            // Entry 0 of the location combo is not a CRMLocation: the search starts at index 1,
            // and GUiDataChanged saves an empty id for index 0. Example: a CRMLocationId that
            // matches no entry leaves index 0 selected, so the next save stores "".
            if (_comboLocation != null)
            {
                if (_comboLocation.Items.Count > 0)
                {
                    _comboLocation.SelectedIndex = 0;
                }

                for (var index = 1; index < _comboLocation.Items.Count; index++)
                {
                    if (((CRMLocation)_comboLocation.Items[index]).Id != _currentTeamMember.CRMLocationId)
                    {
                        continue;
                    }

                    _comboLocation.SelectedIndex = index;
                    break;
                }
            }

            FillCalendarConnectionGui();
            // Selects the account whose id matches. A null or empty id selects the no-selection
            // entry.
            SetICalApiConnection(_currentTeamMember.ICalApiId);
            oskTextBox_ICSLink.Text = _currentTeamMember.ICSAccount.Link;
            oskTextBoxExternalCalendarName.Text = _currentTeamMember.ExternalCalendarName;
            ExternalCalendarId = _currentTeamMember.ExternalCalendarId;
            _smallColorConfigurationControl.SelectedColor = ColorTranslator.FromHtml(_currentTeamMember.CalendarColor);

            ResumeLayout();
            // Re-enabled only after all controls are filled, so the code below runs with
            // write-back active.
            _processGUIEvents = true;

            // When an external calendar name is set, CalDAV sync is switched off and disabled and
            // both links are cleared. FillCalendarConnectionGui uses the same name test when it
            // enables the sync box.
            if (!string.IsNullOrEmpty(oskTextBoxExternalCalendarName.Text.Trim()))
            {
                _checkBoxCalendarSync.Checked = false;
                _checkBoxCalendarSync.Enabled = false;
                _textCalDavLink.Text = string.Empty;
                _textAppleCalDavLink.Text = string.Empty;
            }
        }

        /// <summary>
        /// Rebuilds the combo with a no-selection entry that has an empty id, followed by one entry
        /// per active account, showing its Key and storing its Value as the id. The entry that
        /// matches the member's ICalApiId is selected; if none matches, or there is no member, the
        /// no-selection entry is selected.
        /// </summary>
        private void GetICalApiAccounts(ComboBox comboBoxICalApiId)
        {
            comboBoxICalApiId.Items.Clear();
            var accounts = ICalService.Instance.GetActiveAccounts();
            
            comboBoxICalApiId.Items.Add( new ComboBoxItem(Localization.Common.NoSelection, string.Empty));

            foreach (var account in accounts)
            {
                var item = new ComboBoxItem(account.Key, account.Value);
                comboBoxICalApiId.Items.Add(item);

                if (_currentTeamMember != null && _currentTeamMember.ICalApiId == account.Value)
                {
                    comboBoxICalApiId.SelectedItem = item;
                }
            }
            
            if (comboBoxICalApiId.SelectedIndex == -1)
            {
                comboBoxICalApiId.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Selects the first item whose DataObject text equals the id. A null id is compared as
        /// empty, so it matches the no-selection entry that GetICalApiAccounts adds. If nothing
        /// matches, the first item is selected, as long as the combo has any items.
        /// </summary>
        private void SetICalApiConnection(string iCalApiId)
        {
            foreach (ComboBoxItem item in comboBoxICalApiId.Items)
            {
                if (item == null)
                {
                    continue;
                }

                if (iCalApiId == null)
                {
                    iCalApiId = string.Empty;
                }
                
                if (item.DataObject.ToString() == iCalApiId)
                {
                    comboBoxICalApiId.SelectedItem = item;
                    return;
                }
            }
            
            if (comboBoxICalApiId.Items.Count > 0)
            {
                comboBoxICalApiId.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Undefined and unknown values clear all three radio buttons. GetVisibility then maps
        /// that state back to Undefined.
        /// </summary>
        private void SetVisibility(CalendarVisibility showInCalendar)
        {
            // Each case leaves at most one radio button checked, so GetVisibility's first-match
            // order never has to choose between two.
            switch (showInCalendar)
            {
                case CalendarVisibility.Undefined:
                    _rbCalendarOff.Checked = _rbTeamCalendar.Checked = _rbPrivateCalendar.Checked = false;
                    break;

                case CalendarVisibility.Visible:
                    _rbCalendarOff.Checked = false;
                    _rbTeamCalendar.Checked = true;
                    _rbPrivateCalendar.Checked = false;
                    break;

                case CalendarVisibility.PrivateCalendar:
                    _rbCalendarOff.Checked = _rbTeamCalendar.Checked = false;
                    _rbPrivateCalendar.Checked = true;
                    break;

                case CalendarVisibility.CalendarOff:
                    _rbCalendarOff.Checked = true;
                    _rbTeamCalendar.Checked = false;
                    _rbPrivateCalendar.Checked = false;
                    break;

                default:
                    _rbCalendarOff.Checked = _rbTeamCalendar.Checked = _rbPrivateCalendar.Checked = false;
                    break;
            }
        }

        /// <summary>
        /// Looks up the member's stored CalDAV connection. The sync box is enabled only when the
        /// API is enabled and no external calendar name is set. Without a connection, only that
        /// enabled state changes and all other CalDAV controls keep their current state. With a
        /// connection, the connection is kept in _calendarConnection, the links and credentials are
        /// filled in, and the related controls are enabled.
        /// </summary>
        private void FillCalendarConnectionGui()
        {
            var evmeVioApiIsEnabled = EvmeVioApi.Instance.Enabled;
            var connection = SyncService.GetCalendarConnectionByTeamMember(_currentTeamMember.TeamMemberId);
            
            _checkBoxCalendarSync.Enabled = evmeVioApiIsEnabled && string.IsNullOrEmpty(oskTextBoxExternalCalendarName.Text);

            if (connection != null)
            {
                _calendarConnection = connection;
                _checkBoxIsCalendarPublic.Enabled = true;
                _checkBoxCalendarSync.Checked = string.IsNullOrEmpty(oskTextBoxExternalCalendarName.Text);
                _checkBoxIsCalendarPublic.Checked = _calendarConnection.IsPublic;

                if (evmeVioApiIsEnabled)
                {
                    // If the sync box ended up unchecked because an external calendar name is set,
                    // the stored connection is removed through _syncService.
                    if (connection != null && !_checkBoxCalendarSync.Checked)
                    {
                        _syncService.RemoveCalendarConnection(_currentTeamMember.TeamMemberId);
                    }

                    var principalId = EvmeVioApi.Instance.CalendarApi.ExternalPrincipalId;
                    // Plain concatenation with no separator added between host and path. Example:
                    // host "H", path "P", principal "p1" and calendar id "c9" give
                    // "HP/Calendar/p1/c9".
                    _textCalDavLink.Text = _syncService.Configuration.CalendarHost
                                          + _syncService.Configuration.CalendarPath
                                          + "/Calendar/" + principalId
                                          + "/" + connection.ExternalCalendarId;

                    // The Apple link is built from host, path and principal only; it contains no
                    // calendar id.
                    _textAppleCalDavLink.Text = string.Format(SystemStrings.AppleCalDAVLinkFormatter,
                        _syncService.Configuration.CalendarHost,
                        _syncService.Configuration.CalendarPath,
                        principalId);

                    _textAppleCalDavLink.Visible = _textAppleCalDavLink.Visible = true;

                    _textAppleCalDavLink.SelectAll();
                    _textCalDavLink.SelectAll();
                    _textCalDavPassword.SelectAll();
                    _textCalDavUser.SelectAll();
                }
                else
                {
                    _textAppleCalDavLink.Visible = _textAppleCalDavLink.Visible = false;
                }

                // The credentials are filled in whether or not the API is enabled.
                _textCalDavUser.Text = connection.Username;
                _textCalDavPassword.Text = connection.Password;

                _labelCalDavLink.Enabled = _textCalDavLink.Enabled = 
                _labelAppleCalDavLink.Enabled = _textAppleCalDavLink.Enabled =
                    _labelCalDavUser.Enabled = _textCalDavUser.Enabled =
                _labelCalDavPassword.Enabled = _textCalDavPassword.Enabled = 
                labelCalendarColor.Enabled = _smallColorConfigurationControl.Enabled = true;

                // Here an empty stored colour falls back to black.
                _smallColorConfigurationControl.SelectedColor =
                    string.IsNullOrEmpty(_currentTeamMember.CalendarColor) ?
                        Color.Black :
                        ColorTranslator.FromHtml(_currentTeamMember.CalendarColor);
            }
        }

        /// <summary>
        /// DateTimePicker throws when a value lies outside its MinDate to MaxDate range. This
        /// method catches any exception and shows the current time instead, but it leaves the
        /// member's date unchanged.
        /// </summary>
        private void SetDateTimePicker(DateTimePicker picker, DateTime dateTime)
        {
            try
            {
                picker.Value = dateTime;
            }
            catch (Exception)
            {
                picker.Value = DateTime.Now;
            }
        }

        /// <summary>
        /// Copies the member's 14 stored rights into the boxes. Three box names differ from their
        /// rights: properties comes from CanEditSettings, customer categories from CanEditProfiles,
        /// and auto update from CanUpdate.
        /// </summary>
        private void SetUserRights()
        {
            _canEditCheckUps.Value = _currentTeamMember.UserRights.CanEditCheckUps;
            _canEditWorkouts.Value = _currentTeamMember.UserRights.CanEditWorkouts;          
            _canEditProperties.Value = _currentTeamMember.UserRights.CanEditSettings;     
            _canEditTeam.Value = _currentTeamMember.UserRights.CanEditTeam;
            _canOrganizeTeam.Value = _currentTeamMember.UserRights.CanOrganizeTeam;
            _canEditCustomerCategories.Value = _currentTeamMember.UserRights.CanEditProfiles;
            _canEditLocations.Value = _currentTeamMember.UserRights.CanEditLocations;
            _canCreateCustomers.Value = _currentTeamMember.UserRights.CanCreateCustomers;
            _canEditCustomers.Value = _currentTeamMember.UserRights.CanEditCustomers;
            _canDeleteCustomers.Value = _currentTeamMember.UserRights.CanDeleteCustomers;
            _canChangeLocation.Value = _currentTeamMember.UserRights.CanChangeLocation;
            _canSeeCustomerDocuments.Value = _currentTeamMember.UserRights.CanSeeCustomerDocs;   
            _canEditInvoices.Value = _currentTeamMember.UserRights.CanEditInvoices;
            _canAutoUpdate.Value = _currentTeamMember.UserRights.CanUpdate;
        }

        /// <summary>
        /// Guests and internal administrators get fixed rights. For a Guest, the edit boxes are
        /// disabled and forced off, while the customer, location and document boxes stay editable.
        /// For an internal administrator, every box is disabled and forced on. Everyone else can
        /// edit every right.
        /// </summary>
        private void ConfigureUserRights()
        {
            if (_currentTeamMember == null)
            {
                return;
            }

            // canViewRights is true only for an internal Administrator, and canViewAndEdit is true
            // for any Guest.
            var canViewRights = _currentTeamMember.UserState == UserState.Administrator 
                && _currentTeamMember.IsInternal;
            var canViewAndEdit = CurrentTeamMember.UserState == UserState.Guest;
            // Example: an external Administrator gives false for both flags, so canEdit is true
            // and no box is forced. An internal Guest gives canEdit false but keeps the customer,
            // location and document boxes enabled.
            var canEdit = !(canViewRights || canViewAndEdit);
           
            _canEditCheckUps.Enabled = canEdit;
            _canAutoUpdate.Enabled = !canViewRights;
            _canEditWorkouts.Enabled =
            _canEditProperties.Enabled =
            _canOrganizeTeam.Enabled =
            _canEditTeam.Enabled =
            _canEditInvoices.Enabled =
            _canEditLocations.Enabled =
            _canEditCustomerCategories.Enabled = canEdit;

            _canSeeCustomerDocuments.Enabled =
            _canChangeLocation.Enabled =
            _canCreateCustomers.Enabled =
            _canEditCustomers.Enabled =_canDeleteCustomers.Enabled = !canViewRights;

            // Each disabled box is forced to canViewRights: on for an internal Administrator and
            // off for a Guest. Enabled boxes keep the value from SetUserRights or from the user's
            // last click.
            if (!_canEditCheckUps.Enabled)
            {
                _canEditCheckUps.Value = canViewRights;
            }

            if (!_canEditWorkouts.Enabled)
            {
                _canEditWorkouts.Value = canViewRights;
            }

            if (!_canEditProperties.Enabled)
            {
                _canEditProperties.Value = canViewRights;
            }

            if (!_canEditTeam.Enabled)
            {
                _canEditTeam.Value = canViewRights;
            }

            if (!_canOrganizeTeam.Enabled)
            {
                _canOrganizeTeam.Value = canViewRights;
            }

            if (!_canEditLocations.Enabled)
            {
                _canEditLocations.Value = canViewRights;
            }

            if (!_canEditCustomerCategories.Enabled)
            {
                _canEditCustomerCategories.Value = canViewRights;
            }

            if (!_canCreateCustomers.Enabled)
            {
                _canCreateCustomers.Value = canViewRights;
            }

            if (!_canEditCustomers.Enabled)
            {
                _canEditCustomers.Value = canViewRights;
            }

            if (!_canDeleteCustomers.Enabled)
            {
                _canDeleteCustomers.Value = canViewRights;
            }

            if (!_canChangeLocation.Enabled)
            {
                _canChangeLocation.Value = canViewRights;
            }

            if (!_canSeeCustomerDocuments.Enabled)
            {
                _canSeeCustomerDocuments.Value = canViewRights;
            }

            if (!_canEditInvoices.Enabled)
            {
                _canEditInvoices.Value = canViewRights;
            }

            // Auto update is disabled only for internal administrators, and in that case it is
            // always forced on.
            if (!_canAutoUpdate.Enabled)
            {
                _canAutoUpdate.Value = true;
            }

            // Called last so that it sees the forced values.
            UpdateCurrentRights();
        }

        /// <summary>
        /// The icon is hidden only for an external member when _openLicence is set, which is the
        /// only case where FillGui leaves the state combo enabled.
        /// </summary>
        private void ManagePictureBoxUserStateWarn()
        {
            if (_currentTeamMember != null)
            {
                if (!_openLicence)
                {
                    _pictureBoxUserStateWarn.Visible = true;
                }
                else if (_currentTeamMember.IsInternal)
                {
                    _pictureBoxUserStateWarn.Visible = true;
                }
                else
                {
                    _pictureBoxUserStateWarn.Visible = false;
                }
            }
            else
            {
                _pictureBoxUserStateWarn.Visible = true;
            }
        }

        /// <summary>
        /// An internal member gets the lock image, because the password box is locked and shows a
        /// mask. An external member with an empty box, or no member at all, gets the error image.
        /// </summary>
        private void ManagePictureBoxPasswordWarn()
        {
            if (_currentTeamMember != null)
            {
                if (_currentTeamMember.IsInternal)
                {
                    _pictureBoxPasswordWarn.Image = Properties.Resources._lock;
                    _pictureBoxPasswordWarn.Visible = true;
                }
                else if (_textPassword.Text == String.Empty)
                {
                    _pictureBoxPasswordWarn.Image = Properties.Resources.error;
                    _pictureBoxPasswordWarn.Visible = true;
                }
                else
                {
                    _pictureBoxPasswordWarn.Visible = false;
                }
            }
            else
            {
                _pictureBoxPasswordWarn.Image = Properties.Resources.error;
                _pictureBoxPasswordWarn.Visible = true;
            }
        }

        /// <summary>
        /// Tests the stored Name, not the text box. GUiDataChanged marks an empty name box through
        /// the label colour instead and keeps the old stored name.
        /// </summary>
        private void ManagePictureBoxNameWarn()
        {
            if (_currentTeamMember != null)
            {
                _pictureBoxNameWarn.Visible = !ValidName(_currentTeamMember.Name);
            }
            else
            {
                _pictureBoxNameWarn.Visible = true;
            }
        }

        /// <summary>
        /// An empty box is valid and stores 0. Text that Double.TryParse rejects under the current
        /// culture shows the error and also stores 0. Example: "12.5" is rejected where the decimal
        /// separator is a comma. FillGui writes the value with the current culture.
        /// </summary>
        public void ManagePictureBoxPaymentWarn()
        {
            if (_currentTeamMember == null)
            {
                _errorPayment.Visible = false;
                return;
            }

            // TryParse uses the current culture. Example: "abc" shows the error and stores 0,
            // while an empty box shows no error and pay stays 0.
            double pay = 0;
            _errorPayment.Visible = !string.IsNullOrEmpty(_textPay.Text) && !Double.TryParse(_textPay.Text, out pay);
            _currentTeamMember.Payment = !_errorPayment.Visible ? pay : 0;
        }

        /// <summary>
        /// Same rule as the payment box: an empty box stores 0 without an error, and rejected text
        /// shows the error and stores 0.
        /// </summary>
        public void ManagePictureBoxHoursWarn()
        {
            if (_currentTeamMember == null)
            {
                _errorHours.Visible = false;
                return;
            }

            double hour = 0;
            _errorHours.Visible = !string.IsNullOrEmpty(_textHours.Text) && !Double.TryParse(_textHours.Text, out hour);
            _currentTeamMember.HoursPerWeek = !_errorHours.Visible ? hour : 0;
        }

        /// <summary>
        /// Same rule as the payment box, applied to the holiday count.
        /// </summary>
        public void ManagePictureBoxHolidaysWarn()
        {
            if (_currentTeamMember == null)
            {
                _errorHolidays.Visible = false;
                return;
            }

            double holiday = 0;
            _errorHolidays.Visible = !string.IsNullOrEmpty(_textHoliday.Text) && !Double.TryParse(_textHoliday.Text, out holiday);
            _currentTeamMember.Holidays = !_errorHolidays.Visible ? holiday : 0;
        }

        /// <summary>
        /// Only spaces are trimmed. Example: "   " is invalid, while a name made only of tab
        /// characters counts as valid.
        /// </summary>
        private static bool ValidName(string name)
        {
            if (name == null)
            {
                return false;
            }

            return name.Trim(" ".ToCharArray()) != "";
        }

        /// <summary>
        /// Like the name check, this tests the stored given name and not the text box.
        /// </summary>
        private void ManagePictureBoxGivenNameWarn()
        {
            if (_currentTeamMember != null)
            {
                _pictureBoxGivenNameWarn.Visible = !ValidName(_currentTeamMember.GivenName);
            }
            else
            {
                _pictureBoxGivenNameWarn.Visible = true;
            }
        }

        /// <summary>
        /// The shared change handler. With a member present and processing on, it copies the
        /// controls into the member. _currentUserIsValid starts as true and is cleared only by an
        /// empty name or password box; an empty given name just turns its label red. With
        /// processing off, the previous validity is kept. The warning icons are refreshed on every
        /// call, and the OK button follows the final validity.
        /// </summary>
        private void GUiDataChanged(object sender, EventArgs e)
        {
            if (_currentTeamMember != null)
            {
                if (_processGUIEvents)
                {
                    _currentUserIsValid = true;

                    _currentTeamMember.City = _textCity.Text;
                    _currentTeamMember.Email = _textEmail.Text;
                    _currentTeamMember.IsActive = _checkBoxActive.Checked;
                    _currentTeamMember.Mobile = _textCellular.Text;
                    _currentTeamMember.Phone = _textPhone.Text;
                    _currentTeamMember.Street = _textStreet.Text;
                    _currentTeamMember.Zip = _textZip.Text;
                    _currentTeamMember.Title = _textBoxTitle.Text;
                    _currentTeamMember.ICSAccount.Link = oskTextBox_ICSLink.Text;

                    // Choosing entry 2 leaves the member's previous Adress unchanged.
                    if (_comboAdress.SelectedIndex != 2)
                    {
                        _currentTeamMember.Adress = _comboAdress.SelectedIndex;
                        _comboAdress.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                        _pictureBoxAdressWarn.Visible = false;
                    }
                    else
                    {
                        _comboAdress.ForeColor = GUITools.GetColor(EvmeVioColors.ErrorText);
                        _pictureBoxAdressWarn.Visible = true;
                    }

                    // If nothing is selected the index is -1, which
                    // TranslateUserStateComboBoxToUserState maps to Guest.
                    _currentTeamMember.UserState = TranslateUserStateComboBoxToUserState(_comboBoxUserState.SelectedIndex);
                    _currentTeamMember.ShowInCalendar = GetVisibility();

                    // An empty box keeps the previously stored name.
                    if (_textName.Text != String.Empty)
                    {
                        _currentTeamMember.Name = _textName.Text;
                        _labelName.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                    }
                    else
                    {
                        _labelName.ForeColor = GUITools.GetColor(EvmeVioColors.ErrorText);
                        _currentUserIsValid = false;
                    }

                    if (_textGivenName.Text != String.Empty)
                    {
                        _currentTeamMember.GivenName = _textGivenName.Text;
                        _labelGivenName.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                    }
                    else
                    {
                        _labelGivenName.ForeColor = GUITools.GetColor(EvmeVioColors.ErrorText);
                    }

                    // An internal member's box holds the mask, so the member's password is never
                    // overwritten from it.
                    if (_textPassword.Text != String.Empty)
                    {
                        if (!_currentTeamMember.IsInternal)
                        {
                            _currentTeamMember.Password = _textPassword.Text;
                        }
                        _labelPassword.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                    }
                    else
                    {
                        _labelPassword.ForeColor = GUITools.GetColor(EvmeVioColors.ErrorText);
                        _currentUserIsValid = false;
                    }

                    // Index 0 (the non-location entry) and -1 (nothing selected) both store an
                    // empty id.
                    _currentTeamMember.CRMLocationId = _comboLocation.SelectedIndex < 1 
                        ? "" : ((CRMLocation)_comboLocation.Items[_comboLocation.SelectedIndex]).Id;

                    _currentTeamMember.Relationship = (TeamMemberRelationShip)_contractType.SelectedIndex;
                    // Only the end date is copied back here; the start date picker is not read in
                    // this handler.
                    _currentTeamMember.ValidTo = _dateValidTo.Value;        
                    _currentTeamMember.Other = _textOther.Text;

                    _currentTeamMember.ExternalCalendarId = ExternalCalendarId;
                    _currentTeamMember.ExternalCalendarName = oskTextBoxExternalCalendarName.Text;
                    // Stored as an HTML colour string. ButtonOkClick rewrites it with
                    // ToColorHexCode just before saving.
                    _currentTeamMember.CalendarColor = ColorTranslator.ToHtml(_smallColorConfigurationControl.SelectedColor);
                    
                    // Rights are re-evaluated because the user state may have just changed.
                    // Example: switching to Guest disables the edit boxes and forces them off.
                    ConfigureUserRights();
                }
            }
            else
            {
                _currentUserIsValid = false;
            }

            // These checks write Payment, HoursPerWeek and Holidays straight into the member, so
            // they are skipped while FillGui is filling the boxes.
            if (_processGUIEvents)
            {
                ManagePictureBoxHolidaysWarn();
                ManagePictureBoxPaymentWarn();
                ManagePictureBoxHoursWarn();
            }

            ManagePictureBoxGivenNameWarn();
            ManagePictureBoxNameWarn();
            ManagePictureBoxPasswordWarn();
            ManagePictureBoxUserStateWarn();

            _buttonOk.Enabled = _currentUserIsValid;
        }

        /// <summary>
        /// Returns the first checked radio button in the order off, team, private. If none is
        /// checked, it returns Undefined.
        /// </summary>
        private CalendarVisibility GetVisibility()
        {
            if (_rbCalendarOff.Checked)
            {
                return CalendarVisibility.CalendarOff;
            }
            if (_rbTeamCalendar.Checked)
            {
                return CalendarVisibility.Visible;
            }
            if (_rbPrivateCalendar.Checked)
            {
                return CalendarVisibility.PrivateCalendar;
            }

            return CalendarVisibility.Undefined;
        }

        /// <summary>
        /// Indexes outside 0 to 2 map to Guest.
        /// </summary>
        private static UserState TranslateUserStateComboBoxToUserState(int selectedIndex)
        {
            switch (selectedIndex)
            {
                case 0:
                    return UserState.Guest;
                case 1:
                    return UserState.User;
                case 2:
                    return UserState.Administrator;
                default:
                    return UserState.Guest;
            }
        }

        /// <summary>
        /// Administrator maps to index 2 only when the third item exists, that is for internal members.
        /// Otherwise it maps to index 1.
        /// </summary>
        private void SetUserStateComboBox(UserState userState)
        {
            // Example: for an internal member with three items, Administrator selects 2. For an
            // external member with two items, Administrator selects 1, which is the same entry as
            // User.
            if (_comboBoxUserState.Items.Count == 0)
            {
                return;
            }

            int index = 0;
            switch (userState)
            {
                case UserState.Administrator:
                    index = _comboBoxUserState.Items.Count > 2 ? 2 : 1;
                    break;
                case UserState.Guest:
                    index = 0;
                    break;
                case UserState.User:
                    index = 1;
                    break;                    
                default:
                    index = 0;
                    break;
            }

            // With two or three items, every computed index is in range.
            if (_comboBoxUserState.Items.Count > index)
            {
                _comboBoxUserState.SelectedIndex = index;
            }
            else
            {
                _comboBoxUserState.SelectedIndex = _comboBoxUserState.Items.Count;
            }
        }

        /// <summary>
        /// Only reruns GUiDataChanged, so validity and warnings are refreshed.
        /// </summary>
        private void ButtonLoadImageClick(object sender, EventArgs e)
        {
            GUiDataChanged(sender, e);
        }

        /// <summary>
        /// Same as the load-image button: revalidates only.
        /// </summary>
        private void ButtonAquirePictureFromWebcamClick(object sender, EventArgs e)
        {
            GUiDataChanged(sender, e);
        }

        /// <summary>
        /// Yes ends the action with Cancel. Any other answer keeps the form open and revalidates
        /// it.
        /// </summary>
        private void ButtonCancelClick(object sender, EventArgs e)
        {
            if (DialogResult.Yes == EvmeVioUI.Instance.ShowQuestion(
                GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "teamMember.messages.cancel")))
            {
                OnActionFinished(ActionFormResult.Cancel);
            }
            else
            {
                GUiDataChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Revalidates first when the form is flagged invalid, and goes on only if it is valid
        /// afterwards. Before saving, the colour is written as a hex code. After saving, the
        /// calendar manager refreshes its team members and the action finishes with Ok. Any
        /// exception from these steps is logged and shown as a warning, and FinishAction is not
        /// reached, so the form stays open.
        /// </summary>
        private void ButtonOkClick(object sender, EventArgs e)
        {
            // If processing is off at this point, the rerun leaves _currentUserIsValid unchanged.
            if (!_currentUserIsValid)
            {
                GUiDataChanged(this, new EventArgs());
            }

            if (_currentUserIsValid)
            {
                SetBusy(true);

                try
                {
                    _currentTeamMember.CalendarColor = _smallColorConfigurationControl.SelectedColor.ToColorHexCode();
                    
                    SaveTeamMember();
                    EvmeVioApplication.Instance.CalendarManager.UpdateTeamMembers();
                    FinishAction();
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                    EvmeVioUI.Instance.ShowWarning(
                        GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "teamMember.messages.couldNotSaveWarning"),
                        GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "teamMember.messages.couldNotSaveDescription"),
                        true);
                }
            }
        }

        private void FinishAction()
        {
            OnActionFinished(ActionFormResult.Ok);
        }
        
        /// <summary>
        /// Ignored while FillGui runs, because FillGui calls SetRelationshipMode itself.
        /// </summary>
        private void _contractType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_processGUIEvents)
            {
                return;
            }

            SetRelationshipMode();
            GUiDataChanged(sender, e);
        }

        /// <summary>
        /// NotSpecified selects inactive mode, the five employee and student kinds select contract
        /// mode, Freelancer selects freelancer mode, and any other value leaves the controls
        /// unchanged.
        /// </summary>
        private void SetRelationshipMode()
        {
            switch ((TeamMemberRelationShip)_contractType.SelectedIndex)
            {
                case TeamMemberRelationShip.NotSpecified:
                    SetInactiveMode();
                    break;

                case TeamMemberRelationShip.EmployeeFulltime:
                case TeamMemberRelationShip.EmployeePartTimeWork:
                case TeamMemberRelationShip.EmployeeMiniJob:
                case TeamMemberRelationShip.Student:
                case TeamMemberRelationShip.EmployeeTemporary:
                    SetContractMode();
                    break;

                case TeamMemberRelationShip.Freelancer:
                    SetFreelancerMode();
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Disables both dates and the three number boxes, clears the number texts and resets both
        /// dates to the current time.
        /// </summary>
        private void SetFreelancerMode()
        {
            _dateValidFrom.Enabled =
                _dateValidTo.Enabled =
                _textHours.Enabled =
                _textHoliday.Enabled =
                _textPay.Enabled = false;
            _textHoliday.Text =
            _textHours.Text =
            _textPay.Text = String.Empty;
            _dateValidFrom.Value =
                _dateValidTo.Value = DateTime.Now;
        }

        /// <summary>
        /// Applies the same settings as SetFreelancerMode.
        /// </summary>
        private void SetInactiveMode()
        {
            _dateValidFrom.Enabled =
                _dateValidTo.Enabled =
                _textHours.Enabled =
                _textHoliday.Enabled =
                _textPay.Enabled = false;
            _textHoliday.Text =
            _textHours.Text =
            _textPay.Text = String.Empty;
            _dateValidFrom.Value =
                _dateValidTo.Value = DateTime.Now;
        }
    }
}
