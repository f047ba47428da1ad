/*
 * Builds a list-style anamnesis question whose answers come from a ListDefinitions object that is
 * read from and written back to the question's Definitions XML. Configure disposes the old items,
 * loads the definitions through CreateAnswers and adds one item per answer through CreateControls.
 * DoAnswerLayout rebuilds those items, stacks them vertically and reports the height used.
 * Subclasses choose the item type in CreateAnswerItem and the editor in CreateAnswerEditor. In
 * edit mode the items are disabled, the panel is narrowed by 75 pixels, and an edit button opens a
 * dialog whose result replaces the answer array and triggers a new layout.
 */
namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Forms;
    using System.IO;
	using System.Xml;
	using System.Xml.Serialization;
    using Application;
    using Application.Globalization;
	using GUI.Controls;
    using GUI.Style;
	using GUI.Controls.TouchControls;
    using EvmeVio.Modules.Anamnesis;
    using EvmeVio.Modules.Anamnesis.CommonAnamnesis.ConfigurationUI;

	public partial class BaseListQuestion : BaseDisplayControl
	{
        /// <summary>
        /// Parsed answer list shared by item creation, layout, the edit dialog and
        /// FillQuestionData; it is set by CreateAnswers and replaced by ButtonEditClick.
        /// </summary>
        internal ListDefinitions AnswerDefinitions;

        /// <summary>
        /// Records whether _listPanel currently carries the 75-pixel reduction, so DoAnswerLayout
        /// applies or removes it only when EditMode changes rather than on every layout.
        /// </summary>
        private bool _listPanelNarrowed;

		public BaseListQuestion()
		{
			InitializeComponent();
        }

		/// <summary>
		/// Snapshot of the panel's child controls cast to AnswerListBaseItem; the cast throws if
		/// the panel ever holds a control of another type.
		/// </summary>
		protected AnswerListBaseItem[] Items
		{
			get { return _listPanel.Controls.Cast<AnswerListBaseItem>().ToArray();}
		}


		/// <summary>
		/// Order matters: the old items go first, then the definitions are reloaded so
		/// CreateControls sees the current answers, and only then does the base configuration run.
		/// </summary>
		protected override void Configure(List<KeyValuePair<string, string>> configs)
		{
			_listPanel.Controls.ClearAndDispose();

			CreateAnswers();

			CreateControls();

			base.Configure(configs);
		}
		
		protected override void OnLoad(EventArgs e)
		{
            if (EvmeVioApplication.Instance != null)
            {
                _buttonEdit.Text = GlobalizationManager.Instance.GetUIString(typeof (BaseListQuestion), "edit");
            }

			base.OnLoad(e);
		}


		protected virtual void CreateAnswers()
		{
            // A question without Definitions gets an empty answer array instead of null, so later
            // loops see zero answers.
            this.AnswerDefinitions = Question.Definitions == null ? new ListDefinitions { Answers = new Answer[] {}} : ListDefinitions.FromXml(Question.Definitions);
		}

		protected void CreateControls()
		{
			// Both null checks make the method do nothing before CreateAnswers has run or when the
			// definitions carry no answer array.
			if(AnswerDefinitions == null)
				return;
		    if (AnswerDefinitions.Answers == null)
				return;
		    foreach (Answer item in AnswerDefinitions.Answers)
		    {
		        AnswerListBaseItem control = CreateAnswerItem();
		        control.SetListItem(item);
		        // Items are created disabled in edit mode so answers cannot be ticked while the
		        // question is being edited.
		        control.Enabled = !EditMode;
		        this._listPanel.Controls.Add(control);
		    }
		}

		/// <summary>
		/// Returns the vertical space this part needs and places _listPanel at ygesamt. New items
		/// are created on every call, so state held by the previous items does not carry over.
		/// </summary>
		protected override int DoAnswerLayout(int ygesamt)
		{
			// Alte Items entfernen
            _listPanel.Controls.ClearAndDispose();
		    // Example: entering edit mode with a 592-pixel panel makes it 517 and sets the flag;
		    // leaving edit mode adds the 75 back exactly once.
		    if (EditMode != _listPanelNarrowed)
			{
                // Platz für Schalter schaffen
			    _listPanel.Width = _listPanel.Width + (EditMode ? -75 : 75);
			    _listPanelNarrowed = EditMode;
			}

			// Neue Items anlegen
			int height = 0;
		    if (AnswerDefinitions != null && AnswerDefinitions.Answers != null)
		    {
		        foreach (Answer answer in AnswerDefinitions.Answers)
		        {
		            AnswerListBaseItem control = CreateAnswerItem();
		            control.SetListItem(answer);
		            _listPanel.Controls.Add(control);
		            control.Left = 0;
		            control.Width = _listPanel.Width;
		            control.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		            control.Top = height;
		            control.Enabled = !EditMode;
		            // A positive PreferredHeight overrides the item's own height; the default of
		            // -1 keeps it.
		            if (answer.PreferredHeight > 0)
		            {
		                control.Height = answer.PreferredHeight;
		            }
		            // Items are stacked with a 2-pixel gap; three 24-pixel items sit at 0, 26 and
		            // 52 and give a total height of 78.
		            height +=  control.Height + 2;
		        }
		    }
		    // Positsionierung
			_listPanel.Top = ygesamt;
			_listPanel.Height = height;

			// In edit mode the edit button sits 5 pixels below the panel, and the returned height
			// adds 10 plus the button height: a 78-pixel list with a 23-pixel button returns 111.
			if (EditMode)
			{
				_buttonEdit.Top = _listPanel.Top + _listPanel.Height + 5;
				return _listPanel.Height + 10 + _buttonEdit.Height;
			}

			return _listPanel.Height;
		}


		protected virtual AnswerListBaseItem CreateAnswerItem()
		{
			return new AnswerListBaseItem();
		}


		protected override void SwitchMode(bool editmode)
		{
			base.SwitchMode(editmode);
            foreach (AnswerListBaseItem control in Items)
            {
                control.Enabled = !editmode;
            }
            // The edit button appears only when the question is Editable and edit mode is on.
            this._buttonEdit.Visible = this.Editable & editmode;
		}

        protected virtual AnswerListConfigurationControl CreateAnswerEditor()
        {
            // The report-scale colour option in the editor follows whether statistics are enabled
            // for the question.
            return new AnswerListConfigurationControl { ShowReportScaleColor = Question.StatisticsEnabled};
        }

        public override void Reset()
        {
            _listPanel.Controls.ClearAndDispose();

            DoLayout();
        }

        /// <summary>
        /// The editor works on the current answer array; only when the dialog returns OK is the
        /// edited array stored back, the layout redone and OnLayoutChanged raised.
        /// </summary>
        private void ButtonEditClick(object sender, EventArgs e)
        {
            AnswerListConfigurationControl cfg = CreateAnswerEditor();

            cfg.Answers = AnswerDefinitions.Answers;

            if (EvmeVioUI.Instance.ShowDialog(cfg, GlobalizationManager.Instance.GetUIString(typeof(BaseListQuestion), "answers"), 600, 480, true, true) != DialogResult.OK)
                return;

            this.AnswerDefinitions.Answers = cfg.Answers;

            DoLayout();
            OnLayoutChanged();
        }

        protected override void FillQuestionData(Question question)
        {
            base.FillQuestionData(question);
            question.Definitions = AnswerDefinitions.ToXml();
        }


        public virtual Dictionary<string, int> GetCategoryPoints()
        {
            return null;
        }

        internal override DynamicStatisticsProvider CreateStatisticsProvider(Question question, Module anamnesisModule)
        {
            return new AnswerListStatisticsProvider(question, anamnesisModule);
        }
	}

    /// <summary>
    /// XML form of the answer list: an 'answers' root whose children use a separate element name
    /// per answer subtype, so the serializer restores TextBoxAnswer, AilmentAnswer and
    /// YesNoListAnswer instances as their own types.
    /// </summary>
    [XmlRoot("answers")]
    public class ListDefinitions
    {
        /// <summary>
        /// Created once and shared by FromXml and ToXml.
        /// </summary>
        private static XmlSerializer _xs = new XmlSerializer(typeof(ListDefinitions));

        [XmlElement("answer", typeof(Answer))]
        [XmlElement("textanwer", typeof(TextBoxAnswer))]
        [XmlElement("ailmentanswer", typeof(Modules.Anamnesis.CommonAnamnesis.ExtendedQuestions.AilmentMultipleSelection.AilmentAnswer))]
        [XmlElement("yesnoAnswer", typeof(YesNoListAnswer))]
        public Answer[] Answers;

        public static ListDefinitions FromXml(XmlNode node)
        {
            return _xs.Deserialize(new XmlNodeReader(node)) as ListDefinitions;
        }

        /// <summary>
        /// Serializes to a string, reparses it into a new XmlDocument and returns its 'answers'
        /// element, so the node belongs to that new document and must be imported before use in
        /// another one.
        /// </summary>
        public XmlNode ToXml()
        {
            using (StringWriter sw = new StringWriter())
            {
                _xs.Serialize(sw, this);
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(sw.ToString());
                return doc.GetElementsByTagName("answers")[0];
            }
        }

    }

    /// <summary>
    /// One answer: Id identifies it in stored content, Value feeds the points, and Text is the
    /// element's text content.
    /// </summary>
    public class Answer
    {
        [XmlAttribute("id")]
        public string Id;

        [XmlText]
        public string Text;

        [XmlAttribute("value")]
        public long Value;

        [XmlAttribute("description")]
        public string Description;

        [XmlAttribute("category")]
        public string Category = "";

        [XmlAttribute("height")]
        public int PreferredHeight = -1;

        [XmlAttribute("reportScaleColor")]
        public string ReportScaleColor = "#000000";

        public Answer()
        {
        }

        public Answer(string id, string category, long value, string text, int height)
            :this(id, category, value, text)
        {
            this.PreferredHeight = height;
        }

        /// <summary>
        /// The other constructors chain to this one, which clears Description; the overloads then
        /// set the height and/or description afterwards.
        /// </summary>
        public Answer(string id, string category, long value, string text)
        {
            Id = id;
            Value = value;
            Text = text;
            Category = category;
            Description = null;
        }

        public Answer(string id, string category, long value, string text, string description)
            : this(id, category, value, text)
        {
            Description = description;
        }

        public Answer(string id, string category, long value, string text, string description, int height)
            : this(id, category, value, text, height)
        {
            Description = description;
        }
    }
}
