/*
 * Builds "TeamMember" sync items, with thin subclasses fixing the Create, Update or Delete action.
 * The constructor uses the team member's TeamMemberId as entity id and the signed-in member's
 * display name, or "System", as creator. SerializePayload produces no JSON for any team member.
 */
using EvmeVio.Application.Calendar;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.Application.SyncServices.ApiConnector.DTOs;

using Newtonsoft.Json.Linq;

namespace EvmeVio.Application.SyncServices.SyncItemBuilder
{
    public class TeamMemberUpdateSyncItemBuilder : TeamMemberSyncItemBuilder
    {
        public TeamMemberUpdateSyncItemBuilder(ITeamMember teamMember) : base(teamMember, SyncActionType.Update) { }
    }

    public class TeamMemberDeleteSyncItemBuilder : TeamMemberSyncItemBuilder
    {
        public TeamMemberDeleteSyncItemBuilder(ITeamMember teamMember) : base(teamMember, SyncActionType.Delete) { }
    }

    public class TeamMemberCreateSyncItemBuilder : TeamMemberSyncItemBuilder
    {
        public TeamMemberCreateSyncItemBuilder(ITeamMember teamMember) : base(teamMember, SyncActionType.Create) { }
    }

    public class TeamMemberSyncItemBuilder : AbstractSyncItemBuilder<ITeamMember>
    {
        public const string TypeId = "TeamMember";

        public TeamMemberSyncItemBuilder(ITeamMember teamMember, SyncActionType syncAction)
        {

            ITeamMember currentTeamMember = EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false);
            // Falls back to "System" when no member is signed in or its DisplayName is null.
            string createdBy = currentTeamMember != null && currentTeamMember.DisplayName != null ? currentTeamMember.DisplayName : "System";

            this.WithPayload(teamMember)
                .WithPayloadEntityId(teamMember.TeamMemberId)
                .WithType(TypeId)
                .WithAction(syncAction)
                .WithCreatedByDisplayName(createdBy);
        }

        /// <summary>
        /// Always null, the same result the other builders return when their converter yields no
        /// DTO.
        /// </summary>
        protected override JObject SerializePayload(ITeamMember payload)
        {
            return null;
        }
    }

    /// <summary>
    /// Only stores the team member it is given.
    /// </summary>
    public class TeamMemberSyncItem : SyncItem
    {
        private ITeamMember TeamMember;

        public TeamMemberSyncItem(ITeamMember teamMember)
        {
            this.TeamMember = teamMember;
        }
    }
}
