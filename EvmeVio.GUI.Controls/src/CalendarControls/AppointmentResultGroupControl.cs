/*
 * Stacks one AppointmentResultControl for each result type of an AppointmentResultGroup and sizes
 * itself to fit. Each control gets the matching relation from the passed results or a new one. Its
 * ReceiveSyncedValueHandler is registered with AppointmentResultService under the result type id.
 * GroupIsEmpty turns false once any control is added.
 */
using EvmeVio.Application.Calendar;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.CalendarControls {
    public partial class AppointmentResultGroupControl : UserControl {
        public bool GroupIsEmpty = true;
        private readonly List<AppointmentResultControl> _appointmentResultControls = new List<AppointmentResultControl>();
        private Appointment Appointment;
        private AppointmentResultGroup ResultGroup;

        public AppointmentResultGroupControl() {
            InitializeComponent();
        }

        public AppointmentResultGroupControl(AppointmentResultGroup resultGroup, IEnumerable<AppointmentResultRelation> appointmentResults, Appointment appointment) {
            InitializeComponent();
            Appointment = appointment;
            ResultGroup = resultGroup;
            AddGroupControls(resultGroup, appointmentResults, appointment);
            labelGroupTitle.Text = resultGroup.Title;
            // The title stays available through ResultGroupTitle, but the label itself is hidden.
            labelGroupTitle.Visible = false;
        }


        public String ResultGroupId {
            get {
                return ResultGroup.Id;
            }
        }

        public String ResultGroupTitle {
            get {
                return ResultGroup.Title;
            }
        }

        public IEnumerable<AppointmentResultControl> AppointmentResultControls {
            get {
                return _appointmentResultControls;
            }
        }

        private void AddGroupControls(AppointmentResultGroup resultGroup, IEnumerable<AppointmentResultRelation> appointmentResults, Appointment appointment) {

            // Controls start 25 px down when the title label is visible, else 5 px, and each
            // advances 30 px. With a 5 px start and three types, they sit at 5, 35 and 65 and the
            // group is 95 px tall.
            var height = labelGroupTitle.Visible ? 25 : 5;
            
            foreach (var result in AppointmentResultService.GetResultTypeInstances(resultGroup.AppointmentResultTypeIds)) {
                AppointmentResultRelation resultRelation = appointmentResults.FirstOrDefault(r => r.AppointmentResultId == result.AppointmentResultTypeId);
                if (resultRelation == null) {
                    resultRelation = new AppointmentResultRelation(result, appointment);
                }
                AppointmentResultControl c = GetResultControl(appointment, result, resultRelation);
                c.Location = new Point(0, height);
                height += 30; 
                GroupIsEmpty = false;
                _appointmentResultControls.Add(c);
            }
            Size = new Size(Size.Width, height);
            // All controls are added in a single AddRange in result type order, after the height
            // is set.
            Controls.AddRange(_appointmentResultControls.ToArray());
        }

        /// <summary>
        /// Registers the new control's handler with the service under its result type id, so values
        /// synced for that type reach it.
        /// </summary>
        private AppointmentResultControl GetResultControl(Appointment appointment, AppointmentResultType result, AppointmentResultRelation appointmentResultRelation) {
            var c = new AppointmentResultControl(result, appointmentResultRelation, appointment);
            AppointmentResultService.Instance.SyncControl(result.AppointmentResultTypeId, c.ReceiveSyncedValueHandler );
            return c;
        }
    }
}
