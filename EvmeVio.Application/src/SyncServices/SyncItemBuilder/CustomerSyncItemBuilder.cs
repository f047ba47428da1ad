/*
 * Builds "Contact" sync items for customers, with thin subclasses fixing the Create, Update or
 * Delete action. The constructor discards customers without a usable email, picks the created-by
 * name and uses the customer's internal id as entity id. SerializePayload converts through
 * ItemConverters in a new DatabaseSession and returns a JObject or null.
 */
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Dongle.UserManagement;

using EvmeVio.Application.SyncServices.ApiConnector.DTOs;
using Newtonsoft.Json.Linq;
using System;

namespace EvmeVio.Application.SyncServices.SyncItemBuilder
{
    public class CustomerUpdateSyncItemBuilder : CustomerSyncItemBuilder
    {
        public CustomerUpdateSyncItemBuilder(Customer customer) : base(customer, SyncActionType.Update) { }
    }

    public class CustomerDeleteSyncItemBuilder : CustomerSyncItemBuilder
    {
        public CustomerDeleteSyncItemBuilder(Customer customer) : base(customer, SyncActionType.Delete) { }
    }

    public class CustomerCreateSyncItemBuilder : CustomerSyncItemBuilder
    {
        public CustomerCreateSyncItemBuilder(Customer customer) : base(customer, SyncActionType.Create) { }
    }

    public class CustomerSyncItemBuilder : AbstractSyncItemBuilder<Customer>
    {
        public const string TypeId = "Contact";

        public CustomerSyncItemBuilder(Customer customer, SyncActionType syncAction)
        {
            // Do not sync Customers with a blank email address
            if (string.IsNullOrEmpty(customer.Contact.Email?.Trim()))
            {
                // Trimming makes a whitespace-only email count as blank: "  " becomes "" and the
                // action becomes Discard. A null Email gives null through ?. with the same result.
                // Contact itself is dereferenced directly, so it must not be null.
                syncAction = SyncActionType.Discard;
            }

            ITeamMember currentTeamMember = EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false);
            // Falls back to "System" when no member is signed in or its DisplayName is null.
            string createdBy = currentTeamMember != null && currentTeamMember.DisplayName != null ? currentTeamMember.DisplayName : "System";

            this.WithPayload(customer)
                .WithPayloadEntityId(customer.Internal.InternalId)
                .WithType(TypeId)
                .WithAction(syncAction)
                .WithCreatedByDisplayName(createdBy);
        }

        /// <summary>
        /// A null DTO gives a null payload; the session ends with the conversion.
        /// </summary>
        protected override JObject SerializePayload(Customer payload)
        {
            using (DatabaseSession session = new DatabaseSession())
            {
                var dto = ItemConverters.CustomerToCustomerDTO(payload, session);
                if (dto == null)
                {
                    return null;
                }
                else
                {
                    return JObject.FromObject(dto);
                }
            }
        }
    }

    /// <summary>
    /// Only stores the customer it is given.
    /// </summary>
    public class CustomerSyncItem : SyncItem
    {
        private Customer Customer;

        public CustomerSyncItem(Customer customer)
        {
            this.Customer = customer;
        }
    }
}
