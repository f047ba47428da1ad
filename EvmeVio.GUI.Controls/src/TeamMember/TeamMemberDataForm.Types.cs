/*
 * Adds to the partial TeamMemberDataForm a shared log4net logger bound to its type, and the nested
 * TeamMemberDataFormType enum with the two values Create and Edit.
 */
using EvmeVio.Application;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.GUI.Controls.Actions;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.Localization;
using log4net;
using System.Windows.Forms;

namespace EvmeVio.GUI.Controls.TeamMember
{
    public partial class TeamMemberDataForm : ActionForm
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(TeamMemberDataForm));

        public enum TeamMemberDataFormType
        {
            Create,
            Edit
        }
    }
}
