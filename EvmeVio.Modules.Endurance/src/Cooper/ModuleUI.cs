/*
 * Provides the Cooper test form: the user types a distance, which is checked against configured
 * limits and turned into a performance index, oxygen uptake per kilo and total oxygen uptake
 * through CooperCalclulator. The results appear in read-only boxes, a colour scale and a summary
 * line. Every cached number uses -1 for "no value", and the _startWorkers flag decides whether
 * text edits start a recalculation. Edits to the distance box run ContentChanged, then
 * CheckDataValid, then ProcessData, which ends in RefreshScale and SetSummaryData. Stored data
 * comes in through PrepareData (cache only) or FillData (cache, boxes, then a recalculation), and
 * CollectData writes the cache back to the first record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.Application.Tools;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.Modules.RequiredModules.Koerperdaten;

//need using because the class Application was ambigious without the namespace
using EvmeVio.Application.Globalization;
using System.Windows.Forms;

namespace EvmeVio.Modules.Endurance.Cooper
{
	/// <summary>
	/// Module creates one instance in its constructor and registers SetKoerperdaten on it as the
	/// handler for body-data changes.
	/// </summary>
	public class ModuleUI : ModuleUIBase
	{
		/// <summary>
		/// Gives access to the module's DataController, whose temp store holds the customer's
		/// weight between calls.
		/// </summary>
		private Module							_module = null;

		#region UI-Elements
		private System.ComponentModel.IContainer	components = null;
		private Label								_labelStrecke = null;
		private OskTextBox							_textStrecke = null;
		private Label								_labelUnit1 = null;
        /// <summary>
        /// Shown next to the distance box only while CheckDataValid rejects the entry.
        /// </summary>
        private PictureBox _pictureErrorStrecke;
		private Label _labelDauer;
		private Label _labelDauerText;
		private Label _labelSauerstoffaufnahme;
		private OskTextBox _textSauerstoff;
		private Label label1;
		private OskTextBox _textSauerstoffGesamt;
		private Label label2;
		private Label label3;
		private OskTextBox _textLeistungsindex;
        /// <summary>
        /// Six-block scale whose Value is set only through RefreshScale; -1 leaves it empty.
        /// </summary>
        private ScaleControl _pictureScale;
        private PictureBox pictureBox1;
		#endregion UI-Elements

        public ModuleUI(Module module)
		{
            this._module = module;
			// Must run before anything else touches a control, because every label and box used
			// below is created here.
			InitializeComponent();
		}
        /// <summary>
        /// Set to false by Reset and FillData while they write into the boxes, and set back to true
        /// afterwards.
        /// </summary>
        bool _startWorkers = true;
        /// <summary>
        /// -1 marks "no value" for every cached number here; all display code shows an empty box
        /// for -1, so a real result of exactly -1 would be hidden.
        /// </summary>
        double _checkedStrecke = -1;
        double _sauerstoff = -1;
        double _sauerstoffGesamt = -1;
        /// <summary>
        /// Reset does not clear this, so a weight received earlier is still used in the next
        /// calculation.
        /// </summary>
        double _weight = -1;
        int _index = -1;

        protected override void OnLoad(EventArgs e)
        {
            // Without an application instance, the labels keep the texts set in
            // InitializeComponent.
            if (EvmeVioApplication.Instance != null)
            {
                this._labelDauer.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "dauer");
                this._labelDauerText.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "dauertext");
                this._labelStrecke.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "strecke");
                this._labelUnit1.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "unit1");
                this._labelSauerstoffaufnahme.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "aufnahme");
                this.label1.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "label1");
                this.label2.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "label2");
                this.label3.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "label3");
            }
            base.OnLoad(e);
        }

        public override bool FocusFirstElement()
        {
            // Returns whether the distance box actually took the focus.
            return this._textStrecke.Focus();
        }
		private void _textStrecke_TextChanged(object sender, EventArgs e)
		{
            // TextChanged also fires when code sets the text, which is why ContentChanged checks
            // _startWorkers.
            this.ContentChanged();
		}
        public void SetKoerperdaten(object sender, DataChangeEventArgs args)
        {
            // Other event argument types are ignored, so nothing changes for them.
            KoerperdatenChangedEventArgs ex = args as KoerperdatenChangedEventArgs;
            if (ex != null)
            {
                // The weight goes into the temp store before ProcessData runs, because ProcessData
                // reads the temp store first and would otherwise overwrite _weight with an older
                // stored value.
                this._module.DataController.SetTempStore(ModuleBroker.Instance.CurrentCustomer, ex.Weight);
                this._weight = ex.Weight;
                this.ProcessData();
            }
        }
        /// <summary>
        /// Only runs while _startWorkers is true, so the text set by Reset and FillData does not
        /// trigger a recalculation halfway through the copy.
        /// </summary>
        private void ContentChanged()
        {
            if (this._startWorkers)
            {
				// An invalid entry clears the index at once, and CheckDataValid has already set
				// _checkedStrecke to -1, so ProcessData below then blanks every result.
				if (!this.CheckDataValid())
				{
					this._index = -1;
					this._textLeistungsindex.Text = "";
				}
				//ignore invalid text
				this.ProcessData();
            }
        }
        /// <summary>
        /// Needs both a checked distance and a current customer; otherwise all results and their
        /// boxes are cleared together so no stale value remains.
        /// </summary>
        private void ProcessData()
        {
            // A stored distance of 2400 with a current customer goes down the first branch. With
            // no customer selected, everything is cleared even when the distance is valid.
            if (this._checkedStrecke != -1 && ModuleBroker.Instance.CurrentCustomer != null)
            {
                int age = ModuleBroker.Instance.CurrentCustomer.GetAge();
                int gender = ModuleBroker.Instance.CurrentCustomer.Gender;
                // GetIndex can return -1, which leaves the index box empty and later clears both
                // the scale and the summary.
                this._index = CooperCalclulator.GetIndex(this._checkedStrecke, age, gender);
                this._textLeistungsindex.Text = (_index == -1 ? "" : _index.ToString());
                this._sauerstoff = CooperCalclulator.GetO2Aufnahme(this._checkedStrecke);
                this._textSauerstoff.Text = (_sauerstoff == -1 ? "" : _sauerstoff.ToString());

                // A weight held in the data controller's temp store for the current customer takes
                // priority over the cached _weight.
                if (this._module.DataController.GetTempStore(ModuleBroker.Instance.CurrentCustomer) != null)
                    this._weight = (double)this._module.DataController.GetTempStore(ModuleBroker.Instance.CurrentCustomer);
                
                // Total uptake is per-kilo uptake times body weight, e.g. 40 ml/min/kg at 75 kg
                // gives 3000 ml/min; a negative product is treated as no value.
                if (this._weight != -1 && this._sauerstoff != -1)
                {
                    this._sauerstoffGesamt = this._sauerstoff * this._weight;
                    if (this._sauerstoffGesamt < 0)
                        this._sauerstoffGesamt = -1;
                }
                else
                    this._sauerstoffGesamt = -1;
                this._textSauerstoffGesamt.Text = (this._sauerstoffGesamt == -1 ? "" : _sauerstoffGesamt.ToString());
            }
            else
            {
                // Clears the three result boxes in one chained assignment. The distance box keeps
                // its text, so invalid input stays visible for correction.
                this._textSauerstoffGesamt.Text = this._textLeistungsindex.Text = this._textSauerstoff.Text = "";
                this._sauerstoffGesamt = this._sauerstoff = -1;
                this._index = -1;
            }
            this.RefreshScale();
            // The summary is written after every recalculation, so a cleared or invalid distance
            // also clears the summary entry through index -1.
            this.SetSummaryData(this._index, this._checkedStrecke, this._sauerstoff);
        }

        /// <summary>
        /// The scale runs opposite to the index: index 1 shows 5, index 5 shows 1; -1 leaves the
        /// scale empty.
        /// </summary>
        private void RefreshScale()
        {
            // Index 2 gives scale value 4; index 5 gives 1.
            if (this._index == -1)
                this._pictureScale.Value = -1;
            else
                this._pictureScale.Value = 6 - this._index;
        }

		/// <summary>
		/// Passing null for "cooperindex" removes the summary line when there is no index.
		/// </summary>
		private void SetSummaryData(double index, double strecke, double o2)
		{
            // With no UI instance or no summary controller, the summary is not updated at all.
            if (EvmeVioUI.Instance != null && EvmeVioUI.Instance.SummaryController != null)
            {
                // An index of 3 at 2400 gives "3 (2400", then the distance unit text, then "), O2:
                // ", then the uptake and its unit text.
                if (index != -1)
					EvmeVioUI.Instance.SummaryController.SetValue("cooperindex", index.ToString() + " (" + strecke.ToString() + GlobalizationManager.Instance.GetUIString(this.GetType(), "unit1") + "), O2: " + o2.ToString()+GlobalizationManager.Instance.GetUIString(this.GetType(), "label1"));
                else
                    EvmeVioUI.Instance.SummaryController.SetValue("cooperindex", null);
            }
		}

        /// <summary>
        /// Returns true without checking when no validations are configured. Only a validation
        /// whose Id equals the distance box's Name is applied; a Min or Max of -1 means no limit on
        /// that side.
        /// </summary>
        public override bool CheckDataValid()
        {
            // Stays true when no validation's Id matches the distance box name, so the distance is
            // then never parsed and _checkedStrecke keeps its previous value.
            bool valid = true;

			if (Module.Configuration == null || Module.Configuration.Validations == null)
			{
				return true;
			}

            // interne Ranges fuer weitere Zwecke
            // nur validieren falls eine an ValidationConfigElement angegebene ID vorhanden ist, zB strecke
            foreach (ValidationConfiguration v in Module.Configuration.Validations)
            {
                // The match is by control name, so renaming the box in the designer silently turns
                // validation off.
                if (v.Id == this._textStrecke.Name)
                {
                    try
                    {
                        // Empty text is not an error: it only clears the distance and any error
                        // mark.
                        if (_textStrecke.Text != string.Empty)
                        {
                            // A parse failure and an out-of-range value both land in the catch,
                            // which marks the field red and clears the distance.
                            this._checkedStrecke = double.Parse(this._textStrecke.Text);
                            // With Min 1000, an entry of 800 throws and is handled like a parse
                            // failure.
                            if (v.Min != -1 && this._checkedStrecke < v.Min)
                                throw new Exception();
                            if (v.Max != -1 && this._checkedStrecke > v.Max)
                                throw new Exception();

                            this._labelStrecke.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                            this._pictureErrorStrecke.Visible = false;
                        }
                        else
                        {
                            this._checkedStrecke = -1;
                            this._labelStrecke.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                            this._pictureErrorStrecke.Visible = false;
                        }
                    }
                    catch (Exception)
                    {
                        // The only place valid becomes false. ContentChanged then clears the index
                        // before calling ProcessData.
                        valid = false;
                        this._checkedStrecke = -1;
                        this._labelStrecke.ForeColor = GUITools.GetColor(EvmeVioColors.ErrorText);
                        this._pictureErrorStrecke.Visible = true;
                    }
                }
            }

            return valid;
        }

        /// <summary>
        /// Workers and animation are off while the boxes are emptied, so clearing the text does not
        /// start a recalculation, and the scale jumps without animating.
        /// </summary>
        public override bool Reset(string id, ModuleInfo info)
        {
            this._pictureScale.Animate = false;
            this._startWorkers = false;
            this._textSauerstoffGesamt.Text = this._textLeistungsindex.Text = this._textSauerstoff.Text = this._textStrecke.Text = "";
            // _weight is left as it is, so the next customer's calculation can use it until a new
            // weight arrives.
            this._checkedStrecke = this._sauerstoff = this._sauerstoffGesamt = this._index = -1;
            this._startWorkers = true;
            // With _index now -1, this empties the scale. The summary is not touched here.
            this.RefreshScale();
            this._pictureScale.Animate = true;
            // The base class's result is what Reset returns.
            return base.Reset(id, info);
        }
		#region Prepare
		/// <summary>
		/// Loads stored values into the cache and summary without touching the controls; only the
		/// first record of the first data set is read.
		/// </summary>
		public override bool PrepareData(List<ModuleDataSet> datasets)
		{
			// A null or empty list leaves the cache as it was.
			if ((datasets != null) && (datasets.Count>0))
			{
				ModuleDataSet dataset = datasets[0];

				if (dataset.DataSet != null && dataset.DataSet.Count > 0)
				{
					// A record that is not a ModuleData is skipped without error.
					ModuleData data = dataset.DataSet[0] as ModuleData;
					if (data != null)
					{
                        this._weight = data.Gewicht;
                        this._index = data.Leistungsindex;
                        this._sauerstoff = data.Sauerstoffaufnahme;
                        this._sauerstoffGesamt = data.SauerstoffaufnahmeGesamt;
                        this._checkedStrecke = data.Strecke;

                        // The summary shows the stored index and distance, not values recalculated
                        // for the current customer.
                        this.SetSummaryData(data.Leistungsindex, data.Strecke, data.Sauerstoffaufnahme);
					}
				}
			}
			return base.PrepareData(datasets);
		}
		#endregion

		#region Fill / Collect
		/// <summary>
		/// After copying the stored values, ProcessData recomputes the results from distance,
		/// customer and weight, so the shown results may differ from the stored ones.
		/// </summary>
		public override bool FillData(List<ModuleDataSet> datasets)
		{
			// disable workers while copying all data to the controls
            this._pictureScale.Animate = false;
            this._startWorkers = false;

			// With a null or empty list, the cache and boxes keep their old contents, but
			// ProcessData still runs below.
			if ((datasets != null) && (datasets.Count>0))
			{
				ModuleDataSet dataset = datasets[0];

				if (dataset.DataSet != null && dataset.DataSet.Count > 0)
                {
                    ModuleData data = dataset.DataSet[0] as ModuleData;
                    this._checkedStrecke = data.Strecke;
                    this._sauerstoff = data.Sauerstoffaufnahme;
                    this._sauerstoffGesamt = data.SauerstoffaufnahmeGesamt;
                    this._index = data.Leistungsindex;
                    // Each -1 value is shown as an empty box, matching ProcessData.
                    this._textStrecke.Text = (this._checkedStrecke == -1 ? "" : this._checkedStrecke.ToString());
                    this._textSauerstoff.Text = (this._sauerstoff == -1 ? "" : this._sauerstoff.ToString());
                    this._textSauerstoffGesamt.Text = (this._sauerstoffGesamt == -1 ? "" : this._sauerstoffGesamt.ToString());
                    this._textLeistungsindex.Text = (this._index == -1 ? "" : this._index.ToString());
				}
                else
                {
                    this._checkedStrecke = this._sauerstoffGesamt = this._sauerstoff = this._index = -1;
                    this._textSauerstoffGesamt.Text = this._textLeistungsindex.Text = this._textSauerstoff.Text = this._textStrecke.Text = "";
                }
			}

            // Runs while _startWorkers is still false, so writing the result boxes cannot start a
            // second recalculation.
            this.ProcessData();

			// enable workers again
            this._startWorkers = true;
            // Animation is turned back on only after the scale has jumped to its recomputed value.
            this._pictureScale.Animate = true;

			return true;
		}

        /*
         * Fill the outgoing ModuleData object with the data of the controls
         */
		public override bool CollectData(List<ModuleDataSet> datasets)
		{
			// A null or empty list, or a data set with a null DataSet, writes nothing, yet the
			// method still returns true.
			if ((datasets != null) && (datasets.Count>0))
			{
				ModuleDataSet dataset = datasets[0];
				if (dataset.DataSet != null)
				{
					// A new record is added when the set is empty, so the first save creates the
					// row that is then filled.
					if (dataset.DataSet.Count == 0)
						dataset.DataSet.Add(new ModuleData());

					ModuleData data = dataset.DataSet[0] as ModuleData;
                    data.Gewicht = this._weight;
                    data.Leistungsindex =  this._index;
                    data.Sauerstoffaufnahme = this._sauerstoff;
                    data.SauerstoffaufnahmeGesamt = this._sauerstoffGesamt;
                    // The validated distance is stored, not the box text, so invalid or empty
                    // input is saved as -1.
                    data.Strecke = this._checkedStrecke;
				}
			}
			return true;	
		}
		#endregion

        #region Component Designer generated code
        /// <summary>
        /// Disposes the designer's component container along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout. The only event wired here is TextChanged on the distance box, so
		/// ContentChanged runs only for edits to that box.
		/// </summary>
		private void InitializeComponent()
		{
            EvmeVio.GUI.Controls.ScaleStructure scaleStructure1 = new EvmeVio.GUI.Controls.ScaleStructure();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock1 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock2 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock3 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock4 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock5 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            EvmeVio.GUI.Controls.DefaultScaleBlock defaultScaleBlock6 = new EvmeVio.GUI.Controls.DefaultScaleBlock();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModuleUI));
            this._labelStrecke = new System.Windows.Forms.Label();
            this._textStrecke = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._labelUnit1 = new System.Windows.Forms.Label();
            this._labelDauer = new System.Windows.Forms.Label();
            this._labelDauerText = new System.Windows.Forms.Label();
            this._labelSauerstoffaufnahme = new System.Windows.Forms.Label();
            this._textSauerstoff = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this._textSauerstoffGesamt = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this._textLeistungsindex = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._pictureScale = new EvmeVio.GUI.Controls.Common.ScaleControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this._pictureErrorStrecke = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureErrorStrecke)).BeginInit();
            this.SuspendLayout();
            // 
            // _labelStrecke
            // 
            this._labelStrecke.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelStrecke.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelStrecke.Location = new System.Drawing.Point(14, 87);
            this._labelStrecke.Name = "_labelStrecke";
            this._labelStrecke.Size = new System.Drawing.Size(148, 23);
            this._labelStrecke.TabIndex = 5;
            this._labelStrecke.Text = "Strecke:";
            this._labelStrecke.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textStrecke
            // 
            this._textStrecke.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textStrecke.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textStrecke.Location = new System.Drawing.Point(168, 87);
            this._textStrecke.Name = "_textStrecke";
            this._textStrecke.Size = new System.Drawing.Size(73, 23);
            this._textStrecke.TabIndex = 7;
            this._textStrecke.TextChanged += new System.EventHandler(this._textStrecke_TextChanged);
            // 
            // _labelUnit1
            // 
            this._labelUnit1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelUnit1.AutoSize = true;
            this._labelUnit1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelUnit1.Location = new System.Drawing.Point(247, 92);
            this._labelUnit1.Name = "_labelUnit1";
            this._labelUnit1.Size = new System.Drawing.Size(15, 13);
            this._labelUnit1.TabIndex = 22;
            this._labelUnit1.Text = "m";
            // 
            // _labelDauer
            // 
            this._labelDauer.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelDauer.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelDauer.Location = new System.Drawing.Point(14, 53);
            this._labelDauer.Name = "_labelDauer";
            this._labelDauer.Size = new System.Drawing.Size(148, 24);
            this._labelDauer.TabIndex = 34;
            this._labelDauer.Text = "Dauer:";
            this._labelDauer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _labelDauerText
            // 
            this._labelDauerText.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelDauerText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelDauerText.Location = new System.Drawing.Point(168, 56);
            this._labelDauerText.Name = "_labelDauerText";
            this._labelDauerText.Size = new System.Drawing.Size(135, 19);
            this._labelDauerText.TabIndex = 36;
            this._labelDauerText.Text = "12 Minuten";
            this._labelDauerText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _labelSauerstoffaufnahme
            // 
            this._labelSauerstoffaufnahme.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._labelSauerstoffaufnahme.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelSauerstoffaufnahme.Location = new System.Drawing.Point(14, 139);
            this._labelSauerstoffaufnahme.Name = "_labelSauerstoffaufnahme";
            this._labelSauerstoffaufnahme.Size = new System.Drawing.Size(148, 23);
            this._labelSauerstoffaufnahme.TabIndex = 37;
            this._labelSauerstoffaufnahme.Text = "Sauerstoffaufnahme:";
            this._labelSauerstoffaufnahme.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textSauerstoff
            // 
            this._textSauerstoff.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textSauerstoff.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textSauerstoff.Location = new System.Drawing.Point(168, 139);
            this._textSauerstoff.Name = "_textSauerstoff";
            this._textSauerstoff.ReadOnly = true;
            this._textSauerstoff.Size = new System.Drawing.Size(73, 23);
            this._textSauerstoff.TabIndex = 38;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(247, 144);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.TabIndex = 39;
            this.label1.Text = "ml / min / kg";
            // 
            // _textSauerstoffGesamt
            // 
            this._textSauerstoffGesamt.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textSauerstoffGesamt.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textSauerstoffGesamt.Location = new System.Drawing.Point(168, 170);
            this._textSauerstoffGesamt.Name = "_textSauerstoffGesamt";
            this._textSauerstoffGesamt.ReadOnly = true;
            this._textSauerstoffGesamt.Size = new System.Drawing.Size(73, 23);
            this._textSauerstoffGesamt.TabIndex = 40;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(247, 175);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 13);
            this.label2.TabIndex = 41;
            this.label2.Text = "ml / min";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(14, 224);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(148, 23);
            this.label3.TabIndex = 42;
            this.label3.Text = "Leistungsindex:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _textLeistungsindex
            // 
            this._textLeistungsindex.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._textLeistungsindex.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textLeistungsindex.Location = new System.Drawing.Point(168, 224);
            this._textLeistungsindex.Name = "_textLeistungsindex";
            this._textLeistungsindex.ReadOnly = true;
            this._textLeistungsindex.Size = new System.Drawing.Size(73, 23);
            this._textLeistungsindex.TabIndex = 43;
            // 
            // _pictureScale
            // 
            this._pictureScale.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureScale.Animate = true;
            scaleStructure1.Blocks = new EvmeVio.GUI.Controls.ScaleBlock[] {
        defaultScaleBlock1,
        defaultScaleBlock2,
        defaultScaleBlock3,
        defaultScaleBlock4,
        defaultScaleBlock5,
        defaultScaleBlock6};
            scaleStructure1.Id = null;
            this._pictureScale.CustomStructure = scaleStructure1;
            this._pictureScale.Location = new System.Drawing.Point(310, 223);
            this._pictureScale.Name = "_pictureScale";
            this._pictureScale.RenderValue = true;
            this._pictureScale.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.DarkredRedOrangeYellowGreenDarkgreen;
            this._pictureScale.Size = new System.Drawing.Size(314, 21);
            this._pictureScale.TabIndex = 44;
            this._pictureScale.TabStop = false;
            this._pictureScale.Value = -1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBox1.Image = global::EvmeVio.Modules.Endurance.Properties.Resources.cooper;
            this.pictureBox1.Location = new System.Drawing.Point(399, 53);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(145, 125);
            this.pictureBox1.TabIndex = 45;
            this.pictureBox1.TabStop = false;
            // 
            // _pictureErrorStrecke
            // 
            this._pictureErrorStrecke.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._pictureErrorStrecke.Image = ((System.Drawing.Image)(resources.GetObject("_pictureErrorStrecke.Image")));
            this._pictureErrorStrecke.Location = new System.Drawing.Point(268, 90);
            this._pictureErrorStrecke.Name = "_pictureErrorStrecke";
            this._pictureErrorStrecke.Size = new System.Drawing.Size(20, 20);
            this._pictureErrorStrecke.TabIndex = 25;
            this._pictureErrorStrecke.TabStop = false;
            this._pictureErrorStrecke.Visible = false;
            // 
            // ModuleUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this._pictureScale);
            this.Controls.Add(this._textLeistungsindex);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._textSauerstoffGesamt);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._textSauerstoff);
            this.Controls.Add(this._labelSauerstoffaufnahme);
            this.Controls.Add(this._labelDauerText);
            this.Controls.Add(this._labelDauer);
            this.Controls.Add(this._pictureErrorStrecke);
            this.Controls.Add(this._labelUnit1);
            this.Controls.Add(this._textStrecke);
            this.Controls.Add(this._labelStrecke);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ModuleUI";
            this.Size = new System.Drawing.Size(691, 305);
            this.Controls.SetChildIndex(this._labelStrecke, 0);
            this.Controls.SetChildIndex(this._textStrecke, 0);
            this.Controls.SetChildIndex(this._labelUnit1, 0);
            this.Controls.SetChildIndex(this._pictureErrorStrecke, 0);
            this.Controls.SetChildIndex(this._labelDauer, 0);
            this.Controls.SetChildIndex(this._labelDauerText, 0);
            this.Controls.SetChildIndex(this._labelSauerstoffaufnahme, 0);
            this.Controls.SetChildIndex(this._textSauerstoff, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this._textSauerstoffGesamt, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this._textLeistungsindex, 0);
            this.Controls.SetChildIndex(this._pictureScale, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureErrorStrecke)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
