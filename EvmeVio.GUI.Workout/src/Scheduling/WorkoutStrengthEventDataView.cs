/*
 * A single-row WinForms editor for the strength-specific fields of a workout event. Initialize
 * stores the customer, check and event data. It then fills the method, equipment and percent
 * comboboxes, the repetition, set and pause boxes, the description and the intensity selector from
 * a StrengthWorkoutEventData, or clears them all for any other event type. CollectData copies the
 * control texts back into a StrengthWorkoutEventData. Entering the description box opens a larger
 * rich-text popup.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Workout.Scheduling;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common.PopupControls;

namespace EvmeVio.GUI.Workout.Scheduling
{
	/// <summary>
	/// Event data view for strengh workout plans events.
	/// </summary>
	public partial class WorkoutStrengthEventDataView : UserControl, IWorkoutDataView
	{
		internal class PulseAreaListItem
		{
			public Color Color;
			public String Text;

			/// <summary>
			/// Returning Text makes list controls display Text for this item.
			/// </summary>
			public override string ToString()
			{
				return Text;
			}
		}

		// must match strings in designer for the combobox items
		public enum Methods
		{
			/// <summary>
			/// Values run from 0 to 10 in the same order as the designer items of _comboGoal.
			/// </summary>
			ExzentrischeMethode = 0,
			Elektromyostimulation,
			Hypertrophiemethode,
			IKMethode,
			Intensivierungsmethoden,
			IsometrischeMethode,
			IsokinetischeMethode,
			Kontrastmethode,
			Pyramidenmethode,
			ReaktiveMethode,
			Wiederholungsmethode
		}
		public enum Weights
		{
			EigenesKoerpergewicht = 0,
			Geraetetraining,
			Hanteltraining,
			Kettlebell,
			Ropes,
			Schlingentraining,
			/// <summary>
			/// These pair with the two empty strings at the end of the designer item list of
			/// _comboSports.
			/// </summary>
			Empty1,
			Empty2
		}
		public enum WorkoutSportType
		{
			/// <summary>
			/// Since None is -1, Bicycle takes 0 and Running takes 1.
			/// </summary>
			None = -1,
			Bicycle,
			Running
		}
		public WorkoutStrengthEventDataView()
		{
			InitializeComponent();

			// Item texts are looked up from the enum values with the "Methods_" key prefix.
			GUITools.LocalizeComboboxFromEnum( Enum.GetValues( typeof( Methods ) ), _comboGoal, "Methods_", true );
			GUITools.LocalizeComboboxFromEnum( Enum.GetValues( typeof( Weights ) ), _comboSports, "Weights_", true );
		}

		protected Customer Customer { get; set; }

		protected Check Check { get; set; }

		protected WorkoutEventData WorkoutEventData { get; set; }

		public void Initialize(Customer customer, Check check, WorkoutEventData eventData)
		{
			Customer              = customer;
			Check                 = check;
			WorkoutEventData      = eventData;
			// The as-cast yields null both for a null eventData and for non-strength event types.
			StrengthWorkoutEventData data = eventData as StrengthWorkoutEventData;

			if (data == null)
			{
				_comboGoal.Text   = String.Empty;
				_comboPercent.Text  = String.Empty;
				_comboSports.Text = String.Empty;
				_tbPause.Text = String.Empty;
				_tbRepeat.Text = String.Empty;
				_tbSets.Text = String.Empty;
				// Resets to 1, the same value the designer sets.
				_intensity.Intensity = 1;
				_description.Text = string.Empty;

				return;
			}

			_comboGoal.Text       = data.Method;
			_comboSports.Text     = data.Sport;
			_comboPercent.Text    = data.Percent;
			_tbPause.Text         = data.Pause;
			_tbRepeat.Text        = data.Repetitions;
			_tbSets.Text          = data.Sets;
			_description.Text     = data.Description;
			_intensity.Intensity  = data.Intensity;
		}

		public void CollectData(WorkoutEventData data)
		{
			// Data of any other event type is left untouched.
			StrengthWorkoutEventData strengthEventData = data as StrengthWorkoutEventData;

			if (strengthEventData == null)
			{
				return;
			}

			strengthEventData.Pause          = _tbPause.Text;
			strengthEventData.Repetitions    = _tbRepeat.Text;
			strengthEventData.Sets           = _tbSets.Text;
			strengthEventData.Sport          = _comboSports.Text;
			strengthEventData.Method         = _comboGoal.Text;
			strengthEventData.Intensity      = _intensity.Intensity;
			strengthEventData.Description    = _description.Text;
			strengthEventData.Percent        = _comboPercent.Text;
			// Runs last, after Percent has been assigned from _comboPercent.
			strengthEventData.TryGetPercentValue();
		}
		private void OpenDescriptionPopup()
		{
			RichTextBox rtb = new RichTextBox()
            {
                Multiline = true,
                Width = 400,
                Height = 300,
                Text = _description.Text,
                Cursor = Cursors.Default,
                AcceptsTab = true
            };

			Popup popup = new Popup( rtb );

			popup.FocusOnOpen = true;
			// The text edited in the popup is copied back only when the popup closes.
			popup.Closed += (obj, args) =>
			{
				_description.Text = rtb.Text;
				_description.Focus();
			};
			popup.Enter += (obj, args) =>
			{
				popup.Focus();
			};
			// _description.Location is in this control's coordinates, so PointToScreen places the
			// popup at the box's top-left corner on screen.
			popup.Show( this.PointToScreen( _description.Location ) );
		}

		/// <summary>
		/// This handler is wired to _description.Enter in InitializeComponent.
		/// </summary>
		private void _description_Enter( object sender, EventArgs e )
		{
			OpenDescriptionPopup();
		}
	}
}
