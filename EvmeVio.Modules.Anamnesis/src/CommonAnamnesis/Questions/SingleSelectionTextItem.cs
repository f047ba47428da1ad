/*
 * An answer-list row with a radio button and an optional text box for typed detail. The text box
 * is enabled only while the radio is checked and is cleared when it is unchecked. SetListItem
 * chooses from a TextBoxAnswer whether the box is shown and how wide it is. Selection and typing
 * are passed on through the Selected and ItemTextChanged events.
 */
using System;
using System.Windows.Forms;
using EvmeVio.GUI.Controls.TouchControls;

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions
{
    public partial class SingleSelectionTextItem : AnswerListBaseItem
    {
        public event EventHandler Selected;
        public event EventHandler ItemTextChanged;

        public SingleSelectionTextItem()
        {
            InitializeComponent();
        }

        private void _radio_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking clears the typed text, so text remains only with the selected row.
            _tbText.Enabled = _radio.Checked;
            if (_radio.Checked)
            {
                if (Selected != null)
                    Selected(this, new EventArgs());
            }
            else
                _tbText.Text = "";
        }

        /// <summary>
        /// Reads and writes the detail text box, not the radio label.
        /// </summary>
        public string Text
        {
            get { return _tbText.Text; }
            set { _tbText.Text = value; }
        }

        private void _radio_Enter(object sender, EventArgs e)
        {
            OnGotFocus(e);
        }

        private void _radio_MouseLeave(object sender, EventArgs e)
        {
            Over = false;
            Invalidate();
        }

        private void _radio_MouseEnter(object sender, EventArgs e)
        {
            Over = true;
            Invalidate();
        }

        public bool Checked
        {
            get { return _radio.Checked; }
            set { _radio.Checked = value; }
        }

        public override void SetListItem(Answer answer)
        {
            base.SetListItem(answer);
            _radio.Text = answer.Text;
            TextBoxAnswer ta = answer as TextBoxAnswer;
            if (ta != null)
            {
                if (ta.ShowTextBox)
                {
                    _tbText.Visible = true;
                    _radio.AutoSize = true;
                    // A width of -1 fills the rest of the row: a Width of 500 and a radio Right of
                    // 100 give 395.
                    if (ta.TextBoxWidth == -1)
                    {
                        _tbText.Width = Width - _radio.Right - 5;
                    }
                    else
                    {
                        _tbText.Width = ta.TextBoxWidth;
                    }
                    // Placed after the width is set, 5 pixels right of the auto-sized radio.
                    _tbText.Left = _radio.Right + 5;
                }
                else
                {
                    _tbText.Text = "";
                    _tbText.Visible = false;
                    // With no text box the radio stretches to 5 pixels short of the row's right
                    // edge.
                    _radio.Width = Width - _radio.Left - 5;
                }
            }
            else
            {
                _tbText.Text = "";
                _tbText.Visible = false;
                _radio.Width = Width - _radio.Left - 5;
            }
        }

        private void _tbText_TextChanged(object sender, EventArgs e)
        {
            // The subclass hook runs before the event is raised.
            OnTextChanged();
            if (ItemTextChanged != null)
                ItemTextChanged(this, new EventArgs());
        }

        protected virtual void OnTextChanged()
        {
        }
    }
}
