/*
 * Edits one appointment result: a checkbox for boolean result types, a number box for integer
 * types, or neither, with every value held as an int where -1 means no value. Each edit reports
 * the new value to AppointmentResultService under the result type id and marks the control as
 * edited. Values from the service come back through ReceiveSyncedValueHandler. The relation getter
 * creates its record on first read, and later reads refresh it only while the edited flag is set.
 */
using EvmeVio.Application;
using EvmeVio.Application.Calendar;
using System;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.CalendarControls {

    public partial class AppointmentResultControl : UserControl {
        /// <summary>
        /// Set by both change handlers and cleared by Init and the relation setter; while true,
        /// reading AppointmentResultRelation copies the current value and change data into the
        /// stored record.
        /// </summary>
        public bool ValueChangedByUser = false;
        private AppointmentResultRelation _appointmentResultRelation;
        private Appointment Appointment;

        public AppointmentResultControl() {
            InitializeComponent();
        }

        public AppointmentResultControl(AppointmentResultType resultType, Appointment appointment) {
            InitializeComponent();
            AppointmentResultType = resultType;
            Appointment = appointment;
            Init();
        }

        /// <summary>
        /// The result type is assigned before the relation because the relation setter calls
        /// SetValue, which switches on AppointmentResultType.ValueType.
        /// </summary>
        public AppointmentResultControl(AppointmentResultType resultType,AppointmentResultRelation appointmentResultRelation, Appointment appointment) {
            InitializeComponent();
            AppointmentResultType = resultType;
            Appointment = appointment;
            AppointmentResultRelation = appointmentResultRelation;
            Init();
        }


        public AppointmentResultType AppointmentResultType { get; set; }

        public string ResultId {
            get {
                return _appointmentResultRelation.AppointmentResultId;
            }
        }

        /// <summary>
        /// Reading can change the record: the first read builds it from the appointment, the
        /// current team member and location, and the shown value. Later reads update value, change
        /// info, date and team member only while ValueChangedByUser is set, and they do not clear
        /// the flag.
        /// </summary>
        public AppointmentResultRelation AppointmentResultRelation {
            get {
                var currentTeamMember = EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false);
                if (_appointmentResultRelation == null) {
                    _appointmentResultRelation = new AppointmentResultRelation() {
                        AppointmentId = Appointment.AppointmentId,
                        Created = DateTime.Now,
                        ChangedBy = currentTeamMember.TeamMemberId,
                        CreatedBy = currentTeamMember.TeamMemberId,
                        CRMLocationId = EvmeVioApplication.Instance.CRM.CurrentLocation.Id,
                        Date = Appointment.ActualBegin.Date,
                        LastChange = DateTime.Now,
                        LocationId = EvmeVioApplication.Instance.CRM.CurrentLocation.Id,
                        AppointmentResultId = ApplicationHelperTools.CreateId(),
                        TeammemberId = Appointment.TeamMemberId,
                        Value = GetValue()
                    };
                } else {
                    if (ValueChangedByUser) {
                        _appointmentResultRelation.Value = GetValue();
                        _appointmentResultRelation.ChangedBy = currentTeamMember.TeamMemberId;
                        _appointmentResultRelation.LastChange = DateTime.Now;
                        _appointmentResultRelation.Date = Appointment.ActualBegin.Date;
                        _appointmentResultRelation.TeammemberId = Appointment.TeamMemberId;
                    }
                }
                return _appointmentResultRelation;
            }
            set {
                _appointmentResultRelation = value;
                // SetValue can raise the CheckedChanged or TextChanged handlers, which set
                // ValueChangedByUser, so the flag is cleared afterwards to keep a loaded value
                // from counting as an edit.
                SetValue(_appointmentResultRelation.Value);
                ValueChangedByUser = false;
            }
        }

        /// <summary>
        /// If the shown value actually changes here, the change handlers run just as for a user
        /// edit.
        /// </summary>
        internal void ReceiveSyncedValueHandler(int value) {
            SetValue(value);
        }

        /// <summary>
        /// For booleans any value above 0 checks the box, so 0 and -1 both uncheck it. For integers
        /// -1 gives an empty box, while 0 shows as "0".
        /// </summary>
        private void SetValue(int value) {
            switch (AppointmentResultType.ValueType) {
                case AppointmentResultValueTypes.booleanValue:
                    checkBoxSuccess.Checked = value>0;
                    break;
                case AppointmentResultValueTypes.integerValue:
                    oskTextBoxNumber.Text = value>-1? value.ToString():"";
                   
                    break;
                default:
                    checkBoxSuccess.Checked = false;
                    oskTextBoxNumber.Text = "";
                    break;

            }
        }

        /// <summary>
        /// Inverse of SetValue: the checkbox gives 1 or 0, the number box its parsed int, and other
        /// types -1.
        /// </summary>
        private int GetValue() {
            switch (AppointmentResultType.ValueType) {
                case AppointmentResultValueTypes.booleanValue:
                    return checkBoxSuccess.Checked ? 1 : 0;
                case AppointmentResultValueTypes.integerValue:
                    return GetIntValue();
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Empty or non-numeric text, or a number past int range, yields -1, which SetValue turns
        /// back into an empty box.
        /// </summary>
        private int GetIntValue() {
            int value;
            if (int.TryParse(oskTextBoxNumber.Text, out value)) {
                return value;
            } else {
                return -1;
            }
        }

        /// <summary>
        /// Shows only the input matching the value type and ends construction with the control
        /// marked unedited.
        /// </summary>
        private void Init() {
            switch (AppointmentResultType.ValueType) {
                case AppointmentResultValueTypes.booleanValue:
                    checkBoxSuccess.Visible = true;
                    oskTextBoxNumber.Visible = false;
                    break;
                case AppointmentResultValueTypes.integerValue:
                    checkBoxSuccess.Visible = false;
                    oskTextBoxNumber.Visible = true;
           
                    break;
                default:
                    checkBoxSuccess.Visible = false;
                    oskTextBoxNumber.Visible = false;
                    break;
            }

            labelResultTitle.Text = AppointmentResultType.Title;

            ValueChangedByUser = false;
        }

        /// <summary>
        /// Reports the parsed value, or -1 for non-numeric text, before marking the control as
        /// edited.
        /// </summary>
        private void oskTextBoxNumber_TextChanged(object sender, EventArgs e) {
            AppointmentResultService.Instance.SyncValue(AppointmentResultType.AppointmentResultTypeId, GetValue());
            ValueChangedByUser = true;
        }

        private void checkBoxSuccess_CheckedChanged(object sender, EventArgs e) {
            AppointmentResultService.Instance.SyncValue(AppointmentResultType.AppointmentResultTypeId, GetValue());
            ValueChangedByUser = true;
        }
    }
}
