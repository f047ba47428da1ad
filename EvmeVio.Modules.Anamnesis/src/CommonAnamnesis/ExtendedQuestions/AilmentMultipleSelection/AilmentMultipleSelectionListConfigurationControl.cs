/*
 * Reuses the answer list with its buttons, ordering and selection logic, but replaces creating and
 * editing so that answers become AilmentAnswer objects carrying an ailment name besides the text.
 * Both overrides open an AilmentMultipleSelectionAnswerEditor and take the dialog title from the
 * runtime type; no report scale color is handled here.
 */
using EvmeVio.Modules.Anamnesis.CommonAnamnesis.ConfigurationUI;
using EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions;
using EvmeVio.Application;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.ExtendedQuestions.AilmentMultipleSelection
{
    /// <summary>
    /// Konfigurationsoberfläche zur Bearbeitung der Antworten für MultipleAilment-Fragen.
    /// </summary>
    public class AilmentMultipleSelectionListConfigurationControl : AnswerListConfigurationControl
    {
        #region Members

        private System.ComponentModel.IContainer components;

        #endregion

        #region Constructors

        /// <summary>
        /// The base constructor has already built and initialized the list and buttons; this only
        /// adds a components container and sets AutoScaleMode again.
        /// </summary>
        public AilmentMultipleSelectionListConfigurationControl()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Methods

        protected override Answer CreateNewElement()
        {
            AilmentMultipleSelectionAnswerEditor editor = new AilmentMultipleSelectionAnswerEditor();
            if (EvmeVioUI.Instance.ShowDialog(editor, GlobalizationManager.Instance.GetUIString(this.GetType(), "answerconfig"), 400, 250, true, true) == System.Windows.Forms.DialogResult.OK)
            {
                string answerText = editor.AnswerText;
                string ailmenName = editor.AilmenName;
                // Null or empty text yields null, so nothing is added; the ailment name is taken
                // as it is, without a check.
                if (answerText != null && answerText != string.Empty)
                {
                    AilmentAnswer answer = new AilmentAnswer();
                    answer.Id = ApplicationHelperTools.CreateId();
                    answer.Text = answerText;
                    answer.AilmentName = ailmenName;
                    return answer;
                }
            }
            return null;
        }

        protected override void EditElement(AnswerListItem item)
        {
            // Expects every answer to be an AilmentAnswer, as CreateNewElement creates; for any
            // other Answer type the as-cast gives null and the next access throws.
            AilmentAnswer answer = item.Answer as AilmentAnswer;
            AilmentMultipleSelectionAnswerEditor editor = new AilmentMultipleSelectionAnswerEditor();
            editor.AilmenName = answer.AilmentName;
            editor.AnswerText = answer.Text;
            if (EvmeVioUI.Instance.ShowDialog(editor, GlobalizationManager.Instance.GetUIString(this.GetType(), "answerconfig"), 400, 250, true, true) == System.Windows.Forms.DialogResult.OK)
            {
                // Both values are written back only on OK, changing the answer held by the list
                // item directly.
                answer.Text = editor.AnswerText;
                answer.AilmentName = editor.AilmenName;
            }
        }

        /// <summary>
        /// Disposes this class's own container, then lets the base dispose its separate one.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        }

        #endregion
    }
}
