/*
 * Internal class with only an empty constructor; it holds no data.
 */
using EvmeVio.Application.Dongle.UserManagement;

namespace EvmeVio.GUI.Controls.TeamMember
{
    internal class TeamMemberInfoListItem
    {
        public TeamMemberInfoListItem()
        {
        }
    }
}
