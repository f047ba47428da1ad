/*
 * A base control that shows one questionnaire question, either as read-only labels or in edit mode
 * with text boxes and buttons to move, delete and configure it. Setting Question fills the labels
 * and text boxes and turns the question's "key:value;" Config string into pairs for the Configure
 * hook. It then runs the Custom XML hook and a layout pass whose height includes the subclass's
 * answer area. Reading Question in edit mode copies the edited text back into it. Button clicks
 * raise events for the hosting list, and the properties dialog writes an edited IPropertiesObject
 * back into Config. Subclasses supply the answer content and points through the virtual hooks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Xml;
using EvmeVio.Application;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.TouchControls;
using System.Linq;

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions
{
    public class BaseDisplayControl : UserControl, IQuestionType
    {
        public event EventHandler DeleteRequested;
        public event EventHandler MoveDownRequested;
        public event EventHandler MoveUpRequested;
        public event EventHandler MoveToPositionRequested;
        public event EventHandler ItemLayoutChanged;

        private bool _editMode;

        private Question _question;

        private IContainer components;
        private Label _labelQuestion;
        private Label _labelCount;
        private OskTextBox _tbQuestion;
        private Button _buttonDelete;
        private Button _buttonMoveUp;
        private Button _buttonMoveDown;
        private Button _buttonProperties;
        private Label _labelDescription;
        private OskTextBox _tbDescription;
        private Button _buttonPosition;
        private ToolTip _toolTip;
        private Button _buttonCharts;
        private Label _labelStatId;

        public BaseDisplayControl()
        {
            InitializeComponent();

            // Without a running application instance the tooltip texts are not looked up.
            if (EvmeVioApplication.Instance == null)
                return;

            _toolTip.SetToolTip(_buttonMoveUp, GlobalizationManager.Instance.GetUIString(typeof(BaseDisplayControl), "buttonUp"));
            _toolTip.SetToolTip(_buttonMoveDown, GlobalizationManager.Instance.GetUIString(typeof(BaseDisplayControl), "buttonDown"));
            _toolTip.SetToolTip(_buttonPosition, GlobalizationManager.Instance.GetUIString(typeof(BaseDisplayControl), "buttonPosition"));
            _toolTip.SetToolTip(_buttonProperties, GlobalizationManager.Instance.GetUIString(typeof(BaseDisplayControl), "buttonProperties"));
            _toolTip.SetToolTip(_buttonDelete, GlobalizationManager.Instance.GetUIString(typeof(BaseDisplayControl), "buttonDelete"));
        }

        /// <summary>
        /// When a subclass returns false, the labels stay visible in edit mode, the text boxes stay
        /// hidden and the properties button is disabled.
        /// </summary>
        protected virtual bool Editable
        {
            get { return true;}
        }

        protected virtual void ProcessCustomConfiguration(XmlNode custom)
        {}

        internal virtual string ConvertImportData(string content)
        {
            return null;
        }

        protected virtual void BeforeSetQuestion(Question q){}

        /// <summary>
        /// Example: "a: 1;b:2;;c" splits into "a: 1", "b:2", "" and "c". The empty entry is
        /// dropped, "c" has no second part and is dropped, and the result is (a,1), (b,2). A null
        /// config gives an empty list.
        /// </summary>
        protected List<KeyValuePair<string, string>> KeyValueListFromConfigString(string config)
        {
            var result = new List<KeyValuePair<string, string>>();

            if (config != null)
            {
                var entries = config.Split(";".ToCharArray());
                result.AddRange(entries.Where(entry => entry != string.Empty).Select(entry => entry.Split(":".ToCharArray())).Where(parts => parts.Length == 2).Select(parts => new KeyValuePair<string, string>(parts[0].Trim(), parts[1].Trim())));
            }
            return result;
        }

        /// <summary>
        /// Builds the form read by KeyValueListFromConfigString: (a,1), (b,2) becomes "a:1;b:2;"
        /// with a trailing semicolon; an empty list gives "".
        /// </summary>
        protected string KeyValueListToConfigString(List<KeyValuePair<string, string>> list)
        {
            return list.Aggregate("", (current, pair) => current + (pair.Key + ":" + pair.Value + ";"));
        }

        protected virtual void Configure(List<KeyValuePair<string, string>> configs)
        {}

        protected virtual void FillQuestionData(Question question)
        {}

        protected virtual List<KeyValuePair<string, string>> GetConfigData()
        {
            return new List<KeyValuePair<string, string>>();
        }

        public bool EditMode
        {
            get { return _editMode; }
            // Each assignment, even of the same value, reruns SwitchMode and the full layout.
            set
            {
                _editMode = value;
                SwitchMode(value);
            }
        }

        protected virtual void SwitchMode(bool editmode)
        {
            // The chart button is always hidden here. Only the Question setter shows it, so it
            // appears only if the question is assigned while EditMode is already on.
            _buttonCharts.Visible = false;
            _labelQuestion.Visible = (!Editable) || (!editmode);
            _tbQuestion.Visible = editmode && Editable;
            _buttonDelete.Visible = editmode;
            _buttonMoveDown.Visible = editmode;
            _buttonPosition.Visible = editmode;
            _buttonMoveUp.Visible = editmode;
            _buttonProperties.Visible = editmode;

            _labelDescription.Visible = (!Editable) || (!editmode);
            _tbDescription.Visible = editmode && Editable;

            DoLayout();
        }

        /// <summary>
        /// EditMode is not changed, so a later SwitchMode call shows the text boxes again.
        /// </summary>
        public void HideStandardQuestionElements()
        {
            _tbDescription.Visible = false;
            _tbQuestion.Visible = false;
            _buttonCharts.Visible = false;
            _labelStatId.Visible = false;
            _labelCount.Visible = false;
        }

        protected virtual void DoLayout()
        {
            _labelDescription.ForeColor = _tbDescription.ForeColor = GUITools.GetColor(EvmeVioColors.LightText);
            _labelQuestion.ForeColor = _tbQuestion.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);

            var gr = CreateGraphics();

            // Measures the question text wrapped to the label width. The label is at least 25
            // pixels high.
            var textSize = gr.MeasureString(_labelQuestion.Text, _labelQuestion.Font, _labelQuestion.Width);
            _labelQuestion.Height = Math.Max((int) textSize.Height + 5, 25);

            // In edit mode the text box at top 0 with height 21 gives y = 26. The edit description
            // box then adds 44 + 5, so the answer area starts at 75.
            var y = (Editable && EditMode) ? _tbQuestion.Bottom + 5 : _labelQuestion.Bottom + 5;

            textSize = gr.MeasureString(_labelDescription.Text, _labelDescription.Font, _labelDescription.Width);
            // An empty description takes no height, so the answer area moves up directly under the
            // question.
            _labelDescription.Height = (string.IsNullOrEmpty(_labelDescription.Text)) ? 0 : (int) textSize.Height;
            _labelDescription.Top = y;

            y += (Editable && EditMode) ? _tbDescription.Height + 5 : (_labelDescription.Height != 0) ? _labelDescription.Height + 5 : 0;

            // DoAnswerLayout places the subclass's answer controls from y down and returns their
            // height, which is added to make the total control height.
            Height = y + DoAnswerLayout(y);

            if (_editMode)
            {
                // The left-side buttons go down to 75 + 25 = 100 pixels, so edit mode keeps the
                // control at least that tall.
                if (Height < 100)
                    Height = 100;

                _labelQuestion.Width = _labelDescription.Width = _tbQuestion.Width;
            }

            // CreatePropertiesObject is called on each layout only to see whether the question
            // type has properties at all.
            _buttonProperties.Enabled = Editable && (CreatePropertiesObject() != null);
        }

        protected virtual int DoAnswerLayout(int y)
        {
            return 0;
        }

        public Question Question
        {
            get
            {
                // Reading the property in edit mode writes the text boxes and the subclass data
                // into the stored question, so each read also saves the edits.
                if (EditMode)
                {
                    _question.Text = _tbQuestion.Text;
                    _question.Description = _tbDescription.Text;
                    FillQuestionData(_question);
                }
                return _question;
            }
            set
            {
                // The value is dereferenced below, so a null question is not accepted.
                _question = value;

                BeforeSetQuestion(_question);

                // A question with empty text is shown as a single space.
                _labelQuestion.Text = _tbQuestion.Text = (_question.Text == string.Empty) ? " " : _question.Text;
                _labelDescription.Text = _tbDescription.Text = (string.IsNullOrEmpty(_question.Description)) ? ("") : _question.Description;
                _buttonCharts.Visible = CanBeUsedForStatistics && EditMode;
                SetChartButtonImage();

                SetChartId();
                // The order matters: the config is parsed and applied, the Custom XML is processed
                // after it, and DoLayout runs last so the sizes reflect both.
                var configs = KeyValueListFromConfigString(_question.Config);
                Configure(configs);

                if (_question.Custom != null)
                    ProcessCustomConfiguration(_question.Custom);
               
                DoLayout();
            }
        }

        private void SetChartId()
        {
            _labelStatId.Text = _question.StatisticsId ?? string.Empty;
        }

        private void SetChartButtonImage()
        {
            // Shows the "remove" chart image when statistics are enabled and the "add" image
            // otherwise; a disabled button keeps its current image.
            if (_buttonCharts.Enabled)
                _buttonCharts.Image = _question.StatisticsEnabled ? Properties.Resources.chart_bar_delete : Properties.Resources.chart_bar_add;
 
        }
        
        private int _internalCount;
        public int Count
        {
            get { return _internalCount; }
            set
            {
                // A count of 3 is shown as "3)".
                _labelCount.Text = value + ")";
                _internalCount = value;
            }
        }

        public virtual System.Drawing.Image DisplayImage
        {
            get { return null; }
        }

        public virtual string DisplayName
        {
            get { return "noname"; }
        }

        public virtual System.Type QuestionType
        {
            get { return GetType(); }
        }

        public virtual bool CanBeUsedForStatistics
        {
            get { return true; }
        }

        public virtual bool IsCounted
        {
            get { return true; }
        }

        private void ButtonDeleteClick(object sender, EventArgs e)
        {
            if (DeleteRequested != null)
                DeleteRequested(this, new EventArgs());
        }

        private void ButtonMoveUpClick(object sender, EventArgs e)
        {
            if (MoveUpRequested != null)
                MoveUpRequested(this, new EventArgs());
        }

        private void ButtonPositionClick(object sender, EventArgs e)
        {
            if (MoveToPositionRequested != null)
                MoveToPositionRequested(this, new EventArgs());
        }

        private void ButtonMoveDownClick(object sender, EventArgs e)
        {
            if (MoveDownRequested != null)
                MoveDownRequested(this, new EventArgs());
        }

        private void ButtonPropertiesClick(object sender, EventArgs e)
        {
            var config = CreatePropertiesObject();

            if (config == null)
                return;

            // The dialog shows the properties object in an alphabetical grid, 640x480.
            var panel = new PropertyGrid { SelectedObject = config, HelpVisible = false, PropertySort = PropertySort.Alphabetical };

            if (EvmeVioUI.Instance.ShowDialog(panel, GlobalizationManager.Instance.GetUIString(typeof(BaseDisplayControl), "eigenschaften"), 640, 480, true, true) == DialogResult.OK)
            {
                // On OK the object is applied through RefreshConfigFromObject, and the question's
                // Config is then also written from config's own list.
                RefreshConfigFromObject((IPropertiesObject)panel.SelectedObject);
                var list = config.ToKeyValueList();
                if (list != null)
                    _question.Config = KeyValueListToConfigString(list);
            }
        }

        protected virtual IPropertiesObject CreatePropertiesObject()
        {
            return null;
        }

        protected void OnLayoutChanged()
        {
            if (ItemLayoutChanged != null)
                ItemLayoutChanged(this, new EventArgs());
        }

        protected virtual void RefreshConfigFromObject(IPropertiesObject config)
        {
            var list = config.ToKeyValueList();

            // A null list leaves Config, the layout and the ItemLayoutChanged event untouched.
            if (list == null)
                return;

            _question.Config = KeyValueListToConfigString(list);

            // Applies the same pairs that were just saved, then sizes the control again and tells
            // listeners its height may have changed.
            Configure(list);
            DoLayout();

            OnLayoutChanged();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (EvmeVioApplication.Instance == null)
                return;

            // Draws a one-pixel separator on the bottom row. It fades from the background color at
            // both edges to GrayLightLight in the middle.
            var start = new Point(0, Height - 1);
            var end = new Point(Width, Height - 1);
            var center = new Point(Width / 2, Height - 1);

            Brush bStart = new LinearGradientBrush(start, center, GUITools.GetColor(EvmeVioColors.Background), GUITools.GetColor(EvmeVioColors.GrayLightLight));
            Brush bEnd = new LinearGradientBrush(center, end, GUITools.GetColor(EvmeVioColors.GrayLightLight), GUITools.GetColor(EvmeVioColors.Background));
            e.Graphics.DrawLine(new Pen(bStart), start, center);
            e.Graphics.DrawLine(new Pen(bEnd), center, end);

            bStart.Dispose();
            bEnd.Dispose();
        }

        private void ButtonChartsClick(object sender, EventArgs e)
        {
            // With statistics on, the prompt is prefilled with the current group id, and an empty
            // answer turns statistics off. With statistics off, the prompt starts blank and a
            // non-empty answer turns them on. In both cases the answer becomes the new id.
            if (_question.StatisticsEnabled)
            {
                var query = EvmeVioUI.Instance.ShowQuery("Bitte geben Sie einen Namen ein, der eine Auswertungsgruppe definiert!", _question.StatisticsId);
                _question.StatisticsEnabled = query != string.Empty;
                _question.StatisticsId = query;
            }
            else
            {
                var id = EvmeVioUI.Instance.ShowQuery("Bitte geben Sie einen Namen ein, der eine Auswertungsgruppe definiert!", "");
                _question.StatisticsId = id;
                _question.StatisticsEnabled = (id != string.Empty);
            }

            // Refreshes the id label and the button image so they match the new statistics state.
            SetChartId();
            SetChartButtonImage();
        }

        /// <summary>
        /// By default a question type has no statistics provider and a report counter of 0.
        /// </summary>
        internal virtual DynamicStatisticsProvider CreateStatisticsProvider(Question question, Module anamnesisModule)
        {
            return null;
        }

        internal virtual int ModuleDataToReportCounter(string content)
        {
            return 0;
        }

        /// <summary>
        /// The answer-content hooks below default to no content: null XML, empty content string,
        /// zero points and null keyword arrays. Question types that hold answers override them.
        /// </summary>
        public virtual XmlNode GetContentAsXml(XmlDocument doc, Dictionary<string, System.Drawing.Image> images)
        {
            return null;
        }

        public virtual void Reset()
        {
            return;
        }

        public virtual string CreateContent()
        {
            return "";
        }

        public virtual void SetContent(string content, int points)
        {
            return;
        }

        public virtual int GetPoints()
        {
            return 0;
        }

        public virtual string[] GetKeywordsToSet()
        {
            return null;
        }

        public virtual string[] GetKeywordsToRemove()
        {
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            _labelQuestion = new Label();
            _labelCount = new Label();
            _tbQuestion = new OskTextBox();
            _labelDescription = new Label();
            _tbDescription = new OskTextBox();
            _toolTip = new ToolTip(components);
            _buttonCharts = new Button();
            _buttonPosition = new Button();
            _buttonProperties = new Button();
            _buttonMoveDown = new Button();
            _buttonMoveUp = new Button();
            _buttonDelete = new Button();
            _labelStatId = new Label();
            SuspendLayout();
            // 
            // _labelQuestion
            // 
            _labelQuestion.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _labelQuestion.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            _labelQuestion.Location = new Point(27, 3);
            _labelQuestion.Name = "_labelQuestion";
            _labelQuestion.Size = new Size(596, 27);
            _labelQuestion.TabIndex = 0;
            _labelQuestion.Text = "label1";
            // 
            // _labelCount
            // 
            _labelCount.Location = new Point(3, 3);
            _labelCount.Name = "_labelCount";
            _labelCount.Size = new Size(26, 27);
            _labelCount.TabIndex = 1;
            // 
            // _tbQuestion
            // 
            _tbQuestion.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _tbQuestion.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            _tbQuestion.Location = new Point(30, 0);
            _tbQuestion.Name = "_tbQuestion";
            _tbQuestion.Size = new Size(531, 21);
            _tbQuestion.TabIndex = 2;
            _tbQuestion.Visible = false;
            // 
            // _labelDescription
            // 
            _labelDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _labelDescription.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            _labelDescription.Location = new Point(30, 24);
            _labelDescription.Name = "_labelDescription";
            _labelDescription.Size = new Size(531, 53);
            _labelDescription.TabIndex = 7;
            // 
            // _tbDescription
            // 
            _tbDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _tbDescription.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            _tbDescription.Location = new Point(30, 24);
            _tbDescription.Multiline = true;
            _tbDescription.Name = "_tbDescription";
            _tbDescription.Size = new Size(531, 44);
            _tbDescription.TabIndex = 8;
            // 
            // _buttonCharts
            // 
            _buttonCharts.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _buttonCharts.Image = Properties.Resources.chart_bar_add;
            _buttonCharts.Location = new Point(567, 25);
            _buttonCharts.Name = "_buttonCharts";
            _buttonCharts.Size = new Size(56, 30);
            _buttonCharts.TabIndex = 10;
            _buttonCharts.UseVisualStyleBackColor = true;
            _buttonCharts.Visible = false;
            _buttonCharts.Click += ButtonChartsClick;
            // 
            // _buttonPosition
            // 
            _buttonPosition.Image = Properties.Resources.arrow_switch;
            _buttonPosition.Location = new Point(2, 49);
            _buttonPosition.Name = "_buttonPosition";
            _buttonPosition.Size = new Size(25, 25);
            _buttonPosition.TabIndex = 9;
            _buttonPosition.UseVisualStyleBackColor = true;
            _buttonPosition.Click += ButtonPositionClick;
            // 
            // _buttonProperties
            // 
            _buttonProperties.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _buttonProperties.Image = Properties.Resources.application_view_columns;
            _buttonProperties.Location = new Point(567, -1);
            _buttonProperties.Name = "_buttonProperties";
            _buttonProperties.Size = new Size(25, 25);
            _buttonProperties.TabIndex = 6;
            _buttonProperties.UseVisualStyleBackColor = true;
            _buttonProperties.Click += ButtonPropertiesClick;
            // 
            // _buttonMoveDown
            // 
            _buttonMoveDown.Image = Properties.Resources.arrow_down;
            _buttonMoveDown.Location = new Point(2, 75);
            _buttonMoveDown.Name = "_buttonMoveDown";
            _buttonMoveDown.Size = new Size(25, 25);
            _buttonMoveDown.TabIndex = 5;
            _buttonMoveDown.UseVisualStyleBackColor = true;
            _buttonMoveDown.Click += ButtonMoveDownClick;
            // 
            // _buttonMoveUp
            // 
            _buttonMoveUp.Image = Properties.Resources.arrow_up;
            _buttonMoveUp.Location = new Point(2, 23);
            _buttonMoveUp.Name = "_buttonMoveUp";
            _buttonMoveUp.Size = new Size(25, 25);
            _buttonMoveUp.TabIndex = 4;
            _buttonMoveUp.UseVisualStyleBackColor = true;
            _buttonMoveUp.Click += ButtonMoveUpClick;
            // 
            // _buttonDelete
            // 
            _buttonDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _buttonDelete.Image = Properties.Resources.cross;
            _buttonDelete.Location = new Point(598, -1);
            _buttonDelete.Name = "_buttonDelete";
            _buttonDelete.Size = new Size(25, 25);
            _buttonDelete.TabIndex = 3;
            _buttonDelete.UseVisualStyleBackColor = true;
            _buttonDelete.Click += ButtonDeleteClick;
            // 
            // _labelStatId
            // 
            _labelStatId.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _labelStatId.BackColor = Color.White;
            _labelStatId.Font = new Font("Arial", 6F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            _labelStatId.Location = new Point(567, 56);
            _labelStatId.Name = "_labelStatId";
            _labelStatId.Size = new Size(54, 11);
            _labelStatId.TabIndex = 11;
            _labelStatId.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // BaseDisplayControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(_labelStatId);
            Controls.Add(_buttonCharts);
            Controls.Add(_buttonPosition);
            Controls.Add(_tbDescription);
            Controls.Add(_labelDescription);
            Controls.Add(_buttonProperties);
            Controls.Add(_buttonMoveDown);
            Controls.Add(_buttonMoveUp);
            Controls.Add(_buttonDelete);
            Controls.Add(_tbQuestion);
            Controls.Add(_labelCount);
            Controls.Add(_labelQuestion);
            Name = "BaseDisplayControl";
            Size = new Size(624, 168);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
