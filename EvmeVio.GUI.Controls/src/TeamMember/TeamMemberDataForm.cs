/*
 * Lets a user create or edit one team member in a tabbed form, covering contact and contract data,
 * calendar settings and a grid of yes/no rights. A constructor binds the form to a new or given
 * member and runs Initialize, which localizes every caption, fills the fixed choice lists and puts
 * the form into a not-yet-valid state. OnLoad then reads the current licence, runs Initialize a
 * second time, loads the iCal API account list and calls FillGui to copy the member into the
 * controls. The `_processGUIEvents` flag is lowered while controls are set from code and raised
 * again afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DDay.iCal;
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Calendar.CalendarSync;
using EvmeVio.Application.Dongle;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Controls.Annotations;
using EvmeVio.GUI.Controls.Properties;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Controls.TeamMember
{
    public partial class TeamMemberDataForm : ActionForm
    {
        /// <summary>
        /// Compile-time switch for the picture features; while it is false, Initialize hides the
        /// load-image button, the webcam button, the picture box and its label.
        /// </summary>
        private const bool ImageFeature = false;
        /// <summary>
        /// Set once in a constructor: the parameterless one always uses Create, and the other takes
        /// it from the caller.
        /// </summary>
        private readonly TeamMemberDataFormType _actionType;
        private CalendarConnection _calendarConnection;
        private ITeamMember _currentTeamMember;
        /// <summary>
        /// Starts as false in Initialize, together with the warning icons and the disabled OK
        /// button, so a freshly set up form counts as not yet valid.
        /// </summary>
        private bool _currentUserIsValid;
        /// <summary>
        /// Becomes true only at the end of OnLoad, after the controls have been filled, so it
        /// separates set-up time from user interaction.
        /// </summary>
        private bool _isLoaded;
        /// <summary>
        /// Defaults to false and is read from the current licence only in OnLoad, so the Initialize
        /// call made by a constructor always sees false here.
        /// </summary>
        private bool _openLicence;
        /// <summary>
        /// Lowered while controls are changed from code (Initialize, the constructors and the
        /// CurrentTeamMember setter) and raised again when Initialize or the parameterless
        /// constructor finishes.
        /// </summary>
        private bool _processGUIEvents = true;
        /// <summary>
        /// Each form creates its own sync service instance when it is constructed, and the readonly
        /// field keeps that instance for the life of the form.
        /// </summary>
        private readonly SyncService _syncService = new SyncService();
        /// <summary>
        /// Localized user-state captions, set in Initialize from the system strings; the guest and
        /// user texts are also the items placed in the user-state combo.
        /// </summary>
        private string _userStateStringAD;
        private string _userStateStringGU;
        private string _userStateStringUS;

        private Guid ExternalCalendarId;

        private Guid _rememberedExternalCalendarId;
        private bool SelectExternalCalendarWorking = false;

        /// <summary>
        /// The remaining fields are the designer-created controls of both tabs; `components` is the
        /// container the designer uses for its components.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.PictureBox _pictureBoxNameWarn;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox _pictureBoxPasswordWarn;
        private System.Windows.Forms.PictureBox _pictureBoxUserStateWarn;
        private System.Windows.Forms.CheckBox _checkBoxActive;
        private System.Windows.Forms.Label _labelPassword;
        private System.Windows.Forms.Label _labelUserState;
        private System.Windows.Forms.ComboBox _comboBoxUserState;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textPassword;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox _pictureBoxAdressWarn;
        private System.Windows.Forms.Label _labelTitle;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textBoxTitle;
        private System.Windows.Forms.Button _buttonAquirePictureFromWebcam;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textCity;
        private System.Windows.Forms.PictureBox _pictureBoxGivenNameWarn;
        private System.Windows.Forms.Label _labelCity;
        private System.Windows.Forms.Button _buttonLoadImage;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textZip;
        private System.Windows.Forms.Label _labelEmail;
        private System.Windows.Forms.Label _labelZip;
        private System.Windows.Forms.PictureBox pictureBox4;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textStreet;
        private System.Windows.Forms.Label _labelCellular;
        private System.Windows.Forms.Label _labelStreet;
        private System.Windows.Forms.Label _labelName;
        private System.Windows.Forms.Label _labelPhone;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textEmail;
        private System.Windows.Forms.Label _labelGivenName;
        private System.Windows.Forms.Label _labelAdress;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textCellular;
        private System.Windows.Forms.ComboBox _comboAdress;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textPhone;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textName;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textGivenName;
        private EvmeVio.GUI.Style.Controls.BottomPanel bottomPanel1;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonCancel;
        private EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton _buttonOk;
        private System.Windows.Forms.Label _labelImage;
        private System.Windows.Forms.Label _labelShowInCalendar;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel _rbPanelCalendarMode;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbPrivateCalendar;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbTeamCalendar;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButton _rbCalendarOff;
        private EvmeVio.GUI.Style.Controls.Tabbing.EvmeVioTabControl _tabData;
        private System.Windows.Forms.TabPage _tabMainData;
        private System.Windows.Forms.Label LabelOther;
        private System.Windows.Forms.TextBox _textOther;
        private System.Windows.Forms.Label _labelPay;
        private System.Windows.Forms.Label _labelHoliday;
        private System.Windows.Forms.Label _labelHours;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textPay;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textHoliday;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textHours;
        private System.Windows.Forms.ComboBox _contractType;
        private System.Windows.Forms.Label _labelContract;
        private System.Windows.Forms.DateTimePicker _dateValidTo;
        private System.Windows.Forms.DateTimePicker _dateValidFrom;
        private System.Windows.Forms.Label _labelValidTo;
        private System.Windows.Forms.Label _labelValidFrom;
        private System.Windows.Forms.PictureBox _errorPayment;
        private System.Windows.Forms.PictureBox _errorHolidays;
        private System.Windows.Forms.PictureBox _errorHours;
        private System.Windows.Forms.TabPage _tabRights;
        private EvmeVio.GUI.Style.Controls.VerticalControlSpace _spacer;
        private System.Windows.Forms.Panel _panelRights;
        private EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl _canEditProperties;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel2;
        private EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl _canOrganizeTeam;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel1;
        private EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl _canEditTeam;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel _radioPanelEditTeam;
        private EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl _canEditWorkouts;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel _buttonPanel;
        private EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl _canEditCheckUps;
        private System.Windows.Forms.Panel panel3;
        private EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl _canDeleteCustomers;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel _radioPanelDeleteCustomers;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel11;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel12;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel13;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel14;
        private EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl _canEditCustomers;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel _radioPanelEditCustomers;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel8;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel9;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel10;
        private EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl _canCreateCustomers;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel _radioPanelCreateCustomers;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel6;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel7;
        private EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl _canEditCustomerCategories;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel4;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel5;
        private EvmeVio.GUI.Style.Controls.HeadlineLabel _headlineCustomers;
        private EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl _canEditLocations;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel _radioPanelEditLocations;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel3;
        private EvmeVio.GUI.Style.Controls.VerticalControlSpace verticalControlSpace1;
        private EvmeVio.GUI.Style.Controls.HeadlineLabel _headlineSettings;
        private EvmeVio.GUI.Style.Controls.HeadlineLabel _headlineTeam;
        private EvmeVio.GUI.Style.Controls.HeadlineLabel _headlineCheckWorkout;
        private EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl _canSeeCustomerDocuments;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel _radioPanelSeeCustomerDocuments;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel17;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel18;
        private EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl _canChangeLocation;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel _radioPanelChangeLocation;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel15;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel16;
        private EvmeVio.GUI.Style.Controls.HeadlineLabel _headlineLocations;
        private System.Windows.Forms.Label _labelLocation;
        private System.Windows.Forms.ComboBox _comboLocation;
        private System.Windows.Forms.CheckBox _checkBoxCalendarSync;
        private EvmeVio.GUI.Controls.Common.WaitAnimation _waitAnimationCalendars;
        private System.Windows.Forms.ComboBox _comboSyncDirection;
        private System.Windows.Forms.Label _labelSyncDirection;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textCalDavPassword;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textCalDavUser;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textCalDavLink;
        private System.Windows.Forms.Label _labelCalDavPassword;
        private System.Windows.Forms.Label _labelCalDavUser;
        private System.Windows.Forms.Label _labelCalDavLink;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _textAppleCalDavLink;
        private System.Windows.Forms.Label _labelAppleCalDavLink;
        private System.Windows.Forms.CheckBox _checkBoxIsCalendarPublic;
        private System.Windows.Forms.Label _labelDatenschutzhinweis;
        private System.Windows.Forms.Label _labelDatenschutzHeadline;
        private System.Windows.Forms.Label labelCalendarColor;
        private EvmeVio.GUI.Controls.Configuration.SmallColorConfigurationControl _smallColorConfigurationControl;
        private EvmeVio.GUI.Style.Controls.HeadlineLabel _headlineBackoffice;
        private EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl _canEditInvoices;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel _radioPanelEditInvoices;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel19;
        private System.Windows.Forms.Label labelCalendarSortIndex;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox oskTextBoxCalendarSortIndex;
        private System.Windows.Forms.Label _labelICalApi;
        private System.Windows.Forms.ComboBox comboBoxICalApiId;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox oskTextBox_ICSLink;
        private System.Windows.Forms.Label _labelOnlineICSLink;
        private EvmeVio.GUI.Controls.Configuration.YesNoConfigurationControl _canAutoUpdate;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel _radioPanelAutoUpdate;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel evmeVioRadioButtonPanel20;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox oskTextBoxExternalCalendarName;
        private System.Windows.Forms.Label labelExternalCalendarId;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel object_afe54077_a82d_4869_8c74_e858a91d8416;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel object_241bf689_6e0b_42dd_985a_79942f36ce0b;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel object_2dd7251e_2152_4a3d_8bba_373764dca3bc;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel object_f74b43fe_9a0a_4036_8a7f_a2cc17819bfc;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel object_400f3949_012b_4da0_b660_fa60320e91dc;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel object_4fb66fd0_7c42_4ead_9320_4344ce50c9f1;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel object_fae085b4_6992_48e8_be32_25cb5044c6b7;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel object_71ea6df3_7913_4ddf_b6e4_0a6bac219f97;
        private EvmeVio.GUI.Style.Controls.EvmeVioRadioButtonPanel object_467a76f3_a2e2_4b21_a7ff_18b9fb2ce495;








        /// <summary>
        /// Create mode: the form starts from a new, empty team member that the user manager
        /// supplies.
        /// </summary>
        public
            TeamMemberDataForm()
        {
            InitializeComponent();
            // Lowered before the member is created so that nothing set from code during
            // construction counts as a user edit.
            _processGUIEvents = false;

            // The member is created before Initialize runs, so it already exists whenever the form
            // touches `_currentTeamMember` later.
            _currentTeamMember = EvmeVioApplication.Instance.UserManager.CreateNewTeamMember();
            // Captions and lists are set here once with `_openLicence` still false; OnLoad repeats
            // this after the licence has been read.
            Initialize();
            _actionType = TeamMemberDataFormType.Create;
            // Initialize already raises the flag at its end, so this line leaves it true after
            // construction as well.
            _processGUIEvents = true;
        }

        /// <summary>
        /// Binds the form to an existing member in the given mode; the controls are filled from
        /// that member only when OnLoad calls FillGui.
        /// </summary>
        public
            TeamMemberDataForm(ITeamMember teamMember,
                               TeamMemberDataFormType
                                   actionType
                               )
        {
            InitializeComponent();
            // Runs before the member and mode are stored, so Initialize must not depend on
            // `_currentTeamMember` or `_actionType`.
            Initialize();
            _actionType = actionType;
            _currentTeamMember = teamMember;
        }

        /// <summary>
        /// Setting this swaps the member shown by an already built form: the controls are refilled
        /// and the data-changed handler is called directly.
        /// </summary>
        public ITeamMember CurrentTeamMember {
            get { return _currentTeamMember;}
            set
            {
                // Lowered before FillGui so that filling the controls from code is not treated as
                // a user edit.
                _processGUIEvents = false;
                _currentTeamMember = value;
                // Copies the new member's values into the controls before the change handler runs,
                // so that handler sees the refilled controls.
                FillGui();
                // Invokes the change handler itself with the form as sender, because changes made
                // from code while the flag is down do not count as edits.
                GUiDataChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Locks or unlocks OK, Cancel and image loading during a long operation and shows the wait
        /// cursor; a true argument disables all three buttons and sets Cursors.WaitCursor, and
        /// false enables them and restores Cursors.Default.
        /// </summary>
        private
            void
            SetBusy(bool
                        isBusy
                    )
        {
            _buttonCancel.Enabled = !isBusy;
            _buttonOk.Enabled = !isBusy;
            _buttonLoadImage.Enabled = !isBusy;
            Cursor = isBusy
                         ? Cursors.WaitCursor
                         : Cursors.Default;
        }

        #region component intialization

        /// <summary>
        /// Localizes every caption, refills the fixed combo lists and resets the validation
        /// indicators. It runs once from a constructor and again from OnLoad, which is why each
        /// list is cleared before items are added.
        /// </summary>
        internal
            void Initialize()
        {

            // Held down for the whole method so that setting selected indices and texts is not
            // taken as user input; it is raised again at the end.
            _processGUIEvents = false;

            _rbPrivateCalendar.Text = Localization.Application.TeamMember_PrivateCalendar;
            _rbTeamCalendar.Text = Localization.Application.TeamMember_TeamCalendar;
            _rbCalendarOff.Text = Localization.Application.TeamMember_CalendarOff;
            // `_canEditCheckUps.Label` is assigned again further down, and that later text is the
            // one that remains.
            _canEditCheckUps.Label = Localization.Application.TeamMember_MayDoCheckups;
            _labelValidTo.Text = Localization.Application.TeamMember_ValidTo;
            _labelValidFrom.Text = Localization.Application.TeamMember_ValidFrom;
            // Overwritten further down with the text from the forms dictionary, which is the
            // caption that finally shows.
            _labelUserState.Text = Localization.Application.TeamMember_UserState;
            _tabRights.Text = Localization.Application.TeamMember_TabRights;
            _canSeeCustomerDocuments.Label = Localization.Application.TeamMember_CanSeeCustomerDocuments;
            _canChangeLocation.Label = Localization.Application.TeamMember_CanSwitchLocation;
            _headlineLocations.Text = Localization.Application.TeamMember_HeadlineLocations;
            _canDeleteCustomers.Label = Localization.Application.TeamMember_CanDeleteCustomers;
            _canEditCustomers.Label = Localization.Application.TeamMember_CanEditCustomers;
            _canCreateCustomers.Label = Localization.Application.TeamMember_CanCreateCustomers;
            _canEditCustomerCategories.Label = Localization.Application.TeamMember_CanEditCustomerCategories;
            _headlineCustomers.Text = Localization.Application.TeamMember_HeadlineCustomers;
            _canEditLocations.Label = Localization.Application.TeamMember_CanEditLocations;
            _headlineSettings.Text = Localization.Application.TeamMember_HeadlineSettings;
            _headlineTeam.Text = Localization.Application.TeamMember_HeadlineTeam;
            _headlineCheckWorkout.Text = Localization.Application.TeamMember_HeadlineCheckWorkout;
            _canEditProperties.Label = Localization.Application.TeamMember_CanEditProperties;
            _canOrganizeTeam.Label = Localization.Application.TeamMember_CanOrganizeTeam;
            _canEditTeam.Label = Localization.Application.TeamMember_CanEditTeam;
            _canEditWorkouts.Label = Localization.Application.TeamMember_CanEditWorkouts;
            _canEditCheckUps.Label = Localization.Application.TeamMember_CanEditCheckups;

            _canAutoUpdate.Label = Localization.Application.TeamMember_CanAutoUpdate;

            _labelLocation.Text = Localization.Application.TeamMember_Location;
            // Replaces the tab caption set earlier from TeamMember_TabRights, so this text is the
            // one that shows.
            _tabRights.Text = Localization.Application.TeamMember_UserRights;
            _tabMainData.Text = Localization.Common.MainData;
            _labelSyncDirection.Text = Localization.Application.TeamMember_SyncDirection;
            _checkBoxCalendarSync.Text = Localization.Application.TeamMember_GoogleSync;

            _labelDatenschutzHeadline.Text = Localization.Application.TeamMember_PrivacyHeadline;
            _labelDatenschutzhinweis.Text = Localization.Application.TeamMember_PrivacyMessage;
            _labelICalApi.Text = Localization.Application.TeamMember_LabelICalApiAccount;
            _labelOnlineICSLink.Text = Localization.Application.TeamMember_LabelICSOnlineBookingLink;
            labelCalendarColor.Text = Localization.Application.TeamMember_CalendarColor;


            // Clearing first keeps the second Initialize call from OnLoad from doubling the
            // entries.
            _comboAdress.Items.Clear();
            _comboAdress.Items.Add(GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "common.title.mr"));
            _comboAdress.Items.Add(GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "common.title.mrs"));
            // The item order gives the index mapping: 0 is Mr, 1 is Mrs and 2 is the select
            // prompt.
            _comboAdress.Items.Add(GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "common.title.select"));


            // The items are added in a fixed order, so each index stands for one contract kind;
            // for example index 0 is Undefined, 3 is Minijob and 6 is student assistant.
            _contractType.Items.Clear();
            _contractType.Items.Add(Localization.Application.TeamMemberContract_Undefined);
            _contractType.Items.Add(Localization.Application.TeamMemberContract_FullTimeEmployee);
            _contractType.Items.Add(Localization.Application.TeamMemberContract_PartTimeEmployee);
            _contractType.Items.Add(Localization.Application.TeamMemberContract_Minijob);
            _contractType.Items.Add(Localization.Application.TeamMemberContract_Assistance);
            _contractType.Items.Add(Localization.Application.TeamMemberContract_Freelancer);
            _contractType.Items.Add(Localization.Application.TeamMemberContract_StudentAssistent);

            _labelContract.Text = Localization.Application.TeamMember_Contract;
            LabelOther.Text = Localization.Application.TeamMember_LabelOther;
            _waitAnimationCalendars.Text = Localization.Common.WaitAnimation;
            _labelPay.Text = Localization.Application.TeamMember_LabelPayment;
            _labelHoliday.Text = Localization.Application.TeamMember_VacationDays;
            _labelHours.Text = Localization.Application.TeamMember_WeeklyWorkhours;
            labelCalendarSortIndex.Text = Localization.Application.TeamMemberContract_CalendarSortIndex;




            // The administrator caption is kept in a field, but only guest and user are added as
            // items, so index 0 is guest and index 1 is user.
            _comboBoxUserState.Items.Clear();
            _userStateStringGU = Localization.SystemStrings.UserStateEnum_Guest;
            _userStateStringUS = Localization.SystemStrings.UserStateEnum_User;
            _userStateStringAD = Localization.SystemStrings.UserStateEnum_Administrator;
            _comboBoxUserState.Items.Add(_userStateStringGU);
            _comboBoxUserState.Items.Add(_userStateStringUS);
            // Starts every pass on guest (index 0); FillGui is called after Initialize in OnLoad,
            // so it can then select the member's real state.
            _comboBoxUserState.SelectedIndex = 0;

            // In the constructor pass `_openLicence` is always false, so the combo is locked
            // there; in the OnLoad pass this reflects the licence that was read.
            if (_openLicence == false)
            {
                _pictureBoxUserStateWarn.Image = Properties.Resources._lock;
                _comboBoxUserState.Enabled = false;
            }


            // Every warning icon starts visible and OK starts disabled, so the form has to be
            // found valid again after each Initialize before it can be confirmed.
            _pictureBoxUserStateWarn.Visible = true;
            _pictureBoxNameWarn.Visible = true;
            _pictureBoxGivenNameWarn.Visible = true;
            _pictureBoxPasswordWarn.Visible = true;
            _buttonOk.Enabled = false;
            _currentUserIsValid = false;


            // These captions come from the "forms" UI dictionary by key, while the ones above come
            // from the generated Localization classes.
            _labelStreet.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI,"teamMember.labelStreet");
            _labelCellular.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "teamMember.labelCellular");
            _labelCity.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "teamMember.labelCity");
            _labelEmail.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "teamMember.labelEmail");
            _labelGivenName.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "teamMember.labelGivenName");
            _labelName.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "teamMember.labelName"); 
            _labelPhone.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "teamMember.labelPhone");
            _labelZip.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "teamMember.labelZip");
            _labelImage.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "teamMember.labelImage");


            _checkBoxActive.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "teamMember.checkBoxAktiv");
            _labelAdress.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "teamMember.labelAdress");
            _labelTitle.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "teamMember.labelTitle"); 
            _labelShowInCalendar.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "teamMember.checkBoxShowInCalendar"); 
            _labelUserState.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "teamMember.labelUserState"); 
            _labelPassword.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "teamMember.labelPassword"); 
            _buttonLoadImage.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "teamMember.buttonLoadImage");
            _buttonAquirePictureFromWebcam.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "teamMember.buttonAcquireWebcamPicture");
            _buttonCancel.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "teamMember.buttonCancel");
            _buttonOk.Text = GlobalizationManager.Instance.GetString("forms", DictionaryType.UI, "teamMember.buttonOK");


            // Remove image functions
            _buttonLoadImage.Visible = _buttonAquirePictureFromWebcam.Visible = pictureBox4.Visible = _labelImage.Visible = ImageFeature;


            // Fills the location list; this sits inside the part where the flag is down, so it is
            // not treated as a user edit either.
            RefreshLocations();
            // Raised last, after all controls have their starting values.
            _processGUIEvents = true;
        }



        /// <summary>
        /// Fixes the start-up order. The licence must be read before Initialize so that its
        /// user-state lock check sees the real value, and both must finish before FillGui puts the
        /// member's data on top of the freshly reset controls.
        /// </summary>
        protected
            override
            void
            OnLoad(EventArgs
                       e
                   )
        {
            // Reads the open state of the current licence; Initialize then uses it to decide
            // whether the user-state combo stays locked with the lock image.
            _openLicence = EvmeVioApplication.Instance.UserManager.GetCurrentLicense().IsOpen;
            // Second Initialize pass; the cleared and refilled lists end up with one copy of each
            // item, and the validation indicators are reset again.
            Initialize();
            // Loads the iCal API accounts into their combo before FillGui, so the member's account
            // can be selected from a list that is already filled.
            GetICalApiAccounts(comboBoxICalApiId);
            // Copies the current member into the controls after all lists exist, which is also
            // where user-state, address and contract indices get their final values.
            FillGui();
            // Set after FillGui, so any code that checks this flag can tell the initial fill apart
            // from later edits.
            _isLoaded = true;
            // Called last, so Load event subscribers see a fully filled form.
            base.OnLoad(e);
        }


        #endregion
    }
}
