/*
 * Turns spinal segment indexes into localized labels and provides a two-field entry control for an
 * ailment name and its ICD-10 code, with type-ahead completion. Typing only marks a field as
 * changed. A 500 ms timer, restarted on every key, later asks the parent module for the best
 * fitting entry, writes it back and selects the completed suffix. Text the code writes itself is
 * wrapped in the _dontparse flag, so it does not mark the fields as changed again. Return raises
 * AilmentEntered or ICD10NumberEntered, Escape clears a field, and Down opens and focuses the
 * parent's suggestion list. Init must run before any key or timer tick, because almost every path
 * dereferences the parent module.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using EvmeVio.Application;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls.TouchControls;
using System.Drawing.Drawing2D;

using PrideVo.EvmeVio.Vorerkrankungen.Data.Ailments;

namespace EvmeVio.Modules.RequiredModules.Vorerkrankungen
{
    public static class Tools
    {
        /// <summary>
        /// Maps a joint index 0..30 to an "upper / lower" vertebra text. For example, id 7 gives
        /// CreateBone("HWS", 7) + " / " + CreateBone("BWS", 1). With addRegionShort, the literal,
        /// unlocalized region abbreviation is put in front.
        /// </summary>
        public static string IntravertebralIDToString(int id, bool addRegionShort)
        {
            string cregShort = string.Empty;

            // The prefix ranges are 0..7, 8..19 and 20..30, so id 24, the joint from LWS 5 to the
            // sacrum, still gets the "LWS " prefix.
            if (addRegionShort)
            {
                if (id > -1 && id < 8) cregShort = "HWS ";
                if (id > 7 && id < 20) cregShort = "BWS ";
                if (id > 19 && id < 31) cregShort = "LWS ";
            }
            
            switch (id)
            {
                case 0: return cregShort + CreateJoint("HWS", 0, "HWS", 1);
                case 1: return cregShort + CreateJoint("HWS", 1, "HWS", 2);
                case 2: return cregShort + CreateJoint("HWS", 2, "HWS", 3);
                case 3: return cregShort + CreateJoint("HWS", 3, "HWS", 4);
                case 4: return cregShort + CreateJoint("HWS", 4, "HWS", 5);
                case 5: return cregShort + CreateJoint("HWS", 5, "HWS", 6);
                case 6: return cregShort + CreateJoint("HWS", 6, "HWS", 7);
                case 7: return cregShort + CreateJoint("HWS", 7, "BWS", 1);
                case 8: return cregShort + CreateJoint("BWS", 1, "BWS", 2);
                case 9: return cregShort + CreateJoint("BWS", 2, "BWS", 3);
                case 10: return cregShort + CreateJoint("BWS", 3, "BWS", 4);
                case 11: return cregShort + CreateJoint("BWS", 4, "BWS", 5);
                case 12: return cregShort + CreateJoint("BWS", 5, "BWS", 6);
                case 13: return cregShort + CreateJoint("BWS", 6, "BWS", 7);
                case 14: return cregShort + CreateJoint("BWS", 7, "BWS", 8);
                case 15: return cregShort + CreateJoint("BWS", 8, "BWS", 9);
                case 16: return cregShort + CreateJoint("BWS", 9, "BWS", 10);
                case 17: return cregShort + CreateJoint("BWS", 10, "BWS", 11);
                case 18: return cregShort + CreateJoint("BWS", 11, "BWS", 12);
                case 19: return cregShort + CreateJoint("BWS", 12, "LWS", 1);
                case 20: return cregShort + CreateJoint("LWS", 1, "LWS", 2);
                case 21: return cregShort + CreateJoint("LWS", 2, "LWS", 3);
                case 22: return cregShort + CreateJoint("LWS", 3, "LWS", 4);
                case 23: return cregShort + CreateJoint("LWS", 4, "LWS", 5);
                case 24: return cregShort + CreateJoint("LWS", 5, "Sakrum", 1);
                case 25: return cregShort + CreateJoint("Sakrum", 1, "Sakrum", 2);
                case 26: return cregShort + CreateJoint("Sakrum", 2, "Sakrum", 3);
                case 27: return cregShort + CreateJoint("Sakrum", 3, "Sakrum", 4);
                case 28: return cregShort + CreateJoint("Sakrum", 4, "Sakrum", 5);
                case 29: return cregShort + CreateJoint("Sakrum", 5, "Sakrum", 6);
                case 30: return cregShort + CreateJoint("Sakrum", 6, "Sakrum", 7);

                // Any id outside 0..30, negatives included, yields the localized generic spine
                // text without a prefix.
                default: return GlobalizationManager.Instance.GetUIString(typeof(Tools), "Wirbelsaeule");
            }
        }

        /// <summary>
        /// Joins two bone labels with " / ", and each side is localized on its own.
        /// </summary>
        internal static string CreateJoint(string region1, int w1, string region2, int w2)
        {
            return CreateBone(region1, w1) + " / " + CreateBone(region2, w2);
        }

        internal static string CreateBone(string region, int w)
        {
            // The region only completes the lookup key ("Wirbel." + region), and the number is
            // appended as plain digits. For example, region "BWS" with w 3 gives the "Wirbel.BWS"
            // string followed by "3".
            return GlobalizationManager.Instance.GetUIString(typeof(Tools), "Wirbel." + region) + w.ToString();
        }

        /// <summary>
        /// Maps a single vertebra index to its label, using prefix ranges 0..6, 7..18 and 19..30,
        /// each one lower than the joint ranges in IntravertebralIDToString.
        /// </summary>
        public static string WirbelIDToString(int id, bool addRegionShort)
        {
            string cregShort = string.Empty;

            if (addRegionShort)
            {
                if (id > -1 && id < 7) cregShort = "HWS ";
                if (id > 6 && id < 19) cregShort = "BWS ";
                if (id > 18 && id < 31) cregShort = "LWS ";
            }

            switch (id)
            {
                case 0: return cregShort + CreateBone("HWS", 1);
                case 1: return cregShort + CreateBone("HWS", 2);
                case 2: return cregShort + CreateBone("HWS", 3);
                case 3: return cregShort + CreateBone("HWS", 4);
                case 4: return cregShort + CreateBone("HWS", 5);
                case 5: return cregShort + CreateBone("HWS", 76); //nähmlich 6+7, wenn sich da jemand auskennt, kann der Wirbel weggelassen werden  
                case 6: return cregShort + CreateBone("HWS", 1);
                case 7: return cregShort + CreateBone("BWS", 1);
                case 8: return cregShort + CreateBone("BWS", 2);
                case 9: return cregShort + CreateBone("BWS", 3);
                case 10: return cregShort + CreateBone("BWS", 4);
                case 11: return cregShort + CreateBone("BWS", 5);
                case 12: return cregShort + CreateBone("BWS", 6);
                case 13: return cregShort + CreateBone("BWS", 7);
                case 14: return cregShort + CreateBone("BWS", 8);
                case 15: return cregShort + CreateBone("BWS", 9);
                case 16: return cregShort + CreateBone("BWS", 10);
                case 17: return cregShort + CreateBone("BWS", 11);
                case 18: return cregShort + CreateBone("BWS", 12);
                case 19: return cregShort + CreateBone("LWS", 1);
                case 20: return cregShort + CreateBone("LWS", 2);
                case 21: return cregShort + CreateBone("LWS", 3);
                case 22: return cregShort + CreateBone("LWS", 4);
                case 23: return cregShort + CreateBone("LWS", 5);
                case 24: return cregShort + CreateBone("Sakrum", 1); //div. Sakral-Wirbel zusammen gefasst
                case 25: return cregShort + CreateBone("Sakrum", 1);
                case 26: return cregShort + CreateBone("Sakrum", 1);
                case 27: return cregShort + CreateBone("Sakrum", 1);
                case 28: return cregShort + CreateBone("Sakrum", 1);
                case 29: return cregShort + CreateBone("Sakrum", 1);
                case 30: return cregShort + CreateBone("Sakrum", 1);

                // Uses the same fallback as for joints: out-of-range ids give the localized
                // generic spine text.
                default: return GlobalizationManager.Instance.GetUIString(typeof(Tools), "Wirbelsaeule");
            }
        }
    }

    [Localizable(true)]
    public class VorerkrankungInputControl : UserControl
    {
        /// <summary>
        /// Raised while the code itself writes into the text boxes, so the TextChanged handlers do
        /// not treat those writes as user typing.
        /// </summary>
        bool _dontparse = false;
        /// <summary>
        /// Holds the last best match the parent module returned for each field; it is empty when
        /// nothing fits.
        /// </summary>
        string _fitting_Ailment = string.Empty;
        string _fitting_ICD10 = string.Empty;

        /// <summary>
        /// Holds the text the user had typed when the last lookup ran; its length is where the
        /// auto-selected completion starts.
        /// </summary>
        string _entered_Ailment = string.Empty;
        string _entered_ICD10 = string.Empty;

        /// <summary>
        /// These dirty flags are set by user typing and consumed by the next timer tick or by the
        /// Backspace, Return and Escape handling.
        /// </summary>
        bool _VKTextChanged = false;
        bool _ICDTextChanged = false;

        /// <summary>
        /// Assigned by Init and needed by the BestMatch setters, the key handler and the timer
        /// tick.
        /// </summary>
        Module _ParentInstance = null;

        private IContainer components;
        private OskTextBox _tbVE;
        private OskTextBox _tbICD10;
        private Label _lVK;
        private Label _lICD;
        private Timer _timer_VKParser;

        /// <summary>
        /// Declared as plain EventHandler but raised with AilmentEnteredEventArgs or
        /// ICD10NumberEnteredEventArgs holding the field text, so handlers must cast the args.
        /// </summary>
        public event EventHandler AilmentEntered;
        public event EventHandler ICD10NumberEntered;

        public VorerkrankungInputControl()
        {
            InitializeComponent();
        }

        public void Init(Module ParentInstance)
        {
            _ParentInstance = ParentInstance;
        }

        protected override void OnLoad(EventArgs e)
        {
            // Without an application instance, the labels keep the texts set in
            // InitializeComponent.
            if (EvmeVioApplication.Instance != null)
            {
                _lVK.Text = GlobalizationManager.Instance.GetUIString(GetType(), "Vorerkrankung");
                _lICD.Text = GlobalizationManager.Instance.GetUIString(GetType(), "ICD10");
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// The setter applies a suggestion: it shows help for the matching ailment, writes the full
        /// name into the box and selects the part beyond what was typed, so the next keystroke
        /// replaces the suggestion.
        /// </summary>
        internal string BestMatchVE
        {
            get { return _fitting_Ailment; }
            set
            {
                // Stopping the timer and raising _dontparse keeps the coming text write from
                // counting as typing and from triggering a lookup in the middle of the update.
                _timer_VKParser.Stop();
                _dontparse = true;

                _fitting_Ailment = value;
                if (_fitting_Ailment != string.Empty)
                {
                    Ailment a = _ParentInstance._ailmentStructure.GetAilmentByName(_fitting_Ailment);
                    _ParentInstance.ShowHelp(a, _tbVE);

                    _tbVE.Text = _fitting_Ailment;
                    // For example, typed "Asth" (length 4) with match "Asthma" (length 6) selects
                    // from index 4 with length 2, which highlights "ma".
                    _tbVE.Select(_entered_Ailment.Length, _fitting_Ailment.Length - _entered_Ailment.Length);
                }
                else
                {
                    // An empty match clears the help for this field and leaves the text as the
                    // user typed it.
                    _ParentInstance.ShowHelp(null, _tbVE);
                }
                // Cleared after the write, so the tick after the restart does not look up the
                // completed text again.
                _VKTextChanged = false;
                _dontparse = false;
                _timer_VKParser.Start();
            }
        }

        /// <summary>
        /// Uses the same completion logic as BestMatchVE, applied to the ICD-10 box and a lookup by
        /// code.
        /// </summary>
        internal string BestMatchICD
        {
            get { return _fitting_ICD10; }
            set
            {
                _timer_VKParser.Stop();
                _dontparse = true;

                _fitting_ICD10 = value;
                if (_fitting_ICD10 != string.Empty)
                {
                    Ailment a = _ParentInstance._ailmentStructure.GetAilmentByICDC10(_fitting_ICD10);
                    _ParentInstance.ShowHelp(a, _tbICD10);

                    _tbICD10.Text = _fitting_ICD10;
                    _tbICD10.Select(_entered_ICD10.Length, _fitting_ICD10.Length - _entered_ICD10.Length);
                }
                else
                {
                    _ParentInstance.ShowHelp(null, _tbICD10);
                }
                _ICDTextChanged = false;
                _dontparse = false;
                _timer_VKParser.Start();
            }
        }

        /// <summary>
        /// Writes a chosen entry into the boxes without marking them dirty, and a null argument
        /// leaves that box unchanged. The timer is not touched, so a flag set earlier still
        /// triggers the next tick.
        /// </summary>
        internal void FillinSelectedAilment(string ail, string icd)
        {
            _dontparse = true;
            if (icd != null) _tbICD10.Text = icd;
            if (ail != null) _tbVE.Text = ail;
            _dontparse = false;
        }

        /// <summary>
        /// A user edit only raises the flag; the lookup itself waits for the timer tick.
        /// </summary>
        private void _tbVE_TextChanged(object sender, EventArgs e)
        {
            if (!_dontparse)
            {
                _VKTextChanged = true;
            }
        }

        private void _tbICD10_TextChanged(object sender, EventArgs e)
        {
            if (!_dontparse)
            {
                _ICDTextChanged = true;
            }
        }

        /// <summary>
        /// KeyDown handler for both boxes: every key stops the timer and restarts it at the end, so
        /// the lookup waits 500 ms after the last keystroke.
        /// </summary>
        private void timer_restart(object sender, KeyEventArgs e)
        {
            _timer_VKParser.Stop();

            if (e != null)
            {
                // Backspace clears the dirty flag and asks the parent for a fit of the shortened
                // text right away. The returned match is not written back, so no completion is
                // selected again after deleting.
                if (e.KeyCode == System.Windows.Forms.Keys.Back)
                {
                    if (sender == _tbICD10)
                    {
                        _ICDTextChanged = false;
                        _ParentInstance.GetBestFitForICD10(_tbICD10.Text);
                    }
                    if (sender == _tbVE)
                    {
                        _VKTextChanged = false;
                        _ParentInstance.GetBestFitForAilment(_tbVE.Text);
                    }
                }

                // Down only acts on non-empty text. It opens the list through a fresh lookup if
                // the parent is not showing it, then moves focus to the parent's list for that
                // field.
                if (e.KeyCode == System.Windows.Forms.Keys.Down)
                {
                    TextBox tb = (TextBox)sender;
                    if (tb != null && tb.Text != string.Empty)
                    {
                        // The boxes are told apart by the Name set in InitializeComponent, so this
                        // branch depends on those exact names.
                        if (tb.Name == "_tbVE")
                        {
                            if (!_ParentInstance.AilmentListIsVisisble)
                            {
                                ShowAilmentList();
                            }
                            _ParentInstance.FocusTextbox(Module.SenderType.Vorerkrankung);
                        }
                        else if (tb.Name == "_tbICD10")
                        {
                            if (!_ParentInstance.ICD10ListVisible)
                            {
                                ShowICD10List();
                            }
                            _ParentInstance.FocusTextbox(Module.SenderType.ICD10);
                        }
                    }
                }

                // Return submits the field's current text, including any accepted completion, and
                // marking the key handled keeps it from reaching the box.
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if (sender == _tbICD10)
                    {
                        _ICDTextChanged = false;

                        e.Handled = true;
                        e.SuppressKeyPress = true;
                        ICDEntered();
                    }
                    if (sender == _tbVE)
                    {
                        _VKTextChanged = false;

                        e.Handled = true;
                        e.SuppressKeyPress = true;
                        VKEntered();
                    }
                }

                // Escape empties the box and passes the empty text to the parent's lookup. The
                // flag is cleared before the write while _dontparse is off, so the write sets it
                // again unless the box was already empty. The next tick then looks up the empty
                // text as well.
                if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                {
                    if (sender == _tbICD10)
                    {
                        _ICDTextChanged = false;

                        e.Handled = true;
                        e.SuppressKeyPress = true;
                        _tbICD10.Text = "";
                        _ParentInstance.GetBestFitForICD10(_tbICD10.Text);
                    }
                    if (sender == _tbVE)
                    {
                        _VKTextChanged = false;
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                        _tbVE.Text = "";
                        _ParentInstance.GetBestFitForAilment(_tbVE.Text);
                    }
                }
            }

            // This starts the timer on the first key; it is not enabled at creation, so no ticks
            // happen before the user types or a BestMatch setter runs.
            _timer_VKParser.Start();
        }

        /// <summary>
        /// KeyUp counterpart of timer_restart. Return was already handled on KeyDown, so here it
        /// only restarts the wait.
        /// </summary>
        private void timer_restart_keyup(object sender, KeyEventArgs e)
        {
            if (e != null && e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                _timer_VKParser.Stop();
                _timer_VKParser.Start();
                return;
            }
            // Every other key runs the full KeyDown logic again on release, so the Backspace, Down
            // and Escape branches run once per press and once per release.
            timer_restart(sender, e);
        }

        /// <summary>
        /// Raises AilmentEntered with the box text, and only when a handler is attached.
        /// </summary>
        private void VKEntered()
        {
            if (AilmentEntered != null)
            {
                AilmentEntered(this, new AilmentEnteredEventArgs(_tbVE.Text));
            }
        }

        private void ICDEntered()
        {
            if (ICD10NumberEntered != null)
            {
                ICD10NumberEntered(this, new ICD10NumberEnteredEventArgs(_tbICD10.Text));
            }
        }

        /// <summary>
        /// Remembers the typed text as the start of the completion, then sends the parent's best
        /// fit through BestMatchVE, which writes and selects it.
        /// </summary>
        private void ShowAilmentList()
        {
            _entered_Ailment = _tbVE.Text;
            BestMatchVE = _ParentInstance.GetBestFitForAilment(_entered_Ailment);
            _VKTextChanged = false;
        }

        private void ShowICD10List()
        {
            _entered_ICD10 = _tbICD10.Text;
            BestMatchICD = _ParentInstance.GetBestFitForICD10(_entered_ICD10);
            _ICDTextChanged = false;
        }

        /// <summary>
        /// Once started, the timer keeps firing every 500 ms and only acts on fields the user
        /// changed since the last lookup.
        /// </summary>
        private void _timer_VKParser_Tick(object sender, EventArgs e)
        {
            // Both fields are checked on their own, so edits to both are handled in the same tick,
            // ailment first.
            if ((_VKTextChanged) & (!_dontparse))
            {
                ShowAilmentList();
            }
            if ((_ICDTextChanged) & (!_dontparse))
            {
                ShowICD10List();
            }
        }

        /// <summary>
        /// Das Drücken von Enter-Taste im ailmentTextbox darf nicht zum Wizard weiterleiten
        /// </summary>
        private void keypress_catcher(object sender, KeyPressEventArgs e)
        {
            // Swallows the Enter character in both boxes, since the Return key itself is handled
            // on KeyDown.
            if (e.KeyChar == (char)(Keys.Enter))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Unlike FillinSelectedAilment, this does not raise _dontparse. Clearing therefore marks
        /// both fields dirty, and while the timer runs, the next tick looks up empty text.
        /// </summary>
        internal void ClearFields()
        {
            _tbVE.Text = string.Empty;
            _tbICD10.Text = string.Empty;
        }

        private void VorerkrankungInputControl_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// The timer was created inside components, so disposing the container also disposes the
        /// timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this._tbVE = new OskTextBox();
            this._tbICD10 = new OskTextBox();
            this._lVK = new Label();
            this._lICD = new Label();
            this._timer_VKParser = new Timer(this.components);
            this.SuspendLayout();
            // 
            // _tbVE
            // 
            this._tbVE.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._tbVE.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._tbVE.Location = new Point(6, 19);
            this._tbVE.Name = "_tbVE";
            this._tbVE.Size = new Size(390, 23);
            this._tbVE.TabIndex = 0;
            this._tbVE.TextChanged += new EventHandler(this._tbVE_TextChanged);
            this._tbVE.KeyDown += new KeyEventHandler(this.timer_restart);
            this._tbVE.KeyPress += new KeyPressEventHandler(this.keypress_catcher);
            this._tbVE.KeyUp += new KeyEventHandler(this.timer_restart_keyup);
            // 
            // _tbICD10
            // 
            this._tbICD10.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this._tbICD10.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._tbICD10.Location = new Point(402, 19);
            this._tbICD10.Name = "_tbICD10";
            this._tbICD10.Size = new Size(119, 23);
            this._tbICD10.TabIndex = 1;
            this._tbICD10.TextChanged += new EventHandler(this._tbICD10_TextChanged);
            this._tbICD10.KeyDown += new KeyEventHandler(this.timer_restart);
            this._tbICD10.KeyPress += new KeyPressEventHandler(this.keypress_catcher);
            this._tbICD10.KeyUp += new KeyEventHandler(this.timer_restart_keyup);
            // 
            // _lVK
            // 
            this._lVK.AutoSize = true;
            this._lVK.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._lVK.Location = new Point(6, 0);
            this._lVK.Name = "_lVK";
            this._lVK.Size = new Size(61, 13);
            this._lVK.TabIndex = 2;
            this._lVK.Text = "Erkrankung";
            // 
            // _lICD
            // 
            this._lICD.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this._lICD.AutoSize = true;
            this._lICD.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._lICD.Location = new Point(401, 0);
            this._lICD.Name = "_lICD";
            this._lICD.Size = new Size(41, 13);
            this._lICD.TabIndex = 3;
            this._lICD.Text = "ICD-10";
            // 
            // _timer_VKParser
            // 
            this._timer_VKParser.Interval = 500;
            this._timer_VKParser.Tick += new EventHandler(this._timer_VKParser_Tick);
            // 
            // VorerkrankungInputControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this._lICD);
            this.Controls.Add(this._lVK);
            this.Controls.Add(this._tbICD10);
            this.Controls.Add(this._tbVE);
            this.Name = "VorerkrankungInputControl";
            this.Size = new Size(529, 47);
            this.Load += new EventHandler(this.VorerkrankungInputControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
