/*
 * Pairs a customer with the status of an online-services invitation and the email for it, which is
 * read from the customer when the object is built.
 */
using EvmeVio.Application.DataObjects;
using System.Windows.Controls;

namespace EvmeVio.GUI.Controls.Customer.OnlineServices
{
    public class InvitationInfo
    {
        public Application.DataObjects.Customer Customer { get; private set; }
        public enum OnlineInvitationStatus
        {
            Uninvited,
            NoEmail,
            UsesOwnEmail,
            CheckedOK,
            AlreadyInvited,
            ScopeChangeNeeded,
            Success,
            Failed,
            EmailInUseByOtherCustomer
        }

        public OnlineInvitationStatus Status { get; set; }
        public string Email { get; set; }

        public InvitationInfo(EvmeVio.Application.DataObjects.Customer customer, OnlineInvitationStatus status)
        {
            Customer = customer;
            Status = status;
            // The email is read once here, so later changes to the customer don't reach it, though
            // callers can still set Email directly.
            Email = EvmeVio.Application.ApplicationHelperTools.GetOnlineEmail(customer);
        }
    }
}
