using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Modules;
using EvmeVio.Application.Statistics;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.GUI.Controls.Modules;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.Modules.OptionalModules.Umfangsmessung;
using EvmeVio.Modules.RequiredModules.Koerperdaten;

namespace EvmeVio.Modules.OptionalModules.WHtR
{
	/// <summary>
	/// Diese Klasse realisiert das Nutzerinterface
	/// </summary>
	public class ModuleUI : ModuleUIBase
	{
		#region Member

		/// <summary>
		/// -1 marks an unknown value throughout; Calculator and the summary both test for exactly
		/// -1.
		/// </summary>
		private double _checkedHeight = -1;
		private double _checkedWaist = -1;
		private double _whtr = -1;
		/// <summary>
		/// False while Reset, CollectData and FillData run, so the text and scale are set without
		/// recalculation or animation.
		/// </summary>
		private bool _startWorkers = true;

		#endregion

		#region Control-Events
		/// <summary>
		/// Initialisiert eine neue Instanz der <see cref="ModuleUI">WHtR - GUI</see> Klasse 
		/// </summary>
		public ModuleUI()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Ereignis ausgelöst von EvmeVio, wenn der WHtR-Tab angeklickt wird.
		/// </summary>
		private void ModuleUI_Enter(object sender, EventArgs e)
		{
			OnGotFocus(new EventArgs());
		}
		#endregion

		#region EventHandlers

		protected override void OnLoad(EventArgs e)
		{
			if (EvmeVioApplication.Instance != null)
			{
				_labelWHtR.Text = Localization.Application.WHtR;
			}
			base.OnLoad(e);
		}
		/// <summary>
		/// Die WHtR-Control bekommt eine neue Körpergröße
		/// </summary>
		public double Groesse
		{
			get { return _checkedHeight; }
			set
			{
				_checkedHeight = value;
				// Fills in a missing waist from the waist service so the ratio can be computed as
				// soon as height arrives.
				if (_checkedWaist == -1 && ModuleBroker.Instance.ServiceAvailable("waist.default"))
				{
					GetWaistDelegate getWaist = (GetWaistDelegate)ModuleBroker.Instance.GetModuleService("waist.default");
					// Assumes a current customer exists; a null customer throws here.
					double waistfromService = getWaist(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId);
					_checkedWaist = waistfromService;
				}
				ProcessData();
			}
		}

		/// <summary>
		/// Die WHtR-Control bekommt neue Taille
		/// </summary>
		public double Taille
		{
			get { return _checkedWaist; }
			set
			{
				_checkedWaist = value;
				// The counterpart for height; if the service is absent or of another type, height
				// stays -1 and the ratio stays unknown.
				if (_checkedHeight == -1 && ModuleBroker.Instance.ServiceAvailable("Koerperdaten.persistent"))
				{
					KoerperdatenPersistentService heightService = ModuleBroker.Instance.GetModuleService("Koerperdaten.persistent") as KoerperdatenPersistentService;
					if (heightService != null)
					{
						_checkedHeight = heightService(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId).Height;
					}
				}
				ProcessData();
			}
		}

