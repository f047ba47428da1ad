/*
 * Shows one training block's sub-cycles as rows in a scrolling flow panel, lets the user add
 * weekly sub-cycles, saves everything and opens an evaluation. Assigning Customer or Period calls
 * ProcessPeriod, which loads the sub-cycles through the controller and turns each into a
 * PeriodDetails row with CreatePeriod. The add button asks the controller to run a dialog, and the
 * controller reports the result back through AddMicrocycle, which uses the same row path.
 * UsedDaysEnd holds the latest planned end date and decides whether adding is allowed. SaveData
 * writes the block and every row in one session, and the statistics button calls it before
 * building the evaluation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Database;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Reminder;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Scheduling;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Style;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Workout.Scheduling
{
	public class WorkoutPlanningView : UserControl
	{
		/// <summary>
		/// Created with this view; after its dialog closes with OK it calls AddMicrocycle on this
		/// view.
		/// </summary>
		private readonly WorkoutPlanningViewController _controller;
		private Customer _customer;
		private WorkoutPeriodData _period;
		/// <summary>
		/// Set to the block's start date; the end field tracks the latest end of any row and equals
		/// the start when no rows exist.
		/// </summary>
		private DateTime _usedDatesStart;
		private DateTime _usedDatesEnd;
		/// <summary>
		/// Null until ProcessPeriod or AddMicrocycle fills it; ProcessPeriod replaces it on each
		/// rebuild, and the statistics button passes it on unchanged.
		/// </summary>
		private List<WorkoutPeriodData> _micros;
		/// <summary>
		/// Read once in the constructor for the enabled state; the add handler reads the setting
		/// again.
		/// </summary>
		private bool UseWorkoutPeriodsAsCRMSchedule;
		private IContainer components;
		private FlowLayoutPanel _flowPanel;
		private Style.Controls.Toolbar.EvmeVioToolBar evmeVioToolBar1;
		private Style.Controls.Toolbar.EvmeVioToolbarButton _buttonAdd;
		private Panel _scrollPanel;
		private Controls.TouchControls.OskTextBox _tbDuration;
		private Label _labelDuration;
		private Controls.TouchControls.OskTextBox _tbGoal;
		private Label _labelGoal;
		private Controls.TouchControls.OskTextBox _tbSystem;
		private Label _labelSystem;
		private Label _labelHeaderDate;
		private Label _labelHeaderBereich;
		private Label _labelHeaderGoal;
		private Label _labelHeaderSport;
		private Label _labelHeaderIntensity;
		private Label _labelOther;
		private Style.Controls.Toolbar.EvmeVioToolbarButton _buttonStatistics;

		/// <summary>
		/// Built in the Period setter as the block title followed by its start and end dates in the
		/// localized short date pattern.
		/// </summary>
		public string Title { get; private set; }

		public DateTime UsedDaysEnd
		{
			get { return _usedDatesEnd;}
			private set
			{
				_usedDatesEnd = value;
				// The add button is enabled only while a block is loaded, the planned weeks end
				// before the block does, the configuration allows it and the permission flag is
				// set.
				_buttonAdd.Enabled = _period != null && _usedDatesEnd < _period.EndDate && !UseWorkoutPeriodsAsCRMSchedule
					&& (bool)EvmeVioApplication.Instance["canPlanDetailedWorkout"];
			}
		}

		/// <summary>
		/// InitializeComponent must run first, because every line below uses the controls it
		/// creates.
		/// </summary>
		public WorkoutPlanningView()
		{
			InitializeComponent();
			_controller = new WorkoutPlanningViewController(this);

			var mainColor = EvmeVioStyle.Gray_10;
			var additionalColor = EvmeVioStyle.Gray_90;

			_labelHeaderSport.BackColor =
				_labelHeaderIntensity.BackColor =
					_labelHeaderGoal.BackColor =
						_labelHeaderDate.BackColor =
							_labelHeaderBereich.BackColor =
								_labelOther.BackColor = mainColor;
			_labelHeaderDate.ForeColor =
				_labelHeaderBereich.ForeColor =
					_labelHeaderGoal.ForeColor =
						_labelHeaderIntensity.ForeColor =
							_labelHeaderSport.ForeColor =
								_labelOther.ForeColor = additionalColor;
			if (!DesignMode)
			{
				_buttonAdd.Text = Localization.Application.PeriodDataControl_CreateMicrocycle;
				_labelSystem.Text = Localization.Application.PeriodDataControl_System;
				_labelDuration.Text = Localization.Application.PeriodDataControl_Period;
				_labelGoal.Text = Localization.Application.PeriodDataControl_Target;
				_labelHeaderDate.Text = Common.Date;
				_labelHeaderBereich.Text = Localization.Application.PeriodDataControl_Scope;
				_labelHeaderGoal.Text = Localization.Application.PeriodDataControl_Method;
				_labelHeaderSport.Text = Localization.Application.PeriodDataControl_Discipline;
				_labelOther.Text = Localization.Application.PeriodDataControl_Misc;
				_buttonStatistics.Text = Localization.Application.PeriodDataControl_Statistics;
				_labelHeaderIntensity.Text = Localization.Application.PeriodDataControl_Intensiy;
			}
			// The setting is read before the button state is worked out, because the next line
			// depends on it.
			UseWorkoutPeriodsAsCRMSchedule = EvmeVio.Application.Reminder.Configuration.GetConfiguration(reload: false)
				.UseWorkoutPeriodsAsCRMSchedule;
			// _period is still null at this point, so the button starts disabled until a loaded
			// block updates it through UsedDaysEnd.
			_buttonAdd.Enabled = _period != null && !UseWorkoutPeriodsAsCRMSchedule && (bool)EvmeVioApplication.Instance["canPlanDetailedWorkout"];
		}

		/// <summary>
		/// Assigning a customer rebuilds all rows, so edits in rows that were not saved are
		/// discarded.
		/// </summary>
		public Customer Customer
		{
			get { return _customer; }
			set 
				{ 
					_customer = value;
					ProcessPeriod();
				}
		}

		/// <summary>
		/// Set only by SetDetailData; it stays null until that has been called.
		/// </summary>
		public WorkoutEventData[] EventData { get; private set; } 

		public WorkoutPeriodData Period
		{
			get { return _period; }
			set
				{
				// Existing rows are cleared even when the new value is null, leaving the previous
				// block and its fields in place.
				_flowPanel.Controls.ClearAndDispose();
					if (value == null)
						return;
					// Only blocks of the Meso period type are accepted; any other type throws
					// before any state is changed.
					if (value.PeriodType != (int)Application.CustomerRelationManagement.PeriodTypes.Meso)
						throw new Exception("Use Mesocycle period");
					_period = value;
					// Start and end are set equal so the next add begins on the block's first day;
					// once a sub-cycle extends the end, adds continue from the day after it.
					UsedDaysEnd = _usedDatesStart = _period.StartDate;
					_tbGoal.Text = _period.Goal ?? string.Empty;
					_tbSystem.Text = _period.Other ?? string.Empty;
					// Counts whole days inclusive of both ends, e.g. a block from the 1st to the
					// 28th gives 28 days, shown as 4 weeks.
					_tbDuration.Text = Math.Round((_period.EndDate.DayEnd() - _period.StartDate.Date).TotalDays/7,1) + " " + Common.WeekOrWeeks;
					// Any caller that shows Title should read it again after each Period
					// assignment.
					Title = string.Format("{0} ({1}-{2})", _period.Title, _period.StartDate.ToString(LocalizationProperties.LocalizedShortDatePattern),
										  _period.EndDate.ToString(LocalizationProperties.LocalizedShortDatePattern));

					ProcessPeriod();
				}
		}

		private void ProcessPeriod()
		{
			// Runs from both the Customer and Period setters; rows are only built once both are
			// set, so the assignment order does not matter.
			_flowPanel.Controls.ClearAndDispose();
			if (Period == null || Customer == null)
				return;
			// Resetting to the start before rebuilding makes the add button state depend only on
			// the rows loaded now.
			UsedDaysEnd = _usedDatesStart;
			// The last check is fetched once and shared by every row built in this pass.
			var check = Check.GetLastCheckForCustomer(Customer);
			// The loaded sequence is copied into a list so AddMicrocycle can append to it later.
			_micros = new List<WorkoutPeriodData>(_controller.LoadMicrocycles(Customer, Period) ?? new WorkoutPeriodData[0]);
			foreach (var micro in _micros)
			{
				CreatePeriod(micro, check);
			}
		}

		/// <summary>
		/// If no rebuild has filled the list yet, it loads the stored sub-cycles first and then
		/// appends the new one, so the statistics see the full set.
		/// </summary>
		public void AddMicrocycle(WorkoutPeriodData microcycle, Check check)
		{
			if (_micros == null)
				_micros = new List<WorkoutPeriodData>(_controller.LoadMicrocycles(Customer, Period) ?? new WorkoutPeriodData[0]);

			_micros.Add(microcycle);
			CreatePeriod(microcycle, check);
		}

		/// <summary>
		/// Builds a 1160-pixel row anchored left and right. It does not add the sub-cycle to
		/// _micros; AddMicrocycle does that, and ProcessPeriod loads the list itself.
		/// </summary>
		public void CreatePeriod(WorkoutPeriodData microcycle, Check check)
		{
			var period = new PeriodDetails
				{
					Customer = Customer,
					Check = check,
					PeriodData = microcycle,
					Width = 1160,
					Anchor = AnchorStyles.Left | AnchorStyles.Right
				};
			_flowPanel.Controls.Add(period);
			// The field is written through the property setter so the add button's enabled state
			// is recalculated after each row.
			if (microcycle.EndDate > UsedDaysEnd)
				UsedDaysEnd = microcycle.EndDate;
		}

		private void _buttonAdd_Click(object sender, EventArgs e)
		{
			// With nothing planned yet the first sub-cycle starts on the block's start date;
			// otherwise it starts the day after the last planned end.
			var from = _usedDatesEnd.Date == _usedDatesStart.Date ? _usedDatesStart : UsedDaysEnd.AddDays(1);
			// Stops when the block is already fully planned, for example when the last row already
			// ends on the block's end date.
			if (from > _period.EndDate)
				return;
			// The configuration is read again here, so a setting changed since construction still
			// blocks adding.
			if (EvmeVio.Application.Reminder.Configuration.GetConfiguration(reload: false).UseWorkoutPeriodsAsCRMSchedule)
				return;

			// A sub-cycle covers seven days, clipped to the block's end, e.g. starting on the 22nd
			// of a block ending the 26th gives the 22nd to the 26th.
			var to = from.Date.AddDays(6);

			if (to > _period.EndDate)
				to = _period.EndDate;

			// The block's own dates set the dialog's allowed range, and true hides its detail view
			// button. No row is added here; it arrives through AddMicrocycle.
			_controller.CreateNewMicrocycle(Customer, @from, to, _period.StartDate, _period.EndDate, true);
		}

		/// <summary>
		/// Needs a loaded block, because _period is written to directly. The goal and system text
		/// boxes are copied back into the block before it is saved.
		/// </summary>
		public void SaveData()
		{
			_period.Goal = _tbGoal.Text;
			_period.Other = _tbSystem.Text;
			// The block, reminder refresh and every row are written with one database session.
			using (var session = new DatabaseSession())
			{
				_period.Save(session.SessionId);
				EvmeVioApplication.Instance.Reminder.RefreshReminderItems(session.SessionId, _customer);
				// Every control in the flow panel is cast to PeriodDetails here and in the loops
				// below, so only such rows may be added to it.
				foreach (PeriodDetails item in _flowPanel.Controls)
				{
					item.Save(session.SessionId);
				}
			}
		}

		/// <summary>
		/// Rows added after this call do not receive the data, because CreatePeriod does not call
		/// LoadData.
		/// </summary>
		internal void SetDetailData(WorkoutEventData[] eventData)
		{
			EventData = eventData;
			foreach (PeriodDetails item in _flowPanel.Controls)
			{
				item.LoadData(eventData);
			}
		}

		/// <summary>
		/// Rows are matched by PeriodId, and rows that are already selected are not cleared.
		/// </summary>
		internal void SelectMicrocycle(WorkoutPeriodData period)
		{
			// Only the first row with a matching id is marked selected.
			foreach(var details in _flowPanel.Controls.Cast<PeriodDetails>().Where(details => details.PeriodData.PeriodId == period.PeriodId))
			{
				details.IsSelected = true;
				return;
			}
		}

		private void _scrollPanel_Resize(object sender, EventArgs e)
		{
			// Keeps the selected row visible when the scroll area changes size.
			foreach (var details in _flowPanel.Controls.Cast<PeriodDetails>().Where(d => d.IsSelected==true))
			{
				_flowPanel.ScrollControlIntoView(details);
			}
		}

		/// <summary>
		/// Any answer other than No goes on to save and show the evaluation.
		/// </summary>
		private void _buttonStatistics_Click(object sender, EventArgs e)
		{
			if (EvmeVioUI.Instance.ShowQuestion(this, Localization.Application.PeriodDataControl_StatisticsButtonQuestion) == DialogResult.No)
			{
				return;
			}

			// Edits are saved before the evaluation is built, so it reflects what is on screen.
			SaveData();
			var allData = new List<WorkoutEventData>();
			foreach (PeriodDetails item in _flowPanel.Controls)
			{
				// A row that returns null contributes no entries.
				allData.AddRange(item.GetCurrentData() ?? new WorkoutEventData[0]);
			}
			// The sub-cycle list and the combined entries from every row go to the evaluation
			// together with the block and the customer.
			WorkoutViewController.ShowMesoCycleStatistics(_period, Customer, _micros, allData);
		}

		/// <summary>
		/// InitializeComponent never assigns components, so the null check keeps disposal from
		/// failing.
		/// </summary>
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
		this._flowPanel = new System.Windows.Forms.FlowLayoutPanel();
		this.evmeVioToolBar1 = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolBar();
		this._buttonStatistics = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
		this._tbSystem = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
		this._labelSystem = new System.Windows.Forms.Label();
		this._tbDuration = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
		this._labelDuration = new System.Windows.Forms.Label();
		this._tbGoal = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
		this._labelGoal = new System.Windows.Forms.Label();
		this._buttonAdd = new EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioToolbarButton();
		this._scrollPanel = new System.Windows.Forms.Panel();
		this._labelHeaderDate = new System.Windows.Forms.Label();
		this._labelHeaderBereich = new System.Windows.Forms.Label();
		this._labelHeaderGoal = new System.Windows.Forms.Label();
		this._labelHeaderSport = new System.Windows.Forms.Label();
		this._labelHeaderIntensity = new System.Windows.Forms.Label();
		this._labelOther = new System.Windows.Forms.Label();
		this.evmeVioToolBar1.SuspendLayout();
		this._scrollPanel.SuspendLayout();
		this.SuspendLayout();
		// 
		// _flowPanel
		// 
		this._flowPanel.AutoSize = true;
		this._flowPanel.Dock = System.Windows.Forms.DockStyle.Top;
		this._flowPanel.Location = new System.Drawing.Point(0, 0);
		this._flowPanel.Name = "_flowPanel";
		this._flowPanel.Size = new System.Drawing.Size(1000, 0);
		this._flowPanel.TabIndex = 0;
		// 
		// evmeVioToolBar1
		// 
		this.evmeVioToolBar1.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
		this.evmeVioToolBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
		            | System.Windows.Forms.AnchorStyles.Right));
		this.evmeVioToolBar1.Controls.Add(this._buttonStatistics);
		this.evmeVioToolBar1.Controls.Add(this._tbSystem);
		this.evmeVioToolBar1.Controls.Add(this._labelSystem);
		this.evmeVioToolBar1.Controls.Add(this._tbDuration);
		this.evmeVioToolBar1.Controls.Add(this._labelDuration);
		this.evmeVioToolBar1.Controls.Add(this._tbGoal);
		this.evmeVioToolBar1.Controls.Add(this._labelGoal);
		this.evmeVioToolBar1.Controls.Add(this._buttonAdd);
		this.evmeVioToolBar1.DrawBackground = true;
		this.evmeVioToolBar1.DrawBottomLine = false;
		this.evmeVioToolBar1.Location = new System.Drawing.Point(0, 0);
		this.evmeVioToolBar1.Name = "evmeVioToolBar1";
		this.evmeVioToolBar1.Size = new System.Drawing.Size(1000, 90);
		this.evmeVioToolBar1.TabIndex = 1;
		// 
		// _buttonStatistics
		// 
		this._buttonStatistics.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
		this._buttonStatistics.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Standard;
		this._buttonStatistics.CenterText = false;
		this._buttonStatistics.GlobalShortCut = System.Windows.Forms.Keys.None;
		this._buttonStatistics.ImageId = "icon_statistics";
		this._buttonStatistics.IsSelected = false;
		this._buttonStatistics.Location = new System.Drawing.Point(200, 10);
		this._buttonStatistics.Name = "_buttonStatistics";
		this._buttonStatistics.ProcessGlobalKeyEvents = true;
		this._buttonStatistics.Size = new System.Drawing.Size(120, 40);
		this._buttonStatistics.SuppressHotkeyDisplay = false;
		this._buttonStatistics.TabIndex = 7;
		this._buttonStatistics.Text = "Auswertung";
		this._buttonStatistics.UseVisualStyleBackColor = true;
		this._buttonStatistics.Click += new System.EventHandler(this._buttonStatistics_Click);
		// 
		// _tbSystem
		// 
		this._tbSystem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this._tbSystem.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this._tbSystem.Location = new System.Drawing.Point(620, 17);
		this._tbSystem.Name = "_tbSystem";
		this._tbSystem.Size = new System.Drawing.Size(160, 27);
		this._tbSystem.TabIndex = 6;
		// 
		// _labelSystem
		// 
		this._labelSystem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this._labelSystem.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this._labelSystem.Location = new System.Drawing.Point(540, 10);
		this._labelSystem.Name = "_labelSystem";
		this._labelSystem.Size = new System.Drawing.Size(78, 40);
		this._labelSystem.TabIndex = 5;
		this._labelSystem.Text = "System:";
		this._labelSystem.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// _tbDuration
		// 
		this._tbDuration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this._tbDuration.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this._tbDuration.Location = new System.Drawing.Point(850, 17);
		this._tbDuration.Name = "_tbDuration";
		this._tbDuration.ReadOnly = true;
		this._tbDuration.Size = new System.Drawing.Size(112, 27);
		this._tbDuration.TabIndex = 4;
		// 
		// _labelDuration
		// 
		this._labelDuration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this._labelDuration.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this._labelDuration.Location = new System.Drawing.Point(780, 10);
		this._labelDuration.Name = "_labelDuration";
		this._labelDuration.Size = new System.Drawing.Size(70, 40);
		this._labelDuration.TabIndex = 3;
		this._labelDuration.Text = "Dauer:";
		this._labelDuration.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// _tbGoal
		// 
		this._tbGoal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
		            | System.Windows.Forms.AnchorStyles.Right)));
		this._tbGoal.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this._tbGoal.Location = new System.Drawing.Point(370, 17);
		this._tbGoal.Name = "_tbGoal";
		this._tbGoal.Size = new System.Drawing.Size(160, 27);
		this._tbGoal.TabIndex = 2;
		// 
		// _labelGoal
		// 
		this._labelGoal.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this._labelGoal.Location = new System.Drawing.Point(320, 10);
		this._labelGoal.Name = "_labelGoal";
		this._labelGoal.Size = new System.Drawing.Size(50, 40);
		this._labelGoal.TabIndex = 1;
		this._labelGoal.Text = "Ziel:";
		this._labelGoal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// _buttonAdd
		// 
		this._buttonAdd.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
		this._buttonAdd.ButtonStyle = EvmeVio.GUI.Style.Controls.Toolbar.EvmeVioButtonStyle.Standard;
		this._buttonAdd.CenterText = false;
		this._buttonAdd.GlobalShortCut = System.Windows.Forms.Keys.None;
		this._buttonAdd.ImageId = null;
		this._buttonAdd.IsSelected = false;
		this._buttonAdd.Location = new System.Drawing.Point(40, 10);
		this._buttonAdd.Name = "_buttonAdd";
		this._buttonAdd.ProcessGlobalKeyEvents = true;
		this._buttonAdd.Size = new System.Drawing.Size(150, 40);
		this._buttonAdd.SuppressHotkeyDisplay = false;
		this._buttonAdd.TabIndex = 0;
		this._buttonAdd.Text = "Mikrozyklus erstellen";
		this._buttonAdd.UseVisualStyleBackColor = true;
		this._buttonAdd.Click += new System.EventHandler(this._buttonAdd_Click);
		// 
		// _scrollPanel
		// 
		this._scrollPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
		            | System.Windows.Forms.AnchorStyles.Left) 
		            | System.Windows.Forms.AnchorStyles.Right)));
		this._scrollPanel.AutoScroll = true;
		this._scrollPanel.BackColor = System.Drawing.Color.Transparent;
		this._scrollPanel.Controls.Add(this._flowPanel);
		this._scrollPanel.Location = new System.Drawing.Point(0, 100);
		this._scrollPanel.Name = "_scrollPanel";
		this._scrollPanel.Size = new System.Drawing.Size(1000, 590);
		this._scrollPanel.TabIndex = 0;
		this._scrollPanel.Resize += new System.EventHandler(this._scrollPanel_Resize);
		// 
		// _labelHeaderDate
		// 
		this._labelHeaderDate.Location = new System.Drawing.Point(43, 70);
		this._labelHeaderDate.Name = "_labelHeaderDate";
		this._labelHeaderDate.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
		this._labelHeaderDate.Size = new System.Drawing.Size(130, 25);
		this._labelHeaderDate.TabIndex = 3;
		this._labelHeaderDate.Text = "Datum";
		this._labelHeaderDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// _labelHeaderBereich
		// 
		this._labelHeaderBereich.Location = new System.Drawing.Point(183, 70);
		this._labelHeaderBereich.Name = "_labelHeaderBereich";
		this._labelHeaderBereich.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
		this._labelHeaderBereich.Size = new System.Drawing.Size(150, 25);
		this._labelHeaderBereich.TabIndex = 4;
		this._labelHeaderBereich.Text = "Bereich";
		this._labelHeaderBereich.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// _labelHeaderGoal
		// 
		this._labelHeaderGoal.Location = new System.Drawing.Point(343, 70);
		this._labelHeaderGoal.Name = "_labelHeaderGoal";
		this._labelHeaderGoal.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
		this._labelHeaderGoal.Size = new System.Drawing.Size(130, 25);
		this._labelHeaderGoal.TabIndex = 5;
		this._labelHeaderGoal.Text = "Methode";
		this._labelHeaderGoal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// _labelHeaderSport
		// 
		this._labelHeaderSport.Location = new System.Drawing.Point(483, 70);
		this._labelHeaderSport.Name = "_labelHeaderSport";
		this._labelHeaderSport.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
		this._labelHeaderSport.Size = new System.Drawing.Size(100, 25);
		this._labelHeaderSport.TabIndex = 7;
		this._labelHeaderSport.Text = "Sport";
		this._labelHeaderSport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// _labelHeaderIntensity
		// 
		this._labelHeaderIntensity.Location = new System.Drawing.Point(593, 70);
		this._labelHeaderIntensity.Name = "_labelHeaderIntensity";
		this._labelHeaderIntensity.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
		this._labelHeaderIntensity.Size = new System.Drawing.Size(230, 25);
		this._labelHeaderIntensity.TabIndex = 8;
		this._labelHeaderIntensity.Text = "Intensität / Belastungsgrad";
		this._labelHeaderIntensity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// _labelOther
		// 
		this._labelOther.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
		            | System.Windows.Forms.AnchorStyles.Right)));
		this._labelOther.Location = new System.Drawing.Point(833, 70);
		this._labelOther.Name = "_labelOther";
		this._labelOther.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
		this._labelOther.Size = new System.Drawing.Size(137, 25);
		this._labelOther.TabIndex = 9;
		this._labelOther.Text = "weitere Informationen";
		this._labelOther.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// WorkoutPlanningView
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
		this.BackColor = System.Drawing.Color.White;
		this.Controls.Add(this._labelOther);
		this.Controls.Add(this._labelHeaderIntensity);
		this.Controls.Add(this._labelHeaderSport);
		this.Controls.Add(this._labelHeaderGoal);
		this.Controls.Add(this._labelHeaderBereich);
		this.Controls.Add(this._labelHeaderDate);
		this.Controls.Add(this._scrollPanel);
		this.Controls.Add(this.evmeVioToolBar1);
		this.Font = new System.Drawing.Font("Tahoma", 8.25F);
		this.Name = "WorkoutPlanningView";
		this.Size = new System.Drawing.Size(1000, 693);
		this.evmeVioToolBar1.ResumeLayout(false);
		this.evmeVioToolBar1.PerformLayout();
		this._scrollPanel.ResumeLayout(false);
		this._scrollPanel.PerformLayout();
		this.ResumeLayout(false);
		}

		#endregion
	}
}
