/*
 * Packages a customer, an optional image and the customer's external id as CustomerImage, and
 * builds "Contact.Image" sync items from it with Update or Delete actions; the delete builder
 * passes a null image. The constructor turns any item whose customer has no email, or which has no
 * external id, into Discard. It then sets payload, a fixed entity id, type, action and created-by
 * name. SerializePayload hands the CustomerImage to ItemConverters inside a new DatabaseSession
 * and returns the DTO as a JObject, or null.
 */
using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Dongle.UserManagement;

using EvmeVio.Application.SyncServices.ApiConnector.DTOs;
using Newtonsoft.Json.Linq;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;

namespace EvmeVio.Application.SyncServices.SyncItemBuilder
{
    /// <summary>
    /// Image is null when built for a delete.
    /// </summary>
    public class CustomerImage
    {
        public Image Image;
        public Customer Customer;
        public Guid? ExternalCustomerId;

        public CustomerImage(Image image, Customer customer, Guid? externalCustomerId)
        {
            Customer = customer;
            ExternalCustomerId = externalCustomerId;
            Image = image;
        }

        /// <summary>
        /// Returns the value of the first related token of type "evmevio", or null when the
        /// customer has none.
        /// </summary>
        internal string GetExternalId(DatabaseSession session)
        {
            var customerToken = Customer.GetRelatedTokens(session.SessionId).Where(t => t.TokenType == "evmevio").FirstOrDefault();
            if(customerToken != null)
            {
                return customerToken.TokenValue;
            }
            return null;
        }
    }

    public class ContactImageUpdateSyncItemBuilder : ContactImageSyncItemBuilder
    {
        public ContactImageUpdateSyncItemBuilder(CustomerImage customerImage) : base(customerImage, SyncActionType.Update) { }
    }

    public class ContactImageDeleteSyncItemBuilder : ContactImageSyncItemBuilder
    {
        public ContactImageDeleteSyncItemBuilder(Customer customer, Guid? externalCustomerId) : base(new CustomerImage(null, customer, externalCustomerId), SyncActionType.Delete) { }
    }

    public class ContactImageSyncItemBuilder : AbstractSyncItemBuilder<CustomerImage>
    {
        public const string TypeId = "Contact.Image";

        public ContactImageSyncItemBuilder(CustomerImage customerImage, SyncActionType syncAction)
        {
            // The null-conditional chain counts a missing customer or contact as a missing email;
            // an email of spaces is not trimmed and passes. Example: a delete for a customer with
            // Email "" becomes Discard.
            if (string.IsNullOrEmpty(customerImage.Customer?.Contact?.Email) || !customerImage.ExternalCustomerId.HasValue)
            {
                syncAction = SyncActionType.Discard;
            }

            ITeamMember currentTeamMember = EvmeVioApplication.Instance.UserManager.GetCurrentTeamMember(false);
            // A signed-in member with a null DisplayName also falls back to "System".
            string createdBy = currentTeamMember != null && currentTeamMember.DisplayName != null ? currentTeamMember.DisplayName : "System";

            // Every image item gets the same entity id, so the customer is identified only through
            // the payload.
            this.WithPayload(customerImage)
                .WithPayloadEntityId(Guid.Empty.ToString())
                .WithType(TypeId)
                .WithAction(syncAction)
                .WithCreatedByDisplayName(createdBy);
        }

        /// <summary>
        /// Null from the converter becomes a null payload; the session is disposed when the
        /// conversion ends.
        /// </summary>
        protected override JObject SerializePayload(CustomerImage payload)
        {
            using (DatabaseSession session = new DatabaseSession())
            {
                var dto = ItemConverters.ImageToContactImageDTO(payload, session);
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
    /// Only stores the CustomerImage it is given.
    /// </summary>
    public class ContactImageSyncItem : SyncItem
    {
        private CustomerImage CustomerImage;

        public ContactImageSyncItem(CustomerImage customerImage)
        {
            this.CustomerImage = customerImage;
        }
    }
}
