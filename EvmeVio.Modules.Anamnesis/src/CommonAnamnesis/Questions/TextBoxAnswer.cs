/*
 * An answer that can ask for a typed detail. It is hidden by default, and its width is -1, which
 * SingleSelectionTextItem takes to mean filling the rest of the row. Both settings are read from
 * and written to the XML attributes showTextBox and textBoxWidth.
 */
using System.Xml.Serialization;

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions
{
    public class TextBoxAnswer : Answer
    {
        private bool _showTextBox = false;
        private int _textBoxWidth = -1;

        public TextBoxAnswer()
        {
        }

        public TextBoxAnswer(string id, string category, int value, string text)
            : base(id, category, value, text)
        {
        }

        public TextBoxAnswer(string id, string category, int value, string text, bool showTextBox)
            : base(id, category, value, text)
        {
            _showTextBox = showTextBox;
        }

        /// <summary>
        /// Chains to the showTextBox constructor, then sets the width on top of it.
        /// </summary>
        public TextBoxAnswer(string id, string category, int value, string text, bool showTextBox, int textboxWidth)
            : this(id, category, value, text, showTextBox)
        {
            _textBoxWidth = textboxWidth;
        }

        [XmlAttribute("textBoxWidth")]
        public int TextBoxWidth
        {
            get { return _textBoxWidth; }
            set { _textBoxWidth = value; }
        }

        [XmlAttribute("showTextBox")]
        public bool ShowTextBox
        {
            get { return _showTextBox; }
            set { _showTextBox = value; }
        }
    }
}
