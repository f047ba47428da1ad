/*
 * Collects details for an ailment the user names in free text: body area, location, how long ago,
 * treatment type and an advice text. These are exposed as list IDs and a combined description.
 * OnLoad fills the four lists with localized IdLbObject items numbered by position. Every list,
 * plus the name box, feeds SelectionChanged, which keeps the completeness flag and the stored name
 * current. On submit, the hosting dialog is expected to call CheckDialogFinished, which blocks
 * until every list has a selection and the name is not empty, then asks an Akut popup for the
 * acute status.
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


#endregion

namespace EvmeVio.Modules.RequiredModules.Vorerkrankungen.Popups
{
    public class Unknown : UserControl
    {
        private OskTextBox _tbEmpfehlungen;
        private OskTextBox _tbName;

        /// <summary>
        /// Required because the designer needs it
        /// </summary>
        private IContainer components;
        private ListBox _lbArea;
        private ListBox _lbLokation;
        private ListBox _lbAlter;
        private ListBox _lbBehandlungsart;
        private Label _lDynamicTitle;
        /// <summary>
        /// Set only by CheckDialogFinished, from the Akut popup's result.
        /// </summary>
        private bool _isakut;
        /// <summary>
        /// True only when all four lists have a selection and the name box is not empty.
        /// </summary>
        private bool _allSelected;
        /// <summary>
        /// Mirrors the name text box; both the Ailment setter and SelectionChanged keep it in sync.
        /// </summary>
        private string _ailment = string.Empty;
        private Label _lEmpfehlungen;
        private Button _buttonNetDoctor;

        public Unknown()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            _lEmpfehlungen.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "Text.Empfehlungen");
            _lDynamicTitle.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "Titel");
            _buttonNetDoctor.Text = GlobalizationManager.Instance.GetUIString(this.GetType(), "OnlineSuche");
            // Nur vorläufig, bis die Empfehlungen gut sind
            _buttonNetDoctor.Visible = false;
            // The age list starts at key Zeitraum1 but IDs still start at 0. So the Zeitraum1 item
            // has ID 0 and the Zeitraum10 item has ID 9, ten entries in all.
            string[] strings2 = new string[] 
            { 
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
            // Clearing drops the designer's plain string items, so the ID getters' casts to
            // IdLbObject hold.
            _lbAlter.Items.Clear();
            int i = 0;
            foreach (string str2 in strings2)
            {
                IdLbObject item = new IdLbObject();
                item.ID = i;
                item.Name = str2;
                _lbAlter.Items.Add(item);
                i++;
            }
            string[] strings3 = new string[] 
            { 
                GlobalizationManager.Instance.GetUIString(this.GetType(),"Region0"),
                GlobalizationManager.Instance.GetUIString(this.GetType(),"Region1"), 
                GlobalizationManager.Instance.GetUIString(this.GetType(),"Region2"),
                GlobalizationManager.Instance.GetUIString(this.GetType(),"Region3"),
                GlobalizationManager.Instance.GetUIString(this.GetType(),"Region4")
            };
            // Area entries Region0 to Region4 get IDs 0 to 4 in order.
            _lbArea.Items.Clear();
            i = 0;
            foreach (string str3 in strings3)
            {
                IdLbObject item = new IdLbObject();
                item.ID = i;
                item.Name = str3;
                _lbArea.Items.Add(item);
                i++;
            }
            // Treatment entries Behandlung0 to Behandlung2 get IDs 0 to 2.
            this._lbBehandlungsart.Items.Clear();
            strings2 = new string[]
            {
                GlobalizationManager.Instance.GetUIString(this.GetType(),"Behandlung0"),
                GlobalizationManager.Instance.GetUIString(this.GetType(),"Behandlung1"),
                GlobalizationManager.Instance.GetUIString(this.GetType(),"Behandlung2")
            };
            i = 0;
            foreach (string str2 in strings2)
            {
                IdLbObject item = new IdLbObject();
                item.ID = i;
                item.Name = str2;
                _lbBehandlungsart.Items.Add(item);
                i++;
            }
            // Location entries Lokation0 to Lokation4 get IDs 0 to 4. The Clear calls in this
            // method discard any selection made before load.
            _lbLokation.Items.Clear();
            strings2 = new string[]
            {
                GlobalizationManager.Instance.GetUIString(this.GetType(),"Lokation0"),
                GlobalizationManager.Instance.GetUIString(this.GetType(),"Lokation1"),
                GlobalizationManager.Instance.GetUIString(this.GetType(),"Lokation2"),
                GlobalizationManager.Instance.GetUIString(this.GetType(),"Lokation3"),
                GlobalizationManager.Instance.GetUIString(this.GetType(),"Lokation4")
            };
            i = 0;
            foreach (string str2 in strings2)
            {
                IdLbObject item = new IdLbObject();
                item.ID = i;
                item.Name = str2;
                _lbLokation.Items.Add(item);
                i++;
            }
            base.OnLoad(e);
        }

        public string Ailment
        {
            get { return _ailment; }
            set
            {
                // Writing the text box fires its TextChanged, so SelectionChanged runs, stores the
                // box text back into _ailment and refreshes the completeness flag.
                _ailment = value;
                _tbName.Text = _ailment;
            }
        }

        public int LokationID
        {
            get
            {
                // Needs a selected item; the ID is the item's position from OnLoad.
                return ((IdLbObject)_lbLokation.SelectedItem).ID;
            }
            set
            {
                // Selects by position: -1 clears the selection, and an index outside the list
                // throws ArgumentOutOfRangeException. Set it after OnLoad, whose Clear discards
                // selections.
                _lbLokation.SelectedIndex = value;
            }
        }

        public int AreaID
        {
            get
            {
                return ((IdLbObject)_lbArea.SelectedItem).ID;
            }
            set
            {
                // Same rules as LokationID: it selects by position, and a value set before OnLoad
                // is lost when the list is rebuilt.
                _lbArea.SelectedIndex = value;
            }
        }

        public bool IsAkut
        {
            get { return _isakut; }
        }

        public string AlternateAdviceText
        {
            // Returned without any flag check, and the caller can prefill it through the setter.
            get { return _tbEmpfehlungen.Text; }
            set { _tbEmpfehlungen.Text = value; }
        }

        public int AilmentAge
        {
            get
            {
                // Position of the selected age item, where 0 is the Zeitraum1 entry. Throws when
                // nothing is selected.
                return ((IdLbObject)_lbAlter.SelectedItem).ID;
            }
        }

        public int TreatmentType
        {
            get
            {
                return ((IdLbObject)_lbBehandlungsart.SelectedItem).ID;
            }
        }

        public string AdditionalDescription
        {
            get
            {
                string item = string.Empty;
                // The format is area, a space, location, then age and treatment separated by
                // commas, e.g. names A, B, C and D give "A B, C, D".
                item = ((IdLbObject)_lbArea.SelectedItem).Name + " " + ((IdLbObject)_lbLokation.SelectedItem).Name + ", " + ((IdLbObject)_lbAlter.SelectedItem).Name + ", " + ((IdLbObject)_lbBehandlungsart.SelectedItem).Name;
                return item;
            }
        }

        private void SelectionChanged(object sender, EventArgs e)
        {
            // Recomputed from scratch on every list change or name edit.
            _allSelected = _lbArea.SelectedIndex != -1 && _lbAlter.SelectedIndex != -1 && _lbBehandlungsart.SelectedIndex != -1 && _lbLokation.SelectedIndex != -1 && _tbName.Text != string.Empty;
            // The typed name overwrites _ailment here, so Ailment returns what the box holds after
            // any edit.
            _ailment = _tbName.Text;
        }

        public void CheckDialogFinished(EvmeVioDialog sender, SubmitEventArgs args)
        {
            // Refreshes the flag and the stored name from the current control state before
            // deciding the submit.
            SelectionChanged(sender, new EventArgs());

            // Keeps the dialog open until all four lists and the name are filled; in that case
            // IsAkut is left unchanged.
            args.Cancel = !_allSelected;

            if (_allSelected)
            {
                // There is no always-acute shortcut here, since there is no ailment record; once
                // everything is filled, the popup is shown.
                Akut popup = new Akut();
                // The first two age entries, IDs 0 and 1 from keys Zeitraum1 and Zeitraum2,
                // preselect acute. In Other, the same indices hold the Zeitraum0 and Zeitraum1
                // entries.
                if (_lbAlter.SelectedIndex < 2)
                {
                    popup.IsAkut = true;
                }
                // The popup is requested 155 wider and 122 taller than its own size. A Cancel
                // result from it cancels the submit too.
                if (EvmeVioUI.Instance.ShowDialog(popup, GlobalizationManager.Instance.GetUIString(this.GetType(), "AkutStatus"), popup.Width + 155, popup.Height + 122, true, true) == DialogResult.Cancel)
                {
                    args.Cancel = true;
                }
                // Read even when the popup was cancelled.
                _isakut = popup.IsAkut;
            }
        }

        private void _buttonNetDoctor_Click(object sender, EventArgs e)
        {
            // Searches online for the typed name, escaped for the query string, plus the language
            // code. OnLoad hides this button.
            Process.Start("http://search.netdoktor.com/results.html?qt=" + Uri.EscapeDataString(_tbName.Text ?? string.Empty) + "&col=depuball&la=" + GlobalizationManager.LanguageCode);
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
        /// Builds the layout and wires the name box and all four lists to SelectionChanged; the
        /// advice box has no handler. The German list items set here are replaced in OnLoad.
        /// </summary>
        private void InitializeComponent()
        {
            this._lEmpfehlungen = new System.Windows.Forms.Label();
            this._tbEmpfehlungen = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._tbName = new EvmeVio.GUI.Controls.TouchControls.OskTextBox();
            this._lbArea = new System.Windows.Forms.ListBox();
            this._lbLokation = new System.Windows.Forms.ListBox();
            this._lbAlter = new System.Windows.Forms.ListBox();
            this._lbBehandlungsart = new System.Windows.Forms.ListBox();
            this._lDynamicTitle = new System.Windows.Forms.Label();
            this._buttonNetDoctor = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _lEmpfehlungen
            // 
            this._lEmpfehlungen.AutoSize = true;
            this._lEmpfehlungen.Location = new System.Drawing.Point(3, 202);
            this._lEmpfehlungen.Name = "_lEmpfehlungen";
            this._lEmpfehlungen.Size = new System.Drawing.Size(75, 13);
            this._lEmpfehlungen.TabIndex = 33;
            this._lEmpfehlungen.Text = "Empfehlungen";
            // 
            // _tbEmpfehlungen
            // 
            this._tbEmpfehlungen.Location = new System.Drawing.Point(6, 218);
            this._tbEmpfehlungen.Multiline = true;
            this._tbEmpfehlungen.Name = "_tbEmpfehlungen";
            this._tbEmpfehlungen.Size = new System.Drawing.Size(588, 38);
            this._tbEmpfehlungen.TabIndex = 32;
            // 
            // _tbName
            // 
            this._tbName.Location = new System.Drawing.Point(6, 22);
            this._tbName.Name = "_tbName";
            this._tbName.Size = new System.Drawing.Size(588, 20);
            this._tbName.TabIndex = 31;
            this._tbName.TextChanged += new System.EventHandler(this.SelectionChanged);
            // 
            // _lbArea
            // 
            this._lbArea.FormattingEnabled = true;
            this._lbArea.HorizontalScrollbar = true;
            this._lbArea.Items.AddRange(new object[] {
            "Kopf",
            "Schulter",
            "Hüfte"});
            this._lbArea.Location = new System.Drawing.Point(6, 48);
            this._lbArea.Name = "_lbArea";
            this._lbArea.Size = new System.Drawing.Size(244, 147);
            this._lbArea.TabIndex = 30;
            this._lbArea.SelectedIndexChanged += new System.EventHandler(this.SelectionChanged);
            // 
            // _lbLokation
            // 
            this._lbLokation.FormattingEnabled = true;
            this._lbLokation.HorizontalScrollbar = true;
            this._lbLokation.Items.AddRange(new object[] {
            "rechts",
            "links",
            "beidseits",
            "nicht zutreffend",
            "- keine Angabe"});
            this._lbLokation.Location = new System.Drawing.Point(256, 48);
            this._lbLokation.Name = "_lbLokation";
            this._lbLokation.Size = new System.Drawing.Size(96, 147);
            this._lbLokation.TabIndex = 29;
            this._lbLokation.SelectedIndexChanged += new System.EventHandler(this.SelectionChanged);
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
            this._lbAlter.Location = new System.Drawing.Point(358, 48);
            this._lbAlter.Name = "_lbAlter";
            this._lbAlter.Size = new System.Drawing.Size(127, 147);
            this._lbAlter.TabIndex = 28;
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
            this._lbBehandlungsart.Location = new System.Drawing.Point(491, 48);
            this._lbBehandlungsart.Name = "_lbBehandlungsart";
            this._lbBehandlungsart.Size = new System.Drawing.Size(103, 147);
            this._lbBehandlungsart.TabIndex = 27;
            this._lbBehandlungsart.SelectedIndexChanged += new System.EventHandler(this.SelectionChanged);
            // 
            // _lDynamicTitle
            // 
            this._lDynamicTitle.AutoSize = true;
            this._lDynamicTitle.Location = new System.Drawing.Point(3, 0);
            this._lDynamicTitle.Name = "_lDynamicTitle";
            this._lDynamicTitle.Size = new System.Drawing.Size(62, 13);
            this._lDynamicTitle.TabIndex = 26;
            this._lDynamicTitle.Text = "Erkrankung";
            // 
            // _buttonNetDoctor
            // 
            this._buttonNetDoctor.Cursor = System.Windows.Forms.Cursors.Hand;
            this._buttonNetDoctor.Image = global::EvmeVio.Modules.RequiredModules.Properties.Resources.world_link;
            this._buttonNetDoctor.Location = new System.Drawing.Point(490, 218);
            this._buttonNetDoctor.Name = "_buttonNetDoctor";
            this._buttonNetDoctor.Size = new System.Drawing.Size(104, 37);
            this._buttonNetDoctor.TabIndex = 34;
            this._buttonNetDoctor.Text = "Suche online...";
            this._buttonNetDoctor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._buttonNetDoctor.UseVisualStyleBackColor = true;
            this._buttonNetDoctor.Visible = false;
            this._buttonNetDoctor.Click += new System.EventHandler(this._buttonNetDoctor_Click);
            // 
            // Unknown
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._buttonNetDoctor);
            this.Controls.Add(this._lEmpfehlungen);
            this.Controls.Add(this._tbEmpfehlungen);
            this.Controls.Add(this._tbName);
            this.Controls.Add(this._lbArea);
            this.Controls.Add(this._lbLokation);
            this.Controls.Add(this._lbAlter);
            this.Controls.Add(this._lbBehandlungsart);
            this.Controls.Add(this._lDynamicTitle);
            this.Name = "Unknown";
            this.Size = new System.Drawing.Size(601, 262);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