		/// <summary>
		/// Wenn sich der Text im WtHR-Textbox aendert,
		/// wird die Summaryanzeige und Grafikanzeige aktualisiert
		/// </summary>
		private void _textWHtR_TextChanged(object sender, EventArgs e)
		{
			// Setting Text here raises TextChanged again; it stops once the text no longer
			// changes. A single space stands for an unknown value.
			if (_startWorkers)
			{
				_textWHtR.Text = _whtr == -1 ? " " : _whtr.ToString();
				RefreshSummary(_whtr);
			}
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Bekommt ein neuer klinischer Grenzwert eine Änderung übermittelt,
		/// wird dieser neu berechnet und dargestellt
		/// </summary>
		private void ProcessData()
		{
			// While suspended, the ratio is not recomputed, but the summary and scale still show
			// the current _whtr.
			if (_startWorkers)
			{
				_whtr = Calculator.GetWHtR(_checkedHeight, _checkedWaist);

				_textWHtR.Text = _whtr == -1 ? " " : _whtr.ToString();
			}

			RefreshSummary(_whtr);
			RefreshScale();
		}

		/// <summary>
		/// Zeigt den Grenzwert, WHtR
		/// auf dem Summarycontroller an, der ganz rechts angezeigt wird.
		/// </summary>
		/// <param name="whtr">WHtR</param>
		private static void SetSummaryData(double whtr)
		{
			if (EvmeVioUI.Instance != null && EvmeVioUI.Instance.SummaryController != null)
			{
				if (whtr != -1)
				{
					EvmeVioUI.Instance.SummaryController.SetValue("WHtR: ", whtr.ToString() ?? "");
				}
				else
				{
					EvmeVioUI.Instance.SummaryController.SetValue("WHtR", null);
				}
			}
		}

		/// <summary>
		/// Frischt nur die Ampel auf
		/// </summary>
		private void RefreshScale()
		{
			Customer customer = ModuleBroker.Instance.CurrentCustomer;
			if (customer == null)
			{
				// Without a customer the scale shows no value; animation is turned off only while
				// suspended and always switched back on.
				_pictureScaleWHtR.Animate = _startWorkers;
				_pictureScaleWHtR.Value = -1;
				_pictureScaleWHtR.Animate = true;
				return;
			}
			// The age is passed on but Calculator does not use it for the band choice.
			int valueWHtR = Calculator.GetScaleValueWHtR(_whtr, customer.GetAge());
			_pictureScaleWHtR.Animate = _startWorkers;
			_pictureScaleWHtR.Value = valueWHtR;
			_pictureScaleWHtR.Animate = true;
		}

		/// <summary>
		/// Füllt die Textfelder mit Werten
		/// </summary>
		private void FillTextFields()
		{
			_textWHtR.Text = _whtr == -1 ? " " : _whtr.ToString();
		}

		/// <summary>
		/// Setzt WHtR auf den Anfangswert.
		/// </summary>
		private void ClearVars()
		{
			_checkedHeight = _checkedWaist = _whtr = -1;
		}

		public override bool PrepareData(List<ModuleDataSet> datasets)
		{
			if (datasets != null && datasets.Count > 0)
			{
				foreach (ModuleDataSet set in datasets)
				{
					if (set.DataType == typeof(ModuleData) && set.DataSet != null && set.DataSet.Count > 0)
					{
						ModuleData data = set.DataSet[0] as ModuleData;
						if (data != null)
						{
							// Only the first record of each matching set is shown in the summary.
							RefreshSummary(data.WHtR);
						}
					}
				}
			}
			return base.PrepareData(datasets);
		}

		/// <summary>
		/// Frischt den Bereich des Modul-Summary-Control auf.
		/// </summary>
		/// <param name="whtr">Aktuelle WHtR-Wert, der angezeigt werden soll</param>
		private void RefreshSummary(double whtr)
		{
			// At most one value is appended, so trimming ", " leaves just the number; null clears
			// the summary entry.
			string summery = "";

			if (whtr != -1)
			{
				summery += whtr + ", ";
			}

			if (summery != string.Empty)
			{
				summery = summery.Substring(0, summery.Length - 2);
				// EvmeVioUI.Instance is dereferenced without a null check, unlike in
				// SetSummaryData.
				if (EvmeVioUI.Instance.SummaryController != null)
				{
					EvmeVioUI.Instance.SummaryController.SetValue("whtr", summery);
				}
			}
			else if (EvmeVioUI.Instance.SummaryController != null)
			{
				EvmeVioUI.Instance.SummaryController.SetValue("whtr", null);
			}
		}

		#endregion

		#region Implements ModuleUIBase

		/// <summary>
		/// Wird aufgerufen, wenn eine neuer Check ausgehend von einem bestimmten datenset begonnen werden soll
		/// </summary>
		/// <param name="info">Daten, die das neue Dataset beschreiben</param>
		public override bool Reset(string id, ModuleInfo info)
		{
			// Clears and redraws with workers suspended so the reset shows no animation or
			// recalculation.
			_startWorkers = false;
			ClearVars();
			FillTextFields();
			RefreshScale();
			_startWorkers = true;
			return base.Reset(id, info);
		}

		/// <summary>
		/// Diese Methode wird aufgerufen, wenn ein neuer Check gestartet werden soll
		/// oder die Programm aktuelle Eingaben sichern möchte
		/// </summary>
		/// <param name="datasets">Datenset, das beschreibt, welche Daten gesucht werden</param>
		/// <returns>Wahr, wenn Vorgang abgeschlossen werden kann</returns>
		public override bool CollectData(List<ModuleDataSet> datasets)
		{
			_startWorkers = false;
			if (datasets != null && datasets.Count > 0)
			{
				//Für jedes Datenset
				foreach (ModuleDataSet set in datasets)
				{
					if (set.DataType == typeof(ModuleData))
					{
						// Creates the record on first save; the set's DataSet must not be null
						// here.
						if (set.DataSet.Count == 0)
						{
							set.DataSet.Add(new ModuleData());
						}
						ModuleData data = set.DataSet[0] as ModuleData;
						data.WHtR = _whtr;
						// The stored rating is what the scale shows, so it matches the image drawn
						// later in the report.
						data.ScaleValueWHtR = _pictureScaleWHtR.Value;
					}
				}
			}
			_startWorkers = true;
			return base.CollectData(datasets);
		}

		/// <summary>
		/// Wird aufgerufen, wenn eine neuer Check ausgehend von einem bestimmten datenset begonnen werden soll
		/// </summary>
		/// <param name="datasets">Datenset</param>
		/// <returns>Wahr, wenn Vorgang abgeschlossen werden kann</returns>
		public override bool FillData(List<ModuleDataSet> datasets)
		{
			//Falls irgendwas schief geht, werden die Workerthreads der Controls angehalten.
			_startWorkers = false;
			if (datasets != null && datasets.Count > 0)
			{
				//Für jedes Datenset
				foreach (ModuleDataSet set in datasets)
				{
					//Datensatz an Klasse anpassen
					if (set.DataType == typeof(ModuleData))
					{
						if (set.DataSet != null && set.DataSet.Count > 0) //wenn es schon Datensätze gibt
						{
							ModuleData data = set.DataSet[0] as ModuleData;
							if (data != null) //Wenn es ein ModuleData-Objekt ist
							{
								// Only the ratio is loaded; height and waist keep their previous
								// values and the rating is recomputed from the current
								// configuration.
								_whtr = data.WHtR;
							}
							else // sonst clearen
							{
								ClearVars();
							}
						}
						else
						{
							ClearVars();
						}
					}
				}
			}
			else //Wenn es keine Daten geladen hat
			{
				ClearVars();
			}
			// Refreshes text and scale once after loading; the TextChanged handler is skipped
			// because workers are still suspended.
			FillTextFields();
			RefreshScale();
			_startWorkers = true;
			return base.FillData(datasets);
		}
		#endregion

		#region Graphic generated

		/// <summary>
		/// Dispose all components
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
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
			this._textWHtR = new OskTextBox();
			this._labelWHtR = new System.Windows.Forms.Label();
			this._pictureScaleWHtR = new ScaleControl();
			this._pictureErrorWHtR = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this._pictureErrorWHtR)).BeginInit();
			this.SuspendLayout();
			// 
			// _textWHtR
			// 
			this._textWHtR.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this._textWHtR.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._textWHtR.Location = new System.Drawing.Point(177, 47);
			this._textWHtR.Name = "_textWHtR";
			this._textWHtR.ReadOnly = true;
			this._textWHtR.Size = new System.Drawing.Size(73, 23);
			this._textWHtR.TabIndex = 103;
			this._textWHtR.TextChanged += new System.EventHandler(this._textWHtR_TextChanged);
			// 
			// _labelWHtR
			// 
			this._labelWHtR.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this._labelWHtR.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._labelWHtR.Location = new System.Drawing.Point(64, 47);
			this._labelWHtR.Name = "_labelWHtR";
			this._labelWHtR.Size = new System.Drawing.Size(104, 23);
			this._labelWHtR.TabIndex = 109;
			this._labelWHtR.Text = "WHtR";
			this._labelWHtR.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _pictureScaleWHtR
			// 
			this._pictureScaleWHtR.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this._pictureScaleWHtR.Animate = true;
			scaleStructure1.Blocks = new EvmeVio.GUI.Controls.ScaleBlock[] {
				defaultScaleBlock1,
				defaultScaleBlock2,
				defaultScaleBlock3,
				defaultScaleBlock4,
				defaultScaleBlock5,
				defaultScaleBlock6};
			scaleStructure1.Id = null;
			this._pictureScaleWHtR.CustomStructure = scaleStructure1;
			this._pictureScaleWHtR.Location = new System.Drawing.Point(318, 50);
			this._pictureScaleWHtR.Name = "_pictureScaleWHtR";
			this._pictureScaleWHtR.RenderValue = true;
			this._pictureScaleWHtR.ScaleStructureType = EvmeVio.Application.Statistics.ScaleType.RedYellowGreenYellowRed;
			this._pictureScaleWHtR.Size = new System.Drawing.Size(309, 21);
			this._pictureScaleWHtR.TabIndex = 113;
			this._pictureScaleWHtR.TabStop = false;
			this._pictureScaleWHtR.Value = -1;
			// 
			// _pictureErrorWHtR
			// 
			this._pictureErrorWHtR.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this._pictureErrorWHtR.BackColor = System.Drawing.Color.Transparent;
			this._pictureErrorWHtR.Image = ((System.Drawing.Image)(resources.GetObject("_pictureErrorWHtR.Image")));
			this._pictureErrorWHtR.Location = new System.Drawing.Point(269, 49);
			this._pictureErrorWHtR.Name = "_pictureErrorWHtR";
			this._pictureErrorWHtR.Size = new System.Drawing.Size(20, 20);
			this._pictureErrorWHtR.TabIndex = 116;
			this._pictureErrorWHtR.TabStop = false;
			this._pictureErrorWHtR.Visible = false;
			// 
			// ModuleUI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._pictureErrorWHtR);
			this.Controls.Add(this._pictureScaleWHtR);
			this.Controls.Add(this._textWHtR);
			this.Controls.Add(this._labelWHtR);
			this.Name = "ModuleUI";
			this.Size = new System.Drawing.Size(686, 178);
			this.Controls.SetChildIndex(this._labelWHtR, 0);
			this.Controls.SetChildIndex(this._textWHtR, 0);
			this.Controls.SetChildIndex(this._pictureScaleWHtR, 0);
			this.Controls.SetChildIndex(this._pictureErrorWHtR, 0);
			((System.ComponentModel.ISupportInitialize)(this._pictureErrorWHtR)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		#region member

		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private IContainer components;

		private OskTextBox _textWHtR;
		private Label _labelWHtR;
		private ScaleControl _pictureScaleWHtR;
		private PictureBox _pictureErrorWHtR;

		#endregion
	}

}
