/*
 * Lets the user enter an answer text and link it to an ailment picked from a combo box. On load it
 * localizes its labels and asks the module broker for the complete ailment name list. The two
 * properties then read and write the text box and the combo box text directly.
 */
using System;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Globalization;
using EvmeVio.Modules.RequiredModules.Vorerkrankungen;

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis.ExtendedQuestions.AilmentMultipleSelection
{
    /// <summary>
    /// Editor zum Erfassen einer Multiple-Selection-Antwort mit Verknüpfung zu einer Vorerkrankung
    /// </summary>
    public partial class AilmentMultipleSelectionAnswerEditor : UserControl
    {
        public AilmentMultipleSelectionAnswerEditor()
        {
            InitializeComponent();
        }

        #region init
        protected override void OnLoad(EventArgs e)
        {
            // Skipped in the designer and when no application instance exists, so the control can
            // be shown without the broker and globalization services.
            if (!DesignMode && EvmeVioApplication.Instance != null)
            {
                _text.Focus();
                _labelText.Text = GlobalizationManager.Instance.GetUIString(GetType(), "labelText");
                _labelAilment.Text = GlobalizationManager.Instance.GetUIString(GetType(), "labelAilment");
                
                // Cleared first so a repeated load does not duplicate entries. If the service is
                // missing or is not a GetCompleteAilmentNameListHandler, the list stays empty.
                _comboAilments.Items.Clear();
                if (ModuleBroker.Instance.ServiceAvailable("Vorerkrankungen.CompleteAilmentList"))
                {
                    var method = ModuleBroker.Instance.GetModuleService("Vorerkrankungen.CompleteAilmentList") as GetCompleteAilmentNameListHandler;
                    if (method != null)
                    {
                        var ailmentList = method();
                        _comboAilments.Items.AddRange(ailmentList);
                    }
                }
            }
        }
        #endregion

        public string AilmenName
        {
            get
            {
                // Returns the combo box text, not the selected item, so a typed name that is not
                // in the list comes back too.
                return _comboAilments.Text;
            }
            set
            {
                _comboAilments.Text = value;
            }
        }

        public string AnswerText
        {
            get
            {
                return _text.Text;
            }
            set
            {
                _text.Text = value;
            }
        }
    }
}
