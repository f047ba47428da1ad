/*
 * Provides an inline editor that shows either a text box or a colour-coded combo box, depending on
 * the ExerciseDataType assigned to it. Setting ExerciseDataType picks the mode. Handled zone types
 * get a combo box filled from static item lists, which Initialize builds from dictionary entries.
 * Other types get the text box, laid out according to MultiLine. Text converts between the stored
 * value and the visible control, mapping combo selections to field codes and line breaks between
 * \n and \r\n. Key handlers on both child controls turn Enter, Tab and Shift+Tab into
 * EditorClosed, TabForward and TabBackward, each raised only while Valid holds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using log4net;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Workout.Properties;
using EvmeVio.Modules.Endurance.Pulsgrenzen;
using Resources = EvmeVio.GUI.Workout.Properties.Resources;

namespace EvmeVio.GUI.Workout.Exercises.ExerciseList
{
    public class EditorControl : UserControl
    {
        /// <summary>
        /// GetEditorMode returns TimeSpan for the time-based data types, but the visible layout
        /// comes only from SetDataType or SetStandardMode.
        /// </summary>
        public enum EditorModes
        {
            Textbox = 0,
            Combobox = 1,
            TimeSpan = 2
        }

        private static readonly ILog Logger = LogManager.GetLogger(typeof(EditorControl));

        private ExerciseDataType exerciseDataType;
        private bool multiline;

        /// <summary>
        /// These lists are shared by all instances. Each starts with a blank placeholder whose Id
        /// is 0, and every later entry's Id equals its position in the list, so a looked-up Id can
        /// be used directly as the combo box SelectedIndex.
        /// </summary>
        private static List<ComboBoxColor.EntryItem> _pulsZoneItems;
        private static List<ComboBoxColor.EntryItem> _aerolutionItems;
        private static List<ComboBoxColor.EntryItem> _externalZoneItems;

        private IContainer components;
        private OskTextBox _textBox;
        private ComboBoxColor _comboBox;
        private Button _buttonOk;

        public EditorControl()
        {
            this.InitializeComponent();

            // Initialize reads the globalization dictionary, so it runs only at run time with an
            // application instance present; each such construction rebuilds the shared lists.
            if (!this.DesignMode)
                if (EvmeVio.Application.EvmeVioApplication.Instance != null)
                    Initialize();
        }

        public EditorModes EditorMode { get; private set; }

        public override string Text
        {
            get
            {
                // In combo mode the selected zone yields its field code. Index 0 is the blank
                // placeholder, and with it or with no selection the typed combo text is returned
                // instead, so free text entered in a DropDown combo is kept.
                if (this.EditorMode == EditorModes.Combobox)
                    if (this._comboBox.SelectedEntryItem != null)
                        if (this._comboBox.SelectedIndex != 0)
                            return this._comboBox.SelectedEntryItem.ExerciseDataFieldCode;
                        else
                            return this._comboBox.Text;
                    else
                        return this._comboBox.Text;
                // Text box content is normalised to \n, e.g. "a\r\nb" is returned as "a\nb".
                return this._textBox.Text.Replace("\r\n", "\n");
            }
            set
            {
                // Both controls are set whatever the mode. A code with no match gives index 0
                // (FirstOrDefault on an empty result) and is then written as free combo text; data
                // types without a zone list give -1, meaning no selection.
                this._comboBox.SelectedIndex =
                    GetSelectedItemByExerciseDataFieldCode(value, this.exerciseDataType);
                if (this._comboBox.SelectedIndex == 0)
                    this._comboBox.Text = value;

                // Restores Windows line breaks for the multiline text box; a null value stays
                // null.
                this._textBox.Text = value?.Replace("\n", "\r\n");
            }
        }

        public bool MultiLine
        {
            get => this.multiline;
            set
            {
                this.multiline = value;
                SetMode(value);
            }
        }

        public ExerciseDataType ExerciseDataType
        {
            get => this.exerciseDataType;
            set
            {
                // Assigning the current type again returns early, so the combo items are not
                // rebuilt.
                if (value == this.exerciseDataType)
                    return;

                // This result stands for unhandled types; for handled ones SetDataType overwrites
                // it with Combobox.
                this.EditorMode = GetEditorMode(value);
                if (ExerciseDataTools.IsHandledExerciseDataType(value))
                    SetDataType(value);
                else
                    SetStandardMode();

                this.exerciseDataType = value;
            }
        }

        public bool ValidatedFormat { get; internal set; }

        /// <summary>
        /// With format validation off the editor is always valid. With it on, the last result
        /// stored by the TextChanged handler decides, and every close or tab event is suppressed
        /// while it is false.
        /// </summary>
        public bool Valid => this.SuccessfullyParsed || !this.ValidatedFormat;

        public bool ValidateForLanvaRio { get; internal set; }

        public bool HandleAsAdditionalData { get; internal set; }

        public int AdditionalDataIndex { get; internal set; }

        /// <summary>
        /// Starts true so a fresh editor counts as valid before any text change is checked.
        /// </summary>
        private bool SuccessfullyParsed = true;


        /// <summary>
        /// Replaces all three shared lists. itemIndex is reset to 1 before each list, so Ids
        /// restart right after the placeholder in every list.
        /// </summary>
        private static void Initialize()
        {
            _pulsZoneItems = new List<ComboBoxColor.EntryItem>
            {
                new ComboBoxColor.EntryItem(0, "", "", "", Color.White, Color.Black)
            };

            int itemIndex = 1;
            // Fifteen names in three groups of five (suffixes L, R and Lak), all looked up under
            // the endurance.ga. prefix.
            _pulsZoneItems.AddRange(GetItemsOfType(new[]
            {
                "RECOML",
                "GA1L",
                "GA2L",
                "GA3L",
                "GA4L",
                "RECOMR",
                "GA1R",
                "GA2R",
                "GA3R",
                "GA4R",
                "RECOMLak",
                "GA1Lak",
                "GA2Lak",
                "GA3Lak",
                "GA4Lak"
            }, ref itemIndex, "endurance.ga."));

            itemIndex = 1;
            _externalZoneItems = new List<ComboBoxColor.EntryItem>
            {
                new ComboBoxColor.EntryItem(0, "", "", "", Color.White, Color.Black)
            };
            // Shown instead of the puls zone list when the customer's limits come from an external
            // evaluation; see GetZoneNameItems.
            _externalZoneItems.AddRange(GetItemsOfType(new[]
            {
                "PWCiRecomL", "PWCiTpL", "PWCiFatL", "PWCiRecomR", "PWCiTpR", "PWCiFatR"
            }, ref itemIndex, "endurance.ga."));

            _aerolutionItems = new List<ComboBoxColor.EntryItem>
            {
                new ComboBoxColor.EntryItem(0, "", "", "", Color.White, Color.Black)
            };
            itemIndex = 1;
            // Aerolution names use their own dictionary prefix, endurance.aerolution.
            _aerolutionItems.AddRange(GetItemsOfType(new[]
            {
                "AEReg",
                "AE1",
                "AE2",
                "AE3"
            }, ref itemIndex, "endurance.aerolution."));
        }

        public event EventHandler EditorClosed;
        public event EventHandler TabForward;
        public event EventHandler TabBackward;

        /// <summary>
        /// Returns the Id of the first entry whose field code equals the given code, which serves
        /// as a SelectedIndex because Ids are positions. No match gives 0, the default int, and any
        /// other data type gives -1.
        /// </summary>
        private static int GetSelectedItemByExerciseDataFieldCode(string exerciseDataFieldCode,
            ExerciseDataType exerciseDataType)
        {
            switch (exerciseDataType)
            {
                case ExerciseDataType.Pulsbereich:
                    return _pulsZoneItems.Cast<ComboBoxColor.EntryItem>().Where(item =>
                        item != null && item.ExerciseDataFieldCode == exerciseDataFieldCode).Select(item => item.Id)
                        .FirstOrDefault();
                case ExerciseDataType.Aerolution:
                    return _aerolutionItems.Cast<ComboBoxColor.EntryItem>().Where(item =>
                        item != null && item.ExerciseDataFieldCode == exerciseDataFieldCode).Select(item => item.Id)
                        .FirstOrDefault();
            }

            return -1;
        }

        /// <summary>
        /// For Pulsbereich, the module service decides between regular and external zone names.
        /// ToArray returns a new array, so the combo box's entries are separate from the shared
        /// lists; other types get an empty array.
        /// </summary>
        private ComboBoxColor.EntryItem[] GetZoneNameItems(ExerciseDataType exerciseDataType)
        {
            switch (exerciseDataType)
            {
                case ExerciseDataType.Pulsbereich:
                    if (this.useZoneNamesFromExternalEvaluationResult() == false)
                        return _pulsZoneItems.ToArray();
                    else
                        return _externalZoneItems.ToArray();

                case ExerciseDataType.Aerolution:
                    return _aerolutionItems.ToArray();
            }

            return new ComboBoxColor.EntryItem[0];
        }


        /// <summary>
        /// Each zone name needs five dictionary entries: the key itself, plus the key with Command,
        /// ImageID, BackColor and ForeColor appended, e.g. "endurance.ga." + "GA1L" + "BackColor".
        /// The two colours are parsed from ARGB strings.
        /// </summary>
        private static IEnumerable<ComboBoxColor.EntryItem> GetItemsOfType(IEnumerable<string> zoneNames,
            ref int itemIndex, string zoneIdentifier)
        {
            var result = new List<ComboBoxColor.EntryItem>();
            foreach (var zoneName in zoneNames)
                try
                {
                    result.Add(new ComboBoxColor.EntryItem(itemIndex,
                        GlobalizationManager.Instance.GetString("workout", DictionaryType.System,
                            zoneIdentifier + zoneName),
                        GlobalizationManager.Instance.GetString("workout", DictionaryType.System,
                            zoneIdentifier + zoneName + "Command"),
                        GlobalizationManager.Instance.GetString("workout", DictionaryType.System,
                            zoneIdentifier + zoneName + "ImageID"),
                        GUITools.ColorFromArgbString(GlobalizationManager.Instance.GetString("workout",
                            DictionaryType.System, zoneIdentifier + zoneName + "BackColor")),
                        GUITools.ColorFromArgbString(GlobalizationManager.Instance.GetString("workout",
                            DictionaryType.System, zoneIdentifier + zoneName + "ForeColor"))));
                    // Advanced only after a successful add, so a failing name is skipped without
                    // leaving a gap. Ids stay 1, 2, 3 and so on, and the caller's itemIndex ends
                    // one past the last Id.
                    itemIndex++;
                }
                catch (Exception ex)
                {
                    // The failure is logged, and the remaining names are still read.
                    Logger.Error("Workout / Endurance: Check workout.dic for config of Zonename " + zoneName +
                                 "!\r\n" + ex);
                }

            return result;
        }

        /// <summary>
        /// Every close path goes through here, so EditorClosed is never raised while the value is
        /// invalid.
        /// </summary>
        protected virtual void OnEditorClosed()
        {
            if (!this.Valid)
                return;

            if (this.EditorClosed != null)
                this.EditorClosed(this, new EventArgs());
        }

        protected virtual void OnTabForward()
        {
            if (!this.Valid)
                return;

            this.TabForward(this, new EventArgs());
        }

        protected virtual void OnTabBackward()
        {
            if (!this.Valid)
                return;

            this.TabBackward(this, new EventArgs());
        }

        /// <summary>
        /// Stores the flag and lays out the text box only; combo box visibility is left unchanged.
        /// </summary>
        private void SetMode(bool multiline)
        {
            this.multiline = multiline;
            if (multiline)
            {
                // Leaves 25 pixels for the OK button, which is 25 wide and sits at x 319 in the
                // 344-wide control (344 - 25 = 319).
                this._textBox.Width = this.ClientRectangle.Width - 25;
                this._textBox.Multiline = true;
                // In multiline mode Enter does not close the editor (see TextBoxKeyUp), so the OK
                // button is shown for that.
                this._buttonOk.Visible = true;
                this._textBox.TextAlign = HorizontalAlignment.Left;
                this._textBox.ScrollBars = ScrollBars.Vertical;
                this._textBox.Height = this.ClientRectangle.Height;
                this._textBox.AcceptsTab = true;
            }
            else
            {
                this._textBox.Width = this.ClientRectangle.Width;
                this._textBox.Multiline = false;
                // In single-line mode Enter closes the editor through TextBoxKeyUp, so the OK
                // button is hidden.
                this._textBox.AcceptsReturn = false;
                this._buttonOk.Visible = false;
                this._textBox.TextAlign = HorizontalAlignment.Center;
                this._textBox.ScrollBars = ScrollBars.None;
                this._textBox.AcceptsTab = true;
            }
        }

        /// <summary>
        /// Aerolution allows picking only from the list. Any other handled type gets DropDown and
        /// also accepts typed text, which the Text getter returns while the placeholder is
        /// selected.
        /// </summary>
        private void SetDataType(ExerciseDataType exerciseDataType)
        {
            this._comboBox.DropDownStyle = exerciseDataType == ExerciseDataType.Aerolution
                ? ComboBoxStyle.DropDownList
                : ComboBoxStyle.DropDown;
            this._textBox.Visible = false;
            this._comboBox.Visible = true;

            if (this.useZoneNamesFromExternalEvaluationResult() == false)
                this._comboBox.CreateItems(this.GetZoneNameItems(exerciseDataType));
            else
                this._comboBox.CreateItems(this.GetZoneNameItems(exerciseDataType));
            this.EditorMode = EditorModes.Combobox;
        }

        /// <summary>
        /// HHTWatts and HHTZone fall through to Textbox, like every type not listed.
        /// </summary>
        private EditorModes GetEditorMode(ExerciseDataType exerciseDataType)
        {
            switch (exerciseDataType)
            {
                case ExerciseDataType.Pulsbereich:
                    return EditorModes.Combobox;

                case ExerciseDataType.HHTTimeLoad:
                case ExerciseDataType.HHTTime:
                case ExerciseDataType.GXTimeZone:
                    return EditorModes.TimeSpan;

                case ExerciseDataType.HHTWatts:
                case ExerciseDataType.HHTZone:
                    break;

                case ExerciseDataType.Aerolution:
                    return EditorModes.Combobox;
            }

            return EditorModes.Textbox;
        }

        /// <summary>
        /// Returns true only when the Pulsgrenzen.data service exists, returns a limit set for the
        /// current customer's internal id, and that set's source type is ExterneAuswertung. If any
        /// of these is missing, the result is false.
        /// </summary>
        private bool useZoneNamesFromExternalEvaluationResult()
        {
            var service = ModuleBroker.Instance.GetModuleService("Pulsgrenzen.data") as
                PulsgrenzenDataService;
            if (service != null)
            {
                var pulsgrenzenSet = service(ModuleBroker.Instance.CurrentCustomer.Internal.InternalId);
                if (pulsgrenzenSet != null)
                {
                    if (pulsgrenzenSet.SelectedSourceType == ModuleUI.StufentestSourceType.ExterneAuswertung)
                        return true;
                    return false;
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// Shows the text box again and reapplies the layout for the current MultiLine value.
        /// </summary>
        private void SetStandardMode()
        {
            this._textBox.Visible = true;
            this._comboBox.Visible = false;

            this.SetMode(this.multiline);
        }

        private void ButtonOkClick(object sender, EventArgs e)
        {
            if (!this.Valid)
                return;

            this.OnEditorClosed();
        }

        /// <summary>
        /// Enter closes only a single-line editor. The combo box is wired here too, so Enter also
        /// confirms a zone choice.
        /// </summary>
        private void TextBoxKeyUp(object sender, KeyEventArgs e)
        {
            if (!this.Valid)
                return;

            if (e.KeyCode == Keys.Return && !this.multiline)
                this.OnEditorClosed();
        }

        /// <summary>
        /// Claiming Tab as an input key keeps it from moving focus, so the KeyDown handlers receive
        /// it.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            if (keyData == Keys.Tab)
                return true;
            return base.IsInputKey(keyData);
        }

        /// <summary>
        /// Shared by the text box and the combo box. In single-line mode, Tab goes forward and
        /// Shift+Tab goes backward, and Handled keeps the child from processing the key further. In
        /// multiline mode Tab is left to the text box, which accepts tabs.
        /// </summary>
        private void TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (!e.Shift && e.KeyCode == Keys.Tab && !this.multiline)
            {
                this.OnTabForward();

                if (!this.multiline)
                {
                    e.Handled = true;
                }
                return;
            }

            if (e.Shift && e.KeyCode == Keys.Tab && !this.multiline)
            {
                this.OnTabBackward();
                if (!this.multiline)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Reacts to the tab character. This path raises TabForward in multiline mode as well, but
        /// marks the key handled only in single-line mode.
        /// </summary>
        private void TextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\t')
            {
                this.OnTabForward();
                if (!this.multiline)
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Applies the same Tab handling as TextBoxKeyDown to keys that reach the control itself
        /// rather than a child.
        /// </summary>
        private void EditorControlKeyDown(object sender, KeyEventArgs e)
        {
            if (!e.Shift && e.KeyCode == Keys.Tab && !this.multiline)
            {
                this.OnTabForward();
                if (!this.multiline)
                {
                    e.Handled = true;
                }

                return;
            }

            if (e.Shift && e.KeyCode == Keys.Tab && !this.multiline)
            {
                this.OnTabBackward();
                if (!this.multiline)
                    e.Handled = true;
            }
        }

        private void EditorControlKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\t')
            {
                this.OnTabForward();
                if (!this.multiline)
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Returns true, marking the key as taken, whenever the text box has focus, whatever the
        /// key. The second value equals Keys.Tab | Keys.Shift, since Tab is LButton | Back (1 | 8 =
        /// 9).
        /// </summary>
        internal bool HandleTab(Keys keydata)
        {
            if (this._textBox.Focused)
            {
                if (keydata == Keys.Tab)
                    this.OnTabForward();
                else if (keydata == (Keys.LButton | Keys.Back | Keys.Shift))
                    this.OnTabBackward();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Runs only while ValidatedFormat is set. Whitespace-only input is reduced to empty. The
        /// parse result then sets SuccessfullyParsed and the background: LemonChiffon, matching the
        /// colour set in InitializeComponent, or the style colour on failure.
        /// </summary>
        private void _textBox_TextChanged(object sender, EventArgs e)
        {
            if (!this.ValidatedFormat)
                return;

            if (string.IsNullOrEmpty(this._textBox.Text.Trim()))
                this._textBox.Text = string.Empty;
            this.SuccessfullyParsed = this.ParseContentToValidate();
            if (this.SuccessfullyParsed)
                this._textBox.BackColor = Color.LemonChiffon;
            else
                this._textBox.BackColor = EvmeVioStyle.EvmeVio_55;
        }

        private bool ParseContentToValidate()
        {
            var textEmpty = string.IsNullOrEmpty(this._textBox.Text.Trim());
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The text box and the combo box both sit at (0, 0) and share the key handlers;
        /// SetDataType and SetStandardMode keep only one of them visible.
        /// </summary>
        private void InitializeComponent()
        {
            this._textBox = new OskTextBox();
            this._buttonOk = new Button();
            this._comboBox = new ComboBoxColor();
            this.SuspendLayout();
            // 
            // _textBox
            // 
            this._textBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._textBox.BackColor = Color.LemonChiffon;
            this._textBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._textBox.Location = new Point(0, 0);
            this._textBox.Name = "_textBox";
            this._textBox.Size = new Size(344, 21);
            this._textBox.TabIndex = 0;
            this._textBox.TextAlign = HorizontalAlignment.Center;
            this._textBox.TextChanged += this._textBox_TextChanged;
            this._textBox.KeyDown += this.TextBoxKeyDown;
            this._textBox.KeyPress += this.TextBoxKeyPress;
            this._textBox.KeyUp += this.TextBoxKeyUp;
            // 
            // _buttonOk
            // 
            this._buttonOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this._buttonOk.Image = Resources.tick;
            this._buttonOk.Location = new Point(319, 1);
            this._buttonOk.Name = "_buttonOk";
            this._buttonOk.Size = new Size(25, 25);
            this._buttonOk.TabIndex = 1;
            this._buttonOk.Visible = false;
            this._buttonOk.Click += this.ButtonOkClick;
            // 
            // _comboBox
            // 
            this._comboBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._comboBox.BackColor = Color.White;
            this._comboBox.Cursor = Cursors.Arrow;
            this._comboBox.DrawMode = DrawMode.OwnerDrawFixed;
            this._comboBox.DropDownWidth = 140;
            this._comboBox.FlatStyle = FlatStyle.Flat;
            this._comboBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._comboBox.IntegralHeight = false;
            this._comboBox.ItemHeight = 14;
            this._comboBox.Location = new Point(0, 0);
            this._comboBox.Margin = new Padding(0);
            this._comboBox.Name = "_comboBox";
            this._comboBox.Size = new Size(344, 20);
            this._comboBox.TabIndex = 0;
            this._comboBox.Visible = false;
            this._comboBox.KeyDown += this.TextBoxKeyDown;
            this._comboBox.KeyPress += this.TextBoxKeyPress;
            this._comboBox.KeyUp += this.TextBoxKeyUp;
            // 
            // EditorControl
            // 
            this.Controls.Add(this._buttonOk);
            this.Controls.Add(this._textBox);
            this.Controls.Add(this._comboBox);
            this.Name = "EditorControl";
            this.Size = new Size(344, 150);
            this.KeyDown += this.EditorControlKeyDown;
            this.KeyPress += this.EditorControlKeyPress;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
