/*
 * Supplies text-box answers to the answer list configuration. Creating and editing both show a
 * TextBoxAnswerEditor in a 400 by 250 dialog. The editor's values reach a TextBoxAnswer only when
 * that dialog returns OK.
 */
using System;
using System.Windows.Forms;
using EvmeVio.Modules;
using EvmeVio.Application;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls;
using System.Drawing;
using EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions;
using EvmeVio.Application.Broker;

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.ConfigurationUI {
    public partial class TextBoxAnswerListConfigurationControl : AnswerListConfigurationControl {
        public TextBoxAnswerListConfigurationControl() {
            InitializeComponent();
        }

        /// <summary>
        /// Returns null when the dialog is cancelled or the entered text is null or empty; a new
        /// answer gets a fresh Id and width -1.
        /// </summary>
        protected override EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions.Answer CreateNewElement() {
            TextBoxAnswerEditor te = new TextBoxAnswerEditor();
            te.ShowReportScaleColor = ShowReportScaleColor;
            if(EvmeVioUI.Instance.ShowDialog(te, GlobalizationManager.Instance.GetUIString(GetType(), "answerconfig"), 400, 250, true, true) == DialogResult.OK) {
                string text = te.AnswerText;
                bool showTextBox = te.ShowTextField;
                if(!string.IsNullOrEmpty(text)) {
                    TextBoxAnswer a = new TextBoxAnswer();
                    a.Id = ApplicationHelperTools.CreateId();
                    a.Text = text;
                    a.TextBoxWidth = -1;
                    a.ShowTextBox = showTextBox;
                    a.ShowTextBox = te.ShowTextField;
                    // The colour is kept as an HTML string; a dialog colour of RGB 255,0,0 becomes
                    // "#FF0000".
                    a.ReportScaleColor = ColorTranslator.ToHtml(te.ReportScaleColor);
                    return a;
                }
            }
            return null;
        }

        protected override void EditElement(AnswerListItem item) {
            TextBoxAnswer a = item.Answer as TextBoxAnswer;
            TextBoxAnswerEditor te = new TextBoxAnswerEditor();
            te.ShowTextField = a.ShowTextBox;
            te.AnswerText = a.Text;
            te.ShowReportScaleColor = ShowReportScaleColor;
            // The stored colour is loaded only when present; otherwise the editor keeps its black
            // default, which is then written back on OK.
            if (!String.IsNullOrEmpty(a.ReportScaleColor))
	        {
                te.ReportScaleColor = ColorTranslator.FromHtml(a.ReportScaleColor);
	        }
            if(EvmeVioUI.Instance.ShowDialog(te, GlobalizationManager.Instance.GetUIString(GetType(), "answerconfig"), 400, 250, true, true) != DialogResult.OK)
                return;

            // Changes go onto the existing answer object in place, and an empty text is accepted
            // here, unlike when creating.
            a.Text = te.AnswerText;
            a.ShowTextBox = te.ShowTextField; 
            a.ReportScaleColor = ColorTranslator.ToHtml(te.ReportScaleColor);
        }
    }
}
