/*
 * Contract for the component that follows the dongle and the logged-in user. It reports dongle and
 * license state, raises events on log-in, log-off, plug and unplug, and creates, looks up, logs in
 * and logs out team members.
 */
using System;
using System.Drawing;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Dongle.MatrixDongle;
using EvmeVio.Application.Dongle.UserManagement;

namespace EvmeVio.Application.Dongle {
    public interface IUserManager {
        bool IsValid { get; }
        string DongleDescriptionString { get; }
        bool IsValidDongleInserted { get; }
        int ContentLevel { get; }
        bool DongleUnplugInProgress { get; set; }
        User GetCurrentUser ();
        /// <summary>
        /// The user of the last log-in; rows written are marked as created and changed by this user.
        /// </summary>
        User LastLoggedInUser { get; }
        /// <summary>
        /// Returns DataObjects.LicenseData, not this namespace's struct of the same name.
        /// </summary>
        DataObjects.LicenseData GetCurrentLicense ();
        Image GetUserlogo ();

        event EventHandler UserLoggedOff;
        event EventHandler UserLoggedIn;
        event EventHandler DonglePlugged;
        event EventHandler DongleUnplugged;

        void OnGUIActivated ();

        /// <summary>
        /// Each team member query takes an optional flag that defaults to false. Passing true asks
        /// it to skip the location filter.
        /// </summary>
        ITeamMember[] GetTeamMembers (bool disableLocationFilter = false);
        ITeamMember GetTeamMember (string id, bool disableLocationFilter = false);
        ITeamMember GetCurrentTeamMember (bool disableLocationFilter = false);
        User GetHardwareLockUser ();
        ITeamMember GetSingleUserLicenseTeamMember ();
        ITeamMember CreateNewTeamMember ();
        ITeamMember CreateNewTeamMember (string id);
        bool LoginTeamMember (ITeamMember member);
        string GetCurrentDongleUserId ();
        void LogoutTeamMember ();
        /// <summary>
        /// Declared as a plain method because the interface does not extend IDisposable, so a using
        /// block cannot take it.
        /// </summary>
        void Dispose ();
        void CheckDongle ();
        int GetCustomerLimit ();
        string GetContractNumber ();
    }
}
