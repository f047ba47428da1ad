using System;
using System.ComponentModel;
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
    /// A single item in a <see cref="YesNoMaybeListQuestion" />.
    /// </summary>
    public partial class YesNoMaybeListItem : AnswerListBaseItem
    {
        /// <summary>
        /// Wird aufgerufen wenn ein Element geändert wurde
        /// </summary>
        public event EventHandler SelectionStateChanged;

        /// <summary>
        /// Creates a new YesNoMaybeListItem.
        /// </summary>
        public YesNoMaybeListItem()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the color of the description label.
        /// </summary>
        public System.Drawing.Color DescriptionColor
        {
            get
            {
                return this.labelDescription.ForeColor;
            }

            set
            {
                // This only sets the description label's colour; the main text keeps the control's
                // colour.
                this.labelDescription.ForeColor = value;
            }
        }

        /// <summary>
        /// Fügt ein Element hinzu
        /// </summary>
        /// <param name="answer">Hinzuzufügende Antwort</param>
        public override void SetListItem(Answer answer)
        {
            base.SetListItem(answer);

            this.labelText.Text = answer.Text;
            // The description label is laid out with zero height and anchored top and bottom. It
            // therefore becomes visible only when the item is made taller than its designer height
            // of 26.
            this.labelDescription.Text = answer.Description;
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

        private void LabelTextEnter(object sender, System.EventArgs e)
        {
            this.OnGotFocus(e);
        }



        /// <summary>
        /// Gets or sets the selection state of this item
        /// (0 = yes, 1 = no, 2 = maybe, -1 = nothing selected).
        /// </summary>
        public int SelectionState
        {
            get
            {
                // The checks run in the order yes, no, maybe, which fixes the number returned.
                if (this.rbYes.Checked)
                {
                    return 0;
                }

                if (this.rbNo.Checked)
                {
                    return 1;
                }

                if (this.rbMaybe.Checked)
                {
                    return 2;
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

                    case 2:
                        this.rbMaybe.Checked = true;
                        break;

                    // Any value other than 0, 1 or 2, including -1, clears all three buttons. Each
                    // must be cleared explicitly, because unchecking a radio button does not
                    // affect its siblings.
                    default:
                        this.rbNo.Checked = false;
                        this.rbYes.Checked = false;
                        this.rbMaybe.Checked = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Moving the selection between two buttons changes both, so SelectionStateChanged fires
        /// twice per user click.
        /// </summary>
        private void RbYesCheckedChanged(object sender, EventArgs e)
        {
            if (this.SelectionStateChanged != null)
            {
                this.SelectionStateChanged(this, e);
            }
        }

        private void RbNoCheckedChanged(object sender, EventArgs e)
        {
            if (this.SelectionStateChanged != null)
            {
                this.SelectionStateChanged(this, e);
            }
        }

        private void RbMaybeCheckedChanged(object sender, EventArgs e)
        {
            if (this.SelectionStateChanged != null)
            {
                this.SelectionStateChanged(this, e);
            }
        }

        /// <summary>
        /// Sets the text of the buttons columns.
        /// </summary>
        /// <param name="column1">Text of button in column 1.</param>
        /// <param name="column2">Text of button in column 2.</param>
        /// <param name="column3">Text of button in column 3.</param>
        public void SetSelectionText(string column1, string column2, string column3)
        {
            // The column order maps to states: column1 is yes (0), column2 is no (1) and column3
            // is maybe (2).
            this.rbYes.Text = column1;
            this.rbNo.Text = column2;
            this.rbMaybe.Text = column3;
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
        /// Gets the text of the maybe button.
        /// </summary>
        public string TextMaybe
        {
            get { return this.rbMaybe.Text; }
        }
    }
}
