/*
 * Provides two list questions built on BaseListQuestion: a plain checkbox list, and a checkbox
 * list whose answers can carry typed text. Each question supplies its own item type through
 * CreateAnswerItem and stores the ticked answers as a semicolon-terminated string of answer Ids,
 * the text variant appending '§' and the typed text to each Id. CreateContent writes that string,
 * SetContent ticks the items whose Id matches, and ConvertImportData turns '§'-separated 'id|True'
 * pairs into the same format. GetContentAsXml exports every item with its checked state, and the
 * text question forwards selection and text events to virtual hooks.
 */
namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions
{
	using System;
	using System.Drawing;
	using System.Linq;
	using System.Windows.Forms;
	using System.Xml;

	using Application.Globalization;
	using GUI.Controls.TouchControls;

	/// <summary>
	/// Einzelne MultiSelektions Frage
	/// </summary>
	public partial class MultipleSelectionItem : AnswerListBaseItem
	{
		public MultipleSelectionItem()
		{
			InitializeComponent();
		}

		public override void SetListItem(Answer answer)
		{
			// The answer text becomes the checkbox label before the base stores the answer.
			_checkBox.Text = answer.Text;
			base.SetListItem(answer);
		}

		/// <summary>
		/// Hovering over the checkbox sets Over and repaints the item; leaving clears it again.
		/// </summary>
		private void _checkBox_MouseEnter(object sender, EventArgs e)
		{
            Over = true;
            this.Invalidate();
		}

		private void _checkBox_MouseLeave(object sender, EventArgs e)
		{
            Over = false;
            this.Invalidate();
		}

		public override bool Checked
		{
			get { return _checkBox.Checked; }
		}

		/// <summary>
		/// Each change of the checkbox is passed on as the item's selection change.
		/// </summary>
		private void _checkBox_CheckedChanged(object sender, EventArgs e)
		{
			OnSelectedChanged();
		}

		protected override void SetChecked(bool isChecked)
		{
			_checkBox.Checked = isChecked;
		}
	}

	/// <summary>
	/// MultiSelektions Frage
	/// </summary>
	public partial class MultipleSelectionQuestion : BaseListQuestion
	{
		public MultipleSelectionQuestion()
		{
			InitializeComponent();
		}

		public override Image DisplayImage
		{
			get { return Properties.Resources.multiselection; }
		}


		public override string DisplayName
		{
			get
			{
				return GlobalizationManager.Instance.GetUIString(GetType(), "answerlist");
			}
		}

		protected override AnswerListBaseItem CreateAnswerItem()
		{
			return new MultipleSelectionItem();
		}

		/// <summary>
		/// Example: with answers a, b and c where a and c are ticked, the result is 'a;c;'; every
		/// Id is followed by a semicolon, and no ticked item gives an empty string.
		/// </summary>
		public override string CreateContent()
		{
		    return Items.Cast<MultipleSelectionItem>()
		       .Where(item => item.Checked)
		       .Aggregate("", (current, item) => current + (item.Answer.Id + ";"));
		}

		/// <summary>
		/// Sums the Value of the ticked answers, each narrowed to int; for example Values 2 and 3
		/// give 5. An exception during the sum, such as an overflow, yields 0 points.
		/// </summary>
		public override int GetPoints()
		{
			try
			{
			    return Items.Cast<MultipleSelectionItem>()
			       .Where(item => item.Checked)
			       .Select(item => (int) item.Answer.Value)
			       .Sum();
			}
			catch (Exception)
			{
				return 0;
			}
		}

		/// <summary>
		/// Example: 'a|True§b|False§c|True' becomes 'a;c;'; segments that do not split into exactly
		/// two parts are skipped.
		/// </summary>
		internal override string ConvertImportData(string content)
		{
            string[] elements = content.Split("§".ToCharArray());
			string result = "";
		    foreach (string s in elements)
		    {
		        string[] keyValue = s.Split("|".ToCharArray());
		        if (keyValue.Length == 2)
		        {
                    if (keyValue[1] == "True")
                    {
                        result += keyValue[0] + ";";
                    }
		        }
		    }
		    return result;
		}

		public delegate void SetContentDelegate(string content, int points);

		public override void SetContent(string content, int points)
		{
			// A call from another thread is marshalled to the UI thread and then returns, so the
			// rest of the method runs on the control's thread.
			if (InvokeRequired)
			{
				Invoke(new SetContentDelegate(SetContent), new object[] { content, points });
				return;
			}

			// Only ticks items: items whose Id is not named in content keep their current state.
			string[] ids = content.Split(";".ToCharArray());
            foreach (string s in ids)
            {
                foreach (MultipleSelectionItem item in Items)
                {
                    if (s == item.Answer.Id)
                    {
                        item.Checked = true;
                    }
                }
            }
            
		    base.SetContent(content, points);
		}

		/// <summary>
		/// Every answer is exported, ticked or not, with checked written as 'True' or 'False' and
		/// the answer text as element content.
		/// </summary>
		public override XmlNode GetContentAsXml(XmlDocument doc, System.Collections.Generic.Dictionary<string, System.Drawing.Image> images)
		{
            XmlElement result = doc.CreateElement("content");
			result.SetAttribute("type", "MultiSelection");

		    foreach (MultipleSelectionItem item in Items)
		    {
		        XmlElement element = doc.CreateElement("answer");
		        element.SetAttribute("checked", item.Checked.ToString());
		        element.AppendChild(doc.CreateTextNode(item.Answer.Text));
		        result.AppendChild(element);
		    }

			return result;
		}
	}

	/// <summary>
	/// Einzelne MultiSelektiontext Antwort
	/// </summary>
	public partial class MultipleSelectionTextItem : AnswerListBaseItem
	{
        /// <summary>
        /// Selected fires only when the checkbox becomes ticked; ItemTextChanged fires on every
        /// change in the text box.
        /// </summary>
        public event EventHandler Selected;
        public event EventHandler ItemTextChanged;

		public MultipleSelectionTextItem()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Hides the control's own Text and maps to the text box, not to the checkbox label.
        /// </summary>
        public string Text
        {
            get { return _tbText.Text; }
            set { _tbText.Text = value; }
        }

		/// <summary>
		/// The text box is usable only while ticked; unticking clears the typed text, which itself
		/// raises the text-changed path. Selected fires before OnSelectedChanged.
		/// </summary>
		private void _cb_CheckedChanged(object sender, EventArgs e)
		{
			_tbText.Enabled = _cb.Checked;
		    if (_cb.Checked)
		    {
		        if (Selected != null)
		        {
		            Selected(this, new EventArgs());
		        }
		    }
		    else
		    {
		        _tbText.Text = "";
		    }
            
		    OnSelectedChanged();
		}

		public override bool Checked
		{
			get
			{
				return _cb.Checked;
			}
			set
			{
				_cb.Checked = value;
			}
		}

		/// <summary>
		/// A TextBoxAnswer with ShowTextBox puts the text box right of the auto-sized checkbox,
		/// using TextBoxWidth or, when that is -1, the rest of the width less 5 pixels: an item 500
		/// wide with the checkbox ending at 120 gets a 375-pixel box at 125. Otherwise the box is
		/// hidden and cleared and the checkbox fills the item.
		/// </summary>
		public override void SetListItem(Answer answer)
		{
			base.SetListItem(answer);

			_cb.Text = answer.Text;

            TextBoxAnswer ta = answer as TextBoxAnswer;
		    if (ta != null)
		    {
                if(ta.ShowTextBox)
                {
                    _tbText.Visible = true;
                    _cb.AutoSize = true;
                    if (ta.TextBoxWidth == -1)
                    {
                        _tbText.Width =  this.Width - _cb.Right - 5;
                    }
                    else
                    {
                        _tbText.Width = ta.TextBoxWidth;
                    }
                    _tbText.Left = _cb.Right + 5;
                }
                else
                {
                    _tbText.Text = "";
                    _tbText.Visible = false;
                    _cb.Width = this.Width - _cb.Left - 5;
                }
		    }
		    else
		    {
		        _tbText.Text = "";
                _tbText.Visible = false;
                _cb.Width = this.Width - _cb.Left - 5;
		    }
		    
		}

		/// <summary>
		/// OnTextChanged runs before the ItemTextChanged listeners are notified.
		/// </summary>
		private void _tbText_TextChanged(object sender, EventArgs e)
		{
		    OnTextChanged();
		    if (ItemTextChanged != null)
		    {
		        ItemTextChanged(this, new EventArgs());
		    }
		}

		protected virtual void OnTextChanged()
		{
		}

		/// <summary>
		/// Focus entering the checkbox or the text box is reported as focus on the item itself.
		/// </summary>
		private void _cb_Enter(object sender, EventArgs e)
		{
            this.OnGotFocus(e);
        }

        private void _cb_MouseEnter(object sender, EventArgs e)
        {
            Over = true;
            this.Invalidate();
        }

        private void _cb_MouseLeave(object sender, EventArgs e)
        {
            Over = false;
            this.Invalidate();
        }

		private void _tbText_Enter(object sender, EventArgs e)
		{
            this.OnGotFocus(e);
		}

		protected override void SetChecked(bool isChecked)
		{
			_cb.Checked = isChecked;
		}
	}

	/// <summary>
	/// MultiSelectionText Frage
	/// </summary>
	public partial class MultipleSelectionTextQuestion : BaseListQuestion
	{
		public MultipleSelectionTextQuestion()
		{
			InitializeComponent();
		}

		public override Image DisplayImage
		{
			get { return Properties.Resources.multiselectiontext; }
		}


		public override string DisplayName
		{
			get
			{
				return GlobalizationManager.Instance.GetUIString(GetType(), "answerlist");
			}
		}

        protected override EvmeVio.Modules.Anamnesis.CommonAnamnesis.ConfigurationUI.AnswerListConfigurationControl CreateAnswerEditor()
        {
            // The answer editor here is a TextBoxAnswerListConfigurationControl, with the same
            // report-scale-colour rule as the base.
            return new EvmeVio.Modules.Anamnesis.CommonAnamnesis.ConfigurationUI.TextBoxAnswerListConfigurationControl { ShowReportScaleColor = Question.StatisticsEnabled };
        }

	    protected virtual void OnItemTextChanged(MultipleSelectionTextItem item)
        {
        }

		/// <summary>
		/// Every new item is wired to this question's handlers, including the items recreated on
		/// each layout.
		/// </summary>
		protected override AnswerListBaseItem CreateAnswerItem()
		{
		    MultipleSelectionTextItem result = new MultipleSelectionTextItem();
            result.Selected += item_Selected;
            result.ItemTextChanged += item_ItemTextChanged;
            result.SelectedChanged += new EventHandler(item_SelectedChanged);
		    return result;
		}

        void item_SelectedChanged(object sender, EventArgs e)
        {
            ProcessItemsStateChange();
        }


        protected virtual void ProcessItemsStateChange()
        {
        }

        void item_ItemTextChanged(object sender, EventArgs e)
        {
            if (sender is MultipleSelectionTextItem)
            {
                OnItemTextChanged(sender as MultipleSelectionTextItem);
            }
        }

        /// <summary>
        /// When one item becomes ticked, ProcessItemSelected runs for every item, the newly ticked
        /// one included.
        /// </summary>
        void item_Selected(object sender, EventArgs e)
        {
            foreach (MultipleSelectionTextItem item in Items)
            {
                ProcessItemSelected(item);
            }
        }

        protected virtual void ProcessItemSelected(MultipleSelectionTextItem item)
        {
        }

		/// <summary>
		/// Example: ticked answer a with text 'x;y§z' gives 'a§xyz;'; both separators are stripped
		/// from the text so SetContent can split the string again.
		/// </summary>
		public override string CreateContent()
		{
			string res = "";
		    foreach (MultipleSelectionTextItem item in Items)
		    {
		        if (item.Checked)
		        {
		            res += item.Answer.Id + "§" + item.Text.Replace("§", "").Replace(";", "") + ";";
		        }
		    }
		    return res;
		}

		/// <summary>
		/// Example: 'a|True|note§b|False' becomes 'a§note;'; a ticked pair without a third part
		/// gives 'a§;'.
		/// </summary>
		internal override string ConvertImportData(string content)
		{
            string[] elements = content.Split("§".ToCharArray());
		    string result = "";
            foreach (string element in elements)
            {
                string[] keyValue = element.Split("|".ToCharArray());
                if (keyValue.Length >= 2)
                {
                    if (keyValue[1] == "True")
                    {
                        result += keyValue[0] + "§";
                        if (keyValue.Length == 3)
                        {
                            result += keyValue[2];
                        }
                        result += ";";
                    }
                }
            }
			return result;
		}


		/// <summary>
		/// Splits on ';' and then on '§'. A matching item is ticked before its text is set, so its
		/// text box is already enabled and the Selected handlers have already run when the text
		/// arrives.
		/// </summary>
		public override void SetContent(string content, int points)
		{
			string[] parts = content.Split(";".ToCharArray());
		    foreach (string s in parts)
		    {
		        string[] keyValue = s.Split("§".ToCharArray());
                foreach (MultipleSelectionTextItem item in Items)
                {
                    if (keyValue[0] == item.Answer.Id)
                    {
                        item.Checked = true;

                        if (keyValue.Length > 1)
                        {
                            item.Text = keyValue[1];
                        }
                    }
                }
		    }
		    base.SetContent(content, points);
		}

		public override XmlNode GetContentAsXml(XmlDocument doc, System.Collections.Generic.Dictionary<string, System.Drawing.Image> images)
		{
            XmlElement result = doc.CreateElement("content");
			result.SetAttribute("type", "MultiSelectionText");

            foreach (MultipleSelectionTextItem item in Items)
            {
                XmlElement element = doc.CreateElement("answer");
                // The element text joins the answer text and the typed text with a space, so an
                // item without typed text ends with a trailing space.
                element.AppendChild(doc.CreateTextNode(item.Answer.Text + " " + item.Text));
                element.SetAttribute("checked", item.Checked.ToString());
                result.AppendChild(element);
            }
			return result;
		}
	}
}
