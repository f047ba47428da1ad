using System;
using System.Collections.Generic;
using EvmeVio.Application;
using EvmeVio.Application.CustomerRelationManagement;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.GUI.Controls
{
    /// <summary>
    /// Entry point the GUI uses to reach login, dongle events and team-member data.
    /// </summary>
    public interface IApplicationControl
    {
        /// <summary>The last user to login into the application(and got a dongle).</summary>
        User LastUser { get; }

        /// <summary>Invoked when a dongle is unplugged.</summary>
        event Action OnDongleUnplugged;
        /// <summary>Invoked when a dongle is plugged.</summary>
        event Action OnDonglePlugged;
        /// <summary>Invoked when the user is asked for a password.</summary>
        event Action<QueryEventArgs> OnPasswordRequired;

        /// <summary>
        ///  The user has been logged out.(a dongle was removed)
        /// </summary>
        event Action OnUserLogout;

        /// <summary>
        /// Load all <see cref="ITeamMember"/>
        /// </summary>
        /// <param name="showUsers">does other instance exist for the same dongle?</param>
        /// <returns>a IEnumerable of <see cref="ITeamMember"/></returns>
        IEnumerable<ITeamMember> LoadTeamMembers(bool showUsers);
        /// <summary>
        /// Load all <see cref="ITeamMember"/>
        /// </summary>
        /// <param name="showUsers">does other instance exist for the same dongle?</param>
        /// <param name="showInternals">Show internal user?</param>
        /// <returns>a IEnumerable of <see cref="ITeamMember"/></returns>
        IEnumerable<ITeamMember> LoadTeamMembers(bool showUsers, bool showInternals);

        /// <summary>
        /// Load all <see cref="CRMLocation"/>
        /// </summary>
        /// <returns>a IEnumerable of <see cref="CRMLocation"/></returns>
        IEnumerable<CRMLocation> LoadLocations();
        /// <summary>
        /// Sets the <paramref name="teamMember"/> as logged in member.
        /// </summary>
        /// <param name="teamMember"></param>
        void LoginTeamMember(ITeamMember teamMember);
        /// <summary>
        /// invokes the given delegate
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        object Invoke(Delegate message);
    }
}
