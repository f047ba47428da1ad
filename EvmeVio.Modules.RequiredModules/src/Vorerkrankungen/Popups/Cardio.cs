/*
 * Collects a cardiac pre-existing condition in a dialog: when it occurred, how it was treated, a
 * maximum pulse with or without a specialist's figure, and recommendation text. The host assigns
 * Ailment, which must be a CardiacAilment, and uses CheckDialogFinished as the submit handler.
 * When the application instance exists, OnLoad localizes the labels, refills both lists and
 * reassigns the title, so a name the Ailment setter appended before load is replaced. ParseMaxPuls
 * and SelectionChanged keep _maxPulseOK and _allSelected current, and CheckDialogFinished re-runs
 * both before deciding. Unless a no-specialist case ends early, the entry then opens
 * MaximalpulsCheck, and the value confirmed there becomes MaxPulse.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;
using PrideVo.EvmeVio.Vorerkrankungen.Data.Ailments;

namespace EvmeVio.Modules.RequiredModules.Vorerkrankungen.Popups
{
	/// <summary>
	/// Auserkrankungseingabe: Kardiologie. 
	/// </summary>
	public class Cardio : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.ListBox _lbAlter;
		private System.Windows.Forms.ListBox _lbBehandlungsart;
		private System.Windows.Forms.Label _lDynamicTitle;
		private EvmeVio.GUI.Controls.Common.ContentGroupBox _gbMaxpuls;
		private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbMaxPuls;
		private System.Windows.Forms.RadioButton _rbKeinFacharzt;
		private System.Windows.Forms.RadioButton _rbFacharzt;
		private System.Windows.Forms.Label _lPuls;
		private System.Windows.Forms.Label _lEmpfehlungen;
		private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbEmpfehlungen;
		private System.Windows.Forms.Label _lZeitpunkt;
		private System.Windows.Forms.Label _lBehandlungsart;
		private System.Windows.Forms.Button _buttonNetDoctor;
		private System.ComponentModel.IContainer components;
		private PrideVo.EvmeVio.Vorerkrankungen.Data.Ailments.Ailment _ailment;
		private PrideVo.EvmeVio.Vorerkrankungen.Data.IDataStructure _ailmentStructure;
		/// <summary>
		/// Becomes true only when the pulse text parses to a whole number from 25 to 220, and stays
		/// false until ParseMaxPuls first runs.
		/// </summary>
		private bool _maxPulseOK = false;
		private int _maxPuls = 0;
		/// <summary>
		/// Completeness flag computed by SelectionChanged; CheckDialogFinished cancels submission
		/// while it is false.
		/// </summary>
		private bool _allSelected = false;
		private bool _differentAdviceText = true;
		/// <summary>
		/// Reported through IsAkut; the Ailment setter sets it for prohibited ailments, and
		/// CheckDialogFinished sets it in its acute branches.
		/// </summary>
		private bool _isAkut = false;
		public Cardio()
		{
			InitializeComponent();
		}

		protected override void OnLoad(System.EventArgs e)
		{
			if(EvmeVioApplication.Instance != null)
			{
				_gbMaxpuls.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "Text.Belastungsgrenze");
				_lZeitpunkt.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "Text.Zeitpunkt");
				_lBehandlungsart.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "Text.Behandlungsart");
				_lEmpfehlungen.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "Text.Empfehlungen");
				_lPuls.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "Maximalpuls");
				_rbFacharzt.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "Facharztangabe");
				_rbKeinFacharzt.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "keineFacharztangabe");
				_lDynamicTitle.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "Titel");
				// Ten localized period entries replace the designer's items, and their order fixes
				// the index that AilmentAge returns.
				string[] options = new string[] {
					GlobalizationManager.Instance.GetUIString(this.GetType(), "Zeitraum1"),
					GlobalizationManager.Instance.GetUIString(this.GetType(), "Zeitraum2"),
					GlobalizationManager.Instance.GetUIString(this.GetType(), "Zeitraum3"),
					GlobalizationManager.Instance.GetUIString(this.GetType(), "Zeitraum4"),
					GlobalizationManager.Instance.GetUIString(this.GetType(), "Zeitraum5"),
					GlobalizationManager.Instance.GetUIString(this.GetType(), "Zeitraum6"),
					GlobalizationManager.Instance.GetUIString(this.GetType(), "Zeitraum7"),
					GlobalizationManager.Instance.GetUIString(this.GetType(), "Zeitraum8"),
					GlobalizationManager.Instance.GetUIString(this.GetType(), "Zeitraum9"),
					GlobalizationManager.Instance.GetUIString(this.GetType(), "Zeitraum10")
				};
				_lbAlter.Items.Clear();
				int idx = 0;
				foreach (string o in options)
				{
					// ID equals the list position, so ID and SelectedIndex agree; for example, the
					// third entry has ID 2.
					IdLbObject lbobj = new IdLbObject();
					lbobj.ID = idx;
					lbobj.Name = o;
					_lbAlter.Items.Add(lbobj);
					idx++;
				}
				_lbBehandlungsart.Items.Clear();
				string[] bhOptions = new string[] {
					GlobalizationManager.Instance.GetUIString(this.GetType(), "Behandlung0"),
					GlobalizationManager.Instance.GetUIString(this.GetType(), "Behandlung1"),
					GlobalizationManager.Instance.GetUIString(this.GetType(), "Behandlung2")
				};
				idx = 0;
				foreach (string o in bhOptions)
				{
					IdLbObject lbobj = new IdLbObject();
					lbobj.ID = idx;
					lbobj.Name = o;
					_lbBehandlungsart.Items.Add(lbobj);
					idx++;
				}
			}
			base.OnLoad(e);
		}

		#region Properties
		internal int MaxPulse
		{
			get { return _maxPuls; }
			set { _maxPuls = value; }
		}

		/// <summary>
		/// Maps the specialist radio button to 1 or 0. Setting any value other than 1 only unchecks
		/// that button and does not check the other one.
		/// </summary>
		internal int Facharzt
		{
			get
			{
				if(_rbFacharzt.Checked)
					return 1;
				return 0;
			}
			set
			{
				_rbFacharzt.Checked = (value == 1);
			}
		}
        
		/// <summary>
        /// Sportverbot.
        /// </summary>
        public bool IsAkut
        {
            get { return _isAkut; }
        }

		/// <summary>
		/// Gibt den Eingabetext für Empfehlungen zurück
		/// </summary>
		public string AlternateAdviceText
		{
			get { return (_differentAdviceText) ? _tbEmpfehlungen.Text : string.Empty; }
		}

		/// <summary>
		/// Select int für Alter
		/// </summary>
		public int AilmentAge
		{
			// Returns -1 while no period is selected.
			get { return _lbAlter.SelectedIndex; }
		}

		/// <summary>
		/// Select int für Behandlung
		/// </summary>
		public int TreatmentType
		{
			get { return _lbBehandlungsart.SelectedIndex; }
		}

		/// <summary>
		/// Zusatzbeschreibung mit Maxpuls usw. 
		/// </summary>
		public string AdditionalDescription
		{
			get
			{
				string desc = string.Empty;
				// Both lists need a selection here, because otherwise the as-cast yields null and
				// dereferencing it throws. A submission that CheckDialogFinished accepts has both.
				desc = (_lbAlter.SelectedItem as IdLbObject).Name;
				desc += ", " + (_lbBehandlungsart.SelectedItem as IdLbObject).Name;
				// For example, with a specialist figure of 115 the text reads "<period>,
				// <treatment>, <pulse label>: 115 (<specialist label>)". Without a specialist
				// figure it ends with the prohibition text or the no-specialist note instead.
				desc += ", " + GlobalizationManager.Instance.GetUIString(this.GetType(), "Maximalpuls") + ": " + _maxPuls.ToString();
				if(_rbFacharzt.Checked)
				{
					desc += " (" + GlobalizationManager.Instance.GetUIString(this.GetType(), "Facharztangabe") + ")";
				}
				else
				{
					bool ver = false;
					if(_ailment is CardiacAilment)
						ver = ((CardiacAilment)_ailment).Prohibition;
					if (ver)
						desc += " " + GlobalizationManager.Instance.GetUIString(this.GetType(), "Sportverbot") + "!";
					else
						desc += " (" + GlobalizationManager.Instance.GetUIString(this.GetType(), "keineFacharztangabe") + "!)";
				}

				return desc;
			}
		}

		/// <summary>
		/// Ailment, welche die Erkrankungen kategorisiert
		/// </summary>
		public PrideVo.EvmeVio.Vorerkrankungen.Data.Ailments.Ailment Ailment
		{
			get { return _ailment; }
			set 
			{
				_ailment = value;
				if(value != null)
				{
					_ailment = value;
					// Appends rather than replaces, so each assignment adds the name to the
					// current title again.
					_lDynamicTitle.Text += " " + _ailment.Name;
					_tbEmpfehlungen.Text = _ailment.Remark;
				}
				// The cast is unchecked, so only cardiac ailments may be assigned. For a
				// prohibited ailment the recommendation is extended and the control is marked
				// acute. The -1 pulse lasts only until ParseMaxPuls next overwrites _maxPuls.
				if(((CardiacAilment)this._ailment).Prohibition) 
				{
					_tbEmpfehlungen.Text += " " + GlobalizationManager.Instance.GetUIString(this.GetType(), "Empfehlung");
					_maxPuls = -1;
					_isAkut = true;
				}
			}
		}

		public PrideVo.EvmeVio.Vorerkrankungen.Data.IDataStructure AilmentStructure
		{
			set
			{
				_ailmentStructure = value;
			}
		}
		#endregion

		#region EventHandlers
		private void ParseMaxPuls(object sender, EventArgs e)
		{
			// TryParse writes _maxPuls even on failure, leaving 0. For example, "230" parses but
			// is above 220, so the text turns red and the pulse counts as invalid.
			if (int.TryParse(_tbMaxPuls.Text, out _maxPuls))
			{
				if (_maxPuls < 25 || _maxPuls > 220)
				{
					_tbMaxPuls.ForeColor = EvmeVio.GUI.Controls.GUITools.GetColor(EvmeVioColors.ErrorText);
					_maxPulseOK = false;
				}
				else
				{
					_tbMaxPuls.ForeColor = EvmeVio.GUI.Controls.GUITools.GetColor(EvmeVioColors.DefaultText);
					_maxPulseOK = true;
				}
			}
			else
			{
				_tbMaxPuls.ForeColor = EvmeVio.GUI.Controls.GUITools.GetColor(EvmeVioColors.ErrorText);
				_maxPulseOK = false;
			}
		}

		private void SelectionChanged(object sender, EventArgs e)
		{
			// The pulse box is editable only when a specialist figure is chosen. The completeness
			// check still requires a valid pulse whichever button is chosen.
			_tbMaxPuls.Enabled = _rbFacharzt.Checked;
			_allSelected = ((_rbFacharzt.Checked || _rbKeinFacharzt.Checked) && _maxPulseOK && _lbAlter.SelectedIndex != -1 && _lbBehandlungsart.SelectedIndex != -1);
		}

		public void CheckDialogFinished(EvmeVioDialog sender, SubmitEventArgs args)
		{
			// Re-validates first because the designer sets "115" before TextChanged is hooked, so
			// without this call _maxPulseOK would still be false for an untouched box.
			ParseMaxPuls(sender, new EventArgs());
			SelectionChanged(sender, new EventArgs());
			args.Cancel = !_allSelected;
			bool ind = ((CardiacAilment)_ailment).Individuell;
			bool pro = ((CardiacAilment)_ailment).Prohibition;
			if (_allSelected)
			{
				// Individual or prohibited ailments without a specialist figure skip the
				// confirmation dialog. The user is warned or asked to confirm, the pulse is fixed
				// at 115, the entry is marked acute, and Cancel stays false.
				if((ind || pro) && _rbKeinFacharzt.Checked)
				{
					if (pro)
					{
						EvmeVioUI.Instance.ShowWarning(
							GlobalizationManager.Instance.GetUIString(this.GetType(), "WarnungSportverbot"),
							GlobalizationManager.Instance.GetUIString(this.GetType(), "Warnung"),
							true); 
					}
					else
					{
						EvmeVioUI.Instance.ShowConfirm(
							GlobalizationManager.Instance.GetUIString(this.GetType(), "Hinweis"));
					}
					_maxPuls = 115;
					_isAkut = true;
					return;
				}

				if(_ailment.AlwaysAcute)
				{
					_isAkut = true;
				}
				// The entered pulse is confirmed once more in a nested dialog. Cancelling it keeps
				// this dialog open, and the value in the nested box, possibly edited, replaces
				// _maxPuls in both cases.
				MaximalpulsCheck mp = new MaximalpulsCheck();
				mp.MaxPulse = _maxPuls;
				DialogResult result = EvmeVioUI.Instance.ShowDialog(mp, new EvmeVioDialogSubmitEventHandler(mp.CheckDialogFinished), 
					GlobalizationManager.Instance.GetUIString(this.GetType(), "Maximalpuls"),
					mp.Width + 155, mp.Height + 122, true);
				if (result == DialogResult.Cancel)
					args.Cancel = true;
				_maxPuls = mp.MaxPulse;
			}
			else
			{
				args.Cancel = true;
			}
		}

		/// <summary>
		/// Öffnet die NetDoktor webpage.
		/// </summary>
		private void _buttonNetDoctor_Click(object sender, System.EventArgs e)
		{
			// Opens a search page through Process.Start. It passes the ailment name URL-escaped,
			// with null treated as empty, and the current language code as query values. The
			// button starts hidden.
			System.Diagnostics.Process.Start("http://search.netdoktor.com/results.html?qt=" + Uri.EscapeDataString(_ailment.Name ?? string.Empty) + "&col=depuball&la=" + GlobalizationManager.LanguageCode);
		}
		#endregion

		#region Dispose and InitializeComponent
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the designer layout. The list items and texts set here are replaced in OnLoad
		/// when the application instance exists.
		/// </summary>
		private void InitializeComponent() 
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cardio));
            this._lbAlter = new System.Windows.Forms.ListBox();
            this._lbBehandlungsart = new System.Windows.Forms.ListBox();
            this._lDynamicTitle = new System.Windows.Forms.Label();
            this._gbMaxpuls = new EvmeVio.GUI.Controls.Common.ContentGroupBox();
            this._lPuls = new System.Windows.Forms.Label();
            this._tbMaxPuls = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._rbKeinFacharzt = new System.Windows.Forms.RadioButton();
            this._rbFacharzt = new System.Windows.Forms.RadioButton();
            this._lEmpfehlungen = new System.Windows.Forms.Label();
            this._tbEmpfehlungen = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._lZeitpunkt = new System.Windows.Forms.Label();
            this._lBehandlungsart = new System.Windows.Forms.Label();
            this._buttonNetDoctor = new System.Windows.Forms.Button();
            this._gbMaxpuls.SuspendLayout();
            this.SuspendLayout();
            // 
            // _lbAlter
            // 
            this._lbAlter.FormattingEnabled = true;
            this._lbAlter.HorizontalScrollbar = true;
            this._lbAlter.Items.AddRange(new object[] {
            "weniger als 3 Monate",
            "weniger als 6 Monate",
            "weniger als 1 Jahr",
            "weniger als 3 Jahre",
            "älter als 3 Jahre",
            "- keine Angabe"});
            this._lbAlter.Location = new System.Drawing.Point(289, 35);
            this._lbAlter.Name = "_lbAlter";
            this._lbAlter.Size = new System.Drawing.Size(127, 160);
            this._lbAlter.TabIndex = 19;
            this._lbAlter.SelectedIndexChanged += new System.EventHandler(this.SelectionChanged);
            // 
            // _lbBehandlungsart
            // 
            this._lbBehandlungsart.FormattingEnabled = true;
            this._lbBehandlungsart.HorizontalScrollbar = true;
            this._lbBehandlungsart.Items.AddRange(new object[] {
            "operativ",
            "konventionell",
            "- keine Angabe"});
            this._lbBehandlungsart.Location = new System.Drawing.Point(422, 35);
            this._lbBehandlungsart.Name = "_lbBehandlungsart";
            this._lbBehandlungsart.Size = new System.Drawing.Size(103, 160);
            this._lbBehandlungsart.TabIndex = 18;
            this._lbBehandlungsart.SelectedIndexChanged += new System.EventHandler(this.SelectionChanged);
            // 
            // _lDynamicTitle
            // 
            this._lDynamicTitle.AutoSize = true;
            this._lDynamicTitle.Location = new System.Drawing.Point(3, 0);
            this._lDynamicTitle.Name = "_lDynamicTitle";
            this._lDynamicTitle.Size = new System.Drawing.Size(83, 13);
            this._lDynamicTitle.TabIndex = 17;
            this._lDynamicTitle.Text = "Herzerkrankung";
            // 
            // _gbMaxpuls
            // 
            this._gbMaxpuls.Clickable = true;
            this._gbMaxpuls.Controls.Add(this._lPuls);
            this._gbMaxpuls.Controls.Add(this._tbMaxPuls);
            this._gbMaxpuls.Controls.Add(this._rbKeinFacharzt);
            this._gbMaxpuls.Controls.Add(this._rbFacharzt);
            this._gbMaxpuls.DrawLine = true;
            this._gbMaxpuls.HeadlineFont = new System.Drawing.Font("Tahoma", 8.25F);
            this._gbMaxpuls.Location = new System.Drawing.Point(12, 35);
            this._gbMaxpuls.Name = "_gbMaxpuls";
            this._gbMaxpuls.Size = new System.Drawing.Size(271, 160);
            this._gbMaxpuls.TabIndex = 20;
            this._gbMaxpuls.TabStop = false;
            this._gbMaxpuls.Text = "Belastungsgrenze";
            // 
            // _lPuls
            // 
            this._lPuls.AutoSize = true;
            this._lPuls.Location = new System.Drawing.Point(159, 33);
            this._lPuls.Name = "_lPuls";
            this._lPuls.Size = new System.Drawing.Size(64, 13);
            this._lPuls.TabIndex = 21;
            this._lPuls.Text = "Maximalpuls";
            // 
            // _tbMaxPuls
            // 
            this._tbMaxPuls.Enabled = false;
            this._tbMaxPuls.Location = new System.Drawing.Point(229, 30);
            this._tbMaxPuls.Name = "_tbMaxPuls";
            this._tbMaxPuls.Size = new System.Drawing.Size(31, 20);
            this._tbMaxPuls.TabIndex = 2;
            this._tbMaxPuls.Text = "115";
            this._tbMaxPuls.TextChanged += new System.EventHandler(this.ParseMaxPuls);
            // 
            // _rbKeinFacharzt
            // 
            this._rbKeinFacharzt.AutoSize = true;
            this._rbKeinFacharzt.Location = new System.Drawing.Point(27, 57);
            this._rbKeinFacharzt.Name = "_rbKeinFacharzt";
            this._rbKeinFacharzt.Size = new System.Drawing.Size(131, 17);
            this._rbKeinFacharzt.TabIndex = 1;
            this._rbKeinFacharzt.TabStop = true;
            this._rbKeinFacharzt.Text = "keine Facharztangabe";
            this._rbKeinFacharzt.UseVisualStyleBackColor = true;
            this._rbKeinFacharzt.CheckedChanged += new System.EventHandler(this.SelectionChanged);
            // 
            // _rbFacharzt
            // 
            this._rbFacharzt.AutoSize = true;
            this._rbFacharzt.Location = new System.Drawing.Point(27, 31);
            this._rbFacharzt.Name = "_rbFacharzt";
            this._rbFacharzt.Size = new System.Drawing.Size(102, 17);
            this._rbFacharzt.TabIndex = 0;
            this._rbFacharzt.TabStop = true;
            this._rbFacharzt.Text = "Facharztangabe";
            this._rbFacharzt.UseVisualStyleBackColor = true;
            this._rbFacharzt.CheckedChanged += new System.EventHandler(this.SelectionChanged);
            // 
            // _lEmpfehlungen
            // 
            this._lEmpfehlungen.AutoSize = true;
            this._lEmpfehlungen.Location = new System.Drawing.Point(3, 202);
            this._lEmpfehlungen.Name = "_lEmpfehlungen";
            this._lEmpfehlungen.Size = new System.Drawing.Size(75, 13);
            this._lEmpfehlungen.TabIndex = 25;
            this._lEmpfehlungen.Text = "Empfehlungen";
            // 
            // _tbEmpfehlungen
            // 
            this._tbEmpfehlungen.Location = new System.Drawing.Point(6, 218);
            this._tbEmpfehlungen.Multiline = true;
            this._tbEmpfehlungen.Name = "_tbEmpfehlungen";
            this._tbEmpfehlungen.Size = new System.Drawing.Size(519, 38);
            this._tbEmpfehlungen.TabIndex = 24;
            // 
            // _lZeitpunkt
            // 
            this._lZeitpunkt.AutoSize = true;
            this._lZeitpunkt.Location = new System.Drawing.Point(286, 19);
            this._lZeitpunkt.Name = "_lZeitpunkt";
            this._lZeitpunkt.Size = new System.Drawing.Size(52, 13);
            this._lZeitpunkt.TabIndex = 26;
            this._lZeitpunkt.Text = "Zeitpunkt";
            // 
            // _lBehandlungsart
            // 
            this._lBehandlungsart.AutoSize = true;
            this._lBehandlungsart.Location = new System.Drawing.Point(419, 19);
            this._lBehandlungsart.Name = "_lBehandlungsart";
            this._lBehandlungsart.Size = new System.Drawing.Size(81, 13);
            this._lBehandlungsart.TabIndex = 27;
            this._lBehandlungsart.Text = "Behandlungsart";
            // 
            // _buttonNetDoctor
            // 
            this._buttonNetDoctor.Cursor = System.Windows.Forms.Cursors.Hand;
            this._buttonNetDoctor.Image = ((System.Drawing.Image)(resources.GetObject("_buttonNetDoctor.Image")));
            this._buttonNetDoctor.Location = new System.Drawing.Point(421, 218);
            this._buttonNetDoctor.Name = "_buttonNetDoctor";
            this._buttonNetDoctor.Size = new System.Drawing.Size(104, 37);
            this._buttonNetDoctor.TabIndex = 28;
            this._buttonNetDoctor.UseVisualStyleBackColor = true;
            this._buttonNetDoctor.Visible = false;
            this._buttonNetDoctor.Click += new System.EventHandler(this._buttonNetDoctor_Click);
            // 
            // Cardio
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._buttonNetDoctor);
            this.Controls.Add(this._lBehandlungsart);
            this.Controls.Add(this._lZeitpunkt);
            this.Controls.Add(this._lEmpfehlungen);
            this.Controls.Add(this._tbEmpfehlungen);
            this.Controls.Add(this._gbMaxpuls);
            this.Controls.Add(this._lbAlter);
            this.Controls.Add(this._lbBehandlungsart);
            this.Controls.Add(this._lDynamicTitle);
            this.Name = "Cardio";
            this.Size = new System.Drawing.Size(534, 262);
            this._gbMaxpuls.ResumeLayout(false);
            this._gbMaxpuls.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion
	}

	/// <summary>
	/// Maximalpuls:
	/// </summary>
	public class MaximalpulsCheck : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label _lMaxpuls;
		private EvmeVio.GUI.Controls.TouchControls.OskTextBox _tbMaxPuls;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Der maximale Puls
		/// </summary>
		private int _maxPulse = 0;
		/// <summary>
		/// Uses the same range rule as Cardio.ParseMaxPuls: true only for whole numbers from 25 to
		/// 220.
		/// </summary>
		private bool _maxPulseOK = false;

		public MaximalpulsCheck()
		{
			InitializeComponent();
		}

		protected override void OnLoad(System.EventArgs e)
		{
			if(EvmeVioApplication.Instance != null)
			{
				_lMaxpuls.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "Text");
			}
			base.OnLoad(e);
		}

		#region Properties
		internal int MaxPulse
		{
			get { return _maxPulse; }
			set 
			{ 
				_maxPulse = value;
				// Writing the text raises TextChanged when the text differs, which re-parses it
				// and updates _maxPulseOK, so a value passed in from Cardio is validated.
				_tbMaxPuls.Text = _maxPulse.ToString();
			}
		}
		#endregion 

		#region Event Handlers

		private void _tbMaxPuls_TextChanged(object sender, System.EventArgs e)
		{
			if (int.TryParse(_tbMaxPuls.Text, out _maxPulse))
			{
				if (_maxPulse < 25 || _maxPulse > 220)
				{
					_tbMaxPuls.ForeColor = EvmeVio.GUI.Controls.GUITools.GetColor(EvmeVioColors.ErrorText);
					_maxPulseOK = false;
				}
				else
				{
					_tbMaxPuls.ForeColor = EvmeVio.GUI.Controls.GUITools.GetColor(EvmeVioColors.DefaultText);
					_maxPulseOK = true;
				}
			}
			else
			{
				_tbMaxPuls.ForeColor = EvmeVio.GUI.Controls.GUITools.GetColor(EvmeVioColors.ErrorText);
				_maxPulseOK = false;
			}
		}

		public void CheckDialogFinished(EvmeVioDialog sender, SubmitEventArgs args)
		{
			// Sets Cancel and shows a message whenever the pulse is invalid, so submission never
			// passes with a value outside 25 to 220.
			if (!_maxPulseOK)
			{
				System.Windows.Forms.MessageBox.Show(GlobalizationManager.Instance.GetUIString(this.GetType(), "Fehler"));
				args.Cancel = true;
			}
		}
		#endregion

		#region Dispose and InitialiseComponent
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The pulse box starts empty until MaxPulse is assigned.
		/// </summary>
		private void InitializeComponent() 
		{
            this._lMaxpuls = new System.Windows.Forms.Label();
            this._tbMaxPuls = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this.SuspendLayout();
            // 
            // _lMaxpuls
            // 
            this._lMaxpuls.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lMaxpuls.Location = new System.Drawing.Point(12, 10);
            this._lMaxpuls.Name = "_lMaxpuls";
            this._lMaxpuls.Size = new System.Drawing.Size(305, 41);
            this._lMaxpuls.TabIndex = 0;
            this._lMaxpuls.Text = "Bitte kontrollieren Sie zur Sicherheit noch einmal den Maximalpuls:";
            this._lMaxpuls.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _tbMaxPuls
            // 
            this._tbMaxPuls.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbMaxPuls.Location = new System.Drawing.Point(127, 58);
            this._tbMaxPuls.Name = "_tbMaxPuls";
            this._tbMaxPuls.Size = new System.Drawing.Size(78, 22);
            this._tbMaxPuls.TabIndex = 1;
            this._tbMaxPuls.TextChanged += new System.EventHandler(this._tbMaxPuls_TextChanged);
            // 
            // MaximalpulsCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._tbMaxPuls);
            this.Controls.Add(this._lMaxpuls);
            this.Name = "MaximalpulsCheck";
            this.Size = new System.Drawing.Size(328, 91);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
