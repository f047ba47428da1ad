using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.GUI.Controls.TouchControls
{
    /// <summary>
    /// Text box whose words starting with '#' are keywords. With a KeywordSourceId the stored
    /// keywords of that type are offered for completion.
    /// </summary>
    public class HashtagTextBox : OskTextBox
    {
        private static readonly Regex HashtagPattern = new Regex(@"#[^\s#,;]+");

        private string _keywordSourceId;
        private AutoCompletionKeywordModel _keywordModel;

        /// <summary>
        /// Keyword type (KeywordStore.KeywordType) the completion list is read from; null: no list.
        /// </summary>
        public string KeywordSourceId
        {
            get { return _keywordSourceId; }
            set
            {
                _keywordSourceId = value;
                RefreshKeywords();
            }
        }

        /// <summary>
        /// The hashtags of the text, each with its '#', in order of appearance, without repeats.
        /// </summary>
        public string[] Keywords
        {
            get
            {
                var keywords = new List<string>();
                foreach (Match match in HashtagPattern.Matches(Text ?? string.Empty))
                {
                    if (!keywords.Contains(match.Value))
                        keywords.Add(match.Value);
                }
                return keywords.ToArray();
            }
        }

        /// <summary>
        /// Reads the stored keywords of KeywordSourceId again.
        /// </summary>
        public void RefreshKeywords()
        {
            if (string.IsNullOrEmpty(_keywordSourceId))
            {
                _keywordModel = null;
                AutoCompleteMode = AutoCompleteMode.None;
                return;
            }
            _keywordModel = new AutoCompletionKeywordModel(_keywordSourceId);
            var source = new AutoCompleteStringCollection();
            foreach (var keyword in _keywordModel.Keywords)
                source.Add("#" + keyword.TrimStart('#'));
            AutoCompleteCustomSource = source;
            AutoCompleteSource = AutoCompleteSource.CustomSource;
            AutoCompleteMode = Multiline ? AutoCompleteMode.None : AutoCompleteMode.SuggestAppend;
        }
    }
}
