/*
 * Shows a fixed row of column titles: InitializeComponent places twelve plain labels at fixed
 * pixel positions on a 1257 by 39 white strip, and the constructor then attaches localized
 * tooltips to them through the one shared ToolTip field. Every child is a Label, so the row shows
 * text and hints but accepts no input.
 */
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.Configuration.CRMProgram
{
    public partial class CRMProgramHeadlineControl : UserControl
    {

        public CRMProgramHeadlineControl()
        {
            // Must run first, because the labels passed to SetToolTip below are only created here.
            InitializeComponent();

            // The column headers are short, so each tooltip carries the full explanation from the
            // localized resources. The header named evmeVioButton1 gets no tooltip.
            _toolTip.SetToolTip(cbCommandType, Localization.Application.CRMConfig_CRMProgramConfigCommandTypeTooltip);

            _toolTip.SetToolTip(cbAppointmentTrigger, Localization.Application.CRMConfig_CRMProgramConfigAppointmentTriggerTooltip);            
            _toolTip.SetToolTip(cbEventType, Localization.Application.CRMConfig_CRMProgramConfigEventTypeTooltip);
            _toolTip.SetToolTip(cbParameter, Localization.Application.CRMConfig_CRMProgramConfigParamterTooltip);
            _toolTip.SetToolTip(cbTriggerType, Localization.Application.CRMConfig_CRMProgramConfigTriggerTypeTooltip);
            _toolTip.SetToolTip(tbCheckInCount, Localization.Application.CRMConfig_CRMProgramConfigCheckInCountTooltip);
            _toolTip.SetToolTip(tbComment, Localization.Application.CRMConfig_CRMProgramConfigLineCommentTooltip);
            _toolTip.SetToolTip(tbOnFailGoto, Localization.Application.CRMConfig_CRMProgramConfigOnFailGotoTooltip);
            _toolTip.SetToolTip(tbOnSuccessGoto, Localization.Application.CRMConfig_CRMProgramConfigOnSuccessGotoTooltip);
            _toolTip.SetToolTip(tbTimeSpan, Localization.Application.CRMConfig_CRMProgramConfigTimeSpanTooltip);
            // Each label is registered once, and a repeated SetToolTip call for the same label
            // would replace its earlier text.
            _toolTip.SetToolTip(labelLineNumber, Localization.Application.CRMConfig_CRMProgramConfigLineNumberTooltip);
        }
    }
}
