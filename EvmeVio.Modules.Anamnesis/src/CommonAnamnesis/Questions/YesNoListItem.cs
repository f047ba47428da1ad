using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Style;
using EvmeVio.Modules.Anamnesis.Properties;

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions
{
    /// <summary>
    /// A single item in a <see cref="YesNoListQuestion" />.
    /// </summary>
    public partial class YesNoListItem : AnswerListBaseItem
    {
        /// <summary>
        /// Creates a new YesNoListItem.
        /// </summary>
        public YesNoListItem()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the selection state of this item
        /// (0 = yes, 1 = no, -1 = nothing selected).
        /// </summary>
        public int SelectionState
        {
            get
            {
                // Yes is tested before no, so the order of these checks decides the result if both
                // report Checked.
                if (this.rbYes.Checked)
                {
                    return 0;
                }

                if (this.rbNo.Checked)
                {
                    return 1;
                }

                return -1;
            }

            set
            {
                switch (value)
                {
                    case 0:
                        this.rbYes.Checked = true;
                        break;

                    case 1:
                        this.rbNo.Checked = true;
                        break;

                    // Any value other than 0 or 1, including -1, clears both buttons. Both must be
                    // cleared explicitly, because checking a radio button unchecks its siblings
                    // but unchecking one does not.
                    default:
                        this.rbNo.Checked = false;
                        this.rbYes.Checked = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Gets the text of the yes button.
        /// </summary>
        public string TextYes
        {
            get { return this.rbYes.Text; }
        }

        /// <summary>
        /// Gets the text of the no button.
        /// </summary>
        public string TextNo
        {
            get { return this.rbNo.Text; }
        }

        /// <summary>
        /// Wird aufgerufen wenn ein Element geändert wurde
        /// </summary>
        public event EventHandler SelectionStateChanged;

        /// <summary>
        /// Fügt ein Element hinzu
        /// </summary>
        /// <param name="answer">Hinzuzufügende Antwort</param>
        public override void SetListItem(Answer answer)
        {
            base.SetListItem(answer);

            this.labelText.Text = answer.Text;
            // The item height follows the text wrapped at the label width, plus a 5 px margin. For
            // example, Top 5 with 30 px of text gives a height of 40.
            Size size = this.labelText.CreateGraphics().MeasureString(this.labelText.Text, this.labelText.Font, this.labelText.Width).ToSize();
            this.Height = this.labelText.Top + size.Height + 5;
        }

        private void labelText_MouseEnter(object sender, System.EventArgs e)
        {
            this.Over = true;

            this.Invalidate();
        }

        private void labelText_MouseLeave(object sender, System.EventArgs e)
        {
            this.Over = false;

            this.Invalidate();
        }

        /// <summary>
        /// Entering the label or either button counts as focus for the whole item.
        /// </summary>
        private void labelText_Enter(object sender, System.EventArgs e)
        {
            this.OnGotFocus(e);
        }

        /// <summary>
        /// Initializes the labels of the yes/no buttons.
        /// </summary>
        /// <param name="yes">Text of the yes button.</param>
        /// <param name="no">Text of the no button.</param>
        public void InitLabels(string yes, string no)
        {
            // These texts are what TextYes and TextNo return for the XML export.
            this.rbYes.Text = yes;
            this.rbNo.Text = no;
        }

        /// <summary>
        /// Switching from yes to no changes both buttons, so SelectionStateChanged fires twice:
        /// once per CheckedChanged.
        /// </summary>
        private void rbYes_CheckedChanged(object sender, EventArgs e)
        {
            if (this.SelectionStateChanged != null)
            {
                this.SelectionStateChanged(this, e);
            }
        }

        private void rbNo_CheckedChanged(object sender, EventArgs e)
        {
            if (this.SelectionStateChanged != null)
            {
                this.SelectionStateChanged(this, e);
            }
        }
    }
}
