/*
 * A UserControl that shows a list of Answer objects and lets the user add, edit, delete and
 * reorder them with side buttons. The Answers property fills the list by wrapping each answer in
 * an AnswerListItem, and reads it back in the current list order, so moving items changes the
 * order of the returned array. New and edit go through the virtual CreateNewElement and
 * EditElement, which subclasses override to use other editors and answer types. Selection changes
 * switch the edit, delete and move buttons on or off, and AnswerListItem paints each answer's
 * text.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls;
using EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.Modules.Anamnesis.Properties;

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.ConfigurationUI
{
    /// <summary>
    /// Klasse zur Konfiguration von Antworten im Fragebogen-Designer.
    /// </summary>
    public class AnswerListConfigurationControl : UserControl
    {
        #region Members

        private System.ComponentModel.IContainer components;
        private EvmeVioListBox _listAnwers;
        private Button _buttonDelete;
        private Button _buttonEdit;
        private Button _buttonNew;
        private Button _buttonMoveDown;
        private Button _buttonMoveUp;

        #endregion

        #region Constructors

        public AnswerListConfigurationControl()
        {
            this.InitializeComponent();
            this.Initialize();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Runs after InitializeComponent. Localized texts and theme colors are applied only at
        /// runtime with an application instance, so the designer keeps the German default texts.
        /// </summary>
        private void Initialize()
        {
            if (!this.DesignMode && EvmeVioApplication.Instance != null)
            {
                this.SuspendLayout();

                // Globalize
                this._buttonNew.Text = GlobalizationManager.Instance.GetUIString(typeof(AnswerListConfigurationControl), "new");
                this._buttonEdit.Text = GlobalizationManager.Instance.GetUIString(typeof(AnswerListConfigurationControl), "edit");
                this._buttonDelete.Text = GlobalizationManager.Instance.GetUIString(typeof(AnswerListConfigurationControl), "delete");
                this._buttonMoveUp.Text = GlobalizationManager.Instance.GetUIString(typeof(AnswerListConfigurationControl), "moveUp");
                this._buttonMoveDown.Text = GlobalizationManager.Instance.GetUIString(typeof(AnswerListConfigurationControl), "moveDown");

                // This height becomes the clip height that AnswerListItem.DrawContent centers its
                // text in.
                this._listAnwers.ItemHeight = 20;
                this._listAnwers.BackColor = GUITools.GetColor(EvmeVioColors.Background);
                this._listAnwers.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
                this.BackColor = GUITools.GetColor(EvmeVioColors.Background);                
                this.ResumeLayout(true);
            }

            // Runs in designer mode too; the list starts without a selection, so only the New
            // button is usable.
            this._buttonDelete.Enabled = this._buttonEdit.Enabled = this._buttonMoveUp.Enabled = this._buttonMoveDown.Enabled = false;
        }

        private void InitializeComponent()
        {
            this._listAnwers = new EvmeVioListBox();
            this._buttonDelete = new Button();
            this._buttonEdit = new Button();
            this._buttonNew = new Button();
            this._buttonMoveDown = new Button();
            this._buttonMoveUp = new Button();
            this.SuspendLayout();
            // 
            // _listAnwers
            // 
            this._listAnwers.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._listAnwers.FormattingEnabled = true;
            this._listAnwers.HorizontalScrollbar = true;
            this._listAnwers.IntegralHeight = false;
            this._listAnwers.Location = new Point(9, 7);
            this._listAnwers.Name = "_listAnwers";
            this._listAnwers.Size = new Size(226, 290);
            this._listAnwers.TabIndex = 1;
            this._listAnwers.DoubleClick += new EventHandler(this.ListAnwersDoubleClick);
            this._listAnwers.SelectedIndexChanged += new EventHandler(this.ListAnwersSelectedIndexChanged);
            // 
            // _buttonDelete
            // 
            this._buttonDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this._buttonDelete.Enabled = false;
            this._buttonDelete.Image = Resources.page_delete;
            this._buttonDelete.ImageAlign = ContentAlignment.MiddleLeft;
            this._buttonDelete.Location = new Point(241, 83);
            this._buttonDelete.Name = "_buttonDelete";
            this._buttonDelete.Size = new Size(159, 32);
            this._buttonDelete.TabIndex = 7;
            this._buttonDelete.Text = "Antwort löschen";
            this._buttonDelete.TextImageRelation = TextImageRelation.ImageBeforeText;
            this._buttonDelete.UseVisualStyleBackColor = true;
            this._buttonDelete.Click += new EventHandler(this.ButtonDeleteClick);
            // 
            // _buttonEdit
            // 
            this._buttonEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this._buttonEdit.Enabled = false;
            this._buttonEdit.Image = Resources.page_edit;
            this._buttonEdit.ImageAlign = ContentAlignment.MiddleLeft;
            this._buttonEdit.Location = new Point(241, 45);
            this._buttonEdit.Name = "_buttonEdit";
            this._buttonEdit.Size = new Size(159, 32);
            this._buttonEdit.TabIndex = 6;
            this._buttonEdit.Text = "Antwort bearbeiten";
            this._buttonEdit.TextImageRelation = TextImageRelation.ImageBeforeText;
            this._buttonEdit.UseVisualStyleBackColor = true;
            this._buttonEdit.Click += new EventHandler(this.ButtonEditClick);
            // 
            // _buttonNew
            // 
            this._buttonNew.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this._buttonNew.Image = Resources.page;
            this._buttonNew.ImageAlign = ContentAlignment.MiddleLeft;
            this._buttonNew.Location = new Point(241, 7);
            this._buttonNew.Name = "_buttonNew";
            this._buttonNew.Size = new Size(159, 32);
            this._buttonNew.TabIndex = 5;
            this._buttonNew.Text = "Neue Antwort";
            this._buttonNew.TextImageRelation = TextImageRelation.ImageBeforeText;
            this._buttonNew.UseVisualStyleBackColor = true;
            this._buttonNew.Click += new EventHandler(this.ButtonNewClick);
            // 
            // _buttonMoveDown
            // 
            this._buttonMoveDown.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this._buttonMoveDown.Enabled = false;
            this._buttonMoveDown.Image = Resources.arrow_down;
            this._buttonMoveDown.ImageAlign = ContentAlignment.MiddleLeft;
            this._buttonMoveDown.Location = new Point(241, 265);
            this._buttonMoveDown.Name = "_buttonMoveDown";
            this._buttonMoveDown.Size = new Size(159, 32);
            this._buttonMoveDown.TabIndex = 9;
            this._buttonMoveDown.Text = "Nach unten schieben";
            this._buttonMoveDown.TextImageRelation = TextImageRelation.ImageBeforeText;
            this._buttonMoveDown.UseVisualStyleBackColor = true;
            this._buttonMoveDown.Click += new EventHandler(this.ButtonMoveDownClick);
            // 
            // _buttonMoveUp
            // 
            this._buttonMoveUp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this._buttonMoveUp.Enabled = false;
            this._buttonMoveUp.Image = Resources.arrow_up;
            this._buttonMoveUp.ImageAlign = ContentAlignment.MiddleLeft;
            this._buttonMoveUp.Location = new Point(241, 227);
            this._buttonMoveUp.Name = "_buttonMoveUp";
            this._buttonMoveUp.Size = new Size(159, 32);
            this._buttonMoveUp.TabIndex = 8;
            this._buttonMoveUp.Text = "Nach oben schieben";
            this._buttonMoveUp.TextImageRelation = TextImageRelation.ImageBeforeText;
            this._buttonMoveUp.UseVisualStyleBackColor = true;
            this._buttonMoveUp.Click += new EventHandler(this.ButtonMoveUpClick);
            // 
            // AnswerListConfigurationControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this._buttonMoveDown);
            this.Controls.Add(this._buttonMoveUp);
            this.Controls.Add(this._buttonDelete);
            this.Controls.Add(this._buttonEdit);
            this.Controls.Add(this._buttonNew);
            this.Controls.Add(this._listAnwers);
            this.Name = "AnswerListConfigurationControl";
            this.Size = new Size(414, 308);
            this.ResumeLayout(false);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Handed to the TextBoxAnswerEditor in both EditElement and CreateNewElement so the dialog
        /// can offer a report scale color.
        /// </summary>
        public bool ShowReportScaleColor { get; set; }

        #endregion

        #region Public methods

        /// <summary>
        /// Antworten im Control.
        /// </summary>
        public Answer[] Answers
        {
            get
            {
                // The list box is private and this class adds only AnswerListItem objects, so the
                // cast holds for every item.
                return this._listAnwers.Items.Cast<AnswerListItem>().Select(item => item.Answer).ToArray();
            }

            set
            {
                this._listAnwers.Items.Clear();
                // A null value leaves the list empty rather than failing.
                if (value == null) return;

                foreach (AnswerListItem item in from answer in value select new AnswerListItem { Answer = answer })
                {
                    this._listAnwers.Items.Add(item);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Event Handler

        private void ListAnwersSelectedIndexChanged(object sender, EventArgs e)
        {
            // Any selection enables all four buttons, even at the list ends; the move handlers
            // check the bounds themselves.
            this._buttonDelete.Enabled = this._buttonEdit.Enabled = this._buttonMoveDown.Enabled = this._buttonMoveUp.Enabled = this._listAnwers.SelectedIndices.Count > 0;
        }

        /// <summary>
        /// Hier muss das bearbeiten einer Antwort implementiert werden.
        /// </summary>
        protected virtual void EditElement(AnswerListItem item)
        {
            // The answer from the item is changed directly, which is why ButtonEditClick only
            // needs to repaint the list afterwards.
            Answer answer = (item).Answer;
            TextBoxAnswerEditor editor = new TextBoxAnswerEditor { ShowTextFieldChooser = false, AnswerText = answer.Text, ShowReportScaleColor = this.ShowReportScaleColor };
            // The color is kept as an HTML color string; when it is null or empty the editor keeps
            // its own default color.
            if (!string.IsNullOrEmpty(answer.ReportScaleColor)) editor.ReportScaleColor = ColorTranslator.FromHtml(answer.ReportScaleColor);
            if (EvmeVioUI.Instance.ShowDialog(editor, GlobalizationManager.Instance.GetUIString(typeof(TextBoxAnswerListConfigurationControl), "answerconfig"), 400, 250, true, true) == DialogResult.OK)
            {
                answer.Text = editor.AnswerText;
                // Example: a non-named color with RGB 255,0,0 is stored as "#FF0000"; a named
                // color such as Color.Red is stored by its name. Unlike CreateNewElement, the text
                // is written back without an emptiness check.
                answer.ReportScaleColor = ColorTranslator.ToHtml(editor.ReportScaleColor);
            }
        }
        /// <summary>
        /// Hier muss das Erzeugen einer neuen Antwort implementiert werden.
        /// </summary>
        protected virtual Answer CreateNewElement()
        {
            // Returns null when the dialog is cancelled or the text is empty; ButtonNewClick then
            // adds nothing.
            TextBoxAnswerEditor editor = new TextBoxAnswerEditor { ShowReportScaleColor = this.ShowReportScaleColor, ShowTextFieldChooser = false };
            if (EvmeVioUI.Instance.ShowDialog(editor, GlobalizationManager.Instance.GetUIString(typeof(TextBoxAnswerListConfigurationControl), "answerconfig"), 400, 250, true, true) == DialogResult.OK)
            {
                string answerText = editor.AnswerText;
                if (!String.IsNullOrEmpty(answerText))
                {
                    return new Answer
                    {
                        Id = ApplicationHelperTools.CreateId(),
                        Text = answerText,
                        ReportScaleColor = ColorTranslator.ToHtml(editor.ReportScaleColor)
                    };
                }
            }

            return null;
        }

        private void ButtonNewClick(object sender, EventArgs e)
        {
            Answer answer = this.CreateNewElement();
            if (answer == null) return;
            // Items.Add returns the new item's index; selecting it raises SelectedIndexChanged,
            // which enables the other buttons.
            int index = this._listAnwers.Items.Add(new AnswerListItem(answer));
            this._listAnwers.SelectedIndex = index;
        }

        private void ButtonEditClick(object sender, EventArgs e)
        {
            // Needs a selected item; this is reached only through the enabled Edit button or the
            // double-click handler, which checks for a selection first.
            AnswerListItem item = (AnswerListItem)this._listAnwers.Items[this._listAnwers.SelectedIndex];
            this.EditElement(item);
            // Repaints the list so that text changed in place by EditElement becomes visible.
            this._listAnwers.Refresh();
        }

        private void ButtonDeleteClick(object sender, EventArgs e)
        {
            // The confirmation text is looked up by the runtime type, so a subclass reads its own
            // "question" entry.
            if (EvmeVioUI.Instance.ShowQuestion(this, GlobalizationManager.Instance.GetUIString(this.GetType(), "question")) == DialogResult.Yes)
            {
                this._listAnwers.Items.RemoveAt(this._listAnwers.SelectedIndex);
            }
        }

        private void ButtonMoveUpClick(object sender, EventArgs e)
        {
            int index = this._listAnwers.SelectedIndex;
            // Returns at index 0 (already on top) and at -1 (no selection). Example: selected
            // index 2 is removed, inserted at 1, and index 1 is selected again.
            if (index <= 0) return;
            object item = this._listAnwers.Items[index];
            this._listAnwers.Items.RemoveAt(index);
            this._listAnwers.Items.Insert(index - 1, item);
            this._listAnwers.SelectedIndex = index - 1;
        }

        private void ButtonMoveDownClick(object sender, EventArgs e)
        {
            int index = this._listAnwers.SelectedIndex;
            // Example with 4 items: index 3 returns at once; index 1 is removed, reinserted at 2
            // and selected there.
            if (index >= this._listAnwers.Items.Count - 1) return;
            object item = this._listAnwers.Items[index];
            this._listAnwers.Items.RemoveAt(index);
            this._listAnwers.Items.Insert(index + 1, item);
            this._listAnwers.SelectedIndex = index + 1;
        }

        private void ListAnwersDoubleClick(object sender, EventArgs e)
        {
            // A double-click with no selection does nothing, which keeps ButtonEditClick from
            // reading SelectedIndex -1.
            if (this._listAnwers.SelectedIndices.Count > 0) this.ButtonEditClick(sender, e);
        }

        #endregion

    }

    /// <summary>
    /// Klasse, welche Antworten in der ListBox repräsentiert
    /// </summary>
    public class AnswerListItem : EvmeVioListItem
    {
        #region field

        /// <summary>
        /// Stays null when the parameterless constructor is used and Answer is never set;
        /// DrawContent then draws nothing.
        /// </summary>
        private Answer _answer;

        #endregion

        #region Constructors

        public AnswerListItem(Answer answer)
        {
            _answer = answer;
        }

        public AnswerListItem()
        { }

        #endregion

        #region properties

        public Answer Answer
        {
            get { return _answer; }
            set { _answer = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Only the answer text is drawn; the active, over and focus flags are ignored. Example for
        /// textY with clip.Y 0, height 20 and font height 13: (20-10)/2 = 5, (13+2)/2 = 7 with
        /// integer division, 5-7+5 = 3.
        /// </summary>
        public override void DrawContent(EvmeVioListBox box, Graphics g, Rectangle clip, bool active, bool over, bool focus)
        {
            Brush b = new SolidBrush(box.ForeColor);
            int x = 10;

            // Final text X position
            int textX = clip.X + x;

            // Final text Y position
            int textY = clip.Y + (clip.Height - 10) / 2 - (box.Font.Height + 2) / 2 + 5;

            if (_answer != null)
            {
                // Draw text
                g.DrawString(_answer.Text, box.Font, b, textX, textY);
            }
        }
        #endregion
    }
}
