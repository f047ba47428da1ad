/*
 * Edits one CRM program command as a single row of controls. The parameterless Init fills the type
 * combo boxes from enum values and the appointment categories; Init(command) then copies a
 * command's fields into the controls, and GetCommand reads them back into a new CRMProgramCommand.
 * The SelectedIndexChanged handlers form a chain: a command-type change refills the trigger list
 * and sets which fields are visible, a trigger-type change picks the timing inputs and whether the
 * appointment trigger is used, and an event-type change refills the parameter box. Jump targets
 * are checked against MaxLineNumber and shown through colors and tooltips, CorrectGotoValues
 * shifts them by an offset, and the owner hears about delete and insert clicks through two handler
 * fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.GUI.Style;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.Configuration.CRMProgram {
    using Tools = EvmeVio.Localization.Tools;
    public partial class CRMProgramCommandControl : UserControl {

        /// <summary>
        /// Upper bound for valid jump targets in ParseLineNumber. It is 0 until MaxLineNumber is
        /// set, so until then every goto entry fails the range check and is shown as illegal.
        /// </summary>
        private int _maxLineNumber;

        /// <summary>
        /// Raised with this control as sender when the delete button is clicked; the null check in
        /// the click handler means a missing subscriber is ignored.
        /// </summary>
        internal EventHandler KillmeClicked;
        internal EventHandler InsertAboveClicked;

        /// <summary>
        /// Write-only. Setting it checks both goto boxes again at once, so their colors and
        /// tooltips follow the new range; e.g. with a value of 5, a fail box holding "7" turns red.
        /// </summary>
        public int MaxLineNumber {
            set {
                _maxLineNumber = value;
                ParseLineNumber( tbOnFailGoto );
                ParseLineNumber( tbOnSuccessGoto );
            }
        }

        /// <summary>
        /// One tooltip instance shared by every child control; the validation handlers swap its
        /// texts between the normal hints and the warning hints.
        /// </summary>
        private ToolTip _toolTip = new ToolTip();

        /// <summary>
        /// Designer-friendly constructor that shows an empty command of type None.
        /// </summary>
        public CRMProgramCommandControl() {
            this.InitializeComponent();
            this.Init( new CRMProgramCommand( CRMProgramCommandTypes.None, "" ) );
        }

        public CRMProgramCommandControl( CRMProgramCommand command ) {
            this.InitializeComponent();

            this.Init( command );
        }

        /// <summary>
        /// The order matters. The combo boxes are filled first so the Set* lookups can find items.
        /// The event type is set before the parameter because the event-type handler rebuilds
        /// cbParameter. The command-type handler is then called directly so visibility and the
        /// trigger list are correct even when the selected index did not change, and the trigger
        /// type is set last because that handler refills cbTriggerType and resets its selection.
        /// </summary>
        private void Init( CRMProgramCommand command ) {
            this.Init();

            this.Command = command;
            // Assigning text runs the TextChanged validators, so the boxes are colored right away;
            // the goto boxes stay flagged until MaxLineNumber is set.
            this.FillTextBox( tbCheckInCount, command.TriggerCheckInCount );
            this.FillTextBox( tbTimeSpan, command.TimeSpan );
            this.FillTextBox( tbOnSuccessGoto, command.OnSuccessGoto );
            this.FillTextBox( tbOnFailGoto, command.OnFailGoto );

            this.tbComment.Text = command.Comment;

            // Selecting a different item here already raises SelectedIndexChanged and runs the
            // dependent handlers.
            this.SetCommandType( command.CommandType );
            this.SetEventType( command.EventType );
            this.SetAppointmentType( command.AppointmentType );
            this.SetParameter( command.EventParameters );
            this.cbCommandType_SelectedIndexChanged( this, new EventArgs() );

            this.SetTriggerType( command.TriggerType );
          _toolTip.SetToolTip( cbCommandType, EvmeVio.Localization.Application.CRMConfig_CRMProgramConfigCommandTypeTooltip );
            _toolTip.SetToolTip( cbAppointmentTrigger, EvmeVio.Localization.Application.CRMConfig_CRMProgramConfigAppointmentTriggerTooltip );
            _toolTip.SetToolTip( cbEventType, EvmeVio.Localization.Application.CRMConfig_CRMProgramConfigEventTypeTooltip );
            _toolTip.SetToolTip( cbParameter, EvmeVio.Localization.Application.CRMConfig_CRMProgramConfigParamterTooltip );
            _toolTip.SetToolTip( cbTriggerType, EvmeVio.Localization.Application.CRMConfig_CRMProgramConfigTriggerTypeTooltip );
            _toolTip.SetToolTip( tbCheckInCount, EvmeVio.Localization.Application.CRMConfig_CRMProgramConfigCheckInCountTooltip );
            _toolTip.SetToolTip( tbComment, EvmeVio.Localization.Application.CRMConfig_CRMProgramConfigLineCommentTooltip );
            _toolTip.SetToolTip( tbOnFailGoto, EvmeVio.Localization.Application.CRMConfig_CRMProgramConfigOnFailGotoTooltip );
            _toolTip.SetToolTip( tbOnSuccessGoto, EvmeVio.Localization.Application.CRMConfig_CRMProgramConfigOnSuccessGotoTooltip );
            _toolTip.SetToolTip( tbTimeSpan, EvmeVio.Localization.Application.CRMConfig_CRMProgramConfigTimeSpanTooltip );
            _toolTip.SetToolTip( deleteThisCommandButton, EvmeVio.Localization.Application.CRMConfig_CRMProgramConfigDeleteThisCommandButtonTooltip );
            _toolTip.SetToolTip( labelLineNumber, EvmeVio.Localization.Application.CRMConfig_CRMProgramConfigLineNumberTooltip );
            _toolTip.SetToolTip( bInsert, EvmeVio.Localization.Application.CRMConfig_CRMProgramConfigAddCRMProgramLine );
        }

        /// <summary>
        /// A value of -1 means unset and gives an empty box; any other number, 0 included, is
        /// written as digits.
        /// </summary>
        private void FillTextBox( TextBox textBox, int value ) {
            if ( value != -1 ) {
                textBox.Text = value.ToString();
            } else {
                textBox.Text = "";
            }
        }

        /// <summary>
        /// Restores a stored parameter string into cbParameter. With an empty list, the text is
        /// kept only in the free-text DropDown style (the SMS case) and cleared otherwise. With a
        /// filled list, the item whose data object ID equals the string is selected; if nothing
        /// matches, the string is assigned as text.
        /// </summary>
        private void SetParameter( String eventParameter ) {
            if ( cbParameter.Items == null || cbParameter.Items.Count == 0 ) {
                if ( cbParameter.DropDownStyle == ComboBoxStyle.DropDown ) {
                    this.cbParameter.Text = eventParameter;
                } else {
                    this.cbParameter.Text = "";
                }

                return;
            }

            object first = this.cbParameter.Items[0];
            // The first item's data type decides which ID comparison is used for the whole list,
            // and the type test is exact, so subclasses do not match.
            if ( first.GetType() == typeof( Style.Controls.ListBox.SimpleTextListItem ) ) {
                Type itemType = ( (Style.Controls.ListBox.SimpleTextListItem)first ).DataObject.GetType();

                if ( itemType == typeof( CustomerCategory ) ) {
                    foreach ( object item in cbParameter.Items ) {
                        var customerCategory = ( (Style.Controls.ListBox.SimpleTextListItem)item ).DataObject as CustomerCategory;
                        if ( customerCategory.CategoryId == eventParameter ) {
                            cbParameter.SelectedItem = item;
                            return;
                        }
                    }
                }

                if ( itemType == typeof( PeriodTemplate ) ) {
                    foreach ( object item in cbParameter.Items ) {
                        var periodTemplate = ( (Style.Controls.ListBox.SimpleTextListItem)item ).DataObject as PeriodTemplate;
                        if ( periodTemplate.PeriodTemplateID == eventParameter ) {
                            cbParameter.SelectedItem = item;
                            return;
                        }
                    }
                }

                if ( itemType == typeof( EvmeVio.Application.Calendar.Configuration.Category ) ) {
                    foreach ( object item in cbParameter.Items ) {
                        var appointmentCategory = ( (Style.Controls.ListBox.SimpleTextListItem)item ).DataObject as EvmeVio.Application.Calendar.Configuration.Category;
                        if ( appointmentCategory.Id == eventParameter ) {
                            cbParameter.SelectedItem = item;
                            return;
                        }
                    }
                }
            }

            // Reached when the list items are not SimpleTextListItem, when their data type is none
            // of the three known types, or when no ID matched.
            this.cbParameter.Text = eventParameter;
        }

        /// <summary>
        /// Inverse of SetParameter. It returns the ID of the selected data object (CategoryId,
        /// PeriodTemplateID or Id) and otherwise the typed text, e.g. with no selection in the
        /// free-text SMS box, whatever the user typed.
        /// </summary>
        private String GetParameterFromSelection() {
            if ( cbParameter.SelectedItem == null ) {
                return cbParameter.Text;
            }

            if ( cbParameter.SelectedItem.GetType() == typeof( Style.Controls.ListBox.SimpleTextListItem ) ) {
                object dataObject = ( (Style.Controls.ListBox.SimpleTextListItem)cbParameter.SelectedItem ).DataObject;
                if ( dataObject.GetType() == typeof( CustomerCategory ) ) {
                    return ( dataObject as CustomerCategory ).CategoryId;
                }

                if ( dataObject.GetType() == typeof( PeriodTemplate ) ) {
                    return ( dataObject as PeriodTemplate ).PeriodTemplateID;
                }

                if ( dataObject.GetType() == typeof( EvmeVio.Application.Calendar.Configuration.Category ) ) {
                    return ( dataObject as EvmeVio.Application.Calendar.Configuration.Category ).Id;
                }
            }

            return cbParameter.Text;
        }

        /// <summary>
        /// Matches by numeric enum value. If nothing matches, the current selection stays as it is,
        /// which after a refill is index 0.
        /// </summary>
        private void SetTriggerType( CRMProgramTriggerTypes triggerType ) {
            foreach ( object item in this.cbTriggerType.Items ) {
                if ( item.GetType() == typeof( Style.Controls.ListBox.SimpleTextListItem ) &&
                    (int)( (Style.Controls.ListBox.SimpleTextListItem)item ).DataObject == (int)triggerType ) {
                    cbTriggerType.SelectedItem = item;
                    return;
                }
            }

            return;
        }

        private void SetEventType( CRMProgramSchemeReminderTypes eventType ) {
            foreach ( object item in this.cbEventType.Items ) {
                if ( item.GetType() == typeof( Style.Controls.ListBox.SimpleTextListItem ) &&
                    (int)( (Style.Controls.ListBox.SimpleTextListItem)item ).DataObject == (int)eventType ) {
                    this.cbEventType.SelectedItem = item;
                    return;
                }
            }

            return;
        }

        /// <summary>
        /// Same lookup as SetTriggerType; with no match the command type stays at the first item
        /// selected by FillComboBox.
        /// </summary>
        private void SetCommandType( CRMProgramCommandTypes commandType ) {
            foreach ( object item in this.cbCommandType.Items ) {
                if ( item.GetType() == typeof( Style.Controls.ListBox.SimpleTextListItem ) &&
                    (int)( (Style.Controls.ListBox.SimpleTextListItem)item ).DataObject == (int)commandType ) {
                    this.cbCommandType.SelectedItem = item;
                    return;
                }
            }
        }

        /// <summary>
        /// The appointment-trigger items store only a category Id as data object, so the match is
        /// on its string form, the same form GetCommand writes back.
        /// </summary>
        private void SetAppointmentType( String appointmentType ) {
            foreach ( object item in this.cbAppointmentTrigger.Items ) {
                if ( item.GetType() == typeof( Style.Controls.ListBox.SimpleTextListItem ) &&
                    ( (Style.Controls.ListBox.SimpleTextListItem)item ).DataObject.ToString() == appointmentType ) {
                    this.cbAppointmentTrigger.SelectedItem = item;
                    return;
                }
            }
        }

        /// <summary>
        /// Each FillComboBox selects index 0 and so raises the box's SelectedIndexChanged. When
        /// cbCommandType is filled, cbEventType is still empty, so the guard in the command-type
        /// handler makes that first call do nothing.
        /// </summary>
        private void Init() {
            this.FillComboBox<CRMProgramCommandTypes>( this.cbCommandType );
            this.FillComboBox<CRMProgramSchemeReminderTypes>( this.cbEventType );
            this.FillComboBox<CRMProgramTriggerTypes>( this.cbTriggerType );

            this.FillComboBoxAppointmentTrigger();
        }

        /// <summary>
        /// Holds the command given at construction; edits in the controls do not change it, and
        /// GetCommand builds a separate object.
        /// </summary>
        public CRMProgramCommand Command { get; set; }

        private int _lineNumber;
        /// <summary>
        /// Set together with cbAppointmentTrigger's visibility by the trigger-type handler;
        /// GetCommand reads the appointment trigger only while it is true.
        /// </summary>
        private bool _useAppointmentTrigger;
        public int LineNumber {
            get { return _lineNumber; }
            // Also shows the number in the row's label.
            internal set { labelLineNumber.Text = value.ToString(); _lineNumber = value; }
        }

        /// <summary>
        /// Builds a new command from the current control state. Missing selections become None or
        /// -1 cast to the enum; unparsable or out-of-range jump targets become 0 (through
        /// ParseLineNumber, which also recolors the boxes); unparsable time span and check-in count
        /// become 0.
        /// </summary>
        internal CRMProgramCommand GetCommand() {
            CRMProgramCommand ret = new CRMProgramCommand();
            ret.CommandType = cbCommandType.SelectedItem != null ? (CRMProgramCommandTypes)( (Style.Controls.ListBox.SimpleTextListItem)cbCommandType.SelectedItem ).DataObject : CRMProgramCommandTypes.None;
            ret.TriggerType = cbTriggerType.SelectedItem != null ? (CRMProgramTriggerTypes)( (Style.Controls.ListBox.SimpleTextListItem)cbTriggerType.SelectedItem ).DataObject : (CRMProgramTriggerTypes)( -1 );
            ret.EventType = cbEventType.SelectedItem != null ? (CRMProgramSchemeReminderTypes)( (Style.Controls.ListBox.SimpleTextListItem)cbEventType.SelectedItem ).DataObject : (CRMProgramSchemeReminderTypes)( -1 );
            ret.Comment = this.tbComment.Text;
            ret.EventParameters = GetParameterFromSelection();
            ret.OnFailGoto = this.ParseLineNumber( tbOnFailGoto );
            ret.OnSuccessGoto = this.ParseLineNumber( tbOnSuccessGoto );
            ret.TimeSpan = this.ParseTimespan( this.tbTimeSpan.Text );
            int checkins;
            ret.TriggerCheckInCount = int.TryParse( tbCheckInCount.Text, out checkins ) ? checkins : 0;

            // AppointmentType is empty when the trigger type does not use it, and null when it is
            // used but nothing is selected.
            if ( this._useAppointmentTrigger == false ) {
                ret.AppointmentType = String.Empty;
            } else {
                ret.AppointmentType = cbAppointmentTrigger.SelectedItem != null ? ( (Style.Controls.ListBox.SimpleTextListItem)cbAppointmentTrigger.SelectedItem ).DataObject.ToString() : null;
            }

            return ret;
        }

        /// <summary>
        /// Moves the jump targets by value when they point at or after currentLineNumber. Example:
        /// currentLineNumber 3, value +1: a target of 5 becomes 6, a target of 2 stays. An empty or
        /// invalid target parses to 0, is not shifted for a positive currentLineNumber, and is
        /// written back as "0".
        /// </summary>
        internal void CorrectGotoValues( int currentLineNumber, int value ) {
            int lineNumber = this.ParseLineNumber( this.tbOnSuccessGoto );
            if ( lineNumber >= currentLineNumber ) {
                lineNumber += value;
            }

            this.FillTextBox( tbOnSuccessGoto, lineNumber );
            // The warning colors are set after the text is rewritten, because rewriting runs the
            // TextChanged validation that sets the normal colors. A target that lands on
            // currentLineNumber or on this row's own number gets the yellow warning and the
            // check-line tooltip.
            if ( lineNumber == currentLineNumber || lineNumber == this.LineNumber ) {
                this.tbOnSuccessGoto.BackColor = GUITools.GetColor( EvmeVioColors.ScaleDarkYellow );
                this.tbOnSuccessGoto.ForeColor = GUITools.GetColor( EvmeVioColors.DefaultText );
                _toolTip.SetToolTip( this.tbOnSuccessGoto, EvmeVio.Localization.Application.CRMConfig_CRMProgramConfigCheckAutoLineNumber );
            }

            int failLine = this.ParseLineNumber( this.tbOnFailGoto );
            if ( failLine >= currentLineNumber ) {
                failLine += value;
            }

            this.FillTextBox( tbOnFailGoto, failLine );
            // The fail target gets the same check as the success target but is marked in the error
            // colors instead of yellow.
            if ( failLine == currentLineNumber || failLine == this.LineNumber ) {
                this.tbOnFailGoto.BackColor = GUITools.GetColor( EvmeVioColors.ErrorText );
                this.tbOnFailGoto.ForeColor = GUITools.GetColor( EvmeVioColors.Background );
                _toolTip.SetToolTip( this.tbOnFailGoto, EvmeVio.Localization.Application.CRMConfig_CRMProgramConfigCheckAutoLineNumber );
            }
        }

        /// <summary>
        /// Non-numeric or empty text gives 0; negative numbers pass through unchanged.
        /// </summary>
        private int ParseTimespan( string text ) {
            int time;
            if ( !Int32.TryParse( text, out time ) ) {
                return 0;
            } else {
                return time;
            }
        }

        /// <summary>
        /// Valid targets are 1 through _maxLineNumber. A valid value restores the default colors
        /// and the box's normal tooltip and is returned; any other input turns the box red, sets
        /// the illegal-line tooltip and returns 0. Example: with a maximum of 10, "4" returns 4 and
        /// "11" returns 0.
        /// </summary>
        private int ParseLineNumber( TextBox textbox ) {
            int parsedLine;
            if ( Int32.TryParse( textbox.Text, out parsedLine ) && parsedLine > 0 && parsedLine <= _maxLineNumber ) {
                textbox.BackColor = GUITools.GetColor( EvmeVioColors.Background );
                textbox.ForeColor = GUITools.GetColor( EvmeVioColors.DefaultText );
                if ( textbox == tbOnSuccessGoto ) {
                    _toolTip.SetToolTip( this.tbOnSuccessGoto, EvmeVio.Localization.Application.CRMConfig_CRMProgramConfigOnSuccessGotoTooltip );
                }
                if ( textbox == tbOnFailGoto ) {
                    _toolTip.SetToolTip( this.tbOnFailGoto, EvmeVio.Localization.Application.CRMConfig_CRMProgramConfigOnFailGotoTooltip );
                }
                return parsedLine;
            }

            textbox.BackColor = GUITools.GetColor( EvmeVioColors.ErrorText );
            textbox.ForeColor = GUITools.GetColor( EvmeVioColors.Background );
            _toolTip.SetToolTip( textbox, EvmeVio.Localization.Application.CRMConfig_CRMProgramConfigIllegalLineNumber );

            return 0;
        }

        /// <summary>
        /// Fills a box with one item per enum value. The localization key prefix is the type's last
        /// dotted name part plus "Enum_", e.g. "CRMProgramTriggerTypesEnum_" for
        /// CRMProgramTriggerTypes, and each item keeps the boxed enum value as its data object.
        /// Selecting index 0 at the end raises SelectedIndexChanged.
        /// </summary>
        private void FillComboBox<Enumeration>( ComboBox box ) {
            box.Items.Clear();

            String[] typeNameParts = typeof(Enumeration).ToString().Split( '.' );
            String prefix = typeNameParts[typeNameParts.Length - 1] + "Enum_";
            foreach ( object iter in Enum.GetValues( typeof( Enumeration ) ) ) {
                box.Items.Add( new Style.Controls.ListBox.SimpleTextListItem( Tools.GetLocalizedSystemString( iter.ToString(), prefix ), iter ) );
            }

            box.SelectedIndex = 0;
        }

        /// <summary>
        /// Adjusts the row to the chosen command type: which trigger list is offered, which goto
        /// boxes show and whether an event type applies. Every branch except None refills the
        /// trigger list, which resets the trigger selection to its first item.
        /// </summary>
        private void cbCommandType_SelectedIndexChanged( object sender, EventArgs e ) {
            if ( this.cbCommandType.SelectedItem != null ) {
                object dataObject = ( (Style.Controls.ListBox.SimpleTextListItem)this.cbCommandType.SelectedItem ).DataObject;
                // Skips the work until cbEventType holds every event enum value, which is not yet
                // the case while Init is still filling the boxes.
                if ( dataObject != null && this.cbEventType.Items.Count >= Enum.GetValues( typeof( CRMProgramSchemeReminderTypes ) ).Length ) {
                    CRMProgramCommandTypes typedComandType = (CRMProgramCommandTypes)dataObject;
                    switch ( typedComandType ) {
                        // A branch line offers the branch trigger types and shows both jump
                        // targets.
                        case CRMProgramCommandTypes.Goto:
                            TriggerTypesForBranch();
                            cbEventType.Visible = false;
                            cbEventType.SelectedIndex = -1;
                            tbOnFailGoto.Visible = true;
                            tbOnSuccessGoto.Visible = true;

                            break;

                        // None keeps the current trigger list and hides the event type, both jump
                        // targets and the timing inputs.
                        case CRMProgramCommandTypes.None:
                            cbEventType.Visible = false;
                            cbEventType.SelectedIndex = -1;
                            tbOnFailGoto.Visible = false;
                            tbOnSuccessGoto.Visible = false;
                            this.tbTimeSpan.Visible = false;
                            this.tbCheckInCount.Visible = false;
                            break;

                        // END and Repeat show only the success target.
                        case CRMProgramCommandTypes.END:
                            TriggerTypesComplete();
                            cbEventType.Visible = false;
                            cbEventType.SelectedIndex = -1;
                            tbOnFailGoto.Visible = false;
                            tbOnSuccessGoto.Visible = true;
                            break;

                        case CRMProgramCommandTypes.Repeat:
                            TriggerTypesComplete();
                            cbEventType.Visible = false;
                            cbEventType.SelectedIndex = -1;
                            tbOnFailGoto.Visible = false;
                            tbOnSuccessGoto.Visible = true;
                            break;

                        // SendMail is the only case that lets the user pick the event type, and it
                        // keeps the current selection.
                        case CRMProgramCommandTypes.SendMail:
                            TriggerTypesComplete();
                            cbEventType.Visible = true;
                            tbOnFailGoto.Visible = false;
                            tbOnSuccessGoto.Visible = false;
                            break;

                        case CRMProgramCommandTypes.Sleep:
                            TriggerTypesComplete();
                            cbEventType.Visible = false;
                            cbEventType.SelectedIndex = -1;
                            tbOnFailGoto.Visible = false;
                            tbOnSuccessGoto.Visible = false;
                            break;

                        // The event box is hidden but forced to NewCategoryEvent, which through
                        // the event-type handler fills cbParameter with customer categories.
                        case CRMProgramCommandTypes.SendSMS:
                            TriggerTypesComplete();
                            cbEventType.Visible = false;
                            tbOnFailGoto.Visible = false;
                            tbOnSuccessGoto.Visible = false;

                            // Uses the enum value as the list index; FillComboBox adds items in
                            // Enum.GetValues order, so the index points at NewCategoryEvent when
                            // the values run 0, 1, 2 and so on.
                            if ( cbEventType.SelectedIndex != (int)CRMProgramSchemeReminderTypes.NewCategoryEvent ) {
                                cbEventType.SelectedIndex = (int)CRMProgramSchemeReminderTypes.NewCategoryEvent;
                            }
                            break;
                    }
                }
            }
        }

        private void TriggerTypesForBranch() {
            this.FillComboBox<CRMProgramBranchTriggerTypes>( this.cbTriggerType );
        }

        private void TriggerTypesComplete() {
            this.FillComboBox<CRMProgramTriggerTypes>( this.cbTriggerType );
        }

        /// <summary>
        /// Shows the inputs the chosen trigger needs: time span, check-in count and the appointment
        /// trigger. The chained assignment keeps _useAppointmentTrigger equal to the appointment
        /// box's visibility. The cases handle flag combinations, e.g. weekly | monthly | time span
        /// shows both number boxes.
        /// </summary>
        private void cbTriggerType_SelectedIndexChanged( object sender, EventArgs e ) {
            if ( this.cbTriggerType.SelectedItem != null ) {
                object dataObject = ( (Style.Controls.ListBox.SimpleTextListItem)this.cbTriggerType.SelectedItem ).DataObject;
                if ( dataObject != null ) {
                    CRMProgramTriggerTypes typedTriggerType = (CRMProgramTriggerTypes)dataObject;
                    switch ( typedTriggerType ) {
                        case CRMProgramTriggerTypes.None:
                            this.tbTimeSpan.Visible = false;
                            this.tbCheckInCount.Visible = false;
                            this.cbAppointmentTrigger.Visible = _useAppointmentTrigger = false;
                            break;

                        case CRMProgramTriggerTypes.TimeSpanFromPrevious:
                            this.tbTimeSpan.Visible = true;
                            this.tbCheckInCount.Visible = false;
                            this.cbAppointmentTrigger.Visible = _useAppointmentTrigger = false;
                            break;

                        case CRMProgramTriggerTypes.AppointmentCountMonthlyBased:
                            this.tbTimeSpan.Visible = false;
                            this.tbCheckInCount.Visible = true;
                            this.cbAppointmentTrigger.Visible = _useAppointmentTrigger = false;
                            break;

                        case CRMProgramTriggerTypes.AppointmentCountMonthlyBased | CRMProgramTriggerTypes.TimeSpanFromPrevious:
                            this.tbTimeSpan.Visible = true;
                            this.tbCheckInCount.Visible = true;
                            this.cbAppointmentTrigger.Visible = _useAppointmentTrigger = false;
                            break;

                        case CRMProgramTriggerTypes.AppointmentCountWeeklyBased | CRMProgramTriggerTypes.AppointmentCountMonthlyBased | CRMProgramTriggerTypes.TimeSpanFromPrevious:
                            this.tbTimeSpan.Visible = true;
                            this.tbCheckInCount.Visible = true;
                            this.cbAppointmentTrigger.Visible = _useAppointmentTrigger = false;
                            break;

                        case CRMProgramTriggerTypes.AppointmentCountWeeklyBased:
                            this.tbTimeSpan.Visible = false;
                            this.tbCheckInCount.Visible = true;
                            this.cbAppointmentTrigger.Visible = _useAppointmentTrigger = false;
                            break;

                        case CRMProgramTriggerTypes.AppointmentCountWeeklyBased | CRMProgramTriggerTypes.TimeSpanFromPrevious:
                            this.tbTimeSpan.Visible = true;
                            this.tbCheckInCount.Visible = true;
                            this.cbAppointmentTrigger.Visible = _useAppointmentTrigger = false;
                            break;

                        // Only the immediate trigger and the default case enable the appointment
                        // trigger.
                        case CRMProgramTriggerTypes.Immidiate:
                            this.tbTimeSpan.Visible = true;
                            this.tbCheckInCount.Visible = false;
                            this.cbAppointmentTrigger.Visible = _useAppointmentTrigger = true;
                            break;

                        // Any other value, including combinations not listed above, shows all
                        // three inputs.
                        default:
                            this.tbTimeSpan.Visible = true;
                            this.tbCheckInCount.Visible = true;
                            this.cbAppointmentTrigger.Visible = _useAppointmentTrigger = true;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds cbParameter for the chosen event type. The style is set after filling:
        /// list-only for appointment types and customer categories, free text for SMS.
        /// </summary>
        private void cbEventType_SelectedIndexChanged( object sender, EventArgs e ) {
            if ( cbEventType.SelectedItem == null ) {
                return;
            }

            switch ( (CRMProgramSchemeReminderTypes)( (Style.Controls.ListBox.SimpleTextListItem)cbEventType.SelectedItem ).DataObject ) {
                case EvmeVio.Application.CustomerRelationManagement.CRMProgramSchemeReminderTypes.NewAppointment:
                    ShowAppointmentTypeSelection();
                    this.cbParameter.DropDownStyle = ComboBoxStyle.DropDownList;
                    break;
                case EvmeVio.Application.CustomerRelationManagement.CRMProgramSchemeReminderTypes.NewCategoryEvent:
                    ShowCategorySelection();
                    this.cbParameter.DropDownStyle = ComboBoxStyle.DropDownList;
                    break;
                case EvmeVio.Application.CustomerRelationManagement.CRMProgramSchemeReminderTypes.SendSMS:
                    ShowUserDefinedParameter();
                    this.cbParameter.DropDownStyle = ComboBoxStyle.DropDown;
                    break;
                case EvmeVio.Application.CustomerRelationManagement.CRMProgramSchemeReminderTypes.Nothing:
                default:
                    HideAllSelectiveControls();
                    break;
            }
        }

        /// <summary>
        /// Clearing the items and text also means GetParameterFromSelection returns an empty string
        /// afterwards.
        /// </summary>
        private void HideAllSelectiveControls() {
            cbParameter.Visible = false;
            cbParameter.Items.Clear();
            cbParameter.Text = "";
        }

        /// <summary>
        /// Lists the available period templates as parameters, only while the application instance
        /// exists, and preselects the first one.
        /// </summary>
        private void ShowCRMScheduleTemplates() {
            cbParameter.Items.Clear();
            cbParameter.Text = "";
            cbParameter.Visible = true;

            EvmeVioApplication app = (EvmeVioApplication)EvmeVioApplication.Instance;
            if ( app != null ) {
                List<PeriodTemplate> templates = PeriodTemplate.GetAvailablePeriodTemplates();
                foreach ( PeriodTemplate iter in templates ) {
                    cbParameter.Items.Add( new Style.Controls.ListBox.SimpleTextListItem( iter.Title, iter ) );
                }

                cbParameter.Visible = true;
            }

            if ( this.cbParameter.Items.Count > 0 ) {
                this.cbParameter.SelectedIndex = 0;
            }
        }

        private void ShowUserDefinedParameter() {
            cbParameter.Items.Clear();
            cbParameter.Text = "";
            cbParameter.Visible = true;
        }

        /// <summary>
        /// Items carry the whole CustomerCategory, so SetParameter and GetParameterFromSelection
        /// can compare and return CategoryId.
        /// </summary>
        private void ShowCategorySelection() {
            cbParameter.Items.Clear();
            cbParameter.Text = "";

            EvmeVioApplication app = (EvmeVioApplication)EvmeVioApplication.Instance;
            if ( app == null ) {
                return;
            }

            CustomerCategory[] categories = app.CRM.GetAvailableCustomerCategories();
            if ( categories != null ) {
                foreach ( CustomerCategory iter in categories ) {
                    cbParameter.Items.Add( new Style.Controls.ListBox.SimpleTextListItem( iter.DisplayName, iter ) );
                }
            }

            cbParameter.Visible = true;
            if ( cbParameter.Items.Count > 0 ) {
                cbParameter.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Items carry the calendar Category object, so the parameter round-trips through its Id.
        /// </summary>
        private void ShowAppointmentTypeSelection() {
            cbParameter.Items.Clear();
            cbParameter.Text = "";

            if ( EvmeVioApplication.Instance == null ) {
                return;
            }
            List<EvmeVio.Application.Calendar.Configuration.Category> activeCategories = EvmeVio.Application.Calendar.Configuration.AppointmentTypeConfiguration.StaticInstance.Categories;
            if ( activeCategories != null ) {
                foreach ( EvmeVio.Application.Calendar.Configuration.Category iter in activeCategories ) {
                    cbParameter.Items.Add( new Style.Controls.ListBox.SimpleTextListItem( iter.Title, iter ) );
                }
            }

            cbParameter.Visible = true;
            if ( cbParameter.Items.Count > 0 ) {
                cbParameter.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Unlike ShowAppointmentTypeSelection, items store only the category Id, which
        /// SetAppointmentType and GetCommand compare and return as a string.
        /// </summary>
        private void FillComboBoxAppointmentTrigger() {
            cbAppointmentTrigger.Items.Clear();
            cbAppointmentTrigger.Text = "";

            if ( EvmeVioApplication.Instance == null ) {
                return;
            }
            List<EvmeVio.Application.Calendar.Configuration.Category> activeCategories = EvmeVio.Application.Calendar.Configuration.AppointmentTypeConfiguration.StaticInstance.Categories;
            if ( activeCategories != null ) {
                foreach ( EvmeVio.Application.Calendar.Configuration.Category iter in activeCategories ) {
                    cbAppointmentTrigger.Items.Add( new Style.Controls.ListBox.SimpleTextListItem( iter.Title, iter.Id ) );
                }
            }

            if ( cbAppointmentTrigger.Items.Count > 0 ) {
                cbAppointmentTrigger.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Passes the click to the owner as KillmeClicked with this row as sender.
        /// </summary>
        private void deleteThisCommandButton_Click( object sender, EventArgs e ) {
            if ( this.KillmeClicked != null ) {
                KillmeClicked( this, new EventArgs() );
            }
        }

        /// <summary>
        /// Passes the click to the owner as InsertAboveClicked with this row as sender.
        /// </summary>
        private void buttonInsertAboveClicked( object sender, EventArgs e ) {
            if ( this.InsertAboveClicked != null ) {
                this.InsertAboveClicked( this, new EventArgs() );
            }
        }

        /// <summary>
        /// Only the background turns red when the parameter is empty or whitespace; the foreground
        /// is left unchanged.
        /// </summary>
        private void cbParameter_TextChanged( object sender, EventArgs e ) {
            if ( this.cbParameter.Text == null || String.IsNullOrEmpty( cbParameter.Text.Trim() ) ) {
                cbParameter.BackColor = GUITools.GetColor( EvmeVioColors.ErrorText );
            } else {
                cbParameter.BackColor = GUITools.GetColor( EvmeVioColors.Background );
            }
        }

        /// <summary>
        /// Shared by both goto boxes; a change in either checks both again.
        /// </summary>
        private void LineNumberEntered( object sender, EventArgs e ) {
            this.ParseLineNumber( this.tbOnSuccessGoto );
            this.ParseLineNumber( this.tbOnFailGoto );
        }

        /// <summary>
        /// A time span of 0 or unparsable text is allowed but shown in yellow, with a tooltip
        /// suggesting the immediate trigger instead.
        /// </summary>
        private void tbTimeSpan_TextChanged( object sender, EventArgs e ) {
            if ( this.ParseTimespan( this.tbTimeSpan.Text ) == 0 ) {
                this.tbTimeSpan.BackColor = GUITools.GetColor( EvmeVioColors.ScaleDarkYellow );
                this.tbTimeSpan.ForeColor = GUITools.GetColor( EvmeVioColors.DefaultText );
                _toolTip.SetToolTip( this.tbTimeSpan, EvmeVio.Localization.Application.CRMConfig_CRMProgramConfigUseImmidiateTriggerInstead );
            } else {
                this.tbTimeSpan.BackColor = GUITools.GetColor( EvmeVioColors.Background );
                this.tbTimeSpan.ForeColor = GUITools.GetColor( EvmeVioColors.DefaultText );
                _toolTip.SetToolTip( this.tbTimeSpan, EvmeVio.Localization.Application.CRMConfig_CRMProgramConfigTimeSpanTooltip );
            }
        }

        /// <summary>
        /// Three states: unparsable text turns red, 0 turns yellow, and any other integer,
        /// negatives included, shows the normal colors and hint.
        /// </summary>
        private void tbCheckInCount_TextChanged( object sender, EventArgs e ) {
            int result = 0;
            if ( Int32.TryParse( this.tbCheckInCount.Text, out result ) == false ) {
                this.tbCheckInCount.BackColor = GUITools.GetColor( EvmeVioColors.ErrorText );
                this.tbCheckInCount.ForeColor = GUITools.GetColor( EvmeVioColors.DefaultText );
                _toolTip.SetToolTip( this.tbCheckInCount, EvmeVio.Localization.Application.CRMConfig_CRMProgramConfigUseImmidiateTriggerInstead );
            } else {
                if ( result == 0 ) {
                    this.tbCheckInCount.BackColor = GUITools.GetColor( EvmeVioColors.ScaleDarkYellow );
                    this.tbCheckInCount.ForeColor = GUITools.GetColor( EvmeVioColors.DefaultText );
                    _toolTip.SetToolTip( this.tbCheckInCount, EvmeVio.Localization.Application.CRMConfig_CRMProgramConfigUseImmidiateTriggerInstead );
                } else {
                    this.tbCheckInCount.BackColor = GUITools.GetColor( EvmeVioColors.Background );
                    this.tbCheckInCount.ForeColor = GUITools.GetColor( EvmeVioColors.DefaultText );
                    _toolTip.SetToolTip( this.tbCheckInCount, EvmeVio.Localization.Application.CRMConfig_CRMProgramConfigCheckInCountTooltip );
                }
            }
        }
    }
}
