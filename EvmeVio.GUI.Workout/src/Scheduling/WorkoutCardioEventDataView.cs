/*
 * Edits the cardio part of a scheduled workout event: goal, sport, heart-rate zone, intensity, an
 * amount with its unit and a free description. Initialize copies a CardioWorkoutEventData into the
 * controls, and CollectData writes the controls back into one. Choosing a sport reloads the zone
 * list from the heart-rate limit service for the current Check and Customer, so both must be set
 * before a sport is selected. Each zone item carries a colour that paints its row in the drop-down
 * and paints the box background while that zone is selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Workout.Scheduling;
using EvmeVio.GUI.Style;
using System.Diagnostics.CodeAnalysis;
#pragma warning disable 1591

namespace EvmeVio.GUI.Workout.Scheduling
{
    public class WorkoutCardioEventDataView : UserControl, IWorkoutDataView
    {
        /// <summary>
        /// List entry for one heart-rate zone. ToString returns Text, so the combo shows entries
        /// and matches typed text by that string, and the bounds travel with the entry to
        /// CollectData.
        /// </summary>
        internal class PulseAreaListItem
        {
            public string Text;
            public Color Color;
            public double PulseLower { get; set; }
            public double PulseUpper { get; set; }

            public override string ToString()
            {
                return Text;
            }
        }

        public enum TrainingGoals
        {
            DauermethodeKontinuierlich,
            DauermethodeWechselmethode,
            Intervallmethode,
            Wiederholungsmethode,
            Wettkampfmethode
        }

        public enum Discipline
        {
            Cycling,
            Running
        }

        public enum PulsZones
        {
            Grundlagenausdauer,
            Kraftausdauer,
            Langzeitausdauer
        }

        public enum Units
        {
            Km,
            Minuten,
            Stunden
        }

        /// <summary>
        /// Values are cast straight from the sports combo's SelectedIndex: index 0 gives Bicycle, 1
        /// gives Running and -1 (no selection) gives None, so the order of the sports items must
        /// match this order.
        /// </summary>
        public enum WorkoutSportType
        {
            None = -1,
            Bicycle,
            Running,
        }

        /// <summary>
        /// Read by LoadPulseAreas, which loads nothing while either is null.
        /// </summary>
        protected Customer Customer { get; set; }
        protected Check Check { get; set; }

        protected WorkoutEventData WorkoutEventData { get; set; }

        private IContainer components;
        private ComboBox _comboGoal;
        private ComboBox _comboSports;
        private ComboBox _comboPulseAreas;
        private ComboBox _comboOtherUnit;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbOther;
        private IntensityComboBox _intensity;
        private EvmeVio.GUI.Controls.TouchControls.OskTextBox _description;

        public WorkoutCardioEventDataView()
        {
            InitializeComponent();
            GUI.Controls.GUITools.LocalizeComboboxFromEnum(Enum.GetValues(typeof (TrainingGoals)), _comboGoal, "TrainingGoals_",true);
            GUI.Controls.GUITools.LocalizeComboboxFromEnum(Enum.GetValues(typeof (Discipline)), _comboSports, "Discipline_", true);
            GUI.Controls.GUITools.LocalizeComboboxFromEnum(Enum.GetValues(typeof (PulsZones)), _comboPulseAreas, "PulsZones_", true);
            GUI.Controls.GUITools.LocalizeComboboxFromEnum(Enum.GetValues(typeof (Units)), _comboOtherUnit, "Units_", true);
        }

        #region Implementation of IWorkoutDataView

        /// <summary>
        /// Customer and Check are assigned first because setting the sports index below triggers
        /// LoadPulseAreas, which returns early without them. Data that is not cardio resets every
        /// control, and the first unit entry becomes the default, so the unit list needs at least
        /// one item.
        /// </summary>
        public void Initialize(Customer customer, Check check, WorkoutEventData eventData)
        {
            Customer = customer;
            Check = check;
            WorkoutEventData = eventData;
            var cardioData = eventData as CardioWorkoutEventData;
            if (cardioData == null)
            {
                _comboGoal.Text = string.Empty;
                _comboOtherUnit.Text = _comboOtherUnit.Items[0].ToString();
                _tbOther.Text = string.Empty;
                _comboPulseAreas.Text = string.Empty;
                _comboSports.Text = string.Empty;
                LoadPulseAreas(WorkoutSportType.None);
                _intensity.Intensity = 1;
                _description.Text = string.Empty;
            }
            else
            {
                _comboGoal.Text = cardioData.Method;
                _comboOtherUnit.Text = cardioData.OtherUnit;
                _tbOther.Text = cardioData.Other;
                _comboSports.SelectedIndex = cardioData.PulseAreaSportIndex;
                // The sports change above has just refilled this list, so a stored index beyond
                // the freshly loaded areas is treated as no selection.
                _comboPulseAreas.SelectedIndex = cardioData.PulseAreaIndex < _comboPulseAreas.Items.Count ? cardioData.PulseAreaIndex : -1;
                // The stored display strings are applied after the indexes, so the visible text is
                // what was saved.
                _comboSports.Text = cardioData.Sport;
                _comboPulseAreas.Text = cardioData.PulseArea;
                _intensity.Intensity = cardioData.Intensity;
                _description.Text = cardioData.Description;
            }
        }

        #region Sport and Puls Zones + Colors

        /// <summary>
        /// Adds one zone using the bicycle bounds for Bicycle and the running bounds otherwise. A
        /// null or empty name adds nothing, so the list can hold fewer than five zones. Bounds
        /// appear in the text only when both exceed -1: name GA1 with 120 and 140 gives "GA1
        /// (120-140 /min)", while a bound of -1 leaves just "GA1". The bounds are stored on the
        /// item either way.
        /// </summary>
        private void AddPulseAreaItem(WorkoutSportType sportsType, string name, string colorId, double lowerBicycle, double upperBicycle, double lowerRunning, double upperRunning)
        {
            if (string.IsNullOrEmpty(name))
                return;

            var lower = (sportsType == WorkoutSportType.Bicycle) ? lowerBicycle : lowerRunning;
            var upper = (sportsType == WorkoutSportType.Bicycle) ? upperBicycle : upperRunning;

            var itemText = (lower > -1 && upper > -1) ? string.Format("{0} ({1}-{2} /min)", name, lower, upper)
                            : string.Format("{0}", name);
            _comboPulseAreas.Items.Add(new PulseAreaListItem()
                {
                    Text = itemText,
                    Color = GUI.Controls.GUITools.GetColor(colorId),
                    PulseUpper = upper,
                    PulseLower = lower
                });
        }

        /// <summary>
        /// Clearing and resetting the colour happen before the checks, so a call with no Check,
        /// Customer or sport leaves an empty, uncoloured list. Otherwise zones are added in a fixed
        /// order: the recommended zone, then GA1 to GA4.
        /// </summary>
        private void LoadPulseAreas(WorkoutSportType workoutSportType)
        {   
            _comboPulseAreas.Items.Clear();
            _comboPulseAreas.Text = string.Empty;
            _comboPulseAreas.BackColor = EvmeVioStyle.Background;
            if (Check == null)
                return;

            if (Customer == null)
                return;

            if (workoutSportType == WorkoutSportType.None)
                return;
            // The database session is needed only while the limit service runs and is disposed
            // right after.
            using (var session = new EvmeVio.Application.Database.DatabaseSession())
            {
                var service = Application.Broker.ModuleBroker.Instance.GetModuleService("Pulsgrenzen.data.loading");
                // The service registered under this key is cast to the limit loader, so it must be
                // registered as that type.
                Modules.Endurance.Pulsgrenzen.PulsgrenzenDataLoadingService pulsgrenzenDataLoader = (Modules.Endurance.Pulsgrenzen.PulsgrenzenDataLoadingService)service;
                var pulsezones = pulsgrenzenDataLoader.Invoke(session.SessionId, Check, Customer);
                if (pulsezones != null)
                {
                    AddPulseAreaItem(workoutSportType, pulsezones.RecomName, GUI.Controls.EvmeVioColors.RecomColor, pulsezones.RecomLowerPuls, pulsezones.RecomUpperPuls, pulsezones.RecomLowerPuls2, pulsezones.RecomUpperPuls2);
                    AddPulseAreaItem(workoutSportType, pulsezones.GA1Name, GUI.Controls.EvmeVioColors.GA1Color, pulsezones.GA1LowerPuls1, pulsezones.GA1UpperPuls1, pulsezones.GA1LowerPuls2, pulsezones.GA1UpperPuls2);
                    AddPulseAreaItem(workoutSportType, pulsezones.GA2Name, GUI.Controls.EvmeVioColors.GA2Color, pulsezones.GA2LowerPuls1, pulsezones.GA2UpperPuls1, pulsezones.GA2LowerPuls2, pulsezones.GA2UpperPuls2);
                    AddPulseAreaItem(workoutSportType, pulsezones.GA3Name, GUI.Controls.EvmeVioColors.GA3Color, pulsezones.GA3LowerPuls1, pulsezones.GA3UpperPuls1, pulsezones.GA3LowerPuls2, pulsezones.GA3UpperPuls2);
                    AddPulseAreaItem(workoutSportType, pulsezones.GA4Name, GUI.Controls.EvmeVioColors.GA4Color, pulsezones.GA4LowerPuls1, pulsezones.GA4UpperPuls1, pulsezones.GA4LowerPuls2, pulsezones.GA4UpperPuls2);
                }
            }
        }

        /// <summary>
        /// Owner drawing: each zone row is filled with its zone colour and its text is drawn on
        /// top. An index of -1 and entries that are not zone items are not drawn here.
        /// </summary>
        private void _comboPulseAreas_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
                return;
            var item = _comboPulseAreas.Items[e.Index] as PulseAreaListItem;
            if (item == null)
                return;

            using (var brush = new SolidBrush(item.Color))
                e.Graphics.FillRectangle(brush, e.Bounds);

            GUI.Controls.GUITools.DrawText(e.Graphics, e.Bounds, ContentAlignment.MiddleLeft, item.Text, e.Font, false, e.ForeColor, e.BackColor);
        }

        /// <summary>
        /// With variable owner drawing each entry is measured through this handler, and every row
        /// gets a fixed height of 20 pixels.
        /// </summary>
        private void _comboPulseAreas_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            e.ItemHeight = 20;
        }

        /// <summary>
        /// Keeps the selection in step with typed text: an exact match with a zone's text selects
        /// that zone and stops, while each non-matching entry before it sets the index to -1. If
        /// nothing matches, the index ends at -1; with an empty list nothing changes.
        /// </summary>
        private void _comboPulseAreas_TextUpdate(object sender, EventArgs e)
        {
            foreach (var item in _comboPulseAreas.Items)
            {
                if (item is PulseAreaListItem && _comboPulseAreas.Text == ((PulseAreaListItem)item).Text)
                {
                    _comboPulseAreas.SelectedItem = item;
                    return;
                }
                _comboPulseAreas.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Mirrors the selected zone's colour in the box; no selection or an entry that is not a
        /// zone item restores the style background.
        /// </summary>
        private void _comboPulseAreas_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_comboPulseAreas.SelectedIndex >= 0 && _comboPulseAreas.SelectedItem.GetType() == typeof(PulseAreaListItem))
                _comboPulseAreas.BackColor = ((PulseAreaListItem)_comboPulseAreas.SelectedItem).Color;
            else
                _comboPulseAreas.BackColor = EvmeVioStyle.Background;
        }

        /// <summary>
        /// Every change of sport rebuilds the zone list, which drops the current zone selection.
        /// </summary>
        private void _comboSports_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadPulseAreas((WorkoutSportType)_comboSports.SelectedIndex);
        }

        /// <summary>
        /// Same matching rule as the zone list, comparing the typed text with each sport entry's
        /// string.
        /// </summary>
        private void _comboSports_TextUpdate(object sender, EventArgs e)
        {
            foreach (var item in _comboSports.Items)
            {
                if (_comboSports.Text == item.ToString())
                {
                    _comboSports.SelectedItem = item;
                    return;
                }
                _comboSports.SelectedIndex = -1;
            }
        }

        #endregion Sports and Puls Zones + Colors

        #endregion

        #region Implementation of IControlEventView

        /// <summary>
        /// Only cardio data is written. Both the display text and the index of sport and zone are
        /// stored, because Initialize restores the indexes first and the text after. The pulse
        /// bounds are copied only when a zone item is selected; otherwise the values already on the
        /// object stay.
        /// </summary>
        public void CollectData(WorkoutEventData data)
        {
            var onlineWorkoutData = data as CardioWorkoutEventData;
            if (onlineWorkoutData == null)
                return;

            onlineWorkoutData.OtherUnit = _comboOtherUnit.Text;
            onlineWorkoutData.Other = _tbOther.Text;
            onlineWorkoutData.PulseArea = _comboPulseAreas.Text;
            onlineWorkoutData.PulseAreaIndex = _comboPulseAreas.SelectedIndex;
            onlineWorkoutData.Sport = _comboSports.Text;
            onlineWorkoutData.PulseAreaSportIndex = _comboSports.SelectedIndex;
            onlineWorkoutData.Method = _comboGoal.Text;
            onlineWorkoutData.Intensity = _intensity.Intensity;
            onlineWorkoutData.Description = _description.Text;
            var pulse = _comboPulseAreas.SelectedItem as PulseAreaListItem;
            if (pulse != null)
            {
                onlineWorkoutData.PulseLower = pulse.PulseLower;
                onlineWorkoutData.PulseUpper = pulse.PulseUpper;
            }
        }

        #region Description & EasyDescription

        /// <summary>
        /// Entering the description box opens the larger editor.
        /// </summary>
        private void _description_Enter(object sender, EventArgs e)
        {
            OpenDescriptionPopup();
        }

        /// <summary>
        /// Edits the description in a 400 by 300 rich text box shown in a popup at the box's
        /// position; the text goes back to the description box only when the popup closes.
        /// </summary>
        private void OpenDescriptionPopup()
        {
            var textBox = new RichTextBox()
            {
                Multiline = true,
                Width = 400,
                Height = 300,
                Text = _description.Text,
                Cursor = Cursors.Default,
                AcceptsTab = true
            };
            var popup = new Controls.Common.PopupControls.Popup(textBox);
            popup.FocusOnOpen = true;
            popup.Closed += (obj, args) =>
            {
                _description.Text = textBox.Text;
                _description.Focus();
            };
            popup.Enter += (obj, args) => popup.Focus();
            popup.Show(PointToScreen(_description.Location));
        }
        private void _description_Leave(object sender, EventArgs e)
        {
        }

        private void _description_TextChanged(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// A click opens the editor only while this control itself reports focus.
        /// </summary>
        private void _description_Click(object sender, EventArgs e)
        {
            if (Focused)
                OpenDescriptionPopup();
        }

        #endregion Description & EasyDescription

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._comboGoal = new System.Windows.Forms.ComboBox();
            this._comboSports = new System.Windows.Forms.ComboBox();
            this._comboPulseAreas = new System.Windows.Forms.ComboBox();
            this._comboOtherUnit = new System.Windows.Forms.ComboBox();
            this._description = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._intensity = new EvmeVio.GUI.Workout.Scheduling.IntensityComboBox();
            this._tbOther = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.SuspendLayout();
            //
            // _comboGoal
            //
            this._comboGoal.FormattingEnabled = true;
            this._comboGoal.Items.AddRange(new object[] {
            "Dauermethode (kontinuierlich)",
            "Dauermethode (Wechselmethode)",
            "Intervallmethode",
            "Wiederholungsmethode",
            "Wettkampfmethode"});
            this._comboGoal.Location = new System.Drawing.Point(0, 4);
            this._comboGoal.Name = "_comboGoal";
            this._comboGoal.Size = new System.Drawing.Size(130, 21);
            this._comboGoal.TabIndex = 1;
            //
            // _comboSports
            //
            this._comboSports.FormattingEnabled = true;
            this._comboSports.Items.AddRange(new object[] {
            "Radfahren",
            "Laufen"});
            this._comboSports.Location = new System.Drawing.Point(140, 4);
            this._comboSports.Name = "_comboSports";
            this._comboSports.Size = new System.Drawing.Size(100, 21);
            this._comboSports.TabIndex = 2;
            this._comboSports.SelectedIndexChanged += new System.EventHandler(this._comboSports_SelectedIndexChanged);
            this._comboSports.TextUpdate += new System.EventHandler(this._comboSports_TextUpdate);
            //
            // _comboPulseAreas
            //
            this._comboPulseAreas.BackColor = System.Drawing.SystemColors.Window;
            this._comboPulseAreas.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this._comboPulseAreas.DropDownHeight = 200;
            this._comboPulseAreas.DropDownWidth = 250;
            this._comboPulseAreas.FormattingEnabled = true;
            this._comboPulseAreas.IntegralHeight = false;
            this._comboPulseAreas.ItemHeight = 15;
            this._comboPulseAreas.Items.AddRange(new object[] {
            "Grundlagenausdauer",
            "Kraftausdauer",
            "Langzeitausdauer"});
            this._comboPulseAreas.Location = new System.Drawing.Point(250, 4);
            this._comboPulseAreas.MaxDropDownItems = 10;
            this._comboPulseAreas.Name = "_comboPulseAreas";
            this._comboPulseAreas.Size = new System.Drawing.Size(170, 21);
            this._comboPulseAreas.TabIndex = 3;
            this._comboPulseAreas.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this._comboPulseAreas_DrawItem);
            this._comboPulseAreas.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this._comboPulseAreas_MeasureItem);
            this._comboPulseAreas.SelectedIndexChanged += new System.EventHandler(this._comboPulseAreas_SelectedIndexChanged);
            this._comboPulseAreas.TextUpdate += new System.EventHandler(this._comboPulseAreas_TextUpdate);
            //
            // _comboOtherUnit
            //
            this._comboOtherUnit.FormattingEnabled = true;
            this._comboOtherUnit.Items.AddRange(new object[] {
            "Km",
            "Minuten",
            "Stunden"});
            this._comboOtherUnit.Location = new System.Drawing.Point(550, 4);
            this._comboOtherUnit.Name = "_comboOtherUnit";
            this._comboOtherUnit.Size = new System.Drawing.Size(40, 21);
            this._comboOtherUnit.TabIndex = 6;
            //
            // _description
            //
            this._description.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._description.Location = new System.Drawing.Point(600, 4);
            this._description.Multiline = true;
            this._description.Name = "_description";
            this._description.Size = new System.Drawing.Size(260, 21);
            this._description.TabIndex = 7;
            this._description.Click += new System.EventHandler(this._description_Click);
            this._description.TextChanged += new System.EventHandler(this._description_TextChanged);
            this._description.Enter += new System.EventHandler(this._description_Enter);
            this._description.Leave += new System.EventHandler(this._description_Leave);
            //
            // _intensity
            //
            this._intensity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._intensity.Intensity = 1;
            this._intensity.Location = new System.Drawing.Point(430, 3);
            this._intensity.Name = "_intensity";
            this._intensity.Size = new System.Drawing.Size(50, 22);
            this._intensity.TabIndex = 4;
            //
            // _tbOther
            //
            this._tbOther.Location = new System.Drawing.Point(500, 4);
            this._tbOther.Name = "_tbOther";
            this._tbOther.Size = new System.Drawing.Size(40, 21);
            this._tbOther.TabIndex = 5;
            //
            // WorkoutCardioEventDataView
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this._description);
            this.Controls.Add(this._intensity);
            this.Controls.Add(this._tbOther);
            this.Controls.Add(this._comboOtherUnit);
            this.Controls.Add(this._comboPulseAreas);
            this.Controls.Add(this._comboSports);
            this.Controls.Add(this._comboGoal);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "WorkoutCardioEventDataView";
            this.Size = new System.Drawing.Size(870, 30);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
