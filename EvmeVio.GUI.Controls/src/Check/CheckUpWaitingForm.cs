/*
 * Action form whose only content is a stretched picture that fills it.
 */
using EvmeVio.GUI.Controls.Actions;

namespace EvmeVio.GUI.Controls.Check
{
    public partial class CheckUpWaitingForm : ActionForm
    {
        public CheckUpWaitingForm()
        {
            this.InitializeComponent();
        }
    }
}
