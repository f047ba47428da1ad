/*
 * A user control for editing a keyword list. A text box at the top takes auto-completion from an
 * AutoCompletionKeywordModel, and an owner-drawn list of KeywordListItem rows below gives each row
 * its own delete button. Pressing Return adds the typed keyword when the model accepts it.
 * Keywords and KeywordString read and replace the list directly, without the model. The model is
 * created only in OnLoad from KeywordType, so KeywordType must be set before the control loads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Style.Controls.ListBox;
using log4net;

namespace EvmeVio.GUI.Style.Controls.ListBox
{
    public partial class KeywordListBox : UserControl
    {
        // Fields.
        private AutoCompletionKeywordModel _keywordModel;


        public KeywordListBox()
        {
            InitializeComponent();
        }

        public string KeywordType { get; set; }

        /// <summary>
        /// The getter rebuilds the array from the list rows on every read. The setter clears the
        /// rows, and null leaves the list empty.
        /// </summary>
        public string[] Keywords
        {
            get { return CreateKeywordList().ToArray(); }
            set
            {
                _listBox.Items.Clear();
                if (value == null)
                {
                    return;
                }

                foreach (var s in value)
                {
                    AddKeywordToList(s);
                }
            }
        }

        /// <summary>
        /// Keywords are joined with commas and no spaces: ["a","b"] gives "a,b", and an empty list
        /// gives "". The setter splits on commas; null clears the list, and empty pieces such as
        /// the one in "a,,b" are skipped by AddKeywordToList.
        /// </summary>
        public string KeywordString
        {
            get
            {
                var keywords = Keywords;
                using (var sw = new StringWriter())
                {
                    for (int i = 0; i < keywords.Length; i++)
                    {
                        sw.Write(keywords[i]);
                        if (i < keywords.Length - 1)
                        {
                            sw.Write(",");
                        }
                    }
                    return sw.ToString();
                }
            }
            set
            {
                var keywords = value == null
                    ? new string[0]
                    : value.Split(",".ToCharArray());
                Keywords = keywords;
            }
        }


        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (DesignMode)
            {
                return;
            }

            try
            {
                _keywordModel = new AutoCompletionKeywordModel(KeywordType);
                // Each ModelChanged replaces the text box's completion list, and the direct call
                // fills it once at load.
                _keywordModel.ModelChanged += (sender, args) => { ProcessModelChanged(); };
                ProcessModelChanged();
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(GetType()).Error(ex.Message, ex);
            }
        }

        private void ProcessModelChanged()
        {
            _textbox.AutoCompleteSource = AutoCompleteSource.CustomSource;
            _textbox.AutoCompleteCustomSource = _keywordModel.GetAutoCompleteSource();
            _textbox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            using (var pen = new Pen(EvmeVioStyle.Gray_20))
            {
                // Width - 1 and Height - 1 keep the right and bottom border edges inside the
                // control. The line at y 39 separates the input panel (y 1 to 38) from the list,
                // which starts at y 40.
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                e.Graphics.DrawLine(pen, 0, 39, Width, 39);
            }
        }

        private void TestInputPanel_Click(object sender, EventArgs e)
        {
            _textbox.Focus();
        }

        private void _textbox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (_textbox.Text == string.Empty)
                {
                    return;
                }
                ProcessKeyword(_textbox.Text);
            }
        }

        private void ProcessKeyword(string keyword)
        {
            // Leading and trailing '#' characters are stripped, so "#tag" becomes "tag". The
            // keyword enters the list only when AddNew returns true.
            keyword = keyword.Trim(new[] { '#' });
            if (_keywordModel.AddNew(keyword))
            {
                AddKeywordToList(keyword);
            }
        }

        private void AddKeywordToList(string keyword)
        {
            if (keyword == string.Empty)
            {
                return;
            }
            // The delete callback removes only this row from the list box.
            var keywordListItem = new KeywordListItem(keyword, listItem => _listBox.Items.Remove(listItem));
            _listBox.Items.Add(keywordListItem);
            // Each addition clears and focuses the text box, including additions made through the
            // Keywords setter.
            _textbox.Text = string.Empty;
            _textbox.Focus();
        }

        private List<string> CreateKeywordList()
        {
            var result = new List<string>();
            // Each item is cast to KeywordListItem, so the list box must hold only those.
            foreach (KeywordListItem item in _listBox.Items)
            {
                result.Add(item.Text);
            }
            return result;
        }

        public void UpdateKeywords(string[] hashtagKeywords)
        {
            try
            {
                if (hashtagKeywords == null)
                {
                    return;
                }
                foreach (var keyword in hashtagKeywords)
                {
                    // The check uses the raw keyword before the '#' is trimmed. "#tag" is
                    // therefore still passed on when "tag" is listed, and AddNew decides.
                    if (!CreateKeywordList().Contains(keyword))
                    {
                        ProcessKeyword(keyword);
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(GetType()).Error(ex.Message, ex);
            }
        }
    }
}
