/*
 * Shows one day of a workout schedule: a read-only date and weekday, a type selector and a panel
 * that hosts the editor for the chosen type. Changing the type disposes the old editor and builds
 * a new IWorkoutDataView for that type, creating fresh event data when the type differs. Reading
 * Data pulls the editor's values into the event object, and Save either stores that object or
 * deletes the day's entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Workout.Scheduling;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.GUI.Style;
using EvmeVio.Localization;
using System.Drawing;

namespace EvmeVio.GUI.Workout.Scheduling
{
    public class WorkoutEventView : UserControl
    {
        private DateTime _date;
        private WorkoutEventData _eventData;
        /// <summary>
        /// The editor currently in the panel; it stays null for types that have no editor, such as
        /// Undefined.
        /// </summary>
        private IWorkoutDataView _view;

        private IContainer components;
        private TextBox _tbDate;
        private TextBox _tbDay;
        private ComboBox _comboType;
        private Panel _panelSubcontent;

        public WorkoutEventView()
        {
            InitializeComponent();
            // The designer's plain strings are replaced by localized items that carry the enum
            // value, which the rest of the class reads back through DataObject. Selecting by index
            // assumes that each value equals its position in the list.
            _comboType.Items.Clear();
            foreach (WorkoutEventData.WorkoutEventDataType enumValue in Enum.GetValues(typeof(WorkoutEventData.WorkoutEventDataType)))
            {
                var item = new SimpleTextListItem( Tools.GetLocalizedSystemString(enumValue.ToString(), "WorkoutEventDataTypeEnum_"), enumValue);
                _comboType.Items.Add(item);
            }
            // If this changes the index, the handler runs and creates event data for the still
            // unset Date.
            _comboType.SelectedIndex = (int) WorkoutEventData.WorkoutEventDataType.Undefined;
            _tbDate.BackColor =_tbDay.BackColor = EvmeVioStyle.Gray_10;
        }

        public Customer Customer { get; set; }
        public Check Check { get; set; }
        
        public DateTime Date
        {
            get { return _date; }
            set
            {
                _date = value;
                // Shows the localized short date and the current culture's abbreviated weekday
                // name.
                _tbDate.Text = _date.ToString(LocalizationProperties.LocalizedShortDatePattern);
                _tbDay.Text = _date.ToString("ddd", LocalizationProperties.CurrentCulture);
            }
        }

        public WorkoutEventData Data
        {
            // Each read updates EventType from the selector, builds the editor if none exists and
            // collects its values into the event object, so a read changes state.
            get
            {
                if (_eventData == null)
                    return null;

                if (_comboType.SelectedItem != null)
                    _eventData.EventType = (WorkoutEventData.WorkoutEventDataType) ((SimpleTextListItem)_comboType.SelectedItem).DataObject;
                else
                    _eventData.EventType = WorkoutEventData.WorkoutEventDataType.Undefined;
                if (_view == null)
                    CreateEventView((WorkoutEventData.WorkoutEventDataType) ((SimpleTextListItem)_comboType.SelectedItem).DataObject);
                if (_view != null) _view.CollectData(_eventData);
                return _eventData;
            }
            set
            {
                _eventData = value;
                if (_eventData == null)
                {
                    _comboType.SelectedIndex = 0;
                    return;
                }
                // Setting the index raises SelectedIndexChanged, which rebuilds the sub-view for
                // this event; if the index is unchanged, no event is raised, so it is rebuilt here.
                if (_comboType.SelectedIndex == (int) _eventData.EventType)
                    _comboType_SelectedIndexChanged(_comboType, EventArgs.Empty);
                _comboType.SelectedIndex = (int) _eventData.EventType;
            }
        }

        /// <summary>
        /// Rows set to Undefined are shown gray with a regular font, and other rows with the normal
        /// background in bold. The old editor is disposed and _view is cleared before the new one
        /// is built, so later collection goes to the new editor.
        /// </summary>
        private void _comboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_comboType.SelectedItem == null)
                _comboType.SelectedIndex = 0;

            _tbDate.BackColor = _tbDay.BackColor =
            ((WorkoutEventData.WorkoutEventDataType)((SimpleTextListItem)_comboType.SelectedItem).DataObject == WorkoutEventData.WorkoutEventDataType.Undefined) ? EvmeVioStyle.Gray_10 : EvmeVioStyle.Background;

            _comboType.Font = _tbDay.Font = _tbDate.Font =
             ((WorkoutEventData.WorkoutEventDataType)((SimpleTextListItem)_comboType.SelectedItem).DataObject == WorkoutEventData.WorkoutEventDataType.Undefined) ? new Font(DefaultFont, FontStyle.Regular) : new Font(DefaultFont, FontStyle.Bold);
            _panelSubcontent.Controls.ClearAndDispose();
            _view = null;
            CreateEventView((WorkoutEventData.WorkoutEventDataType)((SimpleTextListItem)_comboType.SelectedItem).DataObject);
        }

        /// <summary>
        /// Existing data is kept only when its type matches. Otherwise a new object for Date
        /// replaces it, so switching the type discards what was entered. Types without a case, such
        /// as Undefined, get no editor.
        /// </summary>
        private void CreateEventView(WorkoutEventData.WorkoutEventDataType workoutEventDataType)
        {
            if (_eventData == null)
            {
                _eventData = WorkoutEventData.CreateNew(workoutEventDataType, Date);
            }
            else if (_eventData.EventType != workoutEventDataType)
            {
                _eventData = WorkoutEventData.CreateNew(workoutEventDataType, Date);
            }

            switch (workoutEventDataType)
            {
                case WorkoutEventData.WorkoutEventDataType.Cardio:
                    CreateCardioContent();
                    break;
                case WorkoutEventData.WorkoutEventDataType.Strength:
                    CreateStrengthContent();
                    break;
                case WorkoutEventData.WorkoutEventDataType.Reha:
                case WorkoutEventData.WorkoutEventDataType.Mannschaftstraining:
                case WorkoutEventData.WorkoutEventDataType.FunctionalTraining:
                    CreateDefaultContent();
                    break;
            }
        }

        /// <summary>
        /// Reha, Mannschaftstraining and FunctionalTraining share this generic editor.
        /// </summary>
        private void CreateDefaultContent()
        {
            var view = new WorkoutEventDefaultData() {Dock = DockStyle.Fill};
            _panelSubcontent.Controls.Add(view);
            _view = view;
            _view.Initialize(Customer, Check, _eventData);
        }

        private void CreateStrengthContent()
        {
            var view = new WorkoutStrengthEventDataView() {Dock = DockStyle.Fill};
            _panelSubcontent.Controls.Add(view);
            _view = view;
            _view.Initialize(Customer, Check, _eventData);
        }

        /// <summary>
        /// The editor is added to the panel before Initialize, so it already has a parent when its
        /// data is loaded.
        /// </summary>
        private void CreateCardioContent()
        {
            var view = new WorkoutCardioEventDataView() {Dock = DockStyle.Fill};
            _panelSubcontent.Controls.Add(view);
            _view = view;
            _view.Initialize(Customer, Check, _eventData);
        }

        /// <summary>
        /// Undefined deletes the stored entry for this date. Otherwise the collected data is saved,
        /// with each read of Data collecting the editor's values again, and a null result also
        /// deletes the entry.
        /// </summary>
        internal void Save(int session, Customer customer)
        {
            if (_comboType.SelectedIndex == (int) WorkoutEventData.WorkoutEventDataType.Undefined)
            {
                WorkoutEventData.Delete(session, customer, Date);
                return;
            }

            if (Data != null)
            {
                Data.Save(session, customer);
                return;
            }
            WorkoutEventData.Delete(session, customer, Date);
        }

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
            this._tbDate = new System.Windows.Forms.TextBox();
            this._tbDay = new System.Windows.Forms.TextBox();
            this._comboType = new System.Windows.Forms.ComboBox();
            this._panelSubcontent = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            //
            // _tbDate
            //
            this._tbDate.BackColor = System.Drawing.Color.White;
            this._tbDate.Location = new System.Drawing.Point(10, 4);
            this._tbDate.Name = "_tbDate";
            this._tbDate.ReadOnly = true;
            this._tbDate.Size = new System.Drawing.Size(80, 21);
            this._tbDate.TabIndex = 1;
            //
            // _tbDay
            //
            this._tbDay.BackColor = System.Drawing.Color.White;
            this._tbDay.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbDay.Location = new System.Drawing.Point(100, 4);
            this._tbDay.Name = "_tbDay";
            this._tbDay.ReadOnly = true;
            this._tbDay.Size = new System.Drawing.Size(40, 23);
            this._tbDay.TabIndex = 2;
            //
            // _comboType
            //
            this._comboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboType.FormattingEnabled = true;
            this._comboType.Items.AddRange(new object[] {
            "Frei",
            "Ausdauer",
            "Kraft",
            "Reha",
            "Mannschaftstraining",
            "Functional Training"});
            this._comboType.Location = new System.Drawing.Point(150, 4);
            this._comboType.Name = "_comboType";
            this._comboType.Size = new System.Drawing.Size(150, 21);
            this._comboType.TabIndex = 3;
            this._comboType.SelectedIndexChanged += new System.EventHandler(this._comboType_SelectedIndexChanged);
            //
            // _panelSubcontent
            //
            this._panelSubcontent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._panelSubcontent.Location = new System.Drawing.Point(310, 0);
            this._panelSubcontent.Name = "_panelSubcontent";
            this._panelSubcontent.Size = new System.Drawing.Size(400, 30);
            this._panelSubcontent.TabIndex = 4;
            //
            // WorkoutEventView
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._panelSubcontent);
            this.Controls.Add(this._comboType);
            this.Controls.Add(this._tbDay);
            this.Controls.Add(this._tbDate);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "WorkoutEventView";
            this.Size = new System.Drawing.Size(710, 30);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
