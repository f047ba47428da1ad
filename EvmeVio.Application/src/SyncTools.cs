// Partly a stand-in: the online calendar sync service is outside this build, so FullSync reports it as not
// available; the stored sync credentials and the service names are the program's own.
using System;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.Application.SyncServices;
using EvmeVio.Localization;

namespace EvmeVio.Application
{
    /// <summary>
    /// Access to the sync service credentials stored in the MCSyncService user configuration and
    /// the display names of the online services.
    /// </summary>
    public static class SyncTools
    {
        /// <summary>
        /// The sync token as stored (encoded); callers decode it with ApplicationHelperTools.DecodeConnectionString.
        /// </summary>
        public static string GetSyncToken()
        {
            return MCSyncService.Config?.SyncToken ?? "";
        }

        public static string GetApplicationId()
        {
            return MCSyncService.Config?.ApplicationId ?? "";
        }

        public static string GetOnlineServiceName(OnlineServices onlineService)
        {
            switch (onlineService)
            {
                case OnlineServices.Common:
                    return SystemStrings.OnlineServiceTrivialName_Common;
                case OnlineServices.LanvaRioV3:
                    return SystemStrings.OnlineServiceTrivialName_LanvaRio;
                case OnlineServices.LanvaRioV3Pro:
                    return SystemStrings.OnlineServiceTrivialName_LanvaRioPro;
                default:
                    return SystemStrings.OnlineServiceTrivialName_Unknown;
            }
        }

        /// <summary>
        /// Full sync of the team member's calendar with the online sync service from the given date
        /// on; returns null on success, else the error to show (Message, HelpLink as hint).
        /// Stand-in: the online calendar sync service is not part of this build, so the sync reports
        /// the service as not available.
        /// </summary>
        public static Exception FullSync(DateTime from, ITeamMember teamMember, Action<string> progress)
        {
            progress?.Invoke(Localization.Application.CalendarDefaultView_FullSyncToMCSyncApi);
            return new Exception(Localization.Application.MCSyncService_ServiceNotAvailable)
            {
                HelpLink = string.Format(Localization.Application.MCSyncService_ServiceErrorHint, "")
            };
        }
    }
}
