using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Scheduling;
using EvmeVio.GUI.Style;

namespace EvmeVio.GUI.Workout.Scheduling
{
    /// <summary>
    /// One block of the planning view: a microcycle with its title and, below it, one event row
    /// (WorkoutEventView: date, day, type and the type's fields) for each of its days.
    /// </summary>
    public class PeriodDetails : UserControl
    {
        private readonly Label _title = new Label { Dock = DockStyle.Top, Height = 22 };
        private readonly FlowLayoutPanel _days = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false };
        private WorkoutPeriodData _periodData;
        private bool _isSelected;

        public PeriodDetails()
        {
            Controls.Add(_days);
            Controls.Add(_title);
        }

        public Customer Customer { get; set; }

        public Check Check { get; set; }

        /// <summary>
        /// The microcycle; setting it makes one event view per day from its start to its end.
        /// </summary>
        public WorkoutPeriodData PeriodData
        {
            get { return _periodData; }
            set
            {
                _periodData = value;
                _title.Text = value.Title + " " + value.StartDate.ToShortDateString() + " - " + value.EndDate.ToShortDateString();
                _days.Controls.Clear();
                for (var day = value.StartDate.Date; day <= value.EndDate.Date; day = day.AddDays(1))
                    _days.Controls.Add(new WorkoutEventView { Customer = Customer, Check = Check, Date = day });
                Height = _title.Height + _days.Controls.Cast<Control>().Sum(c => c.Height + c.Margin.Vertical);
            }
        }

        /// <summary>
        /// A selected row is drawn highlighted.
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                _title.BackColor = value ? EvmeVioStyle.Gray_10 : Color.Transparent;
            }
        }

        private IEnumerable<WorkoutEventView> Days => _days.Controls.Cast<WorkoutEventView>();

        /// <summary>
        /// Shows the stored events of the row's days.
        /// </summary>
        public void LoadData(WorkoutEventData[] eventData)
        {
            foreach (var view in Days)
                view.Data = eventData?.FirstOrDefault(e => e.Date.Date == view.Date.Date);
        }

        /// <summary>
        /// The events as entered now (days without one left out).
        /// </summary>
        public WorkoutEventData[] GetCurrentData()
        {
            return Days.Select(v => v.Data).Where(d => d != null).ToArray();
        }

        /// <summary>
        /// Saves the microcycle and the event of each of its days.
        /// </summary>
        public void Save(int session)
        {
            _periodData.Save(session);
            foreach (var view in Days)
                view.Save(session, Customer);
        }
    }
}
