using System.Windows.Forms;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Workout.Scheduling;
using EvmeVio.GUI.Controls.TouchControls;

namespace EvmeVio.GUI.Workout.Scheduling
{
    /// <summary>
    /// Data of a rehab, team or functional training event (DefaultWorkoutEventData): sport, load,
    /// intensity and description, laid out like the strength event's view.
    /// </summary>
    public class WorkoutEventDefaultData : UserControl, IWorkoutDataView
    {
        private readonly OskTextBox _tbSport = new OskTextBox { Dock = DockStyle.Top };
        private readonly OskTextBox _tbLoad = new OskTextBox { Dock = DockStyle.Top };
        private readonly IntensityComboBox _intensity = new IntensityComboBox { Dock = DockStyle.Top, Intensity = 1 };
        private readonly OskTextBox _description = new OskTextBox { Dock = DockStyle.Fill, Multiline = true };

        public WorkoutEventDefaultData()
        {
            // Docked controls are laid out in reverse order of adding. The fill control is added
            // first so it takes only the space left below sport, load and intensity, which stack
            // from the top in that order.
            Controls.Add(_description);
            Controls.Add(_intensity);
            Controls.Add(_tbLoad);
            Controls.Add(_tbSport);
        }

        public void Initialize(Customer customer, Check check, WorkoutEventData eventData)
        {
            // Any other event data type resets the fields to empty text and intensity 1.
            var data = eventData as DefaultWorkoutEventData;
            _tbSport.Text = data?.Sport ?? string.Empty;
            _tbLoad.Text = data?.Load ?? string.Empty;
            _intensity.Intensity = data?.Intensity ?? 1;
            _description.Text = data?.Description ?? string.Empty;
        }

        public void CollectData(WorkoutEventData data)
        {
            // Other event data types are left untouched.
            var defaultData = data as DefaultWorkoutEventData;
            if (defaultData == null)
                return;
            defaultData.Sport = _tbSport.Text;
            defaultData.Load = _tbLoad.Text;
            defaultData.Intensity = _intensity.Intensity;
            defaultData.Description = _description.Text;
        }
    }
}
