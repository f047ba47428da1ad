/*
 * Collects two details for an ailment passed in through Ailment: how long ago it occurred and how
 * it was treated. It also holds an editable advice text, and exposes the choices as list IDs plus
 * a combined description. OnLoad replaces the designer list entries with localized IdLbObject
 * items whose IDs are their positions. The hosting dialog is expected to call CheckDialogFinished
 * on submit. That call blocks submission until both lists have a selection, then sets IsAkut
 * either straight from the ailment or through an Akut popup.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;


using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.Application.Globalization;
using EvmeVio.Application;


#endregion

namespace EvmeVio.Modules.RequiredModules.Vorerkrankungen.Popups
{
    public class Other : UserControl
    {
        /// <summary>
        /// Gates AlternateAdviceText; it starts true, and the advice box's TextChanged handler sets
        /// it to true again.
        /// </summary>
        private bool _differentAdviceText = true;
        private PrideVo.EvmeVio.Vorerkrankungen.Data.Ailments.Ailment _ailment;
        private PrideVo.EvmeVio.Vorerkrankungen.Data.IDataStructure _ailmentStructure;

        /// <summary>
        /// Required because the designer needs it
        /// </summary>
        private IContainer components;
        private ListBox _lbAlter;
        private ListBox _lbBehandlungsart;
        private Label _lDynamicTitle;
        /// <summary>
        /// Cached by SelectionChanged: true only while both list boxes have a selection.
        /// CheckDialogFinished reads it.
        /// </summary>
        private bool _allSelected;
        /// <summary>
        /// Result of the acute decision in CheckDialogFinished; stays false until a submit gets
        /// that far.
        /// </summary>
        private bool _isAkut;
        private Label _lEmpfehlungen;
        private OskTextBox _tbEmpfehlungen;
        private Button _buttonNetDoctor;

        public Other()
        {
            InitializeComponent();
        }

        internal PrideVo.EvmeVio.Vorerkrankungen.Data.Ailments.Ailment Ailment
        {
            get { return _ailment; }
            // A null value is ignored, so the previous ailment, title and advice text stay in
            // place.
            set
            {
                //We really accept null here
                if (value == null) return;
                _ailment = value;
                // The title is the localized "Titel" string, a space, then the ailment name. The
                // advice box is then prefilled with the ailment's remark, which fires its
                // TextChanged handler.
                _lDynamicTitle.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "Titel") + " " + _ailment.Name;
                _tbEmpfehlungen.Text = _ailment.Remark;
            }
        }

        public PrideVo.EvmeVio.Vorerkrankungen.Data.IDataStructure AilmentStructure
        {
            set { _ailmentStructure = value; }
        }

        public bool IsAkut
        {
            get { return _isAkut; }
        }

        public string AlternateAdviceText
        {
            get {
                // While the flag is set, this returns the box contents, which may be the prefilled
                // remark or the user's edit; otherwise it returns an empty string.
                if (_differentAdviceText)
                    return _tbEmpfehlungen.Text;
                return String.Empty;
            }
        }

        public int AilmentAge
        {
            get
            {
                // The ID is the item's position as assigned in OnLoad (0 to 10). Needs a selection
                // and the IdLbObject items OnLoad adds, otherwise the cast or dereference throws.
                return ((IdLbObject)_lbAlter.SelectedItem).ID;
            }
        }

        public int TreatmentType
        {
            get
            {
                // The ID is 0, 1 or 2 by position, as assigned in OnLoad; same preconditions as
                // AilmentAge.
                return ((IdLbObject)_lbBehandlungsart.SelectedItem).ID;
            }
        }

        public string AdditionalDescription
        {
            get
            {
                string item = string.Empty;
                // Joins the two selected display names with a comma and a space, e.g. names A and
                // B give "A, B".
                item = ((IdLbObject)_lbAlter.SelectedItem).Name + ", " + ((IdLbObject)_lbBehandlungsart.SelectedItem).Name;
                return item;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // The lists are relocalized only when the application instance exists. Otherwise the
            // designer's plain string items stay, and the ID getters' casts to IdLbObject would
            // fail on them.
            if (EvmeVioApplication.Instance != null)
            {
                _lEmpfehlungen.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "Text.Empfehlungen");
                _buttonNetDoctor.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "OnlineSuche");

                // Nur vorläufig, bis die Empfehlungen gut sind
                _buttonNetDoctor.Visible = false;

                string[] strings = new string[] 
                { 
                    GlobalizationManager.Instance.GetUIString(this.GetType(),"Zeitraum0"),
                    GlobalizationManager.Instance.GetUIString(this.GetType(),"Zeitraum1"), 
                    GlobalizationManager.Instance.GetUIString(this.GetType(),"Zeitraum2"),
                    GlobalizationManager.Instance.GetUIString(this.GetType(),"Zeitraum3"),
                    GlobalizationManager.Instance.GetUIString(this.GetType(),"Zeitraum4"),
                    GlobalizationManager.Instance.GetUIString(this.GetType(),"Zeitraum5"),
                    GlobalizationManager.Instance.GetUIString(this.GetType(),"Zeitraum6"),
                    GlobalizationManager.Instance.GetUIString(this.GetType(),"Zeitraum7"),
                    GlobalizationManager.Instance.GetUIString(this.GetType(),"Zeitraum8"),
                    GlobalizationManager.Instance.GetUIString(this.GetType(),"Zeitraum9"),
                    GlobalizationManager.Instance.GetUIString(this.GetType(),"Zeitraum10")  
                };
                // Clearing drops the designer items, so each list holds only IdLbObject entries.
                // The running index makes each ID equal the item's position, so key Zeitraum3
                // becomes ID 3.
                _lbAlter.Items.Clear();
                int i = 0;

                foreach (string str in strings)
                {
                    IdLbObject item = new IdLbObject();
                    item.ID = i;
                    item.Name = str;
                    _lbAlter.Items.Add(item);
                    i++;
                }

                _lbBehandlungsart.Items.Clear();
                strings = new string[]
                {
                    GlobalizationManager.Instance.GetUIString(this.GetType(),"Behandlung0"),
                    GlobalizationManager.Instance.GetUIString(this.GetType(),"Behandlung1"),
                    GlobalizationManager.Instance.GetUIString(this.GetType(),"Behandlung2")
                };
                i = 0;
                foreach (string str in strings)
                {
                    IdLbObject item = new IdLbObject();
                    item.ID = i;
                    item.Name = str;
                    _lbBehandlungsart.Items.Add(item);
                    i++;
                }
            }
            base.OnLoad(e);
        }

        public void CheckDialogFinished(EvmeVioDialog sender, SubmitEventArgs args)
        {
            // Recomputes _allSelected from the current list state before deciding the submit.
            SelectionChanged(sender, new EventArgs());

            // Setting Cancel keeps the dialog open when either list has no selection; in that case
            // nothing else happens and IsAkut keeps its previous value.
            args.Cancel = !_allSelected;

            if (_allSelected)
            {
                // Expects Ailment to have been set, since _ailment is dereferenced here. An
                // always-acute ailment skips the popup and lets the submit go ahead.
                if (_ailment.AlwaysAcute)
                {
                    _isAkut = true;
                    return;
                }

                Akut popup = new Akut();
                // Age indices 0 and 1 (keys Zeitraum0 and Zeitraum1) preselect acute in the popup.
                // The popup's IsAkut is read back afterwards, so its final state decides.
                if (_lbAlter.SelectedIndex < 2)
                {
                    popup.IsAkut = true;
                }
                // The popup is requested 155 wider and 122 taller than its own size. A Cancel
                // result from it cancels the submit as well.
                if (EvmeVioUI.Instance.ShowDialog(popup, GlobalizationManager.Instance.GetUIString(this.GetType(), "AkutStatus"), popup.Width + 155, popup.Height + 122, true, true) == DialogResult.Cancel)
                {
                    args.Cancel = true;
                }
                // IsAkut is taken from the popup even when the popup was cancelled.
                _isAkut = popup.IsAkut;
            }
        }

        private void SelectionChanged(object sender, EventArgs e)
        {

            // SelectedIndex -1 means that list has no selected item.
            if (_lbAlter.SelectedIndex == -1 || _lbBehandlungsart.SelectedIndex == -1)
            {
                _allSelected = false;
            }
            else
            {
                _allSelected = true;
            }
        }

        private void _tbEmpfehlungen_TextChanged(object sender, EventArgs e)
        {
            // Any edit sets the flag, including the prefill done by the Ailment setter.
            _differentAdviceText = true;
        }


        private void _buttonNetDoctor_Click(object sender, EventArgs e)
        {
            // Opens a web search with the ailment's ToString escaped as the query, or empty when
            // no ailment is set, plus the current language code. OnLoad keeps this button hidden.
            Process.Start("http://search.netdoktor.com/results.html?qt=" + Uri.EscapeDataString(_ailment == null ? string.Empty : _ailment.ToString() ?? string.Empty) + "&col=depuball&la=" + GlobalizationManager.LanguageCode);
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on explicit disposal and only when it exists; base
            // disposal then releases the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires both lists and the advice box to their change handlers. The
        /// German list items added here are replaced in OnLoad when the application instance
        /// exists.
        /// </summary>
        private void InitializeComponent()
        {
            this._lbAlter = new System.Windows.Forms.ListBox();
            this._lbBehandlungsart = new System.Windows.Forms.ListBox();
            this._lDynamicTitle = new System.Windows.Forms.Label();
            this._lEmpfehlungen = new System.Windows.Forms.Label();
            this._tbEmpfehlungen = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._buttonNetDoctor = new System.Windows.Forms.Button();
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
            this._lbAlter.Location = new System.Drawing.Point(358, 35);
            this._lbAlter.Name = "_lbAlter";
            this._lbAlter.Size = new System.Drawing.Size(127, 160);
            this._lbAlter.TabIndex = 12;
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
            this._lbBehandlungsart.Location = new System.Drawing.Point(491, 35);
            this._lbBehandlungsart.Name = "_lbBehandlungsart";
            this._lbBehandlungsart.Size = new System.Drawing.Size(103, 160);
            this._lbBehandlungsart.TabIndex = 11;
            this._lbBehandlungsart.SelectedIndexChanged += new System.EventHandler(this.SelectionChanged);
            // 
            // _lDynamicTitle
            // 
            this._lDynamicTitle.AutoSize = true;
            this._lDynamicTitle.Location = new System.Drawing.Point(3, 0);
            this._lDynamicTitle.Name = "_lDynamicTitle";
            this._lDynamicTitle.Size = new System.Drawing.Size(62, 13);
            this._lDynamicTitle.TabIndex = 10;
            this._lDynamicTitle.Text = "Erkrankung";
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
            this._tbEmpfehlungen.Size = new System.Drawing.Size(588, 38);
            this._tbEmpfehlungen.TabIndex = 24;
            this._tbEmpfehlungen.TextChanged += new System.EventHandler(this._tbEmpfehlungen_TextChanged);
            // 
            // _buttonNetDoctor
            // 
            this._buttonNetDoctor.Cursor = System.Windows.Forms.Cursors.Hand;
            this._buttonNetDoctor.Image = global::EvmeVio.Modules.RequiredModules.Properties.Resources.world_link;
            this._buttonNetDoctor.Location = new System.Drawing.Point(491, 218);
            this._buttonNetDoctor.Name = "_buttonNetDoctor";
            this._buttonNetDoctor.Size = new System.Drawing.Size(104, 37);
            this._buttonNetDoctor.TabIndex = 26;
            this._buttonNetDoctor.Text = "Suche online...";
            this._buttonNetDoctor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._buttonNetDoctor.UseVisualStyleBackColor = true;
            this._buttonNetDoctor.Visible = false;
            this._buttonNetDoctor.Click += new System.EventHandler(this._buttonNetDoctor_Click);
            // 
            // Other
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._buttonNetDoctor);
            this.Controls.Add(this._lEmpfehlungen);
            this.Controls.Add(this._tbEmpfehlungen);
            this.Controls.Add(this._lbAlter);
            this.Controls.Add(this._lbBehandlungsart);
            this.Controls.Add(this._lDynamicTitle);
            this.Name = "Other";
            this.Size = new System.Drawing.Size(601, 262);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
