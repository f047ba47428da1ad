/*
 * Lets a user choose, for each training goal, up to five progress measures and a colour for each,
 * editing a TrainingGoalChartConfiguration in place. Setup stores the configuration, fills the
 * goal list and the five measure lists, then selects the first goal. That selection finds or
 * creates the goal's chart entry and loads its five curves into the combo boxes and colour
 * pickers. From then on each combo and picker change handler writes straight into the selected
 * chart's curves, so the edits live in the configuration object rather than in the controls.
 * GetConfiguration fills missing colours and hands back that object, while EmptyReportProvider
 * supplies the "no measure" entry at the top of each list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls.Common.Pickers;
using EvmeVio.Localization;

namespace EvmeVio.Modules.RequiredModules.Trainingsziele.Controls
{
	public class TrainingGoalChartItemsConfiguration : UserControl
	{
		/// <summary>
		/// The object being edited. When Setup receives a non-null configuration, this is the
		/// caller's own instance, and GetConfiguration returns it, so edits change the caller's
		/// object rather than a copy.
		/// </summary>
		private TrainingGoalChartConfiguration _config;
		/// <summary>
		/// The chart entry of the selected goal, an element of _config.Charts, and every change
		/// handler writes through it. It stays null until a goal is first selected, and the
		/// handlers return early until then.
		/// </summary>
		private ChartsConfiguration _currentSelectedConfig;

		private IContainer components;
		private ComboBox _comboGoal;
		/// <summary>
		/// Boxes and pickers pair up by number: _paramN and _pickerN edit Curves[N] of the selected
		/// chart, for N from 0 to 4.
		/// </summary>
		private ComboBox _param0;
		private ComboBox _param1;
		private ComboBox _param2;
		private ComboBox _param3;
		private ComboBox _param4;
		private ColorPicker _picker0;
		private ColorPicker _picker1;
		private ColorPicker _picker2;
		private ColorPicker _picker3;
		private ColorPicker _picker4;
		private Label label1;
		private Label label2;

		public TrainingGoalChartItemsConfiguration()
		{
			// InitializeComponent has to run first, because Init sets texts on labels that it
			// creates.
			InitializeComponent();
			Init();
		}

		private void Init()
		{
			// Replaces the fixed label texts set in InitializeComponent with localized ones.
			label1.Text = EvmeVio.Localization.Application.ChartsConfig_TargetLabel;
			label2.Text = EvmeVio.Localization.Application.ChartsConfig_ParameterLabel;
		}

		/// <summary>
		/// Precondition: call this before GetConfiguration, which otherwise reads Charts on a null
		/// _config and throws. Calling it again clears and rebuilds the goal and measure lists
		/// against the new configuration.
		/// </summary>
		internal void Setup(TrainingszieleConfiguration ziele, TrainingGoalChartConfiguration configuration)
		{
			// A null configuration is replaced with an empty one, so the rest of the control never
			// has to check _config for null.
			_config = configuration ?? new TrainingGoalChartConfiguration();

			FillGoals(ziele);
			FillParams();

			// Selecting the first goal has to happen after FillParams. Its SelectedIndexChanged
			// handler runs FillUi, which looks up providers among combo items that FillParams has
			// just added.
			if (_comboGoal.Items.Count > 0)
			{
				_comboGoal.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Rebuilds the five measure lists. Slot 0 of every list always holds the
		/// EmptyReportProvider, and FillUiData relies on that as its fallback. When a goal is
		/// already selected, resetting the indexes and pickers also fires the change handlers.
		/// Those handlers write the "EMPTY" provider Id and a black colour into that goal's curves.
		/// </summary>
		private void FillParams()
		{
			_param0.Items.Clear();
			_param1.Items.Clear();
			_param2.Items.Clear();
			_param3.Items.Clear();
			_param4.Items.Clear();

			_param0.Items.Add(new EmptyReportProvider());
			_param1.Items.Add(new EmptyReportProvider());
			_param2.Items.Add(new EmptyReportProvider());
			_param3.Items.Add(new EmptyReportProvider());
			_param4.Items.Add(new EmptyReportProvider());

			_picker0.Value = Color.Black;
			_picker1.Value = Color.Black;
			_picker2.Value = Color.Black;
			_picker3.Value = Color.Black;
			_picker4.Value = Color.Black;

			if (_currentSelectedConfig != null)
			{
				_currentSelectedConfig.Curves[0].Color = ColorTranslator.ToHtml(Color.Black);
				_currentSelectedConfig.Curves[1].Color = ColorTranslator.ToHtml(Color.Black);
				_currentSelectedConfig.Curves[2].Color = ColorTranslator.ToHtml(Color.Black);
				_currentSelectedConfig.Curves[3].Color = ColorTranslator.ToHtml(Color.Black);
				_currentSelectedConfig.Curves[4].Color = ColorTranslator.ToHtml(Color.Black);
			}

			// Only providers flagged as progress providers are offered. Each one is fetched from
			// the statistics registry by its registered Id and cast to IReportProvider.
			List<IReportProvider> allProvider =
				EvmeVioApplication.Instance.Statistics.RegisteredProviders.Select(
					providerId => (IReportProvider) EvmeVioApplication.Instance.Statistics.GetProvider(providerId)).Where(
						p => p.IsProgressProvider).ToList();

			// The sort is ordinal, so it is case-sensitive. For example, "Zeta" sorts before
			// "alpha".
			allProvider.Sort(delegate (IReportProvider a, IReportProvider b) { return String.Compare(a.DisplayName, b.DisplayName, StringComparison.Ordinal); });

			// The same provider instance goes into all five lists, but each box keeps its own
			// selection, so two curves can use the same measure.
			foreach (var provider in allProvider)
			{
				_param0.Items.Add(provider);
				_param1.Items.Add(provider);
				_param2.Items.Add(provider);
				_param3.Items.Add(provider);
				_param4.Items.Add(provider);
			}

			// After Clear each index is -1, so this assignment is a real change and raises the
			// handlers described above.
			_param0.SelectedIndex = 0;
			_param1.SelectedIndex = 0;
			_param2.SelectedIndex = 0;
			_param3.SelectedIndex = 0;
			_param4.SelectedIndex = 0;
		}

		private void FillGoals(TrainingszieleConfiguration ziele)
		{
			// Clearing first lets Setup run again without listing goals twice.
			_comboGoal.Items.Clear();
			// Goals keep the order of ziele.Trainingsziele, so Setup selects the first goal of
			// that collection. A null ziele throws here.
			foreach (TrainingszielConfig ziel in ziele.Trainingsziele)
			{
				_comboGoal.Items.Add(ziel);
			}
		}

		/// <summary>
		/// Hands back _config itself once blank colours are filled. The handlers have already
		/// written every selection into it.
		/// </summary>
		public TrainingGoalChartConfiguration GetConfiguration()
		{
			CheckColourConfig();
			return _config;
		}

		/// <summary>
		/// Gives every curve without a colour the HTML form of black. Consumers of GetConfiguration
		/// therefore never receive an empty colour string.
		/// </summary>
		private void CheckColourConfig()
		{
			// A null Charts array is treated as empty. This happens when no goal was ever
			// selected, for example when the goal list was empty.
			foreach (ChartsConfiguration cc in _config.Charts ?? new ChartsConfiguration[0])
			{
				foreach (ChartConfiguration cconfig in cc.Curves)
				{
					if (String.IsNullOrEmpty(cconfig.Color))
					{
						cconfig.Color = ColorTranslator.ToHtml(Color.Black);
					}
				}
			}
		}

		private void _comboGoal_SelectedIndexChanged(object sender, EventArgs e)
		{
			// No selection or a non-goal item yields null. Returning then keeps the previous
			// goal's chart as the edit target.
			var goalConfig = _comboGoal.SelectedItem as TrainingszielConfig;

			if (goalConfig == null)
			{
				return;
			}

			// Charts can be null on a fresh configuration. In that case a chart entry is created
			// for the selected goal.
			var chartConfig = _config.Charts?.FirstOrDefault(c => c.GoalId == goalConfig.Id);

			if (chartConfig == null)
			{
				chartConfig = new ChartsConfiguration
				{
					GoalId = goalConfig.Id
				};

				// Charts is an array, so adding a goal means copying it into a list, appending,
				// and converting back. For example, 2 existing charts become an array of 3.
				_config.Charts = new List<ChartsConfiguration>(_config.Charts ?? new ChartsConfiguration[0])
				{
					chartConfig
				}.ToArray();
			}

			// This must be assigned before FillUi. Setting the combo selections there raises the
			// change handlers, which write through _currentSelectedConfig. If it were assigned
			// afterwards, they would write the new goal's values into the previous goal's chart.
			_currentSelectedConfig = chartConfig;

			FillUi();
		}

		/// <summary>
		/// Indexes curves 0 to 4 without checking. This assumes every ChartsConfiguration,
		/// including a newly created one, has at least five curves.
		/// </summary>
		private void FillUi()
		{
			FillUiData(_param0, _picker0, _currentSelectedConfig.Curves[0]);
			FillUiData(_param1, _picker1, _currentSelectedConfig.Curves[1]);
			FillUiData(_param2, _picker2, _currentSelectedConfig.Curves[2]);
			FillUiData(_param3, _picker3, _currentSelectedConfig.Curves[3]);
			FillUiData(_param4, _picker4, _currentSelectedConfig.Curves[4]);
		}

		/// <summary>
		/// An empty provider Id, or an Id not present in the list, falls back to item 0, the empty
		/// entry. The Cast needs every item to implement IReportProvider. SingleOrDefault throws if
		/// two items share an Id.
		/// </summary>
		private static void FillUiData(ComboBox paramBox, ColorPicker pickerBox, ChartConfiguration chart)
		{
			if (String.IsNullOrEmpty(chart.StatisticsProviderId))
			{
				paramBox.SelectedItem = paramBox.Items[0];
				pickerBox.Value = Color.Black;
				return;
			}

			// When the selected index actually changes, the combo's handler writes the chosen
			// item's Id back into the curve. For example, a stored Id missing from the list,
			// loaded after a goal that used item 3, moves the box to item 0, and the curve's Id
			// becomes "EMPTY".
			paramBox.SelectedItem = paramBox.Items.Cast<IReportProvider>().SingleOrDefault(p => p.Id == chart.StatisticsProviderId) ??
				paramBox.Items[0];

			// A stored colour is only parsed when non-empty. ColorTranslator.FromHtml throws on
			// text it cannot parse.
			pickerBox.Value = String.IsNullOrEmpty(chart.Color) ? Color.Black : ColorTranslator.FromHtml(chart.Color);
		}
		
		/// <summary>
		/// The empty entry's Id is "EMPTY", the same value written when nothing is selected. Both
		/// cases therefore store the same "no measure" marker.
		/// </summary>
		private void _param0_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_currentSelectedConfig == null)
			{
				return;
			}

			if (_param0.SelectedItem == null)
			{
				_currentSelectedConfig.Curves[0].StatisticsProviderId = "EMPTY";
				return;
			}

			// The null check above means the as-cast only yields null for an item that is not an
			// IReportProvider.
			_currentSelectedConfig.Curves[0].StatisticsProviderId = (_param0.SelectedItem as IReportProvider)?.Id;
		}

		/// <summary>
		/// Mirrors the _param0 handler for curve 1. The five handlers differ only in box and curve
		/// index, so a change to one belongs in all five.
		/// </summary>
		private void _param1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_currentSelectedConfig == null)
			{
				return;
			}

			if (_param1.SelectedItem == null)
			{
				_currentSelectedConfig.Curves[1].StatisticsProviderId = "EMPTY";
				return;
			}

			_currentSelectedConfig.Curves[1].StatisticsProviderId = (_param1.SelectedItem as IReportProvider)?.Id;
		}

		private void _param2_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_currentSelectedConfig == null)
			{
				return;
			}

			if (_param2.SelectedItem == null)
			{
				_currentSelectedConfig.Curves[2].StatisticsProviderId = "EMPTY";
				return;
			}

			_currentSelectedConfig.Curves[2].StatisticsProviderId = (_param2.SelectedItem as IReportProvider)?.Id;
		}

		private void _param3_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_currentSelectedConfig == null)
			{
				return;
			}

			if (_param3.SelectedItem == null)
			{
				_currentSelectedConfig.Curves[3].StatisticsProviderId = "EMPTY";
				return;
			}

			_currentSelectedConfig.Curves[3].StatisticsProviderId = (_param3.SelectedItem as IReportProvider)?.Id;
		}

		private void _param4_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_currentSelectedConfig == null)
			{
				return;
			}

			if (_param4.SelectedItem == null)
			{
				_currentSelectedConfig.Curves[4].StatisticsProviderId = "EMPTY";
				return;
			}

			_currentSelectedConfig.Curves[4].StatisticsProviderId = (_param4.SelectedItem as IReportProvider)?.Id;
		}

		private void _picker0_ValueChanged(object sender, EventArgs e)
		{
			// Each picker handler checks the curve count and the curve for null before writing.
			// This covers ValueChanged firing before a goal is selected or with a shorter curve
			// array.
			if (_currentSelectedConfig == null || _currentSelectedConfig.Curves.Length < 1 || _currentSelectedConfig.Curves[0] == null)
			{
				return;
			}

			// ToHtml gives a colour name for named colours and #RRGGBB otherwise, dropping alpha.
			// For example, Color.Black is stored as "Black", and Color.FromArgb(128, 255, 0, 0) as
			// "#FF0000", which FromHtml later reads back as opaque red. A Color.Empty value
			// becomes an empty string, which CheckColourConfig turns into black.
			_currentSelectedConfig.Curves[0].Color = ColorTranslator.ToHtml(_picker0.Value);
		}

		/// <summary>
		/// Mirrors the _picker0 handler for curve 1. The length bound is the index plus one, so
		/// writing Curves[1] requires at least 2 curves.
		/// </summary>
		private void _picker1_ValueChanged(object sender, EventArgs e)
		{
			if (_currentSelectedConfig == null || _currentSelectedConfig.Curves.Length < 2 || _currentSelectedConfig.Curves[1] == null)
			{
				return;
			}

			_currentSelectedConfig.Curves[1].Color = ColorTranslator.ToHtml(_picker1.Value);
		}

		private void _picker2_ValueChanged(object sender, EventArgs e)
		{
			if (_currentSelectedConfig == null || _currentSelectedConfig.Curves.Length < 3 || _currentSelectedConfig.Curves[2] == null)
			{
				return;
			}

			_currentSelectedConfig.Curves[2].Color = ColorTranslator.ToHtml(_picker2.Value);
		}

		private void _picker3_ValueChanged(object sender, EventArgs e)
		{
			if (_currentSelectedConfig == null || _currentSelectedConfig.Curves.Length < 4 || _currentSelectedConfig.Curves[3] == null)
			{
				return;
			}

			_currentSelectedConfig.Curves[3].Color = ColorTranslator.ToHtml(_picker3.Value);
		}

		private void _picker4_ValueChanged(object sender, EventArgs e)
		{
			if (_currentSelectedConfig == null || _currentSelectedConfig.Curves.Length < 5 || _currentSelectedConfig.Curves[4] == null)
			{
				return;
			}

			_currentSelectedConfig.Curves[4].Color = ColorTranslator.ToHtml(_picker4.Value);
		}

		#region Designer generated

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Besides layout, this subscribes each combo's SelectedIndexChanged and each picker's
		/// ValueChanged to the handlers above, and those subscriptions carry user choices into the
		/// configuration. DropDownList style keeps typed text out, so a selection is always one of
		/// the list items.
		/// </summary>
		private void InitializeComponent()
		{
			this._comboGoal = new System.Windows.Forms.ComboBox();
			this._param0 = new System.Windows.Forms.ComboBox();
			this._param1 = new System.Windows.Forms.ComboBox();
			this._param2 = new System.Windows.Forms.ComboBox();
			this._param3 = new System.Windows.Forms.ComboBox();
			this._param4 = new System.Windows.Forms.ComboBox();
			this._picker0 = new EvmeVio.GUI.Controls.Common.Pickers.ColorPicker();
			this._picker1 = new EvmeVio.GUI.Controls.Common.Pickers.ColorPicker();
			this._picker2 = new EvmeVio.GUI.Controls.Common.Pickers.ColorPicker();
			this._picker3 = new EvmeVio.GUI.Controls.Common.Pickers.ColorPicker();
			this._picker4 = new EvmeVio.GUI.Controls.Common.Pickers.ColorPicker();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// _comboGoal
			// 
			this._comboGoal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this._comboGoal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._comboGoal.FormattingEnabled = true;
			this._comboGoal.Location = new System.Drawing.Point(48, 44);
			this._comboGoal.Name = "_comboGoal";
			this._comboGoal.Size = new System.Drawing.Size(629, 21);
			this._comboGoal.TabIndex = 0;
			this._comboGoal.SelectedIndexChanged += new System.EventHandler(this._comboGoal_SelectedIndexChanged);
			// 
			// _param0
			// 
			this._param0.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this._param0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._param0.FormattingEnabled = true;
			this._param0.Location = new System.Drawing.Point(48, 108);
			this._param0.Name = "_param0";
			this._param0.Size = new System.Drawing.Size(428, 21);
			this._param0.TabIndex = 1;
			this._param0.SelectedIndexChanged += new System.EventHandler(this._param0_SelectedIndexChanged);
			// 
			// _param1
			// 
			this._param1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this._param1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._param1.FormattingEnabled = true;
			this._param1.Location = new System.Drawing.Point(48, 135);
			this._param1.Name = "_param1";
			this._param1.Size = new System.Drawing.Size(427, 21);
			this._param1.TabIndex = 2;
			this._param1.SelectedIndexChanged += new System.EventHandler(this._param1_SelectedIndexChanged);
			// 
			// _param2
			// 
			this._param2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this._param2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._param2.FormattingEnabled = true;
			this._param2.Location = new System.Drawing.Point(48, 162);
			this._param2.Name = "_param2";
			this._param2.Size = new System.Drawing.Size(428, 21);
			this._param2.TabIndex = 3;
			this._param2.SelectedIndexChanged += new System.EventHandler(this._param2_SelectedIndexChanged);
			// 
			// _param3
			// 
			this._param3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this._param3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._param3.FormattingEnabled = true;
			this._param3.Location = new System.Drawing.Point(48, 189);
			this._param3.Name = "_param3";
			this._param3.Size = new System.Drawing.Size(428, 21);
			this._param3.TabIndex = 4;
			this._param3.SelectedIndexChanged += new System.EventHandler(this._param3_SelectedIndexChanged);
			// 
			// _param4
			// 
			this._param4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this._param4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._param4.FormattingEnabled = true;
			this._param4.Location = new System.Drawing.Point(48, 216);
			this._param4.Name = "_param4";
			this._param4.Size = new System.Drawing.Size(428, 21);
			this._param4.TabIndex = 5;
			this._param4.SelectedIndexChanged += new System.EventHandler(this._param4_SelectedIndexChanged);
			// 
			// _picker0
			// 
			this._picker0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._picker0.BackColor = System.Drawing.SystemColors.Window;
			this._picker0.ForeColor = System.Drawing.SystemColors.WindowText;
			this._picker0.Location = new System.Drawing.Point(502, 108);
			this._picker0.Name = "_picker0";
			this._picker0.Size = new System.Drawing.Size(175, 21);
			this._picker0.TabIndex = 6;
			this._picker0.ValueChanged += new System.EventHandler(this._picker0_ValueChanged);
			// 
			// _picker1
			// 
			this._picker1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._picker1.BackColor = System.Drawing.SystemColors.Window;
			this._picker1.ForeColor = System.Drawing.SystemColors.WindowText;
			this._picker1.Location = new System.Drawing.Point(502, 135);
			this._picker1.Name = "_picker1";
			this._picker1.Size = new System.Drawing.Size(175, 21);
			this._picker1.TabIndex = 7;
			this._picker1.ValueChanged += new System.EventHandler(this._picker1_ValueChanged);
			// 
			// _picker2
			// 
			this._picker2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._picker2.BackColor = System.Drawing.SystemColors.Window;
			this._picker2.ForeColor = System.Drawing.SystemColors.WindowText;
			this._picker2.Location = new System.Drawing.Point(502, 162);
			this._picker2.Name = "_picker2";
			this._picker2.Size = new System.Drawing.Size(175, 21);
			this._picker2.TabIndex = 8;
			this._picker2.ValueChanged += new System.EventHandler(this._picker2_ValueChanged);
			// 
			// _picker3
			// 
			this._picker3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._picker3.BackColor = System.Drawing.SystemColors.Window;
			this._picker3.ForeColor = System.Drawing.SystemColors.WindowText;
			this._picker3.Location = new System.Drawing.Point(502, 189);
			this._picker3.Name = "_picker3";
			this._picker3.Size = new System.Drawing.Size(175, 21);
			this._picker3.TabIndex = 9;
			this._picker3.ValueChanged += new System.EventHandler(this._picker3_ValueChanged);
			// 
			// _picker4
			// 
			this._picker4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._picker4.BackColor = System.Drawing.SystemColors.Window;
			this._picker4.ForeColor = System.Drawing.SystemColors.WindowText;
			this._picker4.Location = new System.Drawing.Point(502, 216);
			this._picker4.Name = "_picker4";
			this._picker4.Size = new System.Drawing.Size(175, 21);
			this._picker4.TabIndex = 10;
			this._picker4.ValueChanged += new System.EventHandler(this._picker4_ValueChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(44, 22);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(97, 19);
			this.label1.TabIndex = 11;
			this.label1.Text = "Trainingziel:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(44, 86);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(182, 19);
			this.label2.TabIndex = 12;
			this.label2.Text = "Ausgewählte Parameter:";
			// 
			// TrainingGoalChartItemsConfiguration
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this._picker4);
			this.Controls.Add(this._picker3);
			this.Controls.Add(this._picker2);
			this.Controls.Add(this._picker1);
			this.Controls.Add(this._picker0);
			this.Controls.Add(this._param4);
			this.Controls.Add(this._param3);
			this.Controls.Add(this._param2);
			this.Controls.Add(this._param1);
			this.Controls.Add(this._param0);
			this.Controls.Add(this._comboGoal);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.Name = "TrainingGoalChartItemsConfiguration";
			this.Size = new System.Drawing.Size(726, 277);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}

	/// <summary>
	/// Placeholder entry for "no measure" in the parameter lists. Only DisplayName, Id and ToString
	/// are used by the combo boxes. The report methods throw if called.
	/// </summary>
	class EmptyReportProvider : IReportProvider
	{
		/// <summary>
		/// Becomes the visible text of item 0 through ToString.
		/// </summary>
		public string DisplayName
		{
			get { return EvmeVio.Localization.Common.Empty; }
		}

		/// <summary>
		/// Get-only auto-properties without an initializer, so they return null. Nothing in this
		/// control reads them.
		/// </summary>
		public string Description { get; }
		public string Id
		{
			get { return "EMPTY"; }
		}

		public IScale ReportScale { get; }
		public IReportParameterStyle Style { get; }
		public string ReportParameterUnit { get; }
		public bool ShowDetails { get; set; }
		/// <summary>
		/// True so the entry matches the progress-provider filter applied to real providers.
		/// </summary>
		public bool IsProgressProvider { get; set; } = true;
		public IEnumerable<EvmeVio.Application.Modules.Axis> Axes { get; }

		public void InitializeAxisData(IEnumerable<EvmeVio.Application.Modules.Axis> axes)
		{
			throw new NotImplementedException();
		}

		public object CreateAverage(IReportParameter[] parameter)
		{
			throw new NotImplementedException();
		}

		public IReportParameter[] GetReport(int sessionId, Customer customer)
		{
			throw new NotImplementedException();
		}

		public IReportParameter[] GetReport(int sessionId, Customer customer, Check[] sortedChecks)
		{
			throw new NotImplementedException();
		}

		public IReportParameter GetReport(int sessionId, string reportProviderId, Customer customer, Check check)
		{
			throw new NotImplementedException();
		}

		public IReportParameter GetLastCheckParameter(int sessionId, Customer customer, Check[] sortedChecks)
		{
			throw new NotImplementedException();
		}

		public IReportParameter GetFirstCheckParameter(int sessionId, Customer customer, Check[] sortedChecks)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Also a get-only auto-property without an initializer, so it returns null.
		/// </summary>
		public string ModuleId { get; }

		/// <summary>
		/// The combo boxes show items through ToString, so this supplies the visible "empty" text.
		/// </summary>
		public override string ToString()
		{
			return DisplayName;
		}
	}
}
